// Stand-in for the paid Aspose.Words library: the table nodes RS_Output builds (Table, Row, Cell and
// their formats). Written out to the .docx by DocxWriter.cs through DocumentFormat.OpenXml.
using System.Drawing;

namespace Aspose.Words.Tables
{
    public enum AutoFitBehavior { FixedColumnWidths }
    public enum TableAlignment { Left }
    public enum CellVerticalAlignment { Top, Center, Bottom }
    public enum CellMerge { None, First, Previous }

    public class Table : CompositeNode
    {
        public bool AllowAutoFit = true;
        public TableAlignment Alignment;
        public double LeftIndent, TopPadding, BottomPadding;
        public double LeftPadding = 5.4;
        internal bool bordersCleared = false;

        public Table(Document doc) : base(doc) { }

        public NodeCollection<Row> Rows { get { return new NodeCollection<Row>(this); } }

        /// <summary>
        /// Only fixed column widths are offered: the cell widths are kept as set.
        /// </summary>
        public void AutoFit(AutoFitBehavior behavior) { AllowAutoFit = false; }

        /// <summary>
        /// This only sets a flag, and every row's and cell's Borders keep their LineStyle; Aspose's
        /// ClearBorders removes the borders of the table and of all its cells.
        /// </summary>
        public void ClearBorders() { bordersCleared = true; }
    }

    public class RowFormat
    {
        public double Height;
        public HeightRule HeightRule = HeightRule.Auto;
        public BorderCollection Borders = new BorderCollection();
    }

    public class Row : CompositeNode
    {
        public RowFormat RowFormat = new RowFormat();
        public Row(Document doc) : base(doc) { }
        public NodeCollection<Cell> Cells { get { return new NodeCollection<Cell>(this); } }

        public override Node Clone(bool isCloneChildren)
        {
            Row r = (Row)base.Clone(isCloneChildren);
            r.RowFormat = new RowFormat { Height = RowFormat.Height, HeightRule = RowFormat.HeightRule, Borders = RowFormat.Borders.Copy() };
            return r;
        }
    }

    public class CellFormat
    {
        public double LeftPadding = 5.4, RightPadding = 5.4;
        public Shading Shading = new Shading();
        public double Width;
        public bool WrapText = true;
        public CellVerticalAlignment VerticalAlignment;
        public CellMerge HorizontalMerge, VerticalMerge;
        public BorderCollection Borders = new BorderCollection();

        internal CellFormat Copy()
        {
            CellFormat f = (CellFormat)MemberwiseClone();
            f.Shading = new Shading { BackgroundPatternColor = Shading.BackgroundPatternColor };
            f.Borders = Borders.Copy();
            return f;
        }
    }

    public class Cell : CompositeNode
    {
        public CellFormat CellFormat = new CellFormat();
        public Cell(Document doc) : base(doc) { }
        public NodeCollection<Paragraph> Paragraphs { get { return new NodeCollection<Paragraph>(this); } }
        public Paragraph FirstParagraph { get { return Paragraphs.Count > 0 ? Paragraphs[0] : null; } }

        public override Node Clone(bool isCloneChildren)
        {
            Cell c = (Cell)base.Clone(isCloneChildren);
            c.CellFormat = CellFormat.Copy();
            return c;
        }
    }
}
