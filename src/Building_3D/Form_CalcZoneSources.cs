/*
 * Edits the list of emission sources for a zone load and shows, for each source, the specific and
 * total convective heat, radiant heat, moisture, CO2 and human activity in one EditTable. setData_
 * binds the load object and an optional zone. The table callbacks then supply cell values,
 * read-only flags and buttons. Each edit, database pick or area calculation recomputes the row's
 * sums and then the load's sums before the table redraws. After each paint, a two-level header and
 * a sum row beneath the total columns are drawn over the plain column titles.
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
    public class Form_CalcZoneSources: Form_BaseIntDialog
    {
        public Form_CalcZoneSources()
        {
            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            HelpID = 21;    // für F1
        }

        /// <summary>
        /// Must be called before the form is shown, because the paint and edit callbacks read LHMC
        /// without checking it; dz may be null, and then no zone defaults are applied.
        /// </summary>
        public void  setData_(d_Load_HeatMoistureCO2 LHMC,
                                d_Zone dz)
        {
            this.LHMC = LHMC;    
            this.dz   = dz; 

            if (dz != null) LHMC.ListEmisSourceTotal.setAreasIfNotDef(dz);

            editTableS.setData_cBasicArrayList(LHMC.ListEmisSourceTotal,0,0);

            editTableS.setColumnTitle(true, new string[]{"Nr.","Specification","Reference~unit"});
            // Column 3's title is set here from translated text and the area unit, replacing the
            // fixed designer title.
            editTableS.setColumnTitle(3, SC_D.tr("Count") + "~(" + SC_D.tr("persons or") + "~" + SC_D.sUnit(UNITid.m2) + ")", false);
        }

        d_Load_HeatMoistureCO2 LHMC;
        d_Zone                 dz;

        private EditTable editTableS;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Draws five specific/total column pairs; each call starts at an even heading-cell index
        /// and also covers the cell after it.
        /// </summary>
        private void editTable1_OnAfterPaint(Graphics g)
        {
            string sSpecific = SC_D.tr("specific");
            string sTotal    = SC_D.tr("total");

            PaintHeader(g,  4, "Heat convective",  SC_D.sUnit(UNITid.Qdot,  true), sSpecific, sTotal, LHMC.sumListHeatConvective.s);
            PaintHeader(g,  6, "Heat radiant",     SC_D.sUnit(UNITid.Qdot,  true), sSpecific, sTotal, LHMC.sumListHeatRadiant.s);
            PaintHeader(g,  8, "Moisture",         SC_D.sUnit(UNITid.Qdotdot, true), sSpecific, sTotal, LHMC.sumListMoisture.s);
            PaintHeader(g, 10, "CO2",              SC_D.sUnit(UNITid.Qdotdot, true), sSpecific, sTotal, LHMC.sumListCO2.s);
            PaintHeader(g, 12, "Human activity",   SC_D.sUnit(UNITid.W_m2_Activity, true), sSpecific, sTotal, LHMC.sumListHumanActivity.s);
        }

        /// <summary>
        /// The pair's heading is split at two thirds of its height: above, the title and unit span
        /// both cells; below, the "specific" and "total" labels get one cell each. For example, a
        /// 60-pixel heading gives yMid = yTop + 40.
        /// </summary>
        private void PaintHeader(Graphics g, int IndexColumn, string sTitle, string sUnit, string sSpecific, string sTotal, string sum)
        {
            TableCell tc1 = (TableCell)editTableS.CellsHeading[IndexColumn];
            TableCell tc2 = (TableCell)editTableS.CellsHeading[IndexColumn+1];

            int x1    = tc1.rect.Left;
            int x2    = tc2.rect.Left;
            int x3    = tc2.rect.Right;
            int yTop  = tc1.rect.Top;
            int yBott = tc1.rect.Bottom;
            int yMid  = yTop + 2*(yBott-yTop)/3;

            // The 1-pixel insets keep the existing grid lines visible around the filled area.
            g.FillRectangle(SC_EditTable.brushBackGroundReadOnly, x1+1, yTop+1, x3-x1-1, yMid-yTop-1);

            StringFormat sf  = new StringFormat(); 

            sf.Alignment     = StringAlignment.Center; 
            sf.LineAlignment = StringAlignment.Center; 

            RectangleF rectTitle = new RectangleF(x1, yTop, x3-x1, yMid-yTop);

            g.DrawString(SC_D.tr(sTitle) + "\n" + sUnit, Font, SC_EditTable.brushForeColor, rectTitle, sf);
            g.DrawLine(SC_EditTable.penShadowColor, x1, yMid, x3, yMid);

            g.DrawString(sSpecific,                     Font, SC_EditTable.brushForeColor, new RectangleF(x1, yMid, x2-x1, yBott-yMid), sf);
            g.DrawString(sTotal,                        Font, SC_EditTable.brushForeColor, new RectangleF(x2, yMid, x3-x2, yBott-yMid), sf);

            // The sum box sits directly below the last table row, under the total column only, and
            // is one row high.
            Rectangle rectSum     = new Rectangle(x2, editTableS.BottomTable, x3-x2, editTableS.HeightRows);
            g.DrawRectangle(SC_EditTable.penShadowColor, rectSum);
            g.DrawString(sum,                           Font, SC_EditTable.brushForeColor, rectSum, sf);

            string sum2 = "#S|";
            // Only the human-activity pair (heading index 12) gets the translated word "mean" in
            // place of the default label.
            if (IndexColumn == 12) sum2 = SC_D.tr("mean");

            C_Draw.DrawTextSpecial(x2-3, editTableS.BottomTable+3, sum2, 2, 0,
                SC_EditTable.FontNormal, SC_EditTable.FontSmall, SC_EditTable.FontGreek, SC_EditTable.FontGreekSmall, g);

            g.DrawLine(SC_EditTable.penShadowColor, x2, editTableS.BottomHeading, x2, editTableS.BottomTable);
            g.DrawLine(SC_EditTable.penShadowColor, x3, editTableS.BottomHeading, x3, editTableS.BottomTable);

            // The StringFormat is disposed only after it has served every DrawString call above.
            sf.Dispose();
        }

        /// <summary>
        /// Odd columns 5 to 13 return the per-unit values of the basic source, and even columns 6
        /// to 14 return the computed totals from the row object.
        /// </summary>
        private void editTableS_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            d_EmissionSourceBasicTotal EST =              (d_EmissionSourceBasicTotal)oData;
            d_EmissionSourceBasic      EB  = EST.EmissionBasic;

            switch (col)
            {
                case  2: o = EB.Name;         break;
                case  3: o = EB.ReferenceUnit;break;
                // A reference unit value of 1 shows the person count; any other value shows the
                // reference area.
                case  4: if (EB.ReferenceUnit.Val == 1) 
                                        o = EST.CountPersons; 
                         else           o = EST.ReferenceArea; 
                         break;
                case  5: o = EB.Heat_Convective;    break;
                case  6: o = EST.sumHeat_Convective; break;
                case  7: o = EB.Heat_Radiant;       break;
                case  8: o = EST.sumHeat_Radiant;  break;
                case  9: o = EB.Moisture;         break;
                case 10: o = EST.sumMoisture;    break;
                case 11: o = EB.CO2;            break;
                case 12: o = EST.sumCO2;       break;
                case 13: o = EB.HumanActivity;        break;
                case 14: o = EST.sumHumanActivity;    break;
             }
         }

        private void editTableS_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, 
                                                       object o, ref bool ReadOnly)
        {
            // The even total columns are computed values and so are never editable.
            ReadOnly = col==12 || col==10 || col==8 || col==6 || col==14;

            // The reference unit stays editable only while moisture, both heat values and CO2 are
            // all empty; human activity is not part of this check. The row comes from ActObject,
            // not from oData.
            if (col == 3) // Referenze unit
            {
                d_EmissionSourceBasicTotal EST = (d_EmissionSourceBasicTotal)editTableS.ActObject();
                if (EST != null)
                {
                    d_EmissionSourceBasic EB = EST.EmissionBasic;
                    bool bEmpty = EB.Moisture.s == "" &&
                                  EB.Heat_Convective.s == "" &&
                                  EB.Heat_Radiant.s == "" &&
                                  EB.CO2.s == "";
                    ReadOnly = ! bEmpty;
                }
            }
        }

        private void editTableS_OnGetInfoButton(int indexData, object oData, int row, int col, 
                                                object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            // Column 2 always gets a button, which opens the database selection. Column 4 gets one
            // only when the reference unit value is 2, and that button opens the area calculator.
            ButtonAction = col == 2;
            if (col == 4)
            {
                d_EmissionSourceBasicTotal EST = (d_EmissionSourceBasicTotal)editTableS.ActObject();
                if (EST != null)
                {
                    d_EmissionSourceBasic EB = EST.EmissionBasic;
                    ButtonAction = EB.ReferenceUnit.Val == 2;
                }
            }
        }

        private void editTableS_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            if (col == 4)
            {
                d_EmissionSourceBasicTotal EST = (d_EmissionSourceBasicTotal)editTableS.ActObject();
                if (EST != null)
                {
                    // The calculator works on the row's ReferenceArea and calls
                    // afterReferenceAreaCalculated when it is done, so the sums are refreshed.
                    EST.Calculator_ReferenceArea.Execute(EST.ReferenceArea, new Procedure_NoParams(afterReferenceAreaCalculated));
                }
            }
            else
            {
                // Reached for the column 2 button; database 4 is opened and SourceSelectedInDB
                // receives the choice.
                SC_ProgData.start_DB_Universal(4, false, SourceSelectedInDB);
            }
        }

        private void afterReferenceAreaCalculated()
        {
            d_EmissionSourceBasicTotal EST = (d_EmissionSourceBasicTotal)editTableS.ActObject();
            // The row's sums are recomputed before the load's sums, and the table then reloads its
            // data.
            EST.CalcSums();
            LHMC.CalcSums();
            editTableS.UpdateData();
        }

        private void SourceSelectedInDB(int nrDB, double dummy)
        {
            d_EmissionSourceBasicTotal EST = (d_EmissionSourceBasicTotal)editTableS.ActObject();
            if (EST != null)
            {
                // The zone's floor area is applied as the default area before the database values
                // are copied into the basic source. The load sums are recomputed even when no row
                // is selected.
                editTableS_OnAfterNewObjectCreated(false, 0, EST);
                d_EmissionSourceBasic EB = EST.EmissionBasic;
                SC_ProgData.listFormDBU[4].getWUFI_Data(EB);
                EST.CalcSums();
            }
            LHMC.CalcSums();
            editTableS.UpdateData();
        }

        private void Form_CalcZoneSources_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void editTableS_onDataChanged(int indexData, object oData, int col)
        {
            // Only the input columns (3 and the odd columns 5 to 13) trigger recalculation; edits
            // to other columns are ignored here.
            switch (col)
            {
                case  3:
                case  4:
                case  5:
                case  7:
                case  9:
                case  11:
                case 13:
                        d_EmissionSourceBasicTotal EST =  (d_EmissionSourceBasicTotal)oData;

                        if (col == 3)
                        {
                            // Changing the reference unit adjusts the basic source to it and
                            // applies the zone-area default again.
                            EST.EmissionBasic.AdjustToReferenceUnit();
                            editTableS_OnAfterNewObjectCreated(false, 0, EST);
                        }

                        EST.CalcSums();
                        LHMC.CalcSums();
                        editTableS.Refresh();
                        break;
             }
         }

        /// <summary>
        /// Shared handler for the New, Insert and Delete buttons (see the wiring in
        /// InitializeComponent), because each one changes the load totals.
        /// </summary>
        private void editTableS_OnAfterButtonInsertClicked(int indexData, object oData)
        {
            LHMC.CalcSums();
            editTableS.Refresh();
        }

        private void Form_CalcZoneSources_Load(object sender, EventArgs e)
        {
            // Turns off the focus drawing on the table when the form loads.
            editTableS.drawFocused = false;
        }

        private void editTableS_OnAfterNewObjectCreated(bool CopiedObject, int indexData, object oData)
        {
            if (dz != null)
            {
                d_EmissionSourceBasicTotal EST = (d_EmissionSourceBasicTotal)oData;
                // The zone's floor area becomes the reference area only when none is set yet and
                // the floor area is valid. Rows created without a zone keep an empty area.
                if (EST.ReferenceArea.s == "" && dz.FloorArea.isOK()) EST.ReferenceArea.setValue_SI(dz.FloorArea.ActValue());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns 5 to 14 get placeholder titles here because editTable1_OnAfterPaint paints over
        /// their headings; the shared insert handler is also wired to the New and Delete buttons.
        /// </summary>
        private void InitializeComponent()
        {
            editTableS = new EditTable();
            SuspendLayout();

            editTableS.AccessibleRole             = AccessibleRole.Dialog;
            editTableS.AdjustHeightToCount        = false;
            editTableS.Always_SelectedRow         = true;
            editTableS.BackColor                  = SystemColors.Control;
            editTableS.Button_Copy                = true;
            editTableS.Button_Delete              = true;
            editTableS.Button_Insert              = true;
            editTableS.Button_New                 = true;
            editTableS.Caption                    = "Loads";
            editTableS.Column_Titles              = new string[] { "Nr.", "Specification", "Reference~unit", "Count~units~(persons or~m2)",
                                                                   "H5_", "H_6", "Hr_7", "Hr_8", "M_9", "M_10", "C_11", "C_12", " C_13", "C_14", " " };
            editTableS.Column_Width               = new int[] { 25, 205, 70, 70, 65, 65, 65, 65, 65, 65, 65, 65, 65, 65, 100 };
            editTableS.ComboBox_toolStrip         = true;
            editTableS.Count_Columns              = 14;
            editTableS.Count_Rows                 = 10;
            editTableS.FirstColumn_Numbers        = true;
            editTableS.Fit_CountRows_ToHeight     = false;
            editTableS.Font                       = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            editTableS.Font_Caption               = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            editTableS.Font_RowTitle              = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            editTableS.ForeColor                  = SystemColors.ControlText;
            editTableS.Height_Heading             = 60;
            editTableS.Label_toolStrip            = true;
            editTableS.Location                   = new Point(12, 6);
            editTableS.Margin                     = new Padding(2, 3, 2, 3);
            editTableS.MaxLength_EditString       = 100;
            editTableS.Name                       = "editTableS";
            editTableS.Notify_Changes             = false;
            editTableS.ScrollBar_Always           = false;
            editTableS.Size                       = new Size(1124, 363);
            editTableS.TabIndex                   = 1;
            editTableS.TextPosition_HeadingCells  = new int[] { 1 };
            editTableS.Tool_Strip                 = true;
            editTableS.Translate_Caption          = true;
            editTableS.Translate_ColumnTitles     = false;
            editTableS.Width_Design               = 1124;

            editTableS.OnGetInfoCell_Object       += new EditTable.GetInfoCell(editTableS_OnGetInfoCell_Object);
            editTableS.OnGetInfoCell_ReadOnly     += new EditTable.GetInfoCellReadOnly(editTableS_OnGetInfoCell_ReadOnly);
            editTableS.OnGetInfoButton            += new EditTable.GetInfoButton(editTableS_OnGetInfoButton);
            editTableS.OnButtonClicked            += new EditTable.ButtonClicked(editTableS_OnButtonClicked);
            editTableS.onDataChanged              += new EditTable.DataChanged(editTableS_onDataChanged);
            editTableS.OnAfterButtonNewClicked    += new EditTable.AfterButtonNewClicked(editTableS_OnAfterButtonInsertClicked);
            editTableS.OnAfterNewObjectCreated    += new EditTable.AfterNewObjectCreated(editTableS_OnAfterNewObjectCreated);
            editTableS.OnAfterButtonInsertClicked += new EditTable.AfterButtonInsertClicked(editTableS_OnAfterButtonInsertClicked);
            editTableS.OnAfterButtonDeleteClicked += new EditTable.AfterButtonDeleteClicked(editTableS_OnAfterButtonInsertClicked);
            editTableS.OnAfterPaint               += new EditTable.AfterPaint(editTable1_OnAfterPaint);

            AutoScaleDimensions = new SizeF(7f, 15f);
            ClientSize          = new Size(1155, 378);
            Controls.Add(editTableS);
            Name                = "Form_CalcZoneSources";
            FormClosing        += new FormClosingEventHandler(Form_CalcZoneSources_FormClosing);
            Load               += new EventHandler(Form_CalcZoneSources_Load);
            Controls.SetChildIndex(editTableS, 0);
            ResumeLayout(false);
        }
    }
}
