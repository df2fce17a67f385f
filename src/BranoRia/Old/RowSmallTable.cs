/*
 * Holds the data of one small-table row: its cells, optional column widths, alignments, background
 * flags, font and height. Every constructor funnels into init, which copies the cells and the
 * width and alignment arrays. Fields left null, a height of 0 and the font fNoFont tell
 * Output_SmallTable.Draw to reuse the previous row's setting.
 */
namespace BranoRia
{
    using System.Runtime.CompilerServices;

    public class RowSmallTable
    {
        public object[] oo = null;
        public double[] WidthColumns = null;
        public int[] AlignX = null;
        public bool[] ColorBackGround = null;
        public enumFont enfont = enumFont.fNoFont;
        public double Height_Row = 0.0;
        public bool[] isSpecialText;

        public RowSmallTable(object[] o)
        {
            this.init(0.0, enumFont.fNoFont, o, null, null, null);
        }

        public RowSmallTable(double HeightRow, object[] o)
        {
            this.init(HeightRow, enumFont.fNoFont, o, null, null, null);
        }

        public RowSmallTable(object[] o, params int[] indexColumnColorBkg)
        {
            this.init(0.0, enumFont.fNoFont, o, null, null, indexColumnColorBkg);
        }

        public RowSmallTable(double HeightRow, object[] o, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            this.init(HeightRow, enumFont.fNoFont, o, WidthColumns, AlignRows, indexColumnColorBkg);
        }

        public RowSmallTable(double HeightRow, enumFont enfont, object[] o, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            this.init(HeightRow, enfont, o, WidthColumns, AlignRows, indexColumnColorBkg);
        }

        public RowSmallTable(object o, double WidthColumn, int AlignRow, params int[] indexColumnColorBkg)
        {
            // Unlike the other constructors, this one stores (enumFont)(-1) rather than fNoFont;
            // Draw applies a row's font whenever it differs from fNoFont.
            this.init(0.0, (enumFont)(-1), new object[] { o }, new double[] { WidthColumn }, new int[] { AlignRow }, indexColumnColorBkg);
        }

        private void init(double Height_Row, enumFont enfont, object[] o, double[] WidthColumns, int[] AlignRows, int[] indexColumnColorBkg)
        {
            this.Height_Row = Height_Row;
            this.enfont = enfont;
            // A null cell array leaves oo and isSpecialText null; Draw then draws nothing for the
            // row and only advances by its height.
            if (o != null)
            {
                this.oo = new object[o.Length];
                this.isSpecialText = new bool[o.Length];
                if (WidthColumns != null)
                {
                    this.WidthColumns = (double[])WidthColumns.Clone();
                }
                if (AlignRows != null)
                {
                    this.AlignX = (int[])AlignRows.Clone();
                }
                // Background flags exist only when indices are given; for example, indices {0, 2}
                // on three cells give true, false, true, and indices outside the row match no
                // cell.
                if ((indexColumnColorBkg != null) && (indexColumnColorBkg.Length > 0))
                {
                    this.ColorBackGround = new bool[o.Length];
                }
                for (int i = 0; i < this.oo.Length; i++)
                {
                    if (o[i] == null)
                    {
                        // Null cells become empty strings so that the ToString call below and Draw
                        // never meet null.
                        this.oo[i] = "";
                    }
                    else
                    {
                        this.oo[i] = o[i];
                    }
                    this.isSpecialText[i] = C_Draw.isSpecialText(this.oo[i].ToString());
                    if ((indexColumnColorBkg != null) && (indexColumnColorBkg.Length > 0))
                    {
                        this.ColorBackGround[i] = false;
                        foreach (int num2 in indexColumnColorBkg)
                        {
                            if (i == num2)
                            {
                                this.ColorBackGround[i] = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
