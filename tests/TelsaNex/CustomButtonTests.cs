/*
 * Checks CustomButton's toggle, disabled and long-press behaviour inside a modal form shown by
 * Dialog.Zeigen, which runs each check once the form is on screen. Colours are checked by
 * rendering the button to a bitmap and sampling one pixel. Clicks come from PerformClick, and
 * presses and releases come from calling the protected OnMouseDown and OnMouseUp through
 * reflection. Each check closes the form itself when it is done.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TelsaNex;
using Xunit;

namespace ScientificComputing.Tests.TelsaNexTests
{
    [Collection("Forms")]
    public class CustomButtonTests
    {
        /// <summary>
        /// Samples the horizontal centre at y = 4, e.g. (40, 4) for an 80×60 button. The tests
        /// compare that pixel with the background colour they set.
        /// </summary>
        private static Color Mitte(CustomButton b)
        {
            using (Bitmap bmp = new Bitmap(b.Width, b.Height))
            {
                b.DrawToBitmap(bmp, new Rectangle(0, 0, b.Width, b.Height));
                return bmp.GetPixel(b.Width / 2, 4);
            }
        }

        [Fact]
        public void ToggleClickSwitchesActiveBeforeTheHandlerAndShowsTheActiveLook()
        {
            using (Form f = new Form())
            {
                CustomButton b = new CustomButton { IsToggle = true, Size = new Size(80, 60), BackColor = Color.WhiteSmoke, ActiveBackColor = Color.FromArgb(255, 204, 0) };
                f.Controls.Add(b);
                bool gesehen = false;
                // Records Active as seen inside the Click handler, which proves the toggle flipped
                // before the handlers ran.
                b.Click += (s, e) => gesehen = b.Active;
                Dialog.Zeigen(f, () =>
                {
                    b.PerformClick();
                    Assert.True(b.Active);
                    Assert.True(gesehen);
                    // Compared through ToArgb, because Color equality also compares names, so a
                    // named colour would not equal the same value built by FromArgb.
                    Assert.Equal(Color.FromArgb(255, 204, 0).ToArgb(), Mitte(b).ToArgb());
                    b.PerformClick();
                    Assert.False(b.Active);
                    Assert.Equal(Color.WhiteSmoke.ToArgb(), Mitte(b).ToArgb());
                    f.Close();
                });
            }
        }

        [Fact]
        public void DisabledButtonShowsDisabledColoursAndIgnoresClicks()
        {
            using (Form f = new Form())
            {
                // The button is disabled from the start. The test expects that clicking it raises
                // no Click, leaves it inactive and shows DisabledBackColor.
                CustomButton b = new CustomButton { IsToggle = true, Size = new Size(80, 60), DisabledBackColor = Color.LightGray, Enabled = false };
                f.Controls.Add(b);
                int klicks = 0;
                b.Click += (s, e) => klicks++;
                Dialog.Zeigen(f, () =>
                {
                    b.PerformClick();
                    Assert.Equal(0, klicks);
                    Assert.False(b.Active);
                    Assert.Equal(Color.LightGray.ToArgb(), Mitte(b).ToArgb());
                    f.Close();
                });
            }
        }

        /// <summary>
        /// Presses or releases the left mouse button on b (the release's click is given by PerformClick).
        /// </summary>
        private static void Maus(CustomButton b, string methode)
        {
            // GetMethod picks the overload taking a single MouseEventArgs. The event is a left
            // press at (10, 10).
            typeof(CustomButton).GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(b, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
        }

        [Fact]
        public void OnlyAPressHeldLongEnoughClicksAsLongPress()
        {
            using (Form f = new Form())
            {
                CustomButton b = new CustomButton { LongPressedEnabled = true, Size = new Size(80, 60) };
                f.Controls.Add(b);
                // Nullable, so a Click that never fires stays null and fails both Assert.False and
                // Assert.True.
                bool? lang = null;
                b.Click += (s, e) => lang = b.IsLongPressed;
                Dialog.Zeigen(f, () =>
                {
                    Maus(b, "OnMouseDown");
                    Maus(b, "OnMouseUp");
                    // A quick press and release, so the click must report no long press.
                    b.PerformClick();
                    Assert.False(lang);
                    Maus(b, "OnMouseDown");
                    Stopwatch uhr = Stopwatch.StartNew();
                    // Pumps messages for LongPressTime + 500 ms, so anything in the button that
                    // needs the message loop can run during the hold. A plain sleep would block
                    // it.
                    while (uhr.ElapsedMilliseconds < CustomButton.LongPressTime + 500)
                        Application.DoEvents();
                    Maus(b, "OnMouseUp");
                    b.PerformClick();
                    Assert.True(lang);
                    // Once the click has been handled, the flag is expected to be reset again.
                    Assert.False(b.IsLongPressed);
                    f.Close();
                });
            }
        }
    }
}
