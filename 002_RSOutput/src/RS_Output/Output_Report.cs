using System.Collections;
using System.Collections.Generic;
using BranoRia;

namespace RS_Output
{
    public class Output_Report : Output_Base
    {
        public Output_Report_Organized last_OutputReportOrganized;
        public ArrayList listo = new ArrayList();
        public List<Tcell> listCells = null;

        /// <summary>
        /// coDraw stays false while the report is built and measured, so the measuring draw renders
        /// nothing.
        /// </summary>
        public Output_Report(params object[] oo)
        {
            coDraw = false;
            // A text number format is set only when none has been chosen yet, so an earlier choice
            // is kept.
            if (SCReport.textNumFormatSet == enumOP.notDefined)
                SCReport.sFormat(enumOP.textNumFormat2);

            X = 0;
            Y = 0;
            dYTop = 0;
            XGlob = 0;
            YGlob = 0;
            SCReport.addObject_listo(this, oo);

            // Calculate Height and Width
            calcWidthHeight();

            coDraw = true;
        }

        /// <summary>
        /// Returns the cell at this table, column and row, adding a new one the first time that
        /// position is asked for, so each position is held once.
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
        /// Scans every cell and returns the last match, or null when there is none or the list has
        /// not been created.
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
        /// Tallest cell in one row of one table, used as the row height; 0 when no cell matches,
        /// e.g. heights 0.5 and 0.8 give 0.8.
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

        public void calcWidthHeight()
        {
            // Calculate Height and Width
            Height = 0;
            Width = 0;
            coDraw = false;
            Draw(SC_Output.OP.drawer);
        }

        public override void Draw(C_Draw drawer)
        {
            SCReport.Draw(this, drawer);
        }

        public override void ExportWord()
        {
            // A draw with coDraw false renders nothing to the screen; the flag is put back to true
            // afterwards.
            coDraw = false;
            SCReport.coOutputASPOSE = true;
            Draw(SC_Output.OP.drawer);
            SCReport.coOutputASPOSE = false;
            coDraw = true;
        }

        public override void Organize(bool paginated, double dYnext, C_OutputPredefined OutputPredefined)
        {
            if (SC_Output.OP.coPaginated)
            {
                // Organized object
                last_OutputReportOrganized = new Output_Report_Organized(this);
                // Find out if New Page is needed before report

                bool forceNewPage = SC_Output.paperSettings.TryOutputWholeTables.Val &&
                                            Height <= SC_Output.OP.paper.HeightPrinablePageCm;
                if (!forceNewPage)
                {
                    double OutputNextTheSameColIfLessThan = 6;
                    // Forces a new page when less than 6 cm stays free and the report is taller
                    // than 6 cm; a report of 6 cm or less is left on the current page.
                    forceNewPage = (SC_Output.OP.FreeYspaceOnPage() < OutputNextTheSameColIfLessThan && Height > OutputNextTheSameColIfLessThan);
                }

                if (forceNewPage)
                {
                    bool coNewPageBefore = false;
                    // Height plus dYTop is checked, so the space above the report counts toward
                    // whether it fits.
                    SC_Output.OP.ControlNextPage(Height + dYTop, ref coNewPageBefore);
                    last_OutputReportOrganized.NewPageBefore = coNewPageBefore;
                }

                last_OutputReportOrganized.YGlob = SC_Output.OP.yGlob;

                // Move for space above (if applies)
                if (!SC_Output.OP.FullPaperSpaceFree()) last_OutputReportOrganized.YGlob += dYTop;
                SC_Output.OP.yGlob = last_OutputReportOrganized.YGlob;
                SC_Output.OP.actPage.listDraw.Add(last_OutputReportOrganized);

                // The flag is set only for this draw and cleared after it; ymaxOrganize is read
                // after the draw to move yGlob past the report.
                SCReport.coOrganizing = true;
                coDraw = false;
                Draw(SC_Output.OP.drawer);

                SC_Output.OP.yGlob = last_OutputReportOrganized.YGlob + SCReport.ymaxOrganize;
                coDraw = true;
                SCReport.coOrganizing = false;
            }
            else
            {
                base.Organize(paginated, dYnext, OutputPredefined);
            }
        }
    }

    public class Output_Report_Organized : Output_Base
    {
        public int indexFirst;
        public int indexLast;
        public Output_Report orep = null;

        /// <summary>
        /// Row indexes stay at -1 until a row range is assigned.
        /// </summary>
        public int indexFirstRow = -1;
        public int indexLastRow = -1;

        /// <summary>
        /// Starts by covering every object of the report, from index 0 to the last index; an empty
        /// report gives indexLast of -1.
        /// </summary>
        public Output_Report_Organized(Output_Report orep_)
        {
            orep = orep_;
            indexFirst = 0;
            indexLast = orep_.listo.Count - 1;
        }

        public override void Draw(C_Draw drawer)
        {
            SCReport.Draw(this, drawer);
        }

        /// <summary>
        /// Both this object and the report it wraps are switched off for drawing during the export,
        /// then both are put back.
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

    public enum enumFont
    {
        fNoFont = -1, f20A, f20AB, f25A, f25AB, f25A_I, f30A, f30AB, f35A, f35AB, f40A, f40AB,
        f45A, f45AB, f50A, f50AB, f55A, f55AB, f35G, fuser1, fuser2, fuser3, fLast
    };

    public enum enumG
    {
        FontColor, Color, HorAlign0, HorAlign1, HorAlign2, VertAlign0, VertAlign1, VertAlign2, AddToX, XequalTo,
        AddToY, YequalTo, XYequalTo, Height, heightRowStd, heightRowTableStd, Width, WidthColumns, AlignColumns,
        FillColumns, FontColumns, drawRect, drawFilledRect, drawRectNo, drawFilledRectNo,
        setStringConection, T_020_std, T_00_std, T_0000_std, T_titleRect_White, T_titleRect_Black, TsubTitle_Color,
        ColumnsAutomatic, ColumnsAutomaticNo, startTable, endTable, connectCells, startTableHead, endTableHead,
        NewRow, NewRow_0_5, NewRow_1_5, NewRow_2, IndexColumn_0, keepSettings, resetCopySettings, AdjustRowHeight,
        AdjustRowHeightNo, AddToXWidthLastText, AddToXWidthLastTextNo, Xreturn, RememberXY, RestoreXY, notDefined, end
    }

    public enum enumHorAlignment { left, middle, right, notdef }
    public enum enumOP
    {
        textNumFormat0, textNumFormat1, textNumFormat2, textNumFormat3, textNumFormat4, notDefined,
        translate, translateNo, UnitBrackets, UnitBracketsNo, addUnitToValue, addUnitToValueNo, addRowTitle, st,
        stend
    };

    public enum enumPen
    {
        pNoPen = -1, p3Gray, p01Black, p025Black, p030Black, p035Black, p040Black, p045Black, p050Black,
        p050Blue, p050Red, p080Red, pLast
    };

    public enum enumRectOnOff
    {
        on, off
    };

    public enum enumT { notdef, hr, title, startheading, endheading, rowobjects, rowstrings, subtitle, indexcolumnwraptext, indexcolumnbkgcolor, colwidth, objectnumgetobjects, conectcells, end };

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
