using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GarreRex
{
    /// <summary>
    /// The start: the program's parameters from Parameter.xml (written back on close), the
    /// launcher's options, the language and the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Start(Environment.GetCommandLineArgs());
        }

        /// <summary>Runs the main window for the command line and writes the parameters when it closes.</summary>
        public static void Start(string[] kommandozeile)
        {
            using (FRM_Lokalisierung hauptfenster = Hauptfenster(kommandozeile))
            {
                Application.Run(hauptfenster);
            }
            ParameterSchreiben();
        }

        /// <summary>
        /// Reads the parameters and makes the main window for the command line (program name
        /// first, as Environment.GetCommandLineArgs gives it).
        /// </summary>
        public static FRM_Lokalisierung Hauptfenster(string[] kommandozeile)
        {
            ParameterLesen();
            MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.ImageSourceImpl =
                new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();

            ParseArgs.sArgsFromExtern args = ParseArgs.ParseArguments(kommandozeile);
            OBMENO_Sprache.FRM_Sprache sprache = new OBMENO_Sprache.FRM_Sprache();
            sprache.Code = Maincontroller.getInstance.ProgrammParameter.SprachCode;
            return new FRM_Lokalisierung(sprache, args);
        }

        /// <summary>Parameter.xml in the program's folder; defaults where there is none yet.</summary>
        public static void ParameterLesen()
        {
            Maincontroller mc = Maincontroller.getInstance;
            Directory.CreateDirectory(mc.StandardPfad);
            Parameter parameter = null;
            if (File.Exists(mc.ParameterDatei))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(mc.ParameterDatei))
                        parameter = (Parameter)new XmlSerializer(typeof(Parameter)).Deserialize(sr);
                }
                catch (Exception ex)
                {
                    obmeno.Util.Logger.writeToLogFile("Parameter.xml nicht lesbar: " + ex.Message);
                }
            }
            mc.ProgrammParameter = parameter ?? new Parameter();
        }

        public static void ParameterSchreiben()
        {
            Maincontroller mc = Maincontroller.getInstance;
            Directory.CreateDirectory(mc.StandardPfad);
            using (StreamWriter sw = new StreamWriter(mc.ParameterDatei))
                new XmlSerializer(typeof(Parameter)).Serialize(sw, mc.ProgrammParameter);
        }
    }
}
