/*
 * Holds a drawing rectangle as x, y, width and height, plus right and bottom edges that setData
 * keeps in step with them. Subclasses override draw to paint into a Graphics. The static fields,
 * such as font, the scale factors and stringFormat, are shared by every instance.
 */
namespace RS_Film
{
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public class C_FilmBaseDraw
    {
        public double height;
        public static int indexData = 0;
        public static Font font = null;
        public static double fontHeight;
        public static object oData = null;
        public static double scaleX = 1.0;
        public static double scaleY = 1.0;
        public static double ScaleMaxVal_SI;
        public static double ScaleMinVal_SI;
        public static StringFormat stringFormat = new StringFormat();
        public double width;
        public double x;
        public double xRight;
        public double y;
        public double yBottom;

        public C_FilmBaseDraw()
        {
        }

        public C_FilmBaseDraw(double x, double y, double width, double height)
        {
            this.setData(x, y, width, height);
        }

        public C_FilmBaseDraw(C_FilmBaseDraw cbd)
        {
            this.setData(cbd);
        }

        /// <summary>
        /// Does nothing here, so a plain C_FilmBaseDraw in a drawing list paints nothing.
        /// </summary>
        public virtual void draw(Graphics g)
        {
        }

        /// <summary>
        /// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2, with no rounding.
        /// </summary>
        public int ix(double xx) => 
            ((int) xx);

        public int iy(double yy) => 
            ((int) yy);

        /// <summary>
        /// Places the target inside this rectangle using fractions of this rectangle's size. For
        /// example, x=10, width=200, partX=0.25 and partWidth=0.5 give the target x=60, width=100
        /// and xRight=160.
        /// </summary>
        public void setCoordinatesRelative(C_FilmBaseDraw cbd_target, double partX, double partY, double partWidth, double partHeight)
        {
            cbd_target.x = this.x + (partX * this.width);
            cbd_target.y = this.y + (partY * this.height);
            cbd_target.width = this.width * partWidth;
            cbd_target.height = this.height * partHeight;
            cbd_target.xRight = cbd_target.x + cbd_target.width;
            cbd_target.yBottom = cbd_target.y + cbd_target.height;
        }

        public void setData(double x, double y, double width, double height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.xRight = x + width;
            this.yBottom = y + height;
        }

        /// <summary>
        /// Copies xRight and yBottom as stored instead of recomputing them, so the copy matches the
        /// source exactly.
        /// </summary>
        public void setData(C_FilmBaseDraw cbd)
        {
            this.x = cbd.x;
            this.y = cbd.y;
            this.width = cbd.width;
            this.height = cbd.height;
            this.xRight = cbd.xRight;
            this.yBottom = cbd.yBottom;
        }
    }
}
