/*
 * Describes one curve: its name, colours, line thickness, draw flag and right-axis flag, plus a
 * checkbox bound to the draw flag and a tree node built on demand. createDrawObjects builds pens
 * from the colour settings. deleteDrawObjects_ disposes those pens and clears the fields, so a
 * later createDrawObjects builds fresh ones.
 */
namespace RS_Film
{
    using BranoRia;
    using TallaNia;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class TcurveFilm : C_Basic
    {
        public C_SimpleArrayList iy = new C_SimpleArrayList(kindSimpleArrayList.double_);
        public int index_dll;
        public int indexData = -1;
        public int indexDataLast = -1;
        public int indexFirstDraw = 1;
        public int KindResult;
        public int thickness = 3;
        public C_SimpleArrayList yVals = new C_SimpleArrayList(kindSimpleArrayList.double_);
        public double Val;
        public double yVal;
        public Color_N col = new Color_N(Color.Empty, "Color");
        public Color_N colTrace = new Color_N(Color.Empty, "Color trace");
        public bool drawOneValue = false;
        public Bool_N ScaleRightAxis = new Bool_N(false);
        public LinkedCheckBox checkboxS = new LinkedCheckBox();
        public bool CanTmpDraw = true;
        public Bool_N draw = new Bool_N("Draw", true);
        public String_N Name = new String_N("");
        public bool NewData = false;
        public Pen pen = null;
        public Pen penTrace = null;
        public bool redrawLast = false;
        public LinkedTreeNode TN = null;

        /// <summary>
        /// The checkbox is bound to draw, shows no text and is made square by copying its height
        /// into its width.
        /// </summary>
        public TcurveFilm()
        {
            this.checkboxS.Text = "";
            this.checkboxS.Set_Text = false;
            this.checkboxS.setData(this.draw);
            this.checkboxS.Width = this.checkboxS.Height;
            this.checkboxS.NotifyChanges = false;
        }

        /// <summary>
        /// Unlike the other constructor, this one leaves NotifyChanges unchanged. col_ and
        /// colTrace_ must be boxed Color values, or the casts throw.
        /// </summary>
        public TcurveFilm(object col_, object colTrace_, int thickness)
        {
            this.checkboxS.Text = "";
            this.checkboxS.Set_Text = false;
            this.col.Val = (Color) col_;
            this.colTrace.Val = (Color) colTrace_;
            this.thickness = thickness;
            this.checkboxS.Text = "";
            this.checkboxS.setData(this.draw);
            this.checkboxS.Width = this.checkboxS.Height;
        }

        /// <summary>
        /// Creates the tree node on the first call; later calls only update its text, so the same
        /// node object stays in use.
        /// </summary>
        public void actualizeTreeNode()
        {
            string text = SC_D.tr("Curve") + ": " + this.Name.s;
            if (this.TN == null)
            {
                this.TN = new LinkedTreeNode(text, this, 0, 0);
            }
            else
            {
                this.TN.Text = text;
            }
        }

        /// <summary>
        /// Each pen is built only while its field is null, so later changes to col, colTrace or
        /// thickness show only after deleteDrawObjects_ runs. The trace colour is opaque and
        /// brightened channel by channel through RGBmult.
        /// </summary>
        public void createDrawObjects()
        {
            if (this.pen == null)
            {
                this.pen = new Pen(this.col.Val, (float) this.thickness);
            }
            this.pen.LineJoin = LineJoin.Round;
            Color c = Color.FromArgb(0xff, this.RGBmult(this.colTrace.Val.R), this.RGBmult(this.colTrace.Val.G), this.RGBmult(this.colTrace.Val.B));
            if (this.penTrace == null)
            {
                this.penTrace = new Pen(c, (float) this.thickness);
            }
        }

        public void deleteDrawObjects_()
        {
            if (this.pen != null)
            {
                this.pen.Dispose();
            }
            if (this.penTrace != null)
            {
                this.penTrace.Dispose();
            }
            this.pen = null;
            this.penTrace = null;
        }

        /// <summary>
        /// Hands the name, both colours, the draw flag and the right-axis flag to the base class in
        /// that order.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            base.getObjects(new object[] { this.Name, this.col, this.colTrace, this.draw, this.ScaleRightAxis });
        }

        /// <summary>
        /// Zero is first raised to 10 so that black still brightens; the result is the channel
        /// times 1.25, capped at 250. For example, 0 gives 12, 100 gives 125 and 220 gives 250.
        /// </summary>
        private int RGBmult(int RGB)
        {
            if (RGB == 0)
            {
                RGB = 10;
            }
            return (int) Math.Min(250.0, (double) (RGB * 1.25));
        }
    }
}
