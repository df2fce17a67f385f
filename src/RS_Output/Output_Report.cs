/*
 * Output_Report passes all layout and drawing to SCReport and changes what each pass does through
 * the flags coDraw, SCReport.coOrganizing and SCReport.coOutputASPOSE. The constructor hands its
 * arguments to SCReport, then runs a pass with coDraw cleared to obtain Height and Width. When
 * output is paginated, Organize decides whether a page break is needed before the report, puts an
 * Output_Report_Organized onto the current page's draw list, and runs an organizing pass whose
 * SCReport.ymaxOrganize advances the global Y position. Tcell records per-cell geometry keyed by
 * table, column and row, and the enums supply the tokens, fonts, pens and options that report
 * callers pass in.
 */
using System.Collections;
using System.Collections.Generic;
using BranoRia;

namespace RS_Output
{
    public class Output_Report : Output_Base
    {
        /// <summary>
        /// Set by each paginated Organize call to a new object, so it always refers to the latest
        /// placement of this report.
        /// </summary>
        public Output_Report_Organized last_OutputReportOrganized;
        /// <summary>
        /// Output_Report_Organized covers this list from index 0 to Count - 1 when it is created.
        /// </summary>
        public ArrayList listo = new ArrayList();
        /// <summary>
        /// Stays null until createCellifNotAvailable adds the first cell; getCell and
        /// getMaxCellHeight treat null as an empty list.
        /// </summary>
        public List<Tcell> listCells = null;

        public Output_Report(params object[] oo)
        {
            // Kept false for the whole constructor so the sizing pass in calcWidthHeight runs with
            // coDraw cleared; it is only set back at the end.
            coDraw = false;
            // The number format is a global SCReport setting and is chosen only while still
            // notDefined, so a format set earlier is kept.
            if (SCReport.textNumFormatSet == enumOP.notDefined)
                SCReport.sFormat(enumOP.textNumFormat2);

            X = 0;
            Y = 0;
            dYTop = 0;
            XGlob = 0;
            YGlob = 0;
            // This runs before calcWidthHeight so that the sizing pass sees the arguments given to
            // the constructor.
            SCReport.addObject_listo(this, oo);

            // Calculate Height and Width
            calcWidthHeight();

            coDraw = true;
        }

        /// <summary>
        /// Returns the existing cell for the key, or appends a new one with zero geometry, so
        /// repeated calls with one key never create duplicates.
        /// </summary>
        public Tcell createCellifNotAvailable(int iTable, int ih, int iv)
        {
            Tcell Cell = getCell(iTable, ih, iv);
            if (Cell == null)
            {
                if (listCells == null)
                    listCells = new List<Tcell>();
                Cell = new Tcell();
                Cell.indexCol = ih;
                Cell.indexRow = iv;
                Cell.indexTable = iTable;

                listCells.Add(Cell);
            }

            return Cell;
        }

        /// <summary>
        /// Searches the whole list without stopping early, so if a key were present twice the last
        /// match would be returned; gives null when no match is found or the list is null.
        /// </summary>
        public Tcell getCell(int iTable, int ih, int iv)
        {
            Tcell Cell = null;
            if (listCells != null)
            {
                foreach (Tcell c in listCells)
                {
                    if (c.indexTable == iTable && c.indexCol == ih && c.indexRow == iv)
                        Cell = c;
                }
            }
            return Cell;
        }

        /// <summary>
        /// Returns the largest height among the cells of one row of one table, for example 1.2 for
        /// heights 0.5, 1.2 and 0.8. Because om starts at 0, an empty row, a missing list or only
        /// negative heights give 0.
        /// </summary>
        public double getMaxCellHeight(int iTable, int indexRow)
        {
            double om = 0;
            if (listCells != null)
            {
                if (listCells.Count > 0)
                {
                    foreach (Tcell cell in listCells)
                    {
                        if (cell.indexTable == iTable && cell.indexRow == indexRow)
                        {
                            if (cell.height > om)
                            {
                                om = cell.height;
                            }
                        }
                    }
                }
            }
            return om;
        }

        /// <summary>
        /// Leaves coDraw false when it returns; the constructor sets it back, but any other caller
        /// has to restore it.
        /// </summary>
        public void calcWidthHeight()
        {
            // Calculate Height and Width
            Height = 0;
            Width = 0;
            coDraw = false;
            Draw(SC_Output.OP.drawer);
        }

        /// <summary>
        /// Drawing, sizing, organizing and Word export all go through this one call, and the flags
        /// set by the caller decide what SCReport does.
        /// </summary>
        public override void Draw(C_Draw drawer)
        {
            SCReport.Draw(this, drawer);
        }

        /// <summary>
        /// A Word export is a Draw pass with coOutputASPOSE set, and both flags are reset
        /// afterwards so that later passes run as normal draws.
        /// </summary>
        public override void ExportWord()
        {
            coDraw = false;
            SCReport.coOutputASPOSE = true;
            Draw(SC_Output.OP.drawer);
            SCReport.coOutputASPOSE = false;
            coDraw = true;
        }

        public override void Organize(bool paginated, double dYnext, C_OutputPredefined OutputPredefined)
        {
            // Tests the global OP.coPaginated setting, not the paginated parameter.
            if (SC_Output.OP.coPaginated)
            {
                // Organized object
                last_OutputReportOrganized = new Output_Report_Organized(this);
                // Find out if New Page is needed before report

                bool forceNewPage = SC_Output.paperSettings.TryOutputWholeTables.Val &&
                                            Height <= SC_Output.OP.paper.HeightPrinablePageCm;
                // When TryOutputWholeTables is on and the report fits within one printable page,
                // the break check is forced. Otherwise it is forced when less than 6 of free space
                // is left and the report is taller than 6: with 4 free, a height of 10 forces it,
                // but a height of 5 does not.
                if (!forceNewPage)
                {
                    double OutputNextTheSameColIfLessThan = 6;
                    forceNewPage = (SC_Output.OP.FreeYspaceOnPage() < OutputNextTheSameColIfLessThan && Height > OutputNextTheSameColIfLessThan);
                }

                if (forceNewPage)
                {
                    bool coNewPageBefore = false;
                    // Asks for the full height including the top gap; the ref flag reports whether
                    // a page break was made, and the organized object keeps that result.
                    SC_Output.OP.ControlNextPage(Height + dYTop, ref coNewPageBefore);
                    last_OutputReportOrganized.NewPageBefore = coNewPageBefore;
                }

                // Read after any page break, so the report starts at the current position on the
                // page it ends up on.
                last_OutputReportOrganized.YGlob = SC_Output.OP.yGlob;

                // Move for space above (if applies)
                if (!SC_Output.OP.FullPaperSpaceFree()) last_OutputReportOrganized.YGlob += dYTop;
                // The top gap is added only when the page already has content, so a report at the
                // top of an empty page starts directly at the top.
                SC_Output.OP.yGlob = last_OutputReportOrganized.YGlob;
                SC_Output.OP.actPage.listDraw.Add(last_OutputReportOrganized);

                // During this pass SCReport.ymaxOrganize holds the height used; for example YGlob
                // 3.0 with ymaxOrganize 12.5 moves the next output to 15.5.
                SCReport.coOrganizing = true;
                coDraw = false;
                Draw(SC_Output.OP.drawer);

                SC_Output.OP.yGlob = last_OutputReportOrganized.YGlob + SCReport.ymaxOrganize;
                coDraw = true;
                SCReport.coOrganizing = false;
            }
            else
            {
                // Without pagination the base class layout is used, and last_OutputReportOrganized
                // is left unchanged.
                base.Organize(paginated, dYnext, OutputPredefined);
            }
        }
    }

    /// <summary>
    /// A report placed on a page: it keeps a back reference to the report plus index ranges over
    /// its items and rows, and is drawn through SCReport.
    /// </summary>
    public class Output_Report_Organized : Output_Base
    {
        public int indexFirst;
        public int indexLast;
        public Output_Report orep = null;

        /// <summary>
        /// Both row indices start at -1, and nothing in this class sets them.
        /// </summary>
        public int indexFirstRow = -1;
        public int indexLastRow = -1;

        public Output_Report_Organized(Output_Report orep_)
        {
            orep = orep_;
            indexFirst = 0;
            // An empty listo gives indexLast -1, which is a range with no items.
            indexLast = orep_.listo.Count - 1;
        }

        public override void Draw(C_Draw drawer)
        {
            SCReport.Draw(this, drawer);
        }

        /// <summary>
        /// Clears coDraw on both the placement and its report while exporting, because the export
        /// pass runs with coDraw cleared on both, and restores both afterwards.
        /// </summary>
        public override void ExportWord()
        {
            coDraw = false;
            orep.coDraw = false;
            SCReport.coOutputASPOSE = true;
            Draw(SC_Output.OP.drawer);
            SCReport.coOutputASPOSE = false;
            coDraw = true;
            orep.coDraw = true;
        }
    }

    /// <summary>
    /// Geometry for one table cell; indexTable, indexCol and indexRow together form the key used by
    /// the lookups in Output_Report.
    /// </summary>
    public class Tcell
    {
        public double x;
        public double y;
        public double width;
        public double height;
        public int indexTable;
        public int indexCol;
        public int indexRow;
    }

    public enum enumColor
    {
        colorFont, colorBKG, notdef
    };

    /// <summary>
    /// The aliases share values with real fonts, so ToString or Enum.GetName on one of these values
    /// may return a different name than the one written in the code.
    /// </summary>
    public enum enumFont
    {
        fNoFont = -1, f20A, f20AB, f25A, f25AB, f25A_I, f30A, f30AB, f35A, f35AB, f40A, f40AB,
        f45A, f45AB, f50A, f50AB, f55A, f55AB, f35G, fuser1, fuser2, fuser3, fLast,

        // Names the callers give to the fonts above (the number is the height in tenths of a mm, B bold);
        // C_Draw keeps one font per value, so they take the value of the font they name.
        small = f25A, tiny = f20A, Standard = f30A, MARGIN = f20A, fontHead1 = f35AB, fontNormal = f30A,
        MedB = f30AB, Med = f30A, Arial10b = f35AB, italic = f25A_I, fLabel = f25A, eFnt_head = f35AB,
        small_text = f25A, eFnt_text2 = f25A, eFnt_text = f30A, Tiny = f20A, Header = f40AB, Small = f25A,
        Bold = f30AB, BF = f30AB, NF = f30A, f12 = f40A, f14B = f50AB, f12B = f40AB, f16B = f55AB, Normal = f30A,
        eDefault = f30A, eDefaultBold = f30AB, eDefaultMiniNormal = f20A, eDefaultNormal = f30A, Output_Small = f25A,
        Bild = f25A, normal = f30A, addFont = f30A, addFontnormal = f30A, Normal_Bold = f30AB,
        Normal_Italic = f25A_I, tableHeader = f30AB, table = f30A, tablklein = f25A, weiss = f30A,
        Tiny_italic = f25A_I, Überschrift2 = f40AB, User1 = fuser1, User2 = fuser2, Headline = f45AB, Default = f30A
    };

    /// <summary>
    /// There are no explicit values, so each token's number depends on its position, and inserting
    /// a token shifts every token after it.
    /// </summary>
    public enum enumG
    {
        FontColor, Color, HorAlign0, HorAlign1, HorAlign2, VertAlign0, VertAlign1, VertAlign2, AddToX, XequalTo,
        AddToY, YequalTo, XYequalTo, Height, heightRowStd, heightRowTableStd, Width, WidthColumns, AlignColumns,
        FillColumns, FontColumns, drawRect, drawFilledRect, drawRectNo, drawFilledRectNo,
        setStringConection, T_020_std, T_00_std, T_0000_std, T_titleRect_White, T_titleRect_Black, TsubTitle_Color,
        ColumnsAutomatic, ColumnsAutomaticNo, startTable, endTable, connectCells, startTableHead, endTableHead,
        NewRow, NewRow_0_5, NewRow_1_5, NewRow_2, IndexColumn_0, keepSettings, resetCopySettings, AdjustRowHeight,
        AdjustRowHeightNo, AddToXWidthLastText, AddToXWidthLastTextNo, Xreturn, RememberXY, RestoreXY, notDefined, end,

        // Tokens the report callers use, in the order they are first used.
        TITEL, INDENT1, P, FONTSIZE11, ENDL, FONTSIZE10, NEEDSPACE, HEIGHT, UNDER, Y, format, table_row, X,
        format_User, bottom, table_numright, table_end, t_row, add_title, row_height, end_header, add_text, PosY1,
        PosXEnd, HSTRINGTAB, LSTRING, LINES, ENDLINE, HSTRING, TAB, VSTRING, NEWLINE, LOGO, LINE, TEXT, COLUMNS,
        FONT, ENDROW, Photo_ELEMENT_END, XVALUE, STRING3, ALIGNX, STRING, STRINGS, ENDSTRINGS, Paragraph, yGap, yH,
        FD2E, Sp, FTl, FTm, yDist, FD3, Sp2, Sp4, ColW, Grid, NL, TLine, yQ1, yQ3, Chart, FTB, BLjr, TB3, PLine, yHf,
        PColor, nLeer, eB, eS, a_rechts, eS_Header, eAdd, rSum, c_TextMiddle, rt, ro, u, eoT, nLaF, nLaF_Col,
        addTitel_nLaF_Value_UnitId_nLaF, nEn, n, eHeading4, eHeadingEnd, ePos, c_blau, c_gelb, KeepTogether,
        ColumnWidths, Font, Cells, MergeCells, EndTable, NewLine, AlignLeft, Indent, NoNewLine, Absolute, Position,
        Curve, rectangle, width, sizeOfHeader, sizeOfFooter, placeOfInterest, addLine, endRestriction, indent, EOR,
        shadeLine, rightField, headerLine, normalFrame, headline, _ReportHeaderRows, _ReportMarginLeft, _ReportTop,
        _ReportPageWidth, _ReportPageHeight, _ReportBorderLeft, _ReportLeft, _ReportWidth, _ReportHeight, _TopDist,
        _ReportWidth_RightDist, _ReportFonts, _ReportRow
    }

    public enum enumHorAlignment { left, middle, right, notdef }
    /// <summary>
    /// The constructor treats notDefined as meaning no number format has been chosen yet.
    /// </summary>
    public enum enumOP
    {
        textNumFormat0, textNumFormat1, textNumFormat2, textNumFormat3, textNumFormat4, notDefined,
        translate, translateNo, UnitBrackets, UnitBracketsNo, addUnitToValue, addUnitToValueNo, addRowTitle, st,
        stend,

        // Options the report callers use, in the order they are first used.
        PLUS, COMMENT, SYMBOL, LEFT, RIGHT, GOTO_NEXT_LINE_START, eOPr, eOP2r, eOP4r, eOP55r, Record, Order_New,
        Order_Text, Order_UnitRow, SelectColor, Thermal_Bridges_Psi_Value, AppType2, ENDPAGE, BOXES, TAB, LINE, TAB2,
        Opt, TB, TE, Right, SRtf, Nul, neu, eB, nLA_RA, leer, Stdformat, eBold, Values, NoSpaceStart, NoSpaceEnd,
        ValueUnit, eEnergy, eUvalue, addTitle, addTitleText, addTitleTextTranslated, addRestriction, addCrossLine,
        startTable, replaceLineFeedRule, headline6, rightHeadlineStart, unit, rightHedlineEnd, _HasBorder,
        _ReportRightAligned
    };

    /// <summary>
    /// Like enumFont, the aliases share values, so converting a value to its name may give the base
    /// pen name.
    /// </summary>
    public enum enumPen
    {
        pNoPen = -1, p3Gray, p01Black, p025Black, p030Black, p035Black, p040Black, p045Black, p050Black,
        p050Blue, p050Red, p080Red, pLast,

        // Names the program gives to the pens above: red, a plain line, thick, thin black, thick blue.
        red = p050Red, Line = p030Black, thick = p050Black, Thin_black = p01Black, DickBlau = p050Blue
    };

    public enum enumRectOnOff
    {
        on, off
    };

    public enum enumT { notdef, hr, title, startheading, endheading, rowobjects, rowstrings, subtitle, indexcolumnwraptext, indexcolumnbkgcolor, colwidth, objectnumgetobjects, conectcells, end,

        // Table tokens the callers use, in the order they are first used.
        TABLECAPTION, SIZE, P1TEXTWIDTH, P1COL, HEADER, COLWIDTHS, FONT, NEWLINE, NEWROW, ENDTABLE, IsSmallTable, W,
        row, makeVisname, CountColumns, va, CLogic, ListSourceObjectsFromListComponents, ListObjectsFromFunct,
        CountRows, makeVaName, Text, Gruppe, Zeile, RaLi, links, Text_vhZ_1, Linie, Rahmen, Table, Ueberschrift,
        Tabellenende
    };

    /// <summary>
    /// A struct, so an assignment copies every field, and changing the copy does not affect the
    /// original.
    /// </summary>
    public struct structSettingCopy
    {
        public bool coDrawRect;
        public bool coDrawFilledRect;
        public bool coAddToXWidthLastText;
        public int HorAlign;
        public int VertAlign;
        public int indexColumn;
        public enumFont enfont;
        public System.Drawing.Color colorFont;
        public System.Drawing.Color color;
        public double height;
        public double width;
        public string sConnection;
    }

    /// <summary>
    /// A set of paper and margin measurements whose field names give centimetres as the unit.
    /// </summary>
    public struct paperCm
    {
        public double hPaperCm;
        public double wPaperCm;

        public double leftMarginCm;
        public double topMarginCm;
        public double bottomMarginCm;

        public double Left_PrintableAreaCm;
        public double Top_PrintableAreaCm;
        public double Right_PrintableAreaCm;
        public double Bottom_PrintableAreaCm;

        public double HeightPrinablePageCm;

        public double TopHeadingCm;
        public double BottomFootnoteCm;
        public double YmaxControlNexPageCm;
    }
}
