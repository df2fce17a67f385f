/*
 * Draws a header strip with a title on the left and a page number on the right. Only type 1 sets a
 * position and size. Draw traces a light green line along the top and bottom edges, with a gap
 * left of the page-number square, then writes both texts vertically centred.
 */
using System.Drawing;

namespace RS_Output
{
	public class Output_CircularDiagram : Output_Base
	{
		int PageNumber;
		int type;
		string title;

		public Output_CircularDiagram(int type, string title, int PageNumber)
		{
			init(type, title, PageNumber);
		}

		public void init(int type, string title, int PageNumber)
		{
			// Only type 1 sets geometry, to a 17 by 1.15 box at the origin; any other type keeps
			// the values it already had.
			if (type == 1)
			{
				X = 0;
				XGlob = X;
				Y = 0;
				dYTop = 0;
				Width = 17;
				Height = 1.15;
			}
			this.title = title;
			this.PageNumber = PageNumber;
			this.type = type;
		}

		public override void Draw(C_Draw drawer)
		{
			double H2 = Height;
			// For type 1, H2 is 1.15 and W2 is 0.92, so the left lines run from 0 to 14.93 and the
			// right ones from 15.85 to 17, leaving a 0.92 gap.
			double W2 = 0.8 * H2;
			Pen pen = new Pen(Brushes.LightGreen, (float)drawer.iXY(0.15));
			// YCG is YGlob minus the paper's top margin, plus 0.5.
			double YCG = YGlob - SC_Output.OP.paper.topMarginCm + 0.5;
			drawer.Line(XGlob, YCG, XGlob + Width - H2 - W2, YCG, pen);
			drawer.Line(XGlob + Width - H2, YCG, XGlob + Width, YCG, pen);
			drawer.Line(XGlob, YCG + Height, XGlob + Width - H2 - W2, YCG + Height, pen);
			drawer.Line(XGlob + Width - H2, YCG + Height, XGlob + Width, YCG + Height, pen);
			pen.Dispose();
			Font fnt = drawer.make_Font(0.5 * Height, true, FontStyle.Regular);
			drawer.Text(XGlob, YCG + 0.5 * Height + 0.05, 0, title, OutPutOption.AlignType.Left, OutPutOption.AlignType.Middle, fnt, Brushes.Black);
			// The page number is centred at Width minus half of H2, the middle of the right square
			// (16.425 for type 1).
			drawer.Text(XGlob + Width - 0.5 * H2, YCG + 0.5 * Height + 0.05, 0, PageNumber.ToString(), OutPutOption.AlignType.Middle, OutPutOption.AlignType.Middle, fnt, Brushes.Black);
			fnt.Dispose();
		}
	}
}
