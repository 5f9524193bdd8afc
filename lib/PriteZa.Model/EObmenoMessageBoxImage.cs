namespace PriteZa.Model
{
    /// <summary>
    /// Typkennung für das Icon eines Nachrichtenfensters (PriteZa.ViewModel.MessageBoxVM.Icon).
    /// Only the value the callers reach is held: a box made without an icon keeps None.
    /// </summary>
    public enum EObmenoMessageBoxImage
    {
        None
    }
}
