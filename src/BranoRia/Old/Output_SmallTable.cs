/*
 * Lays out a small table of text, number and colour cells with an optional title, and draws it row
 * by row through C_Draw. Rows are RowSmallTable objects kept in ListRows, and each AddRow or
 * InsertRow also adds to Height, using the row's own height or, if none is given, LastHeightRow.
 * Draw walks ListRows in order and carries column widths, alignments, background flags, font and
 * row height over from earlier rows whenever a row leaves them null or zero. So the first row with
 * cells must set widths and alignments. A cell text containing "!!" is split in two, and the part
 * after the marker is drawn again in the same cell with alignment 2.
 */
namespace BranoRia
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public class Output_SmallTable : Output_Base
    {
        public System.Collections.ArrayList ListRows = new System.Collections.ArrayList();
        private string title = "";
        public double HeightTitle = 0.4;
        public double LineSpacingSpecialText = 0.38;
        public double dYFirstLineSpecialText = 0.05;
        /// <summary>
        /// Height used by the AddRow overloads that take none; overloads given a height store it
        /// here, so it follows the last explicit height.
        /// </summary>
        public double LastHeightRow = C_OutputPredefined.Default_TabRowHeight;

        public Output_SmallTable(string title)
        {
            this.init(title);
        }

        public Output_SmallTable(string title, object[,] SimplesArray, double HeightHeading, double HeightRows, double[] WidthColumns, int[] AlignHeading, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            this.init(title);
            int length = SimplesArray.GetLength(0);
            int num3 = SimplesArray.GetLength(1);
            // One buffer serves every row; RowSmallTable copies the elements into its own array,
            // so earlier rows keep their values.
            string[] oo = new string[num3];
            for (int i = 0; i < length; i++)
            {
                for (int j = 0; j < num3; j++)
                {
                    oo[j] = SC_D.SimpleObjectToString(SimplesArray[i, j]);
                }
                if (i == 0)
                {
                    this.AddRow(HeightHeading, oo, WidthColumns, AlignHeading, indexColumnColorBkg);
                }
                else
                {
                    // Body rows pass null widths and an empty index array, which leaves their
                    // widths and background flags null, so Draw reuses the heading row's widths
                    // and background columns for every body row.
                    this.AddRow(HeightRows, oo, null, AlignRows, new int[0]);
                }
            }
        }

        public Output_SmallTable(string title, object[,] SimplesArray, double HeightHeading, double HeightRows, double[] WidthColumns, int[] AlignHeading, int[] AlignRows, int[] indexColumnColorBkgHeading, params int[] indexColumnColorBkg)
        {
            this.init(title);
            int length = SimplesArray.GetLength(0);
            int num3 = SimplesArray.GetLength(1);
            string[] oo = new string[num3];
            for (int i = 0; i < length; i++)
            {
                for (int j = 0; j < num3; j++)
                {
                    oo[j] = SC_D.SimpleObjectToString(SimplesArray[i, j]);
                }
                if (i == 0)
                {
                    this.AddRow(HeightHeading, oo, WidthColumns, AlignHeading, indexColumnColorBkgHeading);
                }
                else
                {
                    this.AddRow(HeightRows, oo, null, AlignRows, indexColumnColorBkg);
                }
            }
        }

        public Output_SmallTable(string title, string Heading1, string Heading2, object[] SimplesArray, double HeightHeading, double HeightRows, double[] WidthColumns, int[] AlignHeading, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            this.init(title);
            int length = SimplesArray.Length;
            string[] oo = new string[2];
            bool flag = true;
            // With a heading row present, the value rows pass no widths or alignment and take the
            // heading's in Draw; without one, the first value row has to carry them.
            if ((Heading1 != "") || (Heading2 != ""))
            {
                oo[0] = Heading1;
                oo[1] = Heading2;
                flag = false;
                this.AddRow(HeightHeading, oo, WidthColumns, AlignHeading, indexColumnColorBkg);
            }
            for (int i = 0; i < length; i++)
            {
                oo[0] = SC_D.Name_Unit_Output(SimplesArray[i]);
                oo[1] = SC_D.SimpleObjectToString(SimplesArray[i]);
                if (flag)
                {
                    this.AddRow(HeightRows, oo, WidthColumns, AlignRows, indexColumnColorBkg);
                }
                else
                {
                    this.AddRow(HeightRows, oo);
                }
                flag = false;
            }
        }

        public Output_SmallTable(string title, object[] SimplesArray, double[] WidthColumns)
        {
            this.init(title);
            int length = SimplesArray.Length;
            string[] oo = new string[2];
            bool flag = true;
            for (int i = 0; i < length; i++)
            {
                oo[0] = SC_D.Name_Unit_Output(SimplesArray[i]);
                oo[1] = SC_D.SimpleObjectToString(SimplesArray[i]);
                if (flag)
                {
                    // Zero alignment for both columns, and new int[1] holds index 0, so only the
                    // first column gets the heading background.
                    int[] alignRows = new int[2];
                    this.AddRow(this.LastHeightRow, oo, WidthColumns, alignRows, new int[1]);
                }
                else
                {
                    this.AddRow(this.LastHeightRow, oo);
                }
                flag = false;
            }
        }

        private void init(string title)
        {
            // Field initializers run before the constructor body, so HeightTitle is already 0.4
            // when the title height is added here.
            this.Height = 0.0;
            if (this.ListRows.Count == 0)
            {
                this.X = 0.0;
                this.Y = 0.0;
                this.title = title;
                // Draw advances by HeightTitle under this same test, so Height and the drawn
                // layout agree whether or not a title is set.
                if (title != "")
                {
                    this.Height += this.HeightTitle;
                }
                this.dYTop = C_OutputPredefined.Default_dYtop;
            }
        }

        public void AddRow(params object[] SimplesArray)
        {
            // The row gets height 0, so Draw draws it at the height in effect from earlier rows,
            // while Height counts LastHeightRow; the two agree as long as LastHeightRow matches
            // that height.
            this.ListRows.Add(new RowSmallTable(SimplesArray));
            this.Height += this.LastHeightRow;
        }

        public void AddRow(object o, double WidthColumn, int AlignRow, params int[] indexColumnColorBkg)
        {
            this.ListRows.Add(new RowSmallTable(o, WidthColumn, AlignRow, indexColumnColorBkg));
            this.Height += this.LastHeightRow;
        }

        public void AddRow(double HeightRows, object[] SimplesArray)
        {
            this.ListRows.Add(new RowSmallTable(HeightRows, SimplesArray));
            this.LastHeightRow = HeightRows;
            this.Height += HeightRows;
        }

        public void AddRow(object[] SimplesArray, params int[] indexColumnColorBkg)
        {
            this.ListRows.Add(new RowSmallTable(SimplesArray, indexColumnColorBkg));
            this.Height += this.LastHeightRow;
        }

        public void AddRow(object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            this.ListRows.Add(new RowSmallTable(this.LastHeightRow, SimplesArray, WidthColumns, AlignRows, indexColumnColorBkg));
            this.Height += this.LastHeightRow;
        }

        public void AddRow(double HeightRow, object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            this.ListRows.Add(new RowSmallTable(HeightRow, SimplesArray, WidthColumns, AlignRows, indexColumnColorBkg));
            this.LastHeightRow = HeightRow;
            this.Height += HeightRow;
        }

        public void AddRow(double HeightRow, enumFont enfont, object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            this.ListRows.Add(new RowSmallTable(HeightRow, enfont, SimplesArray, WidthColumns, AlignRows, indexColumnColorBkg));
            this.LastHeightRow = HeightRow;
            this.Height += HeightRow;
        }

        public void InsertRow(int IndexInsert, double HeightRow, object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            // Draw applies carried widths, alignment and height in list order, so a row inserted
            // in the middle also changes what the rows after it inherit when they leave these
            // null.
            this.ListRows.Insert(IndexInsert, new RowSmallTable(HeightRow, SimplesArray, WidthColumns, AlignRows, indexColumnColorBkg));
            this.LastHeightRow = HeightRow;
            this.Height += HeightRow;
        }

        public void AddRow(object[,] SimplesArray, params int[] indexColumnColorBkg)
        {
            int length = SimplesArray.GetLength(0);
            int num3 = SimplesArray.GetLength(1);
            object[] o = new object[num3];
            for (int i = 0; i < length; i++)
            {
                for (int j = 0; j < num3; j++)
                {
                    o[j] = SimplesArray[i, j];
                }
                // The same buffer o is passed for every row; RowSmallTable copies its elements.
                this.AddRow(o, indexColumnColorBkg);
            }
        }

        public void AddRow(double HeightRow, object[,] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            // Set first so that the later rows, which add LastHeightRow, count the same height;
            // for example, three rows at 0.5 add 1.5 to Height.
            this.LastHeightRow = HeightRow;
            int length = SimplesArray.GetLength(0);
            int num3 = SimplesArray.GetLength(1);
            object[] o = new object[num3];
            for (int i = 0; i < length; i++)
            {
                for (int j = 0; j < num3; j++)
                {
                    o[j] = SimplesArray[i, j];
                }
                if (i == 0)
                {
                    this.AddRow(HeightRow, o, WidthColumns, AlignRows, indexColumnColorBkg);
                }
                else
                {
                    this.AddRow(o, indexColumnColorBkg);
                }
            }
        }

        public void AddRow_AddFirstColumn(object[] SimplesArray, params int[] indexColumnColorBkg)
        {
            this.AddRow_AddFirstColumn(SimplesArray, null, null, indexColumnColorBkg);
        }

        public void AddRow_AddFirstColumn(params object[] SimplesArray)
        {
            this.AddRow_AddFirstColumn(SimplesArray, null, null, new int[] { 0 });
        }

        public void AddRow_AddFirstColumn(object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            object[] o = new object[2];
            bool flag = true;
            foreach (object obj3 in SimplesArray)
            {
                string str = SC_D.Unit_(obj3, false);
                string str2 = SC_D.Name_(obj3);
                if (str != "")
                {
                    // The "!!" marker makes drawText_ split the cell; for example, name L with
                    // unit m becomes "L!![m]", drawn as "L" plus "[m]" with alignment 2.
                    str2 = str2 + "!![" + str + "]";
                }
                o[0] = str2;
                o[1] = obj3;
                if (flag)
                {
                    this.AddRow(this.LastHeightRow, o, WidthColumns, AlignRows, indexColumnColorBkg);
                }
                else
                {
                    // Because o is already an object[], it binds as the params array itself,
                    // giving a two-cell row that inherits widths and alignment in Draw.
                    this.AddRow(o);
                }
                flag = false;
            }
        }

        public void InsertRow_AddFirstColumn(int indexInsert, object o, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg)
        {
            object[] oo = new object[2];
            string str = SC_D.Name_(o);
            string str2 = SC_D.Unit_(o, false);
            if (str2 != "")
            {
                str = str + "!![" + str2 + "]";
            }
            oo[0] = str;
            oo[1] = o;
            this.InsertRow(indexInsert, this.LastHeightRow, oo, WidthColumns, AlignRows, indexColumnColorBkg);
        }

        public void AddRow_dummy(double dy)
        {
            // A row with no cells only moves Draw down by its height; rows after it with no height
            // of their own are then both counted and drawn at dy, because LastHeightRow and Draw's
            // carried height both become dy.
            RowSmallTable o = new RowSmallTable(null);
            o.Height_Row = dy;
            this.LastHeightRow = dy;
            this.Height += dy;
            this.ListRows.Add(o);
        }

        private void drawText_(double x_, double y_, double height_, double width_, string s, int alignX_, bool isSpecialText_, enumFont enfont, C_Draw drawer)
        {
            string vl = "";
            string str2 = "";
            // The split is at the first "!!"; any later marker stays in the second part.
            if (s.Contains("!!"))
            {
                int index = s.IndexOf("!!");
                vl = s.Substring(0, index);
                str2 = s.Substring(index + 2);
            }
            else
            {
                vl = s;
            }
            if (isSpecialText_)
            {
                // Recomputed from the font on every special cell, so a value set on this public
                // field beforehand is replaced during drawing.
                this.LineSpacingSpecialText = drawer.TextHeight_cm("Ay", enfont) + 0.03;
                drawer.Rectangle(x_, y_, width_, height_);
                drawer.TextSpecial(x_, y_ + this.dYFirstLineSpecialText, height_, width_, vl, enfont, alignX_, this.LineSpacingSpecialText);
                if (str2 != "")
                {
                    drawer.TextSpecial(x_, y_ + this.dYFirstLineSpecialText, height_, width_, str2, enfont, 2, this.LineSpacingSpecialText);
                }
            }
            else
            {
                drawer.TextRect(x_, y_, height_, width_, vl, alignX_, 1, enfont);
                if (str2 != "")
                {
                    drawer.Text(x_, y_, height_, width_, str2, 2, 1, enfont);
                }
            }
        }

        public override void Draw(C_Draw drawer)
        {
            // The whole table is skipped when its vertical span, title included, is out of the
            // drawer's range or when it has no rows.
            if (drawer.InRange(this.YGlob, this.YGlob + this.Height) && (this.ListRows.Count > 0))
            {
                double yGlob = this.YGlob;
                if (this.title != "")
                {
                    drawer.Text(this.XGlob, yGlob, 0.0, this.title, 0, 0, C_OutputPredefined.FontTableTitle);
                    yGlob += this.HeightTitle;
                }
                double xGlob = this.XGlob;
                double[] numArray = null;
                int[] numArray2 = null;
                bool[] flagArray = null;
                enumFont fNoFont = C_OutputPredefined.FontTable;
                double default_TabRowHeight = C_OutputPredefined.Default_TabRowHeight;
                bool flag = false;
                for (int i = 0; i < this.ListRows.Count; i++)
                {
                    xGlob = this.XGlob;
                    RowSmallTable table = (RowSmallTable)this.ListRows[i];
                    // A height of 0, as rows added without one have, keeps the height of the row
                    // before it; the first such row falls back to Default_TabRowHeight.
                    if (table.Height_Row > 1E-05)
                    {
                        default_TabRowHeight = table.Height_Row;
                    }
                    if (table.oo != null)
                    {
                        if (table.WidthColumns != null)
                        {
                            numArray = table.WidthColumns;
                        }
                        if (table.AlignX != null)
                        {
                            numArray2 = table.AlignX;
                        }
                        if (table.ColorBackGround != null)
                        {
                            flagArray = table.ColorBackGround;
                        }
                        // Background flags also carry over, so a row without flags still shades
                        // the columns flagged by an earlier row.
                        flag = flagArray != null;
                        if (table.enfont != enumFont.fNoFont)
                        {
                            fNoFont = table.enfont;
                        }
                        for (int j = 0; j < table.oo.Length; j++)
                        {
                            // Flags cover only as many columns as the row that set them; columns
                            // past that length are never shaded.
                            if (flag && (j < flagArray.Length))
                            {
                                if (flagArray[j])
                                {
                                    SC_Output.drawBackGroundTableHeadings(xGlob, yGlob, numArray[j], default_TabRowHeight, drawer);
                                }
                            }
                            object obj2 = SC_D.getEditedObject(table.oo[j]);
                            // Colour cells are filled and then outlined; the brush is disposed
                            // straight after use.
                            if (obj2 is Color)
                            {
                                SolidBrush brush = new SolidBrush((Color)obj2);
                                drawer.FillRectangle(xGlob, yGlob, numArray[j], default_TabRowHeight, brush);
                                brush.Dispose();
                                drawer.Rectangle(xGlob, yGlob, numArray[j], default_TabRowHeight);
                            }
                            else if (obj2 is double)
                            {
                                if (double.IsNaN((double)obj2))
                                {
                                    this.drawText_(xGlob, yGlob, default_TabRowHeight, numArray[j], "", numArray2[j], table.isSpecialText[j], fNoFont, drawer);
                                }
                                else
                                {
                                    // "#0.#" keeps at most one decimal and uses the current
                                    // culture's separator; for example, 3.14 becomes "3.1" and 3.0
                                    // becomes "3", while NaN above becomes an empty cell.
                                    this.drawText_(xGlob, yGlob, default_TabRowHeight, numArray[j], ((double)obj2).ToString("#0.#"), numArray2[j], table.isSpecialText[j], fNoFont, drawer);
                                }
                            }
                            else
                            {
                                this.drawText_(xGlob, yGlob, default_TabRowHeight, numArray[j], table.oo[j].ToString(), numArray2[j], table.isSpecialText[j], fNoFont, drawer);
                            }
                            // The carried width and alignment arrays must have at least as many
                            // entries as this row has cells, or the indexing here throws.
                            xGlob += numArray[j];
                        }
                    }
                    yGlob += default_TabRowHeight;
                }
            }
        }
    }
}
