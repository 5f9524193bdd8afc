namespace aldenor.DGM
{
    /// <summary>
    /// Results of the terrain model operations. BelmeVik's exit codes (eRetcode) carry the same numbers.
    /// </summary>
    public enum DGM_Result
    {
        eOK = 0,

        eErr_Load_ReadingFile = 1002,
        eErr_Save_WritingFile = 1004,

        eErr_CreateLndPolyg_LessThan3Points = 1200,
        eErr_SortingPoints_MultiplePointNo = 1201,

        eErr_DefineKante_BRK = 1300,
        eErr_DefineKante_RND = 1301,
        eErr_DefineKanten_Dreiecke = 1302,

        eErr_Load_NamedDTM_NotFound = 1400,
        eErr_Load_NoDTMElementsFound = 1401,

        eErr_DelTriangsInsidePolygon = 2050,
        eErr_DelTriangsOutsidePolygon = 2051,

        // 3050-3059
        eErr_Massenberechnung = 3050,
    }
}
