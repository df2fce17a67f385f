/*
 * Defines the printable output elements (dimension chains, figures, groups, grouped text, images,
 * lines, polygons and rectangles) and the topic that lays them out onto pages. Every element keeps
 * a local position (X, Y, dYTop) and a page position (XGlob, YGlob), and Draw always works from
 * the page position. TOutputTopic.OrganizeOutput walks its element list in order, works out how
 * much connected content follows each element, and either calls the element's Organize or drops it
 * straight onto the current page's draw list. Output_Group.setChildrenXY pushes coordinates down
 * the tree of groups and briefly swaps the shared SC_Output.OP.yGlob while it organizes nested
 * tables. Word export branches on the SC_Output flags coASPOSE and coExportingGroup.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using BranoRia;
using TallaNia;

using SD = BranoRia.SC_D;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting;

namespace RS_Output
{
    /// <summary>
    /// Chain of adjacent dimension segments along one axis, with a tick at each boundary and a
    /// label centred over each segment.
    /// </summary>
    public class Output_Dimension : Output_Base
    {
        /// <summary>
        /// Segment lengths in order. Draw reads sdims[i] for every entry here, so sdims needs at
        /// least as many labels as dist has lengths.
        /// </summary>
        private double[] dist;
        private string[] sdims;
        /// <summary>
        /// Each tick runs this far to both sides of the dimension line.
        /// </summary>
        private double LengthHalfThick;

        /// <summary>
        /// True lays the chain along X, false along Y.
        /// </summary>
        bool coHorizontal;
        public Output_Dimension(bool coHorizontal, double Xline, double Yline, double LengthHalfThick,
                                                           double[] dist, string[] sdims)
        {
            this.coHorizontal = coHorizontal;
            this.X = Xline;
            this.XGlob = Xline;
            this.Y = Yline;
            dYTop = 0;
            this.LengthHalfThick = LengthHalfThick;
            this.dist = (double[])dist.Clone();
            this.sdims = (string[])sdims.Clone();

            // The overall length is the sum of the segments. For example, dist {2, 3} gives 5. A
            // vertical chain moves that total into Height and uses the tick span 2*LengthHalfThick
            // as Width.
            Width = 0;
            for (int i = 0; i < dist.Length; i++)
                Width += dist[i];

            if (coHorizontal)
                Height = 2 * LengthHalfThick;
            else
            {
                Height = Width;
                Width = 2 * LengthHalfThick;
            }
        }


        public override void Draw(C_Draw drawer)
        {
            // X_ is the running offset from the start of the line. X2 is the absolute start of the
            // current segment and is used to centre its label.
            double X_ = 0;
            double X2 = XGlob;

            if (coHorizontal)
            {
                drawer.Line(XGlob, YGlob, XGlob + Width, YGlob);
                for (int i = 0; i < dist.Length; i++)
                {
                    // Tick at the start of segment i. With XGlob 1 and dist {2, 3}, ticks fall at
                    // 1 and 3 and labels at 2 and 4.5, and the closing tick below lands at 6.
                    drawer.Line(XGlob + X_, YGlob - LengthHalfThick, XGlob + X_, YGlob + LengthHalfThick);
                    X_ += dist[i];
                    drawer.Text(X2 + 0.5 * dist[i], YGlob - 0.05, 0, (string)sdims[i], 1, 2);
                    X2 = X_ + XGlob;
                }
                // Closing tick at the end of the last segment, so n segments get n+1 ticks. With
                // empty dist only a single tick at the start is drawn.
                drawer.Line(XGlob + X_, YGlob - LengthHalfThick, XGlob + X_, YGlob + LengthHalfThick);
            }
            else
            {
                // Vertical labels sit one text height of font f20A to the left of the line.
                double txthgt = drawer.TextHeight_cm("1", enumFont.f20A);
                // In the vertical case X2 tracks Y positions instead of X.
                X2 = YGlob;
                drawer.Line(XGlob, YGlob, XGlob, YGlob + Height);
                for (int i = 0; i < dist.Length; i++)
                {
                    drawer.Line(XGlob - LengthHalfThick, YGlob + X_, XGlob + LengthHalfThick, YGlob + X_);
                    X_ += dist[i];
                    drawer.Text_VrticalUpward(XGlob - txthgt, X2 + 0.5 * dist[i], 0, sdims[i], enumFont.f20A);
                    X2 = X_ + YGlob;
                }
                drawer.Line(XGlob - LengthHalfThick, YGlob + X_, XGlob + LengthHalfThick, YGlob + X_);
            }
        }

    }


    //  Each object is a child of Output_Base class
    public class Output_Figure : Output_Base
    {
        /// <summary>
        /// Selects the shape. Draw handles only 1, a circle with dd[0] as its size argument; any
        /// other value draws nothing.
        /// </summary>
        private int typeFigure;    // 1,..
        private double[] dd;
        private enumPen enpen = enumPen.p025Black;

        public Output_Figure(int typeFigure, double X, double Y, params double[] dd)
        {
            init(typeFigure, X, Y, dd);
        }

        /// <summary>
        /// Public, so an existing figure can be re-initialised. The parameters are cloned, and
        /// XGlob starts equal to X until the element is organized.
        /// </summary>
        public void init(int typeFigure, double X, double Y, params double[] dd)
        {
            this.typeFigure = typeFigure;
            this.X = X;
            this.XGlob = this.X;
            this.Y = Y;
            this.dYTop = 0;
            this.dd = (double[])dd.Clone();
        }

        public override void Draw(C_Draw drawer)
        {

            if (typeFigure == 1)
                drawer.Circle(XGlob, YGlob, dd[0], enpen);


        }
    }


    /// <summary>
    /// Container whose children are positioned relative to the group and drawn or exported with it.
    /// </summary>
    public class Output_Group : Output_Base
    {
        /// <summary>
        /// When true under ASPOSE export, the whole group goes out as one boxed object rather than
        /// child by child.
        /// </summary>
        public bool coExportAsGraphics = false;
        /// <summary>
        /// Every entry is cast to Output_Base when iterated, so anything else placed here throws
        /// InvalidCastException.
        /// </summary>
        public ArrayList ListEl = new ArrayList();

        /// <summary>
        /// Added only when children are placed in local coordinates.
        /// </summary>
        public double offsetTop_cm = 0;
        public double offsetLeft_cm = 0;


        /// <summary>
        /// Y stays 0, so vertical placement comes from dYTop. Width and Height start at 10.
        /// </summary>
        public Output_Group(double x, double dYTop, bool ConnectWithNext)
        {
            this.X = x;
            this.Y = 0;//Ytop
            this.dYTop = dYTop;
            Width = 10;
            Height = 10;
            this.ConnectWithNext = ConnectWithNext;
        }

        /// <summary>
        /// In global mode children get page coordinates from this group's XGlob and YGlob. In local
        /// mode they get coordinates inside the group plus a 0.025 margin and the offsets. It
        /// recurses into nested groups, passing itself as their parent.
        /// </summary>
        public void setChildrenXY(bool coToGlobal, Output_Group OUparent)
        {     //jest to opóźnienie obliczania XGlob i YGlob zgodniejsze z modelem, ewentualnie można XGlob i YGlob pozostawić puste i zastosować dodatkową odp
            foreach (Output_Base a in ListEl)
            {

                if (coToGlobal)
                {
                    // Report children take only the group's page X and ignore their own X and Y,
                    // so they start at the group's left edge.
                    if (a is Output_Report)
                    {
                        a.XGlob = this.XGlob;
                        a.YGlob = this.YGlob + a.dYTop;
                    }
                    else
                    {
                        a.XGlob = XGlob + a.X;
                        a.YGlob = YGlob + a.Y + a.dYTop;
                    }
                }
                else  //to Local - child objects XGlob and YGlob are relative (offseted) against already drawed
                {
                    // For example, a child at X 1 with offsetLeft_cm 0 gets XGlob 1.025.
                    a.XGlob = a.X + 0.025 + offsetLeft_cm;
                    a.YGlob = a.Y + 0.025 + offsetTop_cm;

                    // Top-level calls pass null, so direct children stay relative to the group.
                    // Deeper levels also add this group's and the parent's X and Y.
                    if (OUparent != null)
                    {
                        a.XGlob += this.X + OUparent.X;
                        a.YGlob += this.Y + OUparent.Y;
                    }
                }

                // Recursion runs after this child's own XGlob and YGlob are set, because the
                // nested group reads them.
                if (a is Output_Group) (a as Output_Group).setChildrenXY(coToGlobal, this);

                if (a is Output_Table)
                {
                    // Organize on a table reads the shared OP.yGlob, so it is pointed at the
                    // table's position and restored afterwards to keep the caller's running page
                    // position intact.
                    double temp_yglob = SC_Output.OP.yGlob;
                    SC_Output.OP.yGlob = YGlob + a.Y + a.dYTop;
                    (a as Output_Table).Organize(SC_Output.OP.coPaginated, 0, SC_Output.OP);
                    SC_Output.OP.yGlob = temp_yglob;
                }
            }
        }

        /// <summary>
        /// Children are placed after the base Organize call, since setChildrenXY reads this group's
        /// own XGlob and YGlob.
        /// </summary>
        public override void Organize(bool paginated, double Onext,
                                      C_OutputPredefined OutputPredefined)
        {
            base.Organize(paginated, Onext, OutputPredefined);
            setChildrenXY(true, null);

        }

        public override void Draw(C_Draw drawer)
        {
            // The whole group is skipped unless its span, including dYTop, is in range. Exporting
            // bypasses that check.
            if (drawer.InRange(YGlob, YGlob + Height + dYTop) || SC_Output.coExporting)
                foreach (Output_Base el in ListEl)
                {
                    el.Draw(drawer);
                }

        }


        /// <summary>
        /// Groups add nothing to Excel output.
        /// </summary>
        public override void ExportExcel(ref int nrRow, ref int nrCol)
        {
        }

       
        public override void ExportWord()
        {    //Group often must be grouped to one objects png
            bool oldGroup = !SC_Output.coExportingGroup;

            if (SC_Output.coASPOSE)
            {
                if (this.coExportAsGraphics == true)
                {
                    // Children switch to group-relative positions only while the box is built. The
                    // call after it restores page positions so later drawing still lines up.
                    setChildrenXY(false, null);             //ustaw wyliczone pozycje obiektow wzgledem grupy
                    SC_Output.addObjectInBox(this);

                    setChildrenXY(true, null);//back to global
                }
                else
                {
                    // Flags group export while each child exports itself with offsets zeroed
                    // first. The flag is cleared afterwards.
                    SC_Output.coExportingGroup = true;
                    foreach (Output_Base el in ListEl)
                    {
                        SC_Output.ZeroOffsets();
                        el.ExportWord();
                    }
                    SC_Output.coExportingGroup = false;
                }
            }
            else
                SC_Output.coExportingGroup = false;
        }
    }

    /// <summary>
    /// Several strings drawn at per-string offsets scaled by wspX and wspY from one origin.
    /// </summary>
    public class Output_GroupText : Output_Base
    {
        // part of output of EOS-type with args X, [X,Y,Xo,Yo], left_up corner = starting point of text

        private string[] ss;
        /// <summary>
        /// Row i holds the X offset (column 0) and Y offset (column 1) of string i. It needs at
        /// least one row per string.
        /// </summary>
        private double[,] xy;
        private int AlignX;
        private int AlignY;
        private enumFont enFont;
        private bool[] isSpecialText;
        private int dim;
        private double wspX;
        private double wspY;

        public Output_GroupText(object[] SimplesArray, double[,] xy, double wspX, double wspY, int AlignX, int AlignY, enumFont enFont)
        {
            this.wspX = wspX;
            this.wspY = wspY;

            dYTop = 0;
            Height = 0;
            // Height becomes the largest unscaled Y offset plus 0.5. For example, offsets 0 and
            // 1.2 give 1.7. It starts at 0, so negative offsets never reduce it.
            dim = SimplesArray.Length;
            ss = new string[dim];
            isSpecialText = new bool[dim];
            for (int i = 0; i < dim; i++)
            {
                ss[i] = SC_D.SimpleObjectToString(SimplesArray[i]);
                // The special-text check is done once here rather than on every draw.
                isSpecialText[i] = C_Draw.isSpecialText(ss[i]);
                if (xy[i, 1] > Height) Height = xy[i, 1];
            }

            this.xy = (double[,])xy.Clone();
            this.AlignX = AlignX;
            this.AlignY = AlignY;
            this.enFont = enFont;
            Height += 0.5;
        }



        /// <summary>
        /// Special text goes through TextSpecial with fixed arguments and ignores AlignY. Plain
        /// text uses both alignments.
        /// </summary>
        private void drawText_(double x_, double y_, string s, bool isSpecialText_, C_Draw drawer)
        {
            if (isSpecialText_)
            {
                drawer.TextSpecial(x_, y_, 0.5, 0, s, enFont, AlignX, 0.38);
            }
            else
                drawer.Text(x_, y_, 0.5, s, AlignX, AlignY, enFont);
        }

        public override void Draw(C_Draw drawer)
        {
            for (int i = 0; i < dim; i++)
            {
                // Position = origin + offset × scale. For example, XGlob 2, offset 3 and wspX 0.5
                // give x 3.5.
                drawText_(XGlob + xy[i, 0] * wspX, YGlob + xy[i, 1] * wspY, ss[i], isSpecialText[i], drawer);
            }
        }
    }

    public class Output_Image : Output_Base
    {
        /// <summary>
        /// Fitted image size inside the box, filled by ScaleImage.
        /// </summary>
        public double WidthImage;
        public double HeightImage;
        public Image img;
        public object oAdditional = null;

        public Output_Image(double X, double Y, double dYTop, double Width, double Height, Image img)
        {
            this.img = img;
            init(X, Y, dYTop, Width, Height);
        }

        private void init(double X, double Y, double dYTop, double Width, double Height)
        {
            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            this.dYTop = dYTop;
            // If either requested size is below 0.0001, the box takes the image's
            // PhysicalDimension divided by 1000. In that case img must not be null.
            if (Width < 0.0001 || Height < 0.0001)
            {
                this.Width = img.PhysicalDimension.Width / 1000;
                this.Height = img.PhysicalDimension.Height / 1000;
            }
            else
            {
                this.Width = Width;
                this.Height = Height;
            }
        }

        /// <summary>
        /// Fits the image into the box shrunk by 0.05 in each direction. A null image returns early
        /// and leaves the previous fitted size.
        /// </summary>
        public void ScaleImage()
        {
            if (img == null) return;

            double ratio_;
            SD.CalcImageDimensionRectangle(Width - 0.05, Height - 0.05, img.Width, img.Height, out WidthImage, out HeightImage, out ratio_);
        }

        public override void Draw(C_Draw drawer)
        {
            // Images outside the visible range are skipped before any scaling work.
            if (!drawer.InRange(YGlob, YGlob + Height))
                return;

            ScaleImage();
            // The fitted image is centred in its box.
            drawer.drawImage(XGlob + .5 * (Width - WidthImage), YGlob + .5 * (Height - HeightImage), WidthImage, HeightImage, img);
            if (codrawRect) drawer.Rectangle(XGlob, YGlob, Width, Height);
        }


        public override void ExportWord()
        {
            if (SC_Output.coASPOSE)
            {
                // Rescaled first so the exported box uses the current fitted size.
                ScaleImage();
                SC_Output.addObjectInBox(this);

            }
        }
    }

    /// <summary>
    /// Width and Height hold the line's dX and dY, so either may be negative.
    /// </summary>
    public class Output_Line : Output_Base   // lines rcu for example
    {
        // --  oX, Y - starting points
        // --  any object

        private enumPen enpen = enumPen.p025Black;

        public Output_Line(double X, double Y, double dX, double dY)
        {
            init(X, Y, dX, dY);
        }
        public Output_Line(double X, double Y, double dX, double dY, enumPen enpen)
        {
            init(X, Y, dX, dY);
            this.enpen = enpen;
        }

        public void init(double X, double Y, double dX, double dY)
        {
            this.X = X; this.XGlob = X;
            this.Y = Y;
            dYTop = 0;
            this.Width = dX;
            this.Height = dY;
        }

        public override void Draw(C_Draw drawer)
        {
            drawer.Line(XGlob, YGlob, XGlob + Width, YGlob + Height, enpen);
        }

    }

    /// <summary>
    /// Named output topic with a user heading, a footnote and the ordered elements to lay out.
    /// </summary>
    public class TOutputTopic : C_Output_Item
    {
        public string name;
        public string sHeading;   // nadpis użytkownika
        public string sFootnote;  // nadpis użytkownika    //zastépuje kolumnę Notes w OutGroup
        public int NrOutput;
        public int typeHeading = 0;
        public ArrayList ListEl = new ArrayList();

        public TOutputTopic(int Nr, string name, string sHeading, string sFootnote, int typeHeading)
        {
            this.NrOutput = Nr;
            this.name = name;
            this.sHeading = sHeading;
            this.sFootnote = sFootnote;
            this.typeHeading = typeHeading;
        }

        public override int getNrOutput()
        {
            return NrOutput;
        }


        public override string ToString()
        {
            return name;
        }


        /// <summary>
        /// A page is created when paginating or when none exists yet. Each element is then either
        /// organized with the height of the connected content that follows it, or placed directly
        /// at OutputPredefined.yGlob.
        /// </summary>
        public void OrganizeOutput(bool paginated, bool coOrganizePositionOutputObjects,
                                  C_OutputPredefined OutputPredefined)
        {

            if (ListEl.Count > 0)
            {
                if (paginated || OutputPredefined.listPages.Count == 0) OutputPredefined.CreatePage();

                Output_Base a, b;

                double onext;
                double odh;
                bool wsp;

                for (int i = 0; i < ListEl.Count; i++)
                {
                    a = (Output_Base)ListEl[i];

                    onext = 0;
                    wsp = a.ConnectWithNext;
                    // onext sums dYTop + Height of the following elements while each keeps
                    // ConnectWithNext and the total stays under YmaxControlNexPageCm. For example,
                    // following heights 3 and 4 with a limit of 6 give onext 3. The first element
                    // without the flag ends the sum without being counted.
                    if (wsp)
                    {
                        for (int j = i + 1; j < ListEl.Count; j++)
                        {
                            b = (Output_Base)ListEl[j];
                            wsp = wsp && b.ConnectWithNext;
                            if (wsp)
                            {
                                odh = b.dYTop + b.Height;
                                if (onext + odh < SC_Output.OP.paper.YmaxControlNexPageCm) onext += odh;
                                else wsp = false;
                            }
                        }

                    }

                    // Without organizing, only YGlob is set, and the element is added to the
                    // current page as it is.
                    if (coOrganizePositionOutputObjects) a.Organize(paginated, onext, OutputPredefined);
                    else
                    {
                        a.YGlob = a.Y + OutputPredefined.yGlob;
                        OutputPredefined.actPage.listDraw.Add(a as Output_Base);
                    }

                }

            }
        }
    }

    /// <summary>
    /// Elements queued for drawing on one page.
    /// </summary>
    public class TOutputPage
    {
        public ArrayList listDraw = new ArrayList();
    }

    public class Output_Polygon : Output_Base  // lines rcu for example
    {
        // --  oX, Y - starting points
        // --  any object

        private PointF[] dxy;

        /// <summary>
        /// Points are offsets from X, Y, and at least one is required. Height and Width are the
        /// largest Y and X offsets measured from the origin, so points with negative offsets do not
        /// enlarge them.
        /// </summary>
        public void init(double X, double Y, PointF[] dXY)
        {
            this.dxy = (PointF[])dXY.Clone();
            this.X = X; this.XGlob = X;
            this.Y = Y;
            dYTop = 0.0;
            float min = dXY[0].Y;
            float max = min;
            float minx = dXY[0].X;
            float maxx = minx;
            foreach (PointF a in dXY)
            {
                if (a.Y < min) min = a.Y;
                if (a.Y > max) max = a.Y;
                if (a.X < minx) minx = a.X;
                if (a.X > maxx) maxx = a.X;
            }
            Height = max;
            Width = maxx;
        }



        /// <summary>
        /// The constructor used sets these style fields, which in turn pick the drawPolygon
        /// overload in Draw.
        /// </summary>
        private Color color1;
        private Color color2 = Color.Empty;
        private enumPen enpen = enumPen.pNoPen;
        private SolidBrush br = null;
        public Output_Polygon(double X, double Y, PointF[] dXY)
        {
            init(X, Y, dXY);
        }
        public Output_Polygon(double X, double Y, PointF[] dXY, enumPen enpen)
        {
            init(X, Y, dXY);
            this.enpen = enpen;
        }
        public Output_Polygon(double X, double Y, PointF[] dXY, Color color1, Color color2)
        {
            init(X, Y, dXY);
            this.color1 = color1;
            this.color2 = color2;
        }
        public Output_Polygon(double X, double Y, PointF[] dXY, enumPen enpen, Color color1)
        {
            init(X, Y, dXY);
            this.color1 = color1;
            this.enpen = enpen;
            this.color2 = Color.Empty;
            br = new SolidBrush(color1);
        }
        /// <summary>
        /// The first check and the following chain are independent. With a pen and only color1,
        /// both the brush fill and the pen-only outline are drawn. With a pen and two colours, the
        /// pen and colour overload runs. With two colours and no pen, the colour-only overload
        /// runs. With no pen and only color1, nothing is drawn.
        /// </summary>
        public override void Draw(C_Draw drawer)
        {
            if (enpen != enumPen.pNoPen && color1 != Color.Empty & color2 == Color.Empty)
                drawer.drawPolygon(XGlob, YGlob, this.dxy, Height, enpen, br);
            if (enpen != enumPen.pNoPen && color1 != Color.Empty & color2 != Color.Empty)
                drawer.drawPolygon(XGlob, YGlob, this.dxy, Height, Width, enpen, color1, color2);
            else
                if (enpen != enumPen.pNoPen)
                drawer.drawPolygon(XGlob, YGlob, this.dxy, Height, enpen);
            else
                if (color1 != Color.Empty & color2 != Color.Empty)
                drawer.drawPolygon(XGlob, YGlob, this.dxy, Height, Width, color1, color2);
        }
    }


    /// <summary>
    /// Outline-only rectangle placed at X, Y with the given size.
    /// </summary>
    public class Output_Rectangle : Output_Base  // rectangle with no color
    {
        // arguments:  oX, Y, dx, dy
        public Output_Rectangle(double X, double Y, double Width, double Height)
        {
            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            dYTop = 0.0;
            this.Width = Width;
            this.Height = Height;
        }

        public override void Draw(C_Draw drawer)
        {
            drawer.Rectangle(XGlob, YGlob, Width, Height);
        }

        /// <summary>
        /// Produces no Word output in either branch.
        /// </summary>
        public override void ExportWord()
        {
            if (SC_Output.coASPOSE)
            {
            }

        }
    }

    /// <summary>
    /// Filled rectangle, optionally with a black outline.
    /// </summary>
    public class Output_RectangleColor : Output_Rectangle  // colored rectangle
    {
        // -- oX, Y, W, H, color
        // -- line - black line is drawn

        private Color color;
        private bool Line;



        public Output_RectangleColor(double X, double Y, double Width, double Height, Color color, bool Line)
            : base(X, Y, Width, Height)
        {
            this.color = color;
            this.Line = Line;
        }

        public override void Draw(C_Draw drawer)
        {
            // The brush is created and disposed on each draw. Filling comes before the outline so
            // the outline stays visible.
            SolidBrush brush = new SolidBrush(color);
            drawer.FillRectangle(XGlob, YGlob, Width, Height, brush);
            brush.Dispose();

            if (Line) drawer.Rectangle(XGlob, YGlob, Width, Height);

        }

        /// <summary>
        /// Produces no Word output in either branch.
        /// </summary>
        public override void ExportWord()
        {
            if (SC_Output.coASPOSE)
            {
            }
        }

    }

}
