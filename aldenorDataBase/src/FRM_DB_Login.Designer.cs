namespace aldenor.DataBase
{
    partial class FRM_DB_Login
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CB_DbTyp = new System.Windows.Forms.ComboBox();
            this.EDT_DB_DSN = new System.Windows.Forms.TextBox();
            this.EDT_DB_PCS = new System.Windows.Forms.TextBox();
            this.But_DbTest = new System.Windows.Forms.Button();
            this.But_PCS_Standard = new System.Windows.Forms.Button();
            this.BUT_Reload = new System.Windows.Forms.Button();
            this.BUT_Save = new System.Windows.Forms.Button();
            this.BUT_Ok = new System.Windows.Forms.Button();
            this.BUT_Cancel = new System.Windows.Forms.Button();
            this.BUT_FileDlg = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.ChkB_UserPw = new System.Windows.Forms.CheckBox();
            this.EDT_Password = new System.Windows.Forms.TextBox();
            this.EDT_User = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "DB Name (DSN):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Connection-String:";
            // 
            // CB_DbTyp
            // 
            this.CB_DbTyp.FormattingEnabled = true;
            this.CB_DbTyp.Location = new System.Drawing.Point(128, 20);
            this.CB_DbTyp.Name = "CB_DbTyp";
            this.CB_DbTyp.Size = new System.Drawing.Size(164, 21);
            this.CB_DbTyp.TabIndex = 1;
            this.CB_DbTyp.SelectedIndexChanged += new System.EventHandler(this.CB_DbTyp_SelectedIndexChanged);
            // 
            // EDT_DB_DSN
            // 
            this.EDT_DB_DSN.Location = new System.Drawing.Point(128, 46);
            this.EDT_DB_DSN.Name = "EDT_DB_DSN";
            this.EDT_DB_DSN.Size = new System.Drawing.Size(302, 20);
            this.EDT_DB_DSN.TabIndex = 3;
            // 
            // EDT_DB_PCS
            // 
            this.EDT_DB_PCS.Location = new System.Drawing.Point(128, 70);
            this.EDT_DB_PCS.Name = "EDT_DB_PCS";
            this.EDT_DB_PCS.Size = new System.Drawing.Size(340, 20);
            this.EDT_DB_PCS.TabIndex = 5;
            // 
            // But_DbTest
            // 
            this.But_DbTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.But_DbTest.Location = new System.Drawing.Point(24, 161);
            this.But_DbTest.Name = "But_DbTest";
            this.But_DbTest.Size = new System.Drawing.Size(119, 23);
            this.But_DbTest.TabIndex = 7;
            this.But_DbTest.Text = "Verbindung testen";
            this.But_DbTest.UseVisualStyleBackColor = true;
            this.But_DbTest.Click += new System.EventHandler(this.But_DbTest_Click);
            // 
            // But_PCS_Standard
            // 
            this.But_PCS_Standard.Location = new System.Drawing.Point(323, 18);
            this.But_PCS_Standard.Name = "But_PCS_Standard";
            this.But_PCS_Standard.Size = new System.Drawing.Size(145, 23);
            this.But_PCS_Standard.TabIndex = 6;
            this.But_PCS_Standard.Text = "Standard setzen";
            this.But_PCS_Standard.UseVisualStyleBackColor = true;
            this.But_PCS_Standard.Click += new System.EventHandler(this.But_PCS_Standard_Click);
            // 
            // BUT_Reload
            // 
            this.BUT_Reload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BUT_Reload.Location = new System.Drawing.Point(312, 161);
            this.BUT_Reload.Name = "BUT_Reload";
            this.BUT_Reload.Size = new System.Drawing.Size(75, 23);
            this.BUT_Reload.TabIndex = 8;
            this.BUT_Reload.Text = "Laden";
            this.BUT_Reload.UseVisualStyleBackColor = true;
            this.BUT_Reload.Click += new System.EventHandler(this.BUT_Reload_Click);
            // 
            // BUT_Save
            // 
            this.BUT_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BUT_Save.Location = new System.Drawing.Point(393, 161);
            this.BUT_Save.Name = "BUT_Save";
            this.BUT_Save.Size = new System.Drawing.Size(75, 23);
            this.BUT_Save.TabIndex = 9;
            this.BUT_Save.Text = "Sichern";
            this.BUT_Save.UseVisualStyleBackColor = true;
            this.BUT_Save.Click += new System.EventHandler(this.BUT_Save_Click);
            // 
            // BUT_Ok
            // 
            this.BUT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BUT_Ok.Location = new System.Drawing.Point(312, 190);
            this.BUT_Ok.Name = "BUT_Ok";
            this.BUT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BUT_Ok.TabIndex = 10;
            this.BUT_Ok.Text = "Ok";
            this.BUT_Ok.UseVisualStyleBackColor = true;
            this.BUT_Ok.Click += new System.EventHandler(this.BUT_Ok_Click);
            // 
            // BUT_Cancel
            // 
            this.BUT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BUT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BUT_Cancel.Location = new System.Drawing.Point(393, 190);
            this.BUT_Cancel.Name = "BUT_Cancel";
            this.BUT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BUT_Cancel.TabIndex = 11;
            this.BUT_Cancel.Text = "Abbrechen";
            this.BUT_Cancel.UseVisualStyleBackColor = true;
            this.BUT_Cancel.Click += new System.EventHandler(this.BUT_Cancel_Click);
            // 
            // BUT_FileDlg
            // 
            this.BUT_FileDlg.Location = new System.Drawing.Point(436, 44);
            this.BUT_FileDlg.Name = "BUT_FileDlg";
            this.BUT_FileDlg.Size = new System.Drawing.Size(32, 23);
            this.BUT_FileDlg.TabIndex = 12;
            this.BUT_FileDlg.Text = "...";
            this.BUT_FileDlg.UseVisualStyleBackColor = true;
            this.BUT_FileDlg.Click += new System.EventHandler(this.BUT_FileDlg_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "Passwort:";
            // 
            // ChkB_UserPw
            // 
            this.ChkB_UserPw.AutoSize = true;
            this.ChkB_UserPw.Location = new System.Drawing.Point(24, 99);
            this.ChkB_UserPw.Name = "ChkB_UserPw";
            this.ChkB_UserPw.Size = new System.Drawing.Size(51, 17);
            this.ChkB_UserPw.TabIndex = 53;
            this.ChkB_UserPw.Text = "User:";
            this.ChkB_UserPw.UseVisualStyleBackColor = true;
            this.ChkB_UserPw.CheckedChanged += new System.EventHandler(this.ChkB_UserPw_CheckedChanged);
            // 
            // EDT_Password
            // 
            this.EDT_Password.Location = new System.Drawing.Point(128, 122);
            this.EDT_Password.Name = "EDT_Password";
            this.EDT_Password.PasswordChar = '*';
            this.EDT_Password.Size = new System.Drawing.Size(340, 20);
            this.EDT_Password.TabIndex = 52;
            // 
            // EDT_User
            // 
            this.EDT_User.Location = new System.Drawing.Point(128, 96);
            this.EDT_User.Name = "EDT_User";
            this.EDT_User.Size = new System.Drawing.Size(340, 20);
            this.EDT_User.TabIndex = 51;
            // 
            // FRM_DB_Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BUT_Cancel;
            this.ClientSize = new System.Drawing.Size(492, 231);
            this.ControlBox = false;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ChkB_UserPw);
            this.Controls.Add(this.EDT_Password);
            this.Controls.Add(this.EDT_User);
            this.Controls.Add(this.BUT_FileDlg);
            this.Controls.Add(this.BUT_Cancel);
            this.Controls.Add(this.BUT_Ok);
            this.Controls.Add(this.BUT_Save);
            this.Controls.Add(this.BUT_Reload);
            this.Controls.Add(this.But_PCS_Standard);
            this.Controls.Add(this.But_DbTest);
            this.Controls.Add(this.EDT_DB_PCS);
            this.Controls.Add(this.EDT_DB_DSN);
            this.Controls.Add(this.CB_DbTyp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FRM_DB_Login";
            this.Text = "Login zur Datenbank";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CB_DbTyp;
        private System.Windows.Forms.TextBox EDT_DB_DSN;
        private System.Windows.Forms.TextBox EDT_DB_PCS;
        private System.Windows.Forms.Button But_DbTest;
        private System.Windows.Forms.Button But_PCS_Standard;
        private System.Windows.Forms.Button BUT_Reload;
        private System.Windows.Forms.Button BUT_Save;
        private System.Windows.Forms.Button BUT_Ok;
        private System.Windows.Forms.Button BUT_Cancel;
        private System.Windows.Forms.Button BUT_FileDlg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox ChkB_UserPw;
        private System.Windows.Forms.TextBox EDT_Password;
        private System.Windows.Forms.TextBox EDT_User;

    }
}
