/*
 * Converts centimetre positions on a paper page into integer pixel positions on a GDI+ Graphics,
 * and draws lines, text, rectangles, circles, pies, images and polygons only when their vertical
 * span lies near a visible band. initGraph must run first: it sets the Graphics, the pixels-per-cm
 * scale and the origins that iX, iY and iXY use. Fonts and pens are built on first use at the
 * scale in force then, and kept until EndGraph frees them. Every range check also raises YmaxGlob,
 * so after a pass it holds the lowest y reached. A small markup ('~' for lines, '|' for segments,
 * '^', '`' and '#' prefixes) drives raised, lowered and Symbol-font text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BranoRia
{
	public class C_Draw
	{
		/// <summary>
		/// Indexed by the integer HorAlign/VertAlign arguments: 0 is Near, 1 is Center, 2 is Far.
		/// Any other value throws IndexOutOfRangeException.
		/// </summary>
		public static StringAlignment[] StringAlignments = new StringAlignment[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };

		private paperCm paper;
		/// <summary>
		/// Largest y in cm passed to InRange since initGraph, including items that were culled and
		/// not drawn.
		/// </summary>
		public double YmaxGlob=0;

		/// <summary>
		/// Null until initGraph sets it, so every drawing or measuring call before then fails.
		/// </summary>
		private Graphics G = null;
		/// <summary>
		/// Pixels per cm, set as WidthScaled / paper width. It stays -1 until initGraph runs, and
		/// XY treats any value that is not positive as no scale.
		/// </summary>
		private double scale = -1;

		/// <summary>
		/// Visible band in cm. InRange widens it by 10 cm on each side before testing.
		/// </summary>
		private double YtopVisible, YbottomVisible;

		/// <summary>
		/// Pixel offsets added after scaling, unlike the cm origins below, which are subtracted
		/// before scaling.
		/// </summary>
		private int iXoffset = 0, iYoffset=0;
		private double dYTopPrinter=0.0, dXLeftPrinter=0.0, dYTopCm=0.0, dXLeftCm=0.0;

		/// <summary>
		/// Shared by all text calls. Each call overwrites both alignments first, so none depends on
		/// what an earlier call left.
		/// </summary>
		private StringFormat sFormat = new StringFormat();

		private enumFont enfontDefault = enumFont.f20A;

		/// <summary>
		/// Slots are indexed by the enum's integer value. An enum value at or past the array length
		/// would throw.
		/// </summary>
		private Font[] fonts = new Font[18];
		private Pen[] pens = new Pen[10];

		private double WidthScaled=0;
		
		/// <summary>
		/// Clamp for scaled coordinates, ±(2^29−1) = ±536870911. It keeps the int cast in iX and iY
		/// from overflowing for points far off the page.
		/// </summary>
		private double dMaxInt=Math.Pow(2,29)-1, dMinInt=-(Math.Pow(2,29)-1);
				
		/// <summary>
		/// Slots start empty and are filled lazily by font() and pen().
		/// </summary>
		public C_Draw()
		{
			for (int i=0; i<fonts.Length; i++) fonts[i]=null;
			for (int i=0; i<pens.Length; i++) pens[i]=null;		
		}
		
		/// <summary>
		/// When the object is collected, releases any cached fonts and pens and the shared
		/// StringFormat.
		/// </summary>
		~C_Draw()
		{			
			diposeFontsPens();
			sFormat.Dispose();
		}
		
		/// <summary>
		/// Example: WidthScaled 800 px on a 20 cm page gives a scale of 40 px per cm. On screen the
		/// left origin is -leftMargin, so with no scroll or offset X = 1 maps to 40·(1+2.5) = 140
		/// px for a 2.5 cm margin. X is therefore measured from the left margin. For printer output
		/// the origin is also shifted by the printable area's top and left.
		/// </summary>
		public void initGraph(Graphics G, double WidthScaled, paperCm paper, int iXoffset, int iYoffset, double dYscrollTopCm, double dXscrollLeftCm, double HeightVisibleCm, bool PrinterOutput)
		{
			this.G=G;
			this.WidthScaled=WidthScaled;
			this.paper=paper;
			
			this.iXoffset=iXoffset;
			this.iYoffset=iYoffset;
			dYTopCm=dYscrollTopCm;
			dXLeftCm=dXscrollLeftCm;

			YtopVisible=dYscrollTopCm;
			YbottomVisible=dYscrollTopCm+HeightVisibleCm;			
	
			scale=WidthScaled/paper.wPaperCm;
			if (PrinterOutput)
			{
				dYTopPrinter=paper.Top_PrintableAreaCm;
				dXLeftPrinter=paper.Left_PrintableAreaCm-paper.leftMarginCm;		
			}
			else
			{
				dYTopPrinter=0;
				dXLeftPrinter=-paper.leftMarginCm;				
			}

			// Restarts the extent tracking for this pass.
			YmaxGlob = 0;
		}

		/// <summary>
		/// Nulls each slot after disposing it, so the next font() or pen() call rebuilds it at the
		/// current scale.
		/// </summary>
		private void diposeFontsPens() {
			for (int i = 0; i < fonts.Length; i++) {
				if (fonts[i] != null) {
					fonts[i].Dispose();
					fonts[i] = null;
				}
			}
			for (int i = 0; i < pens.Length; i++) {
				if (pens[i] != null) {
					pens[i].Dispose();
					pens[i] = null;
				}
			}
		}

		public void EndGraph() {
			// Adds 1 cm to the tracked extent, but only when something reached below y = 0.
			if (YmaxGlob > 0) YmaxGlob++;
			diposeFontsPens();
		}

		/// <summary>
		/// The position goes through iX/iY, but the size is only scaled by iXY, so no origins or
		/// offsets apply to it.
		/// </summary>
		public void SetClip(double x, double y, double Width, double Height)
		{
			RectangleF Rect = new RectangleF(iX(x), iY(y), iXY(Width), iXY(Height));
			G.SetClip(Rect);
		}

		public void ResetClip()
		{
			G.ResetClip();
		}
		
		public void setDefFont(enumFont enfont)
		{
			enfontDefault=enfont;
		}
		
		/// <summary>
		/// Uses the default pen (p025Black). The line is skipped when neither endpoint's y comes
		/// near the visible band.
		/// </summary>
		public void Line(double x1, double y1, double x2, double y2)
		{
			if (InRange(y1, y2)) G.DrawLine(defPen(), iX(x1), iY(y1), iX(x2), iY(y2));
		}
		
		public void Line(double x1, double y1, double x2, double y2, enumPen enpen)
		{
			if (InRange(y1, y2)) G.DrawLine(pen(enpen), iX(x1), iY(y1), iX(x2), iY(y2));
		}

		/// <summary>
		/// Pixel endpoints are already converted; y1/y2 in cm serve only for culling and for
		/// YmaxGlob.
		/// </summary>
		public void Line(int ix1, int iy1, int ix2, int iy2, enumPen enpen, double y1, double y2)
		{
			if (InRange(y1, y2)) G.DrawLine(pen(enpen), ix1, iy1, ix2, iy2);
		}

		public void Line(double x1, double y1, double x2, double y2, Pen pen)
		{
			if (InRange(y1, y2)) G.DrawLine(pen, iX(x1), iY(y1), iX(x2), iY(y2));
		}

		public void Line(int ix1, int iy1, int ix2, int iy2, Pen pen, double y1, double y2)
		{
			if (InRange(y1, y2)) G.DrawLine(pen, ix1, iy1, ix2, iy2);
		}

		/// <summary>
		/// dyShow is the text height in cm, used only to decide visibility. The text's top-left
		/// corner sits at (x, y).
		/// </summary>
		public void Text(double x, double y, double dyShow, string s, Font font, Brush brush) {
			if (InRange(y, y + dyShow)) {
				sFormat.Alignment = StringAlignment.Near;
				sFormat.LineAlignment = StringAlignment.Near;
				G.DrawString(s, font, brush, iX(x), iY(y), sFormat);
			}
		}
		
		public void Text(double x, double y, double dyShow, string s)
		{
			Text(x, y, dyShow, s, defFont(), Brushes.Black);
		}	
			
		/// <summary>
		/// With a point origin, Center places the text's middle on the point and Far places its end
		/// there.
		/// </summary>
		public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign, Font font, Brush brush)
		{
			if (InRange(y, y+dyShow))
			{ 
				sFormat.Alignment=StringAlignments[HorAlign];
				sFormat.LineAlignment=StringAlignments[VertAlign];
				G.DrawString(s, font, brush , iX(x), iY(y), sFormat);
			}
		}
		
		public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign)
		{
			Text(x, y, dyShow, s, HorAlign, VertAlign, defFont(), Brushes.Black);
		}
		
		public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign, Brush brush)
		{
			Text(x, y, dyShow, s, HorAlign, VertAlign, defFont(), brush);
		}
		
		public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign, enumFont enfont)
		{
			if (InRange(y, y+dyShow))
			{ 
				sFormat.Alignment=StringAlignments[HorAlign];
				sFormat.LineAlignment=StringAlignments[VertAlign];
				G.DrawString(s, font(enfont), Brushes.Black, iX(x), iY(y), sFormat);
			}
		}
		
		public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign, enumFont enfont, SolidBrush brush)
		{
			if (InRange(y, y + dyShow))
			{ 
				sFormat.Alignment=StringAlignments[HorAlign];
				sFormat.LineAlignment=StringAlignments[VertAlign];
				G.DrawString(s, font(enfont), brush, iX(x), iY(y), sFormat);
			}
		}

		/// <summary>
		/// Rotating by 270° makes the text read bottom to top. The origin is moved down by half the
		/// text's pixel width so the text is centred on y. The rotation and translation are then
		/// undone in reverse order to restore G's transform for later calls. Culling uses y ±
		/// dyShow because the text extends both ways.
		/// </summary>
		public void Text_VrticalUpward(double x, double y, double dyShow, string s, enumFont enfont)
		{
			if (InRange(y - dyShow, y + dyShow))
			{
				sFormat.Alignment = StringAlignments[0];
				sFormat.LineAlignment = StringAlignments[1];
				int iy = iY(y) + TextWidthSpecial(s, font(enfont), G) / 2;
				int ix = iX(x);
				G.TranslateTransform(ix, iy);
				G.RotateTransform(270);
				G.DrawString(s, font(enfont), Brushes.Black, 0, 0);
				G.RotateTransform(-270);
				G.TranslateTransform(-ix, -iy);
			}
		}

		/// <summary>
		/// Draws inside a box (x, y, Width, Height) with the given alignment and clips to it so
		/// long text is cut at the edges. ResetClip afterwards also clears any clip set through
		/// SetClip.
		/// </summary>
		public void Text(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, Font font, Brush brush)
		{
			if (InRange(y,y+Height))
			{ 
				sFormat.Alignment=StringAlignments[HorAlign];
				sFormat.LineAlignment=StringAlignments[VertAlign];
				RectangleF R=new RectangleF(iX(x), iY(y), iXY(Width), iXY(Height));
				G.SetClip(R);
				G.DrawString(s, font, brush , R, sFormat);
				G.ResetClip();
			}
		}
			
		public void Text(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign)
		{
			Text(x, y, Height, Width, s, HorAlign, VertAlign, defFont(), Brushes.Black);
		}
		
		public void Text(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, enumFont enfont)
		{
			Text(x, y, Height, Width, s, HorAlign, VertAlign, font(enfont), Brushes.Black);
		}
		
		public void Text(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, enumFont enfont, Brush brush)
		{
			if (InRange(y, y + Height))
			{ 
				sFormat.Alignment=StringAlignments[HorAlign];
				sFormat.LineAlignment=StringAlignments[VertAlign];
				RectangleF R=new RectangleF(iX(x), iY(y), iXY(Width), iXY(Height));

				G.SetClip(R);
				G.DrawString(s, font(enfont), brush , R, sFormat);
				G.ResetClip();
			}
		}
		
		/// <summary>
		/// Height comes before Width here, while Rectangle takes Width first. The border is drawn
		/// after the text, so it stays on top.
		/// </summary>
		public void TextRect(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign)
		{
			Text(x, y, Height, Width, s, HorAlign, VertAlign);
			Rectangle(x,y, Width, Height);
		}
		
		public void TextRect(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, enumFont enfont)
		{
			Text(x, y, Height, Width, s, HorAlign, VertAlign, enfont);
			Rectangle(x,y, Width, Height);
		}
		
		public void TextRect(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, enumFont enfont, Pen pen)
		{
			Text(x, y, Height, Width, s, HorAlign, VertAlign, enfont);
			Rectangle(x,y, Width, Height, pen);
		}

		/// <summary>
		/// HorAlign picks the anchor: 1 is the middle of Width, 2 is its right edge, and anything
		/// else is x. DrawTextSpecial then centres or right-aligns each line on that anchor. f20A
		/// serves as the small font and f35G as both Greek fonts.
		/// </summary>
		public void TextSpecial(double x, double y, double dyShow, double Width, string s, enumFont enfont, int HorAlign, double LineSpacing)
		{
			if (InRange(y, y+dyShow))
			{
				double xShow=x;
				switch (HorAlign)
				{
					case 1: xShow=x + Width/2; break;
					case 2: xShow=x + Width; break;
					default: xShow=x; break;
				}
				DrawTextSpecial(iX(xShow), iY(y), s, HorAlign, iXY(LineSpacing), font(enfont), font(enumFont.f20A), font(enumFont.f35G), font(enumFont.f35G), G);
			}
		}

		/// <summary>
		/// The pixel size is the difference of the converted corners, so boxes that share a cm edge
		/// also share a pixel edge.
		/// </summary>
		public void Rectangle(double x1, double y1, double widthX, double heightY)
		{
			if (InRange(y1, y1+heightY))
			{
				int ix1=iX(x1);
				int iy1=iY(y1);
				G.DrawRectangle(defPen(), ix1, iy1, iX(x1+widthX)-ix1, iY(y1+heightY)-iy1);
			}
		}

		public void Rectangle(double x1, double y1, double widthX, double heightY, Pen pen)
		{
			if (InRange(y1, y1+heightY))
			{
				int ix1=iX(x1);
				int iy1=iY(y1);
				G.DrawRectangle(pen, ix1, iy1, iX(x1+widthX)-ix1, iY(y1+heightY)-iy1);
			}
		}
		
		/// <summary>
		/// Skips fills that round to zero or negative pixel size. Any exception from the fill is
		/// caught and ignored, so a failed fill draws nothing.
		/// </summary>
		public void FillRectangle(double x1, double y1, double widthX, double heightY, Brush brush)
		{
			try
			{
			if (InRange(y1, y1+heightY))
			{
				int ix1=iX(x1);
				int iy1=iY(y1);
				int iWidth=iX(x1+widthX)-ix1;
				int iHeight=iY(y1+heightY)-iy1;
				if ((iWidth>0) && (iHeight>0))
				{
				G.FillRectangle(brush, ix1, iy1, iWidth, iHeight);
				}
			}
			}
			catch(Exception)
			{
			}
		}
		
		/// <summary>
		/// The temporary brush lives only for this call.
		/// </summary>
		public void FillRectangle(double x1, double y1, double widthX, double heightY, Color col) {
			SolidBrush br = new SolidBrush(col);
			FillRectangle(x1, y1, widthX, heightY, br);
			br.Dispose();
		}
		
		/// <summary>
		/// (x1, y1) is the centre. The radius is scaled with iXY, and culling tests only y1 to y1 +
		/// Radius.
		/// </summary>
		public void Circle(double x1, double y1, double Radius, enumPen enpen)
		{
			Circle(x1,y1,Radius, pen(enpen));
		}
		
		public void Circle(double x1, double y1, double Radius, Pen pen)
		{
			if (InRange(y1, y1+Radius))
			{
				int ix1=iX(x1);
				int iy1=iY(y1);
				int iRadius=iXY(Radius);
				G.DrawEllipse(pen, ix1-iRadius, iy1-iRadius, 2*iRadius, 2*iRadius);
			}
		}
		
		/// <summary>
		/// Fills first, then outlines, so the outline is not covered by the fill.
		/// </summary>
		public void Circle(double x1, double y1, double Radius, Pen pen, Brush brush)
		{
			if (InRange(y1, y1+Radius))
			{
				int ix1=iX(x1);
				int iy1=iY(y1);
				int iRadius=iXY(Radius);
				G.FillEllipse(brush, ix1-iRadius, iy1-iRadius, 2*iRadius, 2*iRadius);
				G.DrawEllipse(pen, ix1-iRadius, iy1-iRadius, 2*iRadius, 2*iRadius);
			}
		}
		
		/// <summary>
		/// Pixel centre and radius are precomputed; the cm values are used only for the visibility
		/// test.
		/// </summary>
		public void Circle(int ix1, int iy1, int iRadius, Pen pen, double x1, double y1, double Radius)
		{
			if (InRange(y1, y1+Radius))
			{
				G.DrawEllipse(pen, ix1-iRadius, iy1-iRadius, 2*iRadius, 2*iRadius);
			}
		}
		
		public void Circle(int ix1, int iy1, int iRadius, Pen pen, double x1, double y1, double Radius, Brush brush)
		{
			if (InRange(y1, y1+Radius))
			{
				G.FillEllipse(brush, ix1-iRadius, iy1-iRadius, 2*iRadius, 2*iRadius);
				G.DrawEllipse(pen, ix1-iRadius, iy1-iRadius, 2*iRadius, 2*iRadius);
			}
		}
		
		/// <summary>
		/// (x, y) is the top-left of the bounding square. Angles are in degrees, measured clockwise
		/// from the x-axis as GDI+ does. The fill goes first, so the outline stays visible.
		/// </summary>
		public void drawPie(Pen pen, double x, double y, double WidthHeight, double startAngle, double sweepAngle, Color colorFill)
		{
			if (InRange(y, y+WidthHeight))
			{ 
				float ix=iX(x);
				float iy=iY(y);
				float iWidthHeight=iXY(WidthHeight);

				SolidBrush brush=new SolidBrush(colorFill);
				G.FillPie(brush, ix, iy, iWidthHeight, iWidthHeight, (float)startAngle, (float)sweepAngle);
				G.DrawPie(pen, ix, iy, iWidthHeight, iWidthHeight, (float)startAngle, (float)sweepAngle);
				brush.Dispose();
			}
		}

		public void drawImage(double x1, double y1, double widthX, double heightY, Image img)
		{
			if (InRange(y1, y1+heightY))
			{
				int ix1=iX(x1);
				int iy1=iY(y1);

				// A size at or below 0.0001 cm in either direction draws the image at its own size
				// instead of scaling it.
				if (heightY>0.0001 && widthX>0.0001)
					G.DrawImage(img, ix1, iy1, iXY(widthX), iXY(heightY));
				else
					G.DrawImage(img, ix1, iy1);
			}
		}

		/// <summary>
		/// dxy holds cm offsets from (x1, y1), and each point is converted to absolute pixels.
		/// Example: x1 = 1 and dxy.X = 0.5 give iX(1.5).
		/// </summary>
		public void ScalePointF(double x1, double y1, PointF[] dxy, out Point[] ipp)
		{
			ipp=new Point[dxy.Length];
			for (int i=0; i<dxy.Length; i++)
			{
				ipp[i].X=iX(x1+dxy[i].X);
				ipp[i].Y=iY(y1+dxy[i].Y);
			}
		}

		public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY)
		{
			if (InRange(y1, y1+heightY))
			{
				Point[] ipp;
				ScalePointF(x1,y1,dxy, out ipp);
				G.DrawPolygon(defPen(), ipp);
			}
		}
		
		public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, enumPen enpen)
		{
			if (InRange(y1, y1+heightY))
			{
				Point[] ipp;
				ScalePointF(x1,y1,dxy, out ipp);
				G.DrawPolygon(pen(enpen), ipp);
			}
		}

		public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, enumPen enpen, SolidBrush br)
		{
			if (InRange(y1, y1+heightY))
			{
				Point[] ipp;
				ScalePointF(x1,y1,dxy, out ipp);
				G.FillPolygon(br, ipp);
				G.DrawPolygon(pen(enpen), ipp);
			}
		}

		public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, Pen pen, SolidBrush br)
		{
			if (InRange(y1, y1+heightY))
			{
				Point[] ipp;
				ScalePointF(x1,y1,dxy, out ipp);
				G.FillPolygon(br, ipp);
				G.DrawPolygon(pen, ipp);
			}
		}

		/// <summary>
		/// The gradient runs horizontally over the box (x1, y1, widthX, heightY), from color1 on
		/// the left to color2 on the right. This overload draws no outline.
		/// </summary>
		public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, double widthX, Color color1, Color color2)
		{
			if (InRange(y1, y1+heightY))
			{
				Point[] ipp;
				ScalePointF(x1,y1,dxy, out ipp);

				Rectangle rect=new Rectangle(iX(x1), iY(y1), iXY(widthX), iXY(heightY));
				System.Drawing.Drawing2D.LinearGradientBrush G2d=new System.Drawing.Drawing2D.LinearGradientBrush(rect, color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
				G.FillPolygon(G2d, ipp);
			}
		}

		public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, double widthX, enumPen enpen, Color color1, Color color2)
		{
			if (InRange(y1, y1+heightY))
			{
				Point[] ipp;
				ScalePointF(x1,y1,dxy, out ipp);

				Rectangle rect=new Rectangle(iX(x1), iY(y1), iXY(widthX), iXY(heightY));
				System.Drawing.Drawing2D.LinearGradientBrush G2d=new System.Drawing.Drawing2D.LinearGradientBrush(rect, color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
				G.FillPolygon(G2d, ipp);
				G.DrawPolygon(pen(enpen), ipp);
			}
		}

		/// <summary>
		/// Exact test of a single y against the visible band, with no 10 cm margin.
		/// </summary>
		private bool InRange(double y1)
		{
			if (y1 > YmaxGlob) YmaxGlob = y1;
			return ((y1>=YtopVisible) && (y1<=YbottomVisible));
		}

		/// <summary>
		/// True when the span [y1, y2] touches the band widened by 10 cm, in either order of y1 and
		/// y2. Example: with a band of 5–25 cm, the widened band is -5–35. A span of 40–50 is
		/// rejected, while -20–40 passes because it straddles the band. YmaxGlob is updated before
		/// the test, so culled items still count.
		/// </summary>
		public bool InRange(double y1, double y2)
		{
			if (y1 > YmaxGlob) YmaxGlob = y1;
			if (y2 > YmaxGlob) YmaxGlob = y2;

		  	double ytop=YtopVisible-10.0, ybottom=YbottomVisible+10.0;
			return ((y1 >= ytop) || (y2 >= ytop)) && ((y1 <= ybottom) || (y2 <= ybottom));
		}

		/// <summary>
		/// ix = scale·(X − printer origin − scroll), clamped, then the pixel offset is added. The
		/// cast truncates toward zero.
		/// </summary>
		public int iX(double X)
		{
			double ix=scale*(X-dXLeftPrinter-dXLeftCm);
			if (ix>dMaxInt) ix=dMaxInt;
			else if (ix<dMinInt) ix=dMinInt;
			return (int)ix+iXoffset;
		}

		public int iY(double Y)
		{
			double iy=scale*(Y-dYTopPrinter-dYTopCm);
			if (iy>dMaxInt) iy=dMaxInt;
			else if (iy<dMinInt) iy=dMinInt;
			return (int)iy+iYoffset;
		}

		/// <summary>
		/// Converts a length only, without origins or offsets, so it suits widths, heights and
		/// radii.
		/// </summary>
		public int iXY(double XY)
		{
			return (int)(scale*XY);
		}

		/// <summary>
		/// Inverse of iXY. It returns 0 while scale is not positive, for example before initGraph.
		/// </summary>
		public double XY(int dXY)
		{
			double erg=0;
			if (scale>0.00000000000000000001) erg=((double)dXY)/scale;
			return erg;
		}

		/// <summary>
		/// Example: 100 hundredths of an inch give 2.54 cm.
		/// </summary>
		public static double HundretsOfInch_Cm(double Inch_100)
		{
			return Inch_100 * 2.54 / 100.0;
		}

		/// <summary>
		/// MeasureString gives pixels for a font sized by scale; dividing by scale returns cm.
		/// </summary>
		public double TextHeight_cm(string s, enumFont enfont)
		{
			return G.MeasureString(s, font(enfont) ).Height / scale;
		}
		
		public double TextWidth_cm(string s, enumFont enfont)
		{
			return G.MeasureString(s, font(enfont) ).Width / scale;
		}

		public double TextWidth_cm(string s)
		{
			return G.MeasureString(s, defFont() ).Width / scale;
		}
		
		/// <summary>
		/// Measures with wrapping at Width_cm converted to pixels, so the result is the wrapped
		/// block's height in cm.
		/// </summary>
		public double TextHeight_cm(string s, double Width_cm, enumFont enfont)
		{
			return G.MeasureString(s, font(enfont), iXY(Width_cm) ).Height / scale;
		}

		public static int TextWidthSpecial(string s, Font fo, Graphics g)
		{
			return (int)g.MeasureString(s, fo).Width;
		}
		
		/// <summary>
		/// Segments are split on '|'. The prefix "^#" or "`#" selects the small Greek font, "^" or
		/// "`" the small font, and "#" the Greek font; the prefix is stripped. Example: "H|`2|O"
		/// measures "H" and "O" normal and "2" small. This sums full widths, while DrawTextSpecial
		/// advances by 96.5% or 98% of each width.
		/// </summary>
		public static int TextWidthSpecial(string s, Font FontNormal, Font FontSmall, Font FontGreek, Font FontGreekSmall, Graphics g)
        {
			int w = 0;
			string[] syStrings = s.Split(new char[] { '|' });
			foreach (string p in syStrings)
			{
				Font fo = FontNormal;
				string sp = p;
				// The two-character prefixes must be checked before the single '^' or '`', or
				// "^#x" would be read as small text "#x".
				if (p.StartsWith("^#") || p.StartsWith("`#"))
				{
					fo = FontGreekSmall;
					sp = p.Substring(2);
				}
				else  if (p.StartsWith("^") ||  p.StartsWith("`"))
				{
					fo = FontSmall;
					sp = p.Substring(1);
				}
				else if (p.StartsWith("#"))
				{
					fo = FontGreek;
					sp = p.Substring(1);
				}

				w += TextWidthSpecial(sp, fo, g);
			}

			return w;
		}
				
		/// <summary>
		/// x and y are pixels. Lines split on '~' move down by DistanceLines pixels each, and every
		/// line is positioned separately. HorPosition 0 starts at x, 1 centres on x, and any other
		/// value ends at x.
		/// </summary>
		public static void DrawTextSpecial(int x, int y, string s, int HorPosition, int DistanceLines, Font FontNormal, Font FontSmall, Font FontGreek, Font FontGreekSmall, Graphics g)
		{
			int y0=y;

			foreach (string s_multiLines in s.Split('~'))
			{
				int x0=0;

				if (HorPosition == 0)
					x0 = x;
				else
				{
					int w = TextWidthSpecial(s_multiLines, FontNormal, FontSmall, FontGreek, FontGreekSmall, g);
					if (HorPosition == 1)
						x0 = x-w/2;
					else
						x0 = x-w;
				}

				foreach (string p in s_multiLines.Split('|'))
				{
					int yOff = 0;
					Font fo = FontNormal;
					string sp = p;
					if (p.StartsWith("^#") || p.StartsWith("`#"))
					{
						fo = FontGreekSmall;
						sp = p.Substring(2);
						// Offsets are fractions of the segment font's height. With a 10 px small
						// font, "^x" is drawn 2 px higher and "`x" 3 px lower. Small Greek is then
						// raised a further 15%.
						if (p.StartsWith("^"))
							yOff = -(int)(0.2 * fo.Height);
						else
							yOff = (int)(0.4 * fo.Height);

						yOff -= (int)(0.15 * fo.Height);
					}
					else if (p.StartsWith("^") ||  p.StartsWith("`"))
					{
						fo = FontSmall;
						sp = p.Substring(1);
						if (p.StartsWith("^"))
							yOff = -(int)(0.2 * fo.Height);
						else
							yOff = (int)(0.35 * fo.Height);
					}
					else if (p.StartsWith("#"))
					{
						fo = FontGreek;
						sp = p.Substring(1);
						yOff = -(int)(0.15 * fo.Height);
					}

					g.DrawString(sp, fo, Brushes.Black, x0, y0 + yOff);

					// The pen advances by 96.5% of the measured width, or 98% for segments over 10
					// characters. Example: 100 px becomes 96 px after truncation.
					double wf=0.965;
					if (sp.Length>10) wf=0.98;
					x0 += (int) (wf*TextWidthSpecial(sp, fo, g));

				}

				y0 += DistanceLines;
			}
		}

		/// <summary>
		/// True if any of '~', '#', '^' or '`' appears. A '|' alone does not make text special.
		/// </summary>
		public static bool isSpecialText(string s) {
			return ((s.IndexOf('~') >= 0) || (s.IndexOf('#') >= 0) || (s.IndexOf('^') >= 0) || (s.IndexOf('`') >= 0));
		}

		/// <summary>
		/// Width is thickness cm × scale. Above 0.05 cm it is raised to at least 3 px, and every
		/// pen is at least 1 px wide. Example at 20 px/cm: 0.08 cm gives 1.6 px, raised to 3; 0.025
		/// cm gives 0.5 px, raised to 1. Among the pens built in pen(), only the 0.08 cm one
		/// exceeds 0.05 cm.
		/// </summary>
		private void makePen(enumPen enpen, double thickness, Color col) {
			if (pens[(int)enpen]==null) {
				float thick = (float)(scale * thickness);
				if (thickness>0.05 && thick < 3) thick = 3;
				pens[(int)enpen]=new Pen(col, Math.Max(1, thick));
			}
		}
		
		/// <summary>
		/// p3Gray is a fixed 3 px regardless of scale. An enum value without a case returns
		/// whatever its slot holds, null unless set.
		/// </summary>
		private Pen pen(enumPen enpen)
		{
			switch (enpen)
			{
				case enumPen.p3Gray: if (pens[(int)enpen]==null) pens[(int)enpen]=new Pen(Color.Gray, 3);
				break;
				
				case enumPen.p025Black: makePen(enpen, 0.025, Color.Black);
				break;

				case enumPen.p030Black: makePen(enpen, 0.03, Color.Black);
				break;

				case enumPen.p035Black: makePen(enpen, 0.035, Color.Black);
				break;

				case enumPen.p040Black: makePen(enpen, 0.04, Color.Black);
				break;

				case enumPen.p045Black: makePen(enpen, 0.045, Color.Black);
				break;

				case enumPen.p050Black: makePen(enpen, 0.05, Color.Black);
				break;

				case enumPen.p050Blue: makePen(enpen, 0.05, Color.Blue);
				break;

				case enumPen.p050Red: makePen(enpen, 0.05, Color.Red);
				break;

				case enumPen.p080Red: makePen(enpen, 0.08, Color.Red);
				break;
			}
			
			return pens[(int)enpen];		
		}
		
		private Pen defPen()
		{
			return pen(enumPen.p025Black);
		}

		/// <summary>
		/// Size is hf cm × scale, in pixels. Example: 0.2 cm at 40 px/cm gives 8 px. A false
		/// coArial selects the "Symbol" face, used for the Greek font.
		/// </summary>
		private void makeFont(enumFont enfont, double hf, bool coArial, FontStyle fs)
		{
			if (fonts[(int)enfont]==null)
			{
				string font;
				if (coArial) font="Arial";
				else font="Symbol";
				fonts[(int)enfont]=new Font(font, (float)(scale*hf), fs, GraphicsUnit.Pixel);
			}
		}
		
		/// <summary>
		/// Same sizing as makeFont, but the font is not cached; the caller owns and disposes it.
		/// </summary>
		public Font make_Font(double hf, bool coArial, FontStyle fs)
		{
			string font;
			if (coArial) font="Arial";
			else font="Symbol";
			return new Font(font, (float)(scale*hf), fs, GraphicsUnit.Pixel);
		}

		private Font font(enumFont enfont)
		{
			switch (enfont)
			{
				case enumFont.f20A: makeFont(enfont, 0.2, true, FontStyle.Regular);
					break;

				case enumFont.f20AB: makeFont(enfont, 0.2, true, FontStyle.Bold);
					break;

				case enumFont.f25A: makeFont(enfont, 0.25, true, FontStyle.Regular);
					break;

				case enumFont.f25AB: makeFont(enfont, 0.25, true, FontStyle.Bold);
					break;

				case enumFont.f30A: makeFont(enfont, 0.3, true, FontStyle.Regular);
					break;

				case enumFont.f30AB: makeFont(enfont, 0.3, true, FontStyle.Bold);
					break;

				case enumFont.f35A: makeFont(enfont, 0.35, true, FontStyle.Regular);
					break;
					
				case enumFont.f35AB: makeFont(enfont, 0.35, true, FontStyle.Bold);
					break;

				case enumFont.f40A: makeFont(enfont, 0.4, true, FontStyle.Regular);
					break;

				case enumFont.f40AB: makeFont(enfont, 0.4, true, FontStyle.Bold);
					break;

				case enumFont.f45A: makeFont(enfont, 0.45, true, FontStyle.Regular);
					break;

				case enumFont.f45AB: makeFont(enfont, 0.45, true, FontStyle.Bold);
					break;

				case enumFont.f50A: makeFont(enfont, 0.5, true, FontStyle.Regular);
					break;

				case enumFont.f50AB: makeFont(enfont, 0.5, true, FontStyle.Bold);
					break;

				case enumFont.f55A: makeFont(enfont, 0.55, true, FontStyle.Regular);
					break;

				case enumFont.f55AB: makeFont(enfont, 0.55, true, FontStyle.Bold);
					break;

				case enumFont.f35G: makeFont(enfont, 0.35, false, FontStyle.Regular);
					break;

				case enumFont.f25A_I: makeFont(enfont, 0.25, true, FontStyle.Italic);
					break;
			}
			
			return fonts[(int)enfont];
		}
		private Font defFont()
		{
			return font(enfontDefault);
		}
	} //CDraw
}
