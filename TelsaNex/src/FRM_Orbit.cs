#pragma warning disable
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;

namespace TelsaNex
{
    /// <summary>
    /// Formular zur Drehung einer vdDocument-Zeichnung um diverse Achsen
    /// Das Formular ist auch auf einem PC in einem seperaten Fenster benutzbar
    /// </summary>
    public partial class FRM_Orbit : Form
    {
        #region Formulareigenschaften
        /// <summary>
        /// vdZeichnung umzustellen.
        /// </summary>
        private vdDocument m_vdDocument;
        /// <summary>
        /// Write-only and never checked for null. It must be set before any rotate or top-view
        /// button is clicked, because every handler dereferences it.
        /// </summary>
        public vdDocument Plan
        {
            set { m_vdDocument = value; }
        }
        /// <summary>
        /// Kennung ob das Fenster auf einem PC angezeigt werden soll
        /// </summary>
        private bool m_IstPC = false;
        /// <summary>
        /// Only true switches layouts. Setting false later does not bring back the touch layout.
        /// </summary>
        public bool IstPC
        {
            set
            {
                m_IstPC = value;
                if (m_IstPC)
                {
                    PCAnsicht();
                }
            }
        }
        /// <summary>
        /// Einzustellende PC-Fenstergröße.
        /// </summary>
        private int PCGroesse = 48;
        /// <summary>
        /// Einzustellender PC-Fenster-Abstand.
        /// </summary>
        private int Abstand = 6;
        /// <summary>
        /// Winkel um den die Schiene gedreht werden soll.
        /// </summary>
        private double GradDrehwinkel = 10.0;
        /// <summary>
        /// Punkt der zum Verschieben der PC-Form benutzt wird
        /// </summary>
        internal Point MausPosition;
        /// <summary>
        /// Kennung, ob die PC-Form verschoben werden soll.
        /// </summary>
        internal bool FensterBewegen = false;
        /// <summary>
        /// The text to use as the tooltip text when BTN_Up is hovered over.
        /// </summary>
        public string TTIP_Top { set { toolTip1.SetToolTip(BTN_Up, value); } }
        /// <summary>
        /// The text to use as the tooltip text when BTN_Left is hovered over.
        /// </summary>
        public string TTIP_Left { set { toolTip1.SetToolTip(BTN_Left, value); } }
        /// <summary>
        /// The text to use as the tooltip text when BTN_Right is hovered over.
        /// </summary>
        public string TTIP_Right { set { toolTip1.SetToolTip(BTN_Right, value); } }
        /// <summary>
        /// The text to use as the tooltip text when BTN_Down is hovered over.
        /// </summary>
        public string TTIP_Down { set { toolTip1.SetToolTip(BTN_Down, value); } }
        /// <summary>
        /// The text to use as the tooltip text when BTN_Top is hovered over.
        /// </summary>
        public string TTIP_Zurueck { set { toolTip1.SetToolTip(BTN_Top, value); } }
        /// <summary>
        /// The text to use as the tooltip text when BTN_TurnLeft is hovered over.
        /// </summary>
        public string TTIP_TurnLeft { set { toolTip1.SetToolTip(BTN_TurnLeft, value); } }
        /// <summary>
        /// The text to use as the tooltip text when BTN_TurnRight is hovered over.
        /// </summary>
        public string TTIP_TurnRight { set { toolTip1.SetToolTip(BTN_TurnRight, value); } }
        #endregion

        /// <summary>
        /// Sprach-Klasse.
        /// </summary>
        OBMENO_Sprache.FRM_Sprache Uebersetzung = new OBMENO_Sprache.FRM_Sprache();

        #region Formular
        /// <summary>
        /// Standard Klassenkonstruktor.
        /// </summary>
        public FRM_Orbit()
        {
            InitializeComponent();
            // Calls NUM_UPDO_Drehwinkel_ValueChanged and TXT_Schrittwinkel_TextChanged with the
            // same 10 degrees. The value must stay within the designer range of 0 to 90, or
            // NumericUpDown throws.
            NUM_UPDO_Step.Value = (decimal)GradDrehwinkel;
            TXT_Schrittwinkel.Text = GradDrehwinkel.ToString();
        }

        /// <summary>
        /// Standard Klassenkonstruktor.
        /// </summary>
        public FRM_Orbit(bool IstPC, vdDocument Plan, string Laendercode)
            :this()
        {
            // Assigns the field directly rather than going through IstPC, so PCAnsicht runs once,
            // here.
            m_vdDocument = Plan;
            m_IstPC = IstPC;
            if (m_IstPC)
            {
                PCAnsicht();
            }
            //'################Übersetzung###########################################################################################
            //'Lese die Texte für das Frmorbit aus.
            Uebersetzung.Code = Laendercode;
            Uebersetzung.DLLName = "Controls";
            Uebersetzung.ResourceStream = new MemoryStream(Properties.Resources.aldenorOBMENO_Resources_Controls);
            // The lookups below run after Code, DLLName and ResourceStream are all assigned.
            // Setting the TTIP_ properties later overwrites these translated tooltips.
            Uebersetzung.UebersetzeObjekt("FRM_Orbit_LBL_Kopf");
            Uebersetzung.UebersetzeObjekt("FRM_Orbit_LBL_Schrittwinkel");
            toolTip1.SetToolTip(BTN_Up, Uebersetzung.UebersetzeText("FRM_Orbit_TTIP_BTN_Up"));
            toolTip1.SetToolTip(BTN_Left, Uebersetzung.UebersetzeText("FRM_Orbit_TTIP_BTN_Left"));
            toolTip1.SetToolTip(BTN_Top, Uebersetzung.UebersetzeText("FRM_Orbit_TTIP_BTN_Top"));
            toolTip1.SetToolTip(BTN_Right, Uebersetzung.UebersetzeText("FRM_Orbit_TTIP_BTN_Right"));
            toolTip1.SetToolTip(BTN_TurnLeft, Uebersetzung.UebersetzeText("FRM_Orbit_TTIP_BTN_TurnLeft"));
            toolTip1.SetToolTip(BTN_Down, Uebersetzung.UebersetzeText("FRM_Orbit_TTIP_BTN_Down"));
            toolTip1.SetToolTip(BTN_TurnRight, Uebersetzung.UebersetzeText("FRM_Orbit_TTIP_BTN_TurnRight"));
        }

        /// <summary>
        /// Ereignis: Die Form kann in jeder Anzeigengröße verschoben werden.
        /// </summary>
        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e)
        {
            FensterBewegen = true;
            // The grab offset is relative to LBL_Kopf. Keeping it lets the point that was grabbed
            // stay under the cursor while dragging.
            MausPosition = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Ereignis: Die Form kann in jeder Anzeigengröße verschoben werden.
        /// </summary>
        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
        {
            // Control.MousePosition is in screen coordinates, so the form's Location follows the
            // cursor minus the grab offset.
            if (FensterBewegen)
                this.Location = new Point(Control.MousePosition.X - MausPosition.X, Control.MousePosition.Y - MausPosition.Y);
        }

        /// <summary>
        /// Ereignis: Die Form kann in jeder Anzeigengröße verschoben werden.
        /// </summary>
        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e)
        {
            FensterBewegen = false;
        }

        #region PC-Layout
        /// <summary>
        /// Fensteransicht auf einem PC einstellen.
        /// </summary>
        private void PCAnsicht()
        {
            // With PCGroesse 48 and Abstand 6, the grid step is 54. The columns and rows both sit
            // at 6, 60 and 114. The final size is 18 + 162 + 6 = 186 wide and 35 + 162 + 6 + 34
            // (PNL_Unten) = 237 high. LBL_Kopf and PIC_Kugel are hidden, so the window is moved
            // and closed through its own title bar.
            this.Text = "Orbit";
            ControlBox = true;
            LBL_Kopf.Visible = false;
            PIC_Kugel.Visible = false;
            // Position aller Buttons einstellen.
            BTN_Up.Size = new System.Drawing.Size(PCGroesse, PCGroesse);
            BTN_Up.Location = new System.Drawing.Point(PCGroesse + 2 * Abstand, Abstand);

            BTN_Left.Size = new System.Drawing.Size(PCGroesse, PCGroesse);
            BTN_Left.Location = new System.Drawing.Point(Abstand, PCGroesse + 2 * Abstand);

            BTN_Top.Size = new System.Drawing.Size(PCGroesse, PCGroesse);
            BTN_Top.Location = new System.Drawing.Point(PCGroesse + 2 * Abstand, PCGroesse + 2 * Abstand);

            BTN_Right.Size = new System.Drawing.Size(PCGroesse, PCGroesse);
            BTN_Right.Location = new System.Drawing.Point(2 * (PCGroesse + Abstand) + Abstand, PCGroesse + 2 * Abstand);

            BTN_TurnLeft.Size = new System.Drawing.Size(PCGroesse, PCGroesse);
            BTN_TurnLeft.Location = new System.Drawing.Point(Abstand, 2 * (PCGroesse + Abstand) + Abstand);

            BTN_Down.Size = new System.Drawing.Size(PCGroesse, PCGroesse);
            BTN_Down.Location = new System.Drawing.Point(PCGroesse + 2 * Abstand, 2 * (PCGroesse + Abstand) + Abstand);

            BTN_TurnRight.Size = new System.Drawing.Size(PCGroesse, PCGroesse);
            BTN_TurnRight.Location = new System.Drawing.Point(2 * (PCGroesse + Abstand) + Abstand, 2 * (PCGroesse + Abstand) + Abstand);

            // Den Drehwinkel PC-gerecht einstellen
            TXT_Schrittwinkel.Visible = false;
            // At 14.25 pt the auto-sized label is 114 wide from x = 6 and would reach 120. The
            // smaller font keeps it left of NUM_UPDO_Step, which is placed at x = 100.
            LBL_Schrittwinkel.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            NUM_UPDO_Step.Visible = true;
            NUM_UPDO_Step.Location = new Point(100, TXT_Schrittwinkel.Location.Y);
            // The degree sign goes directly right of the spin box, 5 px higher to line up with its
            // larger font.
            label1.Location = new Point(NUM_UPDO_Step.Location.X + NUM_UPDO_Step.Width, NUM_UPDO_Step.Location.Y - 5);
            NUM_UPDO_Step.BringToFront();
            // Eigene Fensterausmaße bestimmen
            this.Size = new System.Drawing.Size(18 + 3 * (PCGroesse + Abstand) + Abstand, 35 + 3 * (PCGroesse + Abstand) + Abstand + PNL_Unten.Height);

        }

        private void SpracheUmstellen()
        {
        }
        #endregion

        #region Button-Drehachsen
        /// <summary>
        /// Ereignis: Drehung des dargestellten Plans in die Tiefe.
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void BTN_Up_Click(object sender, EventArgs e)
        {
            // Composes the step onto the current World2ViewMatrix, so each click adds one step of
            // GradDrehwinkel to the existing view rather than setting an absolute angle. tempIn is
            // where the inverse projection maps (0,0,0); moving it to the origin, rotating and
            // moving it back makes that point the pivot, not the world origin. The order
            // translate, rotate, translate back must stay as it is.
            gPoint tempIn = m_vdDocument.ActiveLayOut.Render.ProjectionMatrix.GetInvertion().projectTransform(0, 0, 0);
            Matrix MatTempIn = new Matrix();
            MatTempIn.Multiply(m_vdDocument.ActiveLayOut.World2ViewMatrix);
            MatTempIn.TranslateMatrix(tempIn * (-1.0));
            MatTempIn.RotateXMatrix(Globals.DegreesToRadians(GradDrehwinkel));
            MatTempIn.TranslateMatrix(tempIn);
            m_vdDocument.World2ViewMatrix = MatTempIn;
            m_vdDocument.Redraw(true);
        }

        /// <summary>
        /// Ereignis: Drehung des dargestellten Plans nach rechts.
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void BTN_Left_Click(object sender, EventArgs e)
        {
            // The designer wires BTN_Right.Click here, so the right arrow gives a positive Y step
            // and BTN_Left gives a negative one.
            gPoint tempIn = m_vdDocument.ActiveLayOut.Render.ProjectionMatrix.GetInvertion().projectTransform(0, 0, 0);
            Matrix MatTempIn = new Matrix();
            MatTempIn.Multiply(m_vdDocument.ActiveLayOut.World2ViewMatrix);
            MatTempIn.TranslateMatrix(tempIn * (-1.0));
            MatTempIn.RotateYMatrix(Globals.DegreesToRadians(GradDrehwinkel));
            MatTempIn.TranslateMatrix(tempIn);
            m_vdDocument.World2ViewMatrix = MatTempIn;
            m_vdDocument.Redraw(true);
        }

        /// <summary>
        /// Ereignis: Schalter um Ansicht der Zeichnung von oben anzeigen zu lassen.
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void BTN_Top_Click(object sender, EventArgs e)
        {
            // Replaces the whole view with the top view, dropping every step added by the other
            // buttons.
            m_vdDocument.CommandAction.View3D("VTop");
            m_vdDocument.Redraw(true);
        }

        /// <summary>
        /// Ereignis: Drehung des dargestellten Plans nach nach links.
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void BTN_Right_Click(object sender, EventArgs e)
        {
            gPoint tempIn = m_vdDocument.ActiveLayOut.Render.ProjectionMatrix.GetInvertion().projectTransform(0, 0, 0);
            Matrix MatTempIn = new Matrix();
            MatTempIn.Multiply(m_vdDocument.ActiveLayOut.World2ViewMatrix);
            MatTempIn.TranslateMatrix(tempIn * (-1.0));
            MatTempIn.RotateYMatrix(Globals.DegreesToRadians(GradDrehwinkel) * (-1.0));
            MatTempIn.TranslateMatrix(tempIn);
            m_vdDocument.World2ViewMatrix = MatTempIn;
            m_vdDocument.Redraw(true);
        }

        /// <summary>
        /// Ereignis: Drehung der Zeichnung
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void BTN_TurnLeft_Click(object sender, EventArgs e)
        {
            // Differs from BTN_TurnRight_Click only in the sign of the Z step.
            gPoint tempIn = m_vdDocument.ActiveLayOut.Render.ProjectionMatrix.GetInvertion().projectTransform(0, 0, 0);
            Matrix MatTempIn = new Matrix();
            MatTempIn.Multiply(m_vdDocument.ActiveLayOut.World2ViewMatrix);
            MatTempIn.TranslateMatrix(tempIn * (-1.0));
            MatTempIn.RotateZMatrix(Globals.DegreesToRadians(GradDrehwinkel) * (-1.0));
            MatTempIn.TranslateMatrix(tempIn);
            m_vdDocument.World2ViewMatrix = MatTempIn;
            m_vdDocument.Redraw(true);
        }

        /// <summary>
        /// Ereignis: Drehung der Zeichnung
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void BTN_Down_Click(object sender, EventArgs e)
        {
            // The designer wires BTN_Up.Click here, so the up arrow gives a negative X step and
            // the down arrow gives a positive one.
            gPoint tempIn = m_vdDocument.ActiveLayOut.Render.ProjectionMatrix.GetInvertion().projectTransform(0, 0, 0);
            Matrix MatTempIn = new Matrix();
            MatTempIn.Multiply(m_vdDocument.ActiveLayOut.World2ViewMatrix);
            MatTempIn.TranslateMatrix(tempIn * (-1.0));
            MatTempIn.RotateXMatrix(Globals.DegreesToRadians(GradDrehwinkel) * (-1.0));
            MatTempIn.TranslateMatrix(tempIn);
            m_vdDocument.World2ViewMatrix = MatTempIn;
            m_vdDocument.Redraw(true);
        }

        /// <summary>
        /// Ereignis: Schalter zum Drehung der Zeichnung
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void BTN_TurnRight_Click(object sender, EventArgs e)
        {
            gPoint tempIn = m_vdDocument.ActiveLayOut.Render.ProjectionMatrix.GetInvertion().projectTransform(0, 0, 0);
            Matrix MatTempIn = new Matrix();
            MatTempIn.Multiply(m_vdDocument.ActiveLayOut.World2ViewMatrix);
            MatTempIn.TranslateMatrix(tempIn * (-1.0));
            MatTempIn.RotateZMatrix(Globals.DegreesToRadians(GradDrehwinkel));
            MatTempIn.TranslateMatrix(tempIn);
            m_vdDocument.World2ViewMatrix = MatTempIn;
            m_vdDocument.Redraw(true);
        }
        #endregion

        #region Rotationswinkel
        /// <summary>
        /// Ereignis: Der Rotationswinkel wurde geändert
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void NUM_UPDO_Drehwinkel_ValueChanged(object sender, EventArgs e)
        {
            // Only NUM_UPDO_Step, visible in the PC layout, drives this handler. Its range of 0 to
            // 90 makes zero possible, and at zero the buttons leave the view unchanged. It is not
            // synchronized with TXT_Schrittwinkel.
            GradDrehwinkel = (double)NUM_UPDO_Step.Value;
        }

        /// <summary>
        /// Liefert den Rotationswinkel im Bogenmaß.
        /// </summary>
        private double RadDrehwinkel()
        {
            return GradDrehwinkel * Math.PI / 180.0;
        }

        /// <summary>
        /// Ereignis: Der Rotationswinkel wurde geändert
        /// </summary>
        /// <param name="sender">Object über welches das Ereignis ausgelöst wurde</param>
        /// <param name="e">Standard-Ereignis</param>
        private void TXT_Schrittwinkel_TextChanged(object sender, EventArgs e)
        {
            double Temp = 0;
            // Parses with the current culture on every keystroke. Text that fails to parse (empty,
            // a lone minus sign, letters) keeps the previous angle. A value that is partly typed
            // is applied at once. Negative values and values above 90 are accepted here, unlike in
            // NUM_UPDO_Step, and a negative value reverses each button's direction.
            if (Double.TryParse(TXT_Schrittwinkel.Text, out Temp))
            {
                GradDrehwinkel = Temp;
            }
        }
        #endregion

        #region extern/Auflösen
        /// <summary>
        /// Ereignis: Ende des Formulars.
        /// </summary>
        public void PIC_Kugel_Click(object sender, EventArgs e)
        {
            // The close picture of the touch layout only hides the form, so the instance and its
            // step angle are kept for the next Show.
            this.Hide();
        }

        /// <summary>
        /// Ereignis: Ende des Fensters durch Schließen-Button.
        /// </summary>
        private void FRM_Orbit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into Hide. Any other CloseReason, such as application
            // exit or Windows shutdown, closes and disposes the form normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion Schaltflächen

    }
}
