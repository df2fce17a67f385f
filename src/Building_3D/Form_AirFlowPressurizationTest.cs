/*
 * Dialog for a building's air-flow pressurization test. It binds the fan zone choice and a table
 * of extra inputs, runs the test calculation on a button click and shows the results as a table
 * and as a curve. setResults and the diagram handler both require ResDouble to hold more than six
 * values; below that, the result panel stays hidden and no curve is drawn. Both bg and baf are set
 * in setData, so that call must precede any calculation or redraw.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RS_Forms;
using BranoRia;
using MelmeLio;
using RS_Output;
using TallaNia;
using System.Drawing;

namespace Building_3D
{
    public class Form_AirFlowPressurizationTest : RS_Forms.Form_BaseIntDialog
    {
        private d_Building bg;
        private d_BuildingAirFlow baf;
        private MelmeLio.EditTable editTable1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private TallaNia.LinkedComboBox linkedComboBoxFanInZone;
        private MelmeLio.EditTable editTableResultsPT;
        private System.Windows.Forms.Panel panelGraph;
        private RS_Output.Output_Component output_Component1;
        private System.Windows.Forms.Label label3;
        private bool coOKcalc = false;
        private System.ComponentModel.IContainer components = null;

        public Form_AirFlowPressurizationTest()
        {
            InitializeComponent();
            Translate();

            HelpID = 11;
        }

        public override void setData(object o)
        {
            bg = (d_Building)o;
            baf = bg.BuildingAirFlow;

            base.set_Data(o, null);

            // Makes sure the combo box has a selected value before it is bound.
            baf.FanInZone_PT.SetFirstValueIfNotSet();
            linkedComboBoxFanInZone.setData(baf.FanInZone_PT);
            editTable1.setData_ArraycBasic_AddFirstColumn((object[])baf.getObjectsArray(Num_GetObjects.AirFlowPressurize), 1);
            setResults();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Recalculates the results, then refreshes the table and graph from them.
            bg.pVar.PressurizationTest_AirFlowPrecalculation(true, out coOKcalc);
            setResults();
        }

        private void setResults()
        {
            if (bg.BuildingAirFlow.ResDouble.CountVal() > 6)
            {
                // Each table row takes three consecutive entries: two strings for the label and
                // one double for the value. Seven rows therefore need entries 0 to 20.
                myArrayList resultsPT = bg.BuildingAirFlow.getResults();

                object[,] oRes = new object[7, 2];

                int iStart = 0;
                checked
                {
                    for (int i = 0; i < 7; i = i + 1)
                    {
                        oRes[i, 0] = (string)resultsPT[iStart] + " " + (string)resultsPT[iStart + 1];
                        // "#0.##" keeps at most two decimals and drops trailing zeros. For
                        // example, 3.14159 gives "3.14" and 2.0 gives "2".
                        oRes[i, 1] = ((double)resultsPT[iStart + 2]).ToString("#0.##");
                        iStart = iStart + 3;
                    }
                }

                editTableResultsPT.setData_ObjectArray(oRes);

                panelGraph.Visible = true;
                // The curve itself is built by output_Component1_OnGeneratePredefinedOutput.
                output_Component1.StartNew();

            }
            else
            {
                panelGraph.Visible = false;
            }
        }

        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            // The output component can request output before setData has run.
            if (bg == null) return;

            if (bg.BuildingAirFlow.ResDouble.CountVal() > 6)
            {
                // Twelve sample pressures in Pa. The last one, 60, also sets the default x-axis
                // end GrX.
                double[] AirPressure = new double[12] { 0, 0.01, 0.1, 0.5, 1, 5, 10, 20, 30, 40, 50, 60 };
                double[] AirFlow = new double[AirPressure.Length];
                
                int NoPc = AirPressure.Length;

                // ResDouble index 1 holds the flow coefficient C, index 2 the exponent n and index
                // 6 the volume Vn used to turn flow into ACH.
                double C_Value = bg.BuildingAirFlow.ResDouble.dVal(1);
                double C_ExpoNo = bg.BuildingAirFlow.ResDouble.dVal(2);

                double MiY = 0;
                double MaY = MiY;
                double RFa;
                double GrY;
                double RSa;
                double LMa = 2;
                double TMa = 0.5;
                double RMa = 0;
                double WDi = 15;
                double HBa = 0;
                double GrX = AirPressure[NoPc - 1];
                double DsY = 10;

                double HBuild = output_Component1.getHeightVisibleCm() - 1.4;

                double Vn = bg.BuildingAirFlow.ResDouble.dVal(6);

                checked
                {
                    if (SC_D.IPunits())
                    {
                        // In IP units the last sample point, the x-axis end and the y step are
                        // replaced with IP-specific values.
                        AirPressure[NoPc - 1] = SC_D.convert(UNITid.Pa, 0.01, TUnitSystem.IP);
                        GrX = 0.01;
                        DsY = 0.002;
                    }

                    for (int j = 0; j < NoPc; j = j + 1)
                    {
                        // Uses the power law C·p^n/Vn. For example, C=100, n=0.65, p=50 and Vn=500
                        // give 100·12.72/500 ≈ 2.54 ACH. At p=0 the result is 0 for any positive
                        // n.
                        AirFlow[j] = C_Value * Math.Pow(AirPressure[j], C_ExpoNo) / Vn;

                        // MaY ends as the largest flow and MiY stays 0; together they give the y
                        // range passed to Calc_Min_Max_dXY.
                        if (AirFlow[j] > MaY) MaY = AirFlow[j];
                    }

                    SC_Output.Calc_Min_Max_dXY(MiY, MaY, 5, UNITid.ACH, false, out RFa, out GrY, out RSa);

                    Output_Diagram OutputPredefDiagram = SC_Output.OP.NewDiagram(LMa, TMa, RMa, WDi, HBuild, HBa, GrX, DsY, RFa, GrY, RSa, UNITid.ACH, UNITid.Pa, true);

                    OutputPredefDiagram.YGlob = TMa;
                    OutputPredefDiagram.descrBottom = SC_D.tr("Pressure") + " " + SC_D.sUnit(UNITid.Pa, true);

                    OutputPredefDiagram.distTextBottom = 0.5;

                    OutputPredefDiagram.AddCurve(1, "", enumPen.Line, AirPressure, AirFlow);
                }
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

        private void InitializeComponent()
        {
            this.editTable1 = new MelmeLio.EditTable();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedComboBoxFanInZone = new TallaNia.LinkedComboBox();
            this.editTableResultsPT = new MelmeLio.EditTable();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.output_Component1 = new RS_Output.Output_Component();
            this.label3 = new System.Windows.Forms.Label();
            this.panelGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTable1
            // 
            this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable1.AdjustHeightToCount = false;
            this.editTable1.Always_SelectedRow = false;
            this.editTable1.BackColor = System.Drawing.SystemColors.Control;
            this.editTable1.Button_Copy = false;
            this.editTable1.Button_Delete = false;
            this.editTable1.Button_Insert = false;
            this.editTable1.Button_New = false;
            this.editTable1.Caption = "Additional data";
            this.editTable1.Column_Titles = new string[] { "Column1", "Column2" };
            this.editTable1.Column_Width = new int[] { 280, 85 };
            this.editTable1.ComboBox_toolStrip = false;
            this.editTable1.Count_Columns = 2;
            this.editTable1.Count_Rows = 5;
            this.editTable1.FirstColumn_Numbers = false;
            this.editTable1.Fit_CountRows_ToHeight = false;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 0;
            this.editTable1.Label_toolStrip = false;
            this.editTable1.Location = new System.Drawing.Point(19, 58);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.MoveRow_UpDown = false;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = true;
            this.editTable1.ScrollBar_Always = false;
            this.editTable1.Size = new System.Drawing.Size(369, 147);
            this.editTable1.TabIndex = 3;
            this.editTable1.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable1.Tool_Strip = false;
            this.editTable1.Translate_Caption = true;
            this.editTable1.Translate_ColumnTitles = false;
            this.editTable1.Width_Design = 369;
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Location = new System.Drawing.Point(399, 119);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(141, 29);
            this.button1.TabIndex = 4;
            this.button1.Text = "Pressurization test";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1_x";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkedComboBoxFanInZone
            // 
            this.linkedComboBoxFanInZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxFanInZone.FormattingEnabled = true;
            this.linkedComboBoxFanInZone.Items_Dynamical = true;
            this.linkedComboBoxFanInZone.LabelAssociated = this.label1;
            this.linkedComboBoxFanInZone.Location = new System.Drawing.Point(19, 29);
            this.linkedComboBoxFanInZone.Name = "linkedComboBoxFanInZone";
            this.linkedComboBoxFanInZone.Notify_Changes = true;
            this.linkedComboBoxFanInZone.Size = new System.Drawing.Size(370, 23);
            this.linkedComboBoxFanInZone.TabIndex = 5;
            // 
            // editTableResultsPT
            // 
            this.editTableResultsPT.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableResultsPT.AdjustHeightToCount = false;
            this.editTableResultsPT.Always_SelectedRow = false;
            this.editTableResultsPT.BackColor = System.Drawing.SystemColors.Control;
            this.editTableResultsPT.Button_Copy = false;
            this.editTableResultsPT.Button_Delete = false;
            this.editTableResultsPT.Button_Insert = false;
            this.editTableResultsPT.Button_New = false;
            this.editTableResultsPT.Caption = "Results";
            this.editTableResultsPT.Column_Titles = new string[] { "Column1", "Column2" };
            this.editTableResultsPT.Column_Width = new int[] { 280, 85 };
            this.editTableResultsPT.ComboBox_toolStrip = false;
            this.editTableResultsPT.Count_Columns = 2;
            this.editTableResultsPT.Count_Rows = 7;
            this.editTableResultsPT.FirstColumn_Numbers = false;
            this.editTableResultsPT.Fit_CountRows_ToHeight = false;
            this.editTableResultsPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableResultsPT.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableResultsPT.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableResultsPT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableResultsPT.Height_Heading = 0;
            this.editTableResultsPT.Label_toolStrip = false;
            this.editTableResultsPT.Location = new System.Drawing.Point(6, 50);
            this.editTableResultsPT.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableResultsPT.MaxLength_EditString = 100;
            this.editTableResultsPT.MoveRow_UpDown = false;
            this.editTableResultsPT.Name = "editTableResultsPT";
            this.editTableResultsPT.Notify_Changes = true;
            this.editTableResultsPT.ScrollBar_Always = false;
            this.editTableResultsPT.Size = new System.Drawing.Size(369, 195);
            this.editTableResultsPT.TabIndex = 7;
            this.editTableResultsPT.TextPosition_HeadingCells = new int[] { 1 };
            this.editTableResultsPT.Tool_Strip = false;
            this.editTableResultsPT.Translate_Caption = true;
            this.editTableResultsPT.Translate_ColumnTitles = false;
            this.editTableResultsPT.Width_Design = 369;
            // 
            // panelGraph
            // 
            this.panelGraph.Controls.Add(this.output_Component1);
            this.panelGraph.Controls.Add(this.editTableResultsPT);
            this.panelGraph.Controls.Add(this.label3);
            this.panelGraph.Location = new System.Drawing.Point(15, 219);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(975, 309);
            this.panelGraph.TabIndex = 16;
            // 
            // output_Component1
            // 
            this.output_Component1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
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
            this.output_Component1.Location = new System.Drawing.Point(380, 25);
            this.output_Component1.Name = "output_Component1";
            this.output_Component1.Pagination_Available = false;
            this.output_Component1.Paper_Width_Cm = 18D;
            this.output_Component1.Parent_Bkg_Color = true;
            this.output_Component1.Size = new System.Drawing.Size(586, 276);
            this.output_Component1.TabIndex = 12;
            this.output_Component1.ToolStrip = false;
            this.output_Component1.Top_Margin_Cm = 0.3D;
            this.output_Component1.VertScrollBar = false;
            this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(665, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "ACH [1/h]";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_AirFlowPressurizationTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1066, 533);
            this.Controls.Add(this.panelGraph);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedComboBoxFanInZone);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.editTable1);
            this.Name = "Form_AirFlowPressurizationTest";
            this.Controls.SetChildIndex(this.editTable1, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.linkedComboBoxFanInZone, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.panelGraph, 0);
            this.panelGraph.ResumeLayout(false);
            this.panelGraph.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
