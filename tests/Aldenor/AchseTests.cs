/*
 * Drives aldenorAchse against a fresh in-memory vdDocument and checks the figures it adds to the
 * model space. WerteAchse and DatumsAchse build a value axis and a date axis. Figuren picks the
 * drawn figures by the element code stored in their extended data. Each test then compares
 * coordinates, label texts and read-back settings with numbers worked out by hand. The axis must
 * be drawn into the document before GetExtData or DrawGrid can read from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using aldenor.Achse;
using aldenor.GEO;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Xunit;

namespace ScientificComputing.Tests.Aldenor
{
    /// <summary>What aldenorAchse draws into a document, and reads back from it.</summary>
    public class AchseTests
    {
        private static aldenorAchse WerteAchse(eAchsRichtung eRichtung, double dMax, double dStep, double dStepTxt)
        {
            // The 7 passed to SetApplikation reappears in the group name ALDENOR_DIAGRAMM7, and
            // 1071 comes back as AppKennung after GetExtData.
            aldenorAchse achse = new aldenorAchse(eAchsTyp.Value, eRichtung);
            achse.SetApplikation("Test", 7, 1000, 1071);
            achse.Layer = "Achse";
            achse.MaxValue = dMax;
            achse.StepTicksValue = dStep;
            achse.StepTextValue = dStepTxt;
            achse.TextHeight = 1.0;
            return achse;
        }

        // Ticks every step unit, labels every nStepTxt units.
        private static aldenorAchse DatumsAchse(eAchsRichtung eRichtung, DateTime dtMin, DateTime dtMax, eTicksEvery eStep, int nStepTxt)
        {
            aldenorAchse achse = new aldenorAchse(eAchsTyp.Date, eRichtung);
            achse.Layer = "Zeit";
            achse.MinDate = dtMin;
            achse.MaxDate = dtMax;
            achse.DoStepTicksDate = eStep;
            achse.StepTicksDate = 1;
            achse.StepTextDate = nStepTxt;
            return achse;
        }

        // The element code GetXData writes at index 6 (line, tick, tick text, legend, grid ...).
        private static int Kennung(vdFigure f)
        {
            // Reads the code at index 6, so every figure passed in must carry at least seven
            // XProperties whose seventh value is boxed as an int.
            return (int)f.XProperties[6].PropValue;
        }

        private static List<vdFigure> Figuren(vdDocument doc, int nKennung)
        {
            // Applies Kennung to every model entity, so it only suits documents holding axis
            // figures alone.
            return doc.Model.Entities.Where(f => Kennung(f) == nKennung).ToList();
        }

        [Fact]
        public void ValueAxisDrawsTicksLabelsAndLegendInOneGroup()
        {
            vdDocument doc = new vdDocument();
            // Max 100, tick step 10 and text step 50 give eleven ticks at x 0 to 100 and labels at
            // 0, 50 and 100.
            aldenorAchse achse = WerteAchse(eAchsRichtung.Horizontal, 100, 10, 50);
            achse.Draw(doc);

            List<vdLine> ticks = Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_TICKS).Cast<vdLine>().ToList();
            Assert.Equal(Enumerable.Range(0, 11).Select(i => i * 10.0), ticks.Select(t => t.StartPoint.x));
            // Labelled ticks are twice as long as the others, and point to the side of the text.
            Assert.Equal(new[] { 0.0, 50.0, 100.0 }, ticks.Where(t => t.EndPoint.y == -2.0).Select(t => t.StartPoint.x));
            // Ticks off the label positions (x % 50 != 0) end at y -1, half the -2 of labelled
            // ones.
            Assert.All(ticks.Where(t => t.StartPoint.x % 50 != 0), t => Assert.Equal(-1.0, t.EndPoint.y));
            List<vdText> labels = Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_TICKS_TEXT).Cast<vdText>().ToList();
            // With no FormatValue set, labels show two decimals.
            Assert.Equal(new[] { "0.00", "50.00", "100.00" }, labels.Select(t => t.TextString));
            vdText legende = (vdText)Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_LEGENDE).Single();
            Assert.Equal("Werte-Achse", legende.TextString);
            Assert.All(doc.Model.Entities, f => Assert.Equal("Achse", f.Layer.Name));
            // Every model entity must be in the group, so the group's count equals the entity
            // count.
            Assert.Equal(doc.Model.Entities.Count, doc.Groups.FindName("ALDENOR_DIAGRAMM7").Count);
        }

        [Fact]
        public void TickBaseValueShiftsTicksAndLabelsCountFromIt()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = WerteAchse(eAchsRichtung.Vertikal, 100, 10, 30);
            // With base value 37 and step 10, ticks start at 37 - 3 × 10 = 7, giving 7, 17 ... 97,
            // which is ten ticks within the max of 100.
            achse.Draw(doc, 37.0);

            List<vdLine> ticks = Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_TICKS).Cast<vdLine>().ToList();
            Assert.Equal(Enumerable.Range(0, 10).Select(i => 7.0 + i * 10), ticks.Select(t => t.StartPoint.y));
            List<vdText> labels = Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_TICKS_TEXT).Cast<vdText>().ToList();
            // Labels every 30 from the base: y 7, 37, 67 and 97 show 7 - 37 = -30, 0, 30 and 60,
            // so each text is its position minus the base value.
            Assert.Equal(new[] { "-30.00", "0.00", "30.00", "60.00" }, labels.Select(t => t.TextString));
            Assert.Equal(new[] { 7.0, 37.0, 67.0, 97.0 }, labels.Select(t => t.InsertionPoint.y));
        }

        [Fact]
        public void DateAxisLabelsEveryTextStepAndTicksTheDaysBetween()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = DatumsAchse(eAchsRichtung.Horizontal, new DateTime(2024, 1, 1), new DateTime(2024, 1, 11), eTicksEvery.Day, 5);
            // Massstab 2 makes one day two drawing units: Jan 6 lies at 5 × 2 = 10 and Jan 11 at
            // 20.
            achse.Massstab = 2.0;
            achse.Draw(doc);

            List<vdText> labels = Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_TICKS_TEXT).Cast<vdText>().ToList();
            // The expected default date text is day.month.year with two-digit day and month.
            Assert.Equal(new[] { "01.01.2024", "06.01.2024", "11.01.2024" }, labels.Select(t => t.TextString));
            Assert.Equal(new[] { 0.0, 10.0, 20.0 }, labels.Select(t => t.InsertionPoint.x));
            List<vdLine> ticks = Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_TICKS).Cast<vdLine>().ToList();
            // Ticks are sorted first, so only their positions are checked, not the order in which
            // they are drawn: eleven days give x 0 to 20.
            Assert.Equal(Enumerable.Range(0, 11).Select(d => d * 2.0), ticks.Select(t => t.StartPoint.x).OrderBy(x => x));
        }

        [Fact]
        public void DateAxisLabelsInTheTextUnitNotTheTickUnit()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = DatumsAchse(eAchsRichtung.Horizontal, new DateTime(2024, 1, 1), new DateTime(2024, 3, 1), eTicksEvery.Day, 1);
            // The label unit is set to months while ticks stay daily, so labels fall on the first
            // of each month from Jan 1 to Mar 1.
            achse.DoStepTextDate = eTicksEvery.Month;
            achse.Draw(doc);

            List<vdText> labels = Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_TICKS_TEXT).Cast<vdText>().ToList();
            Assert.Equal(new[] { "01.01.2024", "01.02.2024", "01.03.2024" }, labels.Select(t => t.TextString));
        }

        [Theory]
        [InlineData(100.0, 10.0, 10.0)]
        [InlineData(37.0, 10.0, 5.0)]
        [InlineData(14.0, 10.0, 1.0)]
        [InlineData(0.2, 10.0, 0.025)]
        public void CalcStepSizeRoundsToOneTwoAndAHalfOrFive(double dRange, double dSteps, double dExpected)
        {
            // The third argument is a precision of 12 decimal places. Per case, range ÷ steps is
            // 10 → 10, 3.7 → 5, 1.4 → 1 and 0.02 → 0.025.
            Assert.Equal(dExpected, aldenorAchse.CalcStepSize(dRange, dSteps), 12);
        }

        [Fact]
        public void AxisIsRebuiltFromTheXDataOfAnyOfItsFigures()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = WerteAchse(eAchsRichtung.Horizontal, 80, 5, 20);
            achse.MinValue = 10;
            achse.BasePointOrg = new Point3D(3, 4, 0);
            achse.FormatValue = "{0:F1}";
            achse.Draw(doc);

            // The reader starts with the opposite type and direction, so the assertions show that
            // the values come from the extended data.
            aldenorAchse gelesen = new aldenorAchse(eAchsTyp.Date, eAchsRichtung.Vertikal);
            // The last entity is used to show that any one figure of the axis carries the whole
            // description.
            Assert.True(gelesen.GetExtData(doc.Model.Entities.Last()));
            Assert.Equal(eAchsTyp.Value, gelesen.Typ);
            Assert.Equal(eAchsRichtung.Horizontal, gelesen.Richtung);
            Assert.Equal(new[] { 10.0, 80.0, 5.0, 20.0 }, new[] { gelesen.MinValue, gelesen.MaxValue, gelesen.StepTicksValue, gelesen.StepTextValue });
            Assert.Equal("{0:F1}", gelesen.FormatValue);
            Assert.Equal("Achse", gelesen.Layer);
            Assert.Equal(1071, gelesen.AppKennung);
            // The original base point is what the figures carry.
            Assert.Equal(new[] { 3.0, 4.0 }, new[] { gelesen.BasePoint.X, gelesen.BasePoint.Y });
        }

        [Fact]
        public void DateAxisIsRebuiltFromXData()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = DatumsAchse(eAchsRichtung.Vertikal, new DateTime(2023, 3, 1), new DateTime(2023, 6, 1), eTicksEvery.Month, 1);
            achse.DateFormat = "MM/yy";
            achse.Draw(doc);

            // Built as a horizontal value axis, so the date type, dates, tick unit and format read
            // back can only come from the figure.
            aldenorAchse gelesen = new aldenorAchse(eAchsTyp.Value, eAchsRichtung.Horizontal);
            Assert.True(gelesen.GetExtData(doc.Model.Entities[0]));
            Assert.Equal(eAchsTyp.Date, gelesen.Typ);
            Assert.Equal(new DateTime(2023, 3, 1), gelesen.MinDate);
            Assert.Equal(new DateTime(2023, 6, 1), gelesen.MaxDate);
            Assert.Equal(eTicksEvery.Month, gelesen.DoStepTicksDate);
            Assert.Equal("MM/yy", gelesen.DateFormat);
        }

        [Fact]
        public void FigureWithOtherXDataIsNoAxisElement()
        {
            vdDocument doc = new vdDocument();
            vdLine line = new vdLine();
            doc.Model.Entities.AddItem(line);
            aldenor.VDRAW.CL_aldenorXData xdata = new aldenor.VDRAW.CL_aldenorXData("Fremd", "Linie", 5);
            // The application name and the code 20000 differ from what the axis writes, even
            // though 1071 matches the application code used above.
            xdata.Add(1071, 20000);
            xdata.AppendList(line);

            aldenorAchse achse = new aldenorAchse(eAchsTyp.Value, eAchsRichtung.Horizontal);
            Assert.False(achse.GetExtData(line));
            // A refused figure leaves the settings as constructed; 100 is the MaxValue the new
            // axis is expected to start with.
            Assert.Equal(100.0, achse.MaxValue);
            // a figure without extended data
            Assert.False(achse.GetExtData(new vdLine()));
        }

        [Fact]
        public void PointNumbersSkipRepeatedPointsAndShowEveryNth()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = WerteAchse(eAchsRichtung.Horizontal, 100, 10, 50);
            // Only every second point number gets a text.
            achse.JedenNtenPunkt = 2;
            aldenorPunktLinie linie = new aldenorPunktLinie { Rmin = 5.0 };
            double[] r = { 0, 10, 10, 20, 30 };
            for (int i = 0; i < r.Length; i++)
                linie.Add(new aldenorMessPunkt { m_csPunktnr = "P" + i, m_dR = r[i], m_clKoordinaten = new Point3D(r[i], 1, 0) });
            achse.DrawPunktNr(doc, linie, 40.0);

            List<vdLine> striche = doc.Model.Entities.OfType<vdLine>().ToList();
            // Each mark stands at radius + Rmin: 0, 10, 20 and 30 give 5, 15, 25 and 35, all at
            // the y of 40 passed to DrawPunktNr.
            Assert.Equal(new[] { 5.0, 15.0, 25.0, 35.0 }, striche.Select(l => l.StartPoint.x));
            Assert.All(striche, l => Assert.Equal(40.0, l.StartPoint.y));
            // Of the remaining points P0, P1, P3 and P4, every second one from the first gets a
            // text: P0 and P3.
            Assert.Equal(new[] { "P0", "P3" }, doc.Model.Entities.OfType<vdText>().Select(t => t.TextString));
        }

        [Fact]
        public void ProfilePointNumbersStandAtTheirLengthAlongTheTrace()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = WerteAchse(eAchsRichtung.Horizontal, 100, 10, 50);
            CL_aldenorProfilePoly spur = new CL_aldenorProfilePoly();
            spur.Add(new aldenorPointCut3D { m_csPunktnr = "A", m_bOrgPkt = true, m_clPoint = new Point3D(0, 0, 5) });
            spur.Add(new aldenorPointCut3D { m_csPunktnr = "S", m_bOrgPkt = false, m_clPoint = new Point3D(3, 4, 9) });
            spur.Add(new aldenorPointCut3D { m_csPunktnr = "B", m_bOrgPkt = true, m_clPoint = new Point3D(3, 16, 1) });
            // The trace runs A(0,0) to S(3,4) to B(3,16): 5 + 12 = 17 in plan, ignoring z. Only
            // points with m_bOrgPkt get a mark, so S is skipped.
            achse.DrawPunktNr(doc, spur, -10.0, 3.0, true);

            Assert.Equal(new[] { 0.0, 17.0 }, doc.Model.Entities.OfType<vdLine>().Select(l => l.StartPoint.x));
            Assert.Equal(new[] { "A", "B" }, doc.Model.Entities.OfType<vdText>().Select(t => t.TextString));
            // Profile labels are expected upright, rotated by π/2.
            Assert.All(doc.Model.Entities.OfType<vdText>(), t => Assert.Equal(Math.PI / 2, t.Rotation));
        }

        [Fact]
        public void EveryZerothPointShowsNoPointNumbersOnALineOrAProfile()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = WerteAchse(eAchsRichtung.Horizontal, 100, 10, 50);
            // With a step of zero, neither the point-line nor the profile overload may add any
            // figure.
            achse.JedenNtenPunkt = 0;
            aldenorPunktLinie linie = new aldenorPunktLinie();
            linie.Add(new aldenorMessPunkt { m_csPunktnr = "P0", m_dR = 0, m_clKoordinaten = new Point3D(0, 1, 0) });
            linie.Add(new aldenorMessPunkt { m_csPunktnr = "P1", m_dR = 10, m_clKoordinaten = new Point3D(10, 1, 0) });
            CL_aldenorProfilePoly spur = new CL_aldenorProfilePoly();
            spur.Add(new aldenorPointCut3D { m_csPunktnr = "A", m_bOrgPkt = true, m_clPoint = new Point3D(0, 0, 5) });
            spur.Add(new aldenorPointCut3D { m_csPunktnr = "B", m_bOrgPkt = true, m_clPoint = new Point3D(3, 4, 1) });

            achse.DrawPunktNr(doc, linie, 5.0);
            achse.DrawPunktNr(doc, spur, 190.0, 4.0, true);

            Assert.Empty(doc.Model.Entities);
        }

        [Fact]
        public void GridLinesFollowTheLabelledTicks()
        {
            vdDocument doc = new vdDocument();
            aldenorAchse achse = WerteAchse(eAchsRichtung.Horizontal, 100, 10, 50);
            achse.Draw(doc);
            // The far corner (100, 30) bounds the grid; the list passed is empty.
            achse.DrawGrid(doc, new Point3D(100, 30, 0), new List<double>());

            List<vdLine> grid = Figuren(doc, aldenorAchse.ALDENOR_ACHSE_XED_GRID).Cast<vdLine>().ToList();
            // The closing line at the end, then one line per labelled tick off the base point.
            Assert.Equal(new[] { 100.0, 50.0, 100.0 }, grid.Select(l => l.StartPoint.x));
            // The first line is skipped here; every other grid line reaches y 30 of the far
            // corner.
            Assert.All(grid.Skip(1), l => Assert.Equal(30.0, l.EndPoint.y));
        }
    }
}
