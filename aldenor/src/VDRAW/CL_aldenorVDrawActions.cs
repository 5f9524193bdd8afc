/*
 * Runs an interactive text command. CMD_Text asks for a start point, then shows a small text-box
 * form near the cursor and pumps messages until that form closes. While the user types,
 * UserText_TextChanged creates a text entity at the start point on the first non-empty text and
 * updates it after that. On OK the entity goes through interactive rotate and scale around the
 * start point. On cancel or failure it is marked deleted. All state is held in static fields
 * shared by CMD_Text and the event handlers, and CMD_Text resets them when it finishes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using aldenor.GEO;
using aldenor.VDRAW;

using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace aldenor.VDRAW
{
    public class CL_aldenorVDrawActions
    {
        /// <summary>
        /// True while text input is active. The mouse handlers do nothing unless it is set.
        /// </summary>
        internal static bool m_bIsOnActionGetString = false;

        internal static
        Point3D m_clStartPunkt = new Point3D();

        internal static
        VectorDraw.Professional.vdFigures.vdText m_clVdText = null;
        /// <summary>
        /// Stays null until the first non-empty text creates the entity, which is how
        /// UserText_TextChanged decides between creating and updating.
        /// </summary>
        internal static
        VectorDraw.Professional.vdObjects.vdHandle m_clVdTextHndl = null;
        internal static
        Color m_Color = Color.Black;
        internal static
        double m_dTextHeight = 1.0;
        internal static
        string m_csLayer = "0";



        internal static
        VectorDrawBaseControl m_clVdBaseControl;

        internal static
        vdDocument m_vdDocument;

        internal static
        Timer m_TxtBX_Timer;
        internal static
        FRM_MouseLabel m_MouseLabel;

        /// <summary>
        /// Moves the form to the cursor position, converted by PointToClient relative to the
        /// drawing control.
        /// </summary>
        private static void BaseControl_vdMouseMove(MouseEventArgs e, ref bool cancel)
        {
            if (m_bIsOnActionGetString)
            {
                m_MouseLabel.Location = m_clVdBaseControl.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }
        /// <summary>
        /// A right-click confirms the input the same way Enter does, by setting the form's result
        /// to OK and closing it.
        /// </summary>
        private static void BaseControl_vdMouseDown(MouseEventArgs e, ref bool cancel)
        {
            if (m_bIsOnActionGetString)
            {
                if (MouseButtons.Right == e.Button)
                    m_MouseLabel.PerformReturn();
            }
        }

        /// <summary>
        /// Handles only the get-string action. Input "cancel" cancels the running command action,
        /// and input "hello" sends "5,5" as command input instead. Both set cancel.
        /// </summary>
        private static void Doc_ActionParse(Object sender, String actionName, String parseString, ref bool cancel)
        {
            if (actionName == "BaseAction_ActionGetString")
            {
                VectorDraw.Professional.vdObjects.vdDocument m_Doc = m_clVdBaseControl.ActiveDocument;
                if (parseString == "cancel")
                {
                    cancel = true;
                    m_Doc.CommandAction.Cancel();
                }
                if (parseString == "hello")
                {
                    cancel = true;
                    m_Doc.SendCommandActionString("5,5");
                }
            }
        }
        /// <summary>
        /// Starts the timer, puts the form 5 pixels right of and below the cursor, raises the input
        /// flag and subscribes to text changes. Doc_ActionFinish undoes each of these steps.
        /// </summary>
        private static void Doc_ActionStart(Object sender, String actionName, ref bool cancel)
        {
            if (actionName == "BaseAction_ActionGetString")
            {
                m_TxtBX_Timer.Start();
                m_MouseLabel.Location = m_clVdBaseControl.PointToClient(new Point(Cursor.Position.X + 5, Cursor.Position.Y + 5));
                m_bIsOnActionGetString = true;
                m_MouseLabel.m_TxtBX.TextChanged += new EventHandler(UserText_TextChanged);
            }
        }
        private static void Doc_ActionFinish(object sender, object action)
        {
            if (m_bIsOnActionGetString)
            {
                m_TxtBX_Timer.Stop();
                m_MouseLabel.Hide();
                m_MouseLabel.m_TxtBX.Text = "";
                m_MouseLabel.m_TxtBX.Invalidate();
                m_bIsOnActionGetString = false;
                // A new delegate for the same static method is equal to the subscribed one, so
                // this removes the earlier subscription.
                m_MouseLabel.m_TxtBX.TextChanged -= new EventHandler(UserText_TextChanged);
            }
        }
        private static void TxtBX_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_MouseLabel.Show();
            }
            catch { }
        }
        /// <summary>
        /// Shows the form on every change. Empty text leaves any existing entity as it is. The
        /// entity uses the start point, height, color and layer that CMD_Text captured, centered
        /// vertically and left-aligned.
        /// </summary>
        private static void UserText_TextChanged(object sender, EventArgs e)
        {
            m_MouseLabel.Show();

            if (m_MouseLabel.m_TxtBX.Text.Length > 0)
            {
                if (m_clVdTextHndl == null)
                {
                    m_clVdTextHndl = CL_aldenorVDRAW.CreateText(m_vdDocument, m_clStartPunkt, m_MouseLabel.m_TxtBX.Text, VdConstVerJust.VdTextVorCenter, VdConstHorJust.VdTextHorLeft, m_dTextHeight, 0, m_csLayer, m_Color, null);
                    if (m_clVdTextHndl != null)
                    {
                        // The entity is looked up from its handle so Update and Invalidate can be
                        // called on the vdText to redraw it.
                        m_clVdText = (vdText)m_vdDocument.FindFromHandle(m_clVdTextHndl, typeof(vdText));
                        m_clVdText.Update();
                        m_clVdText.Invalidate();
                    }
                }
                else
                {
                    m_clVdText = (vdText)m_vdDocument.FindFromHandle(m_clVdTextHndl, typeof(vdText));
                    m_clVdText.TextString = m_MouseLabel.m_TxtBX.Text;
                    m_clVdText.Update();
                    m_clVdText.Invalidate();
                }
            }
        }

        /// <summary>
        /// Captures the document's active text height, pen color and layer first, so the text
        /// entity takes them on.
        /// </summary>
        public static StatusCode CMD_Text(VectorDrawBaseControl clVdBaseControl)
        {
            m_clVdBaseControl = clVdBaseControl;
            m_vdDocument = clVdBaseControl.ActiveDocument;
            m_dTextHeight = m_vdDocument.ActiveTextStyle.Height;
            m_Color = m_vdDocument.ActivePenColor.SystemColor;
            m_csLayer = m_vdDocument.ActiveLayer.Name;


            //--- GetPoint ---------------------------------------------------
            StatusCode enStatus = StatusCode.Error;
            gPoint clStartPunkt;
            // Any result other than Success returns Cancel before the form or any handler is set
            // up.
            enStatus = CL_aldenorVDRAW.GetPoint(m_vdDocument, out clStartPunkt, "Startpunkt: ");
            if (enStatus != StatusCode.Success)
                return StatusCode.Cancel;

            m_clStartPunkt = CL_aldenorVDRAW.New_Point3D(clStartPunkt);

            //--- GetString -------------------------------------------------
            m_MouseLabel = new FRM_MouseLabel();
            m_MouseLabel.Hide();

            m_TxtBX_Timer = new Timer();

            m_TxtBX_Timer.Interval = 150;
            m_bIsOnActionGetString = false;

            m_bIsOnActionGetString = true;
            m_MouseLabel.m_TxtBX.TextChanged += new EventHandler(UserText_TextChanged);

            clVdBaseControl.vdMouseMove += new MouseMoveEventHandler(BaseControl_vdMouseMove);
            clVdBaseControl.vdMouseDown += new MouseDownEventHandler(BaseControl_vdMouseDown);


      
            m_MouseLabel.Show();
            // Message loop that keeps the UI responsive. Enter, Escape or a right-click sets
            // DialogResult before closing the form, and that ends the loop.
            while (m_MouseLabel != null && m_MouseLabel.DialogResult == DialogResult.None)
            {
                Application.DoEvents();
            }

            if (m_MouseLabel != null)
                m_MouseLabel.m_TxtBX.TextChanged -= new EventHandler(UserText_TextChanged);



            
            // Removes the mouse handlers added above, so later mouse events no longer reach this
            // command.
            clVdBaseControl.vdMouseMove -= new MouseMoveEventHandler(BaseControl_vdMouseMove);
            clVdBaseControl.vdMouseDown -= new MouseDownEventHandler(BaseControl_vdMouseDown);

            m_bIsOnActionGetString = false;

            // On cancel, the preview text created while typing is marked deleted and redrawn.
            if (m_MouseLabel.DialogResult != DialogResult.OK)
            {
                enStatus = StatusCode.Cancel;
                if (m_clVdText != null)
                {
                    m_clVdText.Deleted = true;
                    m_clVdText.Update();
                    m_clVdText.Invalidate();
                }
            }
            else
            {
                m_clVdText = (vdText)m_vdDocument.FindFromHandle(m_clVdTextHndl, typeof(vdText));

                enStatus = StatusCode.Success;
                if (m_clVdText != null)
                {
                    // Builds a temporary selection holding only the new text. Rotate and then
                    // scale run around the start point, each only if the step before succeeded.
                    // The selection is removed either way. If either step fails, the text is
                    // deleted and Cancel is returned.
                    vdSelection aSel = m_vdDocument.Selections.Add("SS_Rotate");
                    bool bRes = aSel.AddItem(m_clVdText, false, vdSelection.AddItemCheck.Nochecking);

                    if (bRes) bRes = m_vdDocument.CommandAction.CmdRotate(aSel, clStartPunkt, "USER");
                    if (bRes) bRes = m_vdDocument.CommandAction.CmdScale(aSel, clStartPunkt, "USER");

                    m_vdDocument.Selections.RemoveItem(aSel);

                    if (!bRes)
                    {
                        enStatus = StatusCode.Cancel;
                        m_clVdText.Deleted = true;
                        m_clVdText.Update();
                        m_clVdText.Invalidate();
                    }
                }
            }

            // Clears the static state, so the next run creates a new entity instead of finding
            // this one.
            m_clVdTextHndl = null;
            m_clVdText = null;
            m_TxtBX_Timer = null;
            m_MouseLabel = null;
            m_vdDocument.Redraw(true);
            return enStatus;
        }



    }
}
