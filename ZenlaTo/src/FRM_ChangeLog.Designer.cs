namespace ZenlaTo
{
	partial class FRM_ChangeLog
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Forms Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_ChangeLog));
			this.LBL_Kopf = new System.Windows.Forms.Label();
			this.LBL_TXT_Version = new System.Windows.Forms.Label();
			this.LBL_TXT_erstellt = new System.Windows.Forms.Label();
			this.LBL_erstellt = new System.Windows.Forms.Label();
			this.LBL_Version = new System.Windows.Forms.Label();
			this.LBL_TXT_Historie = new System.Windows.Forms.Label();
			this.RTB_ChangeLog = new System.Windows.Forms.RichTextBox();
			this.TREE_DLL = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.PNL_Historie = new System.Windows.Forms.Panel();
			this.PNL_Tree = new System.Windows.Forms.Panel();
			this.PNL_VersionsListe = new System.Windows.Forms.Panel();
			this.LST_VersionListe = new System.Windows.Forms.ListBox();
			this.BTN_VersionsListe = new TelsaNex.CustomButton();
			this.PNL_DLLHilfe = new System.Windows.Forms.Panel();
			this.LBL_Info1 = new System.Windows.Forms.Label();
			this.LBL_Info2 = new System.Windows.Forms.Label();
			this.LBL_Info3 = new System.Windows.Forms.Label();
			this.LBL_Symbolinfo = new System.Windows.Forms.Label();
			this.LBL_TREE = new System.Windows.Forms.Label();
			this.PNL_DLL = new System.Windows.Forms.Panel();
			this.RTB_DLL = new System.Windows.Forms.RichTextBox();
			this.LBL_DLLInfo = new System.Windows.Forms.Label();
			this.BTN_DLL = new TelsaNex.CustomButton();
			this.BTN_Lizenz = new TelsaNex.CustomButton();
			this.BTN_OK = new TelsaNex.CustomButton();
			this.PIC_OBMENO_Logo = new System.Windows.Forms.PictureBox();
			this.PCI_DLLHilfe = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.PNL_Historie.SuspendLayout();
			this.PNL_Tree.SuspendLayout();
			this.PNL_VersionsListe.SuspendLayout();
			this.PNL_DLLHilfe.SuspendLayout();
			this.PNL_DLL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO_Logo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PCI_DLLHilfe)).BeginInit();
			this.SuspendLayout();
			// 
			// LBL_Kopf
			// 
			this.LBL_Kopf.BackColor = System.Drawing.Color.Black;
			this.LBL_Kopf.Dock = System.Windows.Forms.DockStyle.Top;
			this.LBL_Kopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_Kopf.ForeColor = System.Drawing.Color.White;
			this.LBL_Kopf.Location = new System.Drawing.Point(0, 0);
			this.LBL_Kopf.Name = "LBL_Kopf";
			this.LBL_Kopf.Size = new System.Drawing.Size(598, 50);
			this.LBL_Kopf.TabIndex = 22;
			this.LBL_Kopf.Text = "Version und Änderungshistorie";
			this.LBL_Kopf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LBL_Kopf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseDown);
			this.LBL_Kopf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseMove);
			this.LBL_Kopf.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseUp);
			// 
			// LBL_TXT_Version
			// 
			this.LBL_TXT_Version.AutoSize = true;
			this.LBL_TXT_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_TXT_Version.Location = new System.Drawing.Point(29, 59);
			this.LBL_TXT_Version.Name = "LBL_TXT_Version";
			this.LBL_TXT_Version.Size = new System.Drawing.Size(80, 24);
			this.LBL_TXT_Version.TabIndex = 25;
			this.LBL_TXT_Version.Text = "Version:";
			// 
			// LBL_TXT_erstellt
			// 
			this.LBL_TXT_erstellt.AutoSize = true;
			this.LBL_TXT_erstellt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_TXT_erstellt.Location = new System.Drawing.Point(340, 59);
			this.LBL_TXT_erstellt.Name = "LBL_TXT_erstellt";
			this.LBL_TXT_erstellt.Size = new System.Drawing.Size(68, 24);
			this.LBL_TXT_erstellt.TabIndex = 26;
			this.LBL_TXT_erstellt.Text = "erstellt:";
			// 
			// LBL_erstellt
			// 
			this.LBL_erstellt.AutoSize = true;
			this.LBL_erstellt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_erstellt.Location = new System.Drawing.Point(414, 59);
			this.LBL_erstellt.Name = "LBL_erstellt";
			this.LBL_erstellt.Size = new System.Drawing.Size(175, 24);
			this.LBL_erstellt.TabIndex = 27;
			this.LBL_erstellt.Text = "01.01.2015 12:00:00";
			// 
			// LBL_Version
			// 
			this.LBL_Version.AutoSize = true;
			this.LBL_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_Version.Location = new System.Drawing.Point(115, 59);
			this.LBL_Version.Name = "LBL_Version";
			this.LBL_Version.Size = new System.Drawing.Size(65, 24);
			this.LBL_Version.TabIndex = 28;
			this.LBL_Version.Text = "1.0.0.0";
			// 
			// LBL_TXT_Historie
			// 
			this.LBL_TXT_Historie.AutoSize = true;
			this.LBL_TXT_Historie.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_TXT_Historie.Location = new System.Drawing.Point(23, 0);
			this.LBL_TXT_Historie.Name = "LBL_TXT_Historie";
			this.LBL_TXT_Historie.Size = new System.Drawing.Size(164, 24);
			this.LBL_TXT_Historie.TabIndex = 29;
			this.LBL_TXT_Historie.Text = "Änderungshistorie";
			// 
			// RTB_ChangeLog
			// 
			this.RTB_ChangeLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RTB_ChangeLog.Location = new System.Drawing.Point(0, 30);
			this.RTB_ChangeLog.Name = "RTB_ChangeLog";
			this.RTB_ChangeLog.ReadOnly = true;
			this.RTB_ChangeLog.Size = new System.Drawing.Size(570, 350);
			this.RTB_ChangeLog.TabIndex = 30;
			this.RTB_ChangeLog.Tag = "nichtuebersetzen";
			this.RTB_ChangeLog.Text = "";
			// 
			// TREE_DLL
			// 
			this.TREE_DLL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TREE_DLL.ImageIndex = 0;
			this.TREE_DLL.ImageList = this.imageList1;
			this.TREE_DLL.Location = new System.Drawing.Point(0, 30);
			this.TREE_DLL.Name = "TREE_DLL";
			this.TREE_DLL.SelectedImageIndex = 0;
			this.TREE_DLL.Size = new System.Drawing.Size(570, 350);
			this.TREE_DLL.TabIndex = 34;
			this.TREE_DLL.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TREE_DLL_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Ok.png");
			this.imageList1.Images.SetKeyName(1, "exclamationRed.png");
			this.imageList1.Images.SetKeyName(2, "exclamationYellow.png");
			// 
			// PNL_Historie
			// 
			this.PNL_Historie.Controls.Add(this.LBL_TXT_Historie);
			this.PNL_Historie.Controls.Add(this.RTB_ChangeLog);
			this.PNL_Historie.Location = new System.Drawing.Point(12, 90);
			this.PNL_Historie.Name = "PNL_Historie";
			this.PNL_Historie.Size = new System.Drawing.Size(570, 380);
			this.PNL_Historie.TabIndex = 35;
			// 
			// PNL_Tree
			// 
			this.PNL_Tree.Controls.Add(this.PNL_VersionsListe);
			this.PNL_Tree.Controls.Add(this.BTN_VersionsListe);
			this.PNL_Tree.Controls.Add(this.PCI_DLLHilfe);
			this.PNL_Tree.Controls.Add(this.PNL_DLLHilfe);
			this.PNL_Tree.Controls.Add(this.LBL_TREE);
			this.PNL_Tree.Controls.Add(this.TREE_DLL);
			this.PNL_Tree.Location = new System.Drawing.Point(12, 90);
			this.PNL_Tree.Name = "PNL_Tree";
			this.PNL_Tree.Size = new System.Drawing.Size(570, 380);
			this.PNL_Tree.TabIndex = 36;
			// 
			// PNL_VersionsListe
			// 
			this.PNL_VersionsListe.Controls.Add(this.LST_VersionListe);
			this.PNL_VersionsListe.Location = new System.Drawing.Point(417, 30);
			this.PNL_VersionsListe.Name = "PNL_VersionsListe";
			this.PNL_VersionsListe.Size = new System.Drawing.Size(150, 224);
			this.PNL_VersionsListe.TabIndex = 39;
			this.PNL_VersionsListe.Visible = false;
			// 
			// LST_VersionListe
			// 
			this.LST_VersionListe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LST_VersionListe.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LST_VersionListe.FormattingEnabled = true;
			this.LST_VersionListe.ItemHeight = 24;
			this.LST_VersionListe.Location = new System.Drawing.Point(0, 0);
			this.LST_VersionListe.Name = "LST_VersionListe";
			this.LST_VersionListe.Size = new System.Drawing.Size(150, 224);
			this.LST_VersionListe.Sorted = true;
			this.LST_VersionListe.TabIndex = 0;
			this.LST_VersionListe.Click += new System.EventHandler(this.LST_VersionListe_Click);
			// 
			// BTN_VersionsListe
			// 
			this.BTN_VersionsListe.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
			this.BTN_VersionsListe.ActiveBackgroundImage = null;
			this.BTN_VersionsListe.ActiveImageIndex = -1;
			this.BTN_VersionsListe.ActiveText = "";
			this.BTN_VersionsListe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_VersionsListe.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BTN_VersionsListe.BorderColor = System.Drawing.Color.Black;
			this.BTN_VersionsListe.CornerRadius = 10;
			this.BTN_VersionsListe.DisabledBackColor = System.Drawing.Color.LightGray;
			this.BTN_VersionsListe.DisabledTextColor = System.Drawing.Color.White;
			this.BTN_VersionsListe.DisableImage = true;
			this.BTN_VersionsListe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_VersionsListe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_VersionsListe.IsToggle = true;
			this.BTN_VersionsListe.Location = new System.Drawing.Point(417, 0);
			this.BTN_VersionsListe.MarkerColor = System.Drawing.Color.Red;
			this.BTN_VersionsListe.Name = "BTN_VersionsListe";
			this.BTN_VersionsListe.RoundCorners = TelsaNex.Corners.TOP_LEFT|TelsaNex.Corners.TOP_RIGHT|TelsaNex.Corners.BOTTOM_LEFT|TelsaNex.Corners.BOTTOM_RIGHT;
			this.BTN_VersionsListe.Size = new System.Drawing.Size(150, 30);
			this.BTN_VersionsListe.TabIndex = 38;
			this.BTN_VersionsListe.Tag = "";
			this.BTN_VersionsListe.Text = "Versions Liste";
			this.BTN_VersionsListe.Translate = false;
			this.BTN_VersionsListe.UseVisualStyleBackColor = false;
			this.BTN_VersionsListe.Visible = false;
			this.BTN_VersionsListe.Click += new System.EventHandler(this.BTN_VersionsListe_Click);
			// 
			// PNL_DLLHilfe
			// 
			this.PNL_DLLHilfe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PNL_DLLHilfe.Controls.Add(this.LBL_Info1);
			this.PNL_DLLHilfe.Controls.Add(this.LBL_Info2);
			this.PNL_DLLHilfe.Controls.Add(this.LBL_Info3);
			this.PNL_DLLHilfe.Controls.Add(this.LBL_Symbolinfo);
			this.PNL_DLLHilfe.Controls.Add(this.label3);
			this.PNL_DLLHilfe.Controls.Add(this.label2);
			this.PNL_DLLHilfe.Controls.Add(this.label1);
			this.PNL_DLLHilfe.Location = new System.Drawing.Point(285, 30);
			this.PNL_DLLHilfe.Name = "PNL_DLLHilfe";
			this.PNL_DLLHilfe.Size = new System.Drawing.Size(285, 350);
			this.PNL_DLLHilfe.TabIndex = 35;
			this.PNL_DLLHilfe.Visible = false;
			this.PNL_DLLHilfe.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// LBL_Info1
			// 
			this.LBL_Info1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_Info1.Location = new System.Drawing.Point(64, 39);
			this.LBL_Info1.Name = "LBL_Info1";
			this.LBL_Info1.Size = new System.Drawing.Size(210, 70);
			this.LBL_Info1.TabIndex = 9;
			this.LBL_Info1.Text = "DLL ok, Version nur einmal vorhanden";
			this.LBL_Info1.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// LBL_Info2
			// 
			this.LBL_Info2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_Info2.Location = new System.Drawing.Point(64, 129);
			this.LBL_Info2.Name = "LBL_Info2";
			this.LBL_Info2.Size = new System.Drawing.Size(210, 70);
			this.LBL_Info2.TabIndex = 8;
			this.LBL_Info2.Text = "Diese DLL ist in verschiedenen Versionen vorhanden";
			this.LBL_Info2.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// LBL_Info3
			// 
			this.LBL_Info3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_Info3.Location = new System.Drawing.Point(64, 240);
			this.LBL_Info3.Name = "LBL_Info3";
			this.LBL_Info3.Size = new System.Drawing.Size(210, 70);
			this.LBL_Info3.TabIndex = 7;
			this.LBL_Info3.Text = "DLL ok, verwendet aber DLL\'s mit unterschiedlichen Versionen";
			this.LBL_Info3.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// LBL_Symbolinfo
			// 
			this.LBL_Symbolinfo.AutoSize = true;
			this.LBL_Symbolinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_Symbolinfo.Location = new System.Drawing.Point(20, 3);
			this.LBL_Symbolinfo.Name = "LBL_Symbolinfo";
			this.LBL_Symbolinfo.Size = new System.Drawing.Size(87, 20);
			this.LBL_Symbolinfo.TabIndex = 6;
			this.LBL_Symbolinfo.Text = "Symbolinfo";
			this.LBL_Symbolinfo.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// LBL_TREE
			// 
			this.LBL_TREE.AutoSize = true;
			this.LBL_TREE.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_TREE.Location = new System.Drawing.Point(23, 0);
			this.LBL_TREE.Name = "LBL_TREE";
			this.LBL_TREE.Size = new System.Drawing.Size(103, 24);
			this.LBL_TREE.TabIndex = 30;
			this.LBL_TREE.Text = "DLL Details";
			// 
			// PNL_DLL
			// 
			this.PNL_DLL.Controls.Add(this.RTB_DLL);
			this.PNL_DLL.Controls.Add(this.LBL_DLLInfo);
			this.PNL_DLL.Location = new System.Drawing.Point(12, 90);
			this.PNL_DLL.Name = "PNL_DLL";
			this.PNL_DLL.Size = new System.Drawing.Size(570, 380);
			this.PNL_DLL.TabIndex = 37;
			// 
			// RTB_DLL
			// 
			this.RTB_DLL.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RTB_DLL.Location = new System.Drawing.Point(0, 30);
			this.RTB_DLL.Name = "RTB_DLL";
			this.RTB_DLL.Size = new System.Drawing.Size(570, 350);
			this.RTB_DLL.TabIndex = 32;
			this.RTB_DLL.Text = "";
			// 
			// LBL_DLLInfo
			// 
			this.LBL_DLLInfo.AutoSize = true;
			this.LBL_DLLInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_DLLInfo.Location = new System.Drawing.Point(23, 0);
			this.LBL_DLLInfo.Name = "LBL_DLLInfo";
			this.LBL_DLLInfo.Size = new System.Drawing.Size(78, 24);
			this.LBL_DLLInfo.TabIndex = 31;
			this.LBL_DLLInfo.Text = "DLL Info";
			// 
			// BTN_DLL
			// 
			this.BTN_DLL.ActiveBackColor = System.Drawing.Color.WhiteSmoke;
			this.BTN_DLL.ActiveBackgroundImage = null;
			this.BTN_DLL.ActiveImageIndex = -1;
			this.BTN_DLL.ActiveText = "Änderungshistorie";
			this.BTN_DLL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_DLL.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BTN_DLL.BorderColor = System.Drawing.Color.Black;
			this.BTN_DLL.CornerRadius = 32;
			this.BTN_DLL.DisabledBackColor = System.Drawing.Color.LightGray;
			this.BTN_DLL.DisabledTextColor = System.Drawing.Color.White;
			this.BTN_DLL.DisableImage = true;
			this.BTN_DLL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_DLL.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_DLL.IsToggle = true;
			this.BTN_DLL.Location = new System.Drawing.Point(146, 496);
			this.BTN_DLL.LongPressedEnabled = true;
			this.BTN_DLL.MarkerColor = System.Drawing.Color.Red;
			this.BTN_DLL.MarkerCorner = TelsaNex.Corners.BOTTOM_LEFT;
			this.BTN_DLL.Name = "BTN_DLL";
			this.BTN_DLL.RoundCorners = TelsaNex.Corners.TOP_LEFT|TelsaNex.Corners.TOP_RIGHT|TelsaNex.Corners.BOTTOM_LEFT|TelsaNex.Corners.BOTTOM_RIGHT;
			this.BTN_DLL.Size = new System.Drawing.Size(220, 67);
			this.BTN_DLL.TabIndex = 33;
			this.BTN_DLL.Tag = "";
			this.BTN_DLL.Text = "DLL Info";
			this.BTN_DLL.Translate = false;
			this.BTN_DLL.UseVisualStyleBackColor = false;
			this.BTN_DLL.Click += new System.EventHandler(this.BTN_DLL_Click);
			// 
			// BTN_Lizenz
			// 
			this.BTN_Lizenz.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
			this.BTN_Lizenz.ActiveBackgroundImage = null;
			this.BTN_Lizenz.ActiveImageIndex = -1;
			this.BTN_Lizenz.ActiveText = "";
			this.BTN_Lizenz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_Lizenz.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BTN_Lizenz.BorderColor = System.Drawing.Color.Black;
			this.BTN_Lizenz.CornerRadius = 32;
			this.BTN_Lizenz.DisabledBackColor = System.Drawing.Color.LightGray;
			this.BTN_Lizenz.DisabledTextColor = System.Drawing.Color.White;
			this.BTN_Lizenz.DisableImage = true;
			this.BTN_Lizenz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_Lizenz.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_Lizenz.Location = new System.Drawing.Point(434, 496);
			this.BTN_Lizenz.MarkerColor = System.Drawing.Color.Red;
			this.BTN_Lizenz.Name = "BTN_Lizenz";
			this.BTN_Lizenz.RoundCorners = TelsaNex.Corners.TOP_LEFT|TelsaNex.Corners.TOP_RIGHT|TelsaNex.Corners.BOTTOM_LEFT|TelsaNex.Corners.BOTTOM_RIGHT;
			this.BTN_Lizenz.Size = new System.Drawing.Size(150, 67);
			this.BTN_Lizenz.TabIndex = 31;
			this.BTN_Lizenz.Tag = "";
			this.BTN_Lizenz.Text = "Lizenz Info";
			this.BTN_Lizenz.Translate = false;
			this.BTN_Lizenz.UseVisualStyleBackColor = false;
			this.BTN_Lizenz.Visible = false;
			this.BTN_Lizenz.Click += new System.EventHandler(this.BTN_Lizenz_Click);
			// 
			// BTN_OK
			// 
			this.BTN_OK.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
			this.BTN_OK.ActiveBackgroundImage = null;
			this.BTN_OK.ActiveImageIndex = -1;
			this.BTN_OK.ActiveText = "";
			this.BTN_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.BTN_OK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BTN_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTN_OK.BackgroundImage")));
			this.BTN_OK.BorderColor = System.Drawing.Color.Black;
			this.BTN_OK.CornerRadius = 32;
			this.BTN_OK.DisabledBackColor = System.Drawing.Color.LightGray;
			this.BTN_OK.DisabledTextColor = System.Drawing.Color.White;
			this.BTN_OK.DisableImage = true;
			this.BTN_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_OK.ImageIndex = 0;
			this.BTN_OK.Location = new System.Drawing.Point(12, 496);
			this.BTN_OK.MarkerColor = System.Drawing.Color.Red;
			this.BTN_OK.Name = "BTN_OK";
			this.BTN_OK.RoundCorners = TelsaNex.Corners.TOP_LEFT|TelsaNex.Corners.TOP_RIGHT|TelsaNex.Corners.BOTTOM_LEFT|TelsaNex.Corners.BOTTOM_RIGHT;
			this.BTN_OK.Size = new System.Drawing.Size(67, 67);
			this.BTN_OK.TabIndex = 24;
			this.BTN_OK.Tag = "nichtuebersetzen";
			this.BTN_OK.Translate = false;
			this.BTN_OK.UseVisualStyleBackColor = false;
			this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
			// 
			// PIC_OBMENO_Logo
			// 
			this.PIC_OBMENO_Logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PIC_OBMENO_Logo.BackColor = System.Drawing.Color.Black;
			this.PIC_OBMENO_Logo.Image = global::ZenlaTo.Properties.Resources.Cancel1;
			this.PIC_OBMENO_Logo.Location = new System.Drawing.Point(520, 0);
			this.PIC_OBMENO_Logo.Name = "PIC_OBMENO_Logo";
			this.PIC_OBMENO_Logo.Size = new System.Drawing.Size(50, 50);
			this.PIC_OBMENO_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PIC_OBMENO_Logo.TabIndex = 23;
			this.PIC_OBMENO_Logo.TabStop = false;
			this.PIC_OBMENO_Logo.Tag = "nichtuebersetzen";
			this.PIC_OBMENO_Logo.Click += new System.EventHandler(this.BTN_OK_Click);
			// 
			// PCI_DLLHilfe
			// 
			this.PCI_DLLHilfe.Image = ((System.Drawing.Image)(resources.GetObject("PCI_DLLHilfe.Image")));
			this.PCI_DLLHilfe.Location = new System.Drawing.Point(0, 0);
			this.PCI_DLLHilfe.Name = "PCI_DLLHilfe";
			this.PCI_DLLHilfe.Size = new System.Drawing.Size(24, 24);
			this.PCI_DLLHilfe.TabIndex = 36;
			this.PCI_DLLHilfe.TabStop = false;
			this.PCI_DLLHilfe.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// label3
			// 
			this.label3.ImageIndex = 2;
			this.label3.ImageList = this.imageList1;
			this.label3.Location = new System.Drawing.Point(21, 240);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 24);
			this.label3.TabIndex = 5;
			this.label3.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// label2
			// 
			this.label2.ImageIndex = 1;
			this.label2.ImageList = this.imageList1;
			this.label2.Location = new System.Drawing.Point(21, 129);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 24);
			this.label2.TabIndex = 4;
			this.label2.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// label1
			// 
			this.label1.ImageIndex = 0;
			this.label1.ImageList = this.imageList1;
			this.label1.Location = new System.Drawing.Point(21, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 24);
			this.label1.TabIndex = 3;
			this.label1.Click += new System.EventHandler(this.PCI_DLLHilfe_Click);
			// 
			// FRM_ChangeLog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(598, 575);
			this.ControlBox = false;
			this.Controls.Add(this.BTN_DLL);
			this.Controls.Add(this.BTN_Lizenz);
			this.Controls.Add(this.LBL_Version);
			this.Controls.Add(this.LBL_erstellt);
			this.Controls.Add(this.LBL_TXT_erstellt);
			this.Controls.Add(this.LBL_TXT_Version);
			this.Controls.Add(this.BTN_OK);
			this.Controls.Add(this.PIC_OBMENO_Logo);
			this.Controls.Add(this.LBL_Kopf);
			this.Controls.Add(this.PNL_DLL);
			this.Controls.Add(this.PNL_Historie);
			this.Controls.Add(this.PNL_Tree);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "FRM_ChangeLog";
			this.Load += new System.EventHandler(this.FRM_ChangeLog_Load);
			this.PNL_Historie.ResumeLayout(false);
			this.PNL_Historie.PerformLayout();
			this.PNL_Tree.ResumeLayout(false);
			this.PNL_Tree.PerformLayout();
			this.PNL_VersionsListe.ResumeLayout(false);
			this.PNL_DLLHilfe.ResumeLayout(false);
			this.PNL_DLLHilfe.PerformLayout();
			this.PNL_DLL.ResumeLayout(false);
			this.PNL_DLL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO_Logo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PCI_DLLHilfe)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.PictureBox PIC_OBMENO_Logo;
		private System.Windows.Forms.Label LBL_TXT_Version;
		private System.Windows.Forms.Label LBL_TXT_erstellt;
		private System.Windows.Forms.Label LBL_erstellt;
		private System.Windows.Forms.Label LBL_Version;
		private System.Windows.Forms.Label LBL_TXT_Historie;
		private System.Windows.Forms.RichTextBox RTB_ChangeLog;
		private TelsaNex.CustomButton BTN_OK;
		private System.Windows.Forms.Label LBL_Kopf;
		private TelsaNex.CustomButton BTN_Lizenz;
		private TelsaNex.CustomButton BTN_DLL;
		private System.Windows.Forms.TreeView TREE_DLL;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel PNL_Historie;
		private System.Windows.Forms.Panel PNL_Tree;
		private System.Windows.Forms.Panel PNL_DLLHilfe;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label LBL_TREE;
		private System.Windows.Forms.Panel PNL_DLL;
		private System.Windows.Forms.RichTextBox RTB_DLL;
		private System.Windows.Forms.Label LBL_DLLInfo;
		private System.Windows.Forms.PictureBox PCI_DLLHilfe;
		private System.Windows.Forms.Label LBL_Info1;
		private System.Windows.Forms.Label LBL_Info2;
		private System.Windows.Forms.Label LBL_Info3;
		private System.Windows.Forms.Label LBL_Symbolinfo;
		private System.Windows.Forms.Panel PNL_VersionsListe;
		private System.Windows.Forms.ListBox LST_VersionListe;
		private TelsaNex.CustomButton BTN_VersionsListe;
	}
}
