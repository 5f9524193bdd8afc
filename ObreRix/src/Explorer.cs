/*
 * Wraps a choice of file and folder dialogs behind one set of properties: callers set Title,
 * Filter, Save, Browse and the rest, call ShowDialog, then read FileName, FilePath, FilterIndex
 * and VDVersion. With WindowsExplorer set, it uses the Windows Forms open, save or folder dialogs.
 * Otherwise it uses a Transfer window owned by ThisHandle. GetDrawingName proposes the next free
 * numbered drawing name when no file name is given.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using OBMENO_Explorer_WPF;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;

namespace ObreRix
{
    public class Explorer
    {
        public static class Konstante
        {
            /// <summary>
            /// Entries come in description|pattern pairs, so entry i (1-based) has its description
            /// at token (i-1)*2. The three DXF entries share *.dxf and differ only by description,
            /// which is how ShowDialog tells the chosen DXF version apart.
            /// </summary>
            public const string VDVersionListe = "VDML|*.vdml|vdcl|*.vdcl|VDF|*.vdf|VDI|*.vdi|" +
                "DXF2010|*.dxf|DXF2004|*.dxf|DXF2000|*.dxf|" +
                "WMF|*.wmf|EMF|*.emf|BMP|*.bmp|GIF|*.gif|JPG|*.jpg|TIF|*.tif|PNG|*.png|ICO|*.ico|" +
                "SVG|*.svg|PDF|*.pdf|HP-GL|*.HPG";
        }

        // The system drive's root: C:\ on Windows, SystemDrive's folder (or /) elsewhere.
        private static readonly string Root = Environment.GetEnvironmentVariable("SystemDrive") + Path.DirectorySeparatorChar;

        public Explorer()
        {
            Language = "de-DE";
        }

        public Explorer(string language)
        {
            Language = language;
        }

        public bool WindowsExplorer { get; set; }

        public string VDVersionListe { get; set; }

        /// <summary>
        /// Setting true copies the constant list into both VDVersionListe and Filter; setting false
        /// changes nothing.
        /// </summary>
        public bool VDFilter
        {
            set
            {
                if (value)
                {
                    VDVersionListe = Konstante.VDVersionListe;
                    Filter = VDVersionListe;
                }
            }
        }

        public bool Save { get; set; }

        public bool Browse { get; set; }

        public string Title { get; set; }

        public string Filter { get; set; }

        public string FileName { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// -1 means "not chosen", so ShowDialog leaves the dialog's own default index. After an
        /// accepted dialog it holds the picked 1-based index, so the next call preselects the same
        /// filter.
        /// </summary>
        internal int m_FilterIndex = -1;

        public int FilterIndex
        {
            get { return m_FilterIndex; }
            set { m_FilterIndex = value; }
        }

        public string DefaultExt { get; set; }

        public bool AddExtension { get; set; }

        public string InitialDirectory { get; set; }

        public string VDVersion { get; set; }

        public string Language { get; set; }

        public IntPtr ThisHandle { get; set; }

        public DialogResult ShowDialog()
        {
            DialogResult dr = DialogResult.Cancel;
            FileDialog fd = new SaveFileDialog();
            FolderBrowserDialog fdb = new FolderBrowserDialog();

            // Both dialogs need a start folder, so a missing one falls back to the root of the
            // system drive.
            if (string.IsNullOrEmpty(InitialDirectory))
            {
                InitialDirectory = Root;
            }

            if (WindowsExplorer)
            {
                if (Browse)
                {
                    fdb.Description = Title;
                    fdb.SelectedPath = InitialDirectory;
                    fdb.ShowNewFolderButton = true;

                    if (fdb.ShowDialog() != DialogResult.OK)
                    {
                        return DialogResult.Cancel;
                    }

                    dr = DialogResult.OK;
                    FilePath = fdb.SelectedPath;
                }
                else
                {
                    if (Save)
                    {
                        fd = new SaveFileDialog();
                    }
                    else
                    {
                        fd = new OpenFileDialog();
                    }

                    fd.Title = Title;
                    fd.Filter = VDVersionListe;
                    fd.InitialDirectory = InitialDirectory;
                    fd.FileName = FileName;
                    fd.Filter = Filter;

                    if (m_FilterIndex != -1)
                    {
                        fd.FilterIndex = m_FilterIndex;
                    }

                    fd.AddExtension = AddExtension;
                    fd.InitialDirectory = InitialDirectory;

                    if (fd.ShowDialog() != DialogResult.OK)
                    {
                        return DialogResult.Cancel;
                    }

                    dr = DialogResult.OK;
                    FileName = fd.FileName;
                    FilePath = Path.GetDirectoryName(FileName);
                    // The picked index is stored so that a later call reuses it.
                    m_FilterIndex = fd.FilterIndex;

                    // The index is looked up in VDVersionListe, so this assumes the dialog showed
                    // that same list, as it does after VDFilter is set true. Example: FilterIndex
                    // 5 gives tokens[8], "DXF2010". A non-DXF choice leaves VDVersion unchanged.
                    if (VDVersionListe != null)
                    {
                        string[] tokens = VDVersionListe.Split('|');

                        if (tokens[(fd.FilterIndex - 1) * 2].StartsWith("DXF"))
                        {
                            VDVersion = tokens[(fd.FilterIndex - 1) * 2];
                        }
                    }
                }
            }
            else
            {
                var explorer = new Transfer();
                // Setting Owner to the native handle makes the WPF window an owned window of the
                // host, so it stays with that window.
                WindowInteropHelper wih = new WindowInteropHelper(explorer)
                {
                    Owner = ThisHandle
                };

                explorer.PC = WindowsExplorer;
                explorer.FileName = FileName;
                explorer.Topmost = true;

                // Without a given name, the window starts with a proposed name such as
                // Drawing_4.dxf taken from InitialDirectory.
                if (string.IsNullOrEmpty(explorer.FileName))
                {
                    explorer.FileName = GetDrawingName(InitialDirectory, Language);
                }

                explorer.LoadSave = (Save) ? DialogType.SaveFile : DialogType.LoadFile;

                // Browse overrides Save, so a folder dialog is shown even when Save is also set.
                if (Browse)
                {
                    explorer.LoadSave = DialogType.FolderDialog;
                }

                explorer.ShowFiles = !Browse;
                explorer.InitialDirectory = InitialDirectory;
                explorer.AddExtension = true;
                explorer.VDVersion = VDVersionListe;
                explorer.Title = Title;
                explorer.Filter = Filter;
                explorer.DefaultExt = DefaultExt;

                // The WPF result is a nullable bool, and both false and null return Cancel.
                if (explorer.ShowDialog() != true)
                {
                    return dr;
                }

                dr = DialogResult.OK;
                FileName = explorer.FileComplete;
                VDVersion = explorer.VDVersion;
                m_FilterIndex = explorer.FilterIndex;
                FilePath = Path.GetDirectoryName(FileName);

                // In folder mode FileComplete is the chosen folder itself, so it replaces the
                // parent directory taken above.
                if (Browse)
                {
                    FilePath = explorer.FileComplete;
                }
            }

            return dr;
        }

        /// <summary>
        /// Returns only a file name, without the directory. Any language other than exactly "de-DE"
        /// gives the English prefix, and a missing dir makes Directory.GetFiles throw.
        /// </summary>
        public static string GetDrawingName(string dir, string language)
        {
            string s = (language == "de-DE") ? "Zeichnung" : "Drawing";
            string[] files = Directory.GetFiles(dir, s + "*");
            // The greedy ".*_" makes the digits after the last underscore before .dxf count. The
            // pattern is unanchored and case-sensitive.
            Regex r = new Regex(".*_(?<n>[0-9]+)\\.dxf");
            int max = 0;

            foreach (string f in files)
            {
                Match m = r.Match(f);

                if (m.Success)
                {
                    // A digit run too long for int makes int.Parse throw OverflowException.
                    int n = int.Parse(m.Result("${n}"));
                    max = (max < n) ? n : max;
                }
            }

            // Example: Zeichnung_3.dxf and Zeichnung_12.dxf give "Zeichnung_13.dxf". With no
            // numbered match, max stays 0 and the result ends in _1.dxf.
            s += "_" + (max + 1) + ".dxf";

            return s;
        }
    }
}
