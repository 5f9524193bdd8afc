/*
 * A borderless form with no taskbar entry that holds a single text box and is sized to wrap it
 * with a 1-pixel margin. Enter, or PerformReturn, closes it with OK, and Escape closes it with
 * Cancel. The caller reads DialogResult after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace aldenor.VDRAW
{
    public class FRM_MouseLabel : Form
    {
        internal System.Windows.Forms.TextBox m_TxtBX;

        public FRM_MouseLabel()
        {
            InitializeComponent();
            // A 140 by 20 box gives a 142 by 22 form. With no border, the outer size and the
            // client size are the same.
            Size = new Size(m_TxtBX.Width + 2, m_TxtBX.Height + 2);
            m_TxtBX.Location = new Point(1, 1);
            this.DialogResult = DialogResult.None;
        }

        private void FRM_MouseLabel_Shown(object sender, EventArgs e)
        {
            // Repeats the sizing once the form is shown, so it still fits if the box's size has
            // changed since construction.
            Size = new Size(m_TxtBX.Width + 2, m_TxtBX.Height + 2);
        }
        private void m_TxtBX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is Enter and 27 is Escape. The result is set before Close so the caller's loop
            // sees a value other than None.
            if (e.KeyChar == '\r')
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            if (e.KeyChar == 27)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        internal void PerformReturn()
        {
            DialogResult = DialogResult.OK;
            Close();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container if one exists, then lets the base class release the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_TxtBX = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // m_TxtBX
            // 
            m_TxtBX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_TxtBX.Location = new Point(1, 1);
            m_TxtBX.Name = "m_TxtBX";
            m_TxtBX.Size = new Size(140, 20);
            m_TxtBX.TabIndex = 0;
            m_TxtBX.KeyPress += new KeyPressEventHandler(m_TxtBX_KeyPress);
            // 
            // FRM_MouseLabel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(142, 23);
            ControlBox = false;
            Controls.Add(m_TxtBX);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FRM_MouseLabel";
            ShowInTaskbar = false;
            Text = "FRM_MouseLabel";
            Shown += new System.EventHandler(this.FRM_MouseLabel_Shown);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        #region Notwendige Designervariable.
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
