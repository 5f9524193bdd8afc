using CommunityToolkit.Mvvm.Messaging.Messages;

namespace PriteZa.ViewModel.Messages;

/// <summary>
/// Neuer Text für das Fortschrittsfenster (ProgressWindowVM.ActualText).
/// </summary>
public sealed class ActualTextChangedMessage : ValueChangedMessage<string>
{
    public ActualTextChangedMessage(string value) : base(value)
    {
    }
}

/// <summary>
/// Fortschrittsfenster schließen; false schließt erst nach Ablauf der Mindestzeit.
/// </summary>
public sealed class CloseRequestedMessage : ValueChangedMessage<bool>
{
    public CloseRequestedMessage(bool value) : base(value)
    {
    }
}
