/*
 * Maps centimetre positions on a paper page to device pixels on a GDI+ Graphics and draws lines,
 * text, rectangles, circles, pies, polygons and images there. initGraph must run first: it stores
 * the Graphics, derives the pixels-per-cm scale and sets the origin for export, printer or
 * on-screen output. Each drawing call first asks InRange whether its vertical extent touches the
 * visible band, which also records the largest y seen in YmaxGlob, then converts coordinates
 * through iX, iY and iXY. Fonts and pens are built lazily at the current scale and cached per enum
 * slot until EndGraph disposes them. Text calls report to SC_Output.checkOffset, and strings with
 * the markers | ^ ` # ~ or newline are laid out by DrawTextSpecial.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using BranoRia;

namespace RS_Output
{
    public class C_Draw
    {
        private paperCm paper;
        /// <summary>
        /// Pixels per centimetre; it stays -1 until initGraph sets it, so measuring or creating
        /// fonts and pens before that gives negative sizes.
        /// </summary>
        private double scale = -1;
        /// <summary>
        /// Device pixel offsets added after scaling, so they shift the output without being scaled.
        /// </summary>
        private int iXoffset = 0;
        private int iYoffset = 0;
        /// <summary>
        /// Scroll position in cm, subtracted from every coordinate before scaling.
        /// </summary>
        private double dYTopCm = 0;
        private double dXLeftCm = 0;
        /// <summary>
        /// Origin corrections in cm that depend on the output target; initGraph sets them, and iX
        /// and iY subtract them.
        /// </summary>
        private double dYTopPrinter;
        private double dXLeftPrinter;
        /// <summary>
        /// One StringFormat shared by all text calls; each call sets both alignments before
        /// drawing, so no alignment carries over from an earlier call.
        /// </summary>
        private StringFormat sFormat = new StringFormat();
        private enumFont enfontDefault = enumFont.f20A;
        private double WidthScaled = 0;
        /// <summary>
        /// Visible vertical band in cm, from the scroll top to the scroll top plus the visible
        /// height.
        /// </summary>
        private double YtopVisible;
        private double YbottomVisible;
        /// <summary>
        /// Largest y in cm passed to InRange since the last initGraph, readable by callers after
        /// drawing.
        /// </summary>
        public double YmaxGlob;
        private double dMaxInt = 1024.0 * 1024.0 * 512.0 - 1; // kein int.MaxValue, weil es sonst bei der Addition zum Überlauf kommt
        /// <summary>
        /// Mirror of the upper clamp: 2^29 - 1 = 536,870,911, so even after an offset is added the
        /// sum stays inside the int range.
        /// </summary>
        private double dMinInt = -(1024.0 * 1024.0 * 512.0 - 1);
        private Brush defaultFontBrush_ = Brushes.Black;
        public Brush BkgBrush = null;
        private Graphics G;

        /// <summary>
        /// HorAlign and VertAlign values index this array: 0 is Near, 1 is Center and 2 is Far. Any
        /// other value throws IndexOutOfRangeException.
        /// </summary>
        public static StringAlignment[] StringAlignments = {
				StringAlignment.Near,
				StringAlignment.Center,
				StringAlignment.Far
			};
        /// <summary>
        /// Cache slots indexed by the integer value of enumFont and enumPen, so every value used
        /// must be below 21 or 11 respectively.
        /// </summary>
        private Font[] fonts = new Font[21];
        private Pen[] pens = new Pen[11];
        /// <summary>
        /// Height and style records added by make_UserFont and looked up by font() for enum values
        /// that have no fixed size.
        /// </summary>
        public List<userFontData> listUserFontData = new List<userFontData>();

        /// <summary>
        /// Array elements are already null by default; these loops only make the empty cache state
        /// explicit.
        /// </summary>
        public C_Draw()
        {
            for (int i = 0; i < 21; i++) fonts[i] = null;
            for (int i = 0; i < 11; i++) pens[i] = null;
        }

        /// <summary>
        /// Releases any cached GDI+ fonts and pens plus the shared StringFormat when the object is
        /// finalized.
        /// </summary>
        ~C_Draw()
        {
            diposeFontsPens();
            sFormat.Dispose();
        }

        public void setFontBrush(Brush brush) { defaultFontBrush_ = brush; }
        public void setdefaultFontBrush() { defaultFontBrush_ = Brushes.Black; }

        /// <summary>
        /// Prepares one drawing pass. The scale is the target width in pixels divided by the paper
        /// width in cm. The visible band starts at the vertical scroll position and spans
        /// HeightVisibleCm. Fonts already cached from an earlier pass keep their old size until
        /// EndGraph disposes them.
        /// </summary>
        public void initGraph(Graphics G, double WidthScaled, paperCm paper,
          int iXoffset, int iYoffset, double dYscrollTopCm, double dXscrollLeftCm, double HeightVisibleCm, bool PrinterOutput)
        {
            // Also stores the paper on SC_Output, where the static checkOffset calls made by the
            // text methods can reach it.
            SC_Output.paper = paper;
            this.G = G;
            this.WidthScaled = WidthScaled;
            this.paper = paper;
            this.iXoffset = iXoffset;
            this.iYoffset = iYoffset;
            dYTopCm = dYscrollTopCm;
            dXLeftCm = dXscrollLeftCm;
            YtopVisible = dYscrollTopCm;
            YbottomVisible = dYscrollTopCm + HeightVisibleCm;
            // Example: a target width of 2100 px on a 21 cm wide paper gives 100 px per cm.
            scale = WidthScaled / paper.wPaperCm;

            // When exporting, the page origin is used as it is and YmaxGlob starts so high that no
            // drawn y can raise it.
            if (SC_Output.coExporting)
            {
                dYTopPrinter = 0; dXLeftPrinter = 0;
                YmaxGlob = 9999999.0;
            }
            else
            {
                if (PrinterOutput)
                {
                    // For a printer, x = 0 lands on the left margin measured from the printable
                    // area. Example: printable area 0.5 cm from the edge and a 2 cm margin give
                    // -1.5, so iX adds 1.5 cm to every x.
                    dYTopPrinter = SC_Output.TopDistance_PrintableAreaCm;
                    dXLeftPrinter = SC_Output.LeftDistance_PrintableAreaCm - paper.leftMarginCm;
                }
                else
                {   // Blatt adjustiert, als Grafik dargestellt
                    dYTopPrinter = 0;
                    // On screen, subtracting -leftMarginCm shifts every x right by the margin.
                    // Example: margin 2 cm, scale 100 and x = 0 give iX = 200 + iXoffset.
                    dXLeftPrinter = -paper.leftMarginCm;
                }
                YmaxGlob = 0;
            }
        }
        private void diposeFontsPens()
        {
            for (int i = 0; i < 21; i++)
                if (fonts[i] != null) { fonts[i].Dispose(); fonts[i] = null; }
            for (int i = 0; i < 11; i++)
                if (pens[i] != null) { pens[i].Dispose(); pens[i] = null; }
        }
        /// <summary>
        /// Closes a drawing pass. The cached fonts and pens are disposed so that the next initGraph
        /// builds them at its own scale.
        /// </summary>
        public void EndGraph()
        {
            // A positive maximum grows by 1 cm. In export mode 9999999 becomes 10000000.
            if (YmaxGlob > 0) YmaxGlob++;
            diposeFontsPens();
        }
        /// <summary>
        /// Clips to a box given in cm. The corner goes through iX and iY with offsets, while the
        /// width and height go through iXY, which applies only the scale.
        /// </summary>
        public void SetClip(double x, double y, double Width, double Height)
        {
            RectangleF rc = new RectangleF((float)iX(x), (float)iY(y), (float)iXY(Width), (float)iXY(Height));
            G.SetClip(rc);
        }
        public void ResetClip()
        {
            G.ResetClip();
        }
        public void setDefFont(enumFont enfont)
        {
            enfontDefault = enfont;
        }

        // Line
        public void Line(double x1, double y1, double x2, double y2)
        {
            // Only the y values decide visibility. A line off to the side is still drawn, and GDI+
            // clips it.
            if (!InRange(y1, y2)) return;
            G.DrawLine(defPen(), iX(x1), iY(y1), iX(x2), iY(y2));
        }
        public void Line(double x1, double y1, double x2, double y2, enumPen enpen)
        {
            if (!InRange(y1, y2)) return;
            G.DrawLine(pen(enpen), iX(x1), iY(y1), iX(x2), iY(y2));
        }
        /// <summary>
        /// Overload for points already in pixels. The cm values y1 and y2 are still needed for the
        /// visibility test and for YmaxGlob.
        /// </summary>
        public void Line(int ix1, int iy1, int ix2, int iy2, enumPen enpen, double y1, double y2)
        {
            if (!InRange(y1, y2)) return;
            G.DrawLine(pen(enpen), ix1, iy1, ix2, iy2);
        }
        public void Line(double x1, double y1, double x2, double y2, Pen pen)
        {
            if (!InRange(y1, y2)) return;
            G.DrawLine(pen, iX(x1), iY(y1), iX(x2), iY(y2));
        }
        public void Line(int ix1, int iy1, int ix2, int iy2, Pen pen, double y1, double y2)
        {
            if (!InRange(y1, y2)) return;
            G.DrawLine(pen, ix1, iy1, ix2, iy2);
        }

        // Text

        public void Text(double x, double y, double dyShow, string s, Font font, Brush brush)
        {
            // dyShow is the height in cm that the text is assumed to need. It is used only for the
            // visibility test.
            if (InRange(y, y + dyShow))
            {
                sFormat.Alignment = StringAlignment.Near;
                sFormat.LineAlignment = StringAlignment.Near;
                G.DrawString(s, font, brush, iX(x), iY(y), sFormat);
            }
            // Runs even when the text is off screen, and reports enumFont.f30A instead of the font
            // that was passed in.
            SC_Output.checkOffset(x, y, s, enumFont.f30A, false, 0, 0, this);
        }
        public void Text(double x, double y, double dyShow, string s)
        {
            Text(x, y, dyShow, s, defFont(), defaultFontBrush_);
        }
        public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign, Font font, Brush brush)
        {
            if (InRange(y, y + dyShow))
            {
                sFormat.Alignment = StringAlignments[HorAlign];
                sFormat.LineAlignment = StringAlignments[VertAlign];
                G.DrawString(s, font, brush, iX(x), iY(y), sFormat);
            }
            SC_Output.checkOffset(x, y, s, enumFont.f30A, false, HorAlign, VertAlign, this);
        }
        public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign)
        {
            Text(x, y, dyShow, s, HorAlign, VertAlign, defFont(), defaultFontBrush_);
        }
        public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign, Brush brush)
        {
            Text(x, y, dyShow, s, HorAlign, VertAlign, defFont(), brush);
        }

        /// <summary>
        /// The font comes from the lazily built cache. For a font registered through make_UserFont,
        /// every call rebuilds it.
        /// </summary>
        public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign, enumFont enfont)
        {
            if (InRange(y, y + dyShow))
            {
                sFormat.Alignment = StringAlignments[HorAlign];
                sFormat.LineAlignment = StringAlignments[VertAlign];
                G.DrawString(s, font(enfont), defaultFontBrush_, iX(x), iY(y), sFormat);
            }
            SC_Output.checkOffset(x, y, s, enfont, false, HorAlign, VertAlign, this);
        }
        public void Text(double x, double y, double dyShow, string s, int HorAlign, int VertAlign, enumFont enfont, Brush brush)
        {
            if (InRange(y, y + dyShow))
            {
                sFormat.Alignment = StringAlignments[HorAlign];
                sFormat.LineAlignment = StringAlignments[VertAlign];
                G.DrawString(s, font(enfont), brush, iX(x), iY(y), sFormat);
            }
            SC_Output.checkOffset(x, y, s, enfont, false, HorAlign, VertAlign, this);
        }
        /// <summary>
        /// Draws text running from bottom to top. The origin moves to the anchor, and iy is pushed
        /// down by half the text's width so that the rotated text is centred vertically on y. The
        /// visibility band spans dyShow both above and below y.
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
                // A rotation of 270 degrees turns the baseline upward. The rotation and the
                // translation are undone in reverse order so that later calls see the transform
                // unchanged.
                G.RotateTransform(270);
                G.DrawString(s, font(enfont), defaultFontBrush_, 0, 0);
                G.RotateTransform(-270);
                G.TranslateTransform(-ix, -iy);
                // Unlike the other text methods, this one reports to checkOffset only when the
                // text was drawn.
                SC_Output.checkOffset(x, y, s, enfont, true, 1, 1, this);
            }
        }
        /// <summary>
        /// Same pattern as Text_Angle's vertical sibling but with any angle in degrees, clockwise
        /// as GDI+ rotates. The half-width shift is still applied along the y axis before rotating,
        /// and visibility is tested at y alone.
        /// </summary>
        public void Text_Angle(double x, double y, double angle, string s, Font UserFont, Brush UserBrush)
        {
            float fAngle = (float)angle;
            if (InRange(y, y))
            {
                sFormat.Alignment = StringAlignments[0];
                sFormat.LineAlignment = StringAlignments[1];
                int iy = iY(y) + TextWidthSpecial(s, UserFont, G) / 2;
                int ix = iX(x);
                G.TranslateTransform(ix, iy);
                G.RotateTransform(fAngle);
                G.DrawString(s, UserFont, UserBrush, 0, 0);
                G.RotateTransform(-fAngle);
                G.TranslateTransform(-ix, -iy);
            }
            SC_Output.checkOffset(x, y, s, enumFont.f30A, false, 1, 1, this);
        }
        /// <summary>
        /// Draws text inside a box of Width by Height cm. The text is aligned within the box and
        /// clipped to it. Because ResetClip runs afterwards, any clip set earlier through SetClip
        /// is removed as well.
        /// </summary>
        public void Text(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, Font font, Brush brush)
        {
            if (InRange(y, y + Height))
            {
                sFormat.Alignment = StringAlignments[HorAlign];
                sFormat.LineAlignment = StringAlignments[VertAlign];
                RectangleF rcClip = new RectangleF((float)iX(x), (float)iY(y), (float)iXY(Width), (float)iXY(Height));
                G.SetClip(rcClip);
                G.DrawString(s, font, brush, rcClip, sFormat);
                G.ResetClip();
            }
            SC_Output.checkOffset(x, y, s, enumFont.f30A, false, HorAlign, VertAlign, this);
        }
        public void Text(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign)
        {
            Text(x, y, Height, Width, s, HorAlign, VertAlign, defFont(), defaultFontBrush_);
        }
        public void Text(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, enumFont enfont)
        {
            Text(x, y, Height, Width, s, HorAlign, VertAlign, font(enfont), defaultFontBrush_);
        }
        /// <summary>
        /// Any exception from building the box or from drawing is swallowed, so bad input leaves no
        /// output. The offset check still runs.
        /// </summary>
        public void Text(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, enumFont enfont, Brush brush)
        {
            if (InRange(y, y + Height))
            {
                try
                {
                    sFormat.Alignment = StringAlignments[HorAlign];
                    sFormat.LineAlignment = StringAlignments[VertAlign];
                    RectangleF rcClip = new RectangleF((float)iX(x), (float)iY(y), (float)iXY(Width), (float)iXY(Height));
                    G.SetClip(rcClip);
                    G.DrawString(s, font(enfont), brush, rcClip, sFormat);
                    G.ResetClip();
                }
                catch
                {
                }
            }
            SC_Output.checkOffset(x, y, s, enfont, false, HorAlign, VertAlign, this);
        }

        /// <summary>
        /// Frames the boxed text with the default pen. Text takes Height before Width, while
        /// Rectangle takes width before height, which is why the arguments are swapped here.
        /// </summary>
        public void TextRect(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign)
        {
            Text(x, y, Height, Width, s, HorAlign, VertAlign);
            Rectangle(x, y, Width, Height);
        }
        public void TextRect(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, enumFont enfont)
        {
            Text(x, y, Height, Width, s, HorAlign, VertAlign, enfont);
            Rectangle(x, y, Width, Height);
        }
        public void TextRect(double x, double y, double Height, double Width, string s, int HorAlign, int VertAlign, enumFont enfont, Pen pen)
        {
            Text(x, y, Height, Width, s, HorAlign, VertAlign, enfont);
            Rectangle(x, y, Width, Height, pen);
        }
        /// <summary>
        /// Draws multi-line text with markup through DrawTextSpecial. Because that method aligns
        /// each line around an anchor x, the anchor is moved to the centre (HorAlign 1) or the
        /// right edge (HorAlign 2) of the Width-wide column. Example: x = 2, Width = 6 and HorAlign
        /// 1 give an anchor at 5 cm.
        /// </summary>
        public void TextSpecial(double x, double y, double dyShow, double Width, string s, enumFont enfont, int HorAlign, double LineSpacing)
        {
            if (InRange(y, y + dyShow))
            {
                double xAddWidth;
                switch (HorAlign)
                {
                    case 1: xAddWidth = x + Width / 2.0; break;
                    case 2: xAddWidth = x + Width; break;
                    default: xAddWidth = x; break;
                }
                // The small font is always f20A, and both the Greek and the small Greek segments
                // use f35G. LineSpacing is given in cm and converted to pixels.
                DrawTextSpecial(iX(xAddWidth), iY(y), s, HorAlign, iXY(LineSpacing), font(enfont), font(enumFont.f20A), font(enumFont.f35G), font(enumFont.f35G), G);
            }
            SC_Output.checkOffset(x, y, s, enfont, false, HorAlign, 1, this);
        }

        // Rect
        public void Rectangle(double x1, double y1, double widthX, double heightY)
        {
            if (!InRange(y1, y1 + heightY)) return;
            int x = iX(x1);
            int y = iY(y1);
            try
            {
                // The size is taken as the difference of the converted far and near edges, not
                // from iXY(width), so the edges truncate the same way as the other shapes that
                // share them.
                G.DrawRectangle(defPen(), x, y, iX(x1 + widthX) - x, iY(y1 + heightY) - y);
            }
            catch
            {
            }
        }
        public void Rectangle(double x1, double y1, double widthX, double heightY, Pen pen)
        {
            if (!InRange(y1, y1 + heightY)) return;
            try
            {
                int x = iX(x1);
                int y = iY(y1);
                G.DrawRectangle(pen, x, y, iX(x1 + widthX) - x, iY(y1 + heightY) - y);
            }
            catch
            {
            }
        }
        public void FillRectangle(double x1, double y1, double widthX, double heightY, Brush brush)
        {
            try
            {
                if (!InRange(y1, y1 + heightY)) return;
                int x = iX(x1);
                int y = iY(y1);
                int widthInt = iX(x1 + widthX) - x;
                int heightInt = iY(y1 + heightY) - y;
                // Truncation can give zero or negative pixel sizes for tiny or negative extents.
                // Those are skipped instead of being passed to FillRectangle.
                if (widthInt > 0 && heightInt > 0)
                {
                    G.FillRectangle(brush, x, y, widthInt, heightInt);
                }
            }
            catch { }
        }
        public void FillRectangle(double x1, double y1, double widthX, double heightY, Color col)
        {
            // The temporary brush is always disposed, because the inner FillRectangle catches its
            // own exceptions.
            Brush brush = new SolidBrush(col);
            FillRectangle(x1, y1, widthX, heightY, brush);
            brush.Dispose();
        }
        /// <summary>
        /// Draws a check mark in the box: from the middle of the left edge down to the bottom
        /// centre, then up to the top-right corner.
        /// </summary>
        public void Thick(double x1, double y1, double widthX, double heightY)
        {
            if (!InRange(y1, y1 + heightY)) return;
            int x = iX(x1);
            int y = iY(y1);
            G.DrawLines(defPen(), new Point[]{ new Point(iX(x1), iY(y1+0.5*heightY)), new Point(iX(x1+0.5*widthX), iY(y1+heightY)), new Point(iX(x1+widthX), iY(y1)) });
        }
        public void Circle(double x1, double y1, double Radius, enumPen enpen)
        {
            Circle(x1, y1, Radius, pen(enpen));
        }
        /// <summary>
        /// (x1, y1) is the centre of the circle. The ellipse's bounding square starts one pixel
        /// radius up and to the left and is twice the radius wide. Visibility is tested from the
        /// centre down to y1 + Radius.
        /// </summary>
        public void Circle(double x1, double y1, double Radius, Pen pen)
        {
            if (!InRange(y1, y1 + Radius)) return;
            int x = iX(x1);
            int y = iY(y1);
            int radius = iXY(Radius);
            G.DrawEllipse(pen, x - radius, y - radius, 2 * radius, 2 * radius);
        }
        public void Circle(double x1, double y1, double Radius, Pen pen, Brush brush)
        {
            if (!InRange(y1, y1 + Radius)) return;
            int x = iX(x1);
            int y = iY(y1);
            int radius = iXY(Radius);
            if (brush != null) G.FillEllipse(brush, x - radius, y - radius, 2 * radius, 2 * radius);
            if (pen != null) G.DrawEllipse(pen, x - radius, y - radius, 2 * radius, 2 * radius);
        }
        /// <summary>
        /// The fill is always drawn. The outline is skipped only for pNoPen.
        /// </summary>
        public void Circle(double x1, double y1, double Radius, enumPen enpen, Brush brush)
        {
            if (!InRange(y1, y1 + Radius)) return;
            int x = iX(x1);
            int y = iY(y1);
            int radius = iXY(Radius);
            G.FillEllipse(brush, x - radius, y - radius, 2 * radius, 2 * radius);
            if (enpen != enumPen.pNoPen)
                G.DrawEllipse(pen(enpen), x - radius, y - radius, 2 * radius, 2 * radius);
        }
        /// <summary>
        /// Overload for precomputed pixel values. The cm centre and radius serve only the
        /// visibility test.
        /// </summary>
        public void Circle(int ix1, int iy1, int iRadius, Pen pen, double x1, double y1, double Radius)
        {
            if (!InRange(y1, y1 + Radius)) return;
            G.DrawEllipse(pen, ix1 - iRadius, iy1 - iRadius, 2 * iRadius, 2 * iRadius);
        }
        public void Circle(int ix1, int iy1, int iRadius, Pen pen, double x1, double y1, double Radius, Brush brush)
        {
            if (!InRange(y1, y1 + Radius)) return;
            G.FillEllipse(brush, ix1 - iRadius, iy1 - iRadius, 2 * iRadius, 2 * iRadius);
            G.DrawEllipse(pen, ix1 - iRadius, iy1 - iRadius, 2 * iRadius, 2 * iRadius);
        }

        /// <summary>
        /// (x, y) is the top-left corner of the pie's bounding square. The angles are in degrees,
        /// measured clockwise from the positive x axis as GDI+ does. The fill brush is created and
        /// disposed within the call.
        /// </summary>
        public void drawPie(Pen pen, double x, double y, double WidthHeight, double startAngle, double sweepAngle, Color colorFill)
        {
            if (!InRange(y, y + WidthHeight)) return;
            float ix, iy, iWidthHeight;
            ix = iX(x);
            iy = iY(y);
            iWidthHeight = iXY(WidthHeight);
            Brush brush = new SolidBrush(colorFill);
            G.FillPie(brush, ix, iy, iWidthHeight, iWidthHeight, (float)startAngle, (float)sweepAngle);
            if (pen != null) G.DrawPie(pen, ix, iy, iWidthHeight, iWidthHeight, (float)startAngle, (float)sweepAngle);
            brush.Dispose();
        }
        public void drawImage(double x1, double y1, double widthX, double heightY, Image img)
        {
            if (img == null) return;
            if (!InRange(y1, y1 + heightY)) return;
            int x = iX(x1);
            int y = iY(y1);
            try
            {
                // A width or height at or below 0.0001 cm makes the image draw at its own size
                // from the corner.
                if (heightY > 0.0001 && widthX > 0.0001)
                    G.DrawImage(img, x, y, iXY(widthX), iXY(heightY));
                else
                    G.DrawImage(img, x, y);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns offsets in cm, relative to (x1, y1), into absolute pixel points. Example: x1 = 1,
        /// an offset of 0.5 and a scale of 100 give iX(1.5) = 150 + iXoffset before the origin
        /// corrections.
        /// </summary>
        public void ScalePointF(double x1, double y1, PointF[] dxy, out Point[] ipp)
        {
            ipp = new Point[dxy.Length];
            for (int i = 0; i < dxy.Length; i++)
            {
                ipp[i].X = iX(x1 + dxy[i].X);
                ipp[i].Y = iY(y1 + dxy[i].Y);
            }
        }

        /// <summary>
        /// heightY serves only the visibility test. The polygon's real extent comes from the
        /// offsets.
        /// </summary>
        public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY)
        {
            if (!InRange(y1, y1 + heightY)) return;

            Point[] ipp;
            ScalePointF(x1, y1, dxy, out ipp);
            G.DrawPolygon(defPen(), ipp);
        }
        public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, enumPen enpen)
        {
            if (!InRange(y1, y1 + heightY)) return;

            Point[] ipp;
            ScalePointF(x1, y1, dxy, out ipp);
            G.DrawPolygon(pen(enpen), ipp);
        }
        public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, enumPen enpen, Brush br)
        {
            if (!InRange(y1, y1 + heightY)) return;

            Point[] ipp;
            ScalePointF(x1, y1, dxy, out ipp);
            G.FillPolygon(br, ipp);
            G.DrawPolygon(pen(enpen), ipp);
        }
        public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, Pen pen, Brush br)
        {
            if (!InRange(y1, y1 + heightY)) return;

            Point[] ipp;
            ScalePointF(x1, y1, dxy, out ipp);
            G.FillPolygon(br, ipp);
            G.DrawPolygon(pen, ipp);
        }
        /// <summary>
        /// Fills the polygon with a horizontal gradient from color1 at x1 to color2 at x1 + widthX.
        /// Points outside that band take the colour the brush's default wrap mode gives them.
        /// </summary>
        public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, double widthX, Color color1, Color color2)
        {
            if (!InRange(y1, y1 + heightY)) return;
            Point[] ipp;
            ScalePointF(x1, y1, dxy, out ipp);

            Rectangle rc = new Rectangle(iX(x1), iY(y1), iXY(widthX), iXY(heightY));
            LinearGradientBrush brush = new LinearGradientBrush(rc, color1, color2, LinearGradientMode.Horizontal);
            G.FillPolygon(brush, ipp);
        }
        public void drawPolygon(double x1, double y1, PointF[] dxy, double heightY, double widthX, enumPen enpen, Color color1, Color color2)
        {
            if (!InRange(y1, y1 + heightY)) return;
            Point[] ipp;
            ScalePointF(x1, y1, dxy, out ipp);

            Rectangle rc = new Rectangle(iX(x1), iY(y1), iXY(widthX), iXY(heightY));
            LinearGradientBrush brush = new LinearGradientBrush(rc, color1, color2, LinearGradientMode.Horizontal);
            G.FillPolygon(brush, ipp);
            G.DrawPolygon(pen(enpen), ipp);
        }

        /// <summary>
        /// Single-point variant that tests against the strict visible band, without the 10 cm
        /// margin of the two-point test.
        /// </summary>
        private bool InRange(double y1)
        {
            if (y1 > YmaxGlob) YmaxGlob = y1;
            return (y1 < YtopVisible || y1 > YbottomVisible) ? false : true;
        }
        /// <summary>
        /// Returns false only when both y values lie more than 10 cm above the band or both lie
        /// more than 10 cm below it. Example: with a band of 0..25, y values -12 and -11 are
        /// rejected, while -12 and 5 are accepted because they span the band.
        /// </summary>
        public bool InRange(double y1, double y2)
        {
            if (y1 > YmaxGlob) YmaxGlob = y1;
            if (y2 > YmaxGlob) YmaxGlob = y2;
            double ymin = YtopVisible - 10;
            double ymax = YbottomVisible + 10;
            return (y1 < ymin && y2 < ymin) ? false :
                (y1 > ymax && y2 > ymax) ? false : true;
        }
        /// <summary>
        /// Example: scale 100, x = 3, no scroll and a screen margin of 2 give 100 * (3 + 2) = 500 +
        /// iXoffset. Before the offset is added, the value is clamped to about ±5.4e8.
        /// </summary>
        public int iX(double X) // Umrechnen einer X-Koordinate
        {
            double di = scale * (X - dXLeftPrinter - dXLeftCm);
            if (di > dMaxInt) di = dMaxInt;
            else if (di < dMinInt) di = dMinInt;
            return ((int)di) + iXoffset;
        }
        public int iY(double Y) // Umrechnen einer Y-Koordinate
        {
            // The same mapping as iX, using the vertical scroll and the printer top distance.
            double di = scale * (Y - dYTopPrinter - dYTopCm);
            if (di > dMaxInt) di = dMaxInt;
            else if (di < dMinInt) di = dMinInt;
            return ((int)di) + iYoffset;
        }
        /// <summary>
        /// Converts a length, not a position: it applies the scale only, with no offset and no
        /// clamp, and truncates toward zero.
        /// </summary>
        public int iXY(double XY) // Umrechnen einer X-Entfernung
        {
            return ((int)(scale * XY));
        }
        /// <summary>
        /// Inverse of iXY. It returns 0 while the scale is still -1 or not positive, so calling it
        /// before initGraph does not divide by a meaningless scale.
        /// </summary>
        public double XY(int dXY)            // Umrechnen einer X-Entfernung in cm
        {
            double d = 0;
            if (scale > 1E-20) d = dXY / scale;
            return d;
        }
        /// <summary>
        /// Measures with the cached font and divides the GDI+ pixel size by the scale, so the
        /// result is in cm.
        /// </summary>
        public double TextHeight_cm(string s, enumFont enfont)
        {
            return G.MeasureString(s, font(enfont)).Height / scale;
        }
        public double TextWidth_cm(string s, enumFont enfont)
        {
            return G.MeasureString(s, font(enfont)).Width / scale;
        }

        public double TextWidth_cm(string s) // default font
        {
            return G.MeasureString(s, defFont()).Width / scale;
        }
        /// <summary>
        /// Measures text wrapped at Width_cm, which is converted to whole pixels first.
        /// </summary>
        public double TextHeight_cm(string s, double Width_cm, enumFont enfont)
        {
            return G.MeasureString(s, font(enfont), iXY(Width_cm)).Height / scale;
        }
        public void Text_WidthHeight_cm(string s, double Width_cm, enumFont enfont, out double width_cm, out double height_cm)
        {
            SizeF sf = G.MeasureString(s, font(enfont), iXY(Width_cm));
            height_cm = sf.Height / scale;
            width_cm = sf.Width / scale;
        }
        /// <summary>
        /// Example: 100 hundredths of an inch give 2.54 cm.
        /// </summary>
        public static double HundretsOfInch_Cm(double Inch_100)
        {
            return Inch_100 * 2.54 / 100;
        }
        /// <summary>
        /// Measured width in pixels, truncated to an int.
        /// </summary>
        public static int TextWidthSpecial(string s, Font fo, Graphics g)
        {
            return (int)g.MeasureString(s, fo).Width;
        }
        /// <summary>
        /// Sums the widths of the segments separated by '|'. Each segment's prefix picks the font
        /// and is removed before measuring: "^#" or "`#" picks small Greek, "^" or "`" picks small,
        /// and "#" picks Greek. Separators '~' and newline are not split here, so callers pass a
        /// single line.
        /// </summary>
        public static int TextWidthSpecial(string s,
                Font FontNormal, Font FontSmall, Font FontGreek, Font FontGreekSmall,
                Graphics g)
        {
            int nLenTotal = 0;
            Font fo;
            string u;
            string[] st = s.Split('|');
            foreach (string s1 in st)
            {
                fo = FontNormal;
                u = s1;
                // The two-character prefixes must be tested first, otherwise "^#" would match the
                // plain "^" case and keep the '#'.
                if (s1.StartsWith("^#") || s1.StartsWith("`#")) // Small & Greek
                {
                    fo = FontGreekSmall;
                    u = s1.Substring(2);
                }
                else if (s1.StartsWith("^") || s1.StartsWith("`")) // hochgestellt
                {
                    fo = FontSmall;
                    u = s1.Substring(1);
                }
                else if (s1.StartsWith("#")) // Griechisch
                {
                    fo = FontGreek;
                    u = s1.Substring(1);
                }
                nLenTotal += TextWidthSpecial(u, fo, g);
            }
            return nLenTotal;
        }
        /// <summary>
        /// True if any marker that DrawTextSpecial interprets is present. '|' alone is not counted,
        /// so a string whose only markup is '|' reports false.
        /// </summary>
        public static bool isSpecialText(string s)
        {
            return (s.IndexOf('~') >= 0 || s.IndexOf('\n') >= 0 ||
                    s.IndexOf('#') >= 0 || s.IndexOf('^') >= 0 || s.IndexOf('`') >= 0) ? true : false;
        }

        // Erzeugen Standard - Objekte
        private void makePen(enumPen enpen, double thickness, Color col)
        {
            // Builds the pen only when its slot is empty, with a width of thickness in cm times
            // the scale. A pen thicker than 0.05 cm gets at least 3 px, and every pen gets at
            // least 1 px. Example: 0.08 cm at 20 px per cm is 1.6 px, raised to 3 px.
            if (pens[(int)enpen] == null)
            {
                float fterritory = (float)(scale * thickness);
                if (thickness > 0.05 && fterritory < 3) fterritory = 3;
                pens[(int)enpen] = new Pen(col, Math.Max(1f, fterritory));
            }
        }
        private Pen pen(enumPen enpen)
        {
            switch (enpen)
            {
                // A fixed 3-pixel gray pen that does not follow the scale.
                case enumPen.p3Gray:
                    if (pens[(int)enpen] == null)
                        pens[(int)enpen] = new Pen(Color.Gray, 3);
                    break;
                case enumPen.p01Black: makePen(enpen, 0.01, Color.Black); break;
                case enumPen.p025Black: makePen(enpen, 0.025, Color.Black); break;
                case enumPen.p030Black: makePen(enpen, 0.03, Color.Black); break;
                case enumPen.p035Black: makePen(enpen, 0.035, Color.Black); break;
                case enumPen.p040Black: makePen(enpen, 0.04, Color.Black); break;
                case enumPen.p045Black: makePen(enpen, 0.045, Color.Black); break;
                case enumPen.p050Black: makePen(enpen, 0.05, Color.Black); break;
                case enumPen.p050Blue: makePen(enpen, 0.05, Color.Blue); break;
                case enumPen.p050Red: makePen(enpen, 0.05, Color.Red); break;
                case enumPen.p080Red: makePen(enpen, 0.08, Color.Red); break;
            }
            // For an enum value without a case, the slot is returned as it is and may be null.
            return pens[(int)enpen];
        }
        /// <summary>
        /// Builds an uncached pen of at least 1 px with no 3 px minimum. The caller owns it and
        /// must dispose it.
        /// </summary>
        public Pen CreatePen(double thickness, Color col)
        {
            float fterritory = (float)(scale * thickness);
            return new Pen(col, Math.Max(1f, fterritory));
        }
        private Pen defPen()
        {
            return pen(enumPen.p01Black);
        }

        private void makeFont(enumFont enfont, double hf, bool coArial, FontStyle fs)
        {
            // The font height is in world units (pixels): hf cm × scale. Example: 0.3 cm at 100 px/cm
            // gives 30 px.
            if (fonts[(int)enfont] == null)
            {
                string faceName;
                // Any font other than Arial uses the Symbol face, which supplies the Greek letters
                // used by the '#' segments.
                if (coArial) faceName = "Arial"; else faceName = "Symbol";
                fonts[(int)enfont] = new Font(faceName, (float)(scale * hf), fs, GraphicsUnit.World);
            }
        }
        /// <summary>
        /// Only records the enum, the height and the style; coArial is not stored. The font itself
        /// is built later by font(), always in Arial. If an enum value is registered twice, font()
        /// uses the last record.
        /// </summary>
        public void make_UserFont(enumFont enfont, double hf, bool coArial, FontStyle fs)
        {
            listUserFontData.Add(new userFontData(enfont, hf, fs));
        }
        /// <summary>
        /// Builds an uncached font with the same sizing rule as makeFont. The caller owns it and
        /// must dispose it.
        /// </summary>
        public Font make_Font(double hf, bool coArial, FontStyle fs)
        {
            string faceName;
            if (coArial) faceName = "Arial"; else faceName = "Symbol";
            return new Font(faceName, (float)(scale * hf), fs, GraphicsUnit.World);
        }
        /// <summary>
        /// Fixed enum values map to a set height in cm, a face and a style, and are cached after
        /// their first use.
        /// </summary>
        private Font font(enumFont enfont)
        {
            switch (enfont)
            {
                case enumFont.f20A:
                    makeFont(enfont, 0.20, true, FontStyle.Regular);
                    break;
                case enumFont.f20AB:
                    makeFont(enfont, 0.20, true, FontStyle.Bold);
                    break;
                case enumFont.f25A:
                    makeFont(enfont, 0.25, true, FontStyle.Regular);
                    break;
                case enumFont.f25AB:
                    makeFont(enfont, 0.25, true, FontStyle.Bold);
                    break;
                case enumFont.f30A:
                    makeFont(enfont, 0.3, true, FontStyle.Regular);
                    break;
                case enumFont.f30AB:
                    makeFont(enfont, 0.3, true, FontStyle.Bold);
                    break;
                case enumFont.f35A:
                    makeFont(enfont, 0.35, true, FontStyle.Regular);
                    break;
                case enumFont.f35AB:
                    makeFont(enfont, 0.35, true, FontStyle.Bold);
                    break;
                case enumFont.f40A:
                    makeFont(enfont, 0.40, true, FontStyle.Regular);
                    break;
                case enumFont.f40AB:
                    makeFont(enfont, 0.40, true, FontStyle.Bold);
                    break;
                case enumFont.f45A:
                    makeFont(enfont, 0.45, true, FontStyle.Regular);
                    break;
                case enumFont.f45AB:
                    makeFont(enfont, 0.45, true, FontStyle.Bold);
                    break;
                case enumFont.f50A:
                    makeFont(enfont, 0.50, true, FontStyle.Regular);
                    break;
                case enumFont.f50AB:
                    makeFont(enfont, 0.50, true, FontStyle.Bold);
                    break;
                case enumFont.f55A:
                    makeFont(enfont, 0.55, true, FontStyle.Regular);
                    break;
                case enumFont.f55AB:
                    makeFont(enfont, 0.55, true, FontStyle.Bold);
                    break;
                case enumFont.f35G:
                    makeFont(enfont, 0.35, false, FontStyle.Regular);
                    break;
                case enumFont.f25A_I:
                    makeFont(enfont, 0.25, true, FontStyle.Italic);
                    break;

                // Registered user fonts are disposed and rebuilt on every call. A Font returned
                // earlier for such an enum value is therefore disposed by the next call and must
                // not be kept. Values that are not registered fall back to a cached Arial font of
                // 0.30 cm, regular style.
                default:
                    int nEntry = -1;
                    for (int i = 0; i < listUserFontData.Count; i++)
                        if (listUserFontData[i].enfont == enfont)
                            nEntry = i;
                    if (nEntry >= 0)
                    {
                        if (fonts[(int)enfont] != null)
                        {
                            fonts[(int)enfont].Dispose();
                            fonts[(int)enfont] = null;
                        }
                        makeFont(enfont, listUserFontData[nEntry].height, true, listUserFontData[nEntry].fs);
                    }
                    else makeFont(enfont, 0.30, true, FontStyle.Regular);
                    break;
            }
            return fonts[(int)enfont];
        }
        private Font defFont()
        {
            return font(enfontDefault);
        }
        /// <summary>
        /// Lays out text with markup in pixel coordinates. Lines split on '~' or newline are placed
        /// DistanceLines apart, starting at y. Each line is anchored at x: left-aligned for
        /// HorPosition 0, centred for 1, and right-aligned for any other value, using the measured
        /// line width. Within a line, the '|' segments are drawn left to right in black.
        /// </summary>
        public static void DrawTextSpecial(int x, int y, string s, int HorPosition, int DistanceLines,
                        Font FontNormal, Font FontSmall, Font FontGreek, Font FontGreekSmall,
                        Graphics g)
        {
            // Despite its name, ix holds the top y in pixels of the current line.
            int ix = y;
            int ix_xH, ix_y;
            Font fo;
            string t;
            string[] sa = s.Split('~', '\n');
            foreach (string ss in sa)
            {
                if (HorPosition == 0)
                    ix_xH = x;
                else
                {
                    ix_y = TextWidthSpecial(ss, FontNormal, FontSmall, FontGreek, FontGreekSmall, g);
                    if (HorPosition == 1)
                        ix_xH = x - ix_y / 2;
                    else
                        ix_xH = x - ix_y;
                }

                string[] ssa = ss.Split('|');
                foreach (string sss in ssa)
                {
                    ix_y = 0;
                    fo = FontNormal;
                    t = sss;
                    // Example with a font height of 20 px: "^#" gives -4 - 3 = -7, so the segment
                    // is raised 7 px, while "`#" gives 8 - 3 = +5, so it is lowered 5 px.
                    if (sss.StartsWith("^#") || sss.StartsWith("`#")) // Small & Greek
                    {
                        fo = FontGreekSmall;
                        t = sss.Substring(2);
                        if (sss.StartsWith("^"))
                            ix_y = -(int)(0.20 * fo.Height);
                        else
                            ix_y = (int)(0.40 * fo.Height);
                        ix_y -= (int)(0.15 * fo.Height);
                    }
                    else if (sss.StartsWith("^") || sss.StartsWith("`")) // hochgestellt
                    {
                        fo = FontSmall;
                        t = sss.Substring(1);
                        // "^" raises the segment by 20% of the small font's height, while "`"
                        // lowers it by 35%.
                        if (sss.StartsWith("^"))
                            ix_y = -(int)(0.20 * fo.Height);
                        else
                            ix_y = (int)(0.35 * fo.Height);
                    }
                    else if (sss.StartsWith("#")) // Griechisch
                    {
                        fo = FontGreek;
                        t = sss.Substring(1);
                        // Greek segments are raised by 15% of the Greek font's height.
                        ix_y = -(int)(0.15 * fo.Height);
                    }
                    g.DrawString(t, fo, Brushes.Black, ix_xH, ix + ix_y);
                    // The pen advances by 96.5% of the measured width, or 98% for segments longer
                    // than 10 characters. Example: a segment 100 px wide advances 96 px. The
                    // alignment above measured full widths, so an aligned line ends slightly short
                    // of its anchor.
                    double Factor = 0.965;
                    if (t.Length > 10) Factor = 0.980;
                    ix_xH += (int)(Factor * TextWidthSpecial(t, fo, g));
                }
                ix += DistanceLines;
            }
        }
    }
}
