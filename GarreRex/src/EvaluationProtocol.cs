/*
 * Builds a MigraDoc field-book report from a site's general information, a list of GNSS point
 * records, their fit results and the shared transformation values in
 * GlobalLocal.TransformationTable. CreateDocument runs the parts in a fixed order. Styles come
 * first, then a cover section that also receives the table of contents, then a second section with
 * headers and footers into which every report part writes through document.LastSection. Each
 * report part sets a bookmark whose name must match a hyperlink target in the table of contents.
 * The site name passes through a static field from the cover to the coverage-image copy, so the
 * cover must be built before that part of the same document.
 */
namespace GarreRex
{
    using System;
    using System.Collections.Generic;
    using MigraDocCore.DocumentObjectModel;
    using MigraDocCore.DocumentObjectModel.Shapes;
    using MigraDocCore.DocumentObjectModel.Tables;

    public static class EvaluationProtocol
    {
        /// <summary>
        /// Invariant culture makes every formatted number use a point as the decimal separator
        /// whatever the machine's regional setting, so 0.012 prints as "0.012" and never as
        /// "0,012".
        /// </summary>
        static System.Globalization.CultureInfo cultInfo
           = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Site name copied from the general information by DefineCover and read later by
        /// FestpunktUeberdeckung to build the folder the coverage image is copied into. Until
        /// DefineCover runs it holds an empty string, or the value left by the previously built
        /// document.
        /// </summary>
        private static string Baustelle = string.Empty;

        /// <summary>
        /// Creates the document.
        /// </summary>
        public static Document CreateDocument(GeneralInformation dict,
                                              List<sPointAttributes> data,
                                              List<sMeasuredPoint> measuredPoints,
                                              sStddevs StdDevs,
                                              GlobalLocal.eWho who,
                                              double ratio)
        {
            // Create a new MigraDoc document
            Document document = new Document();
            // Sets the document's metadata title, which is separate from the visible heading drawn
            // on the cover.
            document.Info.Title = "Feldbuch Lokalisierung";
            
            // The order matters. Styles must exist before paragraphs refer to them. The table of
            // contents appends to the last section, so it lands in the cover section.
            // DefineParagraphs writes into document.LastSection, which is the headed content
            // section only after DefineContentSection has added it.
            DefineStyles(document);
            DefineCover(document, dict, who);
            DefineTableOfContents(document);
            // The overload taking the general information is used here, so the page headers carry
            // site, place and date.
            DefineContentSection(document, dict);
            DefineParagraphs(document, data, measuredPoints, StdDevs, who, ratio);
            return document;
        }

        /// <summary>
        /// Defines the cover page.
        /// </summary>
        public static void DefineCover(Document document,
                                       GeneralInformation dict,
                                       GlobalLocal.eWho who)
        {
            // Kept in the static field so the coverage-image copy at the end of the report can
            // find the site folder.
            Baustelle = dict.Baustelle;
            // The cover starts its own section. DefineTableOfContents later appends to this same
            // section, before the content section is added.
            var section = document.AddSection();
            Paragraph paragraph = section.AddParagraph();
            // An empty paragraph with 1cm space after it pushes the logo down from the top of the
            // page.
            paragraph.Format.SpaceAfter = "1cm";
            // The logo file is resolved against the application's startup folder, so it must sit
            // next to the executable.
            Image image = section.AddImage(MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OBMENO-logo-klein.jpg")));
            image.Width = "6cm";
            paragraph = section.AddParagraph("Feldbuch Lokalisierung");
            paragraph.Format.Font.Size = 20;
            paragraph.Format.Font.Color = Colors.DarkRed;
            paragraph.Format.SpaceBefore = "3cm";
            paragraph.Format.SpaceAfter = "0cm";
            // One paragraph holds every cover field. Labels and values are separated by tabs and
            // explicit line breaks, and the different tab counts after each label line the values
            // up in one column.
            paragraph = section.AddParagraph();
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Color = Colors.Black;
            paragraph.AddText("Baustelle:");
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddText(dict.Baustelle + "\n\n");
            paragraph.AddText("Name Basis-Position:");
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddText(dict.NameBasisPosition + "\n\n");
            paragraph.AddText("Datum:");
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddText(dict.Datum + "\n\n");
            paragraph.AddText("Ort:");
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddText(dict.Ort + "\n\n");
            paragraph.AddText("Beobachter:");
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddText(dict.Beobachter + "\n\n");
            paragraph.AddText("Besonderheiten:");
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            // The info line naming the external source is added only when the data did not come
            // from Us. It is also skipped when the notes already contain that phrase, so it is not
            // printed twice.
            if (who != GlobalLocal.eWho.Us)
            {
                if (!dict.Besonderheiten.Contains("Messdaten aus externer Lokalisierung"))
                {
                    // The note is split over two lines; the five tabs indent the continuation
                    // "Datei (...)" under the value column.
                    paragraph.AddText("INFO: Messdaten aus externer Lokalisierungs-\r\n");
                    paragraph.AddTab();
                    paragraph.AddTab();
                    paragraph.AddTab();
                    paragraph.AddTab();
                    paragraph.AddTab();
                    paragraph.AddText("Datei (" + who.ToString() + ")\r\n");
                }
            }
            // Long notes are wrapped into 45-character pieces, each continuation indented by tabs
            // like the line above.
            string bemerkungen = getFormattedNotes(dict.Besonderheiten);
            paragraph.AddText(bemerkungen + "\n\n");
            paragraph.AddText("Zuletzt bearbeitet: ");
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            // Font size and space-before act on the whole paragraph format. The 14-point size
            // therefore replaces the earlier 16 for every cover field, and the 3cm space goes
            // above the first field, not above this line.
            paragraph.Format.Font.Size = 14;
            paragraph.Format.SpaceBefore = "3cm";
            // The date field is filled in when the document is rendered, so it shows the rendering
            // date rather than a stored one.
            paragraph.AddDateField();
        } //aqui termina la paginna de portada

        /// <summary>
        /// Defines the basic document styles.
        /// </summary>
        public static void DefineStyles(Document document)
        {
            Style style;

            // Get the predefined style Normal.
            style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
            style.Font.Name = "Times New Roman";

            // Heading1 to Heading9 are predefined styles with an outline level. An outline level
            // other than OutlineLevel.BodyText automatically creates the outline (or bookmarks) 
            // in PDF.
            style = document.Styles["Heading1"];
            style.Font.Name = "Tahoma";
            style.Font.Size = 14;
            style.Font.Bold = true;
            style.Font.Color = Colors.DarkBlue;
            // Every Heading1 paragraph starts a new page. That covers "Parameter",
            // "Punktübersicht" and "Festpunkt-Überdeckungsgrad" in the report.
            style.ParagraphFormat.PageBreakBefore = true;
            style.ParagraphFormat.SpaceAfter = 6;

            style = document.Styles["Heading2"];
            style.Font.Size = 12;
            style.Font.Bold = true;
            style.ParagraphFormat.PageBreakBefore = false;
            style.ParagraphFormat.SpaceBefore = 6;
            style.ParagraphFormat.SpaceAfter = 6;

            // Heading3 is used for the sub-headings on the Parameter page. It has no page break,
            // so those tables follow each other on the same page where space allows.
            style = document.Styles["Heading3"];
            style.Font.Size = 10;
            style.Font.Bold = true;
            style.Font.Italic = true;
            style.ParagraphFormat.SpaceBefore = 6;
            style.ParagraphFormat.SpaceAfter = 3;

            style = document.Styles[StyleNames.Header];
            // The odd-page header text begins with a tab, so it is right-aligned against this 12cm
            // stop. The even-page header has no tab and starts at the left margin.
            style.ParagraphFormat.AddTabStop("12cm", TabAlignment.Right);

            style = document.Styles[StyleNames.Footer];
            // The footer paragraph begins with a tab, so the page number after it is centred on
            // this 8cm stop.
            style.ParagraphFormat.AddTabStop("8cm", TabAlignment.Center);

            // Create a new style called TextBox based on style Normal
            style = document.Styles.AddStyle("TextBox", "Normal");
            style.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
            style.ParagraphFormat.Borders.Width = 2.5;
            style.ParagraphFormat.Borders.Distance = "3pt";
            style.ParagraphFormat.Shading.Color = Colors.SkyBlue;

            // Create a new style called TOC based on style Normal
            style = document.Styles.AddStyle("TOC", "Normal");
            // Each contents entry ends its text with a tab. This right-aligned 16cm stop therefore
            // pushes the page number to the right and fills the gap with dots.
            style.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right, TabLeader.Dots);
            style.ParagraphFormat.Font.Size = 14;
            style.ParagraphFormat.SpaceAfter = 2;
            style.ParagraphFormat.Font.Color = Colors.Black;
        }

        /// <summary>
        /// Appends to the current last section, the cover, after a page break, so the contents get
        /// their own page before the content section begins.
        /// </summary>
        public static void DefineTableOfContents(Document document)
        {
            Section section = document.LastSection;

            section.AddPageBreak();
            Paragraph paragraph = section.AddParagraph("Inhalt");
            paragraph.Format.Font.Size = 14;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceAfter = 24;
            // Outline level 1 puts "Inhalt" into the PDF bookmark outline even though it does not
            // use a heading style.
            paragraph.Format.OutlineLevel = OutlineLevel.Level1;

            // Each entry is a hyperlink to a bookmark name plus a page-reference field for the
            // same name. The names must match the AddBookmark calls in the report parts exactly,
            // umlauts included, or the entry has no valid target.
            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            Hyperlink hyperlink = paragraph.AddHyperlink("Parameter");
            hyperlink.AddText("Parameter\t");
            hyperlink.AddPageRefField("Parameter");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Horizontale Parameter");
            hyperlink.AddText("Horizontale Parameter\t");
            hyperlink.AddPageRefField("Horizontale Parameter");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Vertikale Parameter");
            hyperlink.AddText("Vertikale Parameter\t");
            hyperlink.AddPageRefField("Vertikale Parameter");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Zusammenfassung");
            hyperlink.AddText("Zusammenfassung\t");
            hyperlink.AddPageRefField("Zusammenfassung");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Punktübersicht");
            hyperlink.AddText("Punktübersicht\t");
            hyperlink.AddPageRefField("Punktübersicht");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Festpunkt-Überdeckungsgrad");
            hyperlink.AddText("Festpunkt-Überdeckungsgrad\t");
            hyperlink.AddPageRefField("Festpunkt-Überdeckungsgrad");
        }

        /// <summary>
        /// Defines the page setup, headers and footers.
        /// </summary>
        private static void DefineContentSection(Document document)
        {
            // Gives the same odd/even page setup and centred page-number footer as the overload
            // below, but with fixed header texts.
            var section = document.AddSection();
            // With separate odd and even headers and footers, Primary serves odd pages and
            // EvenPage serves even pages, so both are filled.
            section.PageSetup.OddAndEvenPagesHeaderFooter = true;
            // Page numbering restarts at 1 for this section, so the cover and contents pages are
            // not counted.
            section.PageSetup.StartingNumber = 1;

            HeaderFooter header = section.Headers.Primary;
            header.AddParagraph("\tOdd Page Header");

            header = section.Headers.EvenPage;
            header.AddParagraph("Even Page Header");

            // Create a paragraph with centered page number. See definition of style "Footer".
            Paragraph paragraph = new Paragraph();
            paragraph.AddTab();
            paragraph.AddPageField();

            // Add paragraph to footer for odd and even pages.
            section.Footers.Primary.Add(paragraph);
            // The even-page footer gets its own copy of the paragraph rather than the same object.
            section.Footers.EvenPage.Add(paragraph.Clone());
        }

        private static void DefineContentSection(Document document, GeneralInformation dict)
        {
            // Content section used by CreateDocument. It holds every report part, because all of
            // them append to document.LastSection.
            var section = document.AddSection();
            section.PageSetup.OddAndEvenPagesHeaderFooter = true;
            section.PageSetup.StartingNumber = 1;

            HeaderFooter header = section.Headers.Primary;
            // The header joins site, place and date. Site Nord and place Hafen give "Lokalisierung
            // Nord/Hafen" followed by two spaces and the date. The leading tab right-aligns the
            // odd-page version.
            header.AddParagraph("\tLokalisierung " + dict.Baustelle + "/" + dict.Ort + "  " + dict.Datum);

            header = section.Headers.EvenPage;
            header.AddParagraph("Lokalisierung " + dict.Baustelle + "/" + dict.Ort + "  " + dict.Datum);

            // Page-number footer, centred by the Footer style's tab stop. It is added to the odd
            // footer and, as a copy, to the even footer.
            Paragraph paragraph = new Paragraph();
            paragraph.AddTab();
            paragraph.AddPageField();

            // Add paragraph to footer for odd and even pages.
            section.Footers.Primary.Add(paragraph);
            section.Footers.EvenPage.Add(paragraph.Clone());
        }

        public static void DefineParagraphs(Document document,
                                            List<sPointAttributes> data,
                                            List<sMeasuredPoint> measuredPoints,
                                            sStddevs StdDevs,
                                            GlobalLocal.eWho who,
                                            double ratio)
        {
            // Writes the report parts in the same order as the table of contents. Each part
            // appends to document.LastSection, so adding a section between these calls would
            // redirect the remaining parts.
            HorizontaleParameter(document);
            VertikaleParameter(document);
            Summary(document, data, measuredPoints, StdDevs);
            PunktUebersicht(document, data, measuredPoints, StdDevs, who);
            FestpunktUeberdeckung(document, ratio);
        }

        private static void HorizontaleParameter(Document document)
        {
            // The bookmark sits on the Heading1 paragraph itself and is the target of the
            // "Parameter" contents entry.
            Paragraph paragraph = document.LastSection.AddParagraph("Parameter", "Heading1");
            paragraph.AddBookmark("Parameter");

            paragraph = document.LastSection.AddParagraph();
            // The zone number comes from the shared transformation table and is printed bold in
            // dark green.
            string text = "\n\nZone " + GlobalLocal.TransformationTable.Zone.ToString() + "\n";
            
            FormattedText txt = paragraph.AddFormattedText(text, TextFormat.Bold);
            txt.Size = 12;
            txt.Color = Colors.DarkGreen;

            document.LastSection.AddParagraph("\n\nHorizontale Parameter", "Heading3");
            // The "Horizontale Parameter" bookmark sits on the paragraph after the sub-heading,
            // and the contents entry links there.
            paragraph = document.LastSection.AddParagraph();
            paragraph.AddBookmark("Horizontale Parameter");
            paragraph.Format.Alignment = ParagraphAlignment.Left;

            // The red note depends on a static flag in Helmert2d_Transformation. It reports either
            // that the scale was adjusted or that it was set to 1.
            string text1 = (Helmert2d_Transformation.MassstabAnpassen) ? "Maßstab wurde angepasst\n\n" : "Maßstab wurde auf 1 gesetzt\n\n";

            FormattedText txt1 = paragraph.AddFormattedText(text1, TextFormat.Bold);
            txt1.Size = 12;
            txt1.Color = Colors.Red;
            
            // Two-column parameter table. The first row is shaded as a header, then there is one
            // row per parameter with the value right-aligned.
            Table table = new Table();
            table.Comment = "Tabelle 2";
            table.Borders.Width = 0.75;

            Column column = table.AddColumn(Unit.FromCentimeter(4.2));
            column.Format.Alignment = ParagraphAlignment.Left;

            table.AddColumn(Unit.FromCentimeter(4));

            Row row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            row.Shading.Color = Colors.PaleGoldenrod;
            Cell cell = row.Cells[0];
            cell.AddParagraph("Parameter");
            cell = row.Cells[1];
            cell.AddParagraph("Wert");

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Helmert_A");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            // F12 prints twelve decimals, so a value of 0.9999 appears as "0.999900000000".
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F12}",
                                            GlobalLocal.TransformationTable.Helmert_A));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Helmert_O");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F12}",
                                            GlobalLocal.TransformationTable.Helmert_O));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Helmert_X0");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            // Translations get three decimals and a metre unit, so 12.3456 prints as "12.346 m".
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3} m",
                                            GlobalLocal.TransformationTable.Helmert_X0));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Helmert_Y0");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3} m",
                                            GlobalLocal.TransformationTable.Helmert_Y0));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Maßstabskorrektur");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F12}",
                                            GlobalLocal.TransformationTable.Helmert_Massstab));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Projektionsmaßstab");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F12}",
                                            GlobalLocal.TransformationTable.MassstabProjektion));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Verdrehung");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            // Angles get four decimals and a degree sign, so 0.5 prints as "0.5000°".
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F4}°",
                                            GlobalLocal.TransformationTable.Rotation));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Meridiankonvergenz");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F4}°",
                                            GlobalLocal.TransformationTable.MeridianKonvergenz));

            document.LastSection.Add(table);
        }

        private static void VertikaleParameter(Document document)
        {
            // The vertical table follows the horizontal one under a Heading3 without a page break.
            // The leading line break adds space above the sub-heading.
            Paragraph paragraph = document.LastSection.AddParagraph("\nVertikale Parameter", "Heading3");

            paragraph = document.LastSection.AddParagraph();
            // Target of the "Vertikale Parameter" contents entry.
            paragraph.AddBookmark("Vertikale Parameter");
            paragraph.Format.Alignment = ParagraphAlignment.Left;

            Table table = new Table();
            table.Comment = "Tabelle 2";
            table.Borders.Width = 0.75;

            Column column = table.AddColumn(Unit.FromCentimeter(4.2));
            column.Format.Alignment = ParagraphAlignment.Left;

            table.AddColumn(Unit.FromCentimeter(4));

            Row row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            row.Shading.Color = Colors.PaleGoldenrod;
            Cell cell = row.Cells[0];
            cell.AddParagraph("Parameter");
            cell = row.Cells[1];
            cell.AddParagraph("Wert");

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Mittlere Geoidundulation");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.Format.Alignment = ParagraphAlignment.Right;
            // These values print with three decimals and no unit, while E1 and E2 below use twelve
            // decimals.
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3}",
                                            GlobalLocal.TransformationTable.Vtranslation));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("COG_X");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3}",
                                            GlobalLocal.TransformationTable.COG_X));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("COG_Y");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3}",
                                            GlobalLocal.TransformationTable.COG_Y));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("E1");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F12}",
                                            GlobalLocal.TransformationTable.E1));

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("E2");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F12}",
                                            GlobalLocal.TransformationTable.E2));

            document.LastSection.Add(table);
        }

        private static void Summary(Document document,
                                   List<sPointAttributes> data,
                                   List<sMeasuredPoint> measuredPoints,
                                   sStddevs StdDevs)
        {
            // Summary sub-heading on the same page as the parameter tables. Its bookmark goes on
            // the following paragraph, like the other Heading3 parts.
            Paragraph paragraph = document.LastSection.AddParagraph("\nZusammenfassung", "Heading3");

            paragraph = document.LastSection.AddParagraph();
            paragraph.AddBookmark("Zusammenfassung");
            paragraph.Format.Alignment = ParagraphAlignment.Left;

            Table table = new Table();
            table.Comment = "Tabelle 2";
            table.Borders.Width = 0.75;

            // Three columns. The third is filled only in the two maximum-deviation rows, where it
            // names the point with that deviation.
            Column column = table.AddColumn(Unit.FromCentimeter(5));
            column.Format.Alignment = ParagraphAlignment.Left;

            table.AddColumn(Unit.FromCentimeter(3));
            table.AddColumn(Unit.FromCentimeter(3));

            // Unlike the parameter tables, this table has no shaded header row and starts directly
            // with the point counts.
            Row row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            Cell cell = row.Cells[0];
            cell.AddParagraph("Temporäre Punkte horizontal");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(GlobalLocal.TransformationTable.RoverTemp_Horizontal.ToString());

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Temporäre Punkte vertikal");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(GlobalLocal.TransformationTable.RoverTemp_Vertical.ToString());

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Festpunkte horizontal");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(GlobalLocal.TransformationTable.Festpunkte_Horizontal.ToString());

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Festpunkte vertikal");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(GlobalLocal.TransformationTable.Festpunkte_Vertical.ToString());

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Maximale Lageabweichung");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3} m",
                                            GlobalLocal.TransformationTable.MaxAbweichung_Lage));
            cell = row.Cells[2];
            // The point name comes from GlobalLocal and is printed in parentheses next to the
            // deviation.
            cell.AddParagraph("( " + GlobalLocal.PunktName_MaxAbweichung_Lage + " )");

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Maximale Höhenabweichung");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3} m",
                                            GlobalLocal.TransformationTable.MaxAbweichung_Hoehe));
            cell = row.Cells[2];
            cell.AddParagraph("( " + GlobalLocal.PunktName_MaxAbweichung_Hoehe + " )");

            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Standardabweichung Lage");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3} m",
                                            GlobalLocal.TransformationTable.StdAbweichung));
            
            row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            cell = row.Cells[0];
            cell.AddParagraph("Standardabweichung Höhe");
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Right;
            cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                            "{0:F3} m",
                                            GlobalLocal.TransformationTable.StdAbweichung_V));

            document.LastSection.Add(table);

            paragraph = document.LastSection.AddParagraph();
            // Warnings are printed after the table. Fewer than 3 horizontal control points flags
            // the position reference as not fully checked; fewer than 2 vertical ones flags the
            // height reference. With 2 horizontal and 4 vertical points only the position warning
            // appears. Both share one paragraph, each starting on a new line.
            if (GlobalLocal.TransformationTable.Festpunkte_Horizontal < 3)
            {
                FormattedText txt = paragraph.AddFormattedText("\r\nLagebezug ist nicht durchgreifend kontrolliert.", TextFormat.Bold);
                txt.Size = 12;
                txt.Color = Colors.Red;
            }
            if (GlobalLocal.TransformationTable.Festpunkte_Vertical < 2)
            {
                FormattedText txt = paragraph.AddFormattedText("\r\nHöhenbezug ist nicht durchgreifend kontrolliert.", TextFormat.Bold);
                txt.Size = 12;
                txt.Color = Colors.Red;
            }
        }

        private static void PunktUebersicht(Document document,
                                            List<sPointAttributes> data,
                                            List<sMeasuredPoint> measuredPoints,
                                            sStddevs StdDevs,
                                            GlobalLocal.eWho who)
        {
            // Heading1 starts a new page; the bookmark is the target of the "Punktübersicht"
            // contents entry.
            Paragraph paragraph = document.LastSection.AddParagraph("Punktübersicht", "Heading1");
            paragraph.AddBookmark("Punktübersicht");

            paragraph = document.LastSection.AddParagraph();
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            string text01 = string.Empty;
            // Same external-source note as on the cover, here in dark blue above the point table.
            if (who != GlobalLocal.eWho.Us)
            {
                text01 = "\r\nINFO: Messdaten aus externer Lokalisierungs-Datei (" + who.ToString() + ")\r\n\r\n";
                FormattedText txt = paragraph.AddFormattedText(text01, TextFormat.Bold);
                txt.Size = 12;
                txt.Color = Colors.DarkBlue;
            }
            // Five columns: point number with usage label, raw GNSS data, computed values (IST),
            // given values (SOLL), and deviations. The first row is the shaded header.
            Table table = new Table();
            table.Comment = "Tabelle 2";
            table.Borders.Width = 0.75;

            Column column = table.AddColumn(Unit.FromCentimeter(2.4));
            column.Format.Alignment = ParagraphAlignment.Left;
            table.AddColumn(Unit.FromCentimeter(4));
            table.AddColumn(Unit.FromCentimeter(3.5));
            table.AddColumn(Unit.FromCentimeter(3.5));
            table.AddColumn(Unit.FromCentimeter(2.8));

            Row row = table.AddRow();
            row.Height = Unit.FromCentimeter(0.5);
            row.Shading.Color = Colors.PaleGoldenrod;
            Cell cell = row.Cells[0];
            cell.AddParagraph("PktNr");
            cell = row.Cells[1];
            cell.AddParagraph("GNSS");
            cell = row.Cells[2];
            cell.AddParagraph("IST");
            cell = row.Cells[3];
            cell.AddParagraph("SOLL");
            cell = row.Cells[4];
            cell.AddParagraph("Differenz");

            int counter = 0;
            sMeasuredPoint p = new sMeasuredPoint();
            // Rows follow the order of data, and each record is joined to its fit result in
            // measuredPoints by Id.
            for (int i = 0; i < data.Count; i++)
            {
                if (counter > 0 && counter % 14 == 0)
                {
                    row = table.AddRow();
                    row.Height = Unit.FromCentimeter(0.5);
                    row.Shading.Color = Colors.PaleGoldenrod;
                    cell = row.Cells[0];
                    cell.AddParagraph("PktNr");
                    cell = row.Cells[1];
                    cell.AddParagraph("GNSS");
                    cell = row.Cells[2];
                    cell.AddParagraph("Berechnet(IST)");
                    cell = row.Cells[3];
                    cell.AddParagraph("Festpunkt(SOLL)");
                    cell = row.Cells[4];
                    cell.AddParagraph("Differenz");
                }
                try
                {
                    // A record gets no row when the lookup throws or returns a result whose Id is
                    // null or empty.
                    p = measuredPoints.Find(o => o.Id == data[i].Id);
                }
                catch
                {
                    continue;
                }
                if (string.IsNullOrEmpty(p.Id))
                    continue;

                row = table.AddRow();
                row.Height = Unit.FromCentimeter(0.5);

                cell = row.Cells[0];
                string ID = data[i].Id;
                // The usage label reflects the fit flags. Both flags set gives "(hor.+vert.)",
                // position only "(hor.)", height only "(vert.)", and neither "(deakt.)".
                string movement = "(";
                if (p.UsePosition)
                {
                    movement += "hor.";
                    if (p.UseHeight)
                        movement += "+vert.)";
                    else
                        movement += ")";
                }
                else
                {
                    if (p.UseHeight)
                        movement += "vert.)";
                    else
                        movement += "deakt.)";
                }

                cell.AddParagraph(ID + "\r\n" + movement);

                cell = row.Cells[1];
                cell.Format.Alignment = ParagraphAlignment.Right;
                // GNSS cell: longitude and latitude with twelve decimals, then ellipsoidal height,
                // rod height and APC with three decimals in metres, and measuring time in whole
                // seconds.
                cell.AddParagraph(string.Format(cultInfo.NumberFormat, "L =  {0:F12}°\r\nB = {1:F12}°\r\n\r\nEll.H. = {2:F3} m\r\n\r\nStab = {3:F3} m\r\nAPC = {4:F3} m\r\nMesszeit = {5:F0} sec",
                                                                        data[i].Longitude,
                                                                        data[i].Latitude,
                                                                        data[i].Altitude,
                                                                        data[i].RodHeight,
                                                                        data[i].APC,
                                                                        data[i].MeasureTime));
                cell = row.Cells[2];
                cell.Format.Alignment = ParagraphAlignment.Right;
                string istRechtswert = "-";
                string sollRechtswert = "-";
                // A read coordinate of exactly 0 is treated as absent and shows "-" in both the
                // IST and SOLL cells.
                if (data[i].RechtswertGelesen != 0)
                {
                    // IST is the value computed through the fit, SOLL the given one. The position
                    // deviation is given minus computed: R = 1000.000 with DeviationX = 0.012
                    // prints IST R = 999.988 m.
                    istRechtswert = string.Format(cultInfo.NumberFormat, "R = {0:F3} m", data[i].RechtswertGelesen - p.DeviationX);
                    sollRechtswert = string.Format(cultInfo.NumberFormat, "R = {0:F3} m", data[i].RechtswertGelesen);
                }
                string istHochwert = "-";
                string sollHochwert = "-";
                if (data[i].HochwertGelesen != 0)
                {
                    // Same rule as for R. H = 2000.000 with DeviationY = -0.005 prints IST H =
                    // 2000.005 m.
                    istHochwert = string.Format(cultInfo.NumberFormat, "H = {0:F3} m", data[i].HochwertGelesen - p.DeviationY);
                    sollHochwert = string.Format(cultInfo.NumberFormat, "H = {0:F3} m", data[i].HochwertGelesen);
                }
                string istHoehe = "-";
                string sollHoehe = "-";
                // The height deviation is computed minus given; -999 marks a height not used.
                if (data[i].HoeheGelesen != 0 && p.DeviationHeight != -999)
                {
                    // Height 250.000 with DeviationHeight 0.020 prints IST Höhe = 250.020 m and
                    // SOLL Höhe = 250.000 m.
                    istHoehe = string.Format(cultInfo.NumberFormat, "Höhe = {0:F3} m", data[i].HoeheGelesen + p.DeviationHeight);
                    sollHoehe = string.Format(cultInfo.NumberFormat, "Höhe = {0:F3} m", data[i].HoeheGelesen);
                }
                cell.AddParagraph(istRechtswert +"\r\n" + istHochwert + "\r\n\r\n" + istHoehe);

                cell = row.Cells[3];
                cell.Format.Alignment = ParagraphAlignment.Right;
                cell.AddParagraph(sollRechtswert + "\r\n" + sollHochwert + "\r\n\r\n" + sollHoehe);

                cell = row.Cells[4];
                p = measuredPoints.Find(o => o.Id == data[i].Id);
                cell.Format.Alignment = ParagraphAlignment.Right;

                // The deviation cell lists X, Y, 2D and height on four lines, with "-" for the
                // parts not used. With position used and height not, X 0.012, Y -0.005 and 2D
                // 0.013 print " 0.012 m", " -0.005 m", " 2D = 0.013 m" and "-". With neither used,
                // the format string has no placeholders, so the arguments are ignored and four
                // dashes print.
                if (!p.UseHeight)
                {
                    if (!p.UsePosition)
                        cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                                        "-\r\n-\r\n-\r\n-",
                                                        p.DeviationX,
                                                        p.DeviationY,
                                                        p.DeviationPosition,
                                                        p.DeviationHeight));
                    else
                        cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                                        " {0:F3} m\r\n {1:F3} m\r\n 2D = {2:F3} m\r\n-",
                                                        p.DeviationX,
                                                        p.DeviationY,
                                                        p.DeviationPosition));
                }
                else
                {
                    if (!p.UsePosition)
                        cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                                        " -\r\n-\r\n -\r\n {0:F3} m",
                                                        p.DeviationHeight));
                    else
                        cell.AddParagraph(string.Format(cultInfo.NumberFormat,
                                                        " {0:F3} m\r\n {1:F3} m\r\n 2D = {2:F3} m\r\n {3:F3} m",
                                                        p.DeviationX,
                                                        p.DeviationY,
                                                        p.DeviationPosition,
                                                        p.DeviationHeight));
                }
            }
            // The table is added only after all rows are built; with an empty data list it holds
            // just the header row.
            document.LastSection.Add(table);
        }

        private static void FestpunktUeberdeckung(Document document, double ratio)
        {
            // Heading1 starts a new page; the bookmark is the target of the last contents entry.
            Paragraph paragraph = document.LastSection.AddParagraph("\nFestpunkt-Überdeckungsgrad", "Heading1");
            paragraph.AddBookmark("Festpunkt-Überdeckungsgrad");
            paragraph.Format.Alignment = ParagraphAlignment.Left;

            paragraph = document.LastSection.AddParagraph();

            // The ratio is printed as given, with two decimals and a percent sign and no scaling:
            // 87.5 prints as "87.50%", so callers pass a percentage.
            string text = string.Format(cultInfo.NumberFormat,
                                        "\r\nFestpunktüberdeckung:  {0:F2}% des Gesamtbereichs\r\n\r\n",
                                        ratio);

            FormattedText txt = paragraph.AddFormattedText(text, TextFormat.Bold);
            txt.Size = 12;
            txt.Color = Colors.DarkBlue;

            paragraph = document.LastSection.AddParagraph();
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            // The coverage image is read from a fixed folder under Util.SystemRoot.
            Image image = document.LastSection.AddImage(MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.FromFile(System.IO.Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "OBMENO-Lokalisierung", "ueberdeckung.png")));
            // The same image is copied into the site's own folder, named by the Baustelle field
            // set in DefineCover. The true flag overwrites an earlier copy. File.Copy throws if
            // the source file is missing or the target folder does not exist.
            System.IO.File.Copy(System.IO.Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "OBMENO-Lokalisierung", "ueberdeckung.png"),
                                System.IO.Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "current", "Baustelle",
                                Baustelle, "Lokalisierung", "ueberdeckung.png"), true);
            image.Width = "18cm";
        }

        private static string getFormattedNotes(string notes)
        {
            // Wraps the cover notes into pieces of 45 characters. Each break adds a line break and
            // five tabs, so continuation lines are indented under the value column.
            string parsed = string.Empty;
            string txt = notes;
            // Notes of up to 45 characters come back unchanged.
            if (notes.Length < 46)
                return notes;
            else
            {
                // Each pass cuts the first 45 characters off the rest. A 100-character note
                // becomes 45 + break, 45 + break, then the last 10 characters; a 46-character note
                // becomes 45 + break plus 1 character.
                while (txt.Length > 45)
                {
                    parsed += txt.Substring(0, 45) + "\r\n\t\t\t\t\t";
                    txt = txt.Substring(45);
                }
                parsed += txt;
                return parsed;
            }
        }
    }
}
