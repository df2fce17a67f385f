/*
 * Draws a tick symbol in a square of side dXY at the item's global position. Type 0 is a framed
 * box, crossed by two diagonals when Checked. Type 1 is a filled circle: green with a dark green
 * check mark when Checked, salmon with a dark red cross otherwise. ExportWord passes the item to
 * SC_Output.addObjectInBox when coASPOSE is set.
 */
using System.Windows.Forms;
using System.Drawing;

using BranoRia;
using RS_Output;

namespace RS_Output
{
    public class Output_Tick : Output_Base
    {
        int type = 0;
        enumPen enpen = enumPen.p025Black;
        bool Checked = false;
	    //
	    // Konstruktoren
	    //
        public Output_Tick(double X, double Y, double dXY, bool Checked)
        {
            // Both constructors use dXY for width and height, so the symbol is always square.
            init(X, Y, dXY, dXY, Checked);
        }

        public Output_Tick(int type, double X, double Y, double dXY, bool Checked)
        {
            this.type = type;
            init(X, Y, dXY, dXY, Checked);
        }


        public void init(double X, double Y, double dX, double dY, bool Checked)
        {
            this.Checked =Checked;
            
            this.X      = X; 
            this.XGlob  = X;
	        this.Y      = Y;
	        this.dYTop  = 0;

	        this.Width  = dX;
            this.Height = dY;
        }

	    //
	    // Methoden
	    //
	    public override void Draw( C_Draw drawer )
	    {
            if (type == 0)
            {
                drawer.Rectangle(XGlob, YGlob, Width, Height);
                if (Checked)
                {
                    drawer.Line(XGlob, YGlob, XGlob + Width, YGlob + Height, enpen);
                    drawer.Line(XGlob, YGlob + Height, XGlob + Width, YGlob, enpen);
                }
            }
            else if (type == 1)
            {
                // With Width 1.0 the symbol is 0.94 wide, has radius 0.47 and a stroke of 0.14 ×
                // 0.94 ≈ 0.13. It is offset 0.05 downward; that offset comes from Width, not
                // Height.
                const double frNR = 0.94;   // symbol occupies 94% of space
                const double frLR = 0.05;   // left right, lower upper

                double symWidth = frNR*Width;
                double symHeight = frNR * Height;
                double symRadius = 0.5 * symWidth;
                double symconLineWith = 0.14 * symWidth;
                double bottomDist = YGlob + frLR * Width;

                Pen pen;

                if (Checked)
                {
                    // Each row is an (x, y) fraction of the symbol box. The three points form the
                    // two strokes of the check. The first stroke is extended by half the stroke
                    // width so the strokes join without a gap.
                    double[,] checkLines = {{0.15, 0.55}, 
                                            {0.42, 0.80},
                                            {0.85, 0.30} };
                    pen = new Pen(Color.LightGray, (float)drawer.iXY(0.01));
                    drawer.Circle(XGlob + symRadius, bottomDist + symRadius, symRadius, pen, Brushes.LightGreen);
                    pen.Dispose();

                    pen = new Pen(Color.DarkGreen, (float)drawer.iXY(symconLineWith));
                    drawer.Line(XGlob + symWidth * checkLines[0, 0], bottomDist + symHeight * checkLines[0, 1], XGlob + symWidth * checkLines[1, 0] + 0.5*symconLineWith, bottomDist + symHeight * checkLines[1, 1], pen);
                    drawer.Line(XGlob + symWidth * checkLines[1, 0], bottomDist + symHeight * checkLines[1, 1], XGlob + symWidth * checkLines[2, 0], bottomDist + symHeight * checkLines[2, 1], pen);
                    pen.Dispose();
                }
                else
                {
                    pen = new Pen(Color.LightGray, (float)drawer.iXY(0.01));
                    drawer.Circle(XGlob + symRadius, bottomDist + symRadius, symRadius, pen, Brushes.LightSalmon);
                    pen.Dispose();

                    pen = new Pen(Color.DarkRed, (float)drawer.iXY(symconLineWith));
                    // A margin of a quarter of the symbol width on every side keeps the cross
                    // inside the circle. For a symbol 0.94 wide, the margin is 0.235.
                    double margin = 0.25*symWidth;
                    drawer.Line(XGlob + margin, bottomDist + margin, XGlob + symWidth - margin, bottomDist+symHeight - margin, pen);
                    drawer.Line(XGlob + margin, bottomDist + symHeight - margin, XGlob + symWidth - margin, bottomDist + margin, pen);
                    pen.Dispose();
                }
            }
        }

        //
        // Export Word
        //
        public override void ExportWord() 
        {
            if (SC_Output.coASPOSE)
            {
                SC_Output.addObjectInBox(this);
            }
        }
    }
}
