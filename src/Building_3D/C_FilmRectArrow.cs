/*
 * Draws an arrow whose length follows the magnitude of one curve value at indexData and whose
 * direction follows its sign. The length is linear against the AbsValMax of a shared C_FilmValue
 * when one is given. Otherwise it is logarithmic against the largest magnitude this arrow has
 * drawn so far, so the scale can only grow over later draws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RS_Film;
using BranoRia;

namespace Building_3D
{
	public class C_FilmRectArrow : C_FilmBaseDraw
	{
		/// <summary>
		/// Half the height, cut to a whole number; it is the length of the arrow head and the
		/// shortest arrow drawn.
		/// </summary>
		private double hw2;
		private SolidBrush br;
		private d_Curve dcInput = null;
		private bool coHorizontal = true;

		
		private bool coFirst = true;
		private bool RightOrient = true;
		private bool ScaleLogarithmic = true;//Logarithmic

		private Point[] points = new Point[5];
		/// <summary>
		/// Running maximum of the drawn magnitude, used only when AddScaleValueAbs is null; it
		/// never decreases.
		/// </summary>
		private double valMax = 0;
		public double Mult = 1;
		public C_FilmValue AddScaleValueAbs = null;

		public C_FilmRectArrow(int indexCurveInput, Color col, bool RightOrient, double x, double y, double width, double height)
			: base(x, y, width, height)
		{
			if (indexCurveInput >= 0) dcInput = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveInput];
			this.RightOrient = RightOrient;
			
			hw2 = (int)(0.5 * height);
			br = new SolidBrush(col);
		}

		public C_FilmRectArrow(int indexCurveInput, Color col, bool RightOrient, double x, double y, double width, double height, double mult,  C_FilmValue AddScaleValueAbs)
			: base(x, y, width, height)
		{
			if (indexCurveInput >= 0) dcInput = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveInput];
			this.RightOrient = RightOrient;

			hw2 = (int)(0.5 * height);
			br = new SolidBrush(col);
			Mult = mult;
			this.AddScaleValueAbs = AddScaleValueAbs;
		}

		public override void draw(Graphics g)
		{
			// dcInput is set only when the constructor got an index of 0 or more.
			double val = dcInput.Values_fVal(indexData, Mult);
			double drawVal = Math.Abs(val);
			double wdraw = 0;

			// A magnitude below 1e-20 draws nothing and leaves valMax unchanged.
			if (Math.Abs(val) < 1e-20) return;

			if (AddScaleValueAbs != null)
			{
				if (AddScaleValueAbs.AbsValMax > 1e-8)
				{
                    wdraw = drawVal * width / AddScaleValueAbs.AbsValMax;
				}
			}
			else
			{
				if (coFirst)
				{
					valMax = drawVal;
					coFirst = false;
				}
				else
				{
					if (drawVal > valMax) valMax = drawVal;
				}

				if (valMax > 1e-10)
				{
					if (ScaleLogarithmic)
					{
						// Example: valMax 99 and value 9 give log10(10)/log10(100) = 0.5, so the
						// arrow fills half the width.
						if (Math.Abs(Math.Log10(1 + valMax)) > 1e-10)
							wdraw = Math.Log10(1 + drawVal) * width / Math.Log10(1 + valMax);
						else wdraw = 0;
					}
					else wdraw = drawVal * width / valMax;
				}
				else wdraw = 0;
			}

			if (wdraw > width) wdraw = width;
			if (wdraw < hw2) wdraw = hw2;
			if (wdraw < 0) wdraw = hw2;

			// With RightOrient the shape spans x to x+wdraw: a positive value points right to
			// x+wdraw, and any other value points left to x. Otherwise it spans x-wdraw to x: a
			// negative value points left to x-wdraw, and any other value points right to x.
			if (RightOrient)
			{
				if (val > 0)
				{
					points[0].X = (int)x;
					points[0].Y = (int)y;
					points[1].X = points[0].X;
					points[1].Y = (int)(y + height);
					points[2].X = (int)(wdraw - hw2 + x);
					points[2].Y = points[1].Y;
					points[3].X = (int)(wdraw + x);
					points[3].Y = (int)(y + hw2);
					points[4].X = points[2].X;
					points[4].Y = points[0].Y;
				}
				else
				{
					points[0].X = (int)(x + hw2);
					points[0].Y = (int)y ;
					points[1].X = (int)x ;
					points[1].Y = (int)(y + hw2);
					points[2].X = points[0].X;
					points[2].Y = (int)(y + height);
					points[3].X = (int)(wdraw + x);
					points[3].Y = points[2].Y;
					points[4].X = points[3].X;
					points[4].Y = points[0].Y;
				}
			}
			else
			{
				if (val < 0)
				{
					points[0].X = (int)x;
					points[0].Y = (int)y;
					points[1].X = points[0].X;
					points[1].Y = (int)(y + height);
					points[2].X = (int)(-wdraw + hw2 + x);
					points[2].Y = points[1].Y;
					points[3].X = (int)(-wdraw + x);
					points[3].Y = (int)(y + hw2);
					points[4].X = points[2].X;
					points[4].Y = points[0].Y;
				}
				else
				{
					points[0].X = (int)(x - hw2);
					points[0].Y = (int)y;
					points[1].X = (int)x;
					points[1].Y = (int)(y + hw2);
					points[2].X = points[0].X;
					points[2].Y = (int)(y + height);
					points[3].X = (int)(-wdraw + x);
					points[3].Y = points[2].Y;
					points[4].X = points[3].X;
					points[4].Y = points[0].Y;
				}
			}

			Pen pn = new Pen(Color.LightGray);
			g.DrawPolygon(pn, points);
			pn.Dispose();
			g.FillPolygon(br, points);
		}
	}
}
