/*
 * Edits the air-flow settings of one component in a dialog page. setData caches the component and
 * its AirFlow object, decides whether air flow can apply at all, fills the checkbox and the three
 * combo boxes, and then calls setEdits. setEdits shows, hides, resizes and stacks the panels and
 * tables according to the component's Art value and the air-flow Type and FanType values.
 * EditorChangedData re-runs setEdits after each edit, and for a performance-table edit it
 * regenerates the fan diagram. The coReactDataChange flag keeps the checkbox handler quiet while
 * setData loads values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RS_Forms;
using BranoRia;
using MelmeLio;
using TallaNia;
using RS_Output;

namespace Building_3D
{
    public class Form_Surface_AirFlow : Form_BaseIntDialog
    {
        /// <summary>
        /// Component being edited, assigned in setData; getObjectsCopyFromTo uses it when it is
        /// passed null.
        /// </summary>
        public d_Component dC;

        #region Locals
        /// <summary>
        /// Cached dC.AirFlow from setData; the methods read both this and dC.AirFlow, so they must
        /// stay the same object.
        /// </summary>
        private d_Component_AirFlow dAF;
        /// <summary>
        /// Height of panel1 after InitializeComponent, kept so setEdits can shrink it to a third
        /// and later restore it; a height of 95 becomes 31 by integer division.
        /// </summary>
        private int heightPanel1;
        #endregion

        #region  Control Events
        //------------------------
        public Form_Surface_AirFlow()
        //------------------------
        {
            InitializeComponent();
            Translate();
            HelpID = 1385;

            heightPanel1 = panel1.Height;

            // Sets the three performance titles, matching Count_Columns 3, translated here with
            // units appended; "~" joins title and unit as in the designer titles.
            editTable_Performance.setColumnTitle(false, new string[] {
                SC_D.tr("Nr."),
                SC_D.tr("Pressure drop") + "~" + SC_D.sUnit(UNITid.PressureUnit_Pa, true),
                SC_D.tr("Flow") + "~" + SC_D.sUnit(UNITid.FlowUnit_PICMINUTE, true) });
        }

        /// <summary>
        /// False while setData fills the controls, so the CheckedChanged handler does not call
        /// setTabs; it stays false after setData's early return.
        /// </summary>
        bool coReactDataChange = false;

        //-------------------------------------
        public override void setData(Object o)
        //-------------------------------------
        {
            coReactDataChange = false;
            dC = (d_Component)o;
            dAF = dC.AirFlow;

            // The base-class load runs before the relevance test, so it happens even when air flow
            // cannot apply.
            set_Data(o, null);

            // Air flow cannot apply here, so the checkbox is cleared and the editors and diagram
            // are hidden; the combos and tables are left unloaded.
            if (!dAF.canBeAirFlowRelevant())
            {
                linkedCheckBox_Relevant.setData(false);
                panel2.Visible = false;
                panel4.Visible = false;
                return;
            }

            // mustBeChecked forces the box on whatever the stored Relevant value is.
            if (dC.AirFlow.mustBeChecked())
                linkedCheckBox_Relevant.setData(true);
            else
                linkedCheckBox_Relevant.setData(dC.AirFlow.Relevant);

            // This writes to the model itself, not just to the display.
            if (!dC.Visual.Val)
                dC.HeightAboveGround.CI.Val = 6;

            linkedCheckBox_Relevant.Enabled = true;
            linkedComboBox1.setData(dAF.Type);
            linkedComboBox2.setData(dAF.FanType);
            linkedComboBox3.setData(dAF.FanDirection);

            // Must run after the combo boxes are loaded, because setEdits reads Type and FanType.
            setEdits();
            coReactDataChange = true;
        }

        //------------------------
        public void setEdits()
        //------------------------
        {
            // Same test setData uses for the checkbox, so a forced check also forces the editors
            // visible.
            bool bVisibleEdits = dC.AirFlow.Relevant.Val || dC.AirFlow.mustBeChecked();

            panel2.Visible = bVisibleEdits;

            if (bVisibleEdits)
            {
                // panel1 holds the Type combo and panel3, which holds the fan type and direction
                // combos; panel1 shows only when Art is 3 and panel3 only when Type is 10.
                panel1.Visible = (dC.Art.Val == 3);
                panel3.Visible = dAF.Type.Val == 10;

                if (dC.Art.Val == 3)  // fan selected
                {
                    // Full height shows the fan combos; a third leaves room only for the Type row.
                    if (dAF.Type.Val == 10)
                        panel1.Height = heightPanel1;
                    else
                        panel1.Height = heightPanel1 / 3;

                    editTable_Parameters.Top = panel1.Height + 1;
                }
                else
                {
                    editTable_Parameters.Top = 1;
                }

                // The performance table and diagram appear only when Type is 10 and FanType is 12;
                // the Top set here is replaced below once the parameter row count is known.
                if (dAF.Type.Val == 10 && dAF.FanType.Val == 12)
                {
                    editTable_Performance.Top = editTable_Parameters.Top + editTable_Parameters.Height;
                    editTable_Performance.setData_cBasicArrayList(dAF.ListFanPerformanceData, 4, 4);
                    editTable_Performance.Visible = true;
                    panel4.Visible = true;
                    output_Component1.Visible = true;
                }
                else
                {
                    panel4.Visible = false;
                    editTable_Performance.Visible = false;
                    output_Component1.Visible = false;
                }

                // Reloads the parameter rows for the current type, so the row count tested next
                // depends on the choices above.
                editTable_Parameters.setData_cBasic_getObjects(dAF, Num_GetObjects.go_AirFlow_AllParameters);

                // With no rows, the parameter table is hidden and the performance table moves up
                // into its place.
                if (editTable_Parameters.CountRowsData() == 0)
                {
                    editTable_Parameters.Visible = false;
                    editTable_Performance.Top = editTable_Parameters.Top;
                }
                else
                {
                    editTable_Parameters.Visible = true;
                    editTable_Performance.Top = editTable_Parameters.Top + editTable_Parameters.Height;
                }
            }
            else
                panel4.Visible = false;
        }

        //----------------------------------------------------------------------
        public override void EditorChangedData(Object sender, Object o)
        //----------------------------------------------------------------------
        {
            if (sender == linkedCheckBox_Relevant)
                setEdits();

            else if (sender == linkedComboBox1)
            {
                // A type change updates the hint numbers and the form's tabs before the layout is
                // rebuilt.
                dAF.setHintNrsAdd();
                setTabs();
                setEdits();
            }

            else if (sender == linkedComboBox2 || sender == linkedComboBox3)
            {
                setEdits();
            }

            else if (sender == editTable_Performance)
            {
                // Restarts and repaints the diagram so it shows the edited points, then reports
                // the edited row object.
                output_Component1.StartNew();
                output_Component1.Refresh();
                SC_D.DataChangedNotify(this, editTable_Performance.ActObject());
            }
        }

        //-------------------------
        private void setTabs()
        //-------------------------
        {
            // Asks the active form to show its active selection, which refreshes the tabs after
            // the type or relevance changes.
            SC_ProgData.ActForm.DoDefault(Num_BaseDialogDefault.bd_ShowActivSelected);
        }

        //-------------------------------------------------------------------------------------------
        private void linkedCheckBox_Relevant_CheckedChanged(object sender, EventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            // Ignores checkbox changes made by setData itself.
            if (coReactDataChange)
                setTabs();
        }
        #endregion

        //---------------------------------------------------------------------------------------------------------------------------------
        private void editTable_Performance_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        //---------------------------------------------------------------------------------------------------------------------------------
        {
            d_FanPerformanceData fpd = (d_FanPerformanceData)oData;

            // Column index 2 gets Pressure and every other column index gets Flow.
            if (col == 2)
                o = fpd.Pressure;
            else
                o = fpd.Flow;
        }
        //--------------------------------------------------------------------------
        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        // --------------------------------------------------------------------------
        {
            // Visible output height in cm less 1.4; at 10 cm the diagram gets 8.6, and at 1.4 cm
            // or less nothing is drawn.
            double dH = output_Component1.getHeightVisibleCm() - 1.4;

            if (dH > 0)
            {
                dAF.CreateOutputFanPerformanceDiagram(OutputPredefined, dH);
            }
        }

        private void output_Component1_SizeChanged(object sender, EventArgs e)
        {
            // Regenerates the output so the diagram is drawn for the new height.
            output_Component1.StartNew();
        }

        //--------------------------------------
        public override void getObjectsCopyFromTo(Object o)
        //--------------------------------------
        {
            d_Component dCpm = dC;
            // A non-null argument must be a d_Component; otherwise the form's own component is
            // used.
            if (o != null) dCpm = (d_Component)o;

            // Registers the component, then its air-flow basic and fan-performance groups, for
            // copying.
            listObjectsAssignData.add(dCpm);

            AddTo_listObjectsAssignData(dCpm.AirFlow, Num_GetObjects.go_AirFlow_Basic);
            AddTo_listObjectsAssignData(dCpm.AirFlow, Num_GetObjects.go_AirFlow_FanPerformanceData);
        }

        //---------------------------------------------------------------------------------------------------------------
        private void editTable_Parameters_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        //---------------------------------------------------------------------------------------------------------------
        {
            // Calculated exponent and coefficient rows are read-only, matched by reference to the
            // cached air-flow object's members.
            if( oData == dAF.FlowExponentCalculated || oData == dAF.FlowCoefficientCalculated )
                ReadOnly = true;
            else 
                ReadOnly = false;
        }
        #region Windows Form Designer generated code

        private MelmeLio.EditTable editTable_Parameters;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private TallaNia.LinkedComboBox linkedComboBox1;
        private System.Windows.Forms.Panel panel2;
        private TallaNia.LinkedCheckBox linkedCheckBox_Relevant;
        private System.Windows.Forms.Panel panel3;
        private TallaNia.LinkedComboBox linkedComboBox2;
        private System.Windows.Forms.Label label2;
        private MelmeLio.EditTable editTable_Performance;
        private System.Windows.Forms.Panel panel4;
        private RS_Output.Output_Component output_Component1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private TallaNia.LinkedComboBox linkedComboBox3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
		this.editTable_Parameters = new MelmeLio.EditTable();
		this.panel1 = new System.Windows.Forms.Panel();
		this.panel3 = new System.Windows.Forms.Panel();
		this.label4 = new System.Windows.Forms.Label();
		this.linkedComboBox3 = new TallaNia.LinkedComboBox();
		this.linkedComboBox2 = new TallaNia.LinkedComboBox();
		this.label2 = new System.Windows.Forms.Label();
		this.linkedComboBox1 = new TallaNia.LinkedComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.panel2 = new System.Windows.Forms.Panel();
		this.editTable_Performance = new MelmeLio.EditTable();
		this.linkedCheckBox_Relevant = new TallaNia.LinkedCheckBox();
		this.panel4 = new System.Windows.Forms.Panel();
		this.label3 = new System.Windows.Forms.Label();
		this.output_Component1 = new RS_Output.Output_Component();
		this.panel1.SuspendLayout();
		this.panel3.SuspendLayout();
		this.panel2.SuspendLayout();
		this.panel4.SuspendLayout();
		this.SuspendLayout();
		// 
		// editTable_Parameters
		// 
		this.editTable_Parameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
		this.editTable_Parameters.AdjustHeightToCount = false;
		this.editTable_Parameters.Always_SelectedRow = false;
		this.editTable_Parameters.BackColor = System.Drawing.SystemColors.Control;
		this.editTable_Parameters.Button_Copy = false;
		this.editTable_Parameters.Button_Delete = false;
		this.editTable_Parameters.Button_Insert = false;
		this.editTable_Parameters.Button_New = false;
		this.editTable_Parameters.Caption = "Air flow parameters";
		this.editTable_Parameters.Column_Titles = new string[] {
        "xx",
        "xx"};
		this.editTable_Parameters.Column_Width = new int[] {
        340,
        100};
		this.editTable_Parameters.ComboBox_toolStrip = false;
		this.editTable_Parameters.Count_Columns = 2;
		this.editTable_Parameters.Count_Rows = 11;
		this.editTable_Parameters.FirstColumn_Numbers = false;
		this.editTable_Parameters.Fit_CountRows_ToHeight = false;
		this.editTable_Parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.editTable_Parameters.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.editTable_Parameters.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.editTable_Parameters.ForeColor = System.Drawing.SystemColors.ControlText;
		this.editTable_Parameters.Height_Heading = 0;
		this.editTable_Parameters.Label_toolStrip = false;
		this.editTable_Parameters.Location = new System.Drawing.Point(7, 88);
		this.editTable_Parameters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		this.editTable_Parameters.MaxLength_EditString = 100;
		this.editTable_Parameters.MoveRow_UpDown = false;
		this.editTable_Parameters.Name = "editTable_Parameters";
		this.editTable_Parameters.Notify_Changes = true;
		this.editTable_Parameters.ScrollBar_Always = false;
		this.editTable_Parameters.Size = new System.Drawing.Size(444, 291);
		this.editTable_Parameters.TabIndex = 2;
		this.editTable_Parameters.TextPosition_HeadingCells = new int[] {
        1};
		this.editTable_Parameters.Tool_Strip = false;
		this.editTable_Parameters.Translate_Caption = true;
		this.editTable_Parameters.Translate_ColumnTitles = true;
		this.editTable_Parameters.Width_Design = 444;
		this.editTable_Parameters.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Parameters_OnGetInfoCell_ReadOnly);
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.panel3);
		this.panel1.Controls.Add(this.linkedComboBox1);
		this.panel1.Controls.Add(this.label1);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(465, 95);
		this.panel1.TabIndex = 3;
		// 
		// panel3
		// 
		this.panel3.Controls.Add(this.label4);
		this.panel3.Controls.Add(this.linkedComboBox3);
		this.panel3.Controls.Add(this.linkedComboBox2);
		this.panel3.Controls.Add(this.label2);
		this.panel3.Location = new System.Drawing.Point(0, 30);
		this.panel3.Name = "panel3";
		this.panel3.Size = new System.Drawing.Size(462, 60);
		this.panel3.TabIndex = 6;
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(8, 35);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(56, 15);
		this.label4.TabIndex = 3;
		this.label4.Text = "Direction";
		// 
		// linkedComboBox3
		// 
		this.linkedComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.linkedComboBox3.FormattingEnabled = true;
		this.linkedComboBox3.Items_Dynamical = true;
		this.linkedComboBox3.LabelAssociated = this.label4;
		this.linkedComboBox3.Location = new System.Drawing.Point(68, 32);
		this.linkedComboBox3.Name = "linkedComboBox3";
		this.linkedComboBox3.Notify_Changes = true;
		this.linkedComboBox3.Size = new System.Drawing.Size(384, 23);
		this.linkedComboBox3.TabIndex = 2;
		// 
		// linkedComboBox2
		// 
		this.linkedComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.linkedComboBox2.FormattingEnabled = true;
		this.linkedComboBox2.Items_Dynamical = true;
		this.linkedComboBox2.LabelAssociated = this.label2;
		this.linkedComboBox2.Location = new System.Drawing.Point(68, 5);
		this.linkedComboBox2.Name = "linkedComboBox2";
		this.linkedComboBox2.Notify_Changes = true;
		this.linkedComboBox2.Size = new System.Drawing.Size(384, 23);
		this.linkedComboBox2.TabIndex = 1;
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(9, 7);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(53, 15);
		this.label2.TabIndex = 0;
		this.label2.Text = "Fan type";
		// 
		// linkedComboBox1
		// 
		this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.linkedComboBox1.FormattingEnabled = true;
		this.linkedComboBox1.Items_Dynamical = true;
		this.linkedComboBox1.LabelAssociated = this.label1;
		this.linkedComboBox1.Location = new System.Drawing.Point(68, 5);
		this.linkedComboBox1.Name = "linkedComboBox1";
		this.linkedComboBox1.Notify_Changes = true;
		this.linkedComboBox1.Size = new System.Drawing.Size(384, 23);
		this.linkedComboBox1.TabIndex = 1;
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(28, 9);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(33, 15);
		this.label1.TabIndex = 0;
		this.label1.Text = "Type";
		// 
		// panel2
		// 
		this.panel2.Controls.Add(this.editTable_Performance);
		this.panel2.Controls.Add(this.panel1);
		this.panel2.Controls.Add(this.editTable_Parameters);
		this.panel2.Location = new System.Drawing.Point(0, 38);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(465, 557);
		this.panel2.TabIndex = 4;
		// 
		// editTable_Performance
		// 
		this.editTable_Performance.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
		this.editTable_Performance.AdjustHeightToCount = false;
		this.editTable_Performance.Always_SelectedRow = false;
		this.editTable_Performance.BackColor = System.Drawing.SystemColors.Control;
		this.editTable_Performance.Button_Copy = false;
		this.editTable_Performance.Button_Delete = false;
		this.editTable_Performance.Button_Insert = false;
		this.editTable_Performance.Button_New = false;
		this.editTable_Performance.Caption = "Performance data";
		this.editTable_Performance.Column_Titles = new string[] {
        "Nr.",
        "Pressure~[Pa]",
        "Flow~[m3]"};
		this.editTable_Performance.Column_Width = new int[] {
        40,
        200,
        200};
		this.editTable_Performance.ComboBox_toolStrip = false;
		this.editTable_Performance.Count_Columns = 3;
		this.editTable_Performance.Count_Rows = 4;
		this.editTable_Performance.FirstColumn_Numbers = true;
		this.editTable_Performance.Fit_CountRows_ToHeight = false;
		this.editTable_Performance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.editTable_Performance.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.editTable_Performance.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.editTable_Performance.ForeColor = System.Drawing.SystemColors.ControlText;
		this.editTable_Performance.Height_Heading = 36;
		this.editTable_Performance.Label_toolStrip = false;
		this.editTable_Performance.Location = new System.Drawing.Point(6, 390);
		this.editTable_Performance.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		this.editTable_Performance.MaxLength_EditString = 100;
		this.editTable_Performance.MoveRow_UpDown = false;
		this.editTable_Performance.Name = "editTable_Performance";
		this.editTable_Performance.Notify_Changes = false;
		this.editTable_Performance.ScrollBar_Always = false;
		this.editTable_Performance.Size = new System.Drawing.Size(444, 159);
		this.editTable_Performance.TabIndex = 4;
		this.editTable_Performance.TextPosition_HeadingCells = new int[] {
        1};
		this.editTable_Performance.Tool_Strip = false;
		this.editTable_Performance.Translate_Caption = true;
		this.editTable_Performance.Translate_ColumnTitles = false;
		this.editTable_Performance.Width_Design = 444;
		this.editTable_Performance.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Performance_OnGetInfoCell_Object);
		// 
		// linkedCheckBox_Relevant
		// 
		this.linkedCheckBox_Relevant.AutoSize = true;
		this.linkedCheckBox_Relevant.Location = new System.Drawing.Point(22, 13);
		this.linkedCheckBox_Relevant.Name = "linkedCheckBox_Relevant";
		this.linkedCheckBox_Relevant.Notify_Changes = true;
		this.linkedCheckBox_Relevant.Set_Text = true;
		this.linkedCheckBox_Relevant.Size = new System.Drawing.Size(133, 19);
		this.linkedCheckBox_Relevant.TabIndex = 5;
		this.linkedCheckBox_Relevant.Text = "Relevant for air flow";
		this.linkedCheckBox_Relevant.UseVisualStyleBackColor = true;
		this.linkedCheckBox_Relevant.CheckedChanged += new System.EventHandler(this.linkedCheckBox_Relevant_CheckedChanged);
		// 
		// panel4
		// 
		this.panel4.Controls.Add(this.label3);
		this.panel4.Controls.Add(this.output_Component1);
		this.panel4.Location = new System.Drawing.Point(474, 14);
		this.panel4.Name = "panel4";
		this.panel4.Size = new System.Drawing.Size(534, 583);
		this.panel4.TabIndex = 16;
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(7, 12);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(109, 15);
		this.label3.TabIndex = 13;
		this.label3.Text = "Fan characteristics";
		// 
		// output_Component1
		// 
		this.output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
		this.output_Component1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.output_Component1.ButtonOptions = true;
		this.output_Component1.ButtonSelectOutput = true;
		this.output_Component1.ExcellExport = true;
		this.output_Component1.Fixed_Scale = false;
		this.output_Component1.GroupExport = true;
		this.output_Component1.GroupOptions = true;
		this.output_Component1.GroupPrint = true;
		this.output_Component1.GroupView = true;
		this.output_Component1.GroupZoom = true;
		this.output_Component1.HorScrollBar = false;
		this.output_Component1.Left_Margin_Cm = 0D;
		this.output_Component1.Location = new System.Drawing.Point(2, 30);
		this.output_Component1.Name = "output_Component1";
		this.output_Component1.Pagination_Available = false;
		this.output_Component1.Paper_Width_Cm = 15D;
		this.output_Component1.Parent_Bkg_Color = true;
		this.output_Component1.Size = new System.Drawing.Size(520, 544);
		this.output_Component1.TabIndex = 12;
		this.output_Component1.ToolStrip = false;
		this.output_Component1.Top_Margin_Cm = 0.3D;
		this.output_Component1.VertScrollBar = false;
		this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
		this.output_Component1.SizeChanged += new System.EventHandler(this.output_Component1_SizeChanged);
		// 
		// Form_Surface_AirFlow
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.ClientSize = new System.Drawing.Size(1017, 607);
		this.Controls.Add(this.panel4);
		this.Controls.Add(this.linkedCheckBox_Relevant);
		this.Controls.Add(this.panel2);
		this.Name = "Form_Surface_AirFlow";
		this.Controls.SetChildIndex(this.panel2, 0);
		this.Controls.SetChildIndex(this.linkedCheckBox_Relevant, 0);
		this.Controls.SetChildIndex(this.panel4, 0);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.panel3.ResumeLayout(false);
		this.panel3.PerformLayout();
		this.panel2.ResumeLayout(false);
		this.panel4.ResumeLayout(false);
		this.panel4.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

        }
        #endregion
    }
}
