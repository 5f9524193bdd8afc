namespace OBMENO_LanguageManager
{
    /// <summary>
    /// Spracheinträge für die Buttons des Nachrichtenfensters (PriteZa.ViewModel.MessageBoxVM.ObmenoLanguage).
    /// The callers only hand an instance on; no member of it is read in the code.
    /// </summary>
    public class ObmenoLanguageManager
    {
    }
}
