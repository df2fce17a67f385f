/*
 * Draws a row of arrow-shaped markers, one per boundary between layers, whose length and direction
 * follow a signed flux value at that boundary. Init fixes the layer thicknesses and colours and
 * the control that supplies the horizontal span. CalcGeometry turns the cumulative thicknesses
 * into pixel positions and sets the arrow heights. setValue stores values and flags new data.
 * drawActual then scales every value to a pixel length, either linearly or on a log10 scale,
 * against the current or the largest-ever maximum, and repaints the whole strip. CalcGeometry must
 * run before any drawing, because the grid and arrow shape come from it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Building_3D
{
    public class Film_ComponentFlux:BaseUserControlFilm
    {


        /// <summary>
        /// Set by setValue and cleared at the end of drawActual; while it is false, drawActual
        /// draws nothing, so the bitmap keeps its last picture.
        /// </summary>
        private bool NewData = false;
        private bool ScaleGlobal=false;
        private bool ScaleLogarithmic = false;


        private double sumThickness;
        private int LeftOffset, RightOffset, WidthComponent, minOffset;

        private int[] iGridX=null;
        private int[] idVals=null;

        private double[] LayerThickness=null;
        private double[] Flux=null;


        private Color colorFill,colorBorder;

        /// <summary>
        /// Largest absolute flux seen since the last Init or setParams; it only grows in between,
        /// so with global scaling the arrows shrink when the values fall.
        /// </summary>
        private double absMaxGlobal = 0.0;
        /// <summary>
        /// Half the inner height: the Y of the arrow tip and also the horizontal length of its
        /// slanted edges, which makes the tip a 45 degree point.
        /// </summary>
        private int dxy = 0;

        private Control controlCoordinator = null;
     
        /// <summary>
        /// One polygon reused for every arrow; CalcGeometry sets the Y values once, and
        /// drawBackGround rewrites the X values for each boundary.
        /// </summary>
        private Point[] iPol = new Point[5];

        private System.ComponentModel.IContainer components = null;
      
        public Film_ComponentFlux()
        {
            InitializeComponent();

        }


        public void Init(double[] LayerThickness, Color colorFill, Color colorBorder, Control controlCoordinator)
        {
           // Copied so that later changes to the caller's array do not shift the grid.
           this.LayerThickness = (double[])LayerThickness.Clone();
           this.colorFill = colorFill;
           this.colorBorder = colorBorder;
           this.controlCoordinator = controlCoordinator;

           // One slot per boundary, including both outer edges, so the layer count plus one; Flux,
           // idVals and iGridX share this index.
           iGridX = new int[LayerThickness.Length + 1];
           Flux = new double[LayerThickness.Length+1];
           idVals = new int[LayerThickness.Length + 1];

           sumThickness = 0.0;
           for (int i = 0; i < LayerThickness.Length; ++i) sumThickness += LayerThickness[i];

           absMaxGlobal = 0.0;

           }

        public void setParams(bool ScaleGlobal, bool ScaleLogarithmic)
        {
            this.ScaleGlobal = ScaleGlobal;
            this.ScaleLogarithmic = ScaleLogarithmic;

            absMaxGlobal = 0.0;
        }


        public override void drawBackGround(Graphics g)
        {
            SolidBrush sb = new SolidBrush(colorFill);


            Pen pen = new Pen(colorBorder, 1);            

            // Trapez
            
            for (int i = 0; i < Flux.Length; ++i)
            {

                // A zero length means no value, a value too small to scale, or a zero maximum, so
                // no arrow is drawn.
                if (idVals[i] != 0)
                {
                    for (int j = 0; j < 5; ++j)
                    {
                        // Every point starts on the boundary line; with Height 10, dxy is 4, and
                        // idVals 20 puts the tip 20 px right and the top and bottom corners 16 px
                        // right.
                        iPol[j].X = iGridX[i];
                    }

                    iPol[2].X += idVals[i];
                    // If the arrow is no longer than dxy, point 1 stays on the boundary and the
                    // shape becomes a plain triangle.
                    if (idVals[i] > dxy) iPol[1].X = iPol[2].X - dxy;
                    else if (idVals[i] < -dxy) iPol[1].X = iPol[2].X + dxy;

                    // The bottom corner mirrors the top corner, so the two slanted edges meet at
                    // the tip.
                    iPol[3].X = iPol[1].X;                    

                    g.FillPolygon(sb, iPol);
                    g.DrawPolygon(pen, iPol);
                }

            }


           // Lines
           
            for (int i = 1; i < LayerThickness.Length; ++i)
                g.DrawLine(Pens.Black, iGridX[i], 0, iGridX[i], Height);

           // Umrandung

            g.DrawRectangle(Pens.Black, LeftOffset, 0, WidthComponent, Height-1);

            // The brush and pen are created on every call, so they are released here.
            sb.Dispose();
            pen.Dispose();
           

        }

        public override void drawActual(Graphics g)
        {

            if (NewData)
            {
                // Max
                double dMax=0.0, dScale;

                for (int i = 0; i < Flux.Length; ++i)
                {
                    if (Math.Abs(Flux[i]) > dMax) dMax = Math.Abs(Flux[i]);
                }

                // The global maximum is updated before the choice below, so global scaling already
                // includes the current frame.
                if (dMax > absMaxGlobal) absMaxGlobal = dMax;

                if (ScaleGlobal) dScale = absMaxGlobal;
                else dScale = dMax;


                for (int i = 0; i < Flux.Length; ++i)
                {

                    // A near-zero maximum would make the division blow up, so every arrow is
                    // zeroed instead.
                    if (dScale > 1e-50)
                    {
                        if (ScaleLogarithmic)
                        {
                            if ((Math.Abs(Flux[i]) > 1.0)&&(dScale>1.0000001))
                            {
                                // The longest allowed arrow is minOffset, the smaller margin
                                // beside the coordinator; e.g. flux 100, maximum 1000 and
                                // minOffset 40 give 2*40/3, which is 26 px. Values of magnitude 1
                                // or less map to 0.
                                idVals[i] = (int)((Math.Log10(Math.Abs(Flux[i]))) * minOffset / Math.Log10(dScale));
                            }
                            else idVals[i] = 0;

                            // The logarithm is taken of the magnitude, so the sign is put back
                            // here to point the arrow left for negative flux.
                            if (Flux[i] < 0) idVals[i] = idVals[i] * (-1);
                        }
                        else idVals[i] = (int)(Flux[i] * minOffset / dScale);
                    }
                    else idVals[i] = 0;
                }

                // The whole strip is cleared and redrawn, because the arrows are part of the
                // background drawing.
                g.Clear(Color.White);
                drawBackGround(g);

                NewData = false;
            }

         }

        public override void CalcGeometry(Graphics g)
        {
            WidthComponent = controlCoordinator.Width;
            LeftOffset = controlCoordinator.Left - this.Left;
            RightOffset = (this.Left + this.Width) - (controlCoordinator.Left + controlCoordinator.Width);

            // Using the smaller margin keeps an arrow at full length inside the control on either
            // side of its boundary.
            minOffset = Math.Min(LeftOffset, RightOffset);

            iGridX[0] = LeftOffset;

            double dAct = 0.0;

            for (int i = 0; i < LayerThickness.Length; ++i)
            {
                dAct += LayerThickness[i];
                // Grid lines sit at cumulative thickness proportions; e.g. thicknesses 1 and 3,
                // width 200 and LeftOffset 30 give 30, 80 and 230.
                iGridX[i + 1] = LeftOffset + (int)((dAct * WidthComponent) /( sumThickness));
            }

            // The last position is forced to the exact right edge, so integer truncation cannot
            // leave a gap there.
            iGridX[LayerThickness.Length] = LeftOffset + controlCoordinator.Width;

            // With the default height of 10 this gives 4, so the arrows span Y 1 to 8 with the tip
            // at 4.
            dxy = (Height-2) / 2;

            iPol[0].Y = 1;
            iPol[1].Y = 1;
            iPol[2].Y = dxy;
            iPol[3].Y = Height-2;
            iPol[4].Y = Height-2;

        }

        public void setValue(int indexVal, double val)
        {
            NewData = true;
            // indexVal addresses a boundary, 0 through the layer count; the new value only shows
            // at the next paint.
            Flux[indexVal] = val;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "Film_ComponentFlux";
            this.Size = new System.Drawing.Size(462, 10);
            this.ResumeLayout(false);
        }
        
    }
}
