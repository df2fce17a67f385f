using System.Drawing;
using System.Windows.Forms;
using RS_Film;
using Xunit;

namespace Building_3D.Tests
{
    // The result film as the viewers join it: a Form_BaseFilm holding a diagram of two result curves,
    // the clock (Film_Various, marked as the window viewer's designer marks it) and the date progress,
    // fed step by step the way TakeDataAndDisplayFilm feeds them.
    public class FilmTests
    {
        static Form_BaseFilm Film(out Film_Diagram d, out Film_Various clock, out Film_Date_Progress date)
        {
            var f = new Form_BaseFilm();
            d = new Film_Diagram { Bounds = new Rectangle(0, 0, 200, 100) };
            clock = new Film_Various { Bounds = new Rectangle(0, 100, 80, 80), type = TypeFilm.Layer };
            date = new Film_Date_Progress { Bounds = new Rectangle(80, 100, 203, 50) };
            f.Controls.AddRange(new Control[] { d, clock, date });
            d.NewData_();
            d.InitAxis_SI(0, 1, 0.5, 0, 100, 50, 0, 0, 0, UNITid.not_defined, UNITid.not_defined,
                UNITid.not_defined, UNITid.not_defined, UNITid.not_defined);
            var curves = new List_TcurveFilm();
            curves.Add(new TcurveFilm(Color.Red, Color.Pink, 3));
            curves.Add(new TcurveFilm(Color.Blue, Color.LightBlue, 3));
            d.InitCurves(curves);
            d.InitXvectorAllCurves(new double[] { 0, 0.5, 1 });
            f.AfterNewData(false);
            return f;
        }

        static Bitmap Frame(Control c)
        {
            var b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
            return b;
        }

        static bool Is(Bitmap b, int x, int y, Color c) => b.GetPixel(x, y).ToArgb() == c.ToArgb();

        [Fact]
        public void TwoCurvesAreDrawnEachStepAndClockAndDateFollowTheStep()
        {
            using (Film(out var d, out var clock, out var date))
            {
                double[] hours = { 9, 15, 21 };
                for (int k = 0; k < 3; k++)
                {
                    double v0 = 20 + 20 * k, v1 = 90 - 20 * k;
                    d.setCurveNewData(0, new[] { v0, v0, v0 });
                    d.setCurveNewData(1, new[] { v1, v1, v1 });
                    clock.Clock_setHour(hours[k]);
                    date.setData(1 + k, 3, 2024, 5 + k, 50 * k);

                    // scaleY is 1 pixel per unit: a value v is drawn at row 100 - v.
                    Bitmap fd = Frame(d), fc = Frame(clock), fp = Frame(date);
                    Assert.True(Is(fd, 100, 100 - (int)v0, Color.Red), "step " + k);
                    Assert.True(Is(fd, 100, 100 - (int)v1, Color.Blue), "step " + k);
                    // Short hand: 9 h points left, 15 h right (day: black hand on cyan), 21 h left
                    // in white on the blue night face.
                    Color hand = k == 2 ? Color.White : Color.Black, face = k == 2 ? Color.Blue : Color.Cyan;
                    Assert.True(Is(fc, k == 1 ? 52 : 28, 40, hand), "clock hand, step " + k);
                    Assert.True(Is(fc, k == 1 ? 28 : 52, 40, face), "clock face, step " + k);
                    // Progress bar in the bottom strip: 50 % of the width is light blue.
                    Assert.Equal(k > 0, Is(fp, 50, 45, Color.LightBlue));
                    Assert.Equal(k > 1, Is(fp, 150, 45, Color.LightBlue));
                }
            }
        }

        [Fact]
        public void FilmWithoutDataStepsDrawsNoCurve()
        {
            using (Film(out var d, out _, out _))
            {
                Bitmap fd = Frame(d);
                for (int x = 0; x < fd.Width; x++)
                    for (int y = 0; y < fd.Height; y++)
                        Assert.False(Is(fd, x, y, Color.Red) || Is(fd, x, y, Color.Blue));
            }
        }
    }
}
