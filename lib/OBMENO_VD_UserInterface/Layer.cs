/*
 * Shows the layers of a VectorDraw document in a grid and writes each edit straight back into the
 * document, then redraws it. Fuellen rebuilds every row from m_Doc.Layers and stores each row's
 * vdLayer in its Tag, which is how the cell handlers find the layer behind a row. The m_Fuellen
 * flag stops those handlers from acting while rows are being rebuilt. The Spalte* and Button*
 * properties only show or hide columns and buttons, and rows are first filled on Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace OBMENO_VD_UserInterface
{
    /// <summary>
    /// The maker's layer dialog for a drawing, written from GarreRex's call: one row per layer with
    /// the columns the caller switches on (active layer, locked, line colour, delete) and the buttons
    /// it shows (groups, new layer, rename). Changes go straight into the document.
    /// </summary>
    public class Layer : Form
    {
        private readonly vdDocument m_Doc;
        private readonly DataGridView grid = new DataGridView();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
        private readonly Button BTN_Gruppen = new Button();
        private readonly Button BTN_Anlegen = new Button();
        private readonly Button BTN_Umbenennen = new Button();
        private readonly Button BTN_OK = new Button();

        public Layer(vdDocument document)
        {
            m_Doc = document;
            Text = "Layer";
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Microsoft Sans Serif", 12F);

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Name", HeaderText = "Name", ReadOnly = true });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Aktiv", HeaderText = "Aktiv" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Gesperrt", HeaderText = "Gesperrt" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Farbe", HeaderText = "Linienfarbe", ReadOnly = true });
            grid.Columns.Add(new DataGridViewButtonColumn { Name = "Loeschen", HeaderText = "Löschen", Text = "X", UseColumnTextForButtonValue = true });
            grid.CellContentClick += Grid_CellContentClick;
            grid.CellValueChanged += Grid_CellValueChanged;
            // Without this, a checkbox cell raises CellValueChanged only when the cell leaves edit
            // mode. Committing as soon as the cell turns dirty makes a click on Aktiv or Gesperrt
            // take effect at once.
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };

            BTN_Gruppen.Text = "Gruppen";
            BTN_Gruppen.AutoSize = true;
            BTN_Gruppen.Click += (s, e) => ZeigeGruppen();
            BTN_Anlegen.Text = "Layer anlegen";
            BTN_Anlegen.AutoSize = true;
            // Fuellen runs after the new layer is added so that its row appears in the grid.
            BTN_Anlegen.Click += (s, e) => { LayerAnlegen(); Fuellen(); };
            BTN_Umbenennen.Text = "Umbenennen";
            BTN_Umbenennen.AutoSize = true;
            // Renaming works by making the Name column editable; it stays editable for the rest of
            // the dialog, and Grid_CellValueChanged writes each edited name into its layer.
            BTN_Umbenennen.Click += (s, e) => grid.Columns["Name"].ReadOnly = false;
            BTN_OK.Text = "OK";
            BTN_OK.AutoSize = true;
            BTN_OK.DialogResult = DialogResult.OK;
            AcceptButton = BTN_OK;
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.AddRange(new Control[] { BTN_Gruppen, BTN_Anlegen, BTN_Umbenennen, BTN_OK });
            // The Fill-docked grid is added before the bottom-docked panel. The panel then claims
            // its strip first and the grid fills the rest.
            Controls.Add(grid);
            Controls.Add(buttons);
            Load += (s, e) => Fuellen();
        }

        /// <summary>
        /// Each of these only toggles the Visible flag of a column or button; the grid's content is
        /// the same either way.
        /// </summary>
        public bool SpalteAktiv { get { return grid.Columns["Aktiv"].Visible; } set { grid.Columns["Aktiv"].Visible = value; } }
        public bool SpalteGesperrt { get { return grid.Columns["Gesperrt"].Visible; } set { grid.Columns["Gesperrt"].Visible = value; } }
        public bool SpalteLinieFarbe { get { return grid.Columns["Farbe"].Visible; } set { grid.Columns["Farbe"].Visible = value; } }
        public bool SpalteLoeschen { get { return grid.Columns["Loeschen"].Visible; } set { grid.Columns["Loeschen"].Visible = value; } }
        public bool ButtonGruppenAnzeigen { get { return BTN_Gruppen.Visible; } set { BTN_Gruppen.Visible = value; } }
        public bool ButtonLayerAnlegenAnzeigen { get { return BTN_Anlegen.Visible; } set { BTN_Anlegen.Visible = value; } }
        public bool ButtonLayerUmbenennenAnzeigen { get { return BTN_Umbenennen.Visible; } set { BTN_Umbenennen.Visible = value; } }

        private bool m_Fuellen;

        /// <summary>One row per layer of the document, in the document's order.</summary>
        private void Fuellen()
        {
            m_Fuellen = true;
            grid.Rows.Clear();
            foreach (vdLayer l in m_Doc.Layers)
            {
                // The columns are: name, whether this is the document's active layer, lock state,
                // and the pen colour's name. The colour column is left empty when the layer has no
                // PenColor.
                int i = grid.Rows.Add(l.Name, l == m_Doc.ActiveLayer, l.Lock, l.PenColor == null ? "" : l.PenColor.SystemColor.Name);
                grid.Rows[i].Tag = l;
            }
            m_Fuellen = false;
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Rows written by Fuellen and header cells (row index -1) are ignored, so filling
            // never writes back into the document.
            if (m_Fuellen || e.RowIndex < 0) return;
            vdLayer l = (vdLayer)grid.Rows[e.RowIndex].Tag;
            object v = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            switch (grid.Columns[e.ColumnIndex].Name)
            {
                case "Name":
                    // An empty or null name is not written, so the layer keeps its old name.
                    if (!string.IsNullOrEmpty(v as string)) l.Name = (string)v;
                    break;
                case "Aktiv":
                    if (true.Equals(v)) m_Doc.ActiveLayer = l;
                    // Refilling redraws every tick from the document. Ticking a row moves the
                    // single tick to it, and unticking the active row brings its tick back.
                    Fuellen();
                    break;
                case "Gesperrt":
                    l.Lock = true.Equals(v);
                    break;
            }
            m_Doc.Redraw(true);
        }

        /// <summary>Deletes a layer that is not the active one.</summary>
        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || grid.Columns[e.ColumnIndex].Name != "Loeschen") return;
            vdLayer l = (vdLayer)grid.Rows[e.RowIndex].Tag;
            // The active layer is never removed; a click on its delete button does nothing.
            if (l == m_Doc.ActiveLayer) return;
            m_Doc.Layers.RemoveItem(l);
            Fuellen();
            m_Doc.Redraw(true);
        }

        private void LayerAnlegen()
        {
            int n = 1;
            while (m_Doc.Layers.FindName("Layer" + n) != null) n++;
            m_Doc.Layers.Add("Layer" + n);
        }

        private void ZeigeGruppen()
        {
            string namen = "";
            // Lists one group name per line; with no groups the message box is empty.
            foreach (var g in m_Doc.Groups) namen += g.Name + "\r\n";
            MessageBox.Show(this, namen, "Gruppen");
        }
    }
}
