namespace OBMENO_LocTabu
{
    /// <summary>
    /// How received positions become local coordinates: none (no localisation), Tachymeter (grid
    /// coordinates from the receiver's GMP sentence), transGK (height translation only, .loc_trans),
    /// MappingMode and ModificationFluidMode (projection with scale 1).
    /// </summary>
    public enum eLocMode
    {
        none,
        Tachymeter,
        transGK,
        MappingMode,
        ModificationFluidMode
    }
}
