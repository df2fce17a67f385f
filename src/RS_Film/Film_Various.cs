/*
 * A WinForms film control that draws one of three figures, chosen by the inherited type field: a
 * twelve-sector clock with two hands, a colour-scale legend strip with value labels, or a legend
 * for the curves of a Film_Diagram held in Coordinator. CalcGeometry clears ListpXY and recomputes
 * the points, radii and band heights for the current type. The paint methods read those cached
 * values, so geometry has to be computed before painting. The setters only store state such as the
 * hour, the scale limits or the title, and the next paint reads it. Colours come from colorF when
 * it is set, otherwise from SC_D.colorVal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BranoRia;
using TallaNia;

namespace RS_Film
{
	public class Film_Various : BaseUserControlFilm
	{
		/// <summary>
		/// Centre and the four radii are filled only by Clock_CalcGeometry, in pixels relative to
		/// the control's top-left corner.
		/// </summary>
		private Point Centre;
		private int RadiusExtern;

		private int RadiusIntern;
		private int RadiusLong;

		private int RadiusShort;
		public static float fontHeight = 10f;
		public static Font font = null;
		public static StringFormat stringFormat = null;

		private double Hour = 0;

		/// <summary>
		/// Angle of one clock sector, pi/6 radians (30 degrees). It is used both for the twelve rim
		/// points and as the hour hand's angle per hour.
		/// </summary>
		private double dAngle;
		public int alfaColor = 255;

		private string stitle;
		private string sFormatValues;
		private bool horizontal = true;
		/// <summary>
		/// Pixel height reserved for the title, set by LegendScaleColors_CalcGeometry and read when
		/// drawing.
		/// </summary>
		private int dyTitle;
		/// <summary>
		/// Height of the value-label band between the title and the colour strip in horizontal
		/// mode; it stays 0 in vertical mode.
		/// </summary>
		private int dYtopHoriz;
		private UNITid unitNr;
		private bool coReverseColors = false;

		private double ScaleMinVal = 0;
		private double ScaleMaxVal = 110;
		private Function_1double colorF = null;


		/// <summary>
		/// Point lists indexed by polygon number; for the clock, index 0 holds the twelve rim
		/// points.
		/// </summary>
		private List<List<Point>> ListpXY = new List<List<Point>>();
		private double[] pars = null;
		private double[] vals = null;
		public Control Coordinator = null;

		private IContainer components = null;

		public Film_Various()
		{
			InitializeComponent();
		}


		public override void drawActual(Graphics g)
		{
			// Painting is skipped in the designer, where no geometry has been computed.
			if (DesignMode) { return; }
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if (type == TypeFilm.clock) Clock_PaintHour(g);
			else if (type == TypeFilm.LegendScaleColors) LegendScaleColors_Draw(g);
		}

		public override void drawBackGround(Graphics g)
		{
			if (DesignMode) { return; }
			if (Visible)
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				if (type == TypeFilm.clock) Clock_drawBackGround(g);
				else if (type == TypeFilm.LegendDiagram) LegendDiagram_drawBackGround(g, this);
			}
		}

		public override void CalcGeometry(Graphics g)
		{
			// Clearing first makes the clock's rim list land at index 0 on every recalculation.
			ListpXY.Clear();
			if (type == TypeFilm.clock) Clock_CalcGeometry(g);
			else if (type == TypeFilm.LegendScaleColors) LegendScaleColors_CalcGeometry(g);
		}

		private Color getColor(double Val, double ValMinScale, double ValMaxScale)
		{
			if (colorF == null) return SC_D.colorVal(Val, ValMinScale, ValMaxScale, coReverseColors, alfaColor);
			else return colorF(Val);
		}

		/// <summary>
		/// Pads ListpXY with empty lists so that indexPolygon becomes valid. For example, Count 1
		/// and index 3 gives d = 3, adding three lists for a Count of 4.
		/// </summary>
		public void CheckAddlistPoints(int indexPolygon)
		{
			if (indexPolygon >= ListpXY.Count)
			{
				int d = indexPolygon - ListpXY.Count + 1;
				for (int i = 0; i < d; i++) ListpXY.Add(new List<Point>());
			}
		}

		/// <summary>
		/// dd is read as x,y pairs of fractions scaled by width and height and offset by x and y.
		/// For example, x = 10, width = 100 and dd[0] = 0.5 give X = 60.
		/// </summary>
		public void AddPointsRelativeToWidthHeight(int indexPolygon, double x, double y, double width, double height, params double[] dd)
		{
			CheckAddlistPoints(indexPolygon);
			int nn = dd.Length;
			int i = 0;
			List<Point> li = ListpXY[indexPolygon];
			while (i < nn)
			{
				Point p = new Point();
				p.X = (int)(x + dd[i] * width);
				i++;
				p.Y = (int)(y + dd[i] * height);
				li.Add(p);
				i++;
			}
		}

		public void drawBKG(Graphics g, Color color)
		{
			g.Clear(Color.White);
			SolidBrush b = new SolidBrush(color);
			g.FillRectangle(b, 0, 0, Width, Height);
			b.Dispose();
		}

		/// <summary>
		/// In outline mode each point is joined to the previous one, and the last is then joined
		/// back to the first to close the shape.
		/// </summary>
		public void drawPoly(Graphics g, bool coFill, Point[] points, Color color, float Thickness)
		{
			if (coFill)
			{
				SolidBrush brush = new SolidBrush(color);
				g.FillPolygon(brush, points);
				brush.Dispose();
			}
			else
			{
				Pen pen = new Pen(color, Thickness);
				int n = points.Length;
				for (int i = 1; i < n; i++) g.DrawLine(pen, points[i], points[i - 1]);
				g.DrawLine(pen, points[n - 1], points[0]);
				pen.Dispose();
			}
		}

		public void drawPoly(Graphics g, bool coFill, int indexP, Color color, float Thickness)
		{
			drawPoly(g, coFill, ListpXY[indexP].ToArray(), color, Thickness);
		}

		/// <summary>
		/// The pars array is reallocated only when it is too short, so entries beyond the latest
		/// count keep their earlier values.
		/// </summary>
		public void setParameters(TypeFilm type, params double[] parameters)
		{
			this.type = type;
			int n = parameters.Length;
			if (pars == null || pars.Length < n) pars = new double[n];
			for (int i = 0; i < n; i++)
			{
				pars[i] = parameters[i];
			}
		}

		/// <summary>
		/// Coordinates are taken as x,y pairs and truncated to int.
		/// </summary>
		public void addPoints(int indexP, params double[] XY)
		{
			CheckAddlistPoints(indexP);
			int n = XY.Length;
			int i = 0;
			while (i < n)
			{
				ListpXY[indexP].Add(new Point((int)XY[i], (int)XY[i + 1]));
				i = i + 2;
			}
		}

		// *********************************  Clock
		public void Clock_drawBackGround(Graphics g)
		{
			// Each sector is a triangle from Centre to two neighbouring rim points, filled
			// alternately light gray and white; the rim index wraps from 11 back to 0.
			Point[] pp = new Point[3];
			pp[0].X = Centre.X;
			pp[0].Y = Centre.Y;
			int idp2;
			bool coWhite = true;
			Brush BackB;
			for (int idp = 0; idp < 12; idp++)
			{
				idp2 = idp + 1;
				if (idp == 11) idp2 = 0;
				for (int i = 0; i < 3; i++)
				{
					pp[1].X = ListpXY[0][idp].X;
					pp[1].Y = ListpXY[0][idp].Y;
					pp[2].X = ListpXY[0][idp2].X;
					pp[2].Y = ListpXY[0][idp2].Y;
				}
				if (coWhite) BackB = Brushes.LightGray;
				else BackB = Brushes.White;
				coWhite = !coWhite;
				g.FillPolygon(BackB, pp);
				g.DrawPolygon(Pens.Black, pp);
			}
			// The hands and inner disc are painted over the sectors.
			Clock_PaintHour(g);
		}

		public void Clock_PaintHour(Graphics g)
		{
			if (g != null)
			{
				Brush BackB;
				Pen Hourpen;
				// Hours after 18 or before 6 get a blue disc with white hands; all other hours get
				// cyan with black hands.
				if (Hour > 18 || Hour < 6)
				{
					BackB = Brushes.Blue;
					Hourpen = new Pen(Color.White, 3);
				}
				else
				{
					BackB = Brushes.Cyan;
					Hourpen = new Pen(Color.Black, 3);
				}

				Hourpen.StartCap = LineCap.Round;
				Hourpen.EndCap = LineCap.Round;

				g.FillEllipse(BackB, Centre.X - RadiusIntern, Centre.Y - RadiusIntern, 2 * RadiusIntern, 2 * RadiusIntern);
				g.DrawEllipse(Pens.Black, Centre.X - RadiusIntern, Centre.Y - RadiusIntern, 2 * RadiusIntern, 2 * RadiusIntern);

				// The hour hand folds the hour onto a 12-hour dial and uses Sin for X and minus
				// Cos for Y, so 0 points up and the angle grows clockwise. For example, Hour = 15
				// gives houra = 3 and angle = pi/2, so the hand points right.
				double houra = Hour;
				if (Hour > 12) houra = Hour - 12;
				double angle = dAngle * houra;
				int XP = (int)(Centre.X + RadiusShort * Math.Sin(angle));
				int YP = (int)(Centre.Y - RadiusShort * Math.Cos(angle));
				g.DrawLine(Hourpen, Centre.X, Centre.Y, XP, YP);

				// The long hand turns once per hour using the fractional part. For example, 3.25
				// gives I = 0.25 and angle = pi/2 (pointing right). Fractions below 0.001 point
				// straight up.
				double I;
				I = houra - Math.Floor(houra);
				if (I < 0.001)
				{
					XP = Centre.X;
					YP = Centre.Y - RadiusLong;
				}
				else
				{
					angle = 2 * Math.PI * I;
					XP = (int)(Centre.X + RadiusLong * Math.Sin(angle));
					YP = (int)(Centre.Y - RadiusLong * Math.Cos(angle));
				}
				g.DrawLine(Hourpen, Centre.X, Centre.Y, XP, YP);
				Hourpen.Dispose();
			}
		}

		public void Clock_CalcGeometry(Graphics g)
		{
			if (ListpXY == null)
			{
				ListpXY = new List<List<Point>>();
			}
			// Sizes come from the smaller side, and Centre is at (R, R), so the clock sits in the
			// top-left square of the control.
			int dx = Math.Min(Width, Height);
			dAngle = 2 * Math.PI / 6 / 2;
			double angle = 0;

			RadiusExtern = dx / 2;
			RadiusIntern = (int)(0.9 * RadiusExtern);
			RadiusLong = (int)(0.8 * RadiusExtern);
			RadiusShort = (int)(0.5 * RadiusExtern);
			Centre.X = RadiusExtern;
			Centre.Y = RadiusExtern;

			// The rim list is appended after the clear in CalcGeometry, so it becomes polygon 0.
			List<Point> li = new List<Point>();
			ListpXY.Add(li);
			for (int i = 0; i < 12; i++)
			{
				li.Add(new Point(Centre.X + (int)(RadiusExtern * Math.Sin(angle)), Centre.Y - (int)(RadiusExtern * Math.Cos(angle))));
				angle = angle + dAngle;
			}
		}

		public void Clock_setHour(double hour)
		{
			Hour = hour;
		}

		// **********************  LegendScaleColors

		public void LegendScaleColors_setData(string sTitle, double MinVal_SI, double MaxVal_SI, UNITid ui, string sFormatValues, bool horizontal, Function_1double colorF, double ScaleMinVal_SI, double ScaleMaxVal_SI)
		{
			// Values are stored in SI units, and coReverseColors is forced on. resetBkg and
			// Invalidate then request a full repaint with the new data.
			stitle = sTitle;
			this.sFormatValues = sFormatValues;
			this.horizontal = horizontal;
			coReverseColors = true;
			if (vals == null) vals = new double[2];
			vals[0] = MinVal_SI;
			vals[1] = MaxVal_SI;
			unitNr = ui;
			this.colorF = colorF;
			ScaleMinVal = ScaleMinVal_SI;
			ScaleMaxVal = ScaleMaxVal_SI;
			resetBkg = true;
			Invalidate();
		}

		private void ScaleColors_Draw(Graphics g, double ValLeftTop, double ValRightBottom, double ValMinScale, double ValMaxScale, int ix, int iy, int iWidth, int iHeight)
		{
			double step, Val;
			Color col;
			Pen pen;
			if (horizontal)
			{
				step = (ValRightBottom - ValLeftTop) / (double)iWidth;
				for (int i = 0; i <= iWidth; i++)
				{
					Val = ValLeftTop + i * step;
					col = getColor(Val, ValMinScale, ValMaxScale);
					pen = new Pen(col);
					g.DrawLine(pen, ix + i, iy, ix + i, iy + iHeight);
					pen.Dispose();
				}
			}
			else
			{
				step = (ValRightBottom - ValLeftTop) / (double)iHeight;
				for (int i = 0; i <= iHeight; i++)
				{
					Val = ValLeftTop + i * step;
					col = getColor(Val, ValMinScale, ValMaxScale);
					pen = new Pen(col);
					g.DrawLine(pen, ix, iy + i, ix + iWidth, iy + i);
					pen.Dispose();
				}
			}
		}

		/// <summary>
		/// The rectangle is taken from polygon points 0, 1 and 2: width is p1.X minus p0.X and
		/// height is p2.Y minus p1.Y.
		/// </summary>
		private void ScaleColors_Draw(Graphics g, double ValLeftTop, double ValRightBottom, double ValMinScale, double ValMaxScale, int indexPolygonRectangle)
		{
			ScaleColors_Draw(g, ValLeftTop, ValRightBottom, ValMinScale, ValMaxScale, ListpXY[indexPolygonRectangle][0].X, ListpXY[indexPolygonRectangle][0].Y, ListpXY[indexPolygonRectangle][1].X - ListpXY[indexPolygonRectangle][0].X, ListpXY[indexPolygonRectangle][2].Y - ListpXY[indexPolygonRectangle][1].Y);
		}

		public void LegendScaleColors_Draw(Graphics g)
		{
			if (Width > 10)
			{
				if (dyTitle > 1)
				{
					Font f = new Font("Arial", dyTitle, FontStyle.Regular, GraphicsUnit.Pixel);
					SolidBrush hb = new SolidBrush(Color.Black);
					g.DrawString(stitle, f, hb, 0, 0);
					f.Dispose();
					hb.Dispose();
				}
				// The strip fills the full width below the title and label band.
				ScaleColors_Draw(g, vals[0], vals[1], ScaleMinVal, ScaleMaxVal, 0, dyTitle + dYtopHoriz, Width, Height - dyTitle - dYtopHoriz);

				// calcola e scrivi i valori
				if (horizontal)
				{
					double Val, step;
					double v1 = SC_D.ConvertToIPifNecessary(vals[0], unitNr);
					double v2 = SC_D.ConvertToIPifNecessary(vals[1], unitNr);
					Font f = new Font("Arial", dYtopHoriz, FontStyle.Regular, GraphicsUnit.Pixel);
					// The combined width of both end labels serves as the spacing for one label.
					// The count n is clamped to 1..10. For example, Width 300 and sz.Width 60 give
					// n = 5 and dx = 60.
					string s = v1.ToString(sFormatValues) + v2.ToString(sFormatValues);
					SizeF sz = g.MeasureString(s, f);
					if (sz.Width > 1 && (Width)> 1.1*sz.Width)
					{
						int n = (int)(Width / sz.Width);
						if (n < 1) n = 1;
						if (n > 10) n = 10;
						step = (v2 - v1) / n;
						int dx = Width / n;
						int ix = 0;
						int iy = (Height - dyTitle - dYtopHoriz) / 2;
						
						int dxh = 0;
						for (int i = 0; i <= n; i++)
						{
							Val = v1 + i * step;
							ix = i * dx;
							s = Val.ToString(sFormatValues);
							// The first label is left-aligned at 0, middle labels are centred on
							// their tick, and the last label is right-aligned at Width - 1.
							if (i > 0)
							{
								sz = g.MeasureString(s, f);
								if (i == n)
								{
									dxh = (int)sz.Width;
									ix = Width - 1;
								}
								else dxh = dxh = (int)sz.Width / 2;
							}
							g.DrawString(s, f, Brushes.Black, ix-dxh, dyTitle);
							g.DrawLine(Pens.Black, ix, dYtopHoriz, ix, Height - iy - 1);
						}
					}
					f.Dispose();
				}
			}
		}

		/// <summary>
		/// In horizontal mode the title takes the larger of a third of the height and half the font
		/// height, and the label band takes a third of the remaining height. For example, Height 60
		/// with Font.Height 16 gives dyTitle 20 and dYtopHoriz 13.
		/// </summary>
		public void LegendScaleColors_CalcGeometry(Graphics g)
		{
			dyTitle = 0;
			dYtopHoriz = 0;
			if (horizontal)
			{
				if (stitle!="") dyTitle = Math.Max(Height / 3, Font.Height/2);
				dYtopHoriz = (Height - dyTitle) / 3;
			}
			else
			{
				// Vertical legends give the title a tenth of the height, with half the font height
				// as a minimum.
				if (stitle != "") dyTitle = Math.Max(Height / 10, Font.Height / 2);
			}
		}

		// **********************  LegendDiagram

		public void LegendDiagram_drawBackGround(Graphics g, Control c)
		{
			// Draws one row per curve of the coordinating diagram. Each row holds the curve's
			// checkbox, two sample lines in the left fifth of the width, and the curve name to
			// their right.
			if (Coordinator != null)
			{
				if (Height > 10 && Width > 10)
				{
					if (Coordinator is Film_Diagram)
					{
						Film_Diagram Coordinator1 = (Film_Diagram)Coordinator;
						int nn = Coordinator1.curves.Count;
						if (nn > 0)
						{
							// The row height H is derived by SC_D.getMinVal from the per-curve
							// share of the height, three font heights and a fifth of the width.
							float H = (float)SC_D.getMinVal(Height / nn, 3 * Font.Height, Width / 5);
							float sizePen = 0.2f * Width; // over draw curves
							float gapItemScale = 0.025f * Width;
							float w = Width - sizePen - gapItemScale - 2;
							float ytop;
							float deltaY = 3;
							RectangleF rect = new RectangleF(0, 0, w, H);
							StringFormat sf = new StringFormat();
							sf.LineAlignment = StringAlignment.Center;
							sf.Alignment = StringAlignment.Near;
							Font f = new Font("Arial", (int)SC_D.getMaxVal(Font.Height, 0.4 * H, 3), FontStyle.Regular, GraphicsUnit.Pixel);
							SolidBrush b = new SolidBrush(Color.Black);

							// Any exception during the row loop silently ends drawing. The font,
							// brush and string format are still disposed afterwards.
							try
							{
								Pen pen;
								for (int j = 0; j < nn; j++)
								{
									// The row's centre line is where the checkbox is centred. The
									// colour line is drawn two pen widths above it and the
									// trace-colour line on it.
									ytop = j * H + 0.5f * H + 2 * deltaY;
									TcurveFilm Curve1 = (TcurveFilm)Coordinator1.curves[j];
									Curve1.checkboxS.Left = 0;
									Curve1.checkboxS.Top = (int)ytop - Curve1.checkboxS.Height / 2;

									pen = new Pen(Curve1.col.Val, (float)Curve1.thickness);
									ytop = ytop - 2*pen.Width;
									g.DrawLine(pen, 0, ytop, sizePen, ytop);
									ytop = ytop + 2 * pen.Width;
									pen.Dispose();

									pen = new Pen(Curve1.colTrace.Val, (float)Curve1.thickness);
									g.DrawLine(pen, 0, ytop, sizePen, ytop);
									pen.Dispose();

									rect.X = sizePen + gapItemScale;
									rect.Y = j * H + deltaY;
									g.DrawString(Curve1.Name.s, f, b, rect, sf);
								}
							}
							catch { }
							f.Dispose();
							b.Dispose();
							sf.Dispose();
						}
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AutoScaleMode None keeps all of the pixel-based geometry above unscaled.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.Name = "Film_Various";
			this.ResumeLayout(false);
		}
	}
}
