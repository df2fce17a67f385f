/*
 * Fills and draws a month-by-month climate table and keeps two graphs of that data up to date. The
 * table has two heading rows (1 and 6): rows 2–5 are mapped to data rows 0–3 and rows 7–11 to data
 * rows 4–8. Data columns 2–17 map to indices 0–15. Cell values come from a fixed built-in table
 * when the selection is 1, and otherwise from the user's own table. Picking the tab or editing
 * data restarts the first output, and that output's handler then restarts the second, so both
 * graphs are redrawn.
 */
using BranoRia;
using RS_Output;
using RS_Forms;
using MelmeLio;
using System.Drawing;
using System.Windows.Forms;
namespace Building_3D
{
    public partial class FormPH_ClimateMonthVals : Form_BaseIntDialog
    {
        /// <summary>
        /// Set by setData; every other handler reads through it, so setData must run first.
        /// </summary>
        d_Climate dCli;
        dPH_Climate dPHCli;
        //---------------------------
        public FormPH_ClimateMonthVals(bool coDB)
        {
            InitializeComponent();
            HelpID = 1412;

            // With coDB, change notification is turned off and the footnote is shortened.
            if (coDB)
            {
                label3.Text = "* " + SC_D.tr("Optional");
                editTableVals.NotifyChanges = false;
            }
            else 
                label3.Text= "* " + SC_D.tr("Optional input, Sky/Ground: if not defined, temperatures will be estimated)");
        }

        public override void setData(object o)     
        {
            dCli = (d_Climate)o;
            dPHCli = dCli.PH_Climate;
            set_Data(o);

            // Reapplies the row-title indexes after the base set_Data, then refreshes the caption
            // and graphs.
            editTableVals.setIndexesRowTitle(0, 5);
            YourTabSelected();
        }

        private void editTable1_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
           
            // A blank is the default, so heading rows and missing values show as empty cells.
            o = " ";

            // Skips the heading rows: row 5 gives 3, row 7 gives 4 and row 11 gives 8.
            int iRow = row - 2;
            if (row > 6) iRow = row - 3;

            if (col == 1) // Rowtitle
            {
                if (row==1)
                    o = SC_D.tr("Temperature") + " " + SC_D.sUnit(UNITid.degreeCelsiusdif, true);
                else if (row == 6)
                    o = SC_D.tr("Solar radiation") + " " + SC_D.sUnit(UNITid.W_Per_square_m_Radiation, true);
                else
                {
                    string s; UNITid indUnit;
                    dPHCli.getRowData(iRow+1, out s, out indUnit);

                    // Rows 4 and 5 are starred to match the optional-input footnote.
                    if (row==4 || row==5) s = s + "*";                   
                    o = s;
                }
            }
            else
            {
                if (row != 1 && row != 6) 
                {
                    if (dPHCli.Selection.Val == 1) // Standard Germany
                    {
                        // A negative entry means this row has no built-in data, so its cells stay
                        // blank.
                        int iMonth = dPH_Climate.iindex[iRow];
                       
                    int iCol = col - 2;
                    if (iMonth >= 0)
                    {
                            double dVal = dPH_Climate.dd[iMonth, iCol];
                            if (!double.IsNaN(dVal))
                        {
                            
                            // NaN and values of 999 or more are left blank. Rows above 6 are
                            // converted as radiation, the others as temperature.
                            if (dPH_Climate.dd[iMonth, iCol] < 999)
                            {
                                if (row < 6)
                                    o = SC_D.ConvertToIPifNecessary(dVal, UNITid.degreeCelsiusdif).ToString("#0.###");
                                else
                                    o = SC_D.ConvertToIPifNecessary(dVal, UNITid.W_Per_square_m_Radiation).ToString("#0.###");
                            }
                        }
                    }

                    }
                    else // user defined 
                    o = dPHCli.TRM[iRow, col - 2];
                }
            }
        }

        public override void YourTabSelected()
        {
            string s = SC_D.tr("Data");
            if (dPHCli.Selection.Val == 1)
                editTableVals.Caption = s + ": " + SC_D.tr("Standard Germany");
            else
                editTableVals.Caption = s + ": " +  dPHCli.Name.s;
            // Restarting output 1 also restarts output 2 through its generate handler.
            output_Component1.StartNew();
        }

        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            // Leaves 1.4 cm of the visible height for the frame. If nothing is left, no graph is
            // drawn.
            double dHW = output_Component1.getHeightVisibleCm() - 1.4;
            if (dHW > 0)
            {
                dPHCli.CreateOutputGraph(OutputPredefined, true, dHW);
            }
            // Chains the second graph after the first, so one StartNew refreshes both.
            output_Component2.StartNew();

        }

        private void output_Component2_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            double dHW = output_Component2.getHeightVisibleCm() - 1.4;
            if (dHW > 0)
            {
                dPHCli.CreateOutputGraph(OutputPredefined, false, dHW);
            }
        }
        private void editTableVals_onDataChanged(int indexData, object oData, int col)
        {
            // Data indices below 5 feed the first graph, so both are regenerated. Higher indices
            // only affect the second graph.
            if (indexData < 5) output_Component1.StartNew();
            else output_Component2.StartNew();
        }

        private void output_Component1_SizeChanged(object sender, System.EventArgs e)
        {
            output_Component1.StartNew();
        }

        private void editTableVals_OnAfterPaint(Graphics g)
        {
            //  solar radiation-------------------------
            Rectangle r;
            // Joins heading columns 13 to 15 into one cell for the shared label, then draws a
            // separator line one pixel left of it.
            editTableVals.ConnectColumns(g, 5, 13, 15, out r);

            g.DrawString(SC_D.tr("Solar radiation") + " " + SC_D.sUnit(UNITid.W_Per_square_m, true),
                    SC_EditTable.FontNormal, SC_EditTable.brushBlueText, r.X + editTableVals.dXTextBox, r.Y + editTableVals.dYTextBox);

            r.X--;
            g.DrawLine(SC_EditTable.penShadowColor, r.X, r.Y, r.X, r.Y + r.Height);
        }


        private void editTableVals_OnGetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr)
        {
            // Heading rows and the title column get no hint.
            if (row == 1 || row == 6) return;
            if (col > 1)
            {
                if (col > 13)
                {
                    // The last four columns use hints 229–232, except in rows 3–5. For example,
                    // col 15 gives 230.
                    if (row != 3 && row != 4 && row != 5) HintNr = 229 + col - 14;
                }
                else
                {
                    // Month columns number the hints by data row: row 2 gives 220 and row 8 gives
                    // 225.
                    HintNr = 220 + row - 2;
                    if (row > 6) HintNr = 224 + row - 7;
                }
            }
        }

        
    }
}
