namespace obmeno.LizenzServer.View
{
    /// <summary>
    /// The maker's licence overview, as GarreRex's version button calls it
    /// (LizenzOverview_View(Laendercode)): MitaVel's licence view FRM_LizenzAnzeigen under this name.
    /// </summary>
    public class LizenzOverview_View : MitaVel.FRM_LizenzAnzeigen
    {
        public LizenzOverview_View(string Laendercode)
            : base(Laendercode)
        {
        }
    }
}
