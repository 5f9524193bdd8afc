/*
 * Lets the user choose a database provider, enter a DSN, a connection string and an optional user
 * and password, test the connection, and save or load these settings as a file. The constructor
 * fills the fields from an existing database object, or with defaults when none is given. Each
 * connection test replaces m_clDB with a provider-specific object built from the current field
 * values. OK and Save go ahead only after a successful test, so DefinedDB returns the object from
 * that test. m_csInitialDirectory is shared by the save and load dialogs and is updated after each
 * one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

using aldenor.GEO.Properties;

namespace aldenor.DataBase
{
    public partial class FRM_DB_Login : Form
    {
        /// <summary>
        /// Replaced on every connection test. DefinedDB hands this object to the caller.
        /// </summary>
        private CL_aldenorDB                                m_clDB                  = null;             // DB-Administration
        /// <summary>
        /// While this is Unknown, the first provider change in the combo box writes the default DSN
        /// and PCS. After that change it holds the chosen provider, and later changes keep the
        /// fields as they are.
        /// </summary>
        private aldenorDbProvider                           m_eLastDbProvider;                          // DB-Provider bei Eintritt in den Dialog
        private string                                  m_csInitialDirectory    = string.Empty;     // Initialverzeichnis fuer DB-Einstellungsdatei

        //---------------------------------------------------------------------
        public FRM_DB_Login(CL_aldenorDB clAktDB)
        {
            InitializeComponent();

            // A new instance is created here, so m_clDB is never the caller's clAktDB object
            // itself.
            m_clDB = new CL_aldenorDB();

            // ------------------- Uebernahme der Eingangsdaten: -------------------
            if (clAktDB != null)
            {
                // The settings behind DBI are taken over with Copy. The text fields below are then
                // filled from clAktDB's own properties.
                m_clDB.DBI.Copy(clAktDB.DBI);

                m_eLastDbProvider       = clAktDB.Provider;                                 // DB-Provider
                EDT_DB_DSN.Text         = clAktDB.DSN;                                      // DSN
                EDT_DB_PCS.Text         = clAktDB.PCS;                                      // PCS

                ChkB_UserPw.Checked     = clAktDB.DBI.UseUserAndPw;                         // User&PW
                EDT_User.Text           = clAktDB.DBI.User;                                 // User
                EDT_Password.Text       = clAktDB.DBI.Password;                             // Password
            }
            else
            {
                m_eLastDbProvider = aldenorDbProvider.Unknown;                                  // DB-Provider ist unbekannt

                // At this point CB_DbTyp has no items and empty text. Enum.Parse in SetDbStandard
                // therefore fails and the defaults for Unknown are written.
                SetDbStandard();
            }

            // Same rule as ChkB_UserPw_CheckedChanged: user and password are editable only while
            // the checkbox is checked.
            EDT_User.Enabled = ChkB_UserPw.Checked;
            EDT_Password.Enabled = ChkB_UserPw.Checked;
            // The browse button is only for Access, where the DSN field holds a file path chosen
            // through BUT_FileDlg.
            BUT_FileDlg.Enabled = (m_eLastDbProvider == aldenorDbProvider.Access);                 // NUR bei Access erforderlich!

            // DB Typ-Combobox mit den erforderlichen Eintraegen komplettieren!
            Array aProvider = Enum.GetValues(typeof(aldenorDbProvider));
            // Each entry's text is an enum name, so the handlers can turn CB_DbTyp.Text back into
            // a provider with Enum.Parse.
            for (int i = 0; i < aProvider.Length; i++)
            {
                CB_DbTyp.Items.Add(aProvider.GetValue(i).ToString());
            }

            // The combo box shows the provider of m_clDB, which holds either the copied settings
            // or those of a fresh instance.
            CB_DbTyp.Text = m_clDB.Provider.ToString();
        }

        //---------------------------------------------------------------------
        // InitialDirectory

        public string InitialDirectory
        {
            get { return m_csInitialDirectory; }
            set { m_csInitialDirectory = value; }
        }

        //---------------------------------------------------------------------
        // Ausgabe der DB-Verbindung!
        public CL_aldenorDB DefinedDB
        {
            get { return m_clDB; }
        }

        //---------------------------------------------------------------------
        private void CB_DbTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            aldenorDbProvider eDbProvider = (aldenorDbProvider)Enum.Parse(typeof(aldenorDbProvider), CB_DbTyp.Text);

            // Example: the dialog opens without a database and the user picks MySQL. MySQL
            // defaults are written and MySQL is recorded. Switching to Oracle afterwards leaves
            // DSN and PCS unchanged; only But_PCS_Standard resets them then.
            if (m_eLastDbProvider == aldenorDbProvider.Unknown)
            {
                SetDbStandard();
                m_eLastDbProvider = eDbProvider;
            }

            BUT_FileDlg.Enabled = (eDbProvider == aldenorDbProvider.Access);                   // NUR bei Access erforderlich!
        }

        //---------------------------------------------------------------------
        private bool DbTest_Connection(bool bMsgOk)
        {
            // Shows a success message only when bMsgOk is true. A failure message appears for any
            // provider except Unknown.
            bool bOk = false;

            aldenorDbProvider   eDbTyp  = (aldenorDbProvider)Enum.Parse(typeof(aldenorDbProvider), CB_DbTyp.Text);

            // Oracle and Access share CL_MsOle_DB, which receives the provider type. Unknown falls
            // back to the base class.
            switch (eDbTyp)
            {
                case aldenorDbProvider.Oracle:
                case aldenorDbProvider.Access:      m_clDB = new CL_MsOle_DB(eDbTyp);       break;
                case aldenorDbProvider.MySQL:       m_clDB = new CL_MySQL_DB();             break;
                case aldenorDbProvider.SqlServer:   m_clDB = new CL_MsSqlSvr_DB();          break;
                case aldenorDbProvider.ODBC:        m_clDB = new CL_ODBC_DB();              break;
                default:                        m_clDB = new CL_aldenorDB();                break;
            }

            if (m_clDB != null)
            {
                // Field values are trimmed before use, so leading or trailing spaces never reach
                // the connection settings.
                m_clDB.Set(eDbTyp,
                           EDT_DB_DSN.Text.Trim(), EDT_DB_PCS.Text.Trim(),
                           ChkB_UserPw.Checked, EDT_User.Text.Trim(), EDT_Password.Text.Trim());

                // Whether the test succeeds comes only from VerbindungOk after Set has run.
                bOk = m_clDB.VerbindungOk;

                if (bOk)
                {
                    if (bMsgOk)
                        MessageBox.Show(this, "Datenbank-Verbindung ok!",
                                        "aldenorVisual - Meldung",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return bOk;
                }
            }

            // With an Unknown provider the test fails without any message.
            if (eDbTyp != aldenorDbProvider.Unknown)
                MessageBox.Show(this, "Datenbank-Verbindung kann nicht hergestellt werden!",
                                "aldenorVisual - Fehlermeldung",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return bOk;
        }

        //---------------------------------------------------------------------
        private void But_DbTest_Click(object sender, EventArgs e)
        {
            DbTest_Connection(true);
        }

        //---------------------------------------------------------------------
        private void SetDbStandard()
        {
            // Text that cannot be parsed, such as an empty combo box, falls back to Unknown
            // instead of throwing.
            aldenorDbProvider eDbProvider = aldenorDbProvider.Unknown;
            try { eDbProvider = (aldenorDbProvider)Enum.Parse(typeof(aldenorDbProvider), CB_DbTyp.Text); }
            catch { }

            EDT_DB_DSN.Text = CL_aldenorDB.Default_DSN(eDbProvider);
            EDT_DB_PCS.Text = CL_aldenorDB.Default_PCS(eDbProvider);
        }

        //---------------------------------------------------------------------
        private void But_PCS_Standard_Click(object sender, EventArgs e)
        {
            SetDbStandard();
        }

        //---------------------------------------------------------------------
        private void BUT_Ok_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after a successful test. Silent mode is used here so
            // there is no extra success message.
            if (!DbTest_Connection(false)) return;

            DialogResult = DialogResult.OK;
            Close();
        }

        //---------------------------------------------------------------------
        private void BUT_Cancel_Click(object sender, EventArgs e)
        {
            // Sets the same result as the designer's DialogResult on BUT_Cancel and then closes
            // explicitly.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        //---------------------------------------------------------------------
        private void BUT_Save_Click(object sender, EventArgs e)
        {
            // A successful test comes first, so the saved DBI belongs to the newly built provider
            // object that matches the fields.
            if (!DbTest_Connection(false)) return;

            string strFile = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = Resources.FileDlg_Save_XDB;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = Resources.FileExt_xdb;
            saveFileDialog.Filter = Resources.FileFilter_xdb;
            saveFileDialog.FileName = "";
            if (!string.IsNullOrEmpty(m_csInitialDirectory)) saveFileDialog.InitialDirectory = m_csInitialDirectory;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                strFile = saveFileDialog.FileName;
                // Remembers the folder so the next save or load dialog opens there.
                m_csInitialDirectory = Path.GetDirectoryName(Path.GetFullPath(strFile));

                m_clDB.DBI.Serialize(strFile);
            }
        }

        //---------------------------------------------------------------------
        private void BUT_Reload_Click(object sender, EventArgs e)
        {
            string strFile = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = Resources.FileDlg_Load_XDB;
            openFileDialog.FileName = "";
            openFileDialog.DefaultExt = Resources.FileExt_xdb;
            openFileDialog.Filter = Resources.FileFilter_xdb;
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            if (!string.IsNullOrEmpty(m_csInitialDirectory)) openFileDialog.InitialDirectory = m_csInitialDirectory;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                strFile = openFileDialog.FileName;
                m_csInitialDirectory = Path.GetDirectoryName(Path.GetFullPath(strFile));

                // The file is read into the current m_clDB's DBI. The object's provider-specific
                // type stays as it is until the next connection test rebuilds it.
                m_clDB.DBI.Deserialize(strFile);

                // The form is refreshed from m_clDB after loading, so what it shows is whatever
                // Deserialize left in the object.
                CB_DbTyp.Text = m_clDB.Provider.ToString();

                EDT_DB_DSN.Text = m_clDB.DSN;
                EDT_DB_PCS.Text = m_clDB.PCS;

                ChkB_UserPw.Checked = m_clDB.DBI.UseUserAndPw;
                EDT_User.Text = m_clDB.DBI.User;
                EDT_Password.Text = m_clDB.DBI.Password;
            }
        }

        //---------------------------------------------------------------------
        private void BUT_FileDlg_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = Resources.FileDlg_Load_MDB;
            // The current DSN is used as the preselected file name; m_csInitialDirectory is not
            // used for this dialog.
            openFileDialog.FileName = EDT_DB_DSN.Text;
            openFileDialog.DefaultExt = Resources.FileExt_mdb;
            openFileDialog.Filter = Resources.FileFilter_mdb;
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
                EDT_DB_DSN.Text = openFileDialog.FileName;
        }

        private void ChkB_UserPw_CheckedChanged(object sender, EventArgs e)
        {
            EDT_User.Enabled = ChkB_UserPw.Checked;
            EDT_Password.Enabled = ChkB_UserPw.Checked;
        }
    }
}
