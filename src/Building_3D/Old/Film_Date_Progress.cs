/*
 * Paints a three-band panel. The top band shows a date string, the middle band shows seven
 * day-of-week cells with one of them shaded, and the bottom band shows a progress bar. The setters
 * only store values. CalcGeometry splits the height into the bands and picks font sizes that fit
 * the current date text and the first day label. drawBackGround and drawActual both repaint all
 * three bands, so every paint shows the latest stored values. Because the date font is sized
 * inside CalcGeometry, a new date is fitted only once the geometry is recalculated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
    public class Film_Date_Progress:BaseUserControlFilm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Pixel font sizes for the date and the day labels, set by CalcGeometry; they start at 1
        /// until it has run.
        /// </summary>
        private int fontheight=1, fontheightDays=1;

        /// <summary>
        /// Index of the shaded cell, counted from 1 to 7 as in the drawing loop; the default -1
        /// shades none.
        /// </summary>
        private int ActDayWeek = -1;
        private double ProgressPercent=0.0;
        private string sDate = "";
        private int h_Date, h_DayWeek, h_Progress;
        private double dx_DayWeek;
        private RectangleF rectDate;
        private string[] sDay = new string[7];

        public Film_Date_Progress()
        {
            string[] DefDays = new string[7]{"Mo","Tu","We","Th","Fr","Sa","Su"};
            
            InitializeComponent();

            rectDate = new RectangleF(0, 0, 1, 1);

            // Each default abbreviation is passed through BranoRia.SC_D.tr before it is stored for
            // drawing.
            for (int i = 0; i < 7; ++i) sDay[i] = BranoRia.SC_D.tr(DefDays[i]);

        }


        public void drawDate(Graphics g)
        {

            StringFormat strformat = new StringFormat();
            strformat.Alignment = StringAlignment.Center;
            strformat.LineAlignment = StringAlignment.Center;

            Font font = new Font("Arial", fontheight, FontStyle.Bold, GraphicsUnit.Pixel);

            // The date band takes rows 0 to h_Date; rectDate has the same size, so the text is
            // centred in it.
            g.FillRectangle(Brushes.White, 0,0,Width-1, h_Date);
            g.DrawRectangle(Pens.Gray,0,0,Width-1,h_Date);

            g.DrawString( sDate,font,Brushes.Black,rectDate,strformat);

            font.Dispose();
            strformat.Dispose();
        }

        public void drawDayWeek(Graphics g)
        {

            g.DrawRectangle(Pens.Gray  ,0,h_Date, Width-1, h_DayWeek);


            

            // dx walks the right edge of the current cell in fractional pixels, so the seven cells
            // add up to the full width.
            double dx = dx_DayWeek;
            RectangleF r = new RectangleF(0,0,1,1);
            r.Width = (int)dx_DayWeek;
            r.Y = h_Date;
            r.Height = h_DayWeek;
            r.X = 0;

            StringFormat strformat = new StringFormat();
            strformat.Alignment = StringAlignment.Center;
            strformat.LineAlignment = StringAlignment.Center;

            Font font = new Font("Arial", fontheightDays, FontStyle.Regular, GraphicsUnit.Pixel);            
            g.DrawString( sDay[0], font, Brushes.Black, r, strformat);

            // i runs from 1 to 7 and labels cell i with sDay[i-1], so cell 1 is the first
            // abbreviation.
            for (int i = 1; i < 8; ++i)
            {

                // The fill starts one pixel inside the cell and stops before its right divider, so
                // the gray lines stay visible.
                if (i == ActDayWeek)
                {
                    g.FillRectangle(Brushes.LightGray,r.X+1,r.Y+1, (int)dx - r.X - 1, h_DayWeek-1);
                }
                else
                    g.FillRectangle(Brushes.White,r.X+1,r.Y+1, (int)dx - r.X - 1, h_DayWeek-1);

                if (i < 7) g.DrawLine(Pens.Gray,(int)dx,h_Date,(int)dx,h_Date+h_DayWeek);
                g.DrawString(sDay[i-1], font, Brushes.Black, r, strformat );

                r.X = (int)dx;
                dx += dx_DayWeek;
            }

            
            g.DrawRectangle(Pens.Gray  ,0,h_Date, Width-1, h_Date);
            
            font.Dispose();
            strformat.Dispose();

        }
        

        public void drawDayProgress(Graphics g)
        {
            g.FillRectangle(Brushes.White,0,h_Date+h_DayWeek, Width-1, h_Progress-1);
            g.DrawRectangle(Pens.Gray,0,h_Date+h_DayWeek, Width-1, h_Progress-1);
            
            // The bar width is the percentage of the inner width; e.g. 50 with Width 202 gives 100
            // px. Values above 100 are not clamped.
            int xp = (int)(ProgressPercent * (Width - 2) / 100.0);

            g.FillRectangle(Brushes.LightBlue, 1, h_Date + h_DayWeek + 1, xp , h_Progress - 2);
           
        }

        public override void drawBackGround(Graphics g)
        {            
            drawDate(g);
            drawDayWeek(g);
            drawDayProgress(g);
        }

        public override void drawActual(Graphics g)
        {
            // Nothing is cached between frames here: each actual frame redraws all three bands.
            drawBackGround(g);
        }

        private int Font_Height(string s, int h, int ControlWidth, Graphics g)
        {
            // The search starts at 63 percent of the band height; e.g. a 20 px band starts at 12
            // px.
            int fontheight = (int)(0.63 * h);
            bool gotIt;

            if (s != null)
            {
                gotIt = true;
                // The size drops one pixel at a time until the bold Arial text fits the width,
                // stopping at 3 px. A null string keeps the starting size.
                while (gotIt && fontheight > 3)
                {
                    gotIt = false;
                    Font f = new Font("Arial", fontheight, FontStyle.Bold, GraphicsUnit.Pixel);
                    if (g.MeasureString(s, f).Width > ControlWidth) gotIt = true;
                    f.Dispose();

                    if (gotIt) fontheight--;
                    else
                    {
                        break;
                    }
                }
            }

            // Guards against a zero or negative size when the band is very small, since a Font
            // needs a positive size.
            if (fontheight <= 0) fontheight = 1;
            return fontheight;
        
        }


        public override void CalcGeometry(Graphics g)
        {
            // The date and day bands each get 40 percent of the height and the progress band gets
            // the rest; e.g. Height 50 gives 20, 20 and 10.
            int h_Fields = (int)(Height / 2.5);

            h_Date = h_Fields;
            h_DayWeek = h_Fields;
            h_Progress = Height - 2 * h_Fields;

            // Kept as a double so the cell edges accumulate without losing the remainders.
            dx_DayWeek = Width / 7.0;


            rectDate.Height = h_Date;
            rectDate.Width = Width;

            fontheight = Font_Height(sDate, h_Date, Width, g) ;
            // Only the first abbreviation is measured, in a cell two pixels narrower than the
            // column and at least 1 px wide.
            fontheightDays = Font_Height(sDay[0], h_DayWeek, Math.Max(1,(int)(dx_DayWeek)-2), g);
        
        }

        public void setDate(int Day, int Month, int Year)
        {            
            DateTime t = new DateTime(Year, Month, Day);
            // The short date pattern of the current culture; the DateTime constructor throws for
            // an impossible day, month or year.
            sDate = t.ToString("d");
        }

        public void setDayWeek(int DayWeek)
        {
            ActDayWeek = DayWeek;
        }

        public void setProgress(double ProgressPercent)
        {
            this.ProgressPercent = ProgressPercent;
        }

        public void setData(int Day, int Month, int Year, int DayWeek, double ProgressPercent)
        {
            // This only stores the values; the control shows them at its next paint.
            setDate(Day,Month,Year);
            setDayWeek(DayWeek);
            setProgress(ProgressPercent);
        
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
            this.Name = "Film_Date_Progress";
            this.ResumeLayout(false);
        }
    }
}
