/*
 * Draws one string in a chosen font and text colour, with an optional background fill. init copies
 * the geometry and content. Draw fills the box unless the background is Color.Empty, then writes
 * the text left-aligned and vertically centred.
 */
using System.Drawing;

namespace RS_Output
{
	public class Output_TextMoreOptions : Output_Base
	{
		string s;
		enumFont enfont;
		Color colText;
		Color colBackGround;

		public Output_TextMoreOptions(double X, double Y, double dYTop, double Width, double Height, string s, enumFont enfont, Color colText, Color colBackGround)
		{
			init(X, Y, dYTop, Width, Height, s, enfont, colText, colBackGround);
		}

		public void init(double X, double Y, double dYTop, double Width, double Height, string s, enumFont enfont, Color colText, Color colBackGround)
		{
			this.X = X;
			// XGlob starts equal to X.
			XGlob = X;
			this.Y = Y;
			this.dYTop = dYTop;
			this.Width = Width;
			this.Height = Height;
			this.enfont = enfont;
			this.s = s;
			this.colText = colText;
			this.colBackGround = colBackGround;
		}

		public override void Draw(C_Draw drawer)
		{
			SolidBrush backBrush = null;
			SolidBrush fontBrush = new SolidBrush(colText);
			// Color.Empty means no fill; any other colour, transparent ones included, is painted.
			if (colBackGround != Color.Empty)
			{
				backBrush = new SolidBrush(colBackGround);
				drawer.FillRectangle(XGlob, YGlob, Width, Height, backBrush);
				backBrush.Dispose();
			}
			// The text is drawn after the fill so that it sits on top of it.
			drawer.Text(XGlob, YGlob, Height, Width, s, OutPutOption.AlignType.Left, OutPutOption.AlignType.Middle, enfont, fontBrush);
			fontBrush.Dispose();
		}
	}
}
