/*
 * Edits a zone's summer ventilation values in a table, with a button on the day and night
 * air-change rows that opens a sub-dialog. setData must run first: it stores the zone, guarantees
 * each calculation list has an entry, binds the table and sets the labels. A button click records
 * day or night in DayNight and passes AfterEditedExtern as the callback, which writes the list
 * result back into the matching rate. DoDefault refreshes a static hint text that setData also
 * shows.
 */
using RS_Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;

namespace Building_3D
{
    public class FormPH_ZoneVentilationSummer : Form_BaseIntDialog
    {
        private d_Zone dz;
        dBuildingPart_PH bt;
        /// <summary>
        /// Static, so text built by DoDefault in one instance is shown by the next setData of any
        /// instance.
        /// </summary>
        public static string label1_Text = "";
        /// <summary>
        /// Set by the button click and read later by AfterEditedExtern, so it must be set before
        /// the dialog opens.
        /// </summary>
        bool DayNight = true;


        private System.ComponentModel.IContainer components = null;
        private EditTable editTable_SummerVent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;


        public FormPH_ZoneVentilationSummer()
        {
            InitializeComponent();
            Translate();

            HelpID = 1391;
            label1.Text = "";
        }

        public override void setData(object o)
        {
            dz = (d_Zone)o;
            set_Data(o, null);

            // An empty list gets one default entry so the sub-dialog always has an item to edit.
            if (dz.PH_Zone.ListPHCalcSummerVenDay.Count == 0) 
                dz.PH_Zone.ListPHCalcSummerVenDay.Add(new dPH_CalcSummerVent ());

            if (dz.PH_Zone.ListPHCalcSummerVenNight.Count == 0) 
                dz.PH_Zone.ListPHCalcSummerVenNight.Add(new dPH_CalcSummerVent());


            // Building part index 0 supplies the data for the label visibility check.
            bt = dz.pVar.PH_Variant.getPH_BuildingType(0);
            editTable_SummerVent.setData_ArraycBasic_AddFirstColumn(
                dz.PH_Zone.getObjectsArray(Num_GetObjects._24_dPH_EditZoneVentilationSummer_Object), 1);

            label1.Text = label1_Text;

            SetLabels23Visible();
        }

        private void editTable_SummerVent_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            // Only column 2 of the natural summer rate and the night ventilation rate rows shows a
            // button.
            ButtonAction = (col == 2 && (oData == dz.PH_Zone.AirChangeRateByNatural_Summer1 ||
                            oData == dz.PH_Zone.CorrespondingAirChangeRateNightVentilation2));
        }

        private void editTable_SummerVent_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            // Holds floor area times clear room height, the zone volume, e.g. 50 × 2.5 = 125; it
            // stays 0 if either value is not OK.
            double FloorArea_m2 = 0;
            if(dz.FloorArea.isOK() && dz.PH_Zone.ClearRoomHeight.isOK())
            {
                FloorArea_m2 = dz.FloorArea.ActValue() * dz.PH_Zone.ClearRoomHeight.ActValue();
            }

            // A volume under 1e-07 counts as undefined, so an error is shown and no dialog opens.
            if (FloorArea_m2 < 1e-07)
                SC_D.ShowMessage("Zone volume not defined", BranoRia.entext._5_Input_, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                DayNight = true;
                ListPH_CalcSummerVen lData;
                if (oData == dz.PH_Zone.AirChangeRateByNatural_Summer1)
                    lData = dz.PH_Zone.ListPHCalcSummerVenDay;
                else
                {
                    lData = dz.PH_Zone.ListPHCalcSummerVenNight;
                    DayNight = false;
                }

                Form_Edit_NameAndData dlg = new Form_Edit_NameAndData(dz.PH_Zone, FloorArea_m2, DayNight, AfterEditedExtern);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the list's val into the day or night rate, formatted to at most four decimals,
        /// then redraws the table.
        /// </summary>
        private void AfterEditedExtern()
        {
            if(DayNight)
                dz.PH_Zone.AirChangeRateByNatural_Summer1.setValue_SI(
                    dz.PH_Zone.ListPHCalcSummerVenDay.val, "#0.####");
            else
                dz.PH_Zone.CorrespondingAirChangeRateNightVentilation2.setValue_SI(
                    dz.PH_Zone.ListPHCalcSummerVenNight.val, "#0.####");

            editTable_SummerVent.UpdateData();
        }

        private void SetLabels23Visible()
        {
            // The hint labels show only when the criteria value is 1 and the humidity recovery
            // value is neither 1 nor 4.
            bool coVisible = bt.pVar.PH_Variant.CertificateCriteria_PH.Val == 1 && bt.SummerHRVHumidityRecovery.Val != 1 && bt.SummerHRVHumidityRecovery.Val != 4;
            label2.Visible = coVisible; label3.Visible = coVisible;
        }

        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            // Cleared first, so the hint stays empty unless this is a reset and mechanical summer
            // ventilation is not OK.
            label1_Text = "";
            base.DoDefault(BaseDialogDefault);

            if (BaseDialogDefault == Num_BaseDialogDefault._0_Reset)
            {
                if (dz.PH_Zone.MechanicalVentilation_Summer3.OK == false)
                {
                    double values = bt.phpp_case.AverageAirChangeRate_1_h;
                    label1_Text = "[ " + SC_D.tr("calculated") + ": " + values.ToString("#0.####") + " ]";
                }
            }

            label1.Text = label1_Text;
        }

        private void editTable_SummerVent_onDataChanged(int indexData, object oData, int col)
        {
            // Only a change to data item 2 can alter the label visibility, so other changes skip
            // the check.
            if (indexData == 2)
                SetLabels23Visible();
        }

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.editTable_SummerVent = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editTable_SummerVent
            // 
            this.editTable_SummerVent.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_SummerVent.AdjustHeightToCount = true;
            this.editTable_SummerVent.Always_SelectedRow = false;
            this.editTable_SummerVent.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_SummerVent.Button_Copy = false;
            this.editTable_SummerVent.Button_Delete = false;
            this.editTable_SummerVent.Button_Insert = false;
            this.editTable_SummerVent.Button_New = false;
            this.editTable_SummerVent.Caption = "Summer ventilation";
            this.editTable_SummerVent.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_SummerVent.Column_Width = new int[] {
        295,
        240};
            this.editTable_SummerVent.ComboBox_toolStrip = false;
            this.editTable_SummerVent.Count_Columns = 2;
            this.editTable_SummerVent.Count_Rows = 10;
            this.editTable_SummerVent.FirstColumn_Numbers = false;
            this.editTable_SummerVent.Fit_CountRows_ToHeight = false;
            this.editTable_SummerVent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_SummerVent.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_SummerVent.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_SummerVent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_SummerVent.Height_Heading = 0;
            this.editTable_SummerVent.Label_toolStrip = false;
            this.editTable_SummerVent.Location = new System.Drawing.Point(13, 1);
            this.editTable_SummerVent.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_SummerVent.MaxLength_EditString = 100;
            this.editTable_SummerVent.MoveRow_UpDown = false;
            this.editTable_SummerVent.Name = "editTable_SummerVent";
            this.editTable_SummerVent.Notify_Changes = true;
            this.editTable_SummerVent.ScrollBar_Always = false;
            this.editTable_SummerVent.Size = new System.Drawing.Size(539, 267);
            this.editTable_SummerVent.TabIndex = 21;
            this.editTable_SummerVent.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_SummerVent.Tool_Strip = false;
            this.editTable_SummerVent.Translate_Caption = true;
            this.editTable_SummerVent.Translate_ColumnTitles = false;
            this.editTable_SummerVent.Width_Design = 539;
            this.editTable_SummerVent.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_SummerVent_OnGetInfoButton);
            this.editTable_SummerVent.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_SummerVent_OnButtonClicked);
            this.editTable_SummerVent.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_SummerVent_onDataChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(555, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 22;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(555, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(355, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "Controlled bypass is only regarded in PHIUS+ certificate criteria. ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label3.Location = new System.Drawing.Point(556, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(465, 15);
            this.label3.TabIndex = 24;
            this.label3.Text = "No HRV/humidity recovery is used for summer ventilation in default certificate cr" +
    "iteria.";
            // 
            // FormPH_ZoneVentilationSummer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1043, 288);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.editTable_SummerVent);
            this.Name = "FormPH_ZoneVentilationSummer";
            this.Controls.SetChildIndex(this.editTable_SummerVent, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
