using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarreRex
{
    partial class FRM_Choice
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
            this.BUT1 = new TelsaNex.CustomButton();
            this.BUT2 = new TelsaNex.CustomButton();
            this.BUT3 = new TelsaNex.CustomButton();
            this.label1 = new System.Windows.Forms.Label();
            this.customButton1 = new TelsaNex.CustomButton();
            this.BUT4 = new TelsaNex.CustomButton();
            this.BUT5 = new TelsaNex.CustomButton();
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
            this.LBL_SimpleList.Size = new System.Drawing.Size(358, 50);
            this.LBL_SimpleList.TabIndex = 26;
            this.LBL_SimpleList.Text = "Auswahl";
            this.LBL_SimpleList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_SimpleList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseDown);
            this.LBL_SimpleList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseMove);
            this.LBL_SimpleList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_SimpleList_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.BackgroundImage = global::GarreRex.Properties.Resources.Close_Box_Red;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(310, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // BUT1
            // 
            this.BUT1.BorderColor = System.Drawing.Color.Black;
            this.BUT1.CornerRadius = 20;
            this.BUT1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT1.Location = new System.Drawing.Point(44, 68);
            this.BUT1.Name = "BUT1";
            this.BUT1.RoundCorners = TelsaNex.Corners.All;
            this.BUT1.Size = new System.Drawing.Size(270, 42);
            this.BUT1.TabIndex = 28;
            this.BUT1.Text = "Button1";
            this.BUT1.Click += new System.EventHandler(this.BUT_Click);
            // 
            // BUT2
            // 
            this.BUT2.BorderColor = System.Drawing.Color.Black;
            this.BUT2.CornerRadius = 20;
            this.BUT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT2.Location = new System.Drawing.Point(44, 134);
            this.BUT2.Name = "BUT2";
            this.BUT2.RoundCorners = TelsaNex.Corners.All;
            this.BUT2.Size = new System.Drawing.Size(270, 42);
            this.BUT2.TabIndex = 29;
            this.BUT2.Text = "Button2";
            this.BUT2.Click += new System.EventHandler(this.BUT_Click);
            // 
            // BUT3
            // 
            this.BUT3.BorderColor = System.Drawing.Color.Black;
            this.BUT3.CornerRadius = 20;
            this.BUT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT3.Location = new System.Drawing.Point(44, 202);
            this.BUT3.Name = "BUT3";
            this.BUT3.RoundCorners = TelsaNex.Corners.All;
            this.BUT3.Size = new System.Drawing.Size(270, 42);
            this.BUT3.TabIndex = 30;
            this.BUT3.Text = "Button3";
            this.BUT3.Click += new System.EventHandler(this.BUT_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(1, 388);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(363, 6);
            this.label1.TabIndex = 31;
            // 
            // customButton1
            // 
            this.customButton1.BorderColor = System.Drawing.Color.Black;
            this.customButton1.CornerRadius = 16;
            this.customButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.customButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customButton1.Location = new System.Drawing.Point(123, 410);
            this.customButton1.Name = "customButton1";
            this.customButton1.RoundCorners = TelsaNex.Corners.All;
            this.customButton1.Size = new System.Drawing.Size(102, 48);
            this.customButton1.TabIndex = 32;
            this.customButton1.Text = "Ok";
            this.customButton1.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // BUT4
            // 
            this.BUT4.BorderColor = System.Drawing.Color.Black;
            this.BUT4.CornerRadius = 20;
            this.BUT4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT4.Location = new System.Drawing.Point(44, 267);
            this.BUT4.Name = "BUT4";
            this.BUT4.RoundCorners = TelsaNex.Corners.All;
            this.BUT4.Size = new System.Drawing.Size(270, 42);
            this.BUT4.TabIndex = 33;
            this.BUT4.Text = "Button4";
            this.BUT4.Click += new System.EventHandler(this.BUT_Click);
            // 
            // BUT5
            // 
            this.BUT5.BorderColor = System.Drawing.Color.Black;
            this.BUT5.CornerRadius = 20;
            this.BUT5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BUT5.Location = new System.Drawing.Point(44, 332);
            this.BUT5.Name = "BUT5";
            this.BUT5.RoundCorners = TelsaNex.Corners.All;
            this.BUT5.Size = new System.Drawing.Size(270, 42);
            this.BUT5.TabIndex = 34;
            this.BUT5.Text = "Button5";
            this.BUT5.Click += new System.EventHandler(this.BUT_Click);
            // 
            // FRM_Choice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 470);
            this.ControlBox = false;
            this.Controls.Add(this.BUT5);
            this.Controls.Add(this.BUT4);
            this.Controls.Add(this.customButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BUT3);
            this.Controls.Add(this.BUT2);
            this.Controls.Add(this.BUT1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.LBL_SimpleList);
            this.Name = "FRM_Choice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LBL_SimpleList;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TelsaNex.CustomButton BUT1;
        private TelsaNex.CustomButton BUT2;
        private TelsaNex.CustomButton BUT3;
        private System.Windows.Forms.Label label1;
        private TelsaNex.CustomButton customButton1;
        private TelsaNex.CustomButton BUT4;
        private TelsaNex.CustomButton BUT5;
    }
}
