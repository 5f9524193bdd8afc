// The maker's file dialog OBMENO_Explorer_WPF.Transfer, written from its callers (008 ObreRix.Explorer,
// 011 FRM_Lokalisierung): a WPF window that picks a file to load or save, a folder, a file to import or
// a folder to export to. WPF does not run under Mono, so it compiles here and runs on Windows only.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMENO_Explorer_WPF
{
    /// <summary>
    /// What the dialog picks. Spellings of one meaning share one value.
    /// </summary>
    public enum DialogType
    {
        LoadFile = 0,
        LOAD = 0,
        load = 0,
        SaveFile = 1,
        Save = 1,
        FolderDialog = 2,
        // A file to import, with the name to import it as in SaveAs.
        IMPORT = 3,
        // A folder to export to, with the name to export as in SaveAs.
        EXPORT = 4
    }

    public class Transfer : Window
    {
        private readonly TextBox pathBox = new TextBox();
        private readonly ListBox list = new ListBox();
        private readonly TextBox nameBox = new TextBox();
        private readonly ComboBox filterBox = new ComboBox();
        private readonly TextBlock preview = new TextBlock { Width = 260, Margin = new Thickness(8, 0, 0, 0), TextWrapping = TextWrapping.Wrap };
        private string[][] filters;
        private string folder;

        public Transfer()
        {
            Width = 900;
            Height = 600;
            FontSize = 18;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            var up = new Button { Content = " \u2191 ", Margin = new Thickness(0, 0, 8, 0) };
            up.Click += (s, e) => Up();
            pathBox.KeyDown += (s, e) => { if (e.Key == Key.Enter && Directory.Exists(pathBox.Text)) ShowFolder(pathBox.Text); };
            var top = new DockPanel { Margin = new Thickness(8) };
            DockPanel.SetDock(up, Dock.Left);
            top.Children.Add(up);
            top.Children.Add(pathBox);

            var ok = new Button { Content = "OK", IsDefault = true, MinWidth = 100, Margin = new Thickness(8, 0, 0, 0) };
            ok.Click += (s, e) => Accept();
            var cancel = new Button { Content = "Abbrechen", IsCancel = true, MinWidth = 100, Margin = new Thickness(8, 0, 0, 0) };
            filterBox.MinWidth = 200;
            filterBox.Margin = new Thickness(8, 0, 0, 0);
            filterBox.SelectionChanged += (s, e) => { FilterIndex = filterBox.SelectedIndex + 1; if (folder != null) ShowFolder(folder); };
            var bottom = new DockPanel { Margin = new Thickness(8) };
            foreach (var c in new FrameworkElement[] { cancel, ok, filterBox })
            {
                DockPanel.SetDock(c, Dock.Right);
                bottom.Children.Add(c);
            }
            bottom.Children.Add(nameBox);

            list.SelectionChanged += (s, e) => Selected();
            list.MouseDoubleClick += (s, e) => Open();
            var panel = new DockPanel();
            DockPanel.SetDock(top, Dock.Top);
            DockPanel.SetDock(bottom, Dock.Bottom);
            DockPanel.SetDock(preview, Dock.Right);
            panel.Children.Add(top);
            panel.Children.Add(bottom);
            panel.Children.Add(preview);
            panel.Children.Add(list);
            Content = panel;
            Loaded += (s, e) => Start();
        }

        public DialogType LoadSave { get; set; }

        /// <summary>
        /// On a PC the folder above a drive's root lists all drives; elsewhere browsing stops at the root.
        /// </summary>
        public bool PC { get; set; }

        public bool ShowFiles { get; set; } = true;

        public bool PreviewWindow { get; set; } = true;

        public bool AddExtension { get; set; }

        public bool OverwritePrompt { get; set; }

        public string InitialDirectory { get; set; }

        /// <summary>
        /// "Label|*.ext|Label|*.a;*.b" as for the WinForms dialogs.
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// 1-based, as for the WinForms dialogs.
        /// </summary>
        public int FilterIndex { get; set; } = 1;

        public string DefaultExt { get; set; }

        /// <summary>
        /// In: the list of versions, a filter string parallel to Filter. Out: the label chosen with FilterIndex.
        /// </summary>
        public string VDVersion { get; set; }

        /// <summary>
        /// The file name without its folder: the suggestion going in, the chosen name coming out.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// The name typed for an import or export.
        /// </summary>
        public string SaveAs { get; set; }

        /// <summary>
        /// The chosen path: the file, or the folder for FolderDialog and EXPORT.
        /// </summary>
        public string FileComplete { get; private set; }

        /// <summary>
        /// The folder of FileComplete (FileComplete itself where a folder is chosen).
        /// </summary>
        public string FileDirectory { get; private set; }

        private bool PicksFolder => LoadSave == DialogType.FolderDialog || LoadSave == DialogType.EXPORT;

        private void Start()
        {
            string[] parts = (string.IsNullOrEmpty(Filter) ? "*.*|*.*" : Filter).Split('|');
            filters = Enumerable.Range(0, parts.Length / 2).Select(i => new[] { parts[2 * i], parts[2 * i + 1] }).ToArray();
            filterBox.ItemsSource = filters.Select(f => f[0]).ToList();
            filterBox.SelectedIndex = Math.Max(0, Math.Min(FilterIndex, filters.Length) - 1);
            filterBox.Visibility = PicksFolder ? Visibility.Collapsed : Visibility.Visible;
            nameBox.Visibility = LoadSave == DialogType.FolderDialog ? Visibility.Collapsed : Visibility.Visible;
            nameBox.Text = FileName ?? string.Empty;
            preview.Visibility = PreviewWindow ? Visibility.Visible : Visibility.Collapsed;
            ShowFolder(Directory.Exists(InitialDirectory) ? InitialDirectory : Directory.GetCurrentDirectory());
        }

        private void ShowFolder(string path)
        {
            folder = Path.GetFullPath(path);
            pathBox.Text = folder;
            list.Items.Clear();
            foreach (string d in Directory.GetDirectories(folder).OrderBy(d => d))
                list.Items.Add(new ListBoxItem { Content = "[" + Path.GetFileName(d) + "]", Tag = d });
            if (!ShowFiles || PicksFolder) return;
            string patterns = filters[Math.Max(0, filterBox.SelectedIndex)][1];
            foreach (string f in patterns.Split(';').SelectMany(p => Directory.GetFiles(folder, p.Trim())).Distinct().OrderBy(f => f))
                list.Items.Add(new ListBoxItem { Content = Path.GetFileName(f), Tag = f });
        }

        private void Up()
        {
            string parent = folder == null ? null : Path.GetDirectoryName(folder);
            if (parent != null)
            {
                ShowFolder(parent);
            }
            else if (PC && folder != null)
            {
                folder = null;
                pathBox.Text = string.Empty;
                list.Items.Clear();
                foreach (DriveInfo d in DriveInfo.GetDrives())
                    list.Items.Add(new ListBoxItem { Content = "[" + d.Name + "]", Tag = d.RootDirectory.FullName });
            }
        }

        private string SelectedPath => (list.SelectedItem as ListBoxItem)?.Tag as string;

        private void Selected()
        {
            string path = SelectedPath;
            if (path == null) return;
            if (File.Exists(path))
            {
                nameBox.Text = Path.GetFileName(path);
                var info = new FileInfo(path);
                preview.Text = info.Name + "\n" + info.Length + " Bytes\n" + info.LastWriteTime;
            }
            else
            {
                preview.Text = path;
            }
        }

        private void Open()
        {
            string path = SelectedPath;
            if (path == null) return;
            if (Directory.Exists(path)) ShowFolder(path);
            else Accept();
        }

        private void Accept()
        {
            string name = nameBox.Text.Trim();
            string selected = SelectedPath;
            string path;

            if (PicksFolder)
            {
                path = selected != null && Directory.Exists(selected) ? selected : folder;
                if (path == null) return;
                FileComplete = FileDirectory = path;
            }
            else
            {
                if (LoadSave == DialogType.IMPORT && selected != null && File.Exists(selected))
                    path = selected;
                else if (name.Length == 0 || folder == null)
                    return;
                else
                    path = Path.Combine(folder, name);

                if (LoadSave == DialogType.SaveFile)
                {
                    if (AddExtension && !Path.HasExtension(path))
                        path += string.IsNullOrEmpty(DefaultExt) ? Path.GetExtension(filters[filterBox.SelectedIndex][1].Split(';')[0]) : "." + DefaultExt.TrimStart('.');
                    if (OverwritePrompt && File.Exists(path)
                        && MessageBox.Show(this, path + "\nDatei existiert bereits. Überschreiben?", Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                        return;
                }
                else if (!File.Exists(path))
                {
                    MessageBox.Show(this, path + "\nDatei nicht gefunden.", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                FileComplete = path;
                FileDirectory = Path.GetDirectoryName(path);
                FileName = Path.GetFileName(path);
            }

            if (LoadSave == DialogType.IMPORT || LoadSave == DialogType.EXPORT)
                SaveAs = name;

            if (!string.IsNullOrEmpty(VDVersion))
            {
                string[] tokens = VDVersion.Split('|');
                int i = (FilterIndex - 1) * 2;
                if (i >= 0 && i < tokens.Length) VDVersion = tokens[i];
            }

            DialogResult = true;
        }
    }
}
