namespace ZenlaTo.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ZenlaTo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Bitmap Cancel1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cancel1", Culture); }
        }

        internal static byte[] aldenorOBMENO_Resources_ChangeLog
        {
            get { return (byte[])ResourceManager.GetObject("aldenorOBMENO_Resources_ChangeLog", Culture); }
        }
    }
}
