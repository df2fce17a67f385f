/*
 * Builds report item lists and renders them. start, add and end (or addObject_listo) turn mixed
 * objects into a flat list of strings, formatted numbers, objects and enumG/enumFont tokens. Draw
 * then walks that list as a small token interpreter: it moves an x, y cursor, switches alignment,
 * fonts and column layouts, and places each content item. Depending on flags, Draw measures
 * (coDraw false, recording report extents and cell geometry), paginates into
 * Output_Report_Organized parts (coOrganizing), paints through C_Draw, or also builds Aspose.Words
 * tables. All state is held in static fields, so both entry points call reset first. Chart and row
 * helpers return ready-made token sequences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BranoRia;
using System.Drawing;

namespace RS_Output
{
    public static partial class SCReport
    {

        /// <summary>
        /// Current cursor of the token interpreter, relative to the report origin. Tokens such as
        /// AddToX, YequalTo and NewRow move it, and content items are placed at it. ymaxOrganize
        /// keeps the largest y reached in the current organized part; Organize sets it back to 0
        /// when it opens a new page.
        /// </summary>
        static public double x, y, ymaxOrganize;
        /// <summary>
        /// Absolute position of the current item. setXYdraw computes it from x, y plus the report's
        /// XGlob, YGlob and Xreturn. drawText, connectCells and the image branch shift it in place
        /// for insets and alignment, so it is only valid for the item being drawn.
        /// </summary>
        static public double xdraw, ydraw;
        /// <summary>
        /// Row height that the heightRowStd token puts into height. heightRowTableStd below does
        /// the same for its token, and heightStd is what reset restores.
        /// </summary>
        public const double heightRowStd = 0.55;
        public const double heightRowTableStd = 0.55;
        public const double heightStd = 0.55;
        /// <summary>
        /// When set, Draw also builds Aspose tables, and both checkHeightWidth overloads return at
        /// once. Report width and height are then not grown by them.
        /// </summary>
        static public bool coOutputASPOSE = false;
        /// <summary>
        /// Every Aspose table and row is constructed against this document, so it has to be
        /// assigned before the first startTable is drawn with Aspose output on. AsposeTable is the
        /// table under construction. AsposeRow is null whenever no row is open: newAsposeWordTable,
        /// endAsposeWordTable and every NewRow token clear it.
        /// </summary>
        public static Aspose.Words.Document AsposeDoc = null;
        static Aspose.Words.Tables.Table AsposeTable = null;
        public static Aspose.Words.Tables.Row AsposeRow = null;

        /// <summary>
        /// True while Draw renders an Output_Report_Organized part. setXYdraw then positions
        /// relative to that part, and connectCells and connectCellAspose filter or shift row
        /// indexes by the part's row range.
        /// </summary>
        static public bool coReportOrganized = false;

        /// <summary>
        /// Gate for real output. Draw clears it at the start of an organized part, and setXYdraw
        /// turns it on only from the part's indexFirst. The earlier items are therefore replayed to
        /// rebuild fonts, columns and cursor without painting anything.
        /// </summary>
        static public bool coDrawAct = true;

        /// <summary>
        /// True between startTable and endTable. setAccording_IndexColumn then reads the table
        /// column lists, every text is drawn as a boxed cell, and newAsposeWordRow only acts in
        /// this state.
        /// </summary>
        static public bool coTable = false;
        /// <summary>
        /// Outside tables, makes each content item advance x by width and load the next column's
        /// settings, the same way table cells do.
        /// </summary>
        static public bool coColumnsAutomatic = false;
        static public bool coDrawRect = false;
        static public bool coDrawFilledRect = false;
        /// <summary>
        /// When set, x advances after each text by the measured text width plus width. T_0000_std
        /// sets it and the other two T_ layouts clear it.
        /// </summary>
        static public bool coAddToXWidthLastText = false;
        static public bool cotranslate = true;
        /// <summary>
        /// Read by addObject_listo: a formatted double gets its unit string as a following item
        /// unless this flag is off or the last unit is none or t. While building the list,
        /// startTable clears it and endTable sets it again.
        /// </summary>
        static public bool coAddUnitToValue = true;
        static public bool coUnit_Brackets = false;
        static public bool coAdjustRowHeight = true;
        /// <summary>
        /// Set for the pagination pass. Content items then call Organize to split the list into
        /// parts, and checkHeightWidth only records each cell's y.
        /// </summary>
        static public bool coOrganizing = false;

        /// <summary>
        /// Alignment codes 0, 1 or 2. In drawText and connectCells, 0 moves text right by
        /// dxTextInRect and 2 moves it left. When measuring free text, 1 halves the measured extent
        /// and VertAlign 2 makes the height extent zero.
        /// </summary>
        static public int HorAlign = 0;
        static public int VertAlign = 0;
        /// <summary>
        /// indexTable starts at -1, so the first startTable gives table 0. addObject_listo and Draw
        /// step the table and row counters on the same tokens, so cells created while building the
        /// list are found again with the same indexes when drawing.
        /// </summary>
        static public int indexColumn = 0, indexRow = 0, indexTable = -1;
        static public enumFont enfont = enumFont.f30A;
        static public UNITid lastUnit = UNITid.none;
        static public Color colorFont = Color.Black;
        static public Color color = Color.LightGray;
        /// <summary>
        /// Reused brushes. Their Color is overwritten from colorFont and color right before each
        /// fill or text, so changing colorFont or color alone takes effect at the next item.
        /// </summary>
        static public System.Drawing.SolidBrush brushFont = new SolidBrush(colorFont);
        static public System.Drawing.SolidBrush brush = new SolidBrush(color);


        /// <summary>
        /// Single saved snapshot for KeepSettings and ResetCopySettings. It holds one level only: a
        /// second KeepSettings before a ResetCopySettings overwrites the first. The column lists
        /// and indexRow are not part of it.
        /// </summary>
        private static structSettingCopy CopySetting;

        /// <summary>
        /// Per-column settings indexed by indexColumn. The plain lists apply with
        /// coColumnsAutomatic outside tables, and the Table lists apply inside tables. A column
        /// past the end of a list keeps the value the previous column loaded.
        /// </summary>
        static public List<double> widthColumns = new List<double>();
        static public List<double> widthColumnsTable = new List<double>();
        static public List<int> alignColumns = new List<int>();
        static public List<int> alignColumnsTable= new List<int>();
        static public List<bool> fillColumns = new List<bool>();
        static public List<bool> fillColumnsTable = new List<bool>();
        static public List<enumFont> fontColumns = new List<enumFont>();
        static public List<enumFont> fontColumnsTable = new List<enumFont>();

        /// <summary>
        /// height is the current row height and width the current column width. dheight_contain is
        /// the extra row height added when a recorded table cell is taller than height.
        /// heightTable, widthTable, widthRow, xTable and yTable track the Aspose table being built.
        /// Xreturn is an extra x offset added to every drawn position.
        /// </summary>
        static public double height = 0.5,
            dheight_contain = 0, width = 0.1,
            heightTable = 0,
            widthTable = 0, widthRow = 0,
            xTable = 0, yTable = 0,
            Xreturn = 0;

        /// <summary>
        /// Cursor saved by RememberXY and put back by RestoreXY. It is stored as float, so the
        /// restored position carries float precision.
        /// </summary>
        static public float
            xRemembered = 0, yRemembered = 0;

        /// <summary>
        /// Text appended to the first column's text in automatic-column mode outside tables. With
        /// the default, "Length" is drawn as "Length:".
        /// </summary>
        static public string sConnection = ":";

        public static double rowheight = 0.6;
        /// <summary>
        /// Selects the grouped formats in sFormat. sFormat caches on the requested format, so
        /// changing this flag has no effect until a different textNumFormat is requested.
        /// </summary>
        public static bool coFormatCommaThausendSeparator = false;
        /// <summary>
        /// Between an enumOP.st and an enumOP.stend token, addObject_listo appends strings, numbers
        /// and units to stEdit instead of adding separate list items. stend then adds stEdit as one
        /// string.
        /// </summary>
        static public bool stEditing = false;

        public static double dxTextInRect = 0.1;

        static public string stEdit = "";

        /// <summary>
        /// Last format requested through sFormat. It starts as notDefined, so the first call always
        /// builds sformat.
        /// </summary>
        public static enumOP textNumFormatSet = enumOP.notDefined;

        /// <summary>
        /// Fonts for name, value and unit, set by default_NameValueUnit.
        /// </summary>
        public static enumFont enfont1, enfont2, enfont3;

        /// <summary>
        /// oReport is the report being built or drawn. oReportOrg is the part being drawn in
        /// organized mode and is null otherwise; in that mode oReport is the part's orep.
        /// </summary>
        public static Output_Report oReport;
        public static Output_Report_Organized oReportOrg;

        /// <summary>
        /// Numeric format string applied to doubles and chart labels. Only sFormat writes it, and
        /// reset sets the one-decimal format through default_NameValueUnit.
        /// </summary>
        public static string sformat;

        /// <summary>
        /// Starts a new Aspose table and records its origin. The table is not placed into the
        /// document here; endAsposeWordTable does that by wrapping it in a text box. Nothing
        /// happens unless Aspose output is on and coDrawAct is set, so startTable tokens replayed
        /// before an organized part's start create no table.
        /// </summary>
        public static void newAsposeWordTable(double x, double y)
        {
            if (SCReport.coOutputASPOSE)
            {
                if (coDrawAct)
                {
                    AsposeRow = null;
                    SC_Output.BeforeAddObjectInBox(y);
                    AsposeTable = new Aspose.Words.Tables.Table(AsposeDoc);
                    xTable = x;
                    yTable = y;
                    // The size accumulators start at zero. newAsposeWordRow adds each row's height
                    // and folds the widest row into widthTable.
                    heightTable = 0;
                    widthTable = 0;
                }
            }
        }
        /// <summary>
        /// Finishes the open table with fixed column widths, left alignment and no padding. It then
        /// places the table in a text box without outline at the table origin, 0.5 larger than the
        /// collected size in each direction and at least 0.1. For a table 12 wide and 3.3 high, the
        /// box is 12.5 by 3.8. The box is appended to SC_Output.parParent, which also becomes
        /// SC_Output.paragraph for the output that follows.
        /// </summary>
        public static void endAsposeWordTable()
        {
            if (SCReport.coOutputASPOSE)
            {
                if (coDrawAct)
                {
                    // The last row is never followed by a newAsposeWordRow call, so its width is
                    // folded in here.
                    if (widthRow > widthTable)
                        widthTable = widthRow;
                    AsposeTable.AllowAutoFit = false;
                    AsposeTable.AutoFit(Aspose.Words.Tables.AutoFitBehavior.FixedColumnWidths);
                    AsposeTable.Alignment = Aspose.Words.Tables.TableAlignment.Left;
                    AsposeTable.LeftIndent = 0;
                    AsposeTable.TopPadding = 0;
                    AsposeTable.BottomPadding = 0;

                    var shape = SC_Output.newShape_ASPOSE(Aspose.Words.Drawing.ShapeType.TextBox, xTable, yTable, Math.Max(0.1, widthTable + 0.5), Math.Max(0.1, heightTable + 0.5));
                    shape.Left += AsposeTable.LeftPadding;
                    shape.Stroked = false;
                    shape.AppendChild(AsposeTable);
                    SC_Output.parParent!.AppendChild(shape);

                    SC_Output.paragraph = SC_Output.parParent;

                    AsposeRow = null;
                }
            }
        }
        /// <summary>
        /// Opens a new row in the current Aspose table, inside tables only. First the previous
        /// row's width is compared with widthTable. The new row gets exactly the current height,
        /// converted to points, and that height is added to heightTable; three rows of 0.55 give
        /// 1.65.
        /// </summary>
        public static void newAsposeWordRow()
        {
            if (SCReport.coOutputASPOSE)
            {
                if (coDrawAct)
                {
                    if (coTable)
                    {
                        if (widthRow > widthTable)
                            widthTable = widthRow;
                        AsposeRow = new Aspose.Words.Tables.Row(AsposeDoc);
                        AsposeRow.RowFormat.Height = SC_Output.Points_ASPOSE(height);
                        AsposeRow.RowFormat.HeightRule = Aspose.Words.HeightRule.Exactly;
                        AsposeTable.AppendChild(AsposeRow);
                        heightTable += height;
                        widthRow = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the cell at row iv and column ih of the current Aspose table. It returns null
        /// when there is no table or either index is out of range, so callers skip cells that were
        /// never created.
        /// </summary>
        public static Aspose.Words.Tables.Cell? getAsposeCell(int iv, int ih)
        {
            Aspose.Words.Tables.Cell? cell = null;
            if (AsposeTable != null)
            {
                if (AsposeTable.Rows.Count > iv)
                {
                    Aspose.Words.Tables.Row row = AsposeTable.Rows[iv];
                    if (row.Cells.Count > ih)
                        cell = row.Cells[ih];
                }
            }
            return cell;
        }
        /// <summary>
        /// Merges the block of Aspose cells from column ih1 to ih2 and row iv1 to iv2. Each column
        /// after the first gets HorizontalMerge Previous, and each row after the first gets
        /// VerticalMerge Previous, but only when the block spans more than one column or row. Fill
        /// colour and a string text go only to the top-left cell; the text replaces the first run
        /// of its first paragraph.
        /// </summary>
        public static void connectCellAspose(int ih1, int ih2,
            int iv1, int iv2, object? o)
        {
            if (SCReport.coOutputASPOSE)
            {
                if (coDrawAct)
                {

                    // Each organized part has its own Aspose table whose rows start at 0, so
                    // report row indexes are shifted by the part's first row. With indexFirstRow
                    // 20, rows 22 to 23 become 2 to 3.
                    if (SCReport.coReportOrganized)
                    {
                        iv1 -= oReportOrg.indexFirstRow;
                        iv2 -= oReportOrg.indexFirstRow;
                    }

                    Aspose.Words.Tables.Cell? cell = null;
                    Aspose.Words.Tables.Cell? firstCell = null;
                    for (int i = ih1; i <= ih2; i++)
                    {
                        for (int j = iv1; j <= iv2; j++)
                        {
                            cell = getAsposeCell(j, i);
                            if (cell != null)
                            {
                                if (ih2 > ih1)
                                {
                                    if (i == ih1)
                                        cell.CellFormat.HorizontalMerge = Aspose.Words.Tables.CellMerge.First;
                                    else
                                        cell.CellFormat.HorizontalMerge = Aspose.Words.Tables.CellMerge.Previous;
                                }
                                if (iv2 > iv1)
                                {
                                    if (j == iv1)
                                        cell.CellFormat.VerticalMerge = Aspose.Words.Tables.CellMerge.First;
                                    else
                                        cell.CellFormat.VerticalMerge = Aspose.Words.Tables.CellMerge.Previous;
                                }
                                if (i == ih1 && j == iv1)
                                    firstCell = cell;
                            }
                        }
                    }
                    // Without a top-left cell (for example, rows outside the table), nothing is
                    // filled or written.
                    if (firstCell != null)
                    {
                        if (coDrawFilledRect)
                        {
                            firstCell.CellFormat.Shading.BackgroundPatternColor = color;
                        }
                        if (o != null)
                        {
                            if (o is string)
                                firstCell.Paragraphs[0].Runs[0].Text = (string)o;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Default fonts: three for the plain columns and one that every table column uses.
        /// </summary>
        private static void setDefaultFonts()
        {
            fontColumns.Clear();
            fontColumns.Add(enumFont.f30A);
            fontColumns.Add(enumFont.f35AB);
            fontColumns.Add(enumFont.f35A);

            fontColumnsTable.Clear();
            fontColumnsTable.Add(enumFont.f20A);
        }

        private static void setDefaultColors()
        {
            colorFont = Color.Black;
            color = Color.LightGray;
            brushFont.Color = colorFont;
            brush.Color = color;
        }

        /// <summary>
        /// Default column settings: plain widths 5 and 0.1, table widths 10 and 7, and a single
        /// alignment and fill entry, which therefore applies to every column.
        /// </summary>
        private static void setDefaults()
        {
            widthColumns.Clear();
            widthColumns.Add(5);
            widthColumns.Add(0.1);

            widthColumnsTable.Clear();
            widthColumnsTable.Add(10);
            widthColumnsTable.Add(7);

            alignColumns.Clear();
            alignColumns.Add(0);

            alignColumnsTable.Clear();
            alignColumnsTable.Add(0);

            fillColumns.Clear();
            fillColumns.Add(false);

            fillColumnsTable.Clear();
            fillColumnsTable.Add(false);

            setDefaultFonts();

            setDefaultColors();

        }

        /// <summary>
        /// Puts the layout flags, counters, column lists and colours back to their defaults. Draw
        /// and addObject_listo both call it first, so the build pass and each drawing pass count
        /// tables and rows from the same start. It leaves x, y, enfont and the CopySetting snapshot
        /// untouched.
        /// </summary>
        public static void reset()
        {
            cotranslate = true;
            coAddUnitToValue = true;
            coUnit_Brackets = false;
            coColumnsAutomatic = false;
            coAdjustRowHeight = true;

            lastUnit = UNITid.none;
            default_NameValueUnit();

            HorAlign = 0;
            VertAlign = 0;
            coTable = false;
            coDrawRect = false;
            coDrawFilledRect = false;
            indexTable = -1;
            indexColumn = 0;
            indexRow = 0;
            Xreturn = 0;
            dheight_contain = 0;

            coAddToXWidthLastText = false;

            sConnection = ":";

            // setDefaults has to run before setAccording_IndexColumn, which reads the lists it
            // fills. With coTable and coColumnsAutomatic both off, that call changes nothing.
            setDefaults();

            setAccording_IndexColumn();
            height = heightStd;
        }

        /// <summary>
        /// Saves the drawing settings that titles and tables change, so ResetCopySettings can
        /// restore them. startTable, keepSettings and the title tokens call it; endTable and
        /// resetCopySettings restore.
        /// </summary>
        private static void KeepSettings()
        {
            CopySetting.coDrawRect = coDrawRect;
            CopySetting.coDrawFilledRect = coDrawFilledRect;
            CopySetting.coAddToXWidthLastText = coAddToXWidthLastText;
            CopySetting.HorAlign = HorAlign;
            CopySetting.VertAlign = VertAlign;

            CopySetting.indexColumn = indexColumn;

            CopySetting.enfont = enfont;
            CopySetting.colorFont = colorFont;
            CopySetting.color = color;

            CopySetting.height = height;
            CopySetting.width = width;

            CopySetting.sConnection = sConnection;
        }

        /// <summary>
        /// Restores exactly the fields KeepSettings saved. Column lists and row counters stay as
        /// they are, and the brushes pick up the restored colours at their next use.
        /// </summary>
        private static void ResetCopySettings()
        {
            coDrawRect = CopySetting.coDrawRect;
            coDrawFilledRect = CopySetting.coDrawFilledRect;
            coAddToXWidthLastText = CopySetting.coAddToXWidthLastText;
            HorAlign = CopySetting.HorAlign;
            VertAlign = CopySetting.VertAlign;

            indexColumn = CopySetting.indexColumn;

            enfont = CopySetting.enfont;
            colorFont = CopySetting.colorFont;
            color = CopySetting.color;

            height = CopySetting.height;
            width = CopySetting.width;

            sConnection = CopySetting.sConnection;
        }

        /// <summary>
        /// Sets the row height, fonts and connector for name/value/unit output. The connector also
        /// replaces sConnection at once, so it changes the first-column suffix in automatic column
        /// mode.
        /// </summary>
        public static void default_NameValueUnit(
            double heightRow_cm,
            enumFont enfontName,
            string sAfterName,
            enumFont enfontValue,
            enumFont enfontUnit)
        {
            // Der definierte Font kann für alle neuen zu zeichnenden Dinge 
            // geändert werden.

            rowheight = heightRow_cm;
            enfont1 = enfontName;
            enfont2 = enfontValue;
            enfont3 = enfontUnit;
            sConnection = sAfterName;
        }

        /// <summary>
        /// Defaults: row height 0.45, connector ":", one-decimal number format, and units without
        /// brackets.
        /// </summary>
        public static void default_NameValueUnit()
        {
            default_NameValueUnit(
                0.45,
                enumFont.f30A,
                ":",
                enumFont.f35AB,
                enumFont.f35A);

            sFormat(enumOP.textNumFormat1);
            coUnit_Brackets = false;
        }

        /// <summary>
        /// Applies one alignment, rectangle, text-advance or row-height token and returns true. For
        /// any other token it returns false, and Draw handles it in its own branches.
        /// </summary>
        public static bool handleObjectIfControllTypeDraw(enumG eg)
        {
            bool cotypeOK = true;

            if (eg == enumG.HorAlign0)
                HorAlign = 0;
            else if (eg == enumG.HorAlign1)
                HorAlign = 1;
            else if (eg == enumG.HorAlign2)
                HorAlign = 2;
            else if (eg == enumG.VertAlign0)
                VertAlign = 0;
            else if (eg == enumG.VertAlign1)
                VertAlign = 1;
            else if (eg == enumG.VertAlign2)
                VertAlign = 2;
            else if (eg == enumG.drawRect)
                coDrawRect = true;
            else if (eg == enumG.drawRectNo)
                coDrawRect = false;
            else if (eg == enumG.drawFilledRect)
                coDrawFilledRect = true;
            else if (eg == enumG.drawFilledRectNo)
                coDrawFilledRect = false;
            else if (eg == enumG.AddToXWidthLastText)
                coAddToXWidthLastText = true;
            else if (eg == enumG.AddToXWidthLastTextNo)
                coAddToXWidthLastText = false;
            else if (eg == enumG.AdjustRowHeight)
                coAdjustRowHeight = true;
            else if (eg == enumG.AdjustRowHeightNo)
                coAdjustRowHeight = false;

            else cotypeOK = false;


            return cotypeOK;
        }
        /// <summary>
        /// Build-time counterpart used by addObject_listo for enumOP tokens: number format,
        /// translation, unit brackets and unit appending. It returns false for other values such as
        /// st and stend, which the caller handles.
        /// </summary>
        public static bool handleObjectIfControllTypeEdit(enumOP eo)
        {
            bool cotypeOK = true;

            // A number format token changes sformat at once, so it applies to every double added
            // after it.
            if (ois_textNumFormat(eo))
                sFormat(eo);
            else if (eo == enumOP.translate)
                cotranslate = true;
            else if (eo == enumOP.translateNo)
                cotranslate = false;
            else if (eo == enumOP.UnitBrackets)
                coUnit_Brackets = true;
            else if (eo == enumOP.UnitBracketsNo)
                coUnit_Brackets = false;
            else if (eo == enumOP.addUnitToValue)
                coAddUnitToValue = true;
            else if (eo == enumOP.addUnitToValueNo)
                coAddUnitToValue = false;

            else cotypeOK = false;

            return cotypeOK;
        }

        /// <summary>
        /// Loads the current column's width, alignment, fill and font. Inside tables it reads the
        /// table lists; outside, it reads the plain lists only when automatic columns are on, and
        /// otherwise changes nothing. An index past a list's end keeps the previous value: with
        /// table widths 10 and 7, column 2 keeps the 7 that column 1 loaded.
        /// </summary>
        public static void setAccording_IndexColumn()
        {
            if (coTable)
            {
                if (indexColumn < widthColumnsTable.Count)
                    width = widthColumnsTable[indexColumn];
                if (indexColumn < alignColumnsTable.Count)
                    HorAlign = alignColumnsTable[indexColumn];
                if (indexColumn < fillColumnsTable.Count)
                    coDrawFilledRect = fillColumnsTable[indexColumn];
                if (indexColumn < fontColumnsTable.Count)
                    enfont = fontColumnsTable[indexColumn];
            }
            else if (coColumnsAutomatic)
            {
                if (indexColumn < widthColumns.Count)
                    width = widthColumns[indexColumn];
                if (indexColumn < alignColumns.Count)
                    HorAlign = alignColumns[indexColumn];
                if (indexColumn < fillColumns.Count)
                    coDrawFilledRect = fillColumns[indexColumn];
                if (indexColumn < fontColumns.Count)
                    enfont = fontColumns[indexColumn];
            }
        }

        /// <summary>
        /// Measuring helper for cursor moves. It grows the report's Width and Height to include the
        /// point, and does nothing when drawing or with Aspose output.
        /// </summary>
        static void checkHeightWidth(double xlok, double ylok)
        {
            if (SCReport.coOutputASPOSE)
                return;
            if (SCReport.oReport.coDraw)
                return;
            if (ylok > oReport.Height)
                oReport.Height = ylok;
            if (xlok > oReport.Width)
                oReport.Width = xlok;
        }

        /// <summary>
        /// Pagination step run before each content item when coOrganizing is set.
        /// SC_Output.OP.ControlNextPage decides from the item's bottom yControl whether it still
        /// fits. On a break, the current part ends at entry i and the cursor returns to y 0. A new
        /// part starting at i + 1 is then added to the active page's draw list with the page's
        /// global y. Draw passes the index before the item, so the item itself opens the new part.
        /// </summary>
        static void Organize(int i, double yControl)
        {
            // fills oReport.last_OutputReportOrganized !!!!!
            if (coOrganizing)
            {
                bool NewP = false;
                SC_Output.OP.ControlNextPage(yControl, ref NewP);
                if (NewP)
                {
                    oReport.last_OutputReportOrganized.NewPageBefore = NewP;
                    oReport.last_OutputReportOrganized.indexLast = i;
                    y = 0;
                    oReport.last_OutputReportOrganized = new Output_Report_Organized(oReport);
                    oReport.last_OutputReportOrganized.indexFirst = i + 1;
                    SC_Output.OP.actPage.listDraw.Add(oReport.last_OutputReportOrganized);
                    oReport.last_OutputReportOrganized.YGlob = SC_Output.OP.yGlob;
                    ymaxOrganize = 0;
                }
                else
                {
                    // No break: remember the largest bottom reached on this page.
                    if (yControl > ymaxOrganize)
                        ymaxOrganize = yControl;
                }
                // Records the table rows the part covers: the first row once, while the stored
                // value is still negative, and the last row as the maximum. connectCells uses this
                // range to decide which merges belong to the page.
                if (oReport.last_OutputReportOrganized.indexFirstRow < 0)
                    oReport.last_OutputReportOrganized.indexFirstRow = SCReport.indexRow;
                if (SCReport.indexRow > oReport.last_OutputReportOrganized.indexLastRow)
                    oReport.last_OutputReportOrganized.indexLastRow = SCReport.indexRow;
            }
        }

        /// <summary>
        /// Computes the extra height of the current table row when row-height adjustment is on: the
        /// tallest recorded cell of the row minus height, or 0. With height 0.55 and a cell
        /// recorded at 0.9, dheight_contain becomes 0.35, and fills, frames and the next NewRow all
        /// use 0.9.
        /// </summary>
        static void set_dheight_contain()
        {
            dheight_contain = 0;
            if (SCReport.coAdjustRowHeight)
            {
                if (coTable)
                {
                    double rowh = oReport.getMaxCellHeight(indexTable, indexRow);

                    if (rowh > height)
                    {
                        dheight_contain = rowh - height;
                    }
                }
            }
        }

        /// <summary>
        /// Measuring helper for one item at (xlok, ylok) with extent (dx, dy) in column indexCol of
        /// row indexRow. In the pagination pass it only stores the cell's y. Otherwise it measures
        /// text, grows the report extents, and stores the cell's position and size when the cell
        /// exists.
        /// </summary>
        static void checkHeightWidth(double ylok, double dy, string? s, C_Draw drawer, int indexRow, int indexCol,
            double xlok, double dx)
        {
            Tcell cell = null;

            if (coOrganizing)
            {
                cell = SCReport.oReport.getCell(indexTable, indexCol, indexRow);
                if (cell != null)
                    cell.y = ylok;
                // In the pagination pass only y is updated; extents and sizes are left as they
                // are.
                return;
            }
            else
            {
                if (SCReport.coOutputASPOSE)
                    return;
                if (oReport.coDraw)
                    return;



                // heightOut is the height stored for the cell. It differs from height only for a
                // table text that is too tall.
                double heightOut = height;

                if (s != null)
                {
                    if (s != "")
                    {
                        if (SCReport.coTable)
                        {
                            double wi, he;
                            // Table text is measured wrapped in the column width dx. If it is more
                            // than 0.01 taller than height, the cell is created and its stored
                            // height becomes the measured height plus 0.02, capped at twice
                            // height. With height 0.55 and a text 1.4 high, the cell gets 1.1,
                            // which set_dheight_contain later turns into extra row height.
                            drawer.Text_WidthHeight_cm(s, dx, SCReport.enfont,
                                out wi, out he);
                            if (he > height + 0.01)
                            {
                                cell = SCReport.oReport.createCellifNotAvailable(indexTable, indexCol, indexRow);
                                heightOut = Math.Min(2 * height, he + 0.02);
                                dy = heightOut;
                            }
                        }
                        else
                        {
                            // Outside tables the extent is the text's own size. Alignment 0 uses
                            // the full size, 1 uses half, and VertAlign 2 gives zero height; with
                            // HorAlign 2, dx keeps the value passed in.
                            if (VertAlign < 2)
                            {
                                dy = drawer.TextHeight_cm(s, SCReport.enfont);
                                if (VertAlign == 1)
                                    dy *= 0.5;
                            }
                            else
                                dy = 0;
                            if (HorAlign < 2)
                            {
                                dx = drawer.TextWidth_cm(s, SCReport.enfont);
                                if (SCReport.HorAlign == 1)
                                    dx *= 0.5;
                            }
                        }
                    }
                }
                double ymax = ylok + dy;
                double xmax = xlok + dx;
                if (ymax > SCReport.oReport.Height)
                    SCReport.oReport.Height = ymax;
                if (xmax > SCReport.oReport.Width)
                    SCReport.oReport.Width = xmax;

                // getCell can return null for a cell that was never created, and then no geometry
                // is stored.
                if (cell == null)
                    cell = SCReport.oReport.getCell(indexTable, indexCol, indexRow);
                if (cell != null)
                {
                    cell.x = xlok;
                    cell.y = ylok;
                    cell.width = width;
                    cell.height = heightOut;
                }
            }
        }
        /// <summary>
        /// Reads the operands that follow a connectCells token and advances i past them. A negative
        /// row stands for the current indexRow. In an organized part the merge is applied only when
        /// both rows lie in the part's recorded row range, so each page merges only its own rows.
        /// </summary>
        public static void connectCells(ref int i, C_Draw drawer)
        {
            // spalte erste, spalte zweite, zeile 1, zeile 2, text
            int ih1 = (int)oReport.listo[i++];
            int ih2 = (int)oReport.listo[i++];
            int ir1 = (int)oReport.listo[i++];
            int ir2 = (int)oReport.listo[i++];
            if (ir1 < 0)
                ir1 = indexRow;
            if (ir2 < 0)
                ir2 = indexRow;


            object o = oReport.listo[i++];

            bool coDrawconnectCells = true;
            if (coReportOrganized)
            {
                coDrawconnectCells = ir1 >= SCReport.oReportOrg.indexFirstRow && ir1 <= SCReport.oReportOrg.indexLastRow &&
                                ir2 >= SCReport.oReportOrg.indexFirstRow && ir2 <= SCReport.oReportOrg.indexLastRow;
            }

            if (coDrawconnectCells)
            {
                // Painting through C_Draw happens only when coDraw is set, while connectCellAspose
                // checks the Aspose flag itself. i now points after the operands, and setXYdraw
                // compares that index with the part's start.
                if (oReport.coDraw)
                {
                    connectCells(i, ih1, ih2, ir1, ir2, o, drawer);
                }
                connectCellAspose(ih1, ih2, ir1, ir2, o);
            }
        }
        /// <summary>
        /// Paints a merged box from the top-left of cell (ih1, iv1) to the bottom-right of cell
        /// (ih2, iv2), using the geometry checkHeightWidth stored. With cell1 at x 2, y 1 and cell2
        /// at x 9, width 3, y 1.55, height 0.55, the box is 10 wide and 1.1 high. Nothing is drawn
        /// if either cell is missing.
        /// </summary>
        public static void connectCells(int icontr, int ih1, int ih2,
            int iv1, int iv2, object o, C_Draw drawer)
        {

            Tcell cell1 = oReport.getCell(indexTable, ih1, iv1);
            Tcell cell2 = oReport.getCell(indexTable, ih2, iv2);
            if (cell1 != null && cell2 != null)
            {
                double
                    dx = cell2.x + cell2.width - cell1.x,
                    dy = cell2.y + cell2.height - cell1.y;


                setXYdraw(icontr, cell1.x, cell1.y);
                if (coDrawAct)
                {

                    // The box is always filled with the current color, whether or not filled
                    // rectangles are switched on.
                    brush.Color = color;
                    drawer.FillRectangle(
                    xdraw, ydraw,
                    dx, dy, brush);
                    if (SCReport.coDrawRect)
                    {
                        drawer.Rectangle(xdraw, ydraw,
                                                dx, dy);
                    }
                    if (o != null)
                    {
                        if (o is string)
                        {
                            // Same inset as drawText: dxTextInRect to the right for alignment 0
                            // and to the left for 2.
                            if (SCReport.HorAlign == 0)
                                xdraw += SCReport.dxTextInRect;
                            else if (SCReport.HorAlign == 2)
                                xdraw -= SCReport.dxTextInRect;

                            drawer.Text(xdraw, ydraw, dy, dx, (string)o,
                                            SCReport.HorAlign, SCReport.VertAlign, SCReport.enfont, SCReport.brushFont);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Consumes the float operands that follow a token into listD. The list is cleared only
        /// when at least one float is present, so a token without widths keeps the previous column
        /// widths. Any item of another type, such as the final enumG.end, stops the loop.
        /// </summary>
        static void AddColsIfAvailable(ref int i, ArrayList listo,
            List<double> listD)
        {
            bool cofirst = true;
            while (listo[i] is float)
            {
                if (cofirst)
                {
                    listD.Clear();
                    cofirst = false;
                }
                listD.Add((double)(float)listo[i++]);
            }
        }
        /// <summary>
        /// In an organized part, items before indexFirst get coDrawAct false and y 0. The item at
        /// indexFirst of any later part is moved to y 0, the top of its page, and from there on
        /// positions are offset by the part's XGlob and YGlob. A plain report is offset by its own
        /// XGlob and YGlob, and both cases add Xreturn.
        /// </summary>
        static void setXYdraw(int i, double xx, double yy)
        {
            // prüft ob das zu zeichnende geschehen soll und rechnet die koordinaten um.

            if (coReportOrganized)
            {
                if (i < oReportOrg.indexFirst)
                {
                    coDrawAct = false;
                    y = 0;
                }
                else
                {
                    coDrawAct = true;

                    if ((i == oReportOrg.indexFirst) && (oReportOrg.indexFirst > 0))
                    {
                        yy = 0;
                        y = 0;
                    }

                    xdraw = xx + oReportOrg.XGlob + Xreturn;
                    ydraw = yy + oReportOrg.YGlob;

                }
            }
            else
            {
                xdraw = xx + oReport.XGlob + Xreturn;
                ydraw = yy + oReport.YGlob;
            }
        }

        /// <summary>
        /// Interprets one report or one organized part. After choosing the list and end index, it
        /// resets all state and walks the items from index 0. enumFont and enumG entries change
        /// state or the cursor; strings, Output_Base objects and images are placed at the cursor
        /// and advance the column. oReport.coDraw, coOrganizing and coOutputASPOSE decide whether
        /// the walk measures, paginates, paints or also writes Aspose tables.
        /// </summary>
        public static void Draw(object o_Report, C_Draw drawer)
        {
            int i = 0, L = 0;
            coDrawAct = true;
            // A whole report is walked to its last item.
            if (o_Report is Output_Report)
            {
                coReportOrganized = false;
                oReport = (Output_Report)o_Report!;
                oReportOrg = null;
                L = oReport.listo.Count;
            }
            else if (o_Report is Output_Report_Organized)
            {
                // An organized part is walked from 0 to its indexLast, always from the start, so
                // fonts, columns and cursor at indexFirst are rebuilt by replaying the tokens
                // before it.
                coReportOrganized = true;
                oReportOrg = (Output_Report_Organized)o_Report;
                oReport = oReportOrg.orep!;
                L = oReportOrg.indexLast + 1;
                // coTable still holds the value the previous Draw call left, because reset only
                // runs below. If the previous part ended inside a table, this part opens a new
                // Aspose table at its own origin.
                if ((SCReport.coOutputASPOSE))
                {
                    if (coTable)
                    {
                        if (oReportOrg.indexFirst > 0)
                            newAsposeWordTable(oReportOrg.XGlob + Xreturn, oReportOrg.YGlob);
                    }
                }
                coDrawAct = false;
            }
            else
                return;


            // reset comes after the check above, which needs the old coTable.
            reset();

            ArrayList? bo = oReport.listo;
            // coDrawRectAdded tells drawText that the item got a fill or frame, so its text is
            // drawn inside the box. IsP1_P2 and sP hold the right-hand part of a text split at
            // "!!".
            bool coDrawRectAdded = false;
            bool IsP1_P2 = false;
            string sP = "";
            x = 0;
            y = 0;
            ymaxOrganize = 0;
            while (i < L)
            {
                if (bo![i] is enumFont)
                    enfont = (enumFont)bo[i++];

                else if (bo[i] is enumG)
                {
                    enumG eg;
                    eg = (enumG)bo[i++];
                    if (!handleObjectIfControllTypeDraw(eg))
                    {
                        // Aspose output needs the table origin before the settings change.
                        // KeepSettings saves the pre-table settings for endTable, and optional
                        // float widths after the token replace the table widths. The counters then
                        // restart at column 0, row 0 of the next table index.
                        if (eg == enumG.startTable)
                        {
                            if (coOutputASPOSE)
                            {
                                setXYdraw(i, x, y);
                                newAsposeWordTable(xdraw, ydraw);
                            }
                            KeepSettings();
                            SCReport.coTable = true;
                            AddColsIfAvailable(ref i, bo, widthColumnsTable);
                            ++indexTable;
                            indexColumn = 0;
                            indexRow = 0;
                            set_dheight_contain();
                        }
                        else if (eg == enumG.endTable)
                        {
                            // Closes the Aspose table at the current cursor and restores the
                            // settings saved at startTable.
                            coTable = false;
                            if (SCReport.coOutputASPOSE)
                            {
                                setXYdraw(i, x, y);
                                endAsposeWordTable();
                            }
                            ResetCopySettings();
                        }
                        else if (eg == enumG.IndexColumn_0)
                        {
                            indexColumn = 0;

                            setAccording_IndexColumn();
                        }
                        else if (eg == enumG.keepSettings)
                        {
                            KeepSettings();
                        }
                        else if (eg == enumG.resetCopySettings)
                        {
                            ResetCopySettings();
                        }
                        else if (eg == enumG.ColumnsAutomatic)
                        {
                            coColumnsAutomatic = true;
                            setAccording_IndexColumn();
                        }
                        else if (eg == enumG.ColumnsAutomaticNo)
                            coColumnsAutomatic = false;
                        else if (eg == enumG.FontColor)
                            colorFont = (Color)bo[i++];
                        else if (eg == enumG.Color)
                            color = (Color)bo[i++];
                        else if (eg == enumG.AddToX)
                        {
                            // Cursor moves read float operands. The measuring helper grows the
                            // report to the new point, and vertical moves also raise ymaxOrganize.
                            x += (float)bo[i++];
                            checkHeightWidth(x, y);
                        }
                        else if (eg == enumG.XequalTo)
                        {
                            x = (float)bo[i++];
                            checkHeightWidth(x, y);
                        }
                        else if (eg == enumG.AddToY)
                        {
                            y += (float)bo[i++];
                            checkHeightWidth(x, y);
                            if (y > ymaxOrganize)
                                ymaxOrganize = y;
                        }
                        else if (eg == enumG.YequalTo)
                        {
                            y = (float)bo[i++];
                            checkHeightWidth(x, y);
                            if (y > ymaxOrganize)
                                ymaxOrganize = y;
                        }
                        else if (eg == enumG.Xreturn)
                        {
                            // Xreturn shifts every later drawn x without moving the cursor itself.
                            Xreturn = (float)bo[i++];
                        }
                        else if (eg == enumG.setStringConection)
                        {
                            sConnection = (string)bo[i++];
                        }
                        else if (eg == enumG.XYequalTo)
                        {
                            x = (float)bo[i++];
                            y = (float)bo[i++];
                            checkHeightWidth(x, y);
                        }
                        else if (eg == enumG.RememberXY)
                        {
                            xRemembered = (float)x;
                            yRemembered = (float)y;
                        }
                        else if (eg == enumG.RestoreXY)
                        {
                            x = xRemembered;
                            y = yRemembered;
                        }
                        else if (eg == enumG.heightRowStd)
                        {
                            // Every height change recomputes dheight_contain, since the extra row
                            // height is measured against height.
                            height = heightRowStd;
                            set_dheight_contain();
                        }
                        else if (eg == enumG.heightRowTableStd)
                        {
                            height = heightRowTableStd;
                            set_dheight_contain();
                        }
                        else if (eg == enumG.Height)
                        {
                            height = (float)bo[i++];
                            set_dheight_contain();
                        }
                        else if (eg == enumG.WidthColumns)
                        {
                            // WidthColumns, AlignColumns, FillColumns and FontColumns each replace
                            // the table or plain list with the run of matching operands that
                            // follows (floats, ints, bools or fonts), then reload column 0. Unlike
                            // AddColsIfAvailable, the list is cleared even when no operand
                            // follows.
                            if (coTable)
                            {
                                widthColumnsTable.Clear();
                                while (bo[i] is float)
                                    widthColumnsTable.Add((double)(float)bo[i++]);
                            }
                            else
                            {
                                widthColumns.Clear();
                                while (bo[i] is float)
                                    widthColumns.Add((double)(float)bo[i++]);
                            }
                            indexColumn = 0;
                            setAccording_IndexColumn();
                        }
                        else if (eg == enumG.AlignColumns)
                        {
                            if (coTable)
                            {
                                alignColumnsTable.Clear();
                                while (bo[i] is int)
                                    alignColumnsTable.Add((int)bo[i++]);
                            }
                            else
                            {
                                alignColumns.Clear();
                                while (bo[i] is int)
                                    alignColumns.Add((int)bo[i++]);
                            }
                            indexColumn = 0;
                            setAccording_IndexColumn();
                        }
                        else if (eg == enumG.FillColumns)
                        {
                            if (coTable)
                            {
                                fillColumnsTable.Clear();
                                while (bo[i] is bool)
                                    fillColumnsTable.Add((bool)bo[i++]);
                            }
                            else
                            {
                                fillColumns.Clear();
                                while (bo[i] is bool)
                                    fillColumns.Add((bool)bo[i++]);
                            }
                            indexColumn = 0;
                            setAccording_IndexColumn();
                        }
                        else if (eg == enumG.FontColumns)
                        {
                            if (coTable)
                            {
                                fontColumnsTable.Clear();
                                while (bo[i] is enumFont)
                                    fontColumnsTable.Add((enumFont)bo[i++]);
                            }
                            else
                            {
                                fontColumns.Clear();
                                while (bo[i] is enumFont)
                                    fontColumns.Add((enumFont)bo[i++]);
                            }
                            indexColumn = 0;
                            setAccording_IndexColumn();
                        }
                        else if (eg == enumG.Width)
                            width = (float)bo[i++];

                        else if (eg == enumG.startTableHead)
                        {
                            // A table header restarts at column 0 and row 0 of the current table
                            // without changing indexTable.
                            indexColumn = 0;
                            indexRow = 0;
                            setAccording_IndexColumn();
                            set_dheight_contain();
                        }

                        else if (ois_newRow(eg))
                        {

                            // In the measuring pass, the extra height of the row just finished is
                            // recomputed from the cells measured in it. When drawing, the value
                            // computed at the start of the row is kept.
                            if (!SCReport.oReport.coDraw)
                                set_dheight_contain();

                            // NewRow_0_5, NewRow_1_5 and NewRow_2 scale the step, and the extra
                            // height is added unscaled. With height 0.55, NewRow_1_5 and
                            // dheight_contain 0.2, y grows by 1.025.
                            double hchage = height;

                            if (eg == enumG.NewRow_0_5)
                                hchage = 0.5 * hchage;
                            else if (eg == enumG.NewRow_1_5)
                                hchage = 1.5 * hchage;
                            else if (eg == enumG.NewRow_2)
                                hchage = 2 * hchage;

                            y += hchage + dheight_contain;
                            // x goes back to the report's own X, not to 0.
                            x = oReport.X;
                            indexColumn = 0;
                            ++indexRow;
                            // No Aspose row is open after a row break.
                            SCReport.AsposeRow = null;
                            setAccording_IndexColumn();
                            // The extra height of the new row is computed before any of its items
                            // are placed.
                            set_dheight_contain();

                            if (y > ymaxOrganize)
                                ymaxOrganize = y;
                        }
                        else if (eg == enumG.connectCells)
                        {
                            connectCells(ref i, drawer);
                        }
                        else if (eg == enumG.T_020_std)
                        {
                            // Ready-made plain-column layouts; optional float widths follow the
                            // token. T_020_std aligns three columns 0, 2, 0, and the other two
                            // align every column 0. Only T_0000_std adds each text's width to x.
                            coColumnsAutomatic = true;
                            AddColsIfAvailable(ref i, bo, widthColumns);
                            alignColumns.Clear();
                            alignColumns.Add(0);
                            alignColumns.Add(2);
                            alignColumns.Add(0);
                            indexColumn = 0;
                            setAccording_IndexColumn();
                            coAddToXWidthLastText = false;
                        }
                        else if (eg == enumG.T_00_std)
                        {
                            coColumnsAutomatic = true;
                            AddColsIfAvailable(ref i, bo, widthColumns);
                            alignColumns.Clear();
                            alignColumns.Add(0);
                            indexColumn = 0;
                            setAccording_IndexColumn();
                            coAddToXWidthLastText = false;
                        }
                        else if (eg == enumG.T_0000_std)
                        {
                            coColumnsAutomatic = true;
                            AddColsIfAvailable(ref i, bo, widthColumns);
                            alignColumns.Clear();
                            alignColumns.Add(0);
                            indexColumn = 0;
                            setAccording_IndexColumn();
                            coAddToXWidthLastText = true;
                        }
                        else if (eg == enumG.T_titleRect_White || eg == enumG.T_titleRect_Black)
                        {
                            // Title styles. The settings are saved with KeepSettings, then the
                            // cursor moves down 0.05 and a filled row of width 17 and height 0.55
                            // with no connector text is set up. These values stay until a
                            // resetCopySettings or endTable token restores the snapshot.
                            KeepSettings();
                            sConnection = "";
                            y += 0.05;
                            VertAlign = 1;
                            enfont = enumFont.f40AB;
                            if (eg == enumG.T_titleRect_White) colorFont = Color.White;
                            else colorFont = Color.Black;
                            coDrawFilledRect = true;
                            coDrawRect = false;
                            width = 17;
                            height = 0.55;
                        }
                        else if (eg == enumG.TsubTitle_Color)
                        {
                            // Subtitle style: like the title styles but unfilled, keeping the
                            // current width and vertical alignment, with a fixed font colour.
                            KeepSettings();
                            sConnection = "";
                            y += 0.05;
                            enfont = enumFont.f40AB;
                            colorFont = Color.FromArgb(255, 100, 100, 0);
                            coDrawFilledRect = false;
                            coDrawRect = false;
                            height = 0.55;
                        }
                    }
                }
                else
                {
                    // Any other item is content. coColctrFirst becomes true for a recognised
                    // content type and makes the column advance after it; an unrecognised item is
                    // only stepped over at the end.
                    bool coColctrFirst = false;

                    IsP1_P2 = false;

                    // Pagination sees the item's bottom, including extra row height, before the
                    // item is positioned. The index passed is the one before the item, so a page
                    // break makes this item the first of the new part.
                    Organize(i - 1, y + height + dheight_contain);

                    setXYdraw(i, x, y);

                    coDrawRectAdded = false;

                    // Fill and frame are drawn before the content, both over the row's full height
                    // including dheight_contain. coDrawRectAdded is set in every pass, so
                    // measuring treats the text as a boxed cell too.
                    if (coDrawFilledRect)
                    {
                        brush.Color = SCReport.color;
                        if (oReport.coDraw)
                        {
                            if (coDrawAct)
                                drawer.FillRectangle(
                                    xdraw, ydraw,
                                    width, height + dheight_contain, brush);
                        }
                        coDrawRectAdded = true;
                    }

                    if (coDrawRect)
                    {
                        if (oReport.coDraw)
                        {
                            if (coDrawAct)
                                drawer.Rectangle(xdraw, ydraw,
                                                width, height + dheight_contain);
                        }
                        coDrawRectAdded = true;
                    }

                    if (bo![i] is string)   // row contains string 
                    {

                        string sn = (string)bo[i++];

                        brushFont.Color = colorFont;
                        IsP1_P2 = false;
                        coColctrFirst = true;
                        // Empty strings are skipped when painting but still go through measuring,
                        // so an existing empty cell still gets its position stored.
                        if (sn != "" || !oReport.coDraw)
                        {
                            // A text containing "!!" is split there. The left part is drawn with
                            // the current alignment and the right part right-aligned in the same
                            // box, so "Length!![m]" shows "Length" on the left and "[m]" on the
                            // right. addRow builds such texts.
                            if (sn.Contains("!!"))
                            {
                                int i3 = sn.IndexOf("!!");
                                string sn2 = sn.Substring(0, i3);
                                sP = sn.Substring(i3 + 2);
                                sn = sn2;
                                IsP1_P2 = true;
                            }
                            drawText(sn, coDrawRectAdded || coTable, drawer);

                            if (IsP1_P2)
                            {
                                // In a box, drawText moves xdraw by dxTextInRect to the right for
                                // alignment 0 and to the left for 2. After a left part with
                                // alignment 0, the right part therefore starts again from the
                                // unshifted xdraw.
                                int hAlignOld = SCReport.HorAlign;
                                SCReport.HorAlign = 2;

                                drawText(sP, coDrawRectAdded || coTable, drawer);

                                SCReport.HorAlign = hAlignOld;
                            }

                            if (coAddToXWidthLastText)
                            {
                                // For example, a text 2.3 wide with width 0.2 moves x by 2.5.
                                x += drawer.TextWidth_cm(sn, enfont) + width;
                            }

                            // The Aspose side gets both parts joined by two spaces instead of the
                            // marker.
                            if (IsP1_P2)
                                newObjectAsposeWord(sn + "  " + sP, drawer, xdraw, ydraw, width, height);
                            else
                                newObjectAsposeWord(sn, drawer, xdraw, ydraw, width, height);
                        }
                    }
                    else if (bo[i] is Output_Base)
                    {
                        coColctrFirst = true;

                        Output_Base Oo = (Output_Base)bo[i++];

                        // The object's own X and Y are offsets from the cursor. In the measuring
                        // pass its Width and Height become the extent.
                        Oo.XGlob = xdraw + Oo.X;
                        Oo.YGlob = ydraw + Oo.Y;
                        if (oReport.coDraw)
                        {
                            if (coDrawAct)
                                Oo.Draw(drawer);
                        }
                        else
                            checkHeightWidth(y, Oo.Height, null, drawer, indexRow, indexColumn,
                            x, Oo.Width);
                        newObjectAsposeWord(Oo, drawer, 0, 0, width, height);
                    }
                    else if (bo[i] is System.Drawing.Image)
                    {
                        coColctrFirst = true;

                        System.Drawing.Image img = (System.Drawing.Image)bo[i++];
                        double imgw, imgh, imgy;
                        // SC_D.CalcImageDimensionRectangle returns the drawn image size imgw by
                        // imgh for a cell of width by height. The offsets below then place it by
                        // HorAlign and VertAlign.
                        SC_D.CalcImageDimensionRectangle(width, height, img.Width, img.Height,
                            out imgw, out imgh, out imgy);

                        // For alignment 0 the image is centred in the column: with width 4 and
                        // imgw 2, xdraw moves by 1.
                        if (HorAlign == 0)
                            xdraw += 0.5 * (width - imgw);
                        else if (HorAlign == 1)
                            xdraw -= imgw / 2;
                        else
                            xdraw += width - 0.5 * (width - imgw);

                        if (VertAlign == 0)
                            ydraw += 0.5 * (height - imgh);
                        else if (VertAlign == 1)
                            ydraw -= imgh / 2;
                        else
                            ydraw -= height + 0.5 * (height - imgh);

                        if (oReport.coDraw)
                        {
                            if (coDrawAct)
                                drawer.drawImage(xdraw, ydraw, imgw, imgh, img);
                        }
                        else
                            checkHeightWidth(y, height, null, drawer, indexRow, indexColumn,
                            x, width);
                        newObjectAsposeWord(img, drawer, xdraw, ydraw, imgw, imgh);
                    }

                    // Automatic columns and table cells move x by the column width and load the
                    // next column's settings. With widths 5 and 3, the second item is placed 5 to
                    // the right of the first.
                    if (coColctrFirst)
                    {
                        if (coColumnsAutomatic || coTable)
                        {
                            x += width;
                            indexColumn++;
                            setAccording_IndexColumn();
                        }
                    }
                    else
                        i++;
                }
            }
            // A report, or an organized part, which ends at indexLast, may end inside a table: the
            // table still open is closed here, so each page gets its own word-processing table and
            // what follows is not put into its last cell.
            if (coOutputASPOSE && coTable)
            {
                // coDrawAct is forced on because endAsposeWordTable does nothing without it.
                coDrawAct = true;
                endAsposeWordTable();
            }
            // When this part ends before the end of the list, the rest is scanned for connectCells
            // tokens only. A merge recorded after the part's last item is then still applied here
            // if its rows fall in this part's range; other entries are stepped over without
            // drawing.
            if (coReportOrganized)
            {
                // if SCReport.oReport was extended
                if (L < SCReport.oReport.listo.Count)
                {
                    L = SCReport.oReport.listo.Count;
                    while (i < L)
                    {
                        if (bo![i] is enumG)
                        {
                            enumG eg;
                            eg = (enumG)bo[i++];
                            if (eg == enumG.connectCells)
                            {
                                connectCells(ref i, drawer);
                            }
                            else
                                i++;
                        }
                        else
                            i++;
                    }
                }
            }
        }

        /// <summary>
        /// Draws or measures one text at xdraw, ydraw. Texts containing #, ^ or ` go to
        /// TextSpecial, 0.03 lower, with the height of "Ty" in the current font as reference. Boxed
        /// or table text is inset by dxTextInRect and laid out in width by height plus
        /// dheight_contain. Free text is drawn with zero box height and measured with zero extent,
        /// so checkHeightWidth uses the text's own size.
        /// </summary>
        static void drawText(string s, bool coInRect, C_Draw drawer)
        {
            double he = 0;
            bool cospecial = s.Contains("#") || s.Contains("^") || s.Contains("`");

            if (cospecial)
                he = drawer.TextHeight_cm("Ty", enfont);

            if (coInRect)
            {
                if (SCReport.HorAlign == 0)
                    xdraw += SCReport.dxTextInRect;
                else if (SCReport.HorAlign == 2)
                    xdraw -= SCReport.dxTextInRect;

                if (oReport.coDraw)
                {
                    if (coDrawAct)
                    {
                        if (cospecial)
                            drawer.TextSpecial(xdraw, ydraw + 0.03, height + dheight_contain, width,
                                                            s, enfont, HorAlign, he);
                        else
                            drawer.Text(xdraw, ydraw, height + dheight_contain, width, s,
                                            HorAlign, VertAlign, enfont, brushFont);
                    }
                }
                else
                    checkHeightWidth(y, height, s, drawer, indexRow, indexColumn,
                            x, width);
            }
            else
            {
                // Free text in column 0 of automatic columns gets sConnection appended before
                // drawing and measuring, so the measured width includes it.
                if (!coTable)
                {
                    if (indexColumn == 0)
                        if (coColumnsAutomatic)
                            s += sConnection;
                }

                if (oReport.coDraw)
                {
                    if (coDrawAct)
                    {
                        if (cospecial)
                            drawer.TextSpecial(xdraw, ydraw + 0.03, height, width,
                                                            s, enfont, HorAlign, he);
                        else
                            drawer.Text(xdraw, ydraw,
                                            0, s,
                                            HorAlign, VertAlign, enfont, brushFont);
                    }
                }
                else
                    checkHeightWidth(y, 0, s, drawer, indexRow, indexColumn,
                            x, 0);
            }
        }


        /// <summary>
        /// Flattens the arguments with objectsToSimple and turns each data object into name, unit
        /// id, value and NewRow. VariantData_NV supplies its current value, String_NV its Val, and
        /// C_BaseData_N its ToString with unit none. The unit id comes before the value, so
        /// addObject_listo has it as lastUnit when it formats a double value. Other items pass
        /// through unchanged.
        /// </summary>
        static public myArrayList add_NameValueUnit(params object[] oo)
        {

            myArrayList loc = new myArrayList();

            myArrayList lo = (myArrayList)objectsToSimple(oo);

            int L = lo.Count, i = 0;

            while (i < L)
            {
                if (lo[i] is VariantData_NV)
                {
                    VariantData_NV v = (VariantData_NV)lo[i++];
                    loc.add(v.Name_(), v.Unit_id(), v.ActValue(), enumG.NewRow);
                }
                else if (lo[i] is String_NV)
                {
                    String_NV v = (String_NV)lo[i++];
                    loc.add(v.Name_(), v.get_Unitid(), v.Val, enumG.NewRow);
                }

                else if (lo[i] is C_BaseData_N)
                {
                    C_BaseData_N v = (C_BaseData_N)lo[i++];
                    loc.add(v.Name_(), UNITid.none, v.ToString(), enumG.NewRow);
                }

                else
                    loc.Add(lo[i++]);
            }

            return loc;

        }
        /// <summary>
        /// Builds text pairs, one per row, with NewRow between pairs. The first of each pair is
        /// translated and the second is not, and translation stays off for whatever follows. The
        /// arguments must come in pairs: ("Name", "x1", "Size", "x2") gives two rows.
        /// </summary>
        static public myArrayList add2TextsFirstTranslate(params object[] oo)
        {

            myArrayList loc = new myArrayList();

            int L = oo.Length, i = 0;

            while (i < L)
            {
                if (i > 0)
                    loc.Add(enumG.NewRow);
                loc.add(enumOP.translate, oo[i++],
                        enumOP.translateNo, oo[i++]);
            }
            return loc;
        }



        /// <summary>
        /// Copies the given items and, unless any double among them is NaN or infinite, appends a
        /// one-row horizontal bar chart for the last double, scaled with the last UNITid given. The
        /// chart is placed 0.12 of RowHeightBarChart higher, and the cursor is moved back by the
        /// same amount afterwards; a row height of 0.5 gives 0.06 each way. With coCheckLimit, an
        /// Output_Tick is added 0.15 higher, flagged by whether the value is at most ValLimitSI.
        /// </summary>
        static public myArrayList addNameValueUnitBarChartCheck(
            float WidthBarChart,
            float RowHeightBarChart,
            double AminSI, double AmaxSI, int Count_SI,
            double AminIP, double AmaxIP, int Count_IP,
            bool coCheckLimit, double ValLimitSI,
            bool coAddRowAfter,
            params object[] oo)
        {
            myArrayList loc = new myArrayList();

            double val = double.NaN;
            UNITid unitid = UNITid.none;
            bool coset = true;
            foreach (object o in oo)
            {
                loc.Add(o);
                if (o is double)
                {
                    val = (double)o;
                    if (double.IsNaN(val) || double.IsInfinity(val))
                    { coset = false; }
                }
                else if (o is UNITid)
                    unitid = (UNITid)o;
            }

            if (coset)
            {
                loc.add(enumG.AddToY, -0.12f * RowHeightBarChart,
                    BarChart_Horizonthal_1RowMultVals(unitid, Color.SteelBlue,
                                            WidthBarChart, RowHeightBarChart,
                                            AminSI, AmaxSI, Count_SI,
                                            AminIP, AmaxIP, Count_IP,
                                            coCheckLimit, ValLimitSI,
                                            val)
                    );


                if (coCheckLimit)
                {
                    loc.add(enumG.AddToY, -0.15f,
                        new Output_Tick(1, 0, 0, 0.8, val <= ValLimitSI),
                        enumG.AddToY, 0.15f);
                }
                loc.add(enumG.AddToY, 0.12f * RowHeightBarChart);
            }

            if (coAddRowAfter)
                loc.Add(enumG.NewRow);

            return loc;
        }


        /// <summary>
        /// Builds a vertical stacked bar chart with an automatic axis (all bounds 0). Its labels
        /// are formatted with textNumFormat_ after conversion to IP units where needed; this also
        /// changes the shared sformat. Colours and legend texts are taken per group from the end
        /// backwards, one per value: colours a, b, c with three values give c, b, a.
        /// </summary>
        static public Output_Chart BarChart_VerticalStacked_TextsValues_LegendExtra(
                UNITid ui, enumOP textNumFormat_,
                float height, float widthBarSpaces,
                int countSubDivisionAxis, double[][] valuesSI,
                Color[][] colors,
                string[][] legendTexts)
        {
            Output_Chart oc = null;
            List<Color> cols = new List<Color>();
            List<string> texts = new List<string>();

            sFormat(textNumFormat_);

            int L = valuesSI.Length;
            int i, i0, i1;
            string[][] ss = new string[L][];
            for (int j = 0; j < L; j++)
            {
                i = valuesSI[j].Length;
                ss[j] = new string[i];
                i0 = colors[j].Length;
                i1 = legendTexts[j].Length;
                for (int k = 0; k < i; k++)
                {
                    ss[j][k] = SC_D.ConvertToIPifNecessary(valuesSI[j][k], ui)
                            .ToString(sformat);
                    if (k < colors[j].Length)
                        cols.Add(colors[j][i0 - k - 1]);
                    if (k < legendTexts[j].Length)
                        texts.Add(legendTexts[j][i1 - k - 1]);
                }
            }
            oc = BarChart(1, false, true, true,
                                            height, widthBarSpaces, ui,
                                            double.NaN,
                                            0, 0, countSubDivisionAxis,
                                            0, 0, countSubDivisionAxis,
                                            true, false,
                                            valuesSI, ss, colors);

            if (oc != null)
            {
                for (int j = 0; j < L; j++)
                    oc.setLegend(texts.ToArray(), cols.ToArray());

                oc.partSpaceBartWidth = 0.65;
                oc.dyLegend = 0.45;
                oc.widthBarLegend = 0.65;
                oc.yLegend = 3;
                oc.partHeightLegend = 0.55;
            }

            return oc;
        }


        /// <summary>
        /// One horizontal bar row holding all values stacked, scaled by the given bounds (all zero
        /// for automatic), with CoLeftRight on. Returns null when any value is NaN.
        /// </summary>
        static public Output_Chart BarChart_Horizonthal_1RowMultVals(
            UNITid ui,
            Color color,
            float WidthBarChart,
            float RowHeightBarChart,
            double AminSI, double AmaxSI, int Count_SI,
            double AminIP, double AmaxIP, int Count_IP,
            bool coCheckLimit, double ValLimitSI,
            params double[] valueSI)
        {
            Output_Chart? oc = null;
            bool coOk = false;
            for (int j = 0; j < valueSI.Length; j++)
                if (double.IsNaN(valueSI[j]))
                    coOk = true;
            if (!coOk)
            {
                double ValLimit_Change = ValLimitSI;
                if (!coCheckLimit)
                    ValLimit_Change = double.NaN;

                oc = BarChart(1, false, false, false,
                       WidthBarChart, RowHeightBarChart,
                       ui, ValLimitSI,
                       AminSI, AmaxSI, Count_SI,
                       AminIP, AmaxIP, Count_IP,
                       true, false,
                       new double[][] { valueSI },
                       null,
                       new Color[][] { new Color[] { color } });
            }

            return oc!;
        }

        /// <summary>
        /// Like the one-row version, but each value becomes its own bar row and CoLeftRight is off,
        /// so automatic scaling runs from 0 to the largest row total. Returns null when any value
        /// is NaN.
        /// </summary>
        static public Output_Chart BarChart_Horizonthal_MultRows1Value(
            UNITid ui,
            Color color,
            float WidthBarChart,
            float RowHeightBarChart,
            double AminSI, double AmaxSI, int Count_SI,
            double AminIP, double AmaxIP, int Count_IP,
            bool coCheckLimit, double ValLimitSI,
            params double[] valueSI)
        {
            Output_Chart? oc = null;

            int L = valueSI.Length;
            bool coOk = false;

            double[][] val = new double[L][];
            for (int j = 0; j < valueSI.Length; j++)
            {
                if (double.IsNaN(valueSI[j]))
                    coOk = true;

                val[j] = new double[1];
                val[j][0] = valueSI[j];
            }
            if (!coOk)
            {
                double ValLimit_Change = ValLimitSI;
                if (!coCheckLimit)
                    ValLimit_Change = double.NaN;

                oc = BarChart(1, false, false, false,
                       WidthBarChart, RowHeightBarChart,
                       ui, ValLimitSI,
                       AminSI, AmaxSI, Count_SI,
                       AminIP, AmaxIP, Count_IP,
                       false, false,
                       val,
                       null,
                       new Color[][] { new Color[] { color } });
            }

            return oc!;
        }

        /// <summary>
        /// Creates an Output_Chart. If all four axis bounds are 0, the axis is derived from the
        /// data; otherwise the given bounds are used. In IP units, the IP bounds are converted back
        /// to SI with ConvertFactor and the division count is Count_IP.
        /// </summary>
        static public Output_Chart BarChart(
        int type, bool coSideBySide, bool coVertical, bool coUnitVisible,
            float Width_, float dBarSpace_,
            UNITid idUnit,
            double ValLimitSI,
            double AminSI, double AmaxSI, int Count_SI,
            double AminIP, double AmaxIP, int Count_IP,
            bool CoLeftRight,
            bool coMin1Left,
            double[][] vals,
            string[][]? ss,
            Color[][] colors)
        {
            int i2 = vals.Length;
            int i = Count_SI;
            int L;

            double
                width = Width_,
                dBarSpace = dBarSpace_;

            // Side by side, the range is the smallest and largest single value. Stacked, it is the
            // smallest sum of a row's negative values and the largest sum of its positive values.
            // Rows [3, -1, 2] and [1, 4] give -1 and 5 stacked, and -1 and 4 side by side.
            if ((AminSI == 0) && (AmaxSI == 0) && (AminIP == 0) && (AmaxIP == 0))
            {
                double
                    valmin = 0, valmax = 0, dy;

                bool IsFirst = true;
                for (int j = 0; j < i2; j++)
                {
                    L = vals[j].Length;
                    double ps = 0, ms = 0;
                    for (int k = 0; k < L; k++)
                    {
                        if (coSideBySide)
                        {
                            if (IsFirst)
                            {
                                valmin = vals[j][k];
                                valmax = valmin;

                                IsFirst = false;
                            }
                            else
                            {
                                if (vals[j][k] < valmin)
                                    valmin = vals[j][k];
                                if (vals[j][k] > valmax)
                                    valmax = vals[j][k];
                            }
                        }
                        else
                        {
                            if (vals[j][k] > 0)
                                ps += vals[j][k];
                            else
                                ms += vals[j][k];
                        }
                    }
                    if (!coSideBySide)
                    {
                        if (IsFirst)
                        {
                            valmin = ms;
                            valmax = ps;

                            IsFirst = false;
                        }
                        else
                        {
                            if (ms < valmin)
                                valmin = ms;
                            if (ps > valmax)
                                valmax = ps;
                        }
                    }
                }

                // The axis runs on both sides of 0 with one common step dy, the larger of the
                // steps Calc_Min_Max_dXY gives for the positive and the negative range. Whole
                // steps are counted to cover each side, at least one on the positive side. With dy
                // 2, valmax 5 and valmin -1, that is 3 and 1 steps: bounds -2 and 6, Count_SI 4.
                if (CoLeftRight)
                {
                    double 
                        AminSIp = 0, AmaxSIp = 0, dxp = 0,
                        AminSIm = 0, AmaxSIm = 0, dxm = 0;
                    // Data that is all zero gets the range 0 to Count_SI.
                    if (valmax < 1e-15 && valmin > -1e-15)
                    {
                        valmin = 0;
                        valmax = Count_SI;
                    }

                    if (valmax > 0)
                        SC_Output.Calc_Min_Max_dXY(0, valmax, Count_SI, idUnit, false,
                                    out AminSIp, out AmaxSIp, out dxp);
                    if (valmin < 0)
                        SC_Output.Calc_Min_Max_dXY(0, -valmin, Count_SI, idUnit, false,
                                    out AminSIm, out AmaxSIm, out dxm);
                    dy = Math.Max(dxp, dxm);

                    // The extremes are converted to IP where needed before the steps are counted.
                    valmax = SC_D.ConvertToIPifNecessary(valmax, idUnit);
                    valmin = SC_D.ConvertToIPifNecessary(valmin, idUnit);

                    int icountp = 0, icountm = 0;
                    while (dy * icountp < valmax) icountp++;
                    if (icountp < 1) icountp = 1;
                    while (dy * icountm < -valmin) icountm++;

                    // Stacked charts with coMin1Left always keep at least one step left of 0.
                    if (!coSideBySide && coMin1Left)
                    {
                        if (icountm < 1) icountm = 1;
                    }

                    AminSI = -icountm * dy;
                    AmaxSI = icountp * dy;
                    Count_SI = icountm + icountp;
                    Count_IP = Count_SI;

                    i = Count_SI;
                }
                else
                {
                    // One-sided axis from 0. With no positive data it runs from 0 to Count_SI in
                    // steps of 1; otherwise Calc_Min_Max_dXY sets the bounds. Negative values do
                    // not widen it.
                    if (valmax == 0)
                    {
                        AminSI = 0;
                        AmaxSI = Count_SI;
                        dy = 1;
                    }
                    else
                        SC_Output.Calc_Min_Max_dXY(0, valmax, Count_SI, idUnit, false,
                                        out AminSI, out AmaxSI, out dy);
                }

                // In IP units the derived bounds are taken as IP bounds, and the conversion below
                // turns them into SI.
                if (SC_D.IPunits())
                {
                    AminIP = AminSI;
                    AmaxIP = AmaxSI;
                }

                Count_IP = Count_SI;
            }

            // When IP units are active, the SI bounds are recomputed from the IP bounds: with a
            // factor of 2, IP bounds 0 and 10 become 0 and 20.
            if (SC_D.IPunits())
            {
                i = Count_IP;
                double fac = SC_D.ConvertFactor(idUnit, TUnitSystem.SI);
                AminSI = fac * AminIP;
                AmaxSI = fac * AmaxIP;
            }
            // The tick step is span divided by count: bounds -2 to 6 with 4 divisions give 2.
            Output_Chart sC = new (type, coSideBySide, coVertical,
                                                                0, 0,
                                                                width, dBarSpace,
                                                                idUnit, AminSI, AmaxSI, (AmaxSI - AminSI) / i,
                                                                vals, ss, colors);
            sC.ValLimit = ValLimitSI;

            if (!coUnitVisible)
            {
                sC.coUnitLeft = false;
                sC.coUnitBottom = false;
            }
            return sC;
        }

        /// <summary>
        /// Shared buffer for start, add and end. start clears it, so only one report can be
        /// assembled at a time.
        /// </summary>
        static myArrayList ls_local = new myArrayList();

        static public void start(params object[] oContent)
        {
            ls_local.Clear();
            if (oContent != null)
                if (oContent.Length > 0)
                    ls_local.add(oContent);
        }

        static public void add(params object[] oContent)
        {
            if (oContent != null)
                if (oContent.Length > 0)
                    ls_local.add(oContent);
        }
        /// <summary>
        /// Closes the buffer with enumG.end and creates a report from it. The buffer is passed as a
        /// single element, not spread.
        /// </summary>
        static public Output_Report end(params object[] oContent)
        {
            add(oContent);
            add(enumG.end);

            return new_Report(ls_local);
        }


        /// <summary>
        /// Creates the report from the content and registers it with SC_Output.OP through AddNewEl.
        /// </summary>
        public static Output_Report new_Report(params object[] oContent)
        {
            Output_Report o_Report = new Output_Report(oContent);
            SC_Output.OP.AddNewEl(o_Report);
            return o_Report;
        }

        /// <summary>
        /// Converts the entry of oo at index i into report list items and advances i by at least
        /// one. Lists, object arrays and double arrays are flattened recursively, and enumFont goes
        /// into the list. A UNITid is not added: it becomes lastUnit for the following doubles, or
        /// is appended to stEdit while composing. enumOP tokens change build settings or open and
        /// close a composed string. C_BaseData_N, strings and doubles become text.
        /// </summary>
        public static void addObject_listo(int L, object[] oo, ref int i, ArrayList listo)
        {
            if (oo[i] is ArrayList || oo[i] is object[] || oo[i] is double[])
            {
                if (oo[i] is double[])
                {
                    double[] DD = (double[])oo[i++];
                    int LL = DD.Length;
                    int j = 0;
                    object[] oo1 = new object[LL];
                    for (int k = 0; k < LL; k++)
                        oo1[k] = (DD[k]);

                    while (j < LL)
                        addObject_listo(LL, oo1, ref j, listo);
                }
                else
                {
                    object[] oo1 = null;
                    if (oo[i] is ArrayList)
                        oo1 = ((ArrayList)oo[i++]).ToArray();
                    else
                        oo1 = (object[])oo[i++];
                    int LL = oo1.Length;
                    int j = 0;

                    while (j < LL)
                        addObject_listo(LL, oo1, ref j, listo);
                }
            }
            else if (oo[i] is enumFont)
            {
                listo.Add(oo[i]);
                enfont = (enumFont)oo[i++];
            }
            else if (oo[i] is UNITid)
            {
                UNITid uid = (UNITid)oo[i++];
                if (stEditing)
                    stEdit += uid.sUnit(coUnit_Brackets);
                else
                    lastUnit = uid;
            }
            else if (oo[i] is enumOP)
            {
                enumOP enOP = (enumOP)oo[i];
                if (handleObjectIfControllTypeEdit(enOP))
                     ++i;
                else if (enOP == enumOP.st)
                {
                    stEdit = "";
                    stEditing = true;
                    ++i;
                }
                else if (enOP == enumOP.stend)
                {
                    // A "~" inside a composed string becomes a line break, so "a~b" ends as two
                    // lines.
                    if (stEdit.Contains("~"))
                    {
                        stEdit = stEdit.Replace("~", "\n");
                    }
                    listo.Add(stEdit);
                    stEditing = false;
                    ++i;
                }
                else
                    ++i;
            }
            else if (oo[i] is C_BaseData_N)
            {
                string s = oToString(oo[i++]);
                if (stEditing)
                    stEdit += s;
                else
                    listo.Add(s);
            }
            else if (oo[i] is string)
            {
                string s = (string)oo[i++];
                if (stEditing)
                {
                    // While composing, the separators and punctuation in this list are appended
                    // untranslated, with "~" as a line break. Any other piece is translated when
                    // cotranslate is on.
                    if (SC_D.EqaulOneOf(s, new string[] { "~", " ", "  ",
                        "!!", "\n", ":\n", ": ", ":", ".", "*", "(", ")" }))
                    {
                        if (s == "~")
                            stEdit += "\n";
                        else
                            stEdit += s;

                    }
                    else
                    {
                        if (cotranslate)
                            stEdit += s.tr();
                        else
                            stEdit += s;
                    }
                }
                else
                {
                    if (cotranslate)
                        s = s.tr();
                    listo.Add(s);
                }
            }
            else if (oo[i] is double)
            {
                // The value is first converted to IP where its unit requires it. With the default
                // one-decimal format, 12.345 becomes "12.3", followed by the unit text as a
                // separate item, or joined to it while composing, unless the unit is none or t.
                double d = (double)oo[i++];
                d = SC_D.ConvertToIPifNecessary(d, lastUnit);
                string? s = d.ToString(sformat);

                bool co = coAddUnitToValue && lastUnit != UNITid.t && lastUnit != UNITid.none;

                if (stEditing)
                {
                    stEdit += s;
                    if (co)
                        stEdit += lastUnit.sUnit(coUnit_Brackets);
                }
                else
                {
                    listo.Add(s);
                    if (co)
                    {
                        listo.Add(lastUnit.sUnit(coUnit_Brackets));
                    }
                }
            }
            else
            {
                // enumG tokens are added unchanged, but the table and row counters step exactly as
                // in Draw, so cell indexes agree. Inside tables, units are not appended to values.
                if (oo[i] is enumG)
				{
                    enumG enG = (enumG)oo[i];
                    if (enG == enumG.startTable)
                    {
                        coAddUnitToValue = false;
                        indexRow = 0;
                        indexColumn = 0;
                        ++indexTable;
                    }
                    else if (enG == enumG.startTableHead)
                    {
                        indexColumn = 0;
                        indexRow = 0;
                    }
                    else
                    if (ois_newRow(enG))
                    {
                        indexColumn = 0;
                        ++indexRow;
                    }
                    else if (enG == enumG.endTable)
                        coAddUnitToValue = true;
                    else if (enG == enumG.connectCells)
                    {
                        // connectCells looks ahead at its four operands without consuming them;
                        // the following calls add them as ordinary items. It creates both corner
                        // cells so that Draw can store their geometry. The operands must follow in
                        // the same array as the token, and a string text operand is then
                        // translated like any other string.
                        int j = i;
                        int ih1 = (int)oo[++j]; int ih2 = (int)oo[++j];
                        int ir1 = (int)oo[++j]; int ir2 = (int)oo[++j];
                        if (ir1 < 0)
                            ir1 = indexRow;
                        if (ir2 < 0)
                            ir2 = indexRow;
                        oReport.createCellifNotAvailable(indexTable, ih1, ir1);
                        oReport.createCellifNotAvailable(indexTable, ih2, ir2);
                    }
                }
                listo.Add(oo[i++]);
            }
        }
        /// <summary>
        /// Fills a report's list from oo after reset, then appends enumG.end. Draw's operand loops
        /// read until an item of another type, so this final token stops them.
        /// </summary>
        public static void addObject_listo(Output_Report o_Report, object[] oo)
        {
            SCReport.reset();
            SCReport.oReport = o_Report;
            int i = 0, L = oo.Length;

            while (i < L)
            {
                addObject_listo(L, oo, ref i, oReport.listo);
            }
            SCReport.oReport.listo.Add(enumG.end);
        }



        /// <summary>
        /// Appends l2's items one by one without flattening nested lists.
        /// </summary>
        static public void addObjects_l2tol1(ArrayList l1, ArrayList l2)
        {
            foreach (object o in l2)
                l1.Add(o);
        }
        /// <summary>
        /// Appends each argument, spreading double arrays and ArrayLists one level deep; deeper
        /// nesting stays as single items.
        /// </summary>
        static public void addObjects_toList(ArrayList l1, params object[] oo)
        {
            for (int i = 0; i < oo.Length; i++)
            {
                if (oo[i] is double[])
                {
                    double[] d = (double[])oo[i];
                    for (int j = 0; j < d.Length; j++)
                        l1.Add(d[j]);
                }
                else if (oo[i] is ArrayList)
                    addObjects_l2tol1(l1, (ArrayList)oo[i]);
                else
                    l1.Add(oo[i]);
            }
        }

        /// <summary>
        /// True only for a boxed enumOP equal to op; any other type gives false.
        /// </summary>
        public static bool ois_enumOP(object o, enumOP op)
        {
            bool co = false;
            if (o is enumOP)
                co = ((enumOP)o) == op;
            return co;
        }
        /// <summary>
        /// Every enumOP from textNumFormat0 through textNumFormat4 in declaration value order
        /// counts as a format token.
        /// </summary>
        public static bool ois_textNumFormat(object o)
        {
            bool co = false;
            if (o is enumOP)
            {
                enumOP op = (enumOP)o;
                co = (op >= enumOP.textNumFormat0)
                    && (op <= enumOP.textNumFormat4);
            }
            return co;
        }
        public static bool ois_enumG(object o, enumG e)
        {
            bool co = false;
            if (o is enumG)
                co = ((enumG)o) == e;
            return co;
        }
        /// <summary>
        /// Every enumG from NewRow through NewRow_2 in declaration value order counts as a row
        /// break; Draw and addObject_listo both rely on this.
        /// </summary>
        public static bool ois_newRow(object o)
        {
            bool co = false;
            if (o is enumG)
            {
                enumG op = (enumG)o;
                co = (op >= enumG.NewRow)
                    && (op <= enumG.NewRow_2);
            }
            return co;
        }
        /// <summary>
        /// Returns the item after index i, or null when i is the last index.
        /// </summary>
        public static object Next_o(int i, int L, object[] oo)
        {
            int j = i + 1;
            if (j < L)
                return oo[j];
            else
                return null;
        }
        public static bool Next_ois_UNITid(int i, int L, object[] oo)
        {
            bool co = false;
            int j = i + 1;
            if (j < L)
            {
                co = (oo[j] is UNITid);
            }
            return co;
        }
        public static bool Next_ois_string(int i, int L, object[] oo)
        {
            bool co = false;
            int j = i + 1;
            if (j < L)
            {
                co = (oo[j] is string);
            }
            return co;
        }
        /// <summary>
        /// A String_NV is formatted with the current sformat; anything else goes through
        /// SC_D.SimpleObjectToString.
        /// </summary>
        public static string oToString(object o)
        {
            string r = "";
            if (o is String_NV)
                r = (o as String_NV)!.ToString_(sformat);
            else
                r = SC_D.SimpleObjectToString(o);

            return r;
        }

        /// <summary>
        /// Expands data objects into their display items. A C_Basic, or an ArrayList of C_Basic,
        /// directly followed by a Num_GetObjects is replaced by what getObjects puts into objects_,
        /// expanded again recursively; the Num_GetObjects item is consumed. In that case every item
        /// of the ArrayList must be a C_Basic. Other items pass through.
        /// </summary>
        static myArrayList objectsToSimple(object[] oo)
        {
            int i, i1, L = oo.Length;
            myArrayList l = new myArrayList();

            i = 0;

            while (i < L)
            {
                if (oo[i] is C_Basic)
                {
                    if (Next_o(i, L, oo) is Num_GetObjects)
                    {
                        C_Basic c = (C_Basic)oo[i++];
                        Num_GetObjects n = (Num_GetObjects)oo[i++];
                        // objects_ is cleared first, so expanding the same object again does not
                        // accumulate items.
                        c.objects_.Clear();
                        c.getObjects(n);
                        addObjects_l2tol1(l, objectsToSimple(c.objects_.ToArray()));
                    }
                    else
                        l.Add((oo[i++]));
                }
                else
                if (oo[i] is ArrayList)
                {
                    if (Next_o(i, L, oo) is Num_GetObjects)
                    {
                        ArrayList ls = (ArrayList)oo[i++];
                        Num_GetObjects n = (Num_GetObjects)oo[i++];
                        for (i1 = 0; i1 < ls.Count; i1++)
                        {
                            C_Basic c = (C_Basic)ls[i1];
                            c.objects_.Clear();
                            c.getObjects(n);
                            addObjects_l2tol1(l, objectsToSimple(c.objects_.ToArray()));
                        }
                    }
                    else
                        l.Add((oo[i++]));
                }
                else
                    l.Add((oo[i++]));
            }

            return l;
        }

        /// <summary>
        /// Returns the .NET format string for a textNumFormat token, with digit grouping when
        /// coFormatCommaThausendSeparator is on; separators follow the current culture.
        /// textNumFormat2 gives "#0.##", so 3.14159 prints as "3.14" and 2.5 as "2.5". A value
        /// outside the five tokens leaves sformat unchanged but is still remembered as the set
        /// format.
        /// </summary>
        public static string sFormat(enumOP textNumFormat)
        {
            if (textNumFormat != textNumFormatSet)
            {
                if (coFormatCommaThausendSeparator)
                {
                    if (textNumFormat == enumOP.textNumFormat0) sformat = "#,##0";
                    else if (textNumFormat == enumOP.textNumFormat1) sformat = "#,##0.#";
                    else if (textNumFormat == enumOP.textNumFormat2) sformat = "#,##0.##";
                    else if (textNumFormat == enumOP.textNumFormat3) sformat = "#,##0.###";
                    else if (textNumFormat == enumOP.textNumFormat4) sformat = "#,##0.####";
                }
                else
                {
                    if (textNumFormat == enumOP.textNumFormat0) sformat = "#0";
                    else if (textNumFormat == enumOP.textNumFormat1) sformat = "#0.#";
                    else if (textNumFormat == enumOP.textNumFormat2) sformat = "#0.##";
                    else if (textNumFormat == enumOP.textNumFormat3) sformat = "#0.###";
                    else if (textNumFormat == enumOP.textNumFormat4) sformat = "#0.####";
                }
                textNumFormatSet = textNumFormat;
            }
            return sformat;
        }
        /// <summary>
        /// Returns count colours from a fixed 20-entry palette, starting at the palette index
        /// istart and wrapping around. Forward, istart 19 with count 3 gives entries 19, 0, 1.
        /// Reverse walks down and inserts at the front: istart 1 with count 3 takes 1, 0, 19 and
        /// returns them as 19, 0, 1.
        /// </summary>
        public static List<Color> listColorsLisa(bool coReverse, int istart, int count)
        {
            List<Color> lo = new List<Color>();
            Color[] cL = new Color[] {
    Color.FromArgb(255, 128, 128, 128),
    Color.FromArgb(255, 131, 84, 8),
    Color.Salmon,
    Color.FromArgb(255, 255, 235, 5),
    Color.FromArgb(255, 215, 161, 8),
    Color.FromArgb(255, 251, 170, 17),
    Color.FromArgb(255, 12, 124, 237),
    Color.FromArgb(255, 230, 47, 43),
    Color.FromArgb(255, 164, 17, 250),
    Color.FromArgb(255, 190, 91, 227),
    Color.FromArgb(255, 108, 108, 108),
    Color.FromArgb(255, 111, 64, 108),
    Color.FromArgb(255, 3, 174, 115),
    Color.FromArgb(255, 235, 215, 105),
    Color.FromArgb(255, 195, 141, 108),
    Color.FromArgb(255, 231, 150, 117),
    Color.FromArgb(255, 12, 104, 217),
    Color.FromArgb(255, 220, 127, 143),
    Color.FromArgb(255, 144, 117, 230),
    Color.FromArgb(255, 170, 171, 207)

            };

            int istart1 = istart;
            for (int i = 0; i < count; i++)
            {
                if (coReverse)
                {
                    if (istart1 < 0)
                        istart1 = cL.Length - 1;
                    lo.Insert(0, cL[istart1--]);
                }
                else
                {
                    if (istart1 >= cL.Length)
                        istart1 = 0;
                    lo.Add(cL[istart1++]);
                }
            }
            return lo;
        }

        /// <summary>
        /// Column 0 gets alignment 0 and is filled. Column 1 gets alignment 1 and is unfilled, and
        /// later columns keep column 1's values.
        /// </summary>
        public static myArrayList addDefaultAlignFillColumns()
        {
            myArrayList lo = new myArrayList();
            lo.add(enumG.AlignColumns, 0, 1,
                    enumG.FillColumns, true, false);
            return lo;
        }
        /// <summary>
        /// The widths follow startTable directly as floats, where Draw's AddColsIfAvailable picks
        /// them up. Then come vertical alignment 1 and the standard table row height.
        /// </summary>
        public static myArrayList addStartTable(params float[] widthcols)
        {
            myArrayList lo = new myArrayList();
            lo.Add(enumG.startTable);
            if (widthcols != null)
            {
                foreach (float fo in widthcols)
                    lo.Add(fo);
            }
            lo.add(enumG.VertAlign1,
            enumG.heightRowTableStd);
            return lo;
        }
        /// <summary>
        /// Header rows have frame and fill on. Because the fill and alignment lists get one entry
        /// each, every header column is filled and aligned 1.
        /// </summary>
        public static myArrayList addTableHeader()
        {
            myArrayList lo = new myArrayList();
            lo.add(enumG.startTableHead,
            enumG.drawRect, enumG.drawFilledRect,
            enumG.FillColumns, true,
            enumG.AlignColumns, 1
            );
            return lo;
        }

        /// <summary>
        /// Ends the header with a row break and switches to the standard table row height for the
        /// body rows.
        /// </summary>
        public static myArrayList addEndTableHeader()
        {
            myArrayList lo = new myArrayList();
            lo.add(enumG.endTableHead,
            enumG.NewRow,
            enumG.heightRowTableStd
            );
            return lo;
        }

        /// <summary>
        /// Lays out items as table cells, CountObjectsToNewRow cells per row; a NewRow is inserted
        /// before the first cell that would exceed the count. enumOP, enumG, enumFont and UNITid
        /// items pass through without taking a cell.
        /// </summary>
        public static myArrayList addRow(
            bool addFirstColumnNameUnit,
            int CountObjectsToNewRow,
            params object[] oo)
        {
            myArrayList lo = new myArrayList();

            myArrayList loTemp;

            loTemp = objectsToSimple(oo);

            int
                i = 0, iTemp,
                countTemp = loTemp.Count;

            int countCol = 0;

            string sa, sn;
            sa = "";

            while (i < countTemp)
            {
                // addRowTitle places the next item as a title over the whole row: that many empty
                // cells, a connectCells over columns 0 to count - 1 on the current row (-1), then
                // NewRow. With count 3 this gives "", "", "", connectCells 0 2 -1 -1 title,
                // NewRow.
                if (ois_enumOP(loTemp[i], enumOP.addRowTitle))
                {
                    for (iTemp = 0; iTemp < CountObjectsToNewRow; iTemp++)
                        lo.Add("");

                    lo.add(enumG.connectCells, 0, CountObjectsToNewRow - 1,-1,-1, loTemp[++i]);

                    lo.Add(enumG.NewRow);
                    countCol = 0;
                    ++i;
                }
                else
                {
                    if (countCol >= CountObjectsToNewRow)
                    {
                        lo.Add(enumG.NewRow);
                        countCol = 0;
                    }

                    // With addFirstColumnNameUnit, a data object at the start of a row gets its
                    // name as the first cell, plus "!![unit]" when it has a unit; drawText then
                    // shows the unit right-aligned. Name "Length" and unit "m" give "Length!![m]".
                    if (addFirstColumnNameUnit)
                    {
                        if (countCol == 0)
                        {
                            if (loTemp[i] is C_BaseData_N)
                            {
                                sn = SC_D.Unit_(loTemp[i], false);
                                sa = SC_D.Name_(loTemp[i]);

                                if (sn != "")
                                    sa += "!![" + sn + "]";

                                lo.add(sa);
                                ++countCol;
                            }
                        }
                    }
                    if (!(loTemp[i] is enumOP ||
                        loTemp[i] is enumG ||
                        loTemp[i] is enumFont ||
                        loTemp[i] is UNITid))
                        ++countCol;
                    lo.Add(loTemp[i++]);
                }
            }

            return lo;
        }

        /// <summary>
        /// Same as the other addRow, but appends the result to lo.
        /// </summary>
        static public void addRow(myArrayList lo,
            bool addFirstColumnNameUnit,
            int CountObjectsToNewRow,
            params object[] oo
            )
        {
            addObjects_toList(lo, addRow(addFirstColumnNameUnit, CountObjectsToNewRow, oo));
        }

    }
}
