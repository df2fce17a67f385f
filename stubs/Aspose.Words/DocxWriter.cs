// Stand-in for the paid Aspose.Words library: Document.Save hands the node tree on to
// DocumentFormat.OpenXml and writes a real .docx (paragraphs, runs, tables, text boxes and pictures
// placed on the page as VML shapes, header and footer parts, page size and margins).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using V = DocumentFormat.OpenXml.Vml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    internal static class DocxWriter
    {
        private static int shapeNr;

        public static void Save(Document doc, string fileName)
        {
            using (WordprocessingDocument wd = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = wd.AddMainDocumentPart();
                W.Body body = new W.Body();
                Section[] sections = doc.children.OfType<Section>().ToArray();
                for (int i = 0; i < sections.Length; i++)
                {
                    foreach (Body b in sections[i].children.OfType<Body>())
                        foreach (Node n in b.children)
                            body.Append(Block(n, main));
                    W.SectionProperties sp = SectionProperties(sections[i], main);
                    // Every section but the last ends with a paragraph that carries its properties.
                    if (i < sections.Length - 1) body.Append(new W.Paragraph(new W.ParagraphProperties(sp)));
                    else body.Append(sp);
                }
                main.Document = new W.Document(body);
                main.Document.Save();
            }
        }

        private static W.SectionProperties SectionProperties(Section s, MainDocumentPart main)
        {
            W.SectionProperties sp = new W.SectionProperties();
            foreach (HeaderFooter hf in s.HeadersFooters)
            {
                // Every header or footer that is not HeaderPrimary becomes a default footer here,
                // first-page and even-page ones included, while Aspose.Words keeps each header and
                // footer type.
                if (hf.HeaderFooterType == HeaderFooterType.HeaderPrimary)
                {
                    HeaderPart hp = main.AddNewPart<HeaderPart>();
                    hp.Header = new W.Header(Blocks(hf, hp));
                    sp.Append(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = main.GetIdOfPart(hp) });
                }
                else
                {
                    FooterPart fp = main.AddNewPart<FooterPart>();
                    fp.Footer = new W.Footer(Blocks(hf, fp));
                    sp.Append(new W.FooterReference { Type = W.HeaderFooterValues.Default, Id = main.GetIdOfPart(fp) });
                }
            }
            PageSetup ps = s.PageSetup;
            // Sizes in twentieths of a point: A4 210 x 297 mm, Letter 8.5 x 11 in.
            if (ps.PaperSize == PaperSize.A4) sp.Append(new W.PageSize { Width = 11906U, Height = 16838U });
            else sp.Append(new W.PageSize { Width = 12240U, Height = 15840U });
            // The gutter is always written as 0, while Aspose.Words writes the gutter of the page
            // setup.
            sp.Append(new W.PageMargin
            {
                Left = (uint)Twips(ps.LeftMargin), Right = (uint)Twips(ps.RightMargin),
                Top = Twips(ps.TopMargin), Bottom = Twips(ps.BottomMargin),
                Header = (uint)Twips(ps.HeaderDistance), Footer = (uint)Twips(ps.FooterDistance), Gutter = 0U
            });
            return sp;
        }

        private static OpenXmlElement[] Blocks(CompositeNode parent, OpenXmlPart part)
        {
            OpenXmlElement[] ret = parent.children.Select(n => Block(n, part)).Where(e => e != null).ToArray();
            return ret;
        }

        private static OpenXmlElement Block(Node n, OpenXmlPart part)
        {
            if (n is Paragraph) return Para((Paragraph)n, part);
            if (n is Table) return Tbl((Table)n, part);
            // A shape placed directly in a block container goes into a paragraph of its own.
            if (n is Shape) return new W.Paragraph(new W.Run(Pict((Shape)n, part)));
            if (n is Run) return new W.Paragraph(RunEl((Run)n));
            return null;
        }

        private static int Twips(double points) { return (int)Math.Round(points * 20); }

        private static string Hex(System.Drawing.Color c) { return c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2"); }

        private static string Pt(double d) { return d.ToString("0.##", CultureInfo.InvariantCulture) + "pt"; }

        private static W.Paragraph Para(Paragraph p, OpenXmlPart part)
        {
            ParagraphFormat f = p.ParagraphFormat;
            W.ParagraphProperties pp = new W.ParagraphProperties();
            if (f.Shading.BackgroundPatternColor != System.Drawing.Color.Empty)
                pp.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = Hex(f.Shading.BackgroundPatternColor) });
            W.LineSpacingRuleValues rule = f.LineSpacingRule == LineSpacingRule.Exactly ? W.LineSpacingRuleValues.Exact :
                f.LineSpacingRule == LineSpacingRule.AtLeast ? W.LineSpacingRuleValues.AtLeast : W.LineSpacingRuleValues.Auto;
            pp.Append(new W.SpacingBetweenLines
            {
                Before = Twips(f.SpaceBefore).ToString(), After = Twips(f.SpaceAfter).ToString(),
                Line = Twips(f.LineSpacing).ToString(), LineRule = rule
            });
            // Only centre and right are kept, and justified or other alignments come out left,
            // unlike Aspose.Words, which keeps them.
            pp.Append(new W.Justification
            {
                Val = f.Alignment == ParagraphAlignment.Center ? W.JustificationValues.Center :
                    f.Alignment == ParagraphAlignment.Right ? W.JustificationValues.Right : W.JustificationValues.Left
            });
            W.Paragraph wp = new W.Paragraph(pp);
            foreach (Node n in p.children)
            {
                if (n is Run) wp.Append(RunEl((Run)n));
                else if (n is FieldNode)
                    wp.Append(new W.SimpleField(new W.Run(new W.Text("1"))) { Instruction = " " + ((FieldNode)n).Code + " " });
                else if (n is Shape) wp.Append(new W.Run(Pict((Shape)n, part)));
                else if (n is Paragraph) wp.Append(Para((Paragraph)n, part).Elements<W.Run>().Select(r => r.CloneNode(true)));
            }
            return wp;
        }

        private static W.Run RunEl(Run r)
        {
            W.RunProperties rp = new W.RunProperties(new W.RunFonts { Ascii = r.Font.Name, HighAnsi = r.Font.Name, ComplexScript = r.Font.Name });
            if (r.Font.Bold) rp.Append(new W.Bold());
            if (r.Font.Italic) rp.Append(new W.Italic());
            if (r.Font.Color != System.Drawing.Color.Empty) rp.Append(new W.Color { Val = Hex(r.Font.Color) });
            rp.Append(new W.FontSize { Val = Math.Max(1, (int)Math.Round(2 * r.Font.Size)).ToString() });
            W.Run wr = new W.Run(rp);
            string s = r.Text ?? "";
            int start = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                if (i == s.Length || s[i] == '\v' || s[i] == '\f' || s[i] == '\n')
                {
                    if (i > start) wr.Append(new W.Text(s.Substring(start, i - start)) { Space = SpaceProcessingModeValues.Preserve });
                    if (i < s.Length)
                        wr.Append(s[i] == '\f' ? new W.Break { Type = W.BreakValues.Page } : new W.Break());
                    start = i + 1;
                }
            }
            return wr;
        }

        private static W.Table Tbl(Table t, OpenXmlPart part)
        {
            W.TableProperties tp = new W.TableProperties(
                new W.TableLayout { Type = W.TableLayoutValues.Fixed },
                new W.TableIndentation { Width = Twips(t.LeftIndent), Type = W.TableWidthUnitValues.Dxa });
            W.BorderValues bv = t.bordersCleared ? W.BorderValues.None : W.BorderValues.Single;
            tp.Append(new W.TableBorders(
                new W.TopBorder { Val = bv, Size = 4U }, new W.LeftBorder { Val = bv, Size = 4U },
                new W.BottomBorder { Val = bv, Size = 4U }, new W.RightBorder { Val = bv, Size = 4U },
                new W.InsideHorizontalBorder { Val = bv, Size = 4U }, new W.InsideVerticalBorder { Val = bv, Size = 4U }));
            W.Table wt = new W.Table(tp);
            Row first = t.Rows.Count > 0 ? t.Rows[0] : null;
            W.TableGrid grid = new W.TableGrid();
            if (first != null)
                foreach (Cell c in first.Cells) grid.Append(new W.GridColumn { Width = Twips(c.CellFormat.Width).ToString() });
            wt.Append(grid);
            foreach (Row r in t.Rows)
            {
                W.TableRow wr = new W.TableRow();
                if (r.RowFormat.Height > 0)
                    wr.Append(new W.TableRowProperties(new W.TableRowHeight
                    {
                        Val = (uint)Twips(r.RowFormat.Height),
                        HeightType = r.RowFormat.HeightRule == HeightRule.Exactly ? W.HeightRuleValues.Exact : W.HeightRuleValues.AtLeast
                    }));
                foreach (Cell c in r.Cells) wr.Append(CellEl(c, part));
                wt.Append(wr);
            }
            return wt;
        }

        private static W.TableCell CellEl(Cell c, OpenXmlPart part)
        {
            CellFormat f = c.CellFormat;
            W.TableCellProperties cp = new W.TableCellProperties(new W.TableCellWidth { Width = Twips(f.Width).ToString(), Type = W.TableWidthUnitValues.Dxa });
            if (f.HorizontalMerge != CellMerge.None)
                cp.Append(new W.HorizontalMerge { Val = f.HorizontalMerge == CellMerge.First ? W.MergedCellValues.Restart : W.MergedCellValues.Continue });
            if (f.VerticalMerge != CellMerge.None)
                cp.Append(new W.VerticalMerge { Val = f.VerticalMerge == CellMerge.First ? W.MergedCellValues.Restart : W.MergedCellValues.Continue });
            BorderCollection b = f.Borders;
            uint size = (uint)Math.Max(2, Math.Round(8 * b.LineWidth));
            string col = b.Color == System.Drawing.Color.Empty ? "auto" : Hex(b.Color);
            Func<Border, W.BorderValues> bval = x => x.LineStyle == LineStyle.None ? W.BorderValues.None : W.BorderValues.Single;
            cp.Append(new W.TableCellBorders(
                new W.TopBorder { Val = bval(b.Top), Size = size, Color = col }, new W.LeftBorder { Val = bval(b.Left), Size = size, Color = col },
                new W.BottomBorder { Val = bval(b.Bottom), Size = size, Color = col }, new W.RightBorder { Val = bval(b.Right), Size = size, Color = col }));
            if (f.Shading.BackgroundPatternColor != System.Drawing.Color.Empty)
                cp.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = Hex(f.Shading.BackgroundPatternColor) });
            cp.Append(new W.TableCellMargin(
                new W.LeftMargin { Width = Twips(f.LeftPadding).ToString(), Type = W.TableWidthUnitValues.Dxa },
                new W.RightMargin { Width = Twips(f.RightPadding).ToString(), Type = W.TableWidthUnitValues.Dxa }));
            if (!f.WrapText) cp.Append(new W.NoWrap());
            cp.Append(new W.TableCellVerticalAlignment
            {
                Val = f.VerticalAlignment == CellVerticalAlignment.Center ? W.TableVerticalAlignmentValues.Center :
                    f.VerticalAlignment == CellVerticalAlignment.Bottom ? W.TableVerticalAlignmentValues.Bottom : W.TableVerticalAlignmentValues.Top
            });
            W.TableCell wc = new W.TableCell(cp);
            wc.Append(Blocks(c, part));
            // A cell must end with a paragraph.
            if (!(wc.LastChild is W.Paragraph)) wc.Append(new W.Paragraph());
            return wc;
        }

        private static W.Picture Pict(Shape s, OpenXmlPart part)
        {
            string style = "position:absolute;margin-left:" + Pt(s.Left) + ";margin-top:" + Pt(s.Top) + ";width:" + Pt(s.Width) +
                ";height:" + Pt(s.Height) + ";z-index:" + (++shapeNr) +
                ";mso-position-horizontal-relative:page;mso-position-vertical-relative:page";
            V.Shape vs = new V.Shape { Id = "_x0000_s" + (1024 + shapeNr), Style = style };
            if (s.ShapeType == ShapeType.Image && s.ImageData.ImageBytes != null)
            {
                ImagePart ip = AddImagePart(part, s.ImageData.ImageBytes);
                using (MemoryStream ms = new MemoryStream(s.ImageData.ImageBytes)) ip.FeedData(ms);
                vs.Stroked = false;
                vs.Append(new V.ImageData { RelationshipId = part.GetIdOfPart(ip), Title = "" });
            }
            else
            {
                vs.Type = "#_x0000_t202";
                vs.Filled = s.Filled;
                if (s.Filled) vs.FillColor = "#" + Hex(s.FillColor);
                vs.Stroked = s.Stroked;
                TextBox tb = s.TextBox;
                V.TextBox vt = new V.TextBox { Inset = Pt(tb.InternalMarginLeft) + "," + Pt(tb.InternalMarginTop) + "," + Pt(tb.InternalMarginRight) + "," + Pt(tb.InternalMarginBottom) };
                W.TextBoxContent content = new W.TextBoxContent(Blocks(s, part));
                if (!(content.LastChild is W.Paragraph)) content.Append(new W.Paragraph());
                vt.Append(content);
                vs.Append(vt);
            }
            return new W.Picture(vs);
        }

        private static ImagePart AddImagePart(OpenXmlPart part, byte[] b)
        {
            PartTypeInfo type = ImagePartType.Png;
            if (b.Length > 44 && b[0] == 1 && b[1] == 0 && b[2] == 0 && b[3] == 0 && b[41] == (byte)'E' && b[42] == (byte)'M' && b[43] == (byte)'F') type = ImagePartType.Emf;
            else if (b.Length > 2 && b[0] == 0xFF && b[1] == 0xD8) type = ImagePartType.Jpeg;
            else if (b.Length > 2 && b[0] == (byte)'B' && b[1] == (byte)'M') type = ImagePartType.Bmp;
            else if (b.Length > 3 && b[0] == (byte)'G' && b[1] == (byte)'I' && b[2] == (byte)'F') type = ImagePartType.Gif;
            if (part is MainDocumentPart) return ((MainDocumentPart)part).AddImagePart(type);
            if (part is HeaderPart) return ((HeaderPart)part).AddImagePart(type);
            return ((FooterPart)part).AddImagePart(type);
        }
    }
}
