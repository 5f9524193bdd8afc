/*
 * Shows the running program's version and build time, the text of Changelog.txt from the startup
 * folder, and two views of the program's assemblies. Three panels occupy the same area and
 * BringToFront decides which is on top. The BTN_DLL toggle switches between them: a short click
 * lists the referenced assemblies with their versions as text, and a long press builds a tree of
 * matching assemblies. While the tree is built, every name and version pair is counted in
 * DLLVersionsliste. Names that have several versions are then marked red and their ancestors
 * yellow, and selecting a node fills a list of that name's versions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZenlaTo
{
	/// <summary>
	/// Description of FRM_ChangeLog.
	/// </summary>
	public partial class FRM_ChangeLog : Form
	{
		/// <summary>
		/// Only the two constructors that take a language code give this translator a resource
		/// stream and a code.
		/// </summary>
		private OBMENO_Sprache.FRM_Sprache Uebersetzung = new OBMENO_Sprache.FRM_Sprache();

		public FRM_ChangeLog()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		/// <summary>
		/// The chained this() runs InitializeComponent first, so the controls exist before the
		/// translator and SpracheToolTips.Erstellen are given the form.
		/// </summary>
		public FRM_ChangeLog( string Sprachcode ) : this()
		{
			Uebersetzung.ResourceStream = new MemoryStream( Properties.Resources.aldenorOBMENO_Resources_ChangeLog );
			Uebersetzung.Code = Sprachcode;
			SpracheToolTips.Erstellen( this, null, Uebersetzung );
		}
		/// <summary>
		/// Same setup as the single-argument constructor; in addition, the license button, which
		/// the designer hides, is shown when LizenzButton is true.
		/// </summary>
		public FRM_ChangeLog( String Sprachcode, Boolean LizenzButton ) : this()
		{
			Uebersetzung.ResourceStream = new MemoryStream( Properties.Resources.aldenorOBMENO_Resources_ChangeLog );
			Uebersetzung.Code = Sprachcode;
			SpracheToolTips.Erstellen( this, null, Uebersetzung );
			BTN_Lizenz.Visible = LizenzButton;
		}

		#region FormLoad
		
		/// <summary>
		/// Fills the header and the history panel. Command-line argument 0 is used as the path of
		/// the running executable, both for its assembly version and for
		/// Util.RetrieveLinkerTimestamp. If Changelog.txt is missing, the translated fallback text
		/// is shown instead. Otherwise the file is read line by line in the encoding chosen by
		/// GetEncoding, and each line is appended with CRLF.
		/// </summary>
		void FRM_ChangeLog_Load( object sender, EventArgs e )
		{
			// den Reiter für die Historie sichtbar machen
			PNL_Historie.BringToFront();

			string Line = String.Empty;
			
			// Version des Hauptprogrammes 
			Assembly myAssembly = Assembly.LoadFrom(System.Environment.GetCommandLineArgs()[0]);
			LBL_Version.Text = myAssembly.GetName().Version.ToString();
			LBL_erstellt.Text = Util.RetrieveLinkerTimestamp( System.Environment.GetCommandLineArgs()[0] ).ToString();
			
			// prüfen, ob eine Historie vorhanden ist
			if ( !File.Exists( System.IO.Path.Combine( Application.StartupPath, "Changelog.txt" ) ) ) {
				RTB_ChangeLog.AppendText( Uebersetzung.UebersetzeText( "TXT_KeineHistorie", "Keine Historie gefunden" ) );
			} else {
				Encoding Encoding = GetEncoding( System.IO.Path.Combine( Application.StartupPath, "Changelog.txt" ) ); 
				StreamReader file = new StreamReader( System.IO.Path.Combine( Application.StartupPath, "Changelog.txt" ), Encoding);
				while((Line = file.ReadLine()) != null)
				{
					RTB_ChangeLog.AppendText( Line + "\r\n" );
				}
				file.Close();
				file.Dispose();
			}
			// Sets tab stops at 0 and 100 pixels on the current selection of the change log box.
			RTB_ChangeLog.SelectionTabs = new int[] {0, 100}; // Tabulator
			
			foreach ( string Data in Util.AssemblyInfo()) {
			}
			
		}
		
		#endregion
		
		#region Encoding ermitteln
		
		/// <summary>
		/// First checks the first four bytes for a byte order mark, in the order written. A file
		/// shorter than four bytes leaves the remaining buffer bytes at zero. If no mark matches,
		/// the whole file is searched for the UTF-8 byte pairs in Umlaute. If any pair is found the
		/// file is read as UTF-8 without a BOM; otherwise Encoding.Default is used. Example: a
		/// BOM-less file containing C3 B6 gets UTF8Encoding(false).
		/// </summary>
		public static Encoding GetEncoding(string filename)
		{
		    byte[] bom = new byte[4];
		    using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
		    {
		        file.Read(bom, 0, 4);
		    }
		
		    if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
		    if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
		    if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
		    if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
		    if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;
		    
		    
		    // UTF-8 ohne BOM und nicht ASCII
		    var Byte = File.ReadAllBytes( filename );
		    Encoding Return = Encoding.Default;

		    bool foundUmlaut = false;
		    // The loop does not stop at the first hit, so every pattern is searched; the result is
		    // the same either way.
		    foreach ( var Umlaut in Umlaute )
		    {
		    	if ( SearchBytes( Byte, Umlaut) > -1 ) {
		    		foundUmlaut = true;
		    	}
		    }
		    
		    if ( foundUmlaut ) {
		    	Return = new UTF8Encoding(false);
		    }
		    
		    return Return;
		}
		
		/// <summary>
		/// Liste von Bytes defaniert für Umlaute in UTF-8
		/// </summary>
		internal static List<byte[]> Umlaute = new List<byte[]>()
		{
			new byte[]{ 0xC3, 0xA4},
			new byte[]{ 0xC3, 0xB6},
			new byte[]{ 0xC3, 0xBC},
			new byte[]{ 0xC3, 0x9F},

			new byte[]{ 0xC3, 0x84},
			new byte[]{ 0xC3, 0x96},
			new byte[]{ 0xC3, 0x9C},
		};

		
		/// <summary>
		/// Naive search that returns the first index where needle occurs, or -1. Example: haystack
		/// {41,C3,A4}, needle {C3,A4}: limit is 1, i=0 fails at k=0, i=1 matches both bytes and
		/// returns 1. If haystack is shorter than needle, limit is negative and the loop never
		/// runs.
		/// </summary>
		private static int SearchBytes(byte[] haystack, byte[] needle)
		{
		    var len = needle.Length;
		    var limit = haystack.Length - len;
		    for (var i = 0; i <= limit; i++)
		    {
		        var k = 0;
		        for (; k < len; k++)
		        {
		            if (needle[k] != haystack[i + k]) break;
		        }
		        if (k == len) return i;
		    }
		    return -1;
		}
		#endregion
		
		#region OK-Button
		
		/// <summary>
		/// Also wired to the picture in the header, so that picture closes the dialog too.
		/// </summary>
		void BTN_OK_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		#endregion
		
		#region Anzeigefenster horizontal bewegen
		
		/// <summary>
		/// Cursor offset inside the header label, taken at mouse down.
		/// </summary>
		internal Point MausPosition;

		void LBL_Kopf_MouseDown( object sender, MouseEventArgs e )
		{
			FensterBewegen = true;
			MausPosition = new Point(e.X, e.Y);	
		}
		
		void LBL_Kopf_MouseMove( object sender, MouseEventArgs e )
		{
 			if (FensterBewegen)
			{
	  			// Screen cursor minus the grab offset keeps the grabbed point under the cursor.
	  			// Example: grabbed at (30,10) with the cursor at (500,300), the form moves to
	  			// (470,290).
	  			this.Location = new Point(Form.MousePosition.X - MausPosition.X, Form.MousePosition.Y - MausPosition.Y);
 			}
		}
		
		void LBL_Kopf_MouseUp( object sender, MouseEventArgs e )
		{
			FensterBewegen = false;
		}
		
		internal bool FensterBewegen = false;
		#endregion

		#region Lizenz Button
		
		/// <summary>
		/// Passes the product value, the application's product version and the current language
		/// code.
		/// </summary>
		void BTN_Lizenz_Click( object sender, EventArgs e )
		{
			MitaVel.Lizenz.LizenzInfo( MitaVel.LizenzProdukte.OBMENO_GbS_Flex, Application.ProductVersion.ToString(), Uebersetzung.Code );
		}
		
		#endregion
		
		#region Button DLL Info ( ChangeLog )
		
		/// <summary>
		/// BTN_DLL is a toggle. When it becomes active, long press is switched off and the button
		/// is relabelled. A long press then shows the tree, which is built only once because later
		/// clicks find nodes already present. A short click refills the text list instead. When it
		/// becomes inactive, long press and the marker are restored and the history panel is
		/// brought back to the front.
		/// </summary>
		void BTN_DLL_Click( object sender, EventArgs e )
		{
			if ( BTN_DLL.Active ) {
				
				// Hilfsbutton ausblenden
				BTN_DLL.LongPressedEnabled = false;
				BTN_DLL.MarkerCorner = 0;
				
				// Button umbenennen
				this.BTN_DLL.Text = Uebersetzung.UebersetzeText( "LBL_TXT_Historie" );

				// ggf. Baum erstellen
				if ( BTN_DLL.IsLongPressed ) {
					
					PNL_Tree.BringToFront();
					
					if ( TREE_DLL.Nodes.Count == 0 ) {

						// einen SplashScreen zur Info anzeigen
						SplashScreenClientLib.SplashScreenClient.Start( new Point( this.Location.X + this.Width / 2 - 61, this.Location.Y + this.Height / 2 - 55 ) );

						AssemblyAufbauen();
						
						SplashScreenClientLib.SplashScreenClient.Stop();
					}
					
				} else {
				
					PNL_DLL.BringToFront();
					
					RTB_ChangeLog.SelectionTabs = new int[] {0, 100}; // Tabulator

					RTB_DLL.Clear();
					foreach ( string Data in Util.AssemblyInfo()) {
						RTB_DLL.AppendText( Formatieren( Data ) + "\r\n" );
					}
					
				}
			} else { // Zurück
				
				BTN_DLL.LongPressedEnabled = true;
				BTN_DLL.MarkerCorner = TelsaNex.Corners.BOTTOM_LEFT;
				
				this.BTN_DLL.Text = Uebersetzung.UebersetzeText( "LBL_DLLInfo" );

				PNL_Historie.BringToFront();
			}
		}
		
		private string Formatieren( string Text )
		{
			string Return = new String( ' ', 50 );
			
			if ( !String.IsNullOrEmpty( Text ) ) {
				if ( Text.IndexOf(",") != -1 ) {
					Return = Return.Insert( 0, Text.Substring( 0, Text.IndexOf(",") ) );
					string Version = Text.Substring( Text.IndexOf("Version=") +8 );
					Version = Version.Substring( 0, Version.IndexOf(","));
					Return = Return.Insert( 30, Version );					
				}
			}
			
			return Return;
		}
		
		private void AssemblyAufbauen()
		{
			// List<Assembly> with the entry assembly and the assemblies it references.
			List<Assembly> assemblies = GetListOfEntryAssemblyWithReferences();
			var Entry = Assembly.GetEntryAssembly().GetName();
			
			// ToString gives the full display name, so the prefix tests look at its start. If no
			// prefix matches, no tree nodes are added.
			string Prog = Entry.ToString();
			if ( 
				Prog.StartsWith( "nur" ) || 
				Prog.StartsWith( "aldenor" ) || 
				Prog.StartsWith( "OBMENO" ) ||
				Prog.ToLower().StartsWith("vd") ||
				Prog.ToLower().StartsWith("vector")
			) {
				AssemblyEintragInTreeView( Entry.Name, null );
			}
			
			EintraegeKennzeichnen();
			
			// Gelb markieren, die Fehler, die übergangen werden
			FehlerGelb();
		}
		
		/// <summary>
		/// Returns the entry assembly followed by each assembly it references directly, each loaded
		/// by name.
		/// </summary>
		private static List<Assembly> GetListOfEntryAssemblyWithReferences()
		{
		    List<Assembly> assemblies = new List<Assembly>();
		    
		    Assembly ea = Assembly.GetEntryAssembly();
		    
		    assemblies.Add( ea );
		    
		    foreach (AssemblyName an in ea.GetReferencedAssemblies())
		    {
		    	assemblies.Add(Assembly.Load(an)); 
		    }
		    
		    return assemblies;
		}
		
		/// <summary>
		/// Called with a null node for the root level, which is not counted. For any other node,
		/// its text "Name  Version" is split on spaces and the version count for that name is
		/// incremented. Example: A 1.0 reached twice and A 2.0 once gives {"A": {"1.0":2,
		/// "2.0":1}}. Matching references become child nodes and are recursed into. DllImport
		/// targets that load as assemblies are recursed with the same parent node, so that node is
		/// counted again.
		/// </summary>
		private void AssemblyEintragInTreeView( string AssemblyName, TreeNode Knoten )
		{
			// Eintrag zählen
			if ( Knoten != null ) {
				String[] arr = Knoten.Text.Split( new string[]{" "}, StringSplitOptions.RemoveEmptyEntries );
				
				if ( !DLLVersionsliste.ContainsKey(arr[0]) ) {
					DLLVersionsliste.Add( arr[0], new Dictionary<string, int> { { arr[1] , 1 } } );
				} else {
					var Dic = DLLVersionsliste[arr[0]];
					if ( !Dic.ContainsKey( arr[1] ) ) {
						Dic.Add( arr[1] , 1 );
					} else {
						Dic[arr[1]] += 1;
					}
				}
			}
			
			// Verweise ermitteln
			Assembly Ass = Assembly.Load( AssemblyName );
			if ( Ass != null ) {
				foreach ( var Verweise in Ass.GetReferencedAssemblies() ) {
					string Prog = Verweise.Name; 
					if ( 
						Prog.StartsWith( "aldenor" ) || 
						Prog.StartsWith( "OBMENO" ) ||
						Prog.ToLower().StartsWith("vd") ||
						Prog.ToLower().StartsWith("vector")
					) {
						var node = new TreeNode( Verweise.Name + "  " + Verweise.Version );
						
						if ( Knoten != null ) {
							Knoten.Nodes.Add(node);
						} else {
							TREE_DLL.Nodes.Add(node);
						}
						AssemblyEintragInTreeView( Verweise.Name, node );
					}
				}

				foreach (Type type in Ass.GetTypes())
				{
					foreach (MethodInfo attr in type.GetMethods( BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic ))
					{
						DllImportAttribute dll = (DllImportAttribute)Attribute.GetCustomAttribute(attr, typeof(DllImportAttribute));
						if ( dll != null ) {
							if ( dll.Value.StartsWith( "aldenor" ) || dll.Value.StartsWith( "OBMENO" ) ) {
								if ( IstAssembly( dll.Value ) ) {
									AssemblyEintragInTreeView( dll.Value, Knoten );
								}
							}
						}
					}
				}
				
			}
		}
		
		/// <summary>
		/// Reports whether the name loads as an assembly; only the three listed load failures are
		/// turned into false, and other exceptions propagate.
		/// </summary>
		private static bool IstAssembly( string Name )
		{
			try {
				Assembly.Load( Name );
				return true;
			} catch ( FileNotFoundException ) {
				return false;
			} catch ( FileLoadException ) {
				return false;
			} catch ( BadImageFormatException ) {
				return false;
			}
		}
		
		/// <summary>
		/// For each name recorded with more than one distinct version, gives image 1 to every node
		/// in the tree whose text starts with that name. Because matching is by text prefix, nodes
		/// whose names merely begin with the key are marked as well.
		/// </summary>
		private void EintraegeKennzeichnen()
		{
			foreach ( var Kvp in DLLVersionsliste )
			{
				if ( Kvp.Value.Count > 1 ) {
					TreeNodeCollection nodes = TREE_DLL.Nodes;
					foreach (TreeNode n in nodes)
					{
						EintraegeKennzeichnenRecursive(n, Kvp.Key);
					}
				}
			}
		}
		private void EintraegeKennzeichnenRecursive( TreeNode treeNode, string Text )
		{
			if ( treeNode.Text.StartsWith( Text ) ) {
				treeNode.ImageIndex = 1;
				treeNode.SelectedImageIndex = 1;
			}

			foreach (TreeNode tn in treeNode.Nodes)
			{
				EintraegeKennzeichnenRecursive(tn, Text);
			}
		}
		
		/// <summary>
		/// Only top-level nodes still at ImageIndex -1 are checked. Unmarked nodes show TREE_DLL's
		/// default image 0.
		/// </summary>
		private void FehlerGelb()
		{
			TreeNodeCollection nodes = TREE_DLL.Nodes;
			foreach (TreeNode n in nodes)
			{
				if ( n.ImageIndex == -1 ) {
					if ( FehlerGelbRecursive( n ) ) {
						n.ImageIndex = 2;
						n.SelectedImageIndex = 2;
					}
				}
			}
		}
		
		/// <summary>
		/// Returns true if this node or any descendant has image 1, and turns unmarked ancestors on
		/// that path yellow (image 2). Example: R(-1) → C(-1) → G(1): G returns true, C becomes 2,
		/// and R becomes 2.
		/// </summary>
		private bool FehlerGelbRecursive( TreeNode treeNode )
		{
			bool Return = false;
			
			Return = treeNode.ImageIndex == 1;

			foreach (TreeNode tn in treeNode.Nodes)
			{
				if ( FehlerGelbRecursive(tn) ) {
					Return = true;
					if ( treeNode.ImageIndex == -1 ) {
						treeNode.ImageIndex = 2;
						treeNode.SelectedImageIndex = 2;
					}
				}
			}
			
			return Return;
		}
		
		
		#endregion
		
		#region Annzeige DLL Legende
		
		/// <summary>
		/// Wired to the help icon, the legend panel and every label inside it, so a click anywhere
		/// on the legend hides it again.
		/// </summary>
		void PCI_DLLHilfe_Click( object sender, EventArgs e )
		{
			PNL_DLLHilfe.Visible = !PNL_DLLHilfe.Visible;
		}
		
		#endregion
		
		#region Anzeige Versionsliste
		
		/// <summary>
		/// The list panel's visibility follows the toggle's current Active state.
		/// </summary>
		void BTN_VersionsListe_Click( object sender, EventArgs e )
		{
			PNL_VersionsListe.Visible = BTN_VersionsListe.Active;
		}
		
		void LST_VersionListe_Click( object sender, EventArgs e )
		{
			// Simulates a click on the toggle so that BTN_VersionsListe_Click runs again with the
			// button's updated state.
			BTN_VersionsListe.PerformClick();
		}
		
		/// <summary>
		/// Maps assembly name to version string to occurrence count. It is filled only while the
		/// tree is built and is never cleared here.
		/// </summary>
		internal Dictionary<string, Dictionary<string, int>> DLLVersionsliste = new Dictionary<string, Dictionary<string, int>>();
		
		/// <summary>
		/// Every tree node was counted when its recursion ran, so its name is present as a key. Any
		/// open version list is closed first. The toggle is shown only for names with several
		/// versions, and the sorted list is refilled with that name's versions.
		/// </summary>
		void TREE_DLL_AfterSelect( object sender, TreeViewEventArgs e )
		{
			String[] arr = TREE_DLL.SelectedNode.Text.Split( new string[]{" "}, StringSplitOptions.RemoveEmptyEntries );

			// Versionsliste ausblenden
			if ( this.BTN_VersionsListe.Active ) {
				this.BTN_VersionsListe.PerformClick();
			}

			// Liste mit den Versionen anzeigen
			BTN_VersionsListe.Visible = DLLVersionsliste[arr[0]].Count > 1;

			// Versionliste aufbauen
			this.LST_VersionListe.Items.Clear();
			foreach ( var Kvp in DLLVersionsliste[arr[0]] )
			{
				LST_VersionListe.Items.Add( Kvp.Key );
			}
		}
		
		#endregion
	}
}
