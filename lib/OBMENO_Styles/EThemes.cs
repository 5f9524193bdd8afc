namespace OBMENO_Styles.Themes
{
    /// <summary>
    /// Theme, in dem ein Fenster gezeichnet wird (PriteZa.ViewModel.ProgressWindowVM.Theme).
    /// </summary>
    public enum EThemes
    {
        Light
    }
}
