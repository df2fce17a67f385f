using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BranoRia;
using Building_3D.Tests;
using DocumentFormat.OpenXml.Packaging;
using RS_Output;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

// The report of RS_Output as Output_Component runs it: C_OutputPredefined builds and lays out onto pages,
// C_Draw draws, SC_Output.Export_Word_ASPOSE writes the Word file.
public class OutputTests
{
    /// <summary>
    /// At 20 px per cm an A4 width of 21 cm is 420 px and a 29.7 cm page is 594 px tall. Bitmap
    /// sizes and Inked rectangles are derived from this scale.
    /// </summary>
    const double PxPerCm = 20;
    Output_Text text;
    Output_SmallTable table;
    Output_Diagram diagram;

    /// <summary>
    /// SC_Output.paperSettings is built from the list the second NewList_ListData call returns. It
    /// is set once, before any test of the class lays out a report.
    /// </summary>
    static OutputTests()
    {
        SC_D.NewList_ListData(new[] { "" }, new[] { 0 });
        int papers = SC_D.NewList_ListData(4, 9, "A4", 21.0, 29.7);
        SC_Output.paperSettings = new d_PaperSettings(papers);
    }

    /// <summary>
    /// The page has 2 cm margins at the top and bottom. Content past h - 2 goes to the next page,
    /// and the printable height is h - 4. For example, Paper(12) gives 8 cm of content, from 2 cm
    /// to 10 cm.
    /// </summary>
    static paperCm Paper(double h)
    {
        return new paperCm { hPaperCm = h, wPaperCm = 21, leftMarginCm = 2, topMarginCm = 2, YmaxControlNexPageCm = h - 2, HeightPrinablePageCm = h - 4 };
    }

    // Output_Component.Output_Predefined: paper and drawer, ClearAll_, generate, organize
    C_OutputPredefined Layout(Graphics g, paperCm paper, bool coContent)
    {
        // Each call overwrites SC_Output.OP and the text, table and diagram fields, so assertions
        // refer only to the latest layout.
        var op = new C_OutputPredefined();
        var drawer = new C_Draw();
        // The drawer is initialised on g before ClearAll_ receives it.
        drawer.initGraph(g, paper.wPaperCm * PxPerCm, paper, 0, 0, 0, 0, 1000, false);
        op.paper = paper;
        op.drawer = drawer;
        op.ClearAll_(drawer);
        SC_Output.OP = op;
        // With no content, no topic is made and OrganizeOutput gets topic number 1.
        int nr = 1;
        if (coContent)
        {
            nr = op.NewOutputTopic("Results", "Heading", "Footnote", 0, true);
            text = op.NewText(0, 0, 0.2, "Energy balance of the building");
            table = op.NewSmallTable("Main results");
            table.AddRow(0.5, new object[] { "Heating demand", "15.2" }, new double[] { 8, 4 }, new int[2]);
            for (int i = 1; i <= 20; i++) table.AddRow(new object[] { "Row " + i, i.ToString() });
            diagram = op.NewDiagram(2, 0, 0.2, 12, 4, 0, 10, 2, 0, 5, 1, UNITid.not_defined, UNITid.not_defined, true);
            diagram.AddCurve(0, "curve", Color.Blue, 0.05, new double[] { 0, 5, 10 }, new double[] { 1, 4, 2 }, 0);
        }
        // Empty objects are removed before OrganizeOutput, so they take no room on a page.
        op.deleteEmptyObjects();
        op.OrganizeOutput(nr, true, true);
        return op;
    }

    /// <summary>
    /// Counts pixels darker than brightness 0.9 in the rectangle, clipped to the bitmap. A
    /// rectangle partly outside counts only its inside part, and zero width or height gives 0.
    /// </summary>
    static int Inked(Bitmap bmp, int x, int y, int w, int h)
    {
        int n = 0;
        for (int i = System.Math.Max(0, x); i < System.Math.Min(bmp.Width, x + w); i++)
            for (int j = System.Math.Max(0, y); j < System.Math.Min(bmp.Height, y + h); j++)
                if (bmp.GetPixel(i, j).GetBrightness() < 0.9f) n++;
        return n;
    }

    [Fact]
    public void Report_IsLaidOntoPages_AsThePaperAllows_AndDrawn()
    {
        // The 60 cm height holds the three 12 cm pages of the small layout as well as one 29.7 cm
        // page.
        using (var bmp = new Bitmap((int)(21 * PxPerCm), (int)(60 * PxPerCm)))
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            C_OutputPredefined small = Layout(g, Paper(12), true);
            // With 8 printable cm, the text, the 21-row table and the diagram need three pages.
            Assert.Equal(3, small.listPages.Count);
            // the table does not fit below the text, so it starts the second page at its top margin
            Assert.Equal(12 + 2, table.YGlob, 6);
            // The diagram is on the third page, whose global top is 2 x 12 cm.
            Assert.True(diagram.YGlob >= 2 * 12, "d " + diagram.YGlob);

            C_OutputPredefined big = Layout(g, Paper(29.7), true);
            Assert.Single(big.listPages);
            // The 1e-9 tolerance lets an object start exactly where the one before it ends.
            Assert.True(text.YGlob > 2 && table.YGlob > text.YGlob + text.Height - 1e-9 && diagram.YGlob > table.YGlob + table.Height - 1e-9, "order");
            Assert.True(diagram.YGlob + diagram.Height < 29.7 - 2, "fits");

            big.Draw(big.drawer);
            big.drawer.EndGraph();
            C_Draw d = big.drawer;
            // a text without width keeps Width 0, its measured width is Wwidth_cm; the table is 8 + 4 cm wide
            Assert.True(Inked(bmp, d.iX(text.XGlob), d.iY(text.YGlob), d.iXY(text.Wwidth_cm), d.iXY(text.Height)) > 0, "text");
            Assert.True(Inked(bmp, d.iX(table.XGlob), d.iY(table.YGlob), d.iXY(12), d.iXY(table.Height)) > 0, "table");
            // The 1 cm band from 28.2 cm (564 px, 20 px tall) lies inside the 2 cm bottom margin
            // and must stay white.
            Assert.Equal(0, Inked(bmp, 0, (int)((29.7 - 1.5) * PxPerCm), bmp.Width, (int)PxPerCm));
        }
    }

    [Fact]
    public void WordExport_WritesTextAndTableCellsOfTheReport()
    {
        string path = Path.Combine(ProgramStart.TempFolder, "OutputTests_report.docx");
        using (var bmp = new Bitmap(10, 10))
        using (var g = Graphics.FromImage(bmp))
        {
            C_OutputPredefined op = Layout(g, Paper(29.7), true);
            SC_Output.ActControl = new Control();
            SC_Output.Export_Word_ASPOSE(null, path, () =>
            {
                foreach (TOutputPage page in op.listPages)
                    foreach (Output_Base o in page.listDraw) o.ExportWord();
            });
        }
        // The document is opened read-only after the export's graphics are disposed.
        using (var doc = WordprocessingDocument.Open(path, false))
        {
            W.Body body = doc.MainDocumentPart.Document.Body;
            string all = string.Join("|", body.Descendants<W.Text>().Select(t => t.Text));
            Assert.Contains("Energy balance of the building", all);
            W.TableCell[] cells = body.Descendants<W.TableCell>().ToArray();
            Assert.Contains(cells, c => c.InnerText == "Heating demand");
            Assert.Contains(cells, c => c.InnerText == "15.2");
            Assert.Contains(cells, c => c.InnerText == "Row 20");
            // The topic heading goes to the single header part, not to the body.
            Assert.Contains("Heading", doc.MainDocumentPart.HeaderParts.Single().Header.InnerText);
        }
    }

    [Fact]
    public void EmptyReport_GivesNoPages_DrawsNothing()
    {
        using (var bmp = new Bitmap((int)(21 * PxPerCm), (int)(30 * PxPerCm)))
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            C_OutputPredefined op = Layout(g, Paper(29.7), false);
            // Without content, OrganizeOutput makes neither pages nor topics.
            Assert.Empty(op.listPages);
            Assert.Empty(op.listToutputTopic);
            op.Draw(op.drawer);
            Assert.Equal(0, Inked(bmp, 0, 0, bmp.Width, bmp.Height));
        }
    }
}
