/*
 * Fills a rectangle with a colour gradient running from the input curve value on one side to the
 * output curve value on the other. The gradient runs across the width when horizontal and down the
 * height otherwise. Both curves must be set before draw, and the colours come from SC_D.colorVal
 * on the ScaleMinVal_SI to ScaleMaxVal_SI scale.
 */
using System.Drawing;
using System.Windows.Forms;
using RS_Film;
using BranoRia;

namespace Building_3D
{
	public class C_FilmRectColorScale : C_FilmBaseDraw
	{
		private d_Curve dcInput = null;
		private d_Curve dcOutput = null;
		private bool coHorizontal = true;

		public C_FilmRectColorScale(int indexCurveInput, int indexCurveOutput, bool horizontal, double x, double y, double width, double height)
			: base(x, y, width, height)
		{
			set_data(indexCurveInput, indexCurveOutput, horizontal);
		}

		public C_FilmRectColorScale(int indexCurveInput, int indexCurveOutput, bool horizontal, C_FilmBaseDraw cbd)
			: base(cbd)
		{
			set_data(indexCurveInput, indexCurveOutput, horizontal);
		}

		void set_data(int indexCurveInput, int indexCurveOutput, bool horizontal)
		{
			if (indexCurveInput >= 0) dcInput = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveInput];
			if (indexCurveOutput >= 0) dcOutput = (d_Curve)((d_Variant)oData).Graph.ListCurves[indexCurveOutput];
			coHorizontal = horizontal;
		}

		/// <summary>
		/// When set, each stripe is 3 pixels wide instead of 1, so neighbouring stripes overlap.
		/// </summary>
		public bool rotated = false;
		public override void draw(Graphics g)
		{
			double dV;
			double val = dcInput.Values_fVal(indexData, 1);
			double di = dcOutput.Values_fVal(indexData, 1);
			Color rc;
			Pen pen;
			int xx = (int)x;
			int yy = (int)y;
			int wd = (int)width;
			int hg = (int)height;


			if (coHorizontal)
			{
				// There is one 1-pixel stripe for each column from 0 to wd inclusive. E.g. input
				// 20, output 30 and wd 100 give 0.1 per column, so column 50 is coloured for 25.
				dV = (di - val) / wd;
				for (int i = 0; i <= wd; i++)
				{
					val = dcInput.Values_fVal(indexData, 1) + i * dV;
					rc = SC_D.colorVal(0, val, ScaleMinVal_SI, ScaleMaxVal_SI, false);
					if (rotated) pen = new Pen(rc, 3);
					else pen = new Pen(rc);
					g.DrawLine(pen, xx + i, yy, xx + i, yy + hg);
					pen.Dispose();
				}
			}
			else
			{
				dV = (di - val) / hg;
				for (int i = 0; i <= hg; i++)
				{
					val = dcInput.Values_fVal(indexData, 1) + i * dV;
					rc = SC_D.colorVal(0, val, ScaleMinVal_SI, ScaleMaxVal_SI, false);
					if (rotated) pen = new Pen(rc, 3);
					else pen = new Pen(rc);
					g.DrawLine(pen, xx, yy + i, xx + wd, yy + i);
					pen.Dispose();
				}
			}
		}
	}
}
