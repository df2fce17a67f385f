/*
 * Holds one rectangle as public fields: position and size both as doubles and as ints, fill and
 * border colours, border thickness and two drawing flags.
 */
using System.Drawing;

namespace RS_Film {
	public class FilmRectangle {

		public bool DrawInBackGround;
		public bool ScaleRelative;

		public Color colorFill;
		
		public Color colorBorder;

		public double x;

		public double y;
		
		public double Width;
		
		public double Height;
		
		public int ix;
		
		public int iy;
		
		public int iWidth;

		public int iHeight;

		/// <summary>
		/// Width of the border line in pixels.
		/// </summary>
		public int thicknessBorder = 1;

		/// <summary>
		/// Sets only the double geometry, the colours and the flags; ix, iy, iWidth and iHeight
		/// stay 0 and thicknessBorder stays 1 until assigned.
		/// </summary>
		public FilmRectangle (double x, double y, double Width, double Height, Color colorFill, Color colorBorder, bool DrawInBackGround, bool ScaleRelative) {
			
			this.x = x;
			
			this.y = y;
			
			this.Width = Width;
			
			this.Height = Height;

			this.colorFill = colorFill;
			
			this.colorBorder = colorBorder;

			this.DrawInBackGround = DrawInBackGround;
			
			this.ScaleRelative = ScaleRelative;
		}
	}
}
