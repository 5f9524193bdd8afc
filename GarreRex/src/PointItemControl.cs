using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarreRex
{
    /// <summary>
    /// Called when a point row is clicked.
    /// </summary>
    public delegate void PointItemClick(PointItemControl sender);

    /// <summary>
    /// Called when a point's use for position (lage true) or height (lage false) is switched.
    /// </summary>
    public delegate void PointItemUseClick(PointItemControl sender, bool lage);

    /// <summary>
    /// One row of the table on tab Berechnung, in the columns of TitlePointControl: point name,
    /// position residual, use for position, height residual, use for height. Tag holds the row's
    /// 1-based point number.
    /// </summary>
    public partial class PointItemControl : UserControl
    {
        public PointItemControl()
        {
            InitializeComponent();
        }

        /// <summary>Row (point name) clicked.</summary>
        public PointItemClick ClickDelegate { get; set; }

        /// <summary>Use for position or height switched by the user.</summary>
        public PointItemUseClick ClickUseDelegate { get; set; }

        /// <summary>Point name (Description of the table entry).</summary>
        public string Id
        {
            get { return LBL_Id.Text; }
            set { LBL_Id.Text = value; }
        }

        public string RestklaffenLage
        {
            get { return LBL_RestklaffenLage.Text; }
            set { LBL_RestklaffenLage.Text = value; }
        }

        public string RestklaffenHoehe
        {
            get { return LBL_RestklaffeHoch.Text; }
            set { LBL_RestklaffeHoch.Text = value; }
        }

        public bool UseLage
        {
            get { return CHK_Lage.Checked; }
            set { setzen(CHK_Lage, value); }
        }

        public bool UseHoehe
        {
            get { return CHK_Hoehe.Checked; }
            set { setzen(CHK_Hoehe, value); }
        }

        /// <summary>0: the point has a position and its use can be switched; otherwise it is locked.</summary>
        public int LageUse
        {
            get { return m_lageUse; }
            set { m_lageUse = value; CHK_Lage.Enabled = value == 0; }
        }

        /// <summary>0: the point has a height and its use can be switched; otherwise it is locked.</summary>
        public int HoeheUse
        {
            get { return m_hoeheUse; }
            set { m_hoeheUse = value; CHK_Hoehe.Enabled = value == 0; }
        }

        private int m_lageUse = 0;
        private int m_hoeheUse = 0;
        private bool m_setzen = false;

        /// <summary>Sets a check box from code without reporting it as the user's switch.</summary>
        private void setzen(CheckBox chk, bool value)
        {
            m_setzen = true;
            chk.Checked = value;
            m_setzen = false;
        }

        private void CHK_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_setzen && ClickUseDelegate != null) ClickUseDelegate(this, sender == CHK_Lage);
        }

        private void Row_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickDelegate != null) ClickDelegate(this);
        }

        private void InitializeComponent()
        {
            this.LBL_Id = new Label();
            this.LBL_RestklaffenLage = new Label();
            this.CHK_Lage = new CheckBox();
            this.LBL_RestklaffeHoch = new Label();
            this.CHK_Hoehe = new CheckBox();
            this.SuspendLayout();
            Font schrift = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Id.Font = schrift;
            this.LBL_Id.Location = new Point(21, 8);
            this.LBL_Id.Size = new Size(105, 26);
            this.LBL_Id.Name = "LBL_Id";
            this.LBL_Id.Click += new EventHandler(this.Row_Click);
            this.LBL_RestklaffenLage.Font = schrift;
            this.LBL_RestklaffenLage.BackColor = Color.White;
            this.LBL_RestklaffenLage.Location = new Point(128, 8);
            this.LBL_RestklaffenLage.Size = new Size(212, 26);
            this.LBL_RestklaffenLage.TextAlign = ContentAlignment.MiddleCenter;
            this.LBL_RestklaffenLage.Name = "LBL_RestklaffenLage";
            this.CHK_Lage.Location = new Point(390, 8);
            this.CHK_Lage.Size = new Size(26, 26);
            this.CHK_Lage.Name = "CHK_Lage";
            this.CHK_Lage.CheckedChanged += new EventHandler(this.CHK_CheckedChanged);
            this.LBL_RestklaffeHoch.Font = schrift;
            this.LBL_RestklaffeHoch.BackColor = Color.White;
            this.LBL_RestklaffeHoch.Location = new Point(484, 8);
            this.LBL_RestklaffeHoch.Size = new Size(213, 26);
            this.LBL_RestklaffeHoch.TextAlign = ContentAlignment.MiddleCenter;
            this.LBL_RestklaffeHoch.Name = "LBL_RestklaffeHoch";
            this.CHK_Hoehe.Location = new Point(747, 8);
            this.CHK_Hoehe.Size = new Size(26, 26);
            this.CHK_Hoehe.Name = "CHK_Hoehe";
            this.CHK_Hoehe.CheckedChanged += new EventHandler(this.CHK_CheckedChanged);
            this.Controls.Add(this.LBL_Id);
            this.Controls.Add(this.LBL_RestklaffenLage);
            this.Controls.Add(this.CHK_Lage);
            this.Controls.Add(this.LBL_RestklaffeHoch);
            this.Controls.Add(this.CHK_Hoehe);
            this.Name = "PointItemControl";
            this.Size = new Size(1064, 42);
            this.ResumeLayout(false);
        }

        private Label LBL_Id;
        protected internal Label LBL_RestklaffenLage;
        private CheckBox CHK_Lage;
        protected internal Label LBL_RestklaffeHoch;
        private CheckBox CHK_Hoehe;
    }
}
