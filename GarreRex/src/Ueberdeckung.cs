/*
 * Works out what percentage of the area outlined by all points in a list is covered by the area
 * outlined by those points that were measured and marked usable, and plots both outlines with
 * OxyPlot. CheckEnoughFixpointsMeasured fills the point collections, builds both outlines with
 * GetOutlineBoundary, compares their areas against a 67 percent threshold and can then call
 * ShowDegreeOfOverlap. ShowDegreeOfOverlap only reads the collections and outlines that the check
 * left in the fields, so it reflects the most recent check. The drawing goes into one shared
 * PlotModel, which can be shown in the form's PlotView and is always exported as a PNG file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using VectorDraw.Geometry;
using JaldaFen;

namespace GarreRex
{
    using OxyPlot;
    using OxyPlot.Annotations;
    using OxyPlot.Axes;
    using OxyPlot.Series;
    using OxyPlot.WindowsForms;

    using ArrowAnnotation = OxyPlot.Annotations.ArrowAnnotation;

    public class Ueberdeckung : Form
    {
        /// <summary>
        /// Pairs a read coordinate with the point's Bezeichnung so that outline vertices can be
        /// labelled by name in the plot.
        /// </summary>
        private struct sPointWithId
        {
            public gPoint point;
            public string id;
        }

        private PlotModel globAntModel;

        private PlotView plotView;

        private gPoints VdAllPoints = new gPoints();

        /// <summary>
        /// Outline of VdAllPoints; it stays null until the first check, and ShowDegreeOfOverlap
        /// skips it while null.
        /// </summary>
        private gPoints VdConvexHullAllPoints = null;

        private gPoints VdSelectedPoints = new gPoints();

        public gPoints VdConvexHullSelectedPoints { get; set; }

        /// <summary>
        /// Lookup list from coordinates to point name, rebuilt on every check and searched by exact
        /// coordinate equality when labels are drawn.
        /// </summary>
        private List<sPointWithId> AllPoints = new List<sPointWithId>();

        private CultureInfo cultInfo = CultureInfo.InvariantCulture;

        private IContainer components = null;

        public Ueberdeckung()
        {
            this.InitializeComponent();
            // Replaces the location set in InitializeComponent.
            this.Location = new Point(700, 104);
            this.InitGlobAntModel();
            // Starts as null so that no selected-points outline is drawn before a check has
            // computed one.
            this.VdConvexHullSelectedPoints = null;
        }

        /// <summary>
        /// Sets provisional -2..2 axes that are replaced by AdjustAxisDimensions when the plot is
        /// drawn, plus two titled line series for the legend.
        /// </summary>
        private void InitGlobAntModel()
        {
            this.globAntModel = new PlotModel();
            var axA = new LinearAxis { Position = AxisPosition.Bottom, Minimum = -2, Maximum = 2, TickStyle = TickStyle.Inside, MinorTickSize = 0 };
            this.globAntModel.Axes.Add(axA);
            var axB = new LinearAxis { Minimum = -2, Maximum = 2, TickStyle = TickStyle.Inside, MinorTickSize = 0 };
            this.globAntModel.Axes.Add(axB);
            this.globAntModel.LegendPlacement = LegendPlacement.Inside;
            this.globAntModel.LegendPosition = LegendPosition.LeftTop;

            var lineC = new LineSeries { Title = "Hülle aller Punkte", Color = OxyColors.Red, StrokeThickness = 2, LineStyle = LineStyle.Solid };
            this.globAntModel.Series.Add(lineC);
            var lineD = new LineSeries { Title = "Hülle (gültiger) gemessener Punkte", Color = OxyColors.Green, StrokeThickness = 2, LineStyle = LineStyle.Solid };
            this.globAntModel.Series.Add(lineD);
        }

        /// <summary>
        /// Rebuilds both axes around the data box with 20 percent padding on each side, for example
        /// minX 0 and maxX 100 give dnx 20 and an axis from -20 to 120. Cartesian plot type keeps
        /// one unit the same length on both axes.
        /// </summary>
        private void AdjustAxisDimensions(ref PlotModel model, double minX, double maxX, double minY, double maxY)
        {
            model.Axes.Clear();
            model.PlotType = PlotType.Cartesian;

            var axA = new LinearAxis { Position = AxisPosition.Bottom };
            var dnx = Math.Abs(maxX - minX) * 0.2;
            var dny = Math.Abs(maxY - minY) * 0.2;
            axA.Minimum = minX - dnx;
            axA.Maximum = maxX + dnx;
            axA.TickStyle = TickStyle.Inside;
            axA.MinorTickSize = 0;
            model.Axes.Add(axA);

            var axB = new LinearAxis { Minimum = minY - dny, Maximum = maxY + dny, TickStyle = TickStyle.Inside, MinorTickSize = 0 };
            model.Axes.Add(axB);
        }

        /// <summary>
        /// Returns true when the selected outline covers at least 67 percent of the full outline's
        /// area, with ratio given as that percentage. Example: a full area of 200 and a selected
        /// area of 150 give ratio 75 and true, while a selected area of 130 gives 65 and false.
        /// </summary>
        public bool CheckEnoughFixpointsMeasured(List<Punkte> lPunkte, bool withPlot, out double ratio)
        {
            double concaveAll = 0;
            double concaveSelected = 0;

            // Clears all three collections so that results from an earlier call never mix with
            // this list.
            this.VdAllPoints.Clear();
            this.AllPoints.Clear();
            this.VdSelectedPoints.Clear();

            foreach (var punkt in lPunkte)
            {
                var measuredPoint = new gPoint(punkt.KoGelesen.X, punkt.KoGelesen.Y);
                this.VdAllPoints.Add(measuredPoint);
                this.AllPoints.Add(new sPointWithId { id = punkt.Bezeichnung, point = measuredPoint });
                // In flaeche mode a point counts only if it is usable both horizontally and
                // vertically; in every other mode horizontal use is enough.
                if (GlobalLocal.ModeCalculateUndulation == GlobalLocal.eModeCalculateUndulation.flaeche)
                {
                    if (punkt.Gemessen && punkt.Use_Horizontal && punkt.Use_Vertical)
                        VdSelectedPoints.Add(new gPoint(punkt.KoGelesen.X, punkt.KoGelesen.Y));
                }
                else
                {
                    if (punkt.Gemessen && punkt.Use_Horizontal) VdSelectedPoints.Add(new gPoint(punkt.KoGelesen.X, punkt.KoGelesen.Y));
                }
            }

            // The outline of all points is computed even when there are too few selected points,
            // because the plot draws it either way.
            this.VdConvexHullAllPoints = this.VdAllPoints.GetOutlineBoundary();
            // Math.Abs keeps the area non-negative whatever sign Area returns.
            concaveAll = Math.Abs(this.VdConvexHullAllPoints.Area());
            // Fewer than three selected points cannot enclose an area, so ratio is 0 and the
            // method returns false.
            if (this.VdSelectedPoints == null || this.VdSelectedPoints.Count < 3)
            {
                concaveSelected = 0;
                ratio = 0;
            }
            else
            {
                this.VdConvexHullSelectedPoints = this.VdSelectedPoints.GetOutlineBoundary();
                concaveSelected = Math.Abs(this.VdConvexHullSelectedPoints.Area());
                ratio = concaveSelected * 100 / concaveAll;
            }

            // The plot is only built and exported here, not shown in a window.
            if (withPlot) this.ShowDegreeOfOverlap(false);

            if (ratio < 67)
            {
                // Überdeckung unterhalb 67 Prozent
                return false;
            }

            return true;
        }

        /// <summary>
        /// Needs a prior CheckEnoughFixpointsMeasured call to fill the point fields. It redraws the
        /// annotations from scratch, fits the axes to all points and writes the result as a PNG
        /// below Util.SystemRoot. When showInOwnWindow is true, the model is also shown in the
        /// PlotView.
        /// </summary>
        public void ShowDegreeOfOverlap(bool showInOwnWindow)
        {
            string DirectoryPath = System.IO.Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "OBMENO-Lokalisierung", "ueberdeckung.png");
            // The old image is removed first, so that if the export fails, which is silently
            // ignored, no earlier image remains under this name.
            if (System.IO.File.Exists(DirectoryPath))
            {
                try
                {
                    System.IO.File.Delete(DirectoryPath);
                }
                catch (Exception)
                {
                    // Nothing
                }
            }

            // Clears the previous call's arrows and markers; the line series are left in place.
            this.globAntModel.Annotations.Clear();

            // *********** All points
            var colorAll = OxyColors.Orange;
            var colorAllEdge = OxyColors.DarkRed;
            var colorVali = OxyColors.LightGreen;
            var colorValiEdge = OxyColors.DarkGreen;

            var allGPoints = new List<PointDouble>();
            foreach (gPoint point in this.VdAllPoints) allGPoints.Add(new PointDouble { X = point.x, Y = point.y });

            var hullAllGPoints = new List<PointDouble>();
            if (this.VdConvexHullAllPoints != null && this.VdConvexHullAllPoints.Count >= 0)
            {
                foreach (gPoint point in this.VdConvexHullAllPoints) hullAllGPoints.Add(new PointDouble { X = point.x, Y = point.y });
            }

            // *********** Vali points
            var selectedGPoints = new List<PointDouble>();
            foreach (gPoint point in this.VdSelectedPoints) selectedGPoints.Add(new PointDouble { X = point.x, Y = point.y });

            var hullselectedGPoints = new List<PointDouble>();
            if (this.VdConvexHullSelectedPoints != null && this.VdConvexHullSelectedPoints.Count >= 3)
            {
                foreach (gPoint point in this.VdConvexHullSelectedPoints) hullselectedGPoints.Add(new PointDouble { X = point.x, Y = point.y });
            }

            // This first arrow is replaced on the first loop pass before it is ever added.
            var arrow = new ArrowAnnotation
                            {
                                Color = OxyColors.Red,
                                StrokeThickness = 0.5d,
                                HeadLength = 20.0d,
                                HeadWidth = 6.0d
                            };

            // Counts the vertices visited so the first one only starts an arrow. Each later vertex
            // ends the pending arrow and starts the next, so n vertices yield n-1 arrows.
            var nr = 0;

            // ********************* All points ********************************* //
            if (hullAllGPoints.Count >= 3)
            {
                foreach (var point in hullAllGPoints)
                {
                    if (nr > 0)
                    {
                        arrow.EndPoint = new DataPoint(point.X, point.Y);
                        this.globAntModel.Annotations.Add(arrow);
                    }

                    arrow = new ArrowAnnotation
                    {
                        Color = OxyColors.Red,
                        StrokeThickness = 0.5d,
                        HeadLength = 20.0d,
                        HeadWidth = 6.0d,
                        StartPoint = new DataPoint(point.X, point.Y)
                    };

                    var pAA = new PointAnnotation();
                    pAA.X = point.X;
                    pAA.Y = point.Y;
                    pAA.Size = 3d;
                    pAA.Fill = colorAll;
                    pAA.Stroke = colorAllEdge;
                    pAA.StrokeThickness = 1d;
                    try
                    {
                        // Matches on exact coordinate equality; when several points share the same
                        // coordinates, the first one in AllPoints supplies the label.
                        var pair = this.AllPoints.Find(o => o.point.x == point.X && o.point.y == point.Y);
                        pAA.Text = pair.id;
                    }
                    catch
                    {
                        pAA.Text = "PtX";
                    }

                    pAA.TextHorizontalAlignment = HorizontalAlignment.Left;
                    pAA.TextVerticalAlignment = VerticalAlignment.Middle;
                    pAA.TextPosition = new DataPoint(3d, 0d);
                    this.globAntModel.Annotations.Add(pAA);
                    nr++;
                }
            }

            // ********************* Vali points ********************************* //
            nr = 0;
            // The selected outline is drawn the same way as the full outline, using green arrows
            // and markers.
            if (hullselectedGPoints.Count >= 3)
            {
                foreach (var point in hullselectedGPoints)
                {
                    if (nr > 0)
                    {
                        arrow.EndPoint = new DataPoint(point.X, point.Y);
                        this.globAntModel.Annotations.Add(arrow);
                    }

                    arrow = new ArrowAnnotation
                                {
                                    Color = OxyColors.DarkGreen,
                                    StrokeThickness = 0.5d,
                                    HeadLength = 20.0d,
                                    HeadWidth = 6.0d,
                                    StartPoint = new DataPoint(point.X, point.Y)
                                };

                    var pAA = new PointAnnotation();
                    pAA.X = point.X;
                    pAA.Y = point.Y;
                    pAA.Size = 3d;
                    pAA.Fill = colorVali;
                    pAA.Stroke = colorValiEdge;
                    pAA.StrokeThickness = 1d;

                    try
                    {
                        var pair = this.AllPoints.Find(o => o.point.x == point.X && o.point.y == point.Y);
                        pAA.Text = pair.id;
                    }
                    catch
                    {
                        pAA.Text = "PtX";
                    }
                    pAA.TextHorizontalAlignment = HorizontalAlignment.Left;
                    pAA.TextVerticalAlignment = VerticalAlignment.Middle;
                    pAA.TextPosition = new DataPoint(3d, 0d);
                    this.globAntModel.Annotations.Add(pAA);
                    nr++;
                }
            }

            // Axis limits come from the box around all points, which also encloses every selected
            // point, so both outlines fit.
            Box b2 = VdAllPoints.GetBox();
            var minX = b2.Left;
            var maxX = b2.Right;
            var minY = b2.Bottom;
            var maxY = b2.Top;

            // Replaces the axes built in InitGlobAntModel.
            this.AdjustAxisDimensions(ref this.globAntModel, minX, maxX, minY, maxY);
            this.plotView.Model = this.globAntModel;
            if (showInOwnWindow)
            {
                try
                {
                    // Errors while showing the plot are reported in a message box, and the PNG
                    // export still runs afterwards.
                    this.plotView.Show();
                    this.plotView.InvalidatePlot(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception x: " + ex.Message);
                }
            }

            try
            {
                // Export size is 745 by 550 pixels; a failed export is ignored, leaving no image
                // file.
                PngExporter.Export(this.globAntModel, DirectoryPath, 745, 550, null);
            }
            catch (Exception)
            {
                // Nothing
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the borderless form with a docked PlotView of the same size as the client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.plotView = new OxyPlot.WindowsForms.PlotView();
            this.SuspendLayout();

            // plotView
            this.plotView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotView.Location = new System.Drawing.Point(0, 0);
            this.plotView.Name = "plotView";
            this.plotView.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.plotView.Size = new System.Drawing.Size(1045, 688);
            this.plotView.TabIndex = 1;
            this.plotView.Text = "Überdeckung";
            this.plotView.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.plotView.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.plotView.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;

            // Ueberdeckung
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1045, 688);
            this.ControlBox = false;
            this.Controls.Add(this.plotView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(700, 120);
            this.Name = "Ueberdeckung";
            this.Text = "Überdeckung";
            this.ResumeLayout(false);
        }
    }
}
