using System.Collections;
using System.Drawing;
using BranoRia;

namespace RS_Output
{
    /// <summary>
    /// Builds a report: the New... methods make the output elements and add them to the current
    /// topic (or to the open group), and OrganizeOutput lays the elements of the chosen topic onto
    /// pages. Coordinates are in cm: x from the left margin, y from the top of the first paper, so
    /// page n spans (n-1)*paper.hPaperCm to n*paper.hPaperCm.
    /// </summary>
    public class C_OutputPredefined
    {
        public static double Default_TabRowHeight = 0.45;
        public static double Default_TableHeaderHeight = 0.65;
        public static double Default_dYtop = 0.3;
        public static enumFont FontTable = enumFont.f30A;
        public static enumFont FontTableTitle = enumFont.f35AB;

        public C_Draw drawer;
        public paperCm paper;
        public Csettings settings = new Csettings();

        /// <summary>
        /// Layout cursor: where the next organized element starts.
        /// </summary>
        public double yGlob = 0;
        public bool coPaginated = false;

        public ArrayList listToutputTopic = new ArrayList();
        /// <summary>
        /// Every element made, in order, groups' children included (for finding the clicked one).
        /// </summary>
        public ArrayList listT = new ArrayList();
        public ArrayList listPages = new ArrayList();
        public TOutputPage actPage = null;

        /// <summary>
        /// The group that is open now (New... elements go into it until EndGroup).
        /// </summary>
        public Output_Group lastOutputGroup = null;
        private ArrayList listOpenGroups = new ArrayList();
        private TOutputTopic actTopic = null;

        /// <summary>
        /// Topic numbers, in order, that make up a topic with a negative number ("User defined").
        /// </summary>
        public int[] NrsScopeSequenceUserDef = null;
        public int[] ExternNrsScopeSequenceUserDef = null;

        public void ClearAll_(C_Draw drawer)
        {
            this.drawer = drawer;
            listToutputTopic.Clear();
            listT.Clear();
            listPages.Clear();
            listOpenGroups.Clear();
            actPage = null;
            actTopic = null;
            lastOutputGroup = null;
            NrsScopeSequenceUserDef = null;
            yGlob = 0;
        }

        #region topics

        public int NewOutputTopic(string name, string sHeading, string sFootnote)
        {
            return NewOutputTopic(name, sHeading, sFootnote, 0, false);
        }

        public int NewOutputTopic(string name, bool coTitle)
        {
            return NewOutputTopic(name, "", "", 0, coTitle);
        }

        public int NewOutputTopic(int Nr, string name)
        {
            return NewOutputTopic(Nr, name, "", "", 0);
        }

        /// <summary>
        /// Makes a topic and returns its number. A topic with its own number; a negative number makes the "User defined" topic, which
        /// shows the topics listed in NrsScopeSequenceUserDef.
        /// </summary>
        public int NewOutputTopic(int Nr, string name, string sHeading, string sFootnote, int typeHeading)
        {
            EndAllGroups();
            actTopic = new TOutputTopic(Nr, name, sHeading, sFootnote, typeHeading);
            listToutputTopic.Add(actTopic);
            return Nr;
        }

        /// <summary>
        /// A topic numbered after the last one; with coTitle its name is put first as a heading bar.
        /// </summary>
        public int NewOutputTopic(string name, string sHeading, string sFootnote, int typeHeading, bool coTitle)
        {
            NewOutputTopic(NextNrTopic(), name, sHeading, sFootnote, typeHeading);
            if (coTitle) NewTopicTitle(name, SC_Output.efontOutputTopic, SC_Output.HeightOutputTopic);
            return actTopic.NrOutput;
        }

        public int NewOutputTopic(string name, string sHeading, string sFootnote, int typeHeading, enumFont enfont, double height)
        {
            NewOutputTopic(NextNrTopic(), name, sHeading, sFootnote, typeHeading);
            NewTopicTitle(name, enfont, height);
            return actTopic.NrOutput;
        }

        private int NextNrTopic()
        {
            int nr = 0;
            foreach (TOutputTopic t in listToutputTopic)
                if (t.NrOutput > nr) nr = t.NrOutput;
            return nr + 1;
        }

        private void NewTopicTitle(string name, enumFont enfont, double height)
        {
            Output_Text ot = NewText(0, 0, 0, name, 17.0, height, false, 0, 1,
                SC_Output.OutputOptions.ColorBkgTopic.Val, enfont, SC_Output.OutputOptions.ColorFontTopic.Val);
            ot.isNewTopic = true;
            ot.ConnectWithNext = true;
        }

        public Output_Text NewSubTopic(string s)
        {
            Output_Text ot = NewText(0, 0, Default_dYtop, s, 17.0, 0.6, false, 0, 1, Color.LightGray, enumFont.f40AB, Color.Empty);
            ot.ConnectWithNext = true;
            return ot;
        }

        #endregion

        #region elements

        /// <summary>
        /// Adds an element to the open group, or else to the current topic (a topic without name
        /// is made when there is none yet).
        /// </summary>
        public void AddNewEl(Output_Base o)
        {
            if (lastOutputGroup != null)
                lastOutputGroup.ListEl.Add(o);
            else
            {
                if (actTopic == null) NewOutputTopic(NextNrTopic(), "", "", "", 0);
                actTopic.ListEl.Add(o);
            }
            listT.Add(o);
        }

        private T add<T>(T o) where T : Output_Base
        {
            AddNewEl(o);
            return o;
        }

        public Output_Text NewText(double X, double Y, object o) { return add(new Output_Text(X, Y, o)); }
        public Output_Text NewText(double X, double Y, object o, enumFont enfont) { return add(new Output_Text(X, Y, o, enfont)); }
        public Output_Text NewText(double X, double Y, object o, int HorAlign, int VertAlign) { return add(new Output_Text(X, Y, o, HorAlign, VertAlign)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o) { return add(new Output_Text(X, Y, dYTop, o, false)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, bool ConnectWithNext) { return add(new Output_Text(X, Y, dYTop, o, ConnectWithNext)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, enumFont enfont) { return add(new Output_Text(X, Y, dYTop, o, enfont, false)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, enumFont enfont, bool ConnectWithNext) { return add(new Output_Text(X, Y, dYTop, o, enfont, ConnectWithNext)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, enumFont enfont, bool ConnectWithNext, int HorAlign) { return add(new Output_Text(X, Y, dYTop, o, enfont, ConnectWithNext, HorAlign, 0)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, enumFont enfont, bool ConnectWithNext, int HorAlign, int VertAlign) { return add(new Output_Text(X, Y, dYTop, o, enfont, ConnectWithNext, HorAlign, VertAlign)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, double Width, double Height, bool coRectAngle) { return add(new Output_Text(X, Y, dYTop, o, Width, Height, coRectAngle)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, double Width, double Height, bool coRectAngle, int HorAlign, int VertAlign) { return add(new Output_Text(X, Y, dYTop, o, Width, Height, coRectAngle, HorAlign, VertAlign)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, enumFont enfont, double Width, double Height, bool coRectAngle, int HorAlign) { return add(new Output_Text(X, Y, dYTop, o, enfont, Width, Height, coRectAngle, HorAlign, 1)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, enumFont enfont, double Width, double Height, bool coRectAngle, int HorAlign, int VertAlign) { return add(new Output_Text(X, Y, dYTop, o, enfont, Width, Height, coRectAngle, HorAlign, VertAlign)); }
        public Output_Text NewText(double X, double Y, double dYTop, object o, double Width, double Height, bool coRectAngle, int HorAlign, int VertAlign, Color colorBKG, enumFont enfont, Color colorFont)
        {
            return add(new Output_Text(X, Y, dYTop, o, Width, Height, coRectAngle, HorAlign, VertAlign, colorBKG, enfont, colorFont));
        }

        public Output_Line NewLine(double X, double Y, double dX, double dY) { return add(new Output_Line(X, Y, dX, dY)); }
        public Output_Rectangle NewRectangle(double X, double Y, double Width, double Height) { return add(new Output_Rectangle(X, Y, Width, Height)); }
        public Output_RectangleColor NewRectangle(double X, double Y, double Width, double Height, Color color, bool Line) { return add(new Output_RectangleColor(X, Y, Width, Height, color, Line)); }
        public Output_Polygon NewPolygon(double X, double Y, PointF[] dXY, enumPen enpen, Color color) { return add(new Output_Polygon(X, Y, dXY, enpen, color)); }
        public Output_Figure NewFigure(int typeFigure, double X, double Y, params double[] dd) { return add(new Output_Figure(typeFigure, X, Y, dd)); }
        public Output_Tick NewTick(int type, double X, double Y, double dXY, bool Checked) { return add(new Output_Tick(type, X, Y, dXY, Checked)); }

        public Output_Dimension NewDimension(bool coHorizontal, double Xline, double Yline, double LengthHalfThick, double[] dist, string[] sdims)
        {
            return add(new Output_Dimension(coHorizontal, Xline, Yline, LengthHalfThick, dist, sdims));
        }

        public Output_Image NewImage(double X, double Y, double dYTop, double Width, double Height, Image img, object oAdditional)
        {
            Output_Image oi = new Output_Image(X, Y, dYTop, Width, Height, img);
            oi.oAdditional = oAdditional;
            return add(oi);
        }

        public Output_Diagram NewDiagram(double X, double Y, double dYTop, double Width, double HeightGrid,
            double XAmin, double XAmax, double dXA, double YAmin, double YAmax, double dYA,
            UNITid NumUnitYA, UNITid NumUnitXA, bool coValuesAlwaysSI)
        {
            return add(new Output_Diagram(X, Y, dYTop, Width, HeightGrid, XAmin, XAmax, dXA, YAmin, YAmax, dYA, NumUnitYA, NumUnitXA, coValuesAlwaysSI, this));
        }

        public Output_Diagram NewDiagram(double X, double Y, double dYTop, double Width, double HeightGrid,
            double XAmin, double XAmax, double dXA, double YAmin, double YAmax, double dYA, double YAminR, double YAmaxR, double dYAR,
            UNITid NumUnitYA, UNITid NumUnitYAR, UNITid NumUnitXA, bool coValuesAlwaysSI)
        {
            return add(new Output_Diagram(X, Y, dYTop, Width, HeightGrid, XAmin, XAmax, dXA, YAmin, YAmax, dYA, YAminR, YAmaxR, dYAR,
                NumUnitYA, NumUnitYAR, NumUnitXA, coValuesAlwaysSI, this));
        }

        #endregion

        #region tables

        public Output_SmallTable NewSmallTable(string title) { return add(new Output_SmallTable(title)); }

        public Output_SmallTable NewSmallTable(string title, object[] SimplesArray, double[] WidthColumns)
        {
            return add(new Output_SmallTable(title, SimplesArray, WidthColumns));
        }

        /// <summary>
        /// Name/value table of the entries of a list (e.g. main results), two columns.
        /// </summary>
        public Output_SmallTable NewSmallTable(string title, ArrayList list, double WidthCol1, double WidthCol2)
        {
            return NewSmallTable(title, list.ToArray(), new double[] { WidthCol1, WidthCol2 });
        }

        /// <summary>
        /// Name/value table of the data an object gives for NumGetObjects.
        /// </summary>
        public Output_SmallTable NewSmallTable(string title, C_Basic o, Num_GetObjects NumGetObjects, double[] WidthColumns)
        {
            o.objects_.Clear();
            o.getObjects(NumGetObjects);
            object[] oo = o.objects_.ToArray();
            o.objects_.Clear();
            return NewSmallTable(title, oo, WidthColumns);
        }

        public Output_SmallTable NewSmallTable(string title, C_Basic o, Num_GetObjects NumGetObjects, double WidthCol1, double WidthCol2)
        {
            return NewSmallTable(title, o, NumGetObjects, new double[] { WidthCol1, WidthCol2 });
        }

        public Output_SmallTable NewSmallTable(string title, object[,] SimplesArray, double HeightHeading, double HeightRows, double[] WidthColumns,
            int[] AlignHeading, int[] AlignRows, int[] indexColumnColorBkgHeading, params int[] indexColumnColorBkg)
        {
            return add(new Output_SmallTable(title, SimplesArray, HeightHeading, HeightRows, WidthColumns, AlignHeading, AlignRows, indexColumnColorBkgHeading, indexColumnColorBkg));
        }

        /// <summary>
        /// One row per list item, the headings (with units) above; Grp gives the alignment of the
        /// headings, Grp2 that of the rows and Sortindex the shaded heading columns.
        /// </summary>
        public Output_SmallTable NewSmallTable(string title, C_BasicArrayList list, Num_GetObjects NumGetObjects, enumFont enfont,
            double HeightHeading, double HeightRows, bool exchangeIfnotOKwithPrevData, string[] Headings, bool coTranslateHeadings, bool coAddRowNumbers,
            UNITid[] Units, double[] WidthColumns, int[] Grp, int[] Grp2, int[] Sortindex, params int[] indexColumnColorBkg)
        {
            return add(new Output_SmallTable(title, list, NumGetObjects, enfont, HeightHeading, HeightRows, exchangeIfnotOKwithPrevData, Headings,
                coTranslateHeadings, coAddRowNumbers, Units, WidthColumns, Grp, Grp2, Sortindex, indexColumnColorBkg));
        }

        public Output_Table NewTable(string title, string titleContinue, double HeightHeading, double HeightRows, string[] sHeading, double[] ColWidth,
            int[] indexColumnColorBkgHeading, ArrayList list, Num_GetObjects NumGetObjects, int IndexColumnWrapText, params int[] indexColumnColorBkg)
        {
            return add(new Output_Table(title, titleContinue, HeightHeading, HeightRows, sHeading, ColWidth, indexColumnColorBkgHeading, list, NumGetObjects,
                IndexColumnWrapText, drawer, indexColumnColorBkg));
        }

        /// <summary>
        /// Title and headings only; the caller adds the rows (createRow).
        /// </summary>
        public Output_Table NewTable_manuell(string title, string titleContinue, double HeightHeading, double HeightRows, string[] sHeading, double[] ColWidth,
            C_Draw drawer, params int[] indexColumnColorBkg)
        {
            return add(new Output_Table(title, titleContinue, HeightHeading, HeightRows, sHeading, ColWidth, drawer, indexColumnColorBkg));
        }

        /// <summary>
        /// Table described by enumT markers and their contents.
        /// </summary>
        public Output_Table NewTable_(params object[] oContent) { return add(new Output_Table(true, oContent)); }

        /// <summary>
        /// Two-column table: name (with unit) and value of each object; a string becomes a subtitle.
        /// </summary>
        public Output_Table NewTable_ArraycBasic_AddFirstColumn(string title, double HeightRows, double Col1Width, double Col2Width,
            object[] oo, enumFont fontTitle, enumFont fontSubTitles, enumFont fontText, params int[] indexColumnColorBkg)
        {
            return add(new Output_Table(title, HeightRows, Col1Width, Col2Width, oo, fontTitle, fontSubTitles, fontText, drawer, indexColumnColorBkg));
        }

        public Output_Table NewTable_ArraycBasic_AddFirstColumn(string title, double HeightRows, double Col1Width, double Col2Width,
            object[] oo, params int[] indexColumnColorBkg)
        {
            return NewTable_ArraycBasic_AddFirstColumn(title, HeightRows, Col1Width, Col2Width, oo, FontTableTitle, FontTable, FontTable, indexColumnColorBkg);
        }

        public Output_Table NewTable_ArraycBasic_AddFirstColumn(string title, double HeightRows, double Col1Width, double Col2Width, params object[] oo)
        {
            return NewTable_ArraycBasic_AddFirstColumn(title, HeightRows, Col1Width, Col2Width, oo, new int[0]);
        }

        #endregion

        #region groups

        public Output_Group NewGroup() { return NewGroup(0, 0, false); }
        public Output_Group NewGroup(double x, double dYTop) { return NewGroup(x, dYTop, false); }

        /// <summary>
        /// Opens a group: the elements made until EndGroup are placed relative to it.
        /// </summary>
        public Output_Group NewGroup(double x, double dYTop, bool ConnectWithNext)
        {
            Output_Group og = new Output_Group(x, dYTop, ConnectWithNext);
            AddNewEl(og);
            listOpenGroups.Add(og);
            lastOutputGroup = og;
            return og;
        }

        /// <summary>
        /// Opens a group inside the open group, at x, y of it.
        /// </summary>
        public Output_Group NewGroupInGroup(double x, double y)
        {
            Output_Group og = NewGroup(x, 0, false);
            og.Y = y;
            return og;
        }

        public void EndGroup(double Height, double Width) { EndGroup(Height, Width, 0, 0, true); }
        public void EndGroup(double Height, double Width, double offsetLeft_cm, double offsetTop_cm) { EndGroup(Height, Width, offsetLeft_cm, offsetTop_cm, true); }

        /// <summary>
        /// Closes the open group with its size; coExportAsGraphics exports it as one picture.
        /// </summary>
        public void EndGroup(double Height, double Width, double offsetLeft_cm, double offsetTop_cm, bool coExportAsGraphics)
        {
            if (lastOutputGroup == null) return;
            lastOutputGroup.Height = Height;
            lastOutputGroup.Width = Width;
            lastOutputGroup.offsetLeft_cm += offsetLeft_cm;
            lastOutputGroup.offsetTop_cm += offsetTop_cm;
            lastOutputGroup.coExportAsGraphics = coExportAsGraphics;
            listOpenGroups.RemoveAt(listOpenGroups.Count - 1);
            lastOutputGroup = listOpenGroups.Count > 0 ? (Output_Group)listOpenGroups[listOpenGroups.Count - 1] : null;
        }

        private void EndAllGroups()
        {
            listOpenGroups.Clear();
            lastOutputGroup = null;
        }

        #endregion

        #region layout

        /// <summary>
        /// Removes tables without rows, groups without elements and topics left without elements.
        /// </summary>
        public void deleteEmptyObjects()
        {
            EndAllGroups();
            foreach (TOutputTopic t in listToutputTopic)
                deleteEmpty(t.ListEl);
            bool coOthers = false;
            for (int i = listToutputTopic.Count - 1; i >= 0; i--)
            {
                TOutputTopic t = (TOutputTopic)listToutputTopic[i];
                if (t.NrOutput >= 0)
                {
                    if (t.ListEl.Count == 0) listToutputTopic.RemoveAt(i);
                    else coOthers = true;
                }
            }
            // A user defined topic only makes sense when there are topics to choose from.
            if (!coOthers) listToutputTopic.Clear();
        }

        private void deleteEmpty(ArrayList list)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                object o = list[i];
                if (o is Output_Group) deleteEmpty(((Output_Group)o).ListEl);
                if ((o is Output_Group && ((Output_Group)o).ListEl.Count == 0) ||
                    (o is Output_SmallTable && ((Output_SmallTable)o).ListRows.Count == 0) ||
                    (o is Output_Table && ((Output_Table)o).listRows.Count == 0))
                {
                    list.RemoveAt(i);
                    listT.Remove(o);
                }
            }
        }

        private double pageTop()
        {
            return coPaginated ? (listPages.Count - 1) * paper.hPaperCm : 0;
        }

        /// <summary>
        /// True while nothing stands on the current page.
        /// </summary>
        public bool FullPaperSpaceFree()
        {
            return actPage == null || yGlob <= pageTop() + paper.topMarginCm + 1e-6;
        }

        public double FreeYspaceOnPage()
        {
            return pageTop() + paper.YmaxControlNexPageCm - yGlob;
        }

        /// <summary>
        /// Starts a new page (the cursor goes to its top margin) unless the current one is still
        /// empty; true when a page was started.
        /// </summary>
        public bool CreatePage()
        {
            if (actPage != null && FullPaperSpaceFree()) return false;
            actPage = new TOutputPage();
            listPages.Add(actPage);
            yGlob = pageTop() + paper.topMarginCm;
            return true;
        }

        /// <summary>
        /// In paginated layout, starts a new page when dY more does not fit below the cursor.
        /// </summary>
        public void ControlNextPage(double dY, ref bool coNewPage)
        {
            coNewPage = false;
            if (coPaginated && yGlob + dY > pageTop() + paper.YmaxControlNexPageCm)
                coNewPage = CreatePage();
        }

        /// <summary>
        /// Lays the elements of topic Nr onto pages; a negative Nr lays out the topics of the user
        /// defined sequence one after the other.
        /// </summary>
        public void OrganizeOutput(int Nr, bool paginated, bool coOrganizePositionOutputObjects)
        {
            SC_Output.OP = this;
            EndAllGroups();
            coPaginated = paginated;
            listPages.Clear();
            actPage = null;
            yGlob = 0;
            TOutputTopic topic = getTopic(Nr);
            SC_Output.actTOutputTopic = topic;
            if (topic == null) return;
            if (Nr >= 0)
                topic.OrganizeOutput(paginated, coOrganizePositionOutputObjects, this);
            else
            {
                int[] nrs = ExternNrsScopeSequenceUserDef != null ? ExternNrsScopeSequenceUserDef : NrsScopeSequenceUserDef;
                if (nrs == null)
                {
                    ArrayList l = new ArrayList();
                    foreach (TOutputTopic t in listToutputTopic)
                        if (t.NrOutput >= 0) l.Add(t.NrOutput);
                    NrsScopeSequenceUserDef = (int[])l.ToArray(typeof(int));
                    nrs = NrsScopeSequenceUserDef;
                }
                foreach (int nr in nrs)
                {
                    TOutputTopic t = nr >= 0 ? getTopic(nr) : null;
                    if (t != null) t.OrganizeOutput(paginated, coOrganizePositionOutputObjects, this);
                }
            }
        }

        private TOutputTopic getTopic(int Nr)
        {
            foreach (TOutputTopic t in listToutputTopic)
                if (t.NrOutput == Nr) return t;
            return null;
        }

        /// <summary>
        /// Draws what OrganizeOutput laid onto the pages.
        /// </summary>
        public void Draw(C_Draw drawer)
        {
            foreach (TOutputPage page in listPages)
                foreach (Output_Base o in page.listDraw)
                    o.Draw(drawer);
        }

        #endregion
    }
}
