/*
 * Maps a value onto one of ten fixed colors by splitting the range Tmin to Tmax into equal bands,
 * and draws a legend of those bands. The constructor sizes the arrays, then calls setScale to fill
 * the band bounds and setBrushes to build one solid and one hatched brush per color. getColor,
 * getBrush and getHatchBrush all pick their item through getIndex. setScale can be called again to
 * rescale without rebuilding the brushes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using BranoRia;

namespace RS_Output
{
    public class C_ColorScale
    {
        Color[] colorscale={Color.Navy,Color.Blue,Color.FromArgb(0,128,255),
                            Color.FromArgb(4,251,189),Color.Lime,Color.FromArgb(180,242,13),Color.Yellow,
                            Color.FromArgb(255,128,64),Color.FromArgb(255,128,128),Color.Red};
        private SolidBrush[] brushes=null;
        private HatchBrush[] hatch_brushes=null;

        private double Tmax;
        private double Tmin;
        private double dT;
        /// <summary>
        /// TScale[i] is the upper bound of band i; with Tmin=0 and Tmax=100, dT is 10 and TScale
        /// holds 10, 20, up to 100.
        /// </summary>
        private double[] TScale;

        private int CountColors;
        private int CountColors_m1;

        public C_ColorScale(double TminE, double TmaxE)
        {
            CountColors=10;
            CountColors_m1=CountColors-1;
            TScale=new double[CountColors];
            brushes=new SolidBrush[CountColors];
            hatch_brushes=new HatchBrush[CountColors];
            setScale(TminE,TmaxE);
            setBrushes();
        }
        /// <summary>
        /// Disposes the brushes that the constructor built for every band.
        /// </summary>
        ~C_ColorScale()
        {
            for(int i=0;i<CountColors;i++)
            {
                brushes[i].Dispose();
                hatch_brushes[i].Dispose();
            }
        }
        public void setScale(double TminE, double TmaxE)
        {
            Tmin=TminE;
            Tmax=TmaxE;
            // If Tmax equals Tmin, dT is zero and every bound equals Tmin, so values above Tmin
            // fall into the last band and all others into band 0.
            dT=(Tmax-Tmin)/CountColors;
            TScale[0]=Tmin+dT;
            for(int i=1;i<CountColors;i++) TScale[i]=TScale[i-1]+dT;
        }
        private void setBrushes()
        {
            for(int i=0;i<CountColors;i++)
            { 
                brushes[i]=new SolidBrush(colorscale[i]);
                hatch_brushes[i]=new HatchBrush(HatchStyle.DottedDiamond,Color.Gray,colorscale[i]);
            }
        }
        public int getIndex(double T)
        {
           int index_=0;
           while (T>TScale[index_] && index_<CountColors_m1) index_++;
           return index_;
        }
        public Color getColor(double T)
        {
            return colorscale[getIndex(T)];
        }
        public SolidBrush getBrush(double T)
        {
            return brushes[getIndex(T)];
        } 
        /// <summary>
        /// No range check, so index_ must lie between 0 and 9.
        /// </summary>
        public SolidBrush getBrush(int index_)
        {
            return brushes[index_];
        }       
        public HatchBrush getHatchBrush(double T)
        {
            return hatch_brushes[getIndex(T)];
        }	
        public void drawScale_(int ix,int iy,int width, int height,Graphics g,Font fo)
        {
            // Ten boxes of height ly plus nine gaps of half ly fill 14.5 ly, which is the full
            // height.
            double ly=height/14.5;
            double ldy=0.5*ly;
            double lx=0.4*width;
            double cum_y=0.0;
            // Box width is capped at three box heights.
            if (lx>3.0*ly) lx=3.0*ly;
            int lyi=(int)ly;
            int ldyi=(int)ldy;
            int lxi=(int)lx;
            int index_;
            StringFormat sf=new StringFormat();
            sf.LineAlignment=StringAlignment.Center;
            sf.Alignment=StringAlignment.Near;
            int scaleXstart=(int)lx+2;
            string sb="";
            for (int i=0;i<CountColors;i++)
            {
                // Bands are drawn from the highest at the top down to the lowest.
                index_=CountColors_m1-i;
                g.FillRectangle(brushes[index_],ix, (int)cum_y+iy,lxi,lyi);
                g.DrawRectangle(System.Drawing.Pens.Black,ix,(int)cum_y+iy,lxi,lyi);
                // The top label shows the last band's lower bound with the unit, the bottom label
                // shows band 0's upper bound, and the others show both bounds, each passed through
                // SC_D.ConvertToIPifNecessary.
                if (index_==CountColors_m1) sb=">"+SC_D.ConvertToIPifNecessary(TScale[index_]-dT,UNITid.grad).ToString("#0.0#")+"     "+SC_D.sUnit(UNITid.grad,true);
                else if (index_==0) sb="<"+SC_D.ConvertToIPifNecessary(TScale[index_],UNITid.grad).ToString("#0.0#");
                else sb=SC_D.ConvertToIPifNecessary(TScale[index_-1],UNITid.grad).ToString("#0.0#")+" _ "+SC_D.ConvertToIPifNecessary(TScale[index_],UNITid.grad).ToString("#0.0#");
                // With centered line alignment, the text sits on the middle of its box.
                g.DrawString(sb,fo,Brushes.Black,scaleXstart+ix,(int)(cum_y+0.5*ly) + iy,sf);
                cum_y=cum_y+ly+ldy;
            }
            sf.Dispose();
        }
    }
}
