/*
 * Shows a building part's additional parameters in one editable table, with a monthly
 * air-dehumidification table placed below it. setData takes the variant's first PH building part,
 * fills the parameter table from its objects and records the row indexes of a few special objects.
 * It then clears objects_. The cell callbacks use those indexes to swap in labels, switch the
 * exposition rows between editable wind coefficients and computed values, add calculator buttons
 * and set read-only state. Edits to certain rows redraw one table or the other, and selecting the
 * tab again reruns setData.
 */
using System.Windows.Forms;
using passive;
using RS_Forms;
using MelmeLio;
using BranoRia;

namespace Building_3D
{
    public class FormPH_MainAdditionalData : Form_BaseIntDialog
    {
        Universal_TreeNode utn;
        d_Variant pVar;
        dBuildingPart_PH bt;
        /// <summary>
        /// Row indexes found in setData; the three numbered exposition rows are taken to sit
        /// directly after the ExpositionVentilation_ row.
        /// </summary>
        int indexHumidityRatio, indexExpositionVentilation_, indexExpositionVentilation_1, indexExpositionVentilation_2
        , indexExpositionVentilation_3, indexNetAirVolumePressTest;
        dPH_Climate PHClimate;
        passive.c_passive phpp_case;

        EditTable editTable_Parameters, editTableMonthVals;
        /// <summary>
        /// Static, so every instance shares these calculator inputs and they keep their values
        /// between openings; setData refreshes their units each time.
        /// </summary>
        static String_NV Temperature_C = new String_NV("Air temperature", UNITid.tempDiff, 20, 6, -50, 50),
            dewPoint_C = new String_NV("Dew point", UNITid.tempDiff, 12, 6, -50, 50);
        /// <summary>
        /// Row labels for the monthly table; the constructor appends unit suffixes to them.
        /// </summary>
        string[] ssTablehumRatio = SC_D.tr(new string[] { "Ambient temperature", "Dew point", "Humidity ratio", "Potential dehumidification" });

        private System.ComponentModel.IContainer components = null;

        public FormPH_MainAdditionalData()
        {
            InitializeComponent();
            HelpID = 1403; // Additional parameters

            string unit_temp = " " + SC_D.sUnit(UNITid.tempDiff, true), unit_wrkg = " " + SC_D.sUnit(UNITid.iHumidityRatio, true);
            // Pass i=0 adds the temperature unit to "Ambient temperature" and the humidity-ratio
            // unit to "Humidity ratio"; pass i=1 does the same for "Dew point" and "Potential
            // dehumidification".
            for (int i = 0; i < 2; i++) { ssTablehumRatio[i] += unit_temp; ssTablehumRatio[i + 2] += unit_wrkg; }
        }

        public override void setData(object o)
        {
            Temperature_C.unitsChanged(); dewPoint_C.unitsChanged();

            this.utn = (Universal_TreeNode)o;
            pVar = utn.pVar;
            // Only the first building type of the variant is edited here.
            bt = (dBuildingPart_PH)pVar.PH_Variant.ListBuildingTypePH[0];

            base.set_Data(o, bt);
            phpp_case = bt.phpp_case;
            PHClimate = pVar.Climate.PH_Climate;

            editTable_Parameters.setData_ArraycBasic_AddFirstColumn(bt.getObjectsArray(Num_GetObjects.Value_UserData5), 1);

            // These indexes must be read from objects_ before the Clear below empties it.
            indexHumidityRatio = bt.objects_.IndexOf(bt.MaxHumidityRatio_Dehumidification_g_kg);
            indexExpositionVentilation_ = bt.objects_.IndexOf(bt.ExpositionVentilation_);
            indexExpositionVentilation_1 = indexExpositionVentilation_ + 1;
            indexExpositionVentilation_2 = indexExpositionVentilation_ + 2;
            indexExpositionVentilation_3 = indexExpositionVentilation_ + 3;
            indexNetAirVolumePressTest = bt.objects_.IndexOf(bt.NetAirVolumePressTest);
            bt.objects_.Clear();

            // Stacks the monthly table 5 pixels under the parameter table, whose height follows
            // its row count.
            editTableMonthVals.Left = editTable_Parameters.Left; editTableMonthVals.Top = editTable_Parameters.Top + editTable_Parameters.Height + 5;
        }
        public override void YourTabSelected() { setData(utn); }

        private void editTable_Parameters_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Replaces the DHW row label with one that includes the reference temperature of 60,
            // converted to IP units when needed.
            if (oData == bt.DHW_Consumption && col == 1)
                o = SC_D.tr("DHW consumption") + " (" + SC_D.ConvertToIPifNecessary(60, UNITid.tempDiff).ToString("0#.#")
                    + SC_D.sUnit(UNITid.tempDiff, false) + ") " + SC_D.tr("per person per day") + " " + SC_D.sUnit(UNITid.tapRecoveryEff, true);

            // In column 2 of the three exposition rows, wind mode shows the editable coefficients
            // e, f and shield factor. Other modes show a computed value for offset 0..2, with hint
            // number HintNrFirstFree + offset + 50.
            if ((indexData == indexExpositionVentilation_1 || indexData == indexExpositionVentilation_2 || indexData == indexExpositionVentilation_3) && col == 2)
            {
                if (bt.ExpositionVentilation_.Val == (int)en_Exposition_Ventilation_EVnatural.e_wind)
                {
                    if (indexData == indexExpositionVentilation_1) o = bt.WindProtectionCoefficient_e;
                    else if (indexData == indexExpositionVentilation_2) o = bt.WindProtectionCoefficient_f;
                    else o = bt.WindShieldFactor_Input;
                }
                else o = SC_D.BDD(bt.get_e_f_i(indexData - indexExpositionVentilation_1), bt.HintNrFirstFree + indexData - indexExpositionVentilation_1 + 50);
            }
            else if (oData is cOutputNameValuePH && col == 1) o = ((cOutputNameValuePH)oData).Name_Unit();
        }

        /// <summary>
        /// A button appears only in column 2 of the net air volume row or the humidity ratio row.
        /// </summary>
        private void editTable_Parameters_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            ButtonAction = indexData == indexNetAirVolumePressTest && col == 2;
            if (!ButtonAction) { ButtonAction = indexHumidityRatio == indexData && col == 2; }
        }

        private void editTable_Parameters_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            // The humidity calculator derives the ratio from the shared temperature and dew point.
            // The net air volume calculator refreshes the table through the callback when it
            // finishes.
            if (indexHumidityRatio == indexData)
                Form_CalculatorUniversal.HumidityRatioFromTemperatureDewPoint_Calculator(Temperature_C, dewPoint_C, bt.MaxHumidityRatio_Dehumidification_g_kg,
                    editTable_Parameters);
            else if (indexData == indexNetAirVolumePressTest)
                bt.Calculator_NetAirVolumePressTest.Execute(bt.NetAirVolumePressTest, new Procedure_NoParams(actualizeAfterClaculator));
        }

        private void actualizeAfterClaculator() { editTable_Parameters.UpdateData(); }

        private void editTable_Parameters_onDataChanged(int indexData, object oData, int col)
        {
            // A change to the exposition row alters what column 2 shows, so the whole parameter
            // table is redrawn. Row 4 of the monthly table depends on the maximum humidity ratio,
            // so that table is redrawn when it changes.
            if (indexData == indexNetAirVolumePressTest || oData == bt.DefInfiltration || indexData == indexExpositionVentilation_)
                editTable_Parameters.Invalidate();
            else if (indexHumidityRatio == indexData)
                editTableMonthVals.Invalidate();
        }

        private void editTableMonthVals_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Rows 1..4 use label index row-1, and column c shows month index c-2, so column 2 is
            // January. Rows 1 and 2 show temperature and dew point, row 3 the humidity ratio, and
            // row 4 the ratio limited by the dehumidification maximum.
            if (col == 1) o = ssTablehumRatio[row - 1];
            else
            {
                if (row < 3) o = SC_D.BDD(PHClimate.getsVal(row - 1, col - 2, phpp_case), PHClimate.HintNrFirstFree + row);
                else if (row == 3) o = SC_D.BDD(PHClimate.getsHumitityRatio(false, null, col - 2, phpp_case), PHClimate.HintNrFirstFree + row);
                else if (row == 4) o = SC_D.BDD(PHClimate.getsHumitityRatio(true, bt.MaxHumidityRatio_Dehumidification_g_kg, col - 2, phpp_case),
                    PHClimate.HintNrFirstFree + row);
            }
        }

        private void editTable_Parameters_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // These three rows are locked when the variant uses the PHIUS 2015 method or PHIUS
            // 2018 input.
            if (oData == bt.DefInfiltration || oData == bt.TypeOfValuesUsed_PH || oData == bt.SettingNumberOfOccupants_PH)
                ReadOnly = SC_ProgData.isPHIUS2015method(pVar) || SC_ProgData.isPHIUS2018input(pVar);
            else ReadOnly = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            editTable_Parameters = new EditTable();
            editTableMonthVals = new EditTable();
            SuspendLayout();
            // 
            // editTable_Parameters
            // 
            editTable_Parameters.AccessibleRole = AccessibleRole.Dialog;
            editTable_Parameters.AdjustHeightToCount = true;
            editTable_Parameters.Always_SelectedRow = false;
            editTable_Parameters.BackColor = System.Drawing.SystemColors.Control;
            editTable_Parameters.Button_Copy = false;
            editTable_Parameters.Button_Delete = false;
            editTable_Parameters.Button_Insert = false;
            editTable_Parameters.Button_New = false;
            editTable_Parameters.Caption = "Additional parameters";
            editTable_Parameters.Column_Titles = new string[] { "xx", "xx" };
            editTable_Parameters.Column_Width = new int[] { 380, 255 };
            editTable_Parameters.ComboBox_toolStrip = false;
            editTable_Parameters.Count_Columns = 2;
            editTable_Parameters.Count_Rows = 10;
            editTable_Parameters.FirstColumn_Numbers = false;
            editTable_Parameters.Fit_CountRows_ToHeight = false;
            editTable_Parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editTable_Parameters.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editTable_Parameters.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editTable_Parameters.ForeColor = System.Drawing.SystemColors.ControlText;
            editTable_Parameters.Height_Heading = 0;
            editTable_Parameters.Label_toolStrip = false;
            editTable_Parameters.Location = new System.Drawing.Point(6, 3);
            editTable_Parameters.Margin = new Padding(2, 3, 2, 3);
            editTable_Parameters.MaxLength_EditString = 100;
            editTable_Parameters.MoveRow_UpDown = false;
            editTable_Parameters.Name = "editTable_Parameters";
            editTable_Parameters.Notify_Changes = true;
            editTable_Parameters.ScrollBar_Always = false;
            editTable_Parameters.Size = new System.Drawing.Size(638, 267);
            editTable_Parameters.TabIndex = 18;
            editTable_Parameters.TextPosition_HeadingCells = new int[] { 1 };
            editTable_Parameters.Tool_Strip = false;
            editTable_Parameters.Translate_Caption = true;
            editTable_Parameters.Translate_ColumnTitles = false;
            editTable_Parameters.Width_Design = 638;
            editTable_Parameters.OnGetInfoCell_Object += editTable_Parameters_OnGetInfoCell_Object;
            editTable_Parameters.OnGetInfoCell_ReadOnly += editTable_Parameters_OnGetInfoCell_ReadOnly;
            editTable_Parameters.OnGetInfoButton += editTable_Parameters_OnGetInfoButton;
            editTable_Parameters.OnButtonClicked += editTable_Parameters_OnButtonClicked;
            editTable_Parameters.onDataChanged += editTable_Parameters_onDataChanged;
            // 
            // editTableMonthVals
            // 
            editTableMonthVals.AccessibleRole = AccessibleRole.Dialog;
            editTableMonthVals.AdjustHeightToCount = false;
            editTableMonthVals.Always_SelectedRow = false;
            editTableMonthVals.BackColor = System.Drawing.SystemColors.Control;
            editTableMonthVals.Button_Copy = false;
            editTableMonthVals.Button_Delete = false;
            editTableMonthVals.Button_Insert = false;
            editTableMonthVals.Button_New = false;
            editTableMonthVals.Caption = "Airdehumidification potential";
            editTableMonthVals.Column_Titles = new string[] { "Specification", "Jan.", "Feb.", "March", "April", "May", "June", "July", "Aug.", "Sept.", "Oct.", "Nov.", "Dec.", "Heating~W. 1", "Heating~W. 2", "Cooling~weather" };
            editTableMonthVals.Column_Width = new int[] { 200, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48 };
            editTableMonthVals.ComboBox_toolStrip = false;
            editTableMonthVals.Count_Columns = 13;
            editTableMonthVals.Count_Rows = 4;
            editTableMonthVals.FirstColumn_Numbers = false;
            editTableMonthVals.Fit_CountRows_ToHeight = false;
            editTableMonthVals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editTableMonthVals.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editTableMonthVals.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            editTableMonthVals.ForeColor = System.Drawing.SystemColors.ControlText;
            editTableMonthVals.Height_Heading = 28;
            editTableMonthVals.Label_toolStrip = false;
            editTableMonthVals.Location = new System.Drawing.Point(6, 276);
            editTableMonthVals.Margin = new Padding(2, 3, 2, 3);
            editTableMonthVals.MaxLength_EditString = 100;
            editTableMonthVals.MoveRow_UpDown = false;
            editTableMonthVals.Name = "editTableMonthVals";
            editTableMonthVals.Notify_Changes = true;
            editTableMonthVals.ScrollBar_Always = false;
            editTableMonthVals.Size = new System.Drawing.Size(779, 151);
            editTableMonthVals.TabIndex = 19;
            editTableMonthVals.TextPosition_HeadingCells = new int[] { 1 };
            editTableMonthVals.Tool_Strip = false;
            editTableMonthVals.Translate_Caption = true;
            editTableMonthVals.Translate_ColumnTitles = true;
            editTableMonthVals.Width_Design = 779;
            editTableMonthVals.OnGetInfoCell_Object += editTableMonthVals_OnGetInfoCell_Object;
            // 
            // FormPH_MainAdditionalData
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(953, 510);
            Controls.Add(editTableMonthVals);
            Controls.Add(editTable_Parameters);
            Name = "FormPH_MainAdditionalData";
            Controls.SetChildIndex(editTable_Parameters, 0);
            Controls.SetChildIndex(editTableMonthVals, 0);
            ResumeLayout(false);
        }
        #endregion
    }
}
