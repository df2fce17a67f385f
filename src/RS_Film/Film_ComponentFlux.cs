using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RS_Film
{
    /// <summary>
    /// Třída reprezentuje obrázek s informacemi o průtocích v jednotlivých vrstvách.
    /// </summary>
    public class Film_ComponentFlux : BaseUserControlFilm
    {
        /// <summary>
        /// Vektor informací (X-ové) o dělení obrazu na příslušné hranice a větší přesná místa.
        /// </summary>
        private int[] iGridX = null;
        /// <summary>
        /// Identifikační hodnoty (pixelové) průtočného množství.
        /// </summary>
        private int[] idVals = null;
        /// <summary>
        /// Vektor informací (Y-ové) o dělení obrazu na příslušné hranice a horizontální velkost.
        /// </summary>
        private Point[] iPol = new Point[5];
        /// <summary>
        /// Vektor informací o vrstvách.
        /// </summary>
        private double[] LayerThickness = null;
        /// <summary>
        /// Vektor hodnot skutečných průtoků v jednotlivých vrstvách.
        /// </summary>
        private double[] Flux = null;
        /// <summary>
        /// Absolutní maximum hodnot skutečných průtoků v jednotlivých kouscích.
        /// </summary>
        private double absMaxGlobal = 0.0;
        /// <summary>
        /// Suma tlouštěk všech vrstev.
        /// </summary>
        private double sumThickness;
        /// <summary>
        /// Velikost LeftOffsetu, informace plynoucí z ControlCoordinator.Left - this.Left.
        /// </summary>
        private int LeftOffset;
        /// <summary>
        /// Velikost RightOffsetu, informace plynoucí z (this.Left + this.Width - ControlCoordinator.Left - ControlCoordinator.Width).
        /// </summary>
        private int RightOffset;
        /// <summary>
        /// Velikost šířky vnitřního kontrolního prvku.
        /// </summary>
        private int WidthComponent;
        /// <summary>
        /// Informace o velikost minima z RightOffset a LeftOffset.
        /// </summary>
        private int minOffset;
        /// <summary>
        /// Výška políčka od střed výšky +- y pixel.
        /// </summary>
        private int dxy = 0;
        /// <summary>
        /// Instance kontrolního komponentu.
        /// </summary>
        private Control controlCoordinator = null;
        /// <summary>
        /// Pokud nastane nová datov sada (po výpočtu), je aktivován příznak NewData.
        /// </summary>
        private bool NewData = false;
        /// <summary>
        /// Absolutní škálování obrázku - poslední mohutností z vrstev.
        /// </summary>
        private bool ScaleGlobal = false;
        /// <summary>
        /// Logaritmické škálování obrázku.
        /// </summary>
        private bool ScaleLogarithmic = false;
        /// <summary>
        /// Barvicí barva pro pole.
        /// </summary>
        private Color colorFill;
        /// <summary>
        /// Barvicí barva pro rámeček.
        /// </summary>
        private Color colorBorder;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Film_ComponentFlux()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Inicializační část.
        /// </summary>
        /// <param name="LayerThickness">Vektor tlouštěk skutečných vrstev.</param>
        /// <param name="colorFill">Barvicí barva pro pole.</param>
        /// <param name="colorBorder">Barvicí barva pro rámeček.</param>
        /// <param name="controlCoordinator">Instance kontrolního komponentu.</param>
        public void Init(double[] LayerThickness, Color colorFill, Color colorBorder, Control controlCoordinator)
        {
            // A copy is kept, so later changes to the caller's array do not move the layer
            // boundaries.
            this.LayerThickness = (double[])LayerThickness.Clone();

            this.colorFill = colorFill;
            this.colorBorder = colorBorder;
            this.controlCoordinator = controlCoordinator;

            // There are N+1 slots for N layers, one per boundary including both outer edges. Each
            // flux value is drawn as an arrow starting at the boundary with the same index.
            iGridX = new int[LayerThickness.Length + 1];
            Flux = new double[LayerThickness.Length + 1];
            idVals = new int[LayerThickness.Length + 1];

            // CalcGeometry divides by this sum when placing the boundaries.
            sumThickness = 0;
            for (int a = 0; a < LayerThickness.Length; a++)
                sumThickness += this.LayerThickness[a];

            // A new layer set starts its overall maximum from zero.
            absMaxGlobal = 0;
        }

        /// <summary>
        /// Nastavení vnějších skalovacích parametrů.
        /// </summary>
        /// <param name="ScaleGlobal">Absolutní škálování obrázku - poslední mohutností z vrstev.</param>
        /// <param name="ScaleLogarithmic">Logaritmické škálování obrázku.</param>
        public void setParams(bool ScaleGlobal, bool ScaleLogarithmic)
        {
            this.ScaleGlobal = ScaleGlobal;
            this.ScaleLogarithmic = ScaleLogarithmic;

            // Switching the scaling mode restarts the overall maximum, so an earlier peak no
            // longer squeezes the arrows.
            absMaxGlobal = 0;
        }

        /// <summary>
        /// Funkce k vykreslení pozadí.
        /// </summary>
        /// <param name="g">Kompon na kterou se má vykreslit.</param>
        public override void drawBackGround(Graphics g)
        {
            SolidBrush bBlue = new SolidBrush(colorFill);
            Pen pBlue = new Pen(colorBorder, 1);

            // quadrangle drawing
            for (int a = 0; a < Flux.Length; a++)
            {
                // A zero length means no arrow is drawn for that boundary.
                if (idVals[a] != 0)
                {
                    // fill points
                    for (int b = 0; b < 5; b++) iPol[b].X = iGridX[a];
                    // Point 2 is the tip, at mid-height. Positive lengths point right and negative
                    // ones left. Example: base X 100, length 10, height 10 (dxy 4) gives points
                    // (100,1), (106,1), (110,4), (106,8), (100,8).
                    iPol[2].X += idVals[a];

                    // correction for right direction
                    if (idVals[a] > dxy)
                        iPol[1].X = iPol[2].X - dxy;
                    // correction for left direction
                    else if (idVals[a] < -dxy)
                        iPol[1].X = iPol[2].X + dxy;

                    // symetric !
                    iPol[3].X = iPol[1].X;

                    // If the arrow is no longer than dxy, points 1 and 3 stay at the base and the
                    // shape is a plain triangle.
                    g.FillPolygon(bBlue, iPol);
                    g.DrawPolygon(pBlue, iPol);
                }
            }

            // memory release
            bBlue.Dispose();
            pBlue.Dispose();

            // lines interpretation
            for (int a = 1; a < LayerThickness.Length; a++)
            {
                // Only inner boundaries get a line here; the outer edges are drawn by the border
                // rectangle.
                g.DrawLine(Pens.Black, iGridX[a], 0, iGridX[a], this.Height);
            }

            // # draw border
            g.DrawRectangle(Pens.Black, LeftOffset, 0, WidthComponent, this.Height - 1);
        }

        /// <summary>
        /// Funkce k vykreslení skutečného stavu.
        /// </summary>
        /// <param name="g">Kompon na kterou se má vykreslit.</param>
        public override void drawActual(Graphics g)
        {
            // The arrows are recomputed and the surface is repainted only after a setValue call
            // since the last draw. Otherwise the surface is left untouched.
            if (NewData)
            {
                // absolute synchron
                double max = 0;
                double abs;

                // value scaling calculation
                for (int a = 0; a < Flux.Length; a++)
                {
                    if (Math.Abs(Flux[a]) > max)
                        max = Math.Abs(Flux[a]);
                }
                // The overall maximum only grows, until Init or setParams resets it.
                if (max > absMaxGlobal)
                    absMaxGlobal = max;

                // interpretation is possible
                if (ScaleGlobal)
                {
                    abs = absMaxGlobal;
                }
                else
                {
                    abs = max;
                }
                for (int a = 0; a < Flux.Length; a++)
                {
                    // A near-zero scale yields no arrows, which also avoids dividing by zero.
                    if (abs > 1e-50)
                    {
                        if (ScaleLogarithmic)
                        {
                            // interpretation - log. scaling
                            if ((Math.Abs(Flux[a]) > 1.0) && (abs > 1.0000001))
                            {
                                // Example: minOffset 50, scale 1000 and flux 10 give 1*50/3 = 16
                                // px. The linear branch would give 0 px.
                                idVals[a] = (int)((Math.Log10(Math.Abs(Flux[a])) * minOffset) / Math.Log10(abs));
                            }
                            else idVals[a] = 0;

                            // The logarithm works on the magnitude, so the direction is restored
                            // afterwards.
                            if (Flux[a] < 0) idVals[a] *= -1;
                        }
                        else
                            // interpretation - linear scaling
                            idVals[a] = (int)((Flux[a] * minOffset) / abs);
                    }
                    else idVals[a] = 0;
                }

                // fill with background color
                g.Clear(Color.White);

                // interpretation
                drawBackGround(g);

                // interpretation - clear memory
                NewData = false;
            }
        }

        /// <summary>
        /// Funkce velikostně nastaví podle kontrolního komponentu.
        /// </summary>
        /// <param name="g">Kompon ze kterého se má geometrie brát.</param>
        public override void CalcGeometry(Graphics g)
        {
            // Init must have run before this, because iGridX and LayerThickness are used here.
            if (controlCoordinator == null) return;

            WidthComponent = controlCoordinator.Width;
            // These offsets align the layer grid horizontally with the coordinator control.
            LeftOffset = controlCoordinator.Left - this.Left;
            RightOffset = this.Left + this.Width - controlCoordinator.Left - controlCoordinator.Width;

            // mini offset - smaller offset
            minOffset = Math.Min(LeftOffset, RightOffset);

            iGridX[0] = LeftOffset;
            double s = 0;
            for (int a = 0; a < LayerThickness.Length; a++)
            {
                s += LayerThickness[a];
                // Cumulative thickness is mapped to pixels. Example: thicknesses 1 and 3, width
                // 200 and offset 20 give boundaries at 20, 70 and 220.
                iGridX[a + 1] = LeftOffset + (int)((s * WidthComponent) / sumThickness);
            }
            // The last boundary is set to the exact right edge, so floating-point rounding cannot
            // leave it a pixel short.
            iGridX[LayerThickness.Length] = LeftOffset + controlCoordinator.Width;

            // # setting up fill points
            dxy = (this.Height - 2) / 2;

            // The top and bottom sit one pixel inside the control, and the tip is at mid-height.
            iPol[0].Y = 1;
            iPol[1].Y = 1;
            iPol[2].Y = dxy;
            iPol[3].Y = this.Height - 2;
            iPol[4].Y = this.Height - 2;
        }

        /// <summary>
        /// Funkce zabezpečí nastavení právě jedné hodnoty existujícího průtoku, indexVal udává index vrstvy, k které se nová val přiřadí.
        /// </summary>
        /// <param name="indexVal">Index vrstvy.</param>
        /// <param name="val">Hodnota průtoku.</param>
        public void setValue(int indexVal, double val)
        {
            // The index runs from 0 to the layer count inclusive. Nothing is repainted until
            // drawActual runs.
            NewData = true;
            Flux[indexVal] = val;
        }

        /// <summary>
        /// Deklarace destruktoru pro likvidaci paměti.
        /// </summary>
        /// <param name="disposing">Příznak po dokončení funkce.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Film_ComponentFlux
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "Film_ComponentFlux";
            this.Size = new System.Drawing.Size(462, 10);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
