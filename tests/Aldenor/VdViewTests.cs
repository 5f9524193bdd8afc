/*
 * Tests saving and restoring named layout views, writing one to an XML file, and attaching
 * extended data to a figure. GedrehtesDokument builds a document whose active layout, the model,
 * has a rotated matrix, a non-default view size and center, and perspective mode. The view tests
 * capture that state into view objects, change the layout, and then check that the captured values
 * come back. Each test builds its own document and collection, so no state is shared between
 * tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using aldenor.VDRAW;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using Xunit;

namespace ScientificComputing.Tests.Aldenor
{
    /// <summary>Named views (CL_VdView, CL_VdViewCollection) and extended data (CL_aldenorXData).</summary>
    public class VdViewTests
    {
        /// <summary>
        /// Nothing sets ActiveLayOut, so every setting here lands on the model layout. The
        /// World2ViewMatrix setter stores a copy of m.
        /// </summary>
        private static vdDocument GedrehtesDokument()
        {
            vdDocument doc = new vdDocument();
            Matrix m = new Matrix();
            // Azimuth 30, tilt 40 and twist 15 degrees are the values AssertWinkel later expects
            // back from the captured view.
            m.SetToViewAngles(Globals.DegreesToRadians(30), Globals.DegreesToRadians(40), Globals.DegreesToRadians(15));
            // Setting two entries after SetToViewAngles makes the matrix differ from the one the
            // three angles alone give. A restore that rebuilt it from the angles would then fail
            // AssertSameMatrix.
            m.A03 = 12;
            m.A13 = -3;
            doc.World2ViewMatrix = m;
            doc.ActiveLayOut.ViewSize = 250;
            doc.ActiveLayOut.ViewCenter = new gPoint(10, 20, 0);
            doc.ActiveLayOut.PerspectiveMod = vdRender.VdConstPerspectiveMod.vdPerspective;
            return doc;
        }

        /// <summary>
        /// Compares two matrices through the images of the origin and the three unit points, to 9
        /// decimal places. This covers both the translation and each axis, without depending on how
        /// Matrix stores its entries.
        /// </summary>
        private static void AssertSameMatrix(Matrix a, Matrix b)
        {
            gPoint[] proben = { new gPoint(0, 0, 0), new gPoint(1, 0, 0), new gPoint(0, 1, 0), new gPoint(0, 0, 1) };
            foreach (gPoint p in proben)
            {
                gPoint pa = a.Transform(p), pb = b.Transform(p);
                Assert.Equal(pa.x, pb.x, 9);
                Assert.Equal(pa.y, pb.y, 9);
                Assert.Equal(pa.z, pb.z, 9);
            }
        }

        private static void AssertWinkel(CL_VdView view, double dAzimut, double dTilt, double dTwist)
        {
            Assert.Equal(dAzimut, view.Azimouth, 9);
            Assert.Equal(dTilt, view.Tilt, 9);
            Assert.Equal(dTwist, view.Twist, 9);
        }

        [Fact]
        public void SavedViewIsRestoredByName()
        {
            vdDocument doc = GedrehtesDokument();
            // The getter returns the layout's own matrix object, so a separate copy is kept to
            // compare against after View3D replaces it.
            Matrix gespeichert = new Matrix(doc.World2ViewMatrix);
            CL_VdViewCollection views = new CL_VdViewCollection();
            views.SaveActualView("Schräg", doc);

            // Matrix, size and mode are all changed so that SetLayout has to set each of them
            // back.
            doc.CommandAction.View3D("VTop");
            doc.ActiveLayOut.ViewSize = 5;
            doc.ActiveLayOut.PerspectiveMod = vdRender.VdConstPerspectiveMod.vdParallel;
            views.Find("Schräg").SetLayout(doc.ActiveLayOut);

            AssertSameMatrix(gespeichert, doc.World2ViewMatrix);
            Assert.Equal(250, doc.ActiveLayOut.ViewSize);
            Assert.Equal(20, doc.ActiveLayOut.ViewCenter.y);
            Assert.Equal(vdRender.VdConstPerspectiveMod.vdPerspective, doc.ActiveLayOut.PerspectiveMod);
            AssertWinkel(views.Find("Schräg"), 30, 40, 15);
        }

        [Fact]
        public void SavingUnderAnExistingNameRecapturesThatView()
        {
            vdDocument doc = GedrehtesDokument();
            CL_VdViewCollection views = new CL_VdViewCollection();
            views.SaveActualView("A", doc);
            views.SaveActualView("B", doc);
            doc.CommandAction.View3D("VTop");
            // Saving under an existing name replaces that entry in place. The order stays A, B,
            // and entry 0 takes VTop's angles 270, 90, 0 from the standard views, while B keeps
            // azimuth 30.
            views.SaveActualView("A", doc);

            Assert.Equal(new[] { "A", "B" }, views.Items.ConvertAll(v => v.ViewName));
            AssertWinkel(views.Items[0], 270, 90, 0);
            Assert.Equal(30.0, views.Items[1].Azimouth, 9);
            views.Remove("A");
            Assert.False(views.Exist("A"));
            Assert.Null(views.Find("A"));
        }

        [Fact]
        public void ViewWrittenToFileReadsBackWithItsVersion()
        {
            vdDocument doc = GedrehtesDokument();
            CL_VdView view = new CL_VdView();
            view.GetActiveLayOut(doc, "Datei");
            // A Guid file name keeps runs apart; the finally block removes the file even when an
            // assert fails.
            string csDatei = Path.Combine(Path.GetTempPath(), "vdview_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                view.Serialize(csDatei);
                CL_VdView gelesen;
                using (StreamReader r = new StreamReader(csDatei))
                    gelesen = (CL_VdView)new XmlSerializer(typeof(CL_VdView)).Deserialize(r);

                Assert.Equal("Datei", gelesen.ViewName);
                Assert.Equal(1, gelesen.LoadedVersion);
                Assert.Equal(250, gelesen.ViewSize);
                AssertSameMatrix(doc.World2ViewMatrix, gelesen.World2ViewMatrix);
            }
            finally
            {
                File.Delete(csDatei);
            }
        }

        [Fact]
        public void XDataIsWrittenOntoTheFigureInOrderWithItsHeader()
        {
            vdDocument doc = new vdDocument();
            vdLine line = new vdLine();
            doc.Model.Entities.AddItem(line);
            // The three constructor values become a header of two entries, both named "APP",
            // carrying "Grenze" and 42. The added entries follow it, named by their codes.
            CL_aldenorXData xdata = new CL_aldenorXData("APP", "Grenze", 42);
            xdata.Add(1040, 2.5);
            xdata.Add(1000, "Text");
            xdata.AppendList(line);

            Assert.Equal(new[] { "APP", "APP", "1040", "1000" }, new[] { 0, 1, 2, 3 }.Select(i => line.XProperties[i].Name));
            Assert.Equal(new object[] { "Grenze", 42, 2.5, "Text" }, new[] { 0, 1, 2, 3 }.Select(i => line.XProperties[i].PropValue));
            vdLine found = (vdLine)doc.FindFromHandle(line.Handle, typeof(vdFigure));
            Assert.Same(line.XProperties, found.XProperties);
            // Index 5 lies past the four entries and throws a plain Exception whose message gives
            // the index and the count.
            Exception ex = Assert.Throws<Exception>(() => xdata[5]);
            Assert.Equal("XData out of range (get 5/4)", ex.Message);
        }

        [Fact]
        public void HeaderIsOnlyAddedToAnEmptyList()
        {
            // The parameterless constructor adds no header, and Add_Standard leaves a list that
            // already holds an entry unchanged. The count stays 1.
            CL_aldenorXData xdata = new CL_aldenorXData();
            xdata.Add(1070, 1);
            xdata.Add_Standard();
            Assert.Equal(1, xdata.Count);
            Assert.Equal("1070", xdata[0].Name);
        }
    }
}
