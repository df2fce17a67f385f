// Stand-in for the paid Aspose.Words library (not served by any package registry). It holds only the
// members that RS_Output (SC_Output, SCReport, Output_Table) calls, keeps the document as a small node
// tree and, on Save, writes it as a real .docx through DocumentFormat.OpenXml (see DocxWriter.cs).
// The stand-in needs no licence of its own: License.SetLicense only notes the file name.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Aspose.Words
{
    public abstract class Node
    {
        public Document Document;
        public CompositeNode ParentNode;

        protected Node(Document doc) { Document = doc; }

        /// <summary>
        /// A copy without parent; with isCloneChildren the children are copied too.
        /// </summary>
        public virtual Node Clone(bool isCloneChildren)
        {
            Node n = (Node)MemberwiseClone();
            n.ParentNode = null;
            return n;
        }
    }

    public class CompositeNode : Node, IEnumerable
    {
        internal List<Node> children = new List<Node>();

        protected CompositeNode(Document doc) : base(doc) { }

        public Node AppendChild(Node node)
        {
            if (node.ParentNode != null) node.ParentNode.children.Remove(node);
            node.ParentNode = this;
            children.Add(node);
            return node;
        }

        public void RemoveAllChildren()
        {
            foreach (Node n in children) n.ParentNode = null;
            children.Clear();
        }

        public IEnumerator GetEnumerator() { return children.GetEnumerator(); }

        public override Node Clone(bool isCloneChildren)
        {
            CompositeNode c = (CompositeNode)base.Clone(isCloneChildren);
            c.children = new List<Node>();
            if (isCloneChildren)
                foreach (Node n in children) c.AppendChild(n.Clone(true));
            return c;
        }
    }

    /// <summary>
    /// The children of one type of a node, in document order (Runs, Cells, Rows, Paragraphs).
    /// </summary>
    public class NodeCollection<T> : IEnumerable<T> where T : Node
    {
        private readonly CompositeNode parent;
        internal NodeCollection(CompositeNode parent) { this.parent = parent; }
        private List<T> items() { return parent.children.FindAll(n => n is T).ConvertAll(n => (T)n); }
        public int Count { get { return items().Count; } }
        public T this[int index] { get { return items()[index]; } }
        public void Clear()
        {
            foreach (T n in items()) { parent.children.Remove(n); n.ParentNode = null; }
        }
        public IEnumerator<T> GetEnumerator() { return items().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Document : CompositeNode
    {
        /// <summary>
        /// A new document here has no children, so FirstSection stays null until a Section is
        /// appended; Aspose's constructor instead starts the document with one section holding one
        /// paragraph.
        /// </summary>
        public Document() : base(null) { Document = this; }

        public Section FirstSection { get { return (Section)children.Find(n => n is Section); } }

        public void Save(string fileName) { DocxWriter.Save(this, fileName); }
    }

    public class DocumentBuilder
    {
        public Document Document;
        /// <summary>
        /// This builder only holds the document; Aspose's DocumentBuilder also keeps a cursor and
        /// offers write and insert methods, none of which exist in this stub.
        /// </summary>
        public DocumentBuilder(Document doc) { Document = doc; }
    }

    public class License
    {
        public string FileName;
        /// <summary>
        /// This only records the name; Aspose's SetLicense reads and checks the licence file and
        /// throws on a missing or invalid one, which this stub never does.
        /// </summary>
        public void SetLicense(string licenseName) { FileName = licenseName; }
    }

    public static class ConvertUtil
    {
        public static double MillimeterToPoint(double millimeters) { return millimeters * 72.0 / 25.4; }
    }

    public static class ControlChar
    {
        public const string PageBreak = "\f";
        public const string LineBreak = "\v";
    }

    public enum SectionStart { NewPage }
    public enum PaperSize { A4, Letter }
    public enum HeaderFooterType { HeaderPrimary, FooterPrimary }
    public enum ParagraphAlignment { Left, Center, Right }
    public enum LineSpacingRule { AtLeast, Exactly, Multiple }
    public enum HeightRule { AtLeast, Exactly, Auto }
    public enum LineStyle { None, Single }

    public class PageSetup
    {
        public SectionStart SectionStart;
        public PaperSize PaperSize = PaperSize.A4;
        public double LeftMargin = 72, RightMargin = 72, TopMargin = 72, BottomMargin = 72;
        public double HeaderDistance = 36, FooterDistance = 36;
    }

    public class Section : CompositeNode
    {
        public PageSetup PageSetup = new PageSetup();
        public HeaderFooterCollection HeadersFooters = new HeaderFooterCollection();
        public Section(Document doc) : base(doc) { }
    }

    public class Body : CompositeNode
    {
        public Body(Document doc) : base(doc) { }
    }

    public class HeaderFooter : CompositeNode
    {
        public HeaderFooterType HeaderFooterType;
        public HeaderFooter(Document doc, HeaderFooterType headerFooterType) : base(doc) { HeaderFooterType = headerFooterType; }
    }

    /// <summary>
    /// Headers and footers added here are not children of the section: they get no ParentNode, and
    /// a cloned section shares this same list, whereas in Aspose they are child nodes of the
    /// section.
    /// </summary>
    public class HeaderFooterCollection : List<HeaderFooter> { }

    public class Shading
    {
        public Color BackgroundPatternColor = Color.Empty;
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment Alignment;
        public Shading Shading = new Shading();
        public double SpaceBefore, SpaceAfter, LineSpacing = 12;
        public LineSpacingRule LineSpacingRule = LineSpacingRule.Multiple;

        internal ParagraphFormat Copy()
        {
            ParagraphFormat f = (ParagraphFormat)MemberwiseClone();
            f.Shading = new Shading { BackgroundPatternColor = Shading.BackgroundPatternColor };
            return f;
        }
    }

    public class Paragraph : CompositeNode
    {
        public ParagraphFormat ParagraphFormat = new ParagraphFormat();
        public Paragraph(Document doc) : base(doc) { }
        public NodeCollection<Run> Runs { get { return new NodeCollection<Run>(this); } }

        /// <summary>
        /// Adds a field with the given code (e.g. "PAGE") at the end of the paragraph.
        /// </summary>
        public Node AppendField(string fieldCode) { return AppendChild(new FieldNode(Document, fieldCode)); }

        public override Node Clone(bool isCloneChildren)
        {
            Paragraph p = (Paragraph)base.Clone(isCloneChildren);
            p.ParagraphFormat = ParagraphFormat.Copy();
            return p;
        }
    }

    internal class FieldNode : Node
    {
        public string Code;
        public FieldNode(Document doc, string code) : base(doc) { Code = code; }
    }

    public class Font
    {
        public string Name = "Arial";
        public double Size = 10;
        public Color Color = Color.Empty;
        public bool Bold, Italic;
        internal Font Copy() { return (Font)MemberwiseClone(); }
    }

    public class Run : Node
    {
        public string Text = "";
        public Font Font = new Font();
        public Run(Document doc) : base(doc) { }
        public Run(Document doc, string text) : base(doc) { Text = text; }

        public override Node Clone(bool isCloneChildren)
        {
            Run r = (Run)base.Clone(isCloneChildren);
            r.Font = Font.Copy();
            return r;
        }
    }

    public class Border
    {
        public LineStyle LineStyle = LineStyle.Single;
    }

    public class BorderCollection
    {
        public Border Top = new Border(), Bottom = new Border(), Left = new Border(), Right = new Border();
        public double LineWidth = 0.5;
        public Color Color = Color.Black;

        /// <summary>
        /// Setting it sets all four sides; reading gives the top side's style.
        /// </summary>
        public LineStyle LineStyle
        {
            get { return Top.LineStyle; }
            set { Top.LineStyle = Bottom.LineStyle = Left.LineStyle = Right.LineStyle = value; }
        }

        internal BorderCollection Copy()
        {
            BorderCollection b = (BorderCollection)MemberwiseClone();
            b.Top = new Border { LineStyle = Top.LineStyle }; b.Bottom = new Border { LineStyle = Bottom.LineStyle };
            b.Left = new Border { LineStyle = Left.LineStyle }; b.Right = new Border { LineStyle = Right.LineStyle };
            return b;
        }
    }
}
