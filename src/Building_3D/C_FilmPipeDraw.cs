/*
 * Draws a pipe as a polyline and colours it by the values of an inlet curve and an outlet curve at
 * the current indexData. The polyline is either given as x,y pairs or generated as a zigzag or
 * meander inside a rectangle. Each constructor fills Coordinates and then calls CalcLength,
 * because the gradient colouring in draw divides the length walked so far by sumLegth. setPump and
 * setElHeater are optional; each stores a segment index and a fraction along that segment. draw
 * paints the edge, then the coloured core, then the pump symbol and heater zigzag on top.
 * LineThickness is static, so changing it affects every pipe.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RS_Film;
using BranoRia;
using System.Drawing.Drawing2D;

namespace Building_3D
{
	public class C_FilmPipeDraw : C_FilmBaseDraw
	{
		


		/// <summary>
		/// The inlet and outlet curves give the values at the two pipe ends, and the colour along
		/// the pipe is interpolated between them by length.
		/// </summary>
		private d_Curve dcInlet = null;
		private d_Curve dcOutlet = null;
		private d_Curve dcMassFlow = null;
		private d_Curve dcElHeater = null;
		public List<PointF> Coordinates = new List<PointF>();
		/// <summary>
		/// Length of each coloured piece when the pipe is drawn as a gradient; a smaller value
		/// gives a smoother gradient but needs more DrawLine calls.
		/// </summary>
		public double dLineConstT = 10;
		/// <summary>
		/// Total polyline length, set by CalcLength and used as the denominator of the colour
		/// interpolation in draw.
		/// </summary>
		public double sumLegth;
		public double pumpDiameter = 20;
		public double part1ElHeater;
		public double part2ElHeater;
		public double elHeaterHeight = 20;
		public double partLinePump = 0.5;
		public static double LineThickness = 5;
		private Color colorEdge = Color.Gray;
		/// <summary>
		/// A value below zero, set when the second constructor gets a negative inlet index, draws
		/// only a gray outline without values; 1 and 2 choose the generated shape in the first
		/// constructor.
		/// </summary>
		private int type = 0;
		private int startTopLeftRight = 0;

		/// <summary>
		/// -1 means no pump or heater; setPump and setElHeater replace it with a segment index.
		/// </summary>
		private int indexLinePump = -1;
		private int indexLineElHeater = -1;

		public int TopLeftRightBottom_Pump = -1;
		public int TopLeftRightBottom_ElHeater = -1;

		/// <summary>
		/// Each part value is a fraction of fbd's rectangle; e.g. fbd.x 100, width 200 and partX
		/// 0.1 give a left edge at 120. For a type other than 1 or 2, Coordinates stays empty.
		/// </summary>
		public C_FilmPipeDraw(int type, int startTopLeftRight, int indexCurveInlet, int indexCurveOutlet,
			C_FilmBaseDraw fbd, double partX, double partY, double partWidth, double partHeight, double distMax)
			: base(fbd)
		{
			this.type = type;
			this.startTopLeftRight = startTopLeftRight;
			dcInlet = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveInlet];
			dcOutlet = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveOutlet];

			if (type == 1)
			{
				generateHeatExchanger(fbd.x + fbd.width * partX, fbd.y + fbd.height * partY,
					fbd.width * partWidth, fbd.height * partHeight, distMax);
			}
			else if (type == 2)
			{
				generateHeatExchangerTABS(fbd.x + fbd.width * partX, fbd.y + fbd.height * partY,
					fbd.width * partWidth, fbd.height * partHeight, distMax);
			}
		}

		/// <summary>
		/// xy holds x,y pairs in order, so its count must be even; e.g. (0,0,100,0,100,50) gives
		/// two segments with a total length of 150.
		/// </summary>
		public C_FilmPipeDraw(int indexCurveInlet, int indexCurveOutlet, params double[] xy)
		{
			if (indexCurveInlet < 0)
			{
				type = -1;
			}
			else
			{
				dcInlet = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveInlet];
				dcOutlet = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveOutlet];
			}

			for (int i = 0, lg = xy.Length; i < lg; i += 2)
			{
				Coordinates.Add(new PointF((float)xy[i], (float)xy[i + 1]));
			}
			CalcLength();
		}

		/// <summary>
		/// Returns the heater start as the point at fraction part1ElHeater along segment indexLine,
		/// and its run as that segment's vector scaled by part2ElHeaterWidth. E.g. segment
		/// (0,0)-(100,0) with parts 0.2 and 0.5 gives start (20,0) and run (50,0). A negative curve
		/// index leaves dcElHeater unset, so the heater stays gray.
		/// </summary>
		public void setElHeater(int TopLeftRightBottom, int indexLine, double elHeaterHeight, double part1ElHeater, 
			double part2ElHeaterWidth, int indexCurveElPower, out double elheaterX, out double elheaterY, out double ddxx, out double ddyy)
		{
			this.TopLeftRightBottom_ElHeater = TopLeftRightBottom;
			this.indexLineElHeater = indexLine;
			this.part1ElHeater = part1ElHeater;
			this.part2ElHeater = part2ElHeaterWidth;
			this.elHeaterHeight = elHeaterHeight;
			if (indexCurveElPower > - 1) dcElHeater= (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveElPower];

			double dxx, dyy;
			getXY(indexLine, part1ElHeater, out elheaterX, out elheaterY, out dxx, out dyy);
			ddxx = dxx * part2ElHeater;
			ddyy = dyy * part2ElHeater;
		}


		/// <summary>
		/// Draws a zigzag that alternates one heater height above and below the line and ends on
		/// it. For example, a run of 60 with height 20 gives 60/6+1 = 11 pieces of about 5.45 each.
		/// </summary>
		private void drawElHeater(Graphics g)
		{
			if (indexLineElHeater > -1)
			{
				// Codes 0 and 3 lay the heater along x; all other codes lay it along y.
				bool coHorizontal = TopLeftRightBottom_ElHeater == 0 || TopLeftRightBottom_ElHeater == 3;
				double dd, xb, yb, xe, ye;
				double s = 1;
				
				// The last two outputs here are the segment's x and y deltas, not end points.
				getXY(indexLineElHeater, part1ElHeater, out xb, out yb, out xe, out ye);
				double dyy = xe * part2ElHeater;
				double ddxx = ye * part2ElHeater;
                
				double totalLine;
				if (coHorizontal) totalLine = dyy; else totalLine = ddxx;
				int ii = (int)(Math.Abs(totalLine) / (0.3 * elHeaterHeight) + 1);
				int igot = ii - 1;


				dd = totalLine / ii;

				Color elHeaterColor = Color.Gray;
				if (dcElHeater != null)
				{
					double qel = dcElHeater.Values_fVal(indexData, 1);
					if (qel > 0.01) elHeaterColor = Color.Red;
				}

				Pen elHeaterPen = new Pen(elHeaterColor, 1);
				double x = xb;
				double y = yb;
				double xp = x;
				double yp = y;

				for (int i = 0; i < ii; i++)
				{
					// The last piece gets zero offset, so the zigzag ends back on the pipe line.
					if (i == igot) s = 0;

					if (coHorizontal)
					{
						xp = x + dd;
						yp = yb + elHeaterHeight * s;
					}
					else
					{
						yp = y + dd;
						xp = xb + elHeaterHeight * s;
					}

					g.DrawLine(elHeaterPen, (float)x, (float)y, (float)xp, (float)yp);
					x = xp;
					y = yp;

					s = -s;
				}
				elHeaterPen.Dispose();
				
			}
		}

		/// <summary>
		/// Returns the point at fraction part along segment indexLine to indexLine+1, plus that
		/// segment's deltas; e.g. (0,0)-(10,20) with part 0.5 gives (5,10), 10 and 20. indexLine+1
		/// must be a valid index into Coordinates.
		/// </summary>
		public void getXY(int indexLine, double part, out double xx, out double yy, out double dxx, out double dyy)
		{
			PointF pt1 = Coordinates[indexLine];
			PointF pt2 = Coordinates[indexLine + 1];
			dxx = pt2.X - pt1.X;
			dyy = pt2.Y - pt1.Y;
			xx = pt1.X + dxx *part;
			yy = pt1.Y + dyy * part;
		}

		public void setPump(int indexLine,double pumpDiameter,int indexCurveMassFlow,
			double partLinePump,out double pumpX,out double pumpY)
		{
			indexLinePump = indexLine;
			this.pumpDiameter = pumpDiameter;
			if (indexCurveMassFlow > -1) dcMassFlow = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveMassFlow];
			this.partLinePump = partLinePump;
			double dxx, dyy;
			getXY(indexLine, partLinePump, out pumpX, out pumpY, out dxx, out dyy);

			// The direction code is set only for an axis-aligned segment. On a diagonal segment it
			// keeps its earlier value, -1 unless set before, and drawPump then skips the symbol.
			if(Math.Abs(dxx)>0.01 && Math.Abs(dyy)> 0.01)
			{
			}
			else
			{
				// Codes: 2 for a segment running in +x, 1 for -x, 3 for +y (down on screen) and 0
				// for -y. drawPump turns the triangle so its tip points along the segment.
				if (Math.Abs(dyy) < Math.Abs(dxx))
				{
					if (dxx > 0) TopLeftRightBottom_Pump = 2; else TopLeftRightBottom_Pump = 1;
				}
				else
				{
					if (dyy > 0) TopLeftRightBottom_Pump = 3; else TopLeftRightBottom_Pump = 0;
				}
			}
		}

		/// <summary>
		/// Coordinates must not be empty, since First and Last throw on an empty sequence.
		/// </summary>
		public void getXY_FirstLast(bool coFirst, out double X, out double Y)
		{
			PointF pt;
			if (coFirst) pt = Coordinates.First();
			else pt = Coordinates.Last();
			X = pt.X;
			Y = pt.Y;
		}

		/// <summary>
		/// The colour comes from T placed on the scale between ValMinScale and ValMaxScale, with a
		/// pen two pixels thinner than the edge.
		/// </summary>
		public void drawLine(Graphics g, Pen penGlob, double xB, double yB, double xE, double yE,
			double T, double ValMinScale, double ValMaxScale)
		{
			Pen pen;
			pen = new Pen(SC_D.colorVal(0, T, ValMinScale, ValMaxScale, false), (float)LineThickness -2);
			g.DrawLine(pen, (float)xB, (float)yB, (float)xE, (float)yE);
			pen.Dispose();
		}

		public override void draw(Graphics g)
		{
			PointF ptb = Coordinates[0];
			PointF pte;
			int count = Coordinates.Count;
			double qin, qout;
			if (type < 0)
			{
				// In outline mode each segment gets two thin gray lines, offset by half the line
				// width minus 1. The offset is in x for a vertical segment and in y otherwise.
				float wd = (float)LineThickness/2 - 1;
				for (int i = 1; i < count; i++)
				{
					pte = Coordinates[i];
					if (Math.Abs(pte.X - ptb.X) < 0.1)
					{
						g.DrawLine(Pens.Gray, ptb.X - wd, ptb.Y, pte.X - wd, pte.Y);
						g.DrawLine(Pens.Gray, ptb.X + wd, ptb.Y, pte.X + wd, pte.Y);
					}
					else
					{
						g.DrawLine(Pens.Gray, ptb.X, ptb.Y - wd, pte.X, pte.Y - wd);
						g.DrawLine(Pens.Gray, ptb.X, ptb.Y + wd, pte.X, pte.Y + wd);
					}

					ptb = pte;
				}

				drawElHeater(g);
			}
			else
			{
				qin = dcInlet.Values_fVal(indexData, 1);
				qout = dcOutlet.Values_fVal(indexData, 1);


				if (count > 1)
				{
					// The gray edge is drawn at full width first, so the thinner coloured line
					// drawn over it leaves a gray border on each side.
					Pen penGlob = new Pen( colorEdge, (float)LineThickness);
					penGlob.LineJoin = LineJoin.Round;
					g.DrawLines(penGlob, Coordinates.ToArray());

					// When the two ends differ by less than 0.1, the whole pipe takes the inlet
					// colour in a single DrawLines call.
					bool coInOutConstant = Math.Abs(qin - qout) < 0.1;
					if (coInOutConstant)
					{
						Pen pen = new Pen(SC_D.colorVal(0, qin, ScaleMinVal_SI, ScaleMaxVal_SI, false), (float)LineThickness -2);
						pen.LineJoin = LineJoin.Round;
						g.DrawLines(pen, Coordinates.ToArray());
						pen.Dispose();
					}
					else
					{
						double dd, d, dd1, dd2, xB, yB, xE, yE;
						double dLoc = dLineConstT;
						double dTres = 0;
						double s = 0;
						double delta = qout - qin;




						xB = ptb.X;
						yB = ptb.Y;
						for (int i = 1; i < count; i++)
						{
							pte = Coordinates[i];
							dd = Math.Sqrt(Math.Pow((pte.X - ptb.X), 2) + Math.Pow(( pte.Y - ptb.Y), 2));
							dd1 = (pte.Y - ptb.Y) / dd;
							dd2 = (pte.X - ptb.X) / dd;

							
							d = 0;
							while (d < dd)
							{
								// Each step is the shortest of three lengths: the step length,
								// what is left of the segment, and the rest of a step cut short at
								// the previous corner. This keeps steps on one grid along the
								// whole pipe; with step 10, a segment of 25 gives 10, 10 and 5,
								// and the next segment starts with 5.
								dLoc = SC_D.getMinVal(dLineConstT, dd - d, dLineConstT - dTres);
								xE = xB + dLoc * dd2;
								yE = yB + dLoc * dd1;

								s += dLoc;
								// The colour is the inlet value plus the share of total length
								// walked so far; e.g. qin 40, qout 30, sumLegth 200 and s 50 give
								// 37.5.
								drawLine(g, penGlob, xB, yB, xE, yE, qin + s * delta/sumLegth, ScaleMinVal_SI, ScaleMaxVal_SI);
								d += dLoc;
								dTres = 0;
								xB = xE;
								yB = yE;
							}
							// A short last step is carried into the next segment. A zero-length
							// segment draws nothing, because the while loop does not run.
							if(dLoc<dLineConstT && dLoc>0.0001)
								dTres = dLoc;
							else dTres = 0;
							ptb = pte;
						}
					}
					penGlob.Dispose();

					drawPump(g);
					drawElHeater(g);
				}
			}
		}



		/// <summary>
		/// Draws a triangle inside a circle centred at x,y, with radius two thirds of dxy·sin 60°;
		/// e.g. dxy 20 gives about 11.55. Rotation 0 puts the first vertex straight up, since
		/// screen y grows downward; 90, -90 and 180 degrees point it left, right and down.
		/// </summary>
		private void drawPump(Graphics g, double x, double y, double dxy, int TopLeftRightBottom, bool coFilled)
		{
			Point[] p = new Point[3];
			double dd = dxy * Math.Sin(Math.PI / 3);
			double de = 0;
			double ddx = 2 * dd / 3;
			double wi = 2 * Math.PI / 3;


			if (TopLeftRightBottom == 0) de = 0;
			else if (TopLeftRightBottom == 1) de = 90;
			else if (TopLeftRightBottom == 2) de = -90;
			else if (TopLeftRightBottom == 3) de = 180;
			de = de / 180 * Math.PI;
			
			p[0].X = (int)(x - ddx * Math.Sin(de));
			p[1].X = (int)(x - ddx * Math.Sin(de + wi));
			p[2].X = (int)(x - ddx * Math.Sin(de + 2*wi));

			p[0].Y = (int)(y - ddx * Math.Cos(de));
			p[1].Y = (int)(y - ddx * Math.Cos(de + wi));
			p[2].Y = (int)(y - ddx * Math.Cos(de + 2*wi));


			


			if (coFilled)
			{
				g.FillPolygon(Brushes.Gray, p);
			}
			else g.DrawPolygon(Pens.Black, p);

			g.DrawEllipse(Pens.Black, (int)(x - ddx), (int)(y - ddx), (int)(2*ddx), (int)(2*ddx));

		}
		public void drawPump(Graphics g, int indexLine,double partPos, int TopLeftRightBottom, bool coFilled,double dxy)
		{
			PointF pt1 = Coordinates[indexLine];
			PointF pt2 = Coordinates[indexLine + 1];
		
			drawPump(g, pt1.X + partPos*(pt2.X-pt1.X), pt1.Y + partPos *(pt2.Y -pt1.Y),
				dxy , TopLeftRightBottom, coFilled);
		}

		private void drawPump(Graphics g)
		{
			if (indexLinePump >= 0 && TopLeftRightBottom_Pump>-1)
			{
				
				double massStrom = 0;
				if (dcMassFlow != null) massStrom = dcMassFlow.Values_fVal(indexData, 1);
				// With no mass-flow curve the value stays 0, so the pump is drawn filled gray; a
				// value of 0.001 or more gives a black outline.
				drawPump(g, indexLinePump, partLinePump, TopLeftRightBottom_Pump, (massStrom < 0.001), pumpDiameter);
			}
		}

		/// <summary>
		/// Builds a zigzag between the left and right edges, with the row count rounded up to even.
		/// E.g. height 100 and distMax 30 give 3 rows, raised to 4, each 25 high. Start 0 gives
		/// (w/2,0),(w,12.5),(0,37.5),(w,62.5),(0,87.5),(w/2,100) relative to x,y.
		/// </summary>
		public void generateHeatExchanger(double x, double y, double width, double height, double distMax)
		{
			Coordinates.Clear();
			int jMax = (int)(height / distMax);
			int dum;
			Math.DivRem(jMax, 2, out dum);
			if (dum > 0) jMax++;
			double sj = height / jMax;
			double width2 = 0;
			double ypos = 0;
			double toVal = height;
			if (startTopLeftRight == 0)
			{
				Add_XY(width / 2 + x, 0 + y);
				width2 = width;
				ypos = sj / 2;
				Add_XY(width2 + x, ypos + y);
				toVal = height;

			}
			else if (startTopLeftRight == 1)
			{
				// Raising the limit by half a row lets the loop add a point on the bottom edge
				// itself.
				toVal = height + sj / 2;
				Add_XY(width2 + x, 0 + y);
				width2 = width;
				Add_XY(width2 + x, 0 + y);
			}
			else if (startTopLeftRight == 2)
			{
				width2 = width;
			
				toVal = height + sj / 2;
				Add_XY(width2 + x, 0 + y);
				width2 = 0;
				Add_XY(width2 + x, 0 + y);
			}

			
			while (ypos < toVal)
			{
				ypos += sj;
				if (ypos < toVal)
				{
					if (width2 > 0.01) width2 = 0; else width2 = width;
					Add_XY(width2 + x, ypos + y);
				}
			}


			// Start 1 finishes at the left edge and start 2 at the right, adding a run along the
			// bottom when the last point lies on the other side.
			if (startTopLeftRight == 0) Add_XY(width / 2 + x, height + y);
			else if (startTopLeftRight == 1)
			{
				if (width2 > 0.01) Add_XY(0 + x, height + y);
			}
			else if (startTopLeftRight == 2)
			{
				if (width2 < 0.01) Add_XY(width + x, height + y);
			}
			CalcLength();
		}


		/// <summary>
		/// Builds a meander of vertical legs at interior multiples of si. iMax is made odd, so
		/// there is an even number of legs (iMax-1) and both ends lie on the same horizontal edge.
		/// E.g. width 100 and distMax 30 give si about 33.3 and, for start 0, the points
		/// (33.3,0),(33.3,h),(66.7,h),(66.7,0). Any other start begins at y = height.
		/// </summary>
		public void generateHeatExchangerTABS(double x, double y, double width, double height, double distMax)
		{
			Coordinates.Clear();
			int iMax = (int)(width / distMax);
			int dum;
			Math.DivRem(iMax, 2, out dum);
			if (dum == 0) iMax++;
			double si = width / iMax;
			double xpos = si;
			// Stopping half a step short keeps every leg at least half a step away from the right
			// edge.
			double toVal = width - 0.5 * si;
			double heightLast = height;
			if (startTopLeftRight == 0) heightLast = 0;

			Add_XY(xpos + x, heightLast + y);
			while (xpos < toVal)
			{
				if (heightLast > 0.1) heightLast = 0; else heightLast = height;
				Add_XY(xpos + x, heightLast + y);
				xpos += si;
				if (xpos < toVal) Add_XY(xpos + x, heightLast + y);
			}


			CalcLength();
		}

		/// <summary>
		/// Sums the Euclidean segment lengths; Coordinates must not be empty. draw reads the
		/// result, so this must run again after Coordinates change.
		/// </summary>
		public void CalcLength()
		{
			int count = Coordinates.Count;
			sumLegth = 0;
			double dd;
			PointF ptb = Coordinates[0];
			PointF pte;
			for (int i = 1; i < count; i++)
			{
				pte = Coordinates[i];
				dd = Math.Sqrt(Math.Pow((pte.X - ptb.X), 2) + Math.Pow((pte.Y - ptb.Y), 2));
				sumLegth += dd;
				ptb = pte;
			}
		}

		public void Add_XY(double x, double y)
		{
			Coordinates.Add(new PointF((float)x, (float)y));
		}
	}
}
