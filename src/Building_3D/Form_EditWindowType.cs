/*
 * Edits a window type through three table controls and a checkbox: a parameter table, a table of
 * incident-angle/SHGC pairs, and a frame table holding left, right, top and bottom values for each
 * frame parameter. The constructor fixes the layout for database mode versus project mode under
 * passive house scope. setData_ then binds a d_WindowType, and it must run before the tables ask
 * for cells, because most callbacks read dWT. The tables pull cell values and read-only states
 * through callbacks that depend on the flags set in setAccordingSHGCdetailedUdeatailed. Toggling
 * the checkbox, editing a frame cell or editing parameter index 2 reruns CalculateUdetailed and
 * repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using RS_Output;

namespace Building_3D
{
    public partial class Form_EditWindowType : Form_BaseIntDialog
    {
        /// <summary>
        /// Window type being edited; null until setData_ is called.
        /// </summary>
        private d_WindowType dWT;
        /// <summary>
        /// True when editing a database entry rather than a project window; it changes captions,
        /// row sets and read-only rules throughout.
        /// </summary>
        private bool coDataBase;

        public Form_EditWindowType(bool coDataBase)
        {
            this.coDataBase = coDataBase;

            InitializeComponent();

            Translate();
            HelpID = 108;

            labelInfo.Text = SC_D.tr("Shown Uw factor is related to standard window geometry. It will be calculated with component dimensions.");
            editTableSHGCdetailed.Column_Titles = SC_D.ssGener("#", "Incident~angle", false, "~[°]", "#", "SHGC", false, "~[ - ]", "#", " ");

            // In passive house project mode the SHGC table is hidden, column 0 of the parameter
            // table is fixed at 270 and the table is shrunk to fit, and the info label moves
            // beside it.
            if ((SC_ProgData.Scope_PassiveHouse()) && (!coDataBase))
            {
                editTableSHGCdetailed.Visible = false;

                editTable1.allowScaleColumnWidth = false;
                editTable1.setColumnWidth(0, 270, false);
                editTable1.Width = (int)editTable1.GetTableWidth(false) + 3;

                labelInfo.Top = editTable1.Top + editTableSHGCdetailed.TopHeading;
                labelInfo.Left = editTable1.Left + editTable1.Width + 0+ 1;
                Width = 2 * editTable_LRTBdata.Left + editTable_LRTBdata.Width;
             }

            if (coDataBase)
            {
                editTable_LRTBdata.Caption = editTable_LRTBdata.Caption + " (" + SC_D.tr("optional for WUFIplus, obligatory for passive house verification")  // 2.7.1
                    + ")";
            }
          }

        public void setData_(d_WindowType dWT)
        {
            this.dWT = dWT; 
            dWT.U_Value.Change_Name("Uw");      // 2.7.7               
            if (coDataBase)
            {
                dWT.UdetailedCalc.Change_Name("Uw/Frame factor detailed calculation (obligatory for passive house verification)");   //2.7.7
            }
 
            // In passive house project mode the checkbox is forced to checked and not bound to
            // UdetailedCalc, so it only shows that mode's fixed detailed calculation;
            // CalculateUdetailed and the read-only rules treat this mode as detailed even when
            // UdetailedCalc.Val is false.
            if ((SC_ProgData.Scope_PassiveHouse()) && (!coDataBase))
            {
                linkedCheckBoxUdetailed.setData(true);
                linkedCheckBoxUdetailed.Text = dWT.UdetailedCalc.Name_();
            }
            else linkedCheckBoxUdetailed.setData(dWT.UdetailedCalc);

            editTableSHGCdetailed.setData_cBasicArrayList(dWT.List_SHGC, 1, 0);

            // Runs the calculation before the parameter rows are rebuilt and repainted, so the
            // first paint shows current results.
            CalculateUdetailed();
            setAccordingSHGCdetailedUdeatailed();

        }

        public override void EditorChangedData(object sender, object o)
        { 
        }


        private void setAccordingSHGCdetailedUdeatailed()
        {
            coTableSHGCdetailed = true;                     // 2.7.1
            // Frame data is active in database mode, in passive house project mode, or whenever
            // the detailed calculation is switched on.
            coFrameDataVisible =                            // 2.7.1
                (dWT.UdetailedCalc.Val) ||                  // 2.7.1
                ((SC_ProgData.Scope_PassiveHouse()) && (!coDataBase)) ||
                (coDataBase); 


            // Row list for the parameter table, always starting with U value and frame factor. For
            // example, in WUFIplus scope with detailed calculation off it becomes U value, frame
            // factor, hemispherical SHGC, emissivity; with detailed calculation on, glazing U is
            // inserted at index 2.
            object[] a = { dWT.U_Value, dWT.FrameFactor };
            if (coDataBase)
            {
                SC_D.Enlarge_Array(ref a, dWT.PH_WindowType.U_Value_Glazing);
                SC_D.Enlarge_Array(ref a, dWT.sSHGChemispherical, dWT.g_Value,dWT.EmissivityMean);   //2.7.7
             }
            else if ((SC_ProgData.Scope_WUFIplus()) || (SC_ProgData.Scope_DIN4108_2()))   //2.7.6
            {
                if (dWT.UdetailedCalc.Val) 
                    SC_D.Enlarge_Array(ref a, dWT.PH_WindowType.U_Value_Glazing);
                SC_D.Enlarge_Array(ref a,  dWT.sSHGChemispherical, dWT.EmissivityMean);   //2.7.7
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                SC_D.Enlarge_Array(ref a,  dWT.PH_WindowType.U_Value_Glazing, dWT.g_Value);

            }

            editTable1.setData_ArraycBasic_AddFirstColumn(a, 1);

            // In database mode the note tracks the checkbox alone; otherwise it follows
            // coFrameDataVisible.
            if (coDataBase) labelInfo.Visible = dWT.UdetailedCalc.Val;
            else labelInfo.Visible = coFrameDataVisible;

            // Repaints both tables so their read-only states and the gray frame values reflect the
            // new flags.
            editTable_LRTBdata.Invalidate();
            editTable1.Invalidate();

            editTableSHGCdetailed.Visible = coTableSHGCdetailed;   // 9.4.3  2.7.1
        }

  
        private void linkedCheckBox_SHGCdetailed_CheckedChanged(object sender, EventArgs e)
        {
            CalculateUdetailed();
            setAccordingSHGCdetailedUdeatailed();
        }

        /// <summary>
        /// Column 1 shows the angle and the other column shows SHGC; a null row object leaves o
        /// unchanged.
        /// </summary>
        private void editTable2_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (oData != null)
            {
                d_SHGC_XY data = (d_SHGC_XY)oData;
                if (col == 1) o = data.Angle;
                else o = data.SHGC;
            }
        }

        private void editTable2_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = false;

            if (dWT.UdetailedCalc.Val)
            {
                if (coDataBase)
                {
                    ReadOnly = ((indexData == 0) && (col == 1));
                }
                else ReadOnly = true;
            }
        }


        /// <summary>
        /// Columns are 1-based here: column 1 shows the parameter name with its unit, and columns 2
        /// to 5 map to data indices 0 to 3 (left, right, top, bottom).
        /// </summary>
        private void editTable_LRTBdata_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (col == 1)
            {
                o = (dPH_WindowType.ParamName(indexData)) + " " + SC_D.sUnit(dPH_WindowType.UnitParam(indexData), true);
            }
            else o = dWT.PH_WindowType.LeftRightTopBottomData[indexData, col - 2];
        }

        /// <summary>
        /// When frame data is active, each empty side cell is shown in gray with the nearest valid
        /// value to its left in the same row. For example, with Left set, Right and Top invalid and
        /// Bottom set, Right and Top show Left's value, while Bottom keeps its own. Invalid cells
        /// that come before any valid value stay blank.
        /// </summary>
        private void editTable_LRTBdata_OnAfterPaint(Graphics g)  // 9.4.3
        {
            if (coFrameDataVisible)
            {
                TableCell tableCell;
                String_NV s = null;
                StringFormat fmt = new StringFormat();
                fmt.Alignment = StringAlignment.Near;
                fmt.LineAlignment = StringAlignment.Center;

                for (int row = 0; row < 4; row++)
                {
                    s = null;
                    for (int col = 0; col < 4; col++)
                    {
                        if (dWT.PH_WindowType.LeftRightTopBottomData[row, col].isOK()) s = dWT.PH_WindowType.LeftRightTopBottomData[row, col];
                        else
                        {
                            // alle nachfolgenden  Zelle schreiben   
                            if (s != null)
                            {
                                // Five cells per row; the +1 skips the specification column.
                                tableCell = (TableCell)editTable_LRTBdata.Cells[row * 5 + col + 1];
                                g.DrawString(s.s, SC_EditTable.FontNormal, Brushes.Gray, tableCell.rect, fmt);
                            }
                        }
                    }
                }
                fmt.Dispose();
            }
        }

        /// <summary>
        /// Both flags are set only in setAccordingSHGCdetailedUdeatailed and are false until
        /// setData_ runs.
        /// </summary>
        bool coTableSHGCdetailed;
        bool coFrameDataVisible;
          private void editTable_LRTBdata_onDataChanged(int indexData, object oData, int col)
        {
            // Refresh repaints at once, so the gray inherited values follow the edit before the
            // recalculation.
            editTable_LRTBdata.Refresh();
            CalculateUdetailed();
        }

        private void editTableSHGCdetailed_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = !coTableSHGCdetailed;
        }

        private void editTable_LRTBdata_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            if (coDataBase) ReadOnly = !dWT.UdetailedCalc.Val;
            else  ReadOnly = !coFrameDataVisible;
        }

        private void editTable1_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = false;

            // The first rows are locked under the same condition that makes CalculateUdetailed
            // run.
            if (row < 3)
            {
                if ((dWT.UdetailedCalc.Val) ||
                    ((SC_ProgData.Scope_PassiveHouse()) && (!coDataBase)))
                    ReadOnly = true;
            }
        }

        private void CalculateUdetailed()
        {
            // Runs only when the detailed calculation applies, either through the checkbox or
            // through passive house project mode. It then invalidates the parameter table so the
            // recalculated values are redrawn.
            if ((dWT.UdetailedCalc.Val)|| 
                ((SC_ProgData.Scope_PassiveHouse()) && (!coDataBase))) {
                dWT.CalcUvalueDetailed(null, 0, null, null, null, null, null);
                editTable1.Invalidate();
            }
        }

        private void editTable1_onDataChanged(int indexData, object oData, int col)
        {
            // Index 2 holds glazing U in every row layout that includes it. In WUFIplus scope
            // without detailed calculation, index 2 is hemispherical SHGC; there
            // CalculateUdetailed does nothing because its condition is false.
            if (indexData == 2)
            {
                CalculateUdetailed();
            }
        }

        private void editTable1_OnGetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr)
        {
            if ((row == 1) && (col == 2)) HintNr = 246; // 2.7.6
        }
    }
}
