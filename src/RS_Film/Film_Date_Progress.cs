using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;

namespace RS_Film
{
    /// <summary>
    /// Třída k zobrazení informací datumu a procentuální míry provedené entity v dnech.
    /// </summary>
    public class Film_Date_Progress : BaseUserControlFilm
    {
        /// <summary>
        /// Výška oblasti datumu.
        /// </summary>
        private int h_Date;
        /// <summary>
        /// Výška oblasti dnů.
        /// </summary>
        private int h_DayWeek;
        /// <summary>
        /// Výška oblasti procenta.
        /// </summary>
        private int h_Progress;
        /// <summary>
        /// Velikost velikosti písma obdélníku datumu.
        /// </summary>
        private int fontheight = 1;
        /// <summary>
        /// Velikost velikosti písma obdélníku dnů.
        /// </summary>
        private int fontheightDays = 1;
        /// <summary>
        /// Informace o aktuálním označeném dnu.
        /// </summary>
        private int ActDayWeek = -1;
        /// <summary>
        /// Velikost vodorovného rozdělení pro dny.
        /// </summary>
        private double dx_DayWeek;
        /// <summary>
        /// Procento aktuálního stavu.
        /// </summary>
        private double ProgressPercent = 0;
        /// <summary>
        /// Textová informace o datumu.
        /// </summary>
        private string sDate = "";
        /// <summary>
        /// Abstraktní obdélník pro zobrazení textu datumu.
        /// </summary>
        private RectangleF rectDate = new RectangleF(0, 0, 1, 1);
        /// <summary>
        /// Informace o textu jednotlivých dnů.
        /// </summary>
        private string[] sDay = new string[7];
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Film_Date_Progress()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The labels are in Monday-first order. drawDayWeek draws label a-1 in cell a, so
            // ActDayWeek 1 marks the first label and 7 the last.
            string [] days = {"Mo","Tu","We","Th","Fr","Sa","Su"};
            for (int a = 0; a < 7; a++) sDay[a] = BranoRia.SC_D.tr(days[a]);
        }

        /// <summary>
        /// Funkce k vykreslení datumu.
        /// </summary>
        /// <param name="g">Kompon na kterou se má vykreslit.</param>
        public void drawDate(Graphics g)
        {
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            // The size comes from CalcGeometry. A date set after the last CalcGeometry is drawn at
            // the size fitted to the previous text.
            Font F = new Font("Arial", fontheight, FontStyle.Bold, GraphicsUnit.Pixel);
            g.FillRectangle(Brushes.White, 0, 0, this.Width - 1, h_Date);
            g.DrawRectangle(Pens.Gray, 0, 0, this.Width - 1, h_Date);
            g.DrawString(sDate, F, Brushes.Black, rectDate, f);

            F.Dispose();
            f.Dispose();
        }

        /// <summary>
        /// Funkce k vykreslení dnů.
        /// </summary>
        /// <param name="g">Kompon na kterou se má vykreslit.</param>
        public void drawDayWeek(Graphics g)
        {
            g.DrawRectangle(Pens.Gray, 0, h_Date, this.Width - 1, h_DayWeek);

            double x = dx_DayWeek;
            RectangleF r = new RectangleF(0, 0, 1, 1);
            // Cell edges are truncated to whole pixels. Example: a width of 350 gives 50 px cells.
            r.Width = (int)dx_DayWeek;
            r.Y = h_Date;
            r.Height = h_DayWeek;
            r.X = 0;
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            Font F = new Font("Arial", fontheightDays, FontStyle.Regular, GraphicsUnit.Pixel);

            // first interpretation
            g.DrawString(sDay[0], F, Brushes.Black, r, f);

            // Here a is the 1-based cell number. A value of ActDayWeek outside 1..7, such as the
            // initial -1, highlights no cell.
            for (int a = 1; a < 8; a++)
            {
                // active is active, passive is passive
                if (a == ActDayWeek)
                {
                    // The fill stops one pixel short of the cell edge, which leaves the separator
                    // line and the frame uncovered.
                    g.FillRectangle(Brushes.LightGray, r.X + 1, r.Y + 1, (int)x - r.X - 1, h_DayWeek - 1);
                }
                else g.FillRectangle(Brushes.White, r.X + 1, r.Y + 1, (int)x - r.X - 1, h_DayWeek - 1);
                // The seventh cell gets no separator, because the frame covers the right edge.
                if (a < 7) g.DrawLine(Pens.Gray, (int)x, h_Date, (int)x, h_Date + h_DayWeek);
                g.DrawString(sDay[a - 1], F, Brushes.Black, r, f);
                r.X = (int)x;
                x += dx_DayWeek;
            }

            // frame!
            g.DrawRectangle(Pens.Gray, 0, h_Date, this.Width - 1, h_Date);

            F.Dispose();
            f.Dispose();
        }

        /// <summary>
        /// Funkce k vykreslení lišty procent.
        /// </summary>
        /// <param name="g">Kompon na kterou se má vykreslit.</param>
        public void drawDayProgress(Graphics g)
        {
            // frame and background
            g.FillRectangle(Brushes.White, 0, h_Date + h_DayWeek, this.Width - 1, h_Progress - 1);
            g.DrawRectangle(Pens.Gray, 0, h_Date + h_DayWeek, this.Width - 1, h_Progress - 1);

            // ProgressPercent is read as 0..100 of the inner width. Example: 25 % of a width of
            // 202 gives a 50 px bar.
            int x = (int)((ProgressPercent * (this.Width - 2)) / 100);

            // line
            g.FillRectangle(Brushes.LightBlue, 1, h_Date + h_DayWeek + 1, x, h_Progress - 2);
        }

        /// <summary>
        /// Funkce k vykreslení pozadí.
        /// </summary>
        /// <param name="g">Kompon na kterou se má vykreslit.</param>
        public override void drawBackGround(Graphics g)
        {
            drawDate(g);
            drawDayWeek(g);
            drawDayProgress(g);
        }

        /// <summary>
        /// Funkce k vykreslení skutečného stavu.
        /// </summary>
        /// <param name="g">Kompon na kterou se má vykreslit.</param>
        public override void drawActual(Graphics g)
        {
            // There is no change flag here, so every call redraws all three areas.
            drawBackGround(g);
        }

        /// <summary>
        /// Funkce pro vrácení fontHeight podle velikosti tohoto záznamu.
        /// </summary>
        /// <param name="s">Text k zjišťování šířky textu.</param>
        /// <param name="h">Počáteční velikost k testu.</param>
        /// <param name="ControlWidth">Šířka objektu, do kterého se musí vejít.</param>
        /// <param name="g">Kompon na kterém provést výpočet.</param>
        /// <returns>Vrací velikost fontheight.</returns>
        private int Font_Height(string s, int h, int ControlWidth, Graphics g)
        {
            // definition of font height
            int h1 = (int)(0.63 * h);

            // For null text the starting size is kept without checking the width.
            if (s != null)
            {
                // The start is 0.63 of the area height, shrinking 1 px at a time until the text
                // fits or 3 px is reached. Example: h 40 starts at 25.
                bool test = true;
                // font size is 3 pixel at least
                while (test && (h1 > 3))
                {
                    bool t2 = false;
                    Font Fs = new Font("Arial", h1, FontStyle.Bold, GraphicsUnit.Pixel);

                    // check the width
                    if (g.MeasureString(s, Fs).Width > ControlWidth) t2 = true;
                    Fs.Dispose();
                    if (t2) h1--;
                    else test = false;
                }
            }
            // corrrection
            if (!(h1 > 0)) h1 = 1;

            return h1;
        }

        /// <summary>
        /// Funkce připraví velikostní záležitosti obrázku.
        /// </summary>
        /// <param name="g">Kompon ze kterého se velikost vypočte k nastavení.</param>
        public override void CalcGeometry(Graphics g)
        {
            // div = 2.5, two equal parts for date and day week
            int DivideDelta = (int)(this.Height / 2.5);

            // Example: a height of 50 gives 20 px for the date, 20 px for the days and the
            // remaining 10 px for the progress bar.
            h_Date = DivideDelta;
            h_DayWeek = DivideDelta;
            h_Progress = this.Height - 2 * DivideDelta;
            dx_DayWeek = this.Width / 7.0;

            // classification of date height
            rectDate.Height = h_Date;
            rectDate.Width = this.Width;
            // The date font is fitted only here, so setDate alone does not refit it.
            fontheight = Font_Height(sDate, h_Date, this.Width, g);

            // classification of day height
            fontheightDays = Font_Height(sDay[0], h_DayWeek, Math.Max(1, (int)dx_DayWeek - 2), g);
        }

        /// <summary>
        /// Funkce k načtení informací o datumu ze tri hodnot - den, mesec, rok.
        /// </summary>
        /// <param name="Day">Den.</param>
        /// <param name="Month">Mesec.</param>
        /// <param name="Year">Rok.</param>
        public void setDate(int Day, int Month, int Year)
        {
            // An invalid day, month or year makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            DateTime dt = new DateTime(Year, Month, Day);
            // "d" is the short date pattern of the current culture.
            sDate = dt.ToString("d");
        }

        /// <summary>
        /// Funkce k zadání věci o aktivním dnu, kterého se my "dotkneme".
        /// </summary>
        /// <param name="DayWeek">Index dne.</param>
        public void setDayWeek(int DayWeek)
        {
            ActDayWeek = DayWeek;
        }

        /// <summary>
        /// Funkce k zadání věci o procentuelní analýze.
        /// </summary>
        /// <param name="ProgressPercent">Procentuelní informace o analýze.</param>
        public void setProgress(double ProgressPercent)
        {
            this.ProgressPercent = ProgressPercent;
        }

        /// <summary>
        /// Funkce k zadání veškerých potřebných informací.
        /// </summary>
        /// <param name="Day">Den.</param>
        /// <param name="Month">Mesec.</param>
        /// <param name="Year">Rok.</param>
        /// <param name="DayWeek">Den týdne (aktivní).</param>
        /// <param name="ProgressPercent">Procentuální míra analýzy.</param>
        public void setData(int Day, int Month, int Year, int DayWeek, double ProgressPercent)
        {
            // The setters only store values. The new state appears on the next drawActual.
            setDate(Day, Month, Year);
            setDayWeek(DayWeek);
            setProgress(ProgressPercent);
        }

        /// <summary>
        /// Deklarace destruktoru pro ukončení práce (vyprázdnění paměti).
        /// </summary>
        /// <param name="disposing">Příznak o ukončení metody.</param>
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
            // Film_Date_Progress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "Film_Date_Progress";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
