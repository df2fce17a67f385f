/*
 * Describes a polygon placed at a position by a set of point offsets, and draws it through C_Draw
 * in one of several styles, chosen by which constructor built it. Every constructor first resets
 * the pen, the second colour and the brush, then calls init, which copies the offsets and sets the
 * position and the Width and Height extents. Only after init do the constructors assign the pen
 * and colours. Draw reads the pen, the two colours and the brush to choose which drawPolygon
 * overload to call.
 */
namespace BranoRia
{
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public class Output_Polygon : Output_Base
    {
        /// <summary>
        /// Point offsets measured from the position; init stores its own copy, so later changes to
        /// the caller's array do not alter the shape.
        /// </summary>
        private PointF[] dxy;
        private enumPen enpen;
        private Color color1;
        private Color color2;
        /// <summary>
        /// Fill brush; only the pen-plus-one-colour constructor creates it, and it stays null
        /// otherwise.
        /// </summary>
        private SolidBrush br;

        public Output_Polygon(double X, double Y, PointF[] dXY)
        {
            this.color2 = Color.Empty;
            this.enpen = enumPen.pNoPen;
            this.br = null;
            this.init(X, Y, dXY);
        }

        public Output_Polygon(double X, double Y, PointF[] dXY, enumPen enpen)
        {
            this.color2 = Color.Empty;
            this.enpen = enumPen.pNoPen;
            this.br = null;
            this.init(X, Y, dXY);
            // The pen is assigned after init, so init cannot overwrite it.
            this.enpen = enpen;
        }

        public Output_Polygon(double X, double Y, PointF[] dXY, Color color1, Color color2)
        {
            this.color2 = Color.Empty;
            this.enpen = enumPen.pNoPen;
            this.br = null;
            this.init(X, Y, dXY);
            this.color1 = color1;
            this.color2 = color2;
        }

        public Output_Polygon(double X, double Y, PointF[] dXY, enumPen enpen, Color color1)
        {
            this.color2 = Color.Empty;
            this.enpen = enumPen.pNoPen;
            this.br = null;
            this.init(X, Y, dXY);
            this.color1 = color1;
            this.enpen = enpen;
            // Clearing color2 here keeps this object in the one-colour brush case of Draw.
            this.color2 = Color.Empty;
            this.br = new SolidBrush(color1);
        }

        public override void Draw(C_Draw drawer)
        {
            // Pen plus one colour: draw with the brush made in the constructor.
            if ((this.enpen != enumPen.pNoPen) && ((this.color1 != Color.Empty) & (this.color2 == Color.Empty)))
            {
                drawer.drawPolygon(this.XGlob, this.YGlob, this.dxy, this.Height, this.enpen, this.br);
            }
            // This test is not chained to the one above, so an object with a pen and one colour
            // fails it and goes on to the pen-only call below as well.
            if (((this.enpen != enumPen.pNoPen) && ((this.color1 != Color.Empty) & (this.color2 != Color.Empty))))
            {
                drawer.drawPolygon(this.XGlob, this.YGlob, this.dxy, this.Height, this.Width, this.enpen, this.color1, this.color2);
            }
            else if (this.enpen != enumPen.pNoPen)
            {
                drawer.drawPolygon(this.XGlob, this.YGlob, this.dxy, this.Height, this.enpen);
            }
            else if ((this.color1 != Color.Empty) & (this.color2 != Color.Empty))
            {
                drawer.drawPolygon(this.XGlob, this.YGlob, this.dxy, this.Height, this.Width, this.color1, this.color2);
            }
        }

        public void init(double X, double Y, PointF[] dXY)
        {
            this.dxy = (PointF[])dXY.Clone();
            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            this.dYTop = 0.0;
            // The first point seeds the minimum and maximum search, so dXY must hold at least one
            // point or indexing it throws.
            float y = dXY[0].Y;
            float height = y;
            float x = dXY[0].X;
            float num4 = x;
            foreach (PointF tf in dXY)
            {
                if (tf.Y < y)
                {
                    y = tf.Y;
                }
                if (tf.Y > height)
                {
                    height = tf.Y;
                }
                if (tf.X < x)
                {
                    x = tf.X;
                }
                if (tf.X > num4)
                {
                    num4 = tf.X;
                }
            }
            // Height and Width run from the position to the largest offsets, as the drawer's box
            // starts at the position. Example: offset Y values 0..5 give Height 5 at any position.
            this.Height = height;
            this.Width = num4;
        }
    }
}
