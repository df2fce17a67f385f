/*
 * Builds printable tables from cell objects and lays them out on pages. Output_TableRow places one
 * cell per column at x offsets accumulated from the column widths, and grows every cell to the
 * tallest one. Output_Table stacks an optional title, a heading row and body rows by advancing
 * YGlob as a running cursor from 0, so Height ends up as the total stacked height. Organize then
 * recomputes absolute positions from the current page position, can break between rows and repeat
 * a continuation title and heading on each new page, and fills listDraw, which is all that Draw
 * renders. The enums and paperCm supply font and pen indices and page measures in centimetres.
 */
using System.Collections;
using System.Drawing;

namespace BranoRia
{
    /// <summary>
    /// A table row whose cells are kept in listOutput_Text; the first constructor leaves it empty
    /// for the caller to fill.
    /// </summary>
    public class Output_TableRow : Output_Base
    {
        public ArrayList listOutput_Text = new ArrayList();

        public Output_TableRow(double X, double Y, double dYTop, double Height)
        {
            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            this.dYTop = dYTop;
            this.Height = Height;
        }

        /// <summary>
        /// Cell positions are relative to the row: x starts at 0 and grows by each column width.
        /// </summary>
        public Output_TableRow(double X, double Y, double dYTop, double Height, double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, int NrColumnWrapText, int HorAlign, int VertAlign, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            this.dYTop = dYTop;
            this.Height = Height;
            CreateCells(ColWidth, oo, FirstColumnNrs, NrRow, NrColumnWrapText, HorAlign, VertAlign, drawer, indexColumnColorBkg);
        }

        public Output_TableRow(double X, double Y, double dYTop, double Height, double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, int NrColumnWrapText, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            this.dYTop = dYTop;
            this.Height = Height;
            CreateCells(ColWidth, oo, FirstColumnNrs, NrRow, NrColumnWrapText, 1, 1, drawer, indexColumnColorBkg);
        }

        public Output_TableRow(double X, double Y, double dYTop, double Height, double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, string sFormat, bool[] LeftOriented, Brush[] brush, int[] HorAlign, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            // Replaces the field initializer's list; this constructor builds its cells inline
            // instead of through CreateCells.
            this.listOutput_Text = new ArrayList();
            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            this.dYTop = dYTop;
            this.Height = Height;
            int c1 = 0;
            double x = 0;
            double h = 0;
            Output_Text ot;
            // With FirstColumnNrs, column 0 shows NrRow and the data in oo is shifted one column
            // right, which is why oo, HorAlign, LeftOriented and brush are indexed with i - c1.
            if (FirstColumnNrs)
            {
                c1 = 1;
                ot = new Output_Text(x, this.Y, dYTop, NrRow.ToString(), ColWidth[0], Height, true, 1, 1, drawer);
                if (ot.Height > h) h = ot.Height;
                if (SC_Output.IsColumnColorBkg(0, indexColumnColorBkg)) ot.nrSpecial = 1;
                this.listOutput_Text.Add(ot);
                x += ColWidth[0];
            }
            for (int i = c1; i < ColWidth.Length; i++)
            {
                object o = oo[i - c1];
                ot = null;
                // Strings become text cells aligned per column; any other value is unboxed as a
                // double and formatted with sFormat, so non-string entries have to be boxed
                // doubles.
                if (o is string)
                    ot = new Output_Text(x, this.Y, dYTop, o, ColWidth[i], Height, true, HorAlign[i - c1], 1, drawer);
                else
                    ot = new Output_Text(x, this.Y,0, (double)o, sFormat, ColWidth[i], Height, LeftOriented[i - c1], brush[i - c1], drawer);
                if (SC_Output.IsColumnColorBkg(i, indexColumnColorBkg)) ot.nrSpecial = 1;
                if (ot.Height > h) h = ot.Height;
                this.listOutput_Text.Add(ot);
                x += ColWidth[i];
            }
            // The 1.001 factor ignores tiny rounding differences; only a clearly taller cell
            // enlarges the row, e.g. Height 0.5 and cell heights 0.5 and 0.8 give 0.8 > 0.5005, so
            // the row and every cell become 0.8 high.
            if (h > 1.001 * Height)
            {
                this.Height = h;
                foreach (Output_Base ob in this.listOutput_Text)
                    ob.Height = h;
            }
        }

        /// <summary>
        /// Builds the cells for the general constructors: Color values become filled rectangles,
        /// the column whose index equals NrColumnWrapText gets wrapping text, and the rest use the
        /// shared HorAlign/VertAlign; passing -1 disables wrapping, since column indices start at
        /// 0.
        /// </summary>
        private void CreateCells(double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, int NrColumnWrapText, int HorAlign, int VertAlign, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            int c1 = 0;
            double x = 0;
            double h = 0;
            Output_Text ot;
            if (FirstColumnNrs)
            {
                c1 = 1;
                ot = new Output_Text(x, this.Y,0, NrRow.ToString(), ColWidth[0], Height, true, 1, 1, drawer);
                if (ot.Height > h) h = ot.Height;
                this.listOutput_Text.Add(ot);
                x += ColWidth[0];
                // Columns listed in indexColumnColorBkg are flagged through nrSpecial = 1.
                if (SC_Output.IsColumnColorBkg(0, indexColumnColorBkg))  ot.nrSpecial = 1;
            }
            Output_Base ob;
            for (int i = c1; i < ColWidth.Length; i++)
            {
                ob = null;
                if (oo[i - c1] is Color)
                    ob = new Output_RectangleColor(x, this.Y, ColWidth[i], Height, (Color)oo[i - c1], true);
                else
                {
                    if (i == NrColumnWrapText)
                        ob = new Output_Text(x, this.Y,0, oo[i - c1], ColWidth[i], Height, true, true, drawer);
                    else
                        ob = new Output_Text(x, this.Y,0, oo[i - c1], ColWidth[i], Height, true, HorAlign, VertAlign, drawer);
                }
                if (ob.Height > h) h = ob.Height;
                this.listOutput_Text.Add(ob);
                x += ColWidth[i];
                if (SC_Output.IsColumnColorBkg(i, indexColumnColorBkg)) ((Output_Text)ob).nrSpecial = 1;
            }
            if (h > 1.001 * Height)
            {
                Height = h;
                foreach (object o in this.listOutput_Text)
                {
                    ob = (Output_Base)o;
                    ob.Height = h;
                }
            }
        }

        /// <summary>
        /// Shorthand for CreateCells with both alignments set to 1.
        /// </summary>
        private void CreateCells(double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, int NrColumnWrapText, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            CreateCells(ColWidth, oo, FirstColumnNrs, NrRow, NrColumnWrapText, 1, 1, drawer, indexColumnColorBkg);
        }
        /// <summary>
        /// Cells are drawn in the order they were added.
        /// </summary>
        public override void Draw(C_Draw drawer)
        {
            foreach (Output_Base ob in listOutput_Text)
                ob.Draw(drawer);
        }
    }

    public class Output_Table: Output_Base
    {
        /// <summary>
        /// Title shown on pages after the first; an empty string means no continuation title.
        /// </summary>
        private string titleContinue;

        /// <summary>
        /// Heading height, the texts and the column widths are kept so that Organize can rebuild
        /// the heading row on each new page.
        /// </summary>
        private double HeightHeading;

        private string[] sHeading;

        private double[] ColWidth;

        private enumFont fontTitle;

        private enumFont fontSubTitles;

        private enumFont fontText;

        /// <summary>
        /// YGlob after title and heading were built from 0, i.e. their combined height; Organize
        /// adds it to the first row so that row does not end up alone below a title and heading.
        /// </summary>
        double hTitleHeading = 0;

        Output_Text Title = null;

        Output_TableRow Heading = null;

        /// <summary>
        /// Rows in build order, with positions relative to the table.
        /// </summary>
        private ArrayList listRows = new ArrayList();

        /// <summary>
        /// Filled only by Organize; Draw outputs just this list, so nothing is drawn before
        /// Organize has run.
        /// </summary>
        private ArrayList listDraw = new ArrayList();

        public Output_Table(string title, string titleContinue, double HeightHeading, double HeightRows, string[] sHeading, double[] ColWidth, int[] indexColumnColorBkgHeading, C_BasicArrayList list, Num_GetObjects NumGetObjects, bool FirstColumnNrs, int IndexColumnWrapText, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            // The overloads differ only in whether the row number column is fixed on.
            Init_Table_List(
                title, titleContinue, HeightHeading, HeightRows, sHeading, ColWidth, indexColumnColorBkgHeading
                , list, NumGetObjects, FirstColumnNrs, IndexColumnWrapText, drawer, indexColumnColorBkg);
        }

        public Output_Table(string title, string titleContinue, double HeightHeading, double HeightRows, string[] sHeading, double[] ColWidth, int[] indexColumnColorBkgHeading, C_BasicArrayList list, Num_GetObjects NumGetObjects, int IndexColumnWrapText, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            Init_Table_List(
                title, titleContinue, HeightHeading, HeightRows, sHeading, ColWidth, indexColumnColorBkgHeading
                , list, NumGetObjects, true, IndexColumnWrapText, drawer, indexColumnColorBkg);
        }

        private void Init_Table_List(
            string title, string titleContinue, double HeightHeading, double HeightRows, string[] sHeading, double[] ColWidth, int[] indexColumnColorBkgHeading
            , C_BasicArrayList list, Num_GetObjects NumGetObjects, bool FirstColumnNrs, int IndexColumnWrapText, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            this.titleContinue = titleContinue;
            this.HeightHeading = HeightHeading;
            // Clones keep the page-break headings independent of later changes to the caller's
            // arrays.
            this.sHeading = (string[])sHeading.Clone();
            this.ColWidth = (double[])ColWidth.Clone();
            this.YGlob = 0;
            this.X = 0;
            this.dYTop = C_OutputPredefined.Default_dYtop;
            // Order matters: title and heading each advance YGlob before hTitleHeading is taken,
            // and rows are stacked below them.
            CreateTitle(title, drawer);
            CreateHeadings(sHeading, ColWidth, HeightHeading, drawer, indexColumnColorBkgHeading);
            hTitleHeading = YGlob;
            createRows(list, ColWidth, HeightRows, NumGetObjects, FirstColumnNrs, IndexColumnWrapText, drawer, indexColumnColorBkg);
            this.Height = YGlob;
        }

        /// <summary>
        /// Two-column key/value table: each string in oo becomes a full-width flagged subtitle row,
        /// and every other object becomes a row with its name (plus unit) in the first column and
        /// the object itself in the second.
        /// </summary>
        public Output_Table(string title, double HeightRows, double Col1Width, double Col2Width, object[] oo, enumFont fontTitle, enumFont fontSubTitles, enumFont fontText, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            this.YGlob = 0;
            this.X = 0;
            this.Y = 0;
            this.dYTop = C_OutputPredefined.Default_dYtop;
            this.fontTitle = fontTitle;
            this.fontSubTitles = fontSubTitles;
            this.fontText = fontText;
            Output_Text ottemp = null;
            CreateTitle(title, drawer, fontTitle);
            foreach (object o in oo)
            {
                Output_TableRow otr = new Output_TableRow(this.X, this.Y, 0, HeightRows);
                string s = "";
                if (o is string)
                {
                    ottemp = new Output_Text(this.X, this.YGlob, 0, o, fontSubTitles, Col1Width + Col2Width, HeightRows, true, 0, 1, drawer);
                    ottemp.nrSpecial = 1;
                    otr.listOutput_Text.Add(ottemp);
                    this.YGlob += HeightRows;
                }
                else
                {
                    // The unit is appended after a "!!" separator only when SC_D.Unit_(o, false)
                    // returns a non-empty string; the second call with true supplies the text that
                    // is appended.
                    s = SC_D.Name_(o);                    if (SC_D.Unit_(o, false) != "")                        s = s + "!!" + SC_D.Unit_(o, true);                    ottemp = new Output_Text(this.X, this.Y, 0, s, fontText, Col1Width, HeightRows, true, 0, 1, drawer);
                    if (SC_Output.IsColumnColorBkg(0, indexColumnColorBkg)) ottemp.nrSpecial = 1;
                    otr.listOutput_Text.Add(ottemp);
                    ottemp = new Output_Text(this.X + Col1Width, this.YGlob, 0, o, fontText, Col2Width, HeightRows, true, 0, 1, drawer); 
                    if (SC_Output.IsColumnColorBkg(1, indexColumnColorBkg)) ottemp.nrSpecial = 1;
                    otr.listOutput_Text.Add(ottemp);
                    this.YGlob += HeightRows;
                }
                listRows.Add(otr);
            }
            this.Height = YGlob;
        }

        /// <summary>
        /// Builds only title and heading; body rows are added afterwards with createRow.
        /// </summary>
        public Output_Table(string title, string titleContinue, double HeightHeading, double HeightRows, string[] sHeading, double[] ColWidth, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            this.titleContinue = titleContinue;
            this.HeightHeading = HeightHeading;
            this.sHeading = (string[])sHeading.Clone();
            this.ColWidth = (double[])ColWidth.Clone();
            this.YGlob = 0;
            this.X = 0;
            this.dYTop = C_OutputPredefined.Default_dYtop;
            CreateTitle(title, drawer);
            CreateHeadings(sHeading, ColWidth, HeightHeading, drawer, indexColumnColorBkg);
            hTitleHeading = YGlob;
        }

        /// <summary>
        /// An empty title creates no Title and leaves YGlob unchanged, so a table without a title
        /// starts directly with its heading.
        /// </summary>
        public void CreateTitle(string title, C_Draw drawer)
        {
            if (title.Length > 0)
            {
                Title = new Output_Text(this.X, this.YGlob, title, C_OutputPredefined.FontTableTitle, drawer);
                YGlob += Title.Height;
            }
        }

        public void CreateTitle(string title, C_Draw drawer, enumFont fontNr)
        {
            if (title.Length > 0)
            {
                Title = new Output_Text(this.X, this.YGlob, title, fontNr, drawer);
                YGlob += Title.Height;
            }
        }

        /// <summary>
        /// The heading is a plain row without a row number column or wrapped column (-1), built
        /// only when there are both texts and widths.
        /// </summary>
        public void CreateHeadings(string[] sHeading, double[] ColWidth, double height, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            if (sHeading.Length > 0 && ColWidth.Length > 0)
            {
                Heading = new Output_TableRow(this.X, this.YGlob, 0, height, ColWidth, sHeading, false, 0, -1, drawer, indexColumnColorBkg);
                YGlob += height;
            }
        }

        /// <summary>
        /// Each list item fills its objects_ for the chosen NumGetObjects, and those become one row
        /// numbered from 1; YGlob advances by the row's final height, which may have grown to fit a
        /// tall cell.
        /// </summary>
        public void createRows(C_BasicArrayList list, double[] ColWidth, double height, Num_GetObjects NumGetObjects, bool FirstColumnNrs, int IndexColumnWrapText, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            for (int i=0; i<list.Count; i++)
            {
                C_Basic ba = (C_Basic)list[i];
                ba.getObjects(NumGetObjects);
                Output_TableRow otr = new Output_TableRow(this.X, this.YGlob, 0, height, ColWidth, ba.objects_.ToArray(), FirstColumnNrs, i+1, IndexColumnWrapText, drawer,indexColumnColorBkg);
                this.listRows.Add(otr);
                this.YGlob += otr.Height;
            }
            this.Height = YGlob;
        }

        /// <summary>
        /// Appends one row and moves the cursor by its height plus its dYtop gap, keeping Height
        /// equal to the running total.
        /// </summary>
        public Output_TableRow createRow(object[] oo, double[] ColWidth, double height, double dYtop, int IndexColumnWrapText, int HorAlign, int VertAlign, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            Output_TableRow otr = new Output_TableRow(this.X, this.YGlob, dYtop, height, ColWidth, oo, false, 0, IndexColumnWrapText, HorAlign, VertAlign, drawer, indexColumnColorBkg);
            this.listRows.Add(otr);
            this.YGlob += otr.Height + dYtop;
            this.Height = YGlob;
            return 	otr;

        }
        public Output_TableRow createRow(object[] oo, double[] ColWidth, double height, double dYtop, bool FirstColumnNrs, int NrRow, string sFormat, bool[] LeftOriented, Brush[] brush, int[] HorAlign, C_Draw drawer, params int[] indexColumnColorBkg)
        {
            Output_TableRow otr = new Output_TableRow(this.X, this.YGlob, dYtop, height, ColWidth, oo, FirstColumnNrs, NrRow, sFormat, LeftOriented, brush, HorAlign, drawer, indexColumnColorBkg);
            this.listRows.Add(otr);
            this.YGlob += otr.Height + dYtop;
            this.Height = YGlob;
            return otr;
        }
        /// <summary>
        /// Places the title and then the heading at the current YGlob, moving the cursor past each;
        /// the heading's cells are aligned to the heading's own YGlob.
        /// </summary>
        private void Add_TitleHeadingToListDraw(Output_Text title, Output_TableRow heading)
        {
            if (title != null)
            {
                this.listDraw.Add(title);
                title.YGlob = YGlob;
                this.YGlob += title.Height;
                title.XGlob = this.XGlob + title.X;
            }
            if (heading != null)
            {
                this.listDraw.Add(heading);
                heading.YGlob = YGlob;
                this.YGlob += heading.Height;
                heading.XGlob = this.XGlob + heading.X;
                foreach (Output_Base ob in heading.listOutput_Text)
                    ob.YGlob = heading.YGlob;
            }
        }
        //2007-11
        public void CheckOrganizeBalkendiagram(C_Draw drawer)
        {
            ArrayList balken = new ArrayList();  //2008-03-26 nur w√§hrend Organize
            double max = 0;
            double maxw = 0;
            foreach (Output_TableRow otr in this.listRows)
                foreach (Output_Base ob in otr.listOutput_Text)
                    if (ob is Output_Text)
                    {
                        Output_Text ot = (Output_Text)ob; //2008-10-02
                        if (ot.AdditionalData != null)
                            if (ot.AdditionalData is Output_BalkenText)
                            {
                                balken.Add(ot);
                                double val = ((Output_BalkenText)ot.AdditionalData).Value;
                                // The first bar found seeds max and maxw; later bars replace them
                                // only when strictly larger, so on ties the first cell's width is
                                // kept.
                                if (balken.Count == 1)
                                {
                                    max = val;
                                    maxw = (ob.Width - drawer.TextWidth_cm(ot.s, ot.enfont) - 0.1);
                                }
                                else
                                    if (val > max)
                                    {
                                        max = val;
                                        maxw = (ob.Width - drawer.TextWidth_cm(ot.s, ot.enfont) - 0.1);
                                    }
                            }
                    }
            foreach (Output_Text ot in balken)
            {
                // When too little space is left (maxw ≤ 0.1) or the largest value is about zero,
                // every bar is set to 0, which also avoids dividing by zero.
                if (maxw > 0.1 && max > 0.000000001)
                    ((Output_BalkenText)ot.AdditionalData).height = ((Output_BalkenText)ot.AdditionalData).Value * maxw / max;
                else
                    ((Output_BalkenText)ot.AdditionalData).height = 0;
            }
        }

        /// <summary>
        /// Recomputes absolute positions each time it runs, starting from the shared
        /// OutputPredefined.yGlob and writing the end position back so the next output continues
        /// below this table.
        /// </summary>
        public override void Organize(bool paginated, object Onext, C_OutputPredefined OutputPredefined)
        {
            this.listDraw.Clear();
            YGlob = OutputPredefined.yGlob;
            // The dYTop gap is added only when something is already on the page.
            if (!OutputPredefined.FullPaperSpaceFree()) 
                YGlob += this.dYTop; 
            CheckOrganizeBalkendiagram(OutputPredefined.drawer);
            if (paginated)
            {
                bool addedNewPage = false;
                bool HeadingTitleAdded = false;
                OutputPredefined.yGlob = YGlob;
                // With the whole-table setting, ControlNextPage is asked about the full Height up
                // front when the table fits on one printable page, or when less than 6 is left
                // free on the current page.
                if (OutputPredefined.settings.TryOutputWholeTables.Val)  //die ganze Tabelle muss auf dieselbe Seite
                    if (Height <= OutputPredefined.paper.HeightPrinablePageCm || OutputPredefined.FreeYspaceOnPage() < 6) //2008-10-02  z.B. Errors in Rohrleitung
                    {
                        OutputPredefined.ControlNextPage(this.Height, ref addedNewPage);
                        if (addedNewPage)
                            YGlob = OutputPredefined.yGlob;
                    }
                // The first check includes title and heading via hTitleHeading; tmpHeight is reset
                // to 0 after every pass, so later checks cover only the row itself, plus the
                // following row when ConnectWithNext is set, keeping the two rows together.
                double tmpHeight = hTitleHeading;
                for (int i = 0; i < listRows.Count; i++)
                {
                    Output_TableRow otr = (Output_TableRow)listRows[i];
                    tmpHeight += otr.dYTop + otr.Height;
                    if (otr.ConnectWithNext)
                        if (i < listRows.Count -1)
                        {
                            Output_TableRow otr2 = (Output_TableRow)listRows[i+1];
                            tmpHeight += otr2.dYTop + otr2.Height;
                        }
                    OutputPredefined.ControlNextPage(tmpHeight, ref addedNewPage);
                    if (addedNewPage)
                    {
                        // ControlNextPage reported a new page through addedNewPage, so i is
                        // decremented to retry the same row at the new page's yGlob.
                        i--;
                        YGlob = OutputPredefined.yGlob;
                        // The title and heading are repeated only when they were already placed on
                        // an earlier page; before the first row is placed, the original Title and
                        // Heading are added in the else branch instead.
                        if (HeadingTitleAdded)
                        {
                            Output_Text ottitle = null;
                            Output_TableRow otrHeading = null;
                            if (titleContinue != "")
                            {
                                ottitle = new Output_Text(this.X, YGlob, titleContinue, OutputPredefined.drawer);
                            }
                            if (Heading != null)
                            {
                                // The repeated heading is rebuilt from the stored texts and
                                // widths; column background flags are not passed here.
                                otrHeading = new Output_TableRow(Heading.X, YGlob, 0, HeightHeading, ColWidth, sHeading, false, 0, -1, OutputPredefined.drawer);
                            }
                            Add_TitleHeadingToListDraw(ottitle, otrHeading);

                        }
                    }
                    else
                    {
                        if (i == 0)   //Title und Heading nur auf der 1.palgina -  nacher aber wiederholt wegen PageBreek!
                        {
                            Add_TitleHeadingToListDraw(this.Title, this.Heading);
                            HeadingTitleAdded = true;
                        }
                        this.listDraw.Add(otr);
                        foreach (Output_Base ob in otr.listOutput_Text)
                        {
                            // Cells get absolute positions from the table X plus their offset
                            // inside the row, and the row's dYTop gap is applied above them.
                            ob.XGlob = X + ob.X;
                            ob.YGlob = YGlob + otr.dYTop;
                        }
                        this.YGlob += otr.Height + otr.dYTop;
                    }
                    OutputPredefined.yGlob = YGlob;
                    tmpHeight = 0;
                }
                OutputPredefined.yGlob = YGlob;
            }
            else
            {
                // Without pagination, title, heading and every row are stacked one after another
                // at the current position.
                Add_TitleHeadingToListDraw(this.Title, this.Heading);
                foreach (Output_TableRow otr in listRows)
                {
                    this.listDraw.Add(otr);
                    foreach (Output_Base ob in otr.listOutput_Text)
                    {
                        ob.XGlob = X + ob.X;
                        ob.YGlob = YGlob + otr.dYTop;
                    }
                    this.YGlob += otr.Height + otr.dYTop;
                }
                OutputPredefined.yGlob = YGlob;
            }
        }

        public override void Draw(C_Draw drawer)
        {
            foreach (Output_Base ob in listDraw)
                ob.Draw(drawer);
        }
    }

    /// <summary>
    /// Members after fNoFont are numbered consecutively from 0, so each value is its position in
    /// the list; inserting a member moves the numbers of all members after it, and fLast stays last
    /// as the count.
    /// </summary>
    public enum enumFont
    {
        fNoFont = -1,
        f20A = 0,        // 0
        f20AB,        // 1
        f25A,        // 2
        f25AB,        // 3
        f25A_I,		 // 4
        f30A,        // 5
        f30AB,        // 6
        f35A,        // 7
        f35AB,        // 8
        f40A,        // 9
        f40AB,        // 10
        f45A,        // 11
        f45AB,        // 12
        f50A,        // 13
        f50AB,        // 14
        f55A,        // 15
        f55AB,        // 16
        f35G,        // 17     2008-10-02
        fLast         // 18   neuer Wert nach f55 einzuf√ºgen
    }

    /// <summary>
    /// Pen indices are set explicitly, with pLast as the count after the last real pen.
    /// </summary>
    public enum enumPen 
    {
        pNoPen = -1,
        p3Gray = 0,
        p025Black = 1,
        p030Black = 2,
        p035Black = 3,
        p040Black = 4,
        p045Black = 5,
        p050Black = 6,
        p050Blue = 7,
        p050Red = 8,
        p080Red = 9,
        pLast = 10   //neue Werte am Schluss anf√ºgen
    }

    /// <summary>
    /// Paper and margin sizes in centimetres; Organize compares a table's Height with
    /// HeightPrinablePageCm to decide whether to keep the whole table on one page.
    /// </summary>
    public struct paperCm  //Achtung: muss auch in DocuBlatt_Zeichnung gleich sein
	{
        public double hPaperCm;           
        public double wPaperCm;
        public double leftMarginCm;
        public double topMarginCm;
        public double Left_PrintableAreaCm;
        public double Top_PrintableAreaCm;
        public double Right_PrintableAreaCm;
        public double Bottom_PrintableAreaCm;
        public double TopHeadingCm;
        public double BottomFootnoteCm;
        public double YmaxControlNexPageCm;
        public double HeightPrinablePageCm;
	}
}
