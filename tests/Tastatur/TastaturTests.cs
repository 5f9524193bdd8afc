/*
 * Drives the on-screen keyboard dialogs on their own STA thread and checks what text ends up in
 * the target box. A key is pressed by finding the button whose caption equals the key text and
 * clicking it. A keyboard opened by a static Eingabe call blocks inside its modal loop, so it is
 * reached through a WinForms timer that polls the open forms until one is visible. The tests
 * expect TastaturAlpha to write the text only on OK, while a directly shown neueTastatur shows
 * each key at once and Cancel restores the old text.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OBMENOTastatur;
using Xunit;

namespace ScientificComputing.Tests.Tastatur
{
    [Collection("Forms")]
    public class TastaturTests
    {
        /// <summary>
        /// WinForms dialogs need an STA thread. An exception in aktion is caught there and thrown
        /// again here, so xunit sees it. A thread still running after 30 s fails the test instead
        /// of hanging it.
        /// </summary>
        private static void ImUiThread(Action aktion)
        {
            Exception fehler = null;
            Thread thread = new Thread(() => { try { aktion(); } catch (Exception ex) { fehler = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000), "UI thread hangs");
            if (fehler != null) throw new Exception("UI thread failed", fehler);
        }

        /// <summary>
        /// Single throws when no button, or more than one, carries the caption, so a missing or
        /// ambiguous key fails the test.
        /// </summary>
        private static void Tippen(Form tastatur, params string[] tasten)
        {
            foreach (string taste in tasten)
                tastatur.Controls.OfType<Button>().Single(b => b.Text == taste).PerformClick();
        }

        /// <summary>Clicks the keys in whatever keyboard a static Eingabe opens.</summary>
        private static void BeimOeffnen(Action<Form> aktion)
        {
            // This timer ticks through the calling thread's message loop, so it first fires once
            // the modal Eingabe loop is running. BeimOeffnen must therefore be called before the
            // Eingabe it serves.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form offen = Application.OpenForms.OfType<neueTastatur>().FirstOrDefault(f => f.Visible);
                if (offen == null) return;
                // The timer is stopped before aktion runs, so a tick during the clicks cannot act
                // on the same form a second time.
                timer.Stop();
                aktion(offen);
            };
            timer.Start();
        }

        [Fact]
        public void TastaturAlphaTypesShiftedKeysIntoTheTextBoxOnOk()
        {
            ImUiThread(() =>
            {
                TextBox baustelle = new TextBox { Text = "B" };
                using (TastaturAlpha tastatur = new TastaturAlpha(baustelle))
                {
                    tastatur.Shown += (s, e) =>
                    {
                        // After ⇧, a key captioned N is found and pressed; ← then removes it. That
                        // leaves B + au + X = BauX, which reaches the box only after OK.
                        Tippen(tastatur, "a", "u", "⇧", "N", "←", "X");
                        Assert.Equal("B", baustelle.Text);
                        ((Button)tastatur.AcceptButton).PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, tastatur.ShowDialog());
                }
                Assert.Equal("BauX", baustelle.Text);
            });
        }

        [Fact]
        public void CancelKeepsTheOldText()
        {
            ImUiThread(() =>
            {
                // The timer is armed first, then Eingabe blocks. Inside its loop the tick types x
                // and cancels, so Eingabe must return MP1 unchanged.
                BeimOeffnen(f => { Tippen(f, "x"); ((Button)f.CancelButton).PerformClick(); });
                Assert.Equal("MP1", TastaturAlpha.Eingabe("MP1", "de"));

                TextBox passwort = new TextBox { Text = "12" };
                // Unlike TastaturAlpha, this keyboard writes each key into the box at once, and
                // Cancel must put back 12.
                neueTastatur direkt = new neueTastatur { WelcheTextbox = passwort, WelchesLayout = neueTastatur.TastaturLayout.Numerisch };
                direkt.Shown += (s, e) =>
                {
                    Tippen(direkt, "3");
                    Assert.Equal("123", passwort.Text);
                    ((Button)direkt.CancelButton).PerformClick();
                };
                direkt.ShowDialog();
                Assert.Equal("12", passwort.Text);
            });
        }

        [Fact]
        public void TastaturNumOffersDigitsAndTheDecimalPoint()
        {
            ImUiThread(() =>
            {
                TextBox stab = new TextBox();
                BeimOeffnen(f =>
                {
                    // The numeric layout must offer no letter keys.
                    Assert.DoesNotContain(f.Controls.OfType<Button>(), b => b.Text == "a");
                    Tippen(f, "1", ".", "8", "5");
                    ((Button)f.AcceptButton).PerformClick();
                });
                Assert.Equal(DialogResult.OK, TastaturNum.Eingabe(stab, "de"));
                // The keys 1 . 8 5 give 1.85, with the point kept as typed even for "de".
                Assert.Equal("1.85", stab.Text);
            });
        }
    }
}
