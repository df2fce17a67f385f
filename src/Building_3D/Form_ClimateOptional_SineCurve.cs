/*
 * Edits the sine-curve climate settings of a d_Climate_Optional, with a curve-type combo, a
 * temperature and a relative-humidity table, a Constant checkbox for each, and one chart for each.
 * setData binds the combo and checkboxes to dco.SineCurve and then calls setAccordingType.
 * setAccordingType fills each table either from dco (user-defined) or from the scratch curve
 * dco_sc (presets), then restarts that table's chart. Combo and checkbox changes go back through
 * setAccordingType. Table edits only restart the matching chart. Each chart's generate callback
 * draws from dco.SineCurve once CanDraw is true.
 */
using System;
using System.Drawing;
using RS_Forms;
using MelmeLio;
using RS_Output;
using TallaNia;
using BranoRia;
using System.Windows.Forms;

namespace Building_3D
{
    public class Form_ClimateOptional_SineCurve : Form_BaseIntDialog
    {
        /// <summary>
        /// Scratch curve filled from the selected preset type. Preset values are shown from here,
        /// so switching presets never overwrites the user-defined values stored in dco.
        /// </summary>
        d_ClimateOptional_SineCurve dco_sc = new d_ClimateOptional_SineCurve(null);
        /// <summary>
        /// Bound by setData and read by every handler, so setAccordingType and the callbacks throw
        /// a NullReferenceException if they run before the first setData.
        /// </summary>
        d_Climate_Optional dco;
        /// <summary>
        /// Guards the chart callbacks. It stays false until setData has bound every control and
        /// laid out the tables.
        /// </summary>
        bool CanDraw = false;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private LinkedComboBox linkedComboBox_Type;
        private Label label1;
        private EditTable editTable_Temperature;
        private LinkedCheckBox linkedCheckBox_TConstant;
        private LinkedCheckBox linkedCheckBox_RHConstant;
        private EditTable editTable_RH;
        private Output_Component output_Component1;
        private Output_Component output_Component2;
        private System.ComponentModel.IContainer components = null;

        public Form_ClimateOptional_SineCurve()
        {
   
            InitializeComponent();
            Translate();
            HelpID = 36;

            output_Component1.coOrganizePositionOutputObjects = false;
            output_Component2.coOrganizePositionOutputObjects = false;
        }

        public override void setData(Object o)
        {
            // Cleared before rebinding so neither chart draws while the controls are being bound
            // to the new data.
            CanDraw = false;
            // The cast throws InvalidCastException unless o is a d_Climate_Optional.
            dco = (d_Climate_Optional)o;
            set_Data(o, null);

            linkedComboBox_Type.setData(dco.SineCurve.TypeSineCurve);
            linkedCheckBox_TConstant.setData(dco.SineCurve.ConstantTemperature);
            linkedCheckBox_RHConstant.setData(dco.SineCurve.ConstantRH);

            setAccordingType(true, true);
            // Drawing is enabled only after setAccordingType has refilled both tables.
            CanDraw = true;
        }

        /// <summary>
        /// coT and coRH choose which table and chart are rebuilt. For example, (true, false) leaves
        /// the RH table and output_Component2 untouched. A user-defined constant curve gives a
        /// one-row table; every other case gives three rows: mean, amplitude and peak date.
        /// </summary>
        public void setAccordingType(bool coT, bool coRH)
        {
            // For preset types, only the type is copied into the scratch object and its values are
            // derived from it. User-defined skips this, so dco_sc may then hold old values, but
            // none of them are shown.
            if (dco.SineCurve.TypeSineCurve.Val != (int)WUFIplus_SineType.User_defined)
            {
                // Only the type is copied into dco_sc, so dco itself is never changed by a preset.
                dco_sc.TypeSineCurve.Val = dco.SineCurve.TypeSineCurve.Val;
                dco_sc.setDataAccordingTypeSinCurve();
            }

            if (coT)
            {
                // Only user-defined curves offer the Constant option and edit dco directly.
                if (dco.SineCurve.TypeSineCurve.Val == (int)WUFIplus_SineType.User_defined)
                {
                    linkedCheckBox_TConstant.Visible = true;
                    // A constant curve has no amplitude or peak date, so the table gets only the
                    // mean row.
                    if (dco.SineCurve.ConstantTemperature.Val)
                        editTable_Temperature.setData_ArraycBasic_AddFirstColumn(new Object[] { dco.SineCurve.MeanTemperature }, 0);
                    else editTable_Temperature.setData_ArraycBasic_AddFirstColumn(new Object[] { dco.SineCurve.MeanTemperature, dco.SineCurve.AmplitudeTemperature, dco.SineCurve.MaxTemperatureDate }, 0);
                }
                else
                {
                    linkedCheckBox_TConstant.Visible = false;
                    // For presets the table shows dco_sc objects, so edits cannot reach dco. The
                    // read-only handler also blocks them.
                    editTable_Temperature.setData_ArraycBasic_AddFirstColumn(new Object[] { dco_sc.MeanTemperature, dco_sc.AmplitudeTemperature, dco_sc.MaxTemperatureDate }, 0);
                }
                editTable_Temperature.Refresh();
                output_Component1.StartNew();
            }

            if (coRH)
            {
                // Mirrors the temperature branch, using ConstantRH and the RH fields.
                if (dco.SineCurve.TypeSineCurve.Val == (int)WUFIplus_SineType.User_defined) 
                {
                    linkedCheckBox_RHConstant.Visible = true;
                    if (dco.SineCurve.ConstantRH.Val)
                        editTable_RH.setData_ArraycBasic_AddFirstColumn(new Object[] { dco.SineCurve.MeanRH }, 0);
                    else editTable_RH.setData_ArraycBasic_AddFirstColumn(new Object[] { dco.SineCurve.MeanRH, dco.SineCurve.AmplitudeRH, dco.SineCurve.MaxRHDate }, 0);
                }
                else
                {
                    linkedCheckBox_RHConstant.Visible = false;
                    // Same as the temperature preset case: the rows come from dco_sc, so dco's RH
                    // values stay as the user left them.
                    editTable_RH.setData_ArraycBasic_AddFirstColumn(new Object[] { dco_sc.MeanRH, dco_sc.AmplitudeRH, dco_sc.MaxRHDate }, 0);
                }
                editTable_RH.Refresh();
                // Restarting output_Component2 asks for a fresh RH chart; its callback only draws
                // once CanDraw is true.
                output_Component2.StartNew();
            }
            }

        /// <summary>
        /// The result ignores row and column, so a whole table is either editable or read-only,
        /// depending only on the current type.
        /// </summary>
        private void editTable_Temperature_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Shared by both tables, since the RH table's event is wired to this same handler.
            // Preset rows are read-only because they show dco_sc, not dco.
            ReadOnly = dco.SineCurve.TypeSineCurve.Val != (int)WUFIplus_SineType.User_defined;
        }

        private void linkedComboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            setAccordingType(true, true);
        }

        /// <summary>
        /// A Constant toggle rebuilds only its own table and chart.
        /// </summary>
        private void linkedCheckBox_TConstant_CheckedChanged(object sender, EventArgs e)
        {
            setAccordingType(true, false);
        }

        private void linkedCheckBox_RHConstant_CheckedChanged(object sender, EventArgs e)
        {
            setAccordingType(false, true);
        }

        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            if (CanDraw)
            {
                // The diagram's top sits 1 cm below the visible height of the output area.
                double YTop = output_Component1.getHeightVisibleCm() - 1;
                // The first argument picks the curve: true gives temperature, false gives relative
                // humidity (see the RH handler).
                dco.SineCurve.CreateDiagramTemp_WUFIplus(true, OutputPredefined, 12, YTop);
            }
        }

        private void output_Component2_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            if (CanDraw)
            {
                double YTop = output_Component2.getHeightVisibleCm() - 1;
                dco.SineCurve.CreateDiagramTemp_WUFIplus(false, OutputPredefined, 12, YTop);
            }
        }

        /// <summary>
        /// Only this table's chart is restarted. The type and Constant layout are unchanged, so the
        /// table is not rebuilt.
        /// </summary>
        private void editTable_Temperature_onDataChanged(int indexData, object oData, int col)
        {
            output_Component1.StartNew();
        }

        private void editTable_RH_onDataChanged(int indexData, object oData, int col)
        {
            output_Component2.StartNew();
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
        /// Each group box holds a 2-column by 3-row table, a Constant checkbox and a chart. The
        /// three rows match the longest array setAccordingType passes. Both tables' read-only
        /// events go to the temperature handler, and each table's data-changed event goes to its
        /// own chart.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            output_Component1 = new Output_Component();
            linkedCheckBox_TConstant = new LinkedCheckBox();
            editTable_Temperature = new EditTable();
            groupBox2 = new GroupBox();
            output_Component2 = new Output_Component();
            editTable_RH = new EditTable();
            linkedCheckBox_RHConstant = new LinkedCheckBox();
            linkedComboBox_Type = new LinkedComboBox();
            label1 = new Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(output_Component1);
            groupBox1.Controls.Add(linkedCheckBox_TConstant);
            groupBox1.Controls.Add(editTable_Temperature);
            groupBox1.Location = new Point(6, 32);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(796, 217);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Temperature";
            // 
            // output_Component1
            // 
            output_Component1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            output_Component1.BackColor = SystemColors.ButtonFace;
            output_Component1.ButtonOptions = true;
            output_Component1.ButtonSelectOutput = true;
            output_Component1.ExcellExport = true;
            output_Component1.Fixed_Scale = false;
            output_Component1.GroupExport = true;
            output_Component1.GroupOptions = true;
            output_Component1.GroupPrint = true;
            output_Component1.GroupView = true;
            output_Component1.GroupZoom = true;
            output_Component1.HorScrollBar = false;
            output_Component1.Left_Margin_Cm = 0D;
            output_Component1.Location = new Point(275, 9);
            output_Component1.Name = "output_Component1";
            output_Component1.Pagination_Available = false;
            output_Component1.Paper_Width_Cm = 14.2D;
            output_Component1.Parent_Bkg_Color = true;
            output_Component1.Size = new Size(518, 203);
            output_Component1.TabIndex = 2;
            output_Component1.ToolStrip = false;
            output_Component1.Top_Margin_Cm = 0D;
            output_Component1.VertScrollBar = false;
            output_Component1.OnGeneratePredefinedOutput += new Output_Component.GeneratePredefinedOutput(output_Component1_OnGeneratePredefinedOutput);
            // 
            // linkedCheckBox_TConstant
            // 
            linkedCheckBox_TConstant.AutoSize = true;
            linkedCheckBox_TConstant.Location = new Point(14, 25);
            linkedCheckBox_TConstant.Name = "linkedCheckBox_TConstant";
            linkedCheckBox_TConstant.Notify_Changes = true;
            linkedCheckBox_TConstant.Set_Text = false;
            linkedCheckBox_TConstant.Size = new Size(74, 19);
            linkedCheckBox_TConstant.TabIndex = 1;
            linkedCheckBox_TConstant.Text = "Constant";
            linkedCheckBox_TConstant.UseVisualStyleBackColor = true;
            linkedCheckBox_TConstant.CheckedChanged += new EventHandler(linkedCheckBox_TConstant_CheckedChanged);
            // 
            // editTable_Temperature
            // 
            editTable_Temperature.AccessibleRole = AccessibleRole.Dialog;
            editTable_Temperature.AdjustHeightToCount = false;
            editTable_Temperature.Always_SelectedRow = false;
            editTable_Temperature.BackColor = SystemColors.Control;
            editTable_Temperature.Button_Copy = false;
            editTable_Temperature.Button_Delete = false;
            editTable_Temperature.Button_Insert = false;
            editTable_Temperature.Button_New = false;
            editTable_Temperature.Caption = "Adjustments";
            editTable_Temperature.Column_Titles = new string[] { "xx", "xx" };
            editTable_Temperature.Column_Width = new int[] { 120, 130 };
            editTable_Temperature.ComboBox_toolStrip = false;
            editTable_Temperature.Count_Columns = 2;
            editTable_Temperature.Count_Rows = 3;
            editTable_Temperature.FirstColumn_Numbers = false;
            editTable_Temperature.Fit_CountRows_ToHeight = false;
            editTable_Temperature.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_Temperature.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_Temperature.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_Temperature.ForeColor = SystemColors.ControlText;
            editTable_Temperature.Height_Heading = 0;
            editTable_Temperature.Label_toolStrip = false;
            editTable_Temperature.Location = new Point(12, 48);
            editTable_Temperature.Margin = new Padding(2, 3, 2, 3);
            editTable_Temperature.MaxLength_EditString = 100;
            editTable_Temperature.MoveRow_UpDown = false;
            editTable_Temperature.Name = "editTable_Temperature";
            editTable_Temperature.Notify_Changes = true;
            editTable_Temperature.ScrollBar_Always = false;
            editTable_Temperature.Size = new Size(254, 99);
            editTable_Temperature.TabIndex = 0;
            editTable_Temperature.TextPosition_HeadingCells = new int[] { 1 };
            editTable_Temperature.Tool_Strip = false;
            editTable_Temperature.Translate_Caption = true;
            editTable_Temperature.Translate_ColumnTitles = false;
            editTable_Temperature.Width_Design = 254;
            editTable_Temperature.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(editTable_Temperature_OnGetInfoCell_ReadOnly);
            editTable_Temperature.onDataChanged += new EditTable.DataChanged(editTable_Temperature_onDataChanged);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(output_Component2);
            groupBox2.Controls.Add(editTable_RH);
            groupBox2.Controls.Add(linkedCheckBox_RHConstant);
            groupBox2.Location = new Point(6, 258);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(796, 215);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Relative humidity";
            // 
            // output_Component2
            // 
            output_Component2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            output_Component2.BackColor = SystemColors.ButtonFace;
            output_Component2.ButtonOptions = true;
            output_Component2.ButtonSelectOutput = true;
            output_Component2.ExcellExport = true;
            output_Component2.Fixed_Scale = false;
            output_Component2.GroupExport = true;
            output_Component2.GroupOptions = true;
            output_Component2.GroupPrint = true;
            output_Component2.GroupView = true;
            output_Component2.GroupZoom = true;
            output_Component2.HorScrollBar = false;
            output_Component2.Left_Margin_Cm = 0D;
            output_Component2.Location = new Point(268, 9);
            output_Component2.Name = "output_Component2";
            output_Component2.Pagination_Available = false;
            output_Component2.Paper_Width_Cm = 14.2D;
            output_Component2.Parent_Bkg_Color = true;
            output_Component2.Size = new Size(525, 203);
            output_Component2.TabIndex = 3;
            output_Component2.ToolStrip = false;
            output_Component2.Top_Margin_Cm = 0D;
            output_Component2.VertScrollBar = false;
            output_Component2.OnGeneratePredefinedOutput += new Output_Component.GeneratePredefinedOutput(output_Component2_OnGeneratePredefinedOutput);
            // 
            // editTable_RH
            // 
            editTable_RH.AccessibleRole = AccessibleRole.Dialog;
            editTable_RH.AdjustHeightToCount = false;
            editTable_RH.Always_SelectedRow = false;
            editTable_RH.BackColor = SystemColors.Control;
            editTable_RH.Button_Copy = false;
            editTable_RH.Button_Delete = false;
            editTable_RH.Button_Insert = false;
            editTable_RH.Button_New = false;
            editTable_RH.Caption = "Adjustments";
            editTable_RH.Column_Titles = new string[] { "xx", "xx" };
            editTable_RH.Column_Width = new int[] { 120, 130 };
            editTable_RH.ComboBox_toolStrip = false;
            editTable_RH.Count_Columns = 2;
            editTable_RH.Count_Rows = 3;
            editTable_RH.FirstColumn_Numbers = false;
            editTable_RH.Fit_CountRows_ToHeight = false;
            editTable_RH.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_RH.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_RH.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_RH.ForeColor = SystemColors.ControlText;
            editTable_RH.Height_Heading = 0;
            editTable_RH.Label_toolStrip = false;
            editTable_RH.Location = new Point(7, 58);
            editTable_RH.Margin = new Padding(2, 3, 2, 3);
            editTable_RH.MaxLength_EditString = 100;
            editTable_RH.MoveRow_UpDown = false;
            editTable_RH.Name = "editTable_RH";
            editTable_RH.Notify_Changes = true;
            editTable_RH.ScrollBar_Always = false;
            editTable_RH.Size = new Size(254, 99);
            editTable_RH.TabIndex = 2;
            editTable_RH.TextPosition_HeadingCells = new int[] { 1 };
            editTable_RH.Tool_Strip = false;
            editTable_RH.Translate_Caption = true;
            editTable_RH.Translate_ColumnTitles = false;
            editTable_RH.Width_Design = 254;
            editTable_RH.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(editTable_Temperature_OnGetInfoCell_ReadOnly);
            editTable_RH.onDataChanged += new EditTable.DataChanged(editTable_RH_onDataChanged);
            // 
            // linkedCheckBox_RHConstant
            // 
            linkedCheckBox_RHConstant.AutoSize = true;
            linkedCheckBox_RHConstant.Location = new Point(14, 35);
            linkedCheckBox_RHConstant.Name = "linkedCheckBox_RHConstant";
            linkedCheckBox_RHConstant.Notify_Changes = true;
            linkedCheckBox_RHConstant.Set_Text = false;
            linkedCheckBox_RHConstant.Size = new Size(74, 19);
            linkedCheckBox_RHConstant.TabIndex = 2;
            linkedCheckBox_RHConstant.Text = "Constant";
            linkedCheckBox_RHConstant.UseVisualStyleBackColor = true;
            linkedCheckBox_RHConstant.CheckedChanged += new EventHandler(linkedCheckBox_RHConstant_CheckedChanged);
            // 
            // linkedComboBox_Type
            // 
            linkedComboBox_Type.FormattingEnabled = true;
            linkedComboBox_Type.Items_Dynamical = true;
            linkedComboBox_Type.LabelAssociated = label1;
            linkedComboBox_Type.Location = new Point(229, 5);
            linkedComboBox_Type.Name = "linkedComboBox_Type";
            linkedComboBox_Type.Notify_Changes = true;
            linkedComboBox_Type.Size = new Size(361, 23);
            linkedComboBox_Type.TabIndex = 3;
            linkedComboBox_Type.SelectedIndexChanged += new EventHandler(linkedComboBox_Type_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(192, 7);
            label1.Name = "label1";
            label1.Size = new Size(32, 15);
            label1.TabIndex = 4;
            label1.Text = "xx_x";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Form_ClimateOptional_SineCurve
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            ClientSize = new Size(813, 479);
            Controls.Add(label1);
            Controls.Add(linkedComboBox_Type);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Name = "Form_ClimateOptional_SineCurve";
            Controls.SetChildIndex(groupBox2, 0);
            Controls.SetChildIndex(groupBox1, 0);
            Controls.SetChildIndex(linkedComboBox_Type, 0);
            Controls.SetChildIndex(label1, 0);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
