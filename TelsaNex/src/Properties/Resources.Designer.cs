namespace TelsaNex.Properties
{
    /// <summary>The library's resources: blank placeholder images and the (missing) language table of the controls.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelsaNex.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static byte[] aldenorOBMENO_Resources_Controls => (byte[])ResourceManager.GetObject("aldenorOBMENO_Resources_Controls", Culture);
        public static global::System.Drawing.Bitmap arrow_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_down", Culture);
        public static global::System.Drawing.Bitmap arrow_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_left", Culture);
        public static global::System.Drawing.Bitmap arrow_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_right", Culture);
        public static global::System.Drawing.Bitmap arrow_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_up", Culture);
        public static global::System.Drawing.Bitmap Cancel1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cancel1", Culture);
        public static global::System.Drawing.Bitmap TopView => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TopView", Culture);
        public static global::System.Drawing.Bitmap TurnLeft => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TurnLeft", Culture);
        public static global::System.Drawing.Bitmap TurnRight => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TurnRight", Culture);
    }
}
