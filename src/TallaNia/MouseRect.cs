/*
 * Tracks a mouse drag on one control and paints feedback for it. MouseDown records the start
 * point, and the MouseMove overloads update the end point and invalidate the control. DrawAfter
 * draws only while the coDrawAfter flag is set, and then clears it. It paints one of three things:
 * a caption box at the cursor, a translucent selection rectangle, or the registered polygons
 * shifted by the drag offset. MouseUp ends the drag and drops the polygons. When SortAscending is
 * set, it also swaps coordinates so that startPoint is the top-left corner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TallaNia
{
    public class MouseRect
    {
        private  Color colPolyBorder;
        private  Color colPolyFill;
        private  Color colRect;
		private Control control = null;
		public bool SortAscending = false;

		public Point startPoint = new Point(0, 0);
		public Point endPoint	= new Point(0, 0);
		private Rectangle rect = new Rectangle(0, 0, 0, 0);

		public bool FirsClickedDown = false;
		public bool coDrawAfter = false;
		public bool coDrawRectangle = true;
		public bool coDrawPolygons = true;
		List<Point[]> lp = new List<Point[]>();
		public Bitmap bmp = null;
        string textShow = "";

		public MouseRect(Control control, bool  SortAscending)
        {
            this.control = control;
			this.SortAscending = SortAscending;
        }

        public void MouseDown(MouseEventArgs e)
        {
            coDrawAfter = false;
            startPoint.X = e.X;
            startPoint.Y = e.Y;
            FirsClickedDown = true;
        }

        public void MouseMove(MouseEventArgs e)
        {
            coDrawAfter = false;
            if ((e.Button == MouseButtons.Left) && (FirsClickedDown))
            {
                // The end point is updated only while the cursor lies inside the control, 0 to
                // Width and 0 to Height inclusive. Outside it, the last in-range end point is kept
                // and no redraw is requested.
                if ((e.X <= control.Width) && (e.Y <= control.Height) && (e.X >= 0) && (e.Y >= 0))
                {
                    endPoint.X = e.X;
                    endPoint.Y = e.Y;
                    coDrawAfter = true;
                    control.Invalidate();
                }
            }
        }

        /// <summary>
        /// A left-button drag clears the caption and tracks the drag normally. Otherwise a
        /// non-empty caption follows the cursor. When nothing is set to draw, the control is still
        /// invalidated so the previous caption or rectangle is erased.
        /// </summary>
        public void MouseMove(MouseEventArgs e, string textShow)
        {
            coDrawAfter = false;
            if (e == null) return;
            if ((e.Button == MouseButtons.Left) && (FirsClickedDown))
            {
                this.textShow = "";
                MouseMove(e);
            }
            else
            {
                this.textShow = textShow;
                if (textShow != "")
                {
                    endPoint.X = e.X;
                    endPoint.Y = e.Y;
                    coDrawAfter = true;
                    control.Invalidate();
                }
                else 
                {
                    MouseMove(e);                    
                }
            }
            if (!coDrawAfter) control.Invalidate();
        }

        public void MouseUp(MouseEventArgs e)
        {
			// Polygons are cleared on every mouse up, so they must be added again before the next
			// drag.
			freePolygons();
            if (FirsClickedDown)
            {
                endPoint.X = e.X;
                endPoint.Y = e.Y;
				checkAscending();
            }
            FirsClickedDown = false;
            coDrawAfter = false;
        }
		/// <summary>
		/// For example, a drag from (50,40) to (10,60) becomes a start of (10,40) and an end of
		/// (50,60).
		/// </summary>
		private void checkAscending()
		{
			if (SortAscending)
			{
				int a;
				if (endPoint.X < startPoint.X)
				{
					a = endPoint.X;
					endPoint.X = startPoint.X;
					startPoint.X = a;
				}
				if (endPoint.Y < startPoint.Y)
				{
					a = endPoint.Y;
					endPoint.Y = startPoint.Y;
					startPoint.Y = a;
				}
			}
		}
		public void freePolygons()
		{
			lp.Clear();
		}
		public void addPolygon(Point[] pp)
		{
			lp.Add(pp);

		}
		public void drawPolygons(Graphics g)
		{
			if (!coDrawPolygons) return;
			if (lp.Count == 0) return;
			// Each polygon is moved by the drag offset. For example, a start of (10,10) and an end
			// of (30,15) shifts every point by (20,5).
			int dx = (endPoint.X - startPoint.X);
			int dy = (endPoint.Y - startPoint.Y);

			if ((dx != 0) || (dy != 0)) 
			{
				// Alpha 50 makes the fill translucent, so whatever lies under a moved polygon
				// stays visible.
				SolidBrush PolyBrushFill = new SolidBrush(Color.FromArgb(50,(int)colPolyFill.R , (int)colPolyFill.G , (int)colPolyFill.B  ));
				Pen PolyPenBorder = new Pen(colPolyBorder);
				foreach (Point[] pp in lp)
				{
					int nn = pp.Length;
					Point[] p2 = new Point[nn];
					if (nn > 1)
					{
						for (int i = 0; i < nn; i++)
						{
							p2[i].X = pp[i].X + dx;
							p2[i].Y = pp[i].Y + dy;
						}
					}
					g.FillPolygon(PolyBrushFill, p2);
					g.DrawPolygon(PolyPenBorder, p2);
				}
				PolyPenBorder.Dispose();
				PolyBrushFill.Dispose();
			}
		}
		/// <summary>
		/// Returns a Graphics on an off-screen bitmap the size of the control. The bitmap is
		/// recreated when the size changes, and a 10x10 bitmap is used when the control has no
		/// area. The caller must dispose the returned Graphics.
		/// </summary>
		public Graphics getGraphics()
		{
			if ((control.Width > 0) && (control.Height > 0))
			{
				if (bmp == null) bmp = new Bitmap(control.Width, control.Height);
				if ((control.Width != bmp.Width) || (control.Height != bmp.Height))
				{
					bmp = new Bitmap(control.Width, control.Height);
				}
			}
			else
			{
				if (bmp != null)
				{
					bmp = null;
				}
				if (bmp == null) bmp = new Bitmap(10, 10);
			}
			return Graphics.FromImage(bmp);
		}
		public void setColors( Color colPolyBorder,
                       Color colPolyFill,
                       Color colRect)
		{
            this.colPolyBorder = colPolyBorder;
            this.colPolyFill = colPolyFill;
            this.colRect = colRect;
        }

		public void DrawAfter(Graphics g)
		{
			if (coDrawAfter)
			{
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                
                if (textShow != "")
                {                    
                    SizeF winCap = g.MeasureString(textShow, control.Font);
                    // Dcap moves the box left by however far it would cross the right edge. For
                    // example, with Width 200, an end X of 180 and a text width of 50, Dcap is 30
                    // and the box starts at 150.
                    int Dcap = Math.Max(0, (int)(-control.Width + endPoint.X + winCap.Width));
                    // The caption is placed half a cursor height below the end point. If it would
                    // run past the bottom edge, it is placed just above the end point instead.
                    int hitPointCap = endPoint.Y + Cursor.Current.Size.Height / 2;
                    if (hitPointCap + winCap.Height > control.Height)
                        hitPointCap = endPoint.Y - (int)winCap.Height-1;
                    RectangleF rEct = new RectangleF(
                         (float)(endPoint.X - Dcap),
                         (float)hitPointCap,
                         (float)(winCap.Width),
                         (float)(winCap.Height));
                    g.FillRectangle(Brushes.Ivory, rEct);
                    g.DrawRectangle(Pens.LightGray,
                         (float)(endPoint.X - Dcap),
                         (float)hitPointCap,
                         (float)(winCap.Width),
                         (float)(winCap.Height));

                    g.DrawString(textShow, control.Font, Brushes.Black, rEct);
                }
                else
                {
					// The selection rectangle is drawn only when no polygons are registered. A
					// rectangle with zero width and zero height is skipped.
					if (lp.Count == 0 && coDrawRectangle)
					{
						rect.X = Math.Min(startPoint.X, endPoint.X);
						rect.Y = Math.Min(startPoint.Y, endPoint.Y);
						rect.Width = Math.Max(startPoint.X, endPoint.X) - rect.X;
						rect.Height = Math.Max(startPoint.Y, endPoint.Y) - rect.Y;
						if (rect.Width != 0 || rect.Height != 0)
						{
							Pen thickPen = new Pen(colRect);
							SolidBrush sb = new SolidBrush(Color.FromArgb(40, (int)colRect.R, (int)colRect.G, (int)colRect.B));
							g.FillRectangle(sb, rect);
							g.DrawRectangle(thickPen, rect);
							thickPen.Dispose();
							sb.Dispose();
						}
					}
				}
				drawPolygons(g);
                
			}
			coDrawAfter = false;
		}

    }

}
