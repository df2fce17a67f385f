/*
 * Tracks a mouse drag over a host control and paints feedback on it: a translucent selection
 * rectangle, registered polygons shifted by the drag offset, or a text box near the pointer. The
 * host forwards its mouse events to MouseDown, MouseMove and MouseUp, which update startPoint,
 * endPoint and the coDrawAfter flag and invalidate the control. DrawAfter then paints only while
 * that flag is set, and resets it. Polygons added with addPolygon are dropped on each mouse-up,
 * and getGraphics supplies a Graphics over a bitmap kept sized to the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace BranoRia
{
    public class MouseRect
    {
        private Color colPolyBorder;
        private Color colPolyFill;
        private Color colRect;

        private Control control = null;
        public Point startPoint = new Point(0, 0);
        public Point endPoint = new Point(0, 0);
        private Rectangle rect = new Rectangle(0, 0, 0, 0);
        public bool SortAscending = false;
        /// <summary>
        /// Set on MouseDown and cleared on MouseUp; MouseMove tracks a drag only while it is set.
        /// </summary>
        public bool FirsClickedDown = false;
        /// <summary>
        /// Whether the next DrawAfter paints; set by moves that record a new endPoint, and cleared
        /// by DrawAfter, MouseUp, MouseDown and the start of each move.
        /// </summary>
        public bool coDrawAfter = false;
        public bool coDrawRectangle = true;
        public bool coDrawPolygons = true;
        /// <summary>
        /// Polygon outlines in control coordinates, drawn offset by endPoint minus startPoint.
        /// </summary>
        private List<Point[]> lp = new List<Point[]>();
        public Bitmap bmp = null;

        /// <summary>
        /// Text shown near the pointer; an empty string means no text box.
        /// </summary>
        private string textShow = "";

        public MouseRect(Control control, bool SortAscending)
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

            if (e.Button == MouseButtons.Left && FirsClickedDown)
            {
                // Points outside the control are ignored, so endPoint keeps its last in-bounds
                // value; e.g. with Width 200, a move to X 250 leaves endPoint unchanged.
                if ((e.X <= control.Width) && (e.Y <= control.Height) && (e.X >= 0) && (e.Y >= 0))
                {
                    endPoint.X = e.X;
                    endPoint.Y = e.Y;
                    coDrawAfter = true;
                    control.Invalidate();
                }
            }
        }

        public void MouseMove(MouseEventArgs e, string textShow)
        {
            coDrawAfter = false;

            // A left-button drag takes priority and clears any hover text.
            if (e.Button == MouseButtons.Left && FirsClickedDown)
            {
                this.textShow = "";
                MouseMove(e);
            }
            else
            {
                this.textShow = textShow;

                // Hover text follows the pointer with no bounds check. With empty text this falls
                // back to drag tracking, which does nothing without a left-button drag.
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

            // Invalidates even when nothing new will be drawn, so a repaint removes the previous
            // text box or rectangle.
            if (!coDrawAfter)
                control.Invalidate();
        }

        public void MouseUp(MouseEventArgs e)
        {
            // Polygons are cleared on every mouse-up, whether or not a drag was in progress.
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
        /// When SortAscending is set, swaps each axis independently so startPoint is the top-left
        /// and endPoint the bottom-right corner; e.g. start (50,10) and end (20,30) become start
        /// (20,10) and end (50,30).
        /// </summary>
        private void checkAscending()
        {
            if (SortAscending)
            {
                int i;
                if (endPoint.X < startPoint.X)
                {
                    i = endPoint.X;
                    endPoint.X = startPoint.X;
                    startPoint.X = i;
                }

                if (endPoint.Y < startPoint.Y)
                {
                    i = endPoint.Y;
                    endPoint.Y = startPoint.Y;
                    startPoint.Y = i;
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
            if (coDrawPolygons)
            {
                if (lp.Count == 0) return;

                // Drag offset applied to every polygon; e.g. start (10,10) and end (25,5) shift
                // each point by (15,-5). A zero offset draws nothing.
                int x = endPoint.X - startPoint.X;
                int y = endPoint.Y - startPoint.Y;

                if (x != 0 || y != 0)
                {
                    // Alpha 50 of 255 makes the fill translucent.
                    SolidBrush br = new SolidBrush(Color.FromArgb(50, colPolyFill.R, colPolyFill.G, colPolyFill.B));
                    Pen p2 = new Pen(colPolyBorder);

                    Point[] p;
                    int l, i;
                    Point[] pp;
                    foreach (Point[] aP in lp)
                    {
                        p = aP;
                        l = p.Length;
                        pp = new Point[l];
                        if (l > 1)
                            for (i = 0; i < l; i++)
                            {
                                pp[i].X = p[i].X + x;
                                pp[i].Y = p[i].Y + y;
                            }

                        g.FillPolygon(br, pp);
                        g.DrawPolygon(p2, pp);
                    }

                    p2.Dispose();
                    br.Dispose();
                }
            }
        }

        public Graphics getGraphics()
        {
            // A zero-size control gets a 10x10 bitmap instead, so Graphics.FromImage still has an
            // image.
            if (control.Width > 0 && control.Height > 0)
            {
                if (bmp == null)
                    bmp = new Bitmap(control.Width, control.Height);
                // Reallocated whenever the control's size changes, so the bitmap always matches
                // the control.
                if (control.Width != bmp.Width || control.Height != bmp.Height)
                {
                    bmp = new Bitmap(control.Width, control.Height);
                }
            }
            else
            {
                if (bmp != null)
                    bmp = null;
                if (bmp == null)
                    bmp = new Bitmap(10, 10);
            }

            // The caller owns the returned Graphics and must dispose it; it draws into bmp, not
            // onto the control.
            return Graphics.FromImage(bmp);
        }

        public void setColors(Color colPolyBorder, Color colPolyFill, Color colRect)
        {
            this.colPolyBorder = colPolyBorder;
            this.colPolyFill = colPolyFill;
            this.colRect = colRect;
        }

        public void DrawAfter(Graphics g)
        {
            // Text takes precedence over the rectangle, and the rectangle is drawn only while no
            // polygons are registered; polygons are drawn in either case.
            if (coDrawAfter)
            {
                g.SmoothingMode = SmoothingMode.HighQuality;

                if (textShow != "")
                {
                    SizeF sf = g.MeasureString(textShow, control.Font);

                    // w is how far the box would overrun the right edge, used to shift it left;
                    // e.g. Width 300, endPoint.X 280 and text width 60 give w 40, so the box
                    // starts at X 240.
                    int w = Math.Max(0, (int)(-control.Width + endPoint.X + sf.Width));

                    // Places the box half a cursor height below the pointer, or just above the
                    // pointer if it would run past the bottom edge.
                    int h = endPoint.Y + Cursor.Current.Size.Height / 2; ;
                    if ((h + sf.Height) > control.Height) h = endPoint.Y - (int)sf.Height - 1;

                    RectangleF rF = new RectangleF(endPoint.X - w, h, sf.Width, sf.Height);
                    g.FillRectangle(Brushes.Ivory, rF);
                    g.DrawRectangle(Pens.LightGray, endPoint.X - w, h, sf.Width, sf.Height);
                    g.DrawString(textShow, control.Font, Brushes.Black, rF);
                }
                else
                    if (lp.Count == 0)
                    {
                        if (coDrawRectangle)
                        {
                            // Normalises the corners so a drag in any direction gives non-negative
                            // width and height; e.g. start (40,30) and end (10,50) give X 10, Y
                            // 30, Width 30, Height 20.
                            rect.X = Math.Min(startPoint.X, endPoint.X);
                            rect.Y = Math.Min(startPoint.Y, endPoint.Y);
                            rect.Width = Math.Max(startPoint.X, endPoint.X) - rect.X;
                            rect.Height = Math.Max(startPoint.Y, endPoint.Y) - rect.Y;

                            if (rect.Width != 0 || rect.Height != 0)
                            {
                                Pen p = new Pen(colRect);
                                // Alpha 40 gives a lighter fill than the polygons.
                                SolidBrush br = new SolidBrush(Color.FromArgb(40, colRect.R, colRect.G, colRect.B));
                                g.FillRectangle(br, rect);
                                g.DrawRectangle(p, rect);

                                p.Dispose();
                                br.Dispose();
                            }
                        }
                    }

                drawPolygons(g);
            }
            // Reset every time, so each qualifying mouse move paints once.
            coDrawAfter = false;
        }
    }
}
