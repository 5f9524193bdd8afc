namespace DorraNix.Properties
{
    /// <summary>DorraNix's resources: the text table blob (a blank placeholder; the maker's table is not recreated).</summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("DorraNix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static byte[] aldenorOBMENO_Resources_Korrekturdaten
        {
            get { return (byte[])ResourceManager.GetObject("aldenorOBMENO_Resources_Korrekturdaten"); }
        }
    }
}
