// Stand-in for the paid Aspose.Words library: the shapes RS_Output places on the page (text boxes
// and pictures, absolutely positioned). Written out to the .docx by DocxWriter.cs through
// DocumentFormat.OpenXml.
using System.Drawing;

namespace Aspose.Words.Drawing
{
    public enum ShapeType { TextBox, Image }
    public enum RelativeHorizontalPosition { Page }
    public enum RelativeVerticalPosition { Page }
    public enum WrapType { Tight }
    public enum VerticalAlignment { Top, Center, Bottom }
    public enum HorizontalAlignment { Left, Center, Right }

    public class TextBox
    {
        public double InternalMarginBottom, InternalMarginLeft, InternalMarginRight, InternalMarginTop;
    }

    public class ImageData
    {
        public byte[] ImageBytes;
    }

    public class Shape : CompositeNode
    {
        public ShapeType ShapeType;
        public RelativeHorizontalPosition RelativeHorizontalPosition;
        public RelativeVerticalPosition RelativeVerticalPosition;
        public double Left, Top, Width, Height;
        public WrapType WrapType;
        public double DistanceTop, DistanceBottom, DistanceLeft, DistanceRight;
        public TextBox TextBox = new TextBox();
        public ImageData ImageData = new ImageData();
        public bool Filled = true, Stroked = true;
        public Color FillColor = Color.White;

        public Shape(Document doc, ShapeType shapeType) : base(doc) { ShapeType = shapeType; }
    }
}
