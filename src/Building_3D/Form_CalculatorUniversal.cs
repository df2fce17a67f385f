/*
 * One dialog serves three small calculators, chosen by KindCalculator: pipe heat-loss coefficient,
 * thermal conductivity from R per inch, and humidity ratio from air and dew-point temperature. The
 * constructor unpacks the positional argument array in a different order for each kind. It shows
 * either the parameter table or the single text box through setDimension, and then runs Calc once.
 * Calc sets Result in SI units together with the two result labels. Edits call Calc again only
 * after the Shown handler sets coCanChange. When OK is pressed, Calc runs once more, and only a
 * valid result is written back to the target value, the editor is refreshed and the change is
 * reported through SC_ProgData.Data_Changed.
 */
using RS_Calculator;
using BranoRia;
using MelmeLio;
using RS_Forms;
using EvreNia;
using TallaNia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Building_3D
{
    public class Form_CalculatorUniversal : Form_BaseExtDialog
    {

    
        /// <summary>
        /// Picks the calculator. Every branch in the constructor, Calc, dataChanged and
        /// CopyBackChangedData depends on it.
        /// </summary>
        private KindCalculator kind;
        private object oTarget;
        private string sStatus;
        private string sErtext;
        private string sPrev;
        private passive.c_passive phpp_case;
        /// <summary>
        /// Always held in SI units. Values converted for display are only written to the labels.
        /// </summary>
        private double Result;
        private object[] ooOrig;
        /// <summary>
        /// A working copy of SC_ProgData.d.HeatLossPipeCalcData, so the table edits change the
        /// shared data only when CopyBackChangedData runs.
        /// </summary>
        private dPH_HeatLosspipe CopyHLC;
        /// <summary>
        /// The text-box value for the Lambda_R_Inch kind, holding R per inch as a string.
        /// </summary>
        private String_N LambdaRperInch = new String_N("");
        private String_NV Temperature_C;
        private String_NV dewPoint_C;

        private string sFormat = "#0.####";
        /// <summary>
        /// Set by Calc, and it decides whether OK may close the dialog and copy data back.
        /// </summary>
        private bool coOK = false;
        private object oEditor = null;
        /// <summary>
        /// Stays false until the form is shown, so edits made while the dialog is being built do
        /// not start Calc.
        /// </summary>
        private bool coCanChange = false;
        private EditTable editTable_Parameters;
        private Label labelTop;
        private Label labelBottom;

        private Label label_Data;
        private LinkedTextBox linkedTextBox1;
        private Label labelResult;
        private IContainer components = null;

        public Form_CalculatorUniversal(KindCalculator kind, params object[] oo)
        {
            this.InitializeComponent();
            this.kind = kind;
            this.ooOrig = oo;
            this.sStatus = SC_D.tr("Status") + ": ";
            this.HelpID = 20;
            // Argument order for the pipe kind: oo[0] is the case, oo[1] the target and oo[2] the
            // editor.
            if (kind == KindCalculator.HeatLossPerMeterPipe)
            {
                this.Text = SC_D.tr("Calculator: Pipe heat loss coefficient");
                this.labelTop.Text = SC_D.tr("Heat loss coefficient") + " " + SC_D.sUnit(UNITid.HeatLossPipe_W_mK, true) + ":";
                this.CopyHLC = new dPH_HeatLosspipe();
                this.phpp_case = (passive.c_passive)oo[0];
                this.oTarget = oo[1];
                this.oEditor = oo[2];
                // Starts from the shared calculation inputs, so the dialog opens with the values
                // last used.
                this.CopyHLC.Assign((object)SC_ProgData.d.HeatLossPipeCalcData);
                this.editTable_Parameters.setData_cBasic_getObjects((C_Basic)this.CopyHLC, Num_GetObjects.PH);
                this.setDimension(true);
            }
            else
            {
                // Argument order for the R-per-inch kind: oo[0] is the conductivity String_NV,
                // which is also the target, and oo[1] is the editor.
                if (kind == KindCalculator.Lambda_R_Inch)
                {
                    this.Text = SC_D.tr("Calculator: thermal conductivity <-> R/inch");
                    this.labelTop.Text = "[BTU/hr ft °F]:";
                    this.oTarget = oo[0];
                    this.oEditor = oo[1];
                    this.label_Data.Text = "[R per inch]:";
                    this.sFormat = "#0.#####";
                    String_NV Lambda = (String_NV)oo[0];
                    if (Lambda.OK)
                    {
                        double result;
                        // Conductivity in BTU/hr ft °F is turned into R per inch as 1/(12·λ). For
                        // example, 0.02 gives 1/0.24, shown as "4.16667". Values at or below 1E-06
                        // leave the box empty.
                        if (SC_D.Validate_Object(Lambda.s, out result) && result > 1E-06)
                        {
                            double num = 1.0 / (12.0 * result);
                            this.LambdaRperInch.s = num.ToString("#0.#####");
                        }
                    }
                    linkedTextBox1.setData((object)this.LambdaRperInch);
                    // The starting text is kept so dataChanged can tell whether the user edited
                    // it.
                    this.sPrev = this.LambdaRperInch.s;
                    this.setDimension(false);
                }
                else if (kind == KindCalculator.HumidityRatioFromDewPointTemperature)
                {
                    this.Text = SC_D.tr("Calculator: Humidity ratio from air and dew point temperature");
                    this.labelTop.Text = SC_D.tr("Humidity ratio") + " " + SC_D.sUnit(UNITid.HumidityRatioGrperKg, true) + ":";
                    this.sFormat = "#0.#####";
                    // Working copies, filled from oo[0] and oo[1], so the caller's values change
                    // only in CopyBackChangedData.
                    this.Temperature_C = new String_NV("Air temperature", UNITid.T_C, "", 6, -50.0, 50.0);
                    this.dewPoint_C = new String_NV("Dew point", UNITid.T_C, "", 6, -50.0, 50.0);
                    ((C_BaseData_N)this.Temperature_C).Assign(oo[0]);
                    ((C_BaseData_N)this.dewPoint_C).Assign(oo[1]);
                    // Argument order for the humidity kind: oo[2] is the target and oo[3] the
                    // editor.
                    this.oTarget = oo[2];
                    this.oEditor = oo[3];
                    this.editTable_Parameters.setData_ArraycBasic_AddFirstColumn(new object[2]
                    {
            (object) this.Temperature_C,
            (object) this.dewPoint_C
                    }, 0);
                    this.setDimension(true);
                }
            }
            this.Calc();
        }

        /// <summary>
        /// Sizes the form for table mode or text-box mode. num1 and num2 are the width and height
        /// that the border and title bar add beyond the client area.
        /// </summary>
        private void setDimension(bool coAccordingTable)
        {
            int num1 = this.Size.Width - this.ClientSize.Width;
            int num2 = this.Size.Height - this.ClientSize.Height;
            if (coAccordingTable)
            {
                this.label_Data.Visible = false;
                linkedTextBox1.Visible = false;
                // Gives the table the same margin on both sides.
                Width = checked(2 * ((Control)this.editTable_Parameters).Left + ((Control)this.editTable_Parameters).Width + num1);
                this.labelBottom.Top = checked(((Control)this.editTable_Parameters).Top + ((Control)this.editTable_Parameters).Height + 5);
                Height = checked(this.labelBottom.Top + this.labelBottom.Height + 6 + ((Control)this.panel1).Height + num2);
            }
            else
            {
                ((Control)this.editTable_Parameters).Visible = false;
                this.labelBottom.Top = checked(((Control)this.linkedTextBox1).Top + ((Control)this.linkedTextBox1).Height + 6);
                // The form is at least as wide as panel2 plus 25 px, or wider if the text box and
                // its margins need more room.
                Width = checked(Math.Max(((Control)this.panel2).Size.Width + 25, ((Control)this.linkedTextBox1).Left + ((Control)this.linkedTextBox1).Width + num1 + ((Control)this.editTable_Parameters).Left));
                // This final top places the status label 8 px under the text box.
                this.labelBottom.Top = checked(((Control)this.linkedTextBox1).Top + ((Control)this.linkedTextBox1).Height + 8);
                Height = checked(this.labelBottom.Top + this.labelBottom.Height + 6 + ((Control)this.panel1).Height + num2);
                this.label_Data.Visible = true;
                linkedTextBox1.Visible = true;
            }
        }
        /// <summary>
        /// Recomputes Result for the current kind and writes the result and status texts. coOK
        /// records success.
        /// </summary>
        public void Calc()
        {
            if (this.kind == KindCalculator.HeatLossPerMeterPipe)
            {
                // The copy computes the coefficient from the case. When it fails, sErtext holds
                // the reason shown in the status label.
                this.coOK = this.CopyHLC.CalcHeatLoss_W_mK(this.phpp_case, out this.Result, out this.sErtext);
                if (this.coOK)
                    this.setLabels(SC_D.ConvertToIPifNecessary(this.Result, UNITid.HeatLossPipe_W_mK).ToString("#0.###"), this.sStatus + "OK");
                else
                    this.setLabels("", this.sErtext);
            }
            else if (this.kind == KindCalculator.Lambda_R_Inch)
            {
                this.coOK = false;
                this.sErtext = "No valdid data";
                double result;
                // This is the inverse of the constructor's conversion, because 1/(12·R) gives λ
                // back. For example, R/inch 4 gives 1/48, shown as "0.02083". The 1E-06 floor
                // keeps zero and negative inputs from dividing.
                if (SC_D.Validate_Object(this.LambdaRperInch.s, out result))
                {
                    if (result > 1E-06)
                    {
                        result = 1.0 / (12.0 * result);
                        this.coOK = true;
                        // The shown value stays in BTU/hr ft °F. Result is scaled by the SI factor
                        // of the pipe heat-loss unit.
                        this.Result = SC_D.ConvertFactorToSIifIPUnits(UNITid.HeatLossPipe_W_mK) * result;
                        this.setLabels(result.ToString("#0.#####"), this.sStatus + "OK");
                    }
                    else
                        this.setLabels("", SC_D.tr(this.sErtext));
                }
                else
                    this.setLabels("", SC_D.tr(this.sErtext));
            }
            else if (this.kind == KindCalculator.HumidityRatioFromDewPointTemperature)
            {
                this.coOK = SC_D.isOK(out this.sErtext, this.Temperature_C, this.dewPoint_C);
                if (this.coOK)
                {
                    // A dew point that is not below the air temperature is rejected. Otherwise the
                    // ratio in kg/kg times 1000 gives g/kg, matching the label unit.
                    if (this.Temperature_C.Val > this.dewPoint_C.Val)
                        this.Result = SC_D.HumidityRatio_kg_kg(this.Temperature_C.Val, this.dewPoint_C.Val) * 1000.0;
                    else
                    {
                        this.sErtext = SC_D.tr("Dew point must be smaller than air temperature");
                        this.coOK = false;
                    }
                }
                if (this.coOK)
                    this.setLabels(SC_D.ConvertToIPifNecessary(this.Result, UNITid.HumidityRatioGrperKg).ToString("#0.#####"), this.sStatus + "OK");
                else
                    this.setLabels("", this.sErtext);
            }
        }

        private void setLabels(string sResult, string sBottom)
        {
            this.labelResult.Text = sResult;
            this.labelBottom.Text = sBottom;
        }

        private void editTable_Parameters2_onDataChanged(int indexData, object oData, int col)
        {
            // Ignored until Shown, see coCanChange.
            if (!this.coCanChange)
                return;
            this.Calc();
        }

        private void linkedTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (!this.coCanChange)
                return;
            this.Calc();
        }

        /// <summary>
        /// The humidity kind never sets flag, so for that kind it always reports no change.
        /// </summary>
        public override bool dataChanged(bool OKpressed)
        {
            bool flag = true;
            if (this.kind == KindCalculator.HeatLossPerMeterPipe)
                flag = this.CopyHLC.IdenticalAs((object)SC_ProgData.d.HeatLossPipeCalcData);
            else if (this.kind == KindCalculator.Lambda_R_Inch)
                flag = this.sPrev == this.LambdaRperInch.s;
            return !flag;
        }

        public override void CopyBackChangedData()
        {
            if (this.kind == KindCalculator.HeatLossPerMeterPipe)
                SC_ProgData.d.HeatLossPipeCalcData.Assign((object)this.CopyHLC);
            else if (this.kind == KindCalculator.HumidityRatioFromDewPointTemperature)
            {
                ((C_BaseData_N)(this.ooOrig[0] as String_NV)).Assign((object)this.Temperature_C);
                ((C_BaseData_N)(this.ooOrig[1] as String_NV)).Assign((object)this.dewPoint_C);
            }
            // For the R-per-inch kind, oTarget is the conductivity value that was passed in, so it
            // is overwritten with the result.
            if (this.oTarget is String_NV)
                (this.oTarget as String_NV).setValue_SI(this.Result, this.sFormat);
            // Refreshes a calling table, such as the parameter table of a parent pipe calculator,
            // so the new value is shown there.
            if (this.oEditor != null && this.oEditor is EditTable)
                (this.oEditor as EditTable).UpdateData();
            SC_ProgData.Data_Changed(this.oEditor, this.oTarget);
        }

        public override bool CanCloseAfterOKpressed(ref string ertext)
        {
            // Recalculates first so the check uses the latest input, not a possibly stale result.
            this.Calc();
            ertext = this.sErtext;
            if (this.coOK)
                this.CopyBackChangedData();
            return this.coOK;
        }

        private void editTable_Parameters2_OnGetInfoButton(
          int indexData,
          object oData,
          int row,
          int col,
          object o,
          ref bool ButtonAction,
          ref int ButtonWidth,
          ref string ButtonCaption)
        {
            ButtonAction = false;
            if (this.kind != KindCalculator.HeatLossPerMeterPipe)
                return;
            // Offers an "R/in" button only in the pipe calculator, at data row 2, column 2, and
            // only when IP units are active.
            ButtonAction = indexData == 2 && col == 2 && SC_D.IPunits();
            if (!ButtonAction)
                return;
            ButtonAction = true;
            ButtonCaption = "R/in";
            ButtonWidth = 38;
        }

        private void editTable_Parameters2_OnButtonClicked(
          int indexData,
          object oData,
          int row,
          int col,
          object o)
        {
            if (this.kind != KindCalculator.HeatLossPerMeterPipe)
                return;
            // Opens a nested R-per-inch calculator on that cell's value, with this table as
            // editor, so its result lands in the cell and the table refreshes.
            Form_CalculatorUniversal.LambdaRperInch_Calculator((String_NV)o, (object)this.editTable_Parameters);
        }

        private void Form_CalculatorUniversal_Shown(object sender, EventArgs e)
        {
            if (this.kind == KindCalculator.Lambda_R_Inch)
            {
                this.labelResult.Left = ((Control)this.linkedTextBox1).Left;
                this.labelTop.Left = checked(((Control)this.label_Data).Left + ((Control)this.label_Data).Width - this.labelTop.Width);
                this.labelBottom.Left = this.labelTop.Left;
            }
            else
                this.labelResult.Left = checked(((Control)this.labelTop).Left + this.labelTop.Width + 3);
            // Labels are positioned once the real sizes are known. Only then do edits start
            // recalculation.
            this.coCanChange = true;
        }

        /// <summary>
        /// Each static entry point packs its arguments in the order the constructor expects for
        /// that kind and shows the dialog modally.
        /// </summary>
        public static void HeatLossPerMeterPipe_Calculator(
          passive.c_passive phpp_case,
          object oTarget,
          object oEditor)
        {
            new Form_CalculatorUniversal(KindCalculator.HeatLossPerMeterPipe, (object)phpp_case, oTarget, oEditor).ShowDialog();
        }

        public static void LambdaRperInch_Calculator(
          String_NV Lambda,
          object oEditor)
        {
            new Form_CalculatorUniversal(KindCalculator.Lambda_R_Inch, (object)Lambda, oEditor).ShowDialog();
        }

        public static void HumidityRatioFromTemperatureDewPoint_Calculator(
          object Temperature_C,
          object dewPoint_C,
          object oTarget,
          object oEditor)
        {
            new Form_CalculatorUniversal(KindCalculator.HumidityRatioFromDewPointTemperature, Temperature_C, dewPoint_C, oTarget, oEditor).ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor changes titles and texts, and setDimension changes
        /// visibility and sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Parameters = new EditTable();
            this.labelTop = new Label();
            this.labelBottom = new Label();
            this.label_Data = new Label();
            linkedTextBox1 = new LinkedTextBox();
            this.labelResult = new Label();
            ((Control)this.panel1).SuspendLayout();
            ((Control)this.panel2).SuspendLayout();
            SuspendLayout();
            ((Control)this.panel1).Location = new System.Drawing.Point(0, 219);
            ((Control)this.panel1).Size = new Size(457, 54);
            ((Control)this.panel2).Location = new System.Drawing.Point(117, 0);
            ((Control)this.panel2).Size = new Size(336, 50);
            this.editTable_Parameters.AccessibleRole = AccessibleRole.Dialog;
            this.editTable_Parameters.AdjustHeightToCount = true;
            this.editTable_Parameters.Always_SelectedRow = false;
            this.editTable_Parameters.BackColor = SystemColors.Control;
            this.editTable_Parameters.Button_Copy = false;
            this.editTable_Parameters.Button_Delete = false;
            this.editTable_Parameters.Button_Insert = false;
            this.editTable_Parameters.Button_New = false;
            this.editTable_Parameters.Caption = "Input data";
            this.editTable_Parameters.Column_Titles = new string[2]
            {
        "xx",
        "xx"
            };
            this.editTable_Parameters.Column_Width = new int[2]
            {
        300,
        120
            };
            this.editTable_Parameters.ComboBox_toolStrip = false;
            this.editTable_Parameters.Count_Columns = 2;
            this.editTable_Parameters.Count_Rows = 5;
            this.editTable_Parameters.FirstColumn_Numbers = false;
            this.editTable_Parameters.Fit_CountRows_ToHeight = false;
            this.editTable_Parameters.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.editTable_Parameters.Font_Caption = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.editTable_Parameters.Font_RowTitle = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.editTable_Parameters.ForeColor = SystemColors.ControlText;
            this.editTable_Parameters.Height_Heading = 0;
            this.editTable_Parameters.Label_toolStrip = false;
            this.editTable_Parameters.Location = new System.Drawing.Point(12, 38);
            this.editTable_Parameters.Margin = new Padding(2, 3, 2, 3);
            this.editTable_Parameters.MaxLength_EditString = 100;
            this.editTable_Parameters.MoveRow_UpDown = false;
            this.editTable_Parameters.Name = "editTable_Parameters";
            this.editTable_Parameters.Notify_Changes = false;
            this.editTable_Parameters.ScrollBar_Always = false;
            this.editTable_Parameters.Size = new Size(424, 147);
            this.editTable_Parameters.TabIndex = 18;
            this.editTable_Parameters.TextPosition_HeadingCells = new int[1]
            {
        1
            };
            this.editTable_Parameters.Tool_Strip = false;
            this.editTable_Parameters.Translate_Caption = true;
            this.editTable_Parameters.Translate_ColumnTitles = false;
            this.editTable_Parameters.Width_Design = 424;
            this.editTable_Parameters.OnGetInfoButton += new EditTable.GetInfoButton(this.editTable_Parameters2_OnGetInfoButton);
            this.editTable_Parameters.OnButtonClicked += new EditTable.ButtonClicked(this.editTable_Parameters2_OnButtonClicked);
            this.editTable_Parameters.onDataChanged += new EditTable.DataChanged(this.editTable_Parameters2_onDataChanged);
            this.labelTop.AutoSize = true;
            this.labelTop.Location = new System.Drawing.Point(17, 16);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new Size(26, 15);
            this.labelTop.TabIndex = 19;
            this.labelTop.Text = "x_x";
            this.labelBottom.AutoSize = true;
            this.labelBottom.ForeColor = SystemColors.Highlight;
            this.labelBottom.Location = new System.Drawing.Point(18, 193);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new Size(26, 15);
            this.labelBottom.TabIndex = 20;
            this.labelBottom.Text = "x_x";
            this.label_Data.AutoSize = true;
            this.label_Data.Location = new System.Drawing.Point(79, 44);
            this.label_Data.Name = "label_Data";
            this.label_Data.Size = new Size(72, 15);
            this.label_Data.TabIndex = 10;
            this.label_Data.Text = "[R per inch]:";
            linkedTextBox1.LabelAssociated = (Label)null;
            linkedTextBox1.Location = new System.Drawing.Point(159, 39);
            linkedTextBox1.Name = "linkedTextBox1";
            linkedTextBox1.Notify_Changes = false;
            linkedTextBox1.Size = new Size(116, 21);
            linkedTextBox1.TabIndex = 7;
            linkedTextBox1.TextChanged += new EventHandler(this.linkedTextBox1_TextChanged);
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new System.Drawing.Point(332, 16);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new Size(26, 15);
            this.labelResult.TabIndex = 21;
            this.labelResult.Text = "x_x";
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            ClientSize = new Size(457, 273);
            this.Controls.Add((Control)this.labelResult);
            this.Controls.Add((Control)linkedTextBox1);
            this.Controls.Add((Control)this.label_Data);
            this.Controls.Add((Control)this.labelBottom);
            this.Controls.Add((Control)this.labelTop);
            this.Controls.Add((Control)this.editTable_Parameters);
            this.Name = "Form_CalculatorUniversal";
            this.Text = "Calculator: Pipe heat Loss coefficient";
            this.Shown += new EventHandler(this.Form_CalculatorUniversal_Shown);
            this.Controls.SetChildIndex((Control)this.panel1, 0);
            this.Controls.SetChildIndex((Control)this.editTable_Parameters, 0);
            this.Controls.SetChildIndex((Control)this.labelTop, 0);
            this.Controls.SetChildIndex((Control)this.labelBottom, 0);
            this.Controls.SetChildIndex((Control)this.label_Data, 0);
            this.Controls.SetChildIndex((Control)linkedTextBox1, 0);
            this.Controls.SetChildIndex((Control)this.labelResult, 0);
            ((Control)this.panel1).ResumeLayout(false);
            ((Control)this.panel2).ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
