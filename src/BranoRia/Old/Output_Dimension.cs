/*
 * Draws a dimension chain: a base line split into consecutive segments whose lengths come from
 * dist, with a cross tick at each segment boundary and the matching sdims label centred on each
 * segment. The constructor sizes the bounding box from the summed lengths, swapping width and
 * height for a vertical chain, and Draw renders it from XGlob/YGlob.
 */
using System;

namespace BranoRia
{
    public class Output_Dimension: Output_Base
    {

        private Double[] dist;

        private string[] sdims;

        private double LengthHalfThick;

        private bool coHorizontal;

        public Output_Dimension(bool coHorizontal, double Xline, double Yline, double LengthHalfThick, double[] dist, string[] sdims)
        {
            this.coHorizontal = coHorizontal;
            this.X = Xline;
            this.XGlob = Xline;
            this.Y = Yline;
            this.dYTop = 0;
            this.LengthHalfThick = LengthHalfThick;
            // Both arrays are cloned, so later changes to the caller's arrays do not move ticks or
            // labels; sdims needs at least as many entries as dist, because Draw indexes both with
            // the same counter.
            this.dist = (double[])dist.Clone();
            this.sdims = (string[])sdims.Clone();
            this.Width = 0;
            // Total chain length, e.g. dist {2, 3} gives a width of 5.
            for (int i = 0; i < dist.Length; i++)
                this.Width += dist[i];
            if (coHorizontal)
                this.Height = 2 * LengthHalfThick;
            else
            {
                this.Height = this.Width;
                this.Width = 2 * LengthHalfThick;
            }
        }

        public override void Draw(C_Draw drawer)
        {
            double c1 = 0;  //nach jedem Wert
            // c2 holds the absolute start of the current segment, so each label lands at the
            // segment midpoint: with XGlob 1 and dist {2, 3}, ticks fall at 1, 3 and 6 and labels
            // at 2 and 4.5.
            double c2 = this.XGlob;
            if (coHorizontal)
            {
                drawer.Line(this.XGlob, this.YGlob, this.XGlob+this.Width, this.YGlob);
                for (int i = 0; i < dist.Length; i++)
                {
                    drawer.Line(this.XGlob + c1, this.YGlob-LengthHalfThick, this.XGlob + c1, this.YGlob + LengthHalfThick);
                    c1 += dist[i];
                    drawer.Text(c2 + 0.5 * dist[i], this.YGlob - 0.05, 0, sdims[i], 1, 2);
                    c2 = c1 + this.XGlob;
                }
                // Closing tick at the far end; inside the loop a tick is drawn only at each
                // segment start.
                drawer.Line(this.XGlob + c1, this.YGlob - LengthHalfThick, this.XGlob + c1, this.YGlob + LengthHalfThick);
            }
            else
            {
                // The height of one character in the label font sets how far left of the line the
                // upward text sits.
                double h = drawer.TextHeight_cm("1", enumFont.f20A);
                c2 = this.YGlob;;
                drawer.Line(this.XGlob, this.YGlob, this.XGlob, this.YGlob+this.Height);
                for (int i = 0; i < dist.Length; i++)
                {
                    drawer.Line(this.XGlob - LengthHalfThick, this.YGlob+c1, this.XGlob+LengthHalfThick, this.YGlob+c1);
                    c1 += dist[i];
                    drawer.Text_VrticalUpward(this.XGlob - h, c2 + 0.5 * dist[i], 0, sdims[i],enumFont.f20A);
                    c2 = c1 + this.YGlob;
                }
                drawer.Line(this.XGlob - LengthHalfThick, this.YGlob + c1, this.XGlob + LengthHalfThick, this.YGlob + c1);
            }
        }
    }
}
