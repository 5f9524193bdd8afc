/*
 * Checks that FRM_Orbit's buttons turn a vdDocument's view about its view centre by the step
 * angle. Klicken builds a fresh document centred at (5,3,0), clicks one button, and projects the
 * world point (1,2,3) through the resulting World2View matrix. Gedreht computes where that point
 * should land by turning it about the centre with the standard rotation matrices. Coordinates that
 * agree to 9 decimal places count as equal.
 */
using System;
using System.Windows.Forms;
using TelsaNex;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace ScientificComputing.Tests.TelsaNexTests
{
    [Collection("Forms")]
    public class FRM_OrbitTests
    {
        private static readonly gPoint Mitte = new gPoint(5, 3, 0);

        /// <summary>
        /// p turned by grad degrees about the axis through the view centre (counter-clockwise seen from +axis).
        /// </summary>
        private static gPoint Gedreht(gPoint p, char achse, double grad)
        {
            // Example for 'Z' at 90°: c = 0 and s = 1. The point (1,2,3) has offsets (-4,-1,3)
            // from the centre, so it lands at (5+1, 3-4, 3) = (6,-1,3).
            double c = Math.Cos(grad * Math.PI / 180), s = Math.Sin(grad * Math.PI / 180);
            double x = p.x - Mitte.x, y = p.y - Mitte.y, z = p.z - Mitte.z;
            switch (achse)
            {
                case 'X': return new gPoint(Mitte.x + x, Mitte.y + c * y - s * z, Mitte.z + s * y + c * z);
                case 'Y': return new gPoint(Mitte.x + c * x + s * z, Mitte.y + y, Mitte.z - s * x + c * z);
                default: return new gPoint(Mitte.x + c * x - s * y, Mitte.y + s * x + c * y, Mitte.z + z);
            }
        }

        private static void Gleich(gPoint erwartet, gPoint ist)
        {
            Assert.Equal(erwartet.x, ist.x, 9);
            Assert.Equal(erwartet.y, ist.y, 9);
            Assert.Equal(erwartet.z, ist.z, 9);
        }

        private static gPoint Klicken(string knopf, string schrittwinkel)
        {
            vdDocument plan = new vdDocument();
            plan.ActiveLayOut.ViewCenter = Mitte;
            // The form is disposed before the matrix is read, so the test sees only what the click
            // left in the document.
            using (FRM_Orbit f = new FRM_Orbit(false, plan, "de-DE"))
            {
                f.Show();
                // A null angle leaves the form's own step angle in place.
                if (schrittwinkel != null)
                    Dialog.Finden<TextBox>(f, "TXT_Schrittwinkel").Text = schrittwinkel;
                Dialog.Finden<Button>(f, knopf).PerformClick();
            }
            return plan.World2ViewMatrix.projectTransform(1, 2, 3);
        }

        [Theory]
        [InlineData("BTN_Up", 'X', -10)]
        [InlineData("BTN_Down", 'X', 10)]
        [InlineData("BTN_Left", 'Y', -10)]
        [InlineData("BTN_Right", 'Y', 10)]
        [InlineData("BTN_TurnLeft", 'Z', -10)]
        [InlineData("BTN_TurnRight", 'Z', 10)]
        public void EachArrowTurnsTheViewOneStepAboutTheViewCentre(string knopf, char achse, double grad)
        {
            // Up/Down turn about X, Left/Right about Y, and TurnLeft/TurnRight about Z, each by
            // ∓10° when no angle is typed.
            Gleich(Gedreht(new gPoint(1, 2, 3), achse, grad), Klicken(knopf, null));
        }

        [Fact]
        public void TypedStepAngleIsUsedAndTextThatIsNoNumberKeepsIt()
        {
            Gleich(Gedreht(new gPoint(1, 2, 3), 'X', 30), Klicken("BTN_Down", "30"));
            // "-" is not a number, so the step stays at the 10° used without typed text.
            Gleich(Gedreht(new gPoint(1, 2, 3), 'X', 10), Klicken("BTN_Down", "-"));
        }

        [Fact]
        public void TopViewReplacesTheTurnedView()
        {
            vdDocument plan = new vdDocument();
            plan.ActiveLayOut.ViewCenter = Mitte;
            using (FRM_Orbit f = new FRM_Orbit(true, plan, "de-DE"))
            {
                f.Show();
                // The view is turned first, so the top view has a turn to replace. Afterwards
                // (1,2,3) must project to itself.
                Dialog.Finden<Button>(f, "BTN_Up").PerformClick();
                Dialog.Finden<Button>(f, "BTN_Top").PerformClick();
            }
            Gleich(new gPoint(1, 2, 3), plan.World2ViewMatrix.projectTransform(1, 2, 3));
        }
    }
}
