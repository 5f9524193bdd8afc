using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using OBMENO_Styles.Themes;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace PriteZa.ViewModel;

public partial class ProgressWindowVM : ObservableRecipient ,IRecipient<Messages.ActualTextChangedMessage>, IRecipient<Messages.CloseRequestedMessage>
{
    private readonly Dispatcher? _dispatcher;

    private Stopwatch? _watcher;
    //Mindestzeit, für die die ProgressWindow angezeigt wird
    private const int MinimalLifeTime = 2500;

    [ObservableProperty]
    private string _actualText;

    public event EventHandler? CloseRequested;

    public ProgressWindowVM()
    {
        Theme = EThemes.Light;
        _actualText = "Loading...";
        
        //Vorbereitungen um nach dem setzen von ActualText (in Messages.ActualTextChangedMessage) im UI-Thread UI-Änderungen durchzuführen
        IsActive = true;
        // Receive may run on the sender's thread, so updates go through the dispatcher of the
        // thread that creates this instance. If that thread has no dispatcher, this stays null,
        // the text never changes and CloseRequested is never raised.
        _dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
    }
    
    /// <summary>
    /// Hiermit wird das Theme der gerenderten ProgressWindow gesetzt.
    /// </summary>
    public EThemes Theme { get; set; }


    /// <summary>
    /// Startet den Stoppuhr zur Bestimmung der Angezeigten Zeit.
    /// </summary>
    [RelayCommand]
    private void ContentRendered() => _watcher = Stopwatch.StartNew();

    /// <summary>
    /// Empfängt eine Nachricht vom ViewModel und setzt die Eigenschaft <see cref="ActualText"/>
    /// </summary>
    /// <param name="message">Die empfangene Nachricht, die in der App verschickt wurde</param> 
    public void Receive(Messages.ActualTextChangedMessage message)
    {
        // UI-Änderung im UI-Thread ausführen
        _dispatcher?.InvokeAsync(() => ActualText = $"{message.Value}...");
    }

    /// <summary>
    /// Empfängt eine Nachricht vom ViewModel und setzt IsActive auf False
    /// </summary>
    /// <param name="message">Die empfangene Nachricht, die in der App verschickt wurde</param> 
    public void Receive(Messages.CloseRequestedMessage message)
    {
        // Deactivating unregisters this recipient, so later text and close messages are ignored;
        // updates already queued still run.
        IsActive = false;
        
        // Wenn die ProgressWindow geschlossen werden soll, den CloseRequestedEvent auslösen 
        _dispatcher?.InvokeAsync(async () =>
        {
            //wird eine Nachricht (message.Value) empfangen, mit false als Wert, dann CloseRequested unmittelbar aufrufen und schließen, ohne auf den Ablauf der Mindestzeit zu warten.
            //Wenn die Nachricht nicht empfangen worden ist, dann CloseRequested erst nach Ablauf der Mindestzeit aufrufen.
            if (_watcher != null && !message.Value)
            {
                //Stopwatch muss angehalten werden, um die angezeigte Zeit korrekt zu erfassen.
                _watcher.Stop();

                // This is reached only when message.Value is false and ContentRendered has run. It
                // holds the remaining time: rendered 900 ms ago gives 2500 - 900 = 1600 ms of
                // delay, while after 3000 ms it is -500 and no delay follows.
                var elapsedTime = Convert.ToInt64(MinimalLifeTime - _watcher.ElapsedMilliseconds);

                //Wenn MinimalLifeTime abgelaufen ist, dann soll mit Close() die ProgressWindow unmittelbar geschlossen werden.
                //Wenn MinimalLifeTime nicht abgelaufen ist, dann soll die Zeit der Differenz zu MinimalLifeTime eingehalten werden, bevor die ProgressWindow geschlossen wird
                if (elapsedTime > 0)
                {
                    await Task.Delay(Convert.ToInt32(elapsedTime));
                }
            }

            CloseRequested?.Invoke(this, EventArgs.Empty);
        });
    }
}
