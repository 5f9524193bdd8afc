namespace MitaVel.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((Resources.resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MitaVel.Properties.Resources", typeof(Resources).Assembly);
                    Resources.resourceMan = temp;
                }
                return Resources.resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return Resources.resourceCulture;
            }
            set
            {
                Resources.resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Ausrufezeichen25
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("Ausrufezeichen25", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Bagger_klein
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("Bagger_klein", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Close_Box_Red_1_
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("Close_Box_Red(1)", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] aldenorOBMENO_Resources_Lizenz
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("aldenorOBMENO_Resources_Lizenz", Resources.resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap kreuz25
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("kreuz25", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mtslogo
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("mtslogo", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OK25
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("OK25", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rueckpfeil
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("rueckpfeil", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
