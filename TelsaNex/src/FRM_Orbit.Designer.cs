namespace TelsaNex
{
    partial class FRM_Orbit
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LBL_Kopf = new System.Windows.Forms.Label();
            this.PNL_Buttons = new System.Windows.Forms.Panel();
            this.BTN_TurnLeft = new CustomButton();
            this.BTN_TurnRight = new CustomButton();
            this.BTN_Left = new CustomButton();
            this.BTN_Right = new CustomButton();
            this.BTN_Down = new CustomButton();
            this.BTN_Top = new CustomButton();
            this.BTN_Up = new CustomButton();
            this.NUM_UPDO_Step = new System.Windows.Forms.NumericUpDown();
            this.PIC_Kugel = new System.Windows.Forms.PictureBox();
            this.PNL_Unten = new System.Windows.Forms.Panel();
            this.TXT_Schrittwinkel = new System.Windows.Forms.TextBox();
            this.LBL_Schrittwinkel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PNL_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_UPDO_Step)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Kugel)).BeginInit();
            this.PNL_Unten.SuspendLayout();
            this.SuspendLayout();
            // 
            // LBL_Kopf
            // 
            this.LBL_Kopf.BackColor = System.Drawing.Color.Black;
            this.LBL_Kopf.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_Kopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Kopf.ForeColor = System.Drawing.Color.White;
            this.LBL_Kopf.Location = new System.Drawing.Point(0, 0);
            this.LBL_Kopf.Name = "LBL_Kopf";
            this.LBL_Kopf.Size = new System.Drawing.Size(214, 50);
            this.LBL_Kopf.TabIndex = 180;
            this.LBL_Kopf.Text = "Orbit";
            this.LBL_Kopf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_Kopf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.LBL_Kopf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.LBL_Kopf.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseUp);
            // 
            // PNL_Buttons
            // 
            this.PNL_Buttons.Controls.Add(this.BTN_TurnLeft);
            this.PNL_Buttons.Controls.Add(this.BTN_TurnRight);
            this.PNL_Buttons.Controls.Add(this.BTN_Left);
            this.PNL_Buttons.Controls.Add(this.BTN_Right);
            this.PNL_Buttons.Controls.Add(this.BTN_Down);
            this.PNL_Buttons.Controls.Add(this.BTN_Top);
            this.PNL_Buttons.Controls.Add(this.BTN_Up);
            this.PNL_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Buttons.Location = new System.Drawing.Point(0, 50);
            this.PNL_Buttons.Name = "PNL_Buttons";
            this.PNL_Buttons.Size = new System.Drawing.Size(214, 209);
            this.PNL_Buttons.TabIndex = 182;
            // 
            // BTN_TurnLeft
            // 
            this.BTN_TurnLeft.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_TurnLeft.ActiveBackgroundImage = null;
            this.BTN_TurnLeft.ActiveImageIndex = -1;
            this.BTN_TurnLeft.ActiveText = "";
            this.BTN_TurnLeft.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_TurnLeft.BackgroundImage = global::TelsaNex.Properties.Resources.TurnLeft;
            this.BTN_TurnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTN_TurnLeft.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_TurnLeft.BorderColor = System.Drawing.Color.Black;
            this.BTN_TurnLeft.CornerRadius = 15;
            this.BTN_TurnLeft.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_TurnLeft.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_TurnLeft.DisableImage = true;
            this.BTN_TurnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_TurnLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TurnLeft.ImageIndex = 11;
            this.BTN_TurnLeft.Location = new System.Drawing.Point(12, 146);
            this.BTN_TurnLeft.MarkerColor = System.Drawing.Color.Red;
            this.BTN_TurnLeft.Name = "BTN_TurnLeft";
            this.BTN_TurnLeft.RoundCorners = Corners.All;
            this.BTN_TurnLeft.Size = new System.Drawing.Size(64, 64);
            this.BTN_TurnLeft.TabIndex = 181;
            this.BTN_TurnLeft.Tag = "VTop";
            this.BTN_TurnLeft.Translate = false;
            this.BTN_TurnLeft.UseVisualStyleBackColor = false;
            this.BTN_TurnLeft.Click += new System.EventHandler(this.BTN_TurnLeft_Click);
            // 
            // BTN_TurnRight
            // 
            this.BTN_TurnRight.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_TurnRight.ActiveBackgroundImage = null;
            this.BTN_TurnRight.ActiveImageIndex = -1;
            this.BTN_TurnRight.ActiveText = "";
            this.BTN_TurnRight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_TurnRight.BackgroundImage = global::TelsaNex.Properties.Resources.TurnRight;
            this.BTN_TurnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTN_TurnRight.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_TurnRight.BorderColor = System.Drawing.Color.Black;
            this.BTN_TurnRight.CornerRadius = 15;
            this.BTN_TurnRight.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_TurnRight.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_TurnRight.DisableImage = true;
            this.BTN_TurnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_TurnRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_TurnRight.ImageIndex = 11;
            this.BTN_TurnRight.Location = new System.Drawing.Point(152, 146);
            this.BTN_TurnRight.MarkerColor = System.Drawing.Color.Red;
            this.BTN_TurnRight.Name = "BTN_TurnRight";
            this.BTN_TurnRight.RoundCorners = Corners.All;
            this.BTN_TurnRight.Size = new System.Drawing.Size(64, 64);
            this.BTN_TurnRight.TabIndex = 180;
            this.BTN_TurnRight.Tag = "VTop";
            this.BTN_TurnRight.Translate = false;
            this.BTN_TurnRight.UseVisualStyleBackColor = false;
            this.BTN_TurnRight.Click += new System.EventHandler(this.BTN_TurnRight_Click);
            // 
            // BTN_Left
            // 
            this.BTN_Left.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Left.ActiveBackgroundImage = null;
            this.BTN_Left.ActiveImageIndex = -1;
            this.BTN_Left.ActiveText = "";
            this.BTN_Left.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Left.BackgroundImage = global::TelsaNex.Properties.Resources.arrow_left;
            this.BTN_Left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTN_Left.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Left.BorderColor = System.Drawing.Color.Black;
            this.BTN_Left.CornerRadius = 15;
            this.BTN_Left.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Left.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Left.DisableImage = true;
            this.BTN_Left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Left.ImageIndex = 11;
            this.BTN_Left.Location = new System.Drawing.Point(12, 76);
            this.BTN_Left.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Left.Name = "BTN_Left";
            this.BTN_Left.RoundCorners = Corners.All;
            this.BTN_Left.Size = new System.Drawing.Size(64, 64);
            this.BTN_Left.TabIndex = 179;
            this.BTN_Left.Tag = "VTop";
            this.BTN_Left.Translate = false;
            this.BTN_Left.UseVisualStyleBackColor = false;
            this.BTN_Left.Click += new System.EventHandler(this.BTN_Right_Click);
            // 
            // BTN_Right
            // 
            this.BTN_Right.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Right.ActiveBackgroundImage = null;
            this.BTN_Right.ActiveImageIndex = -1;
            this.BTN_Right.ActiveText = "";
            this.BTN_Right.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Right.BackgroundImage = global::TelsaNex.Properties.Resources.arrow_right;
            this.BTN_Right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTN_Right.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Right.BorderColor = System.Drawing.Color.Black;
            this.BTN_Right.CornerRadius = 15;
            this.BTN_Right.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Right.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Right.DisableImage = true;
            this.BTN_Right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Right.ImageIndex = 11;
            this.BTN_Right.Location = new System.Drawing.Point(152, 76);
            this.BTN_Right.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Right.Name = "BTN_Right";
            this.BTN_Right.RoundCorners = Corners.All;
            this.BTN_Right.Size = new System.Drawing.Size(64, 64);
            this.BTN_Right.TabIndex = 178;
            this.BTN_Right.Tag = "VTop";
            this.BTN_Right.Translate = false;
            this.BTN_Right.UseVisualStyleBackColor = false;
            this.BTN_Right.Click += new System.EventHandler(this.BTN_Left_Click);
            // 
            // BTN_Down
            // 
            this.BTN_Down.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Down.ActiveBackgroundImage = null;
            this.BTN_Down.ActiveImageIndex = -1;
            this.BTN_Down.ActiveText = "";
            this.BTN_Down.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Down.BackgroundImage = global::TelsaNex.Properties.Resources.arrow_down;
            this.BTN_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTN_Down.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Down.BorderColor = System.Drawing.Color.Black;
            this.BTN_Down.CornerRadius = 15;
            this.BTN_Down.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Down.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Down.DisableImage = true;
            this.BTN_Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Down.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Down.ImageIndex = 11;
            this.BTN_Down.Location = new System.Drawing.Point(82, 146);
            this.BTN_Down.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Down.Name = "BTN_Down";
            this.BTN_Down.RoundCorners = Corners.All;
            this.BTN_Down.Size = new System.Drawing.Size(64, 64);
            this.BTN_Down.TabIndex = 177;
            this.BTN_Down.Tag = "VTop";
            this.BTN_Down.Translate = false;
            this.BTN_Down.UseVisualStyleBackColor = false;
            this.BTN_Down.Click += new System.EventHandler(this.BTN_Up_Click);
            // 
            // BTN_Top
            // 
            this.BTN_Top.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Top.ActiveBackgroundImage = null;
            this.BTN_Top.ActiveImageIndex = -1;
            this.BTN_Top.ActiveText = "";
            this.BTN_Top.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Top.BackgroundImage = global::TelsaNex.Properties.Resources.TopView;
            this.BTN_Top.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTN_Top.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Top.BorderColor = System.Drawing.Color.Black;
            this.BTN_Top.CornerRadius = 15;
            this.BTN_Top.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Top.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Top.DisableImage = true;
            this.BTN_Top.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Top.ImageIndex = 11;
            this.BTN_Top.Location = new System.Drawing.Point(82, 76);
            this.BTN_Top.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Top.Name = "BTN_Top";
            this.BTN_Top.RoundCorners = Corners.All;
            this.BTN_Top.Size = new System.Drawing.Size(64, 64);
            this.BTN_Top.TabIndex = 176;
            this.BTN_Top.Tag = "VTop";
            this.BTN_Top.Translate = false;
            this.BTN_Top.UseVisualStyleBackColor = false;
            this.BTN_Top.Click += new System.EventHandler(this.BTN_Top_Click);
            // 
            // BTN_Up
            // 
            this.BTN_Up.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Up.ActiveBackgroundImage = null;
            this.BTN_Up.ActiveImageIndex = -1;
            this.BTN_Up.ActiveText = "";
            this.BTN_Up.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BTN_Up.BackgroundImage = global::TelsaNex.Properties.Resources.arrow_up;
            this.BTN_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BTN_Up.BlinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.BTN_Up.BorderColor = System.Drawing.Color.Black;
            this.BTN_Up.CornerRadius = 15;
            this.BTN_Up.DisabledBackColor = System.Drawing.Color.LightGray;
            this.BTN_Up.DisabledTextColor = System.Drawing.Color.White;
            this.BTN_Up.DisableImage = true;
            this.BTN_Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_Up.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Up.ImageIndex = 11;
            this.BTN_Up.Location = new System.Drawing.Point(82, 6);
            this.BTN_Up.MarkerColor = System.Drawing.Color.Red;
            this.BTN_Up.Name = "BTN_Up";
            this.BTN_Up.RoundCorners = Corners.All;
            this.BTN_Up.Size = new System.Drawing.Size(64, 64);
            this.BTN_Up.TabIndex = 175;
            this.BTN_Up.Tag = "VTop";
            this.BTN_Up.Translate = false;
            this.BTN_Up.UseVisualStyleBackColor = false;
            this.BTN_Up.Click += new System.EventHandler(this.BTN_Down_Click);
            // 
            // NUM_UPDO_Step
            // 
            this.NUM_UPDO_Step.Location = new System.Drawing.Point(126, 6);
            this.NUM_UPDO_Step.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.NUM_UPDO_Step.Name = "NUM_UPDO_Step";
            this.NUM_UPDO_Step.Size = new System.Drawing.Size(48, 20);
            this.NUM_UPDO_Step.TabIndex = 182;
            this.NUM_UPDO_Step.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUM_UPDO_Step.Visible = false;
            this.NUM_UPDO_Step.ValueChanged += new System.EventHandler(this.NUM_UPDO_Drehwinkel_ValueChanged);
            // 
            // PIC_Kugel
            // 
            this.PIC_Kugel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PIC_Kugel.BackColor = System.Drawing.Color.Black;
            this.PIC_Kugel.BackgroundImage = global::TelsaNex.Properties.Resources.Cancel1;
            this.PIC_Kugel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PIC_Kugel.Location = new System.Drawing.Point(172, 0);
            this.PIC_Kugel.Name = "PIC_Kugel";
            this.PIC_Kugel.Size = new System.Drawing.Size(50, 50);
            this.PIC_Kugel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PIC_Kugel.TabIndex = 181;
            this.PIC_Kugel.TabStop = false;
            this.PIC_Kugel.Click += new System.EventHandler(this.PIC_Kugel_Click);
            // 
            // PNL_Unten
            // 
            this.PNL_Unten.Controls.Add(this.TXT_Schrittwinkel);
            this.PNL_Unten.Controls.Add(this.LBL_Schrittwinkel);
            this.PNL_Unten.Controls.Add(this.NUM_UPDO_Step);
            this.PNL_Unten.Controls.Add(this.label1);
            this.PNL_Unten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_Unten.Location = new System.Drawing.Point(0, 259);
            this.PNL_Unten.Name = "PNL_Unten";
            this.PNL_Unten.Size = new System.Drawing.Size(214, 34);
            this.PNL_Unten.TabIndex = 183;
            // 
            // TXT_Schrittwinkel
            // 
            this.TXT_Schrittwinkel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_Schrittwinkel.Location = new System.Drawing.Point(126, 3);
            this.TXT_Schrittwinkel.Name = "TXT_Schrittwinkel";
            this.TXT_Schrittwinkel.Size = new System.Drawing.Size(48, 29);
            this.TXT_Schrittwinkel.TabIndex = 184;
            this.TXT_Schrittwinkel.TextChanged += new System.EventHandler(this.TXT_Schrittwinkel_TextChanged);
            // 
            // LBL_Schrittwinkel
            // 
            this.LBL_Schrittwinkel.AutoSize = true;
            this.LBL_Schrittwinkel.BackColor = System.Drawing.SystemColors.Control;
            this.LBL_Schrittwinkel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Schrittwinkel.Location = new System.Drawing.Point(6, 5);
            this.LBL_Schrittwinkel.Name = "LBL_Schrittwinkel";
            this.LBL_Schrittwinkel.Size = new System.Drawing.Size(114, 24);
            this.LBL_Schrittwinkel.TabIndex = 183;
            this.LBL_Schrittwinkel.Text = "Schrittwinkel";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(173, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 29);
            this.label1.TabIndex = 185;
            this.label1.Text = "°";
            // 
            // FRM_Orbit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 293);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_Buttons);
            this.Controls.Add(this.PNL_Unten);
            this.Controls.Add(this.PIC_Kugel);
            this.Controls.Add(this.LBL_Kopf);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_Orbit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FRM_Orbit_FormClosing);
            this.PNL_Buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NUM_UPDO_Step)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Kugel)).EndInit();
            this.PNL_Unten.ResumeLayout(false);
            this.PNL_Unten.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private CustomButton BTN_Left;
        private CustomButton BTN_Right;
        private CustomButton BTN_Down;
        private CustomButton BTN_Top;
        private CustomButton BTN_Up;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox PIC_Kugel;
        private System.Windows.Forms.Label LBL_Kopf;
        private System.Windows.Forms.Panel PNL_Buttons;
        private CustomButton BTN_TurnLeft;
        private CustomButton BTN_TurnRight;
        private System.Windows.Forms.NumericUpDown NUM_UPDO_Step;
        private System.Windows.Forms.Panel PNL_Unten;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TXT_Schrittwinkel;
        private System.Windows.Forms.Label LBL_Schrittwinkel;
    }
}
