using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBMENO_LanguageManager;
using PriteZa.Model;
using System.Windows;

namespace PriteZa.ViewModel;

public partial class MessageBoxVM : ObservableObject
{
    /// <summary>
    /// Erzeugt eine Instanz.
    /// </summary>
    public MessageBoxVM()
    {
        // Only Text is set here. Title and ObmenoLanguage stay null, and Icon keeps the enum's
        // default value.
        Text = "Datei gespeichert.";
    }

    /// <summary>
    /// Erzeugt eine Instanz.
    /// </summary>
    /// <param name="text">Text im Nachrichtenfenster</param>
    /// <param name="title">Titel des Nachrichtenfensters</param>
    /// <param name="icon">Typkennung für das Icon</param>
    /// <param name="obmenoLanguage">Spracheinträge für die Buttons des Nachrichtenfensters</param>
    public MessageBoxVM(string text, string title, EObmenoMessageBoxImage icon, ObmenoLanguageManager obmenoLanguage)
    {
        // These get-only values are fixed for the dialog's lifetime. Result is not set here and
        // stays Cancel until a command or the public setter changes it.
        Text = text;
        Title = title;
        Icon = icon;
        ObmenoLanguage = obmenoLanguage;
    }

    ///<inheritdoc cref="ObmenoLanguageManager"/>
    public ObmenoLanguageManager ObmenoLanguage { get; }

    /// <summary>
    /// Titel des Nachrichtenfensters
    /// </summary>
    public string Title { get; }

    /// <summary>
    /// Text im Nachrichtenfenster
    /// </summary>
    public string Text { get; }

    ///<inheritdoc cref="EObmenoMessageBoxImage"/>
    public EObmenoMessageBoxImage Icon { get; }

    ///<inheritdoc cref="MessageBoxResult.OK"/>
    public MessageBoxResult Result { get; set; } = MessageBoxResult.Cancel;

    /// <summary>
    /// Setzt das Ergebnis der Messagebox
    /// </summary>
    [RelayCommand]
    private void Ok() => Result = MessageBoxResult.OK;

    /// <summary>
    /// Setzt das Ergebnis der Messagebox
    /// </summary>
    [RelayCommand]
    private void Cancel() => Result = MessageBoxResult.Cancel;

    /// <summary>
    /// Setzt das Ergebnis der Messagebox
    /// </summary>
    [RelayCommand]
    private void Yes() => Result = MessageBoxResult.Yes;

    /// <summary>
    /// Setzt das Ergebnis der Messagebox
    /// </summary>
    [RelayCommand]
    private void No() => Result = MessageBoxResult.No;
}
