using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarreRex
{
    partial class FRM_Rover
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBL_SimpleList = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BUT_Ok = new System.Windows.Forms.Button();
            this.LBX_Rovers = new System.Windows.Forms.ListBox();
            this.TXT_Baustelle = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LBL_SimpleList
            // 
            this.LBL_SimpleList.BackColor = System.Drawing.Color.Black;
            this.LBL_SimpleList.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_SimpleList.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_SimpleList.ForeColor = System.Drawing.Color.White;
            this.LBL_SimpleList.Location = new System.Drawing.Point(0, 0);
            this.LBL_SimpleList.Name = "LBL_SimpleList";
            this.LBL_SimpleList.Size = new System.Drawing.Size(580, 50);
            this.LBL_SimpleList.TabIndex = 27;
            this.LBL_SimpleList.Text = "Rover-Auswahl";
            this.LBL_SimpleList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_SimpleList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseDown);
            this.LBL_SimpleList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseMove);
            this.LBL_SimpleList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Image = global::GarreRex.Properties.Resources.Close_Box_Red;
            this.pictureBox1.Location = new System.Drawing.Point(520, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(-4, 394);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(584, 6);
            this.label1.TabIndex = 32;
            // 
            // BUT_Ok
            // 
            this.BUT_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT_Ok.Location = new System.Drawing.Point(235, 418);
            this.BUT_Ok.Name = "BUT_Ok";
            this.BUT_Ok.Size = new System.Drawing.Size(102, 53);
            this.BUT_Ok.TabIndex = 33;
            this.BUT_Ok.Text = "Ok";
            this.BUT_Ok.UseVisualStyleBackColor = true;
            this.BUT_Ok.Click += new System.EventHandler(this.BUT_Ok_Click);
            // 
            // LBX_Rovers
            // 
            this.LBX_Rovers.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBX_Rovers.FormattingEnabled = true;
            this.LBX_Rovers.ItemHeight = 24;
            this.LBX_Rovers.Location = new System.Drawing.Point(28, 83);
            this.LBX_Rovers.Name = "LBX_Rovers";
            this.LBX_Rovers.Size = new System.Drawing.Size(526, 268);
            this.LBX_Rovers.TabIndex = 34;
            this.LBX_Rovers.SelectedIndexChanged += new System.EventHandler(this.LBX_Rovers_SelectedIndexChanged);
            // 
            // TXT_Baustelle
            // 
            this.TXT_Baustelle.Location = new System.Drawing.Point(30, 357);
            this.TXT_Baustelle.Name = "TXT_Baustelle";
            this.TXT_Baustelle.Size = new System.Drawing.Size(100, 20);
            this.TXT_Baustelle.TabIndex = 36;
            this.TXT_Baustelle.Visible = false;
            // 
            // FRM_Rover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 492);
            this.ControlBox = false;
            this.Controls.Add(this.TXT_Baustelle);
            this.Controls.Add(this.LBX_Rovers);
            this.Controls.Add(this.BUT_Ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.LBL_SimpleList);
            this.Name = "FRM_Rover";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LBL_SimpleList;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BUT_Ok;
        private System.Windows.Forms.ListBox LBX_Rovers;
        private System.Windows.Forms.TextBox TXT_Baustelle;

    }
}
