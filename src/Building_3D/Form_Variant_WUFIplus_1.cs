/*
 * A WinForms dialog that edits one d_Variant. setData binds the variant's name, remarks, results
 * time step, accuracy and calculation-period fields to linked controls, then works out whether the
 * climate-interpolation checkbox and its warning are shown. EditorChangedData reacts to edits: a
 * name edit relabels the variant's tree node, a date edit re-derives start and end, and an
 * initialization edit re-evaluates the preliminary-time field. The Assign button runs a
 * recalculation in scope 4 and copies passive house data only if it succeeds. All handlers share
 * pVar, so setData has to run before they can work.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TallaNia;
using RS_Forms;
using BranoRia;
using passive;

namespace Building_3D
{
	public class Form_Variant_WUFIplus_1 : Form_BaseIntDialog
	{
		private System.ComponentModel.IContainer components = null;

		private TallaNia.LinkedCheckBox linkedCheckBox_RelatedVariant;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label1;

		private TallaNia.LinkedTextBox linkedTextBox_Remarks;

		private TallaNia.LinkedTextBox linkedTextBox_Name;

		private System.Windows.Forms.GroupBox groupBox1;

		private TallaNia.LinkedDateTimePicker linkedDateTimePicker_StartDate;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Label label6;

		private TallaNia.LinkedDateTimePicker linkedDateTimePicker_EndDate;

		private System.Windows.Forms.Button button_setBCPassiveHouse;

		private System.Windows.Forms.Label label9;

		private TallaNia.LinkedComboBox linkedComboBoxCalcAccuracy;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.Label label11;

		private System.Windows.Forms.Label label12;

		private System.Windows.Forms.Label label13;

		private TallaNia.LinkedNumericUpDown linkedNumericUpDown4;

		private TallaNia.LinkedNumericUpDown linkedNumericUpDown5;

		private TallaNia.LinkedNumericUpDown linkedNumericUpDown6;

		private System.Windows.Forms.Label label10;

		private TallaNia.LinkedTextBox linkedTextBox_PreliminaryCalcTime;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Label label5;

		private TallaNia.LinkedComboBox linkedComboBox_ThermoHygrothermal;

		private System.Windows.Forms.Label label7;

		private TallaNia.LinkedComboBox linkedComboBoxStartConditions;

		private System.Windows.Forms.Label label15;

		private TallaNia.LinkedComboBox linkedComboBoxInitialization;

		private System.Windows.Forms.GroupBox groupBoxPrepopulate;

		private System.Windows.Forms.Label label14;

		private TallaNia.LinkedComboBox linkedComboBoxCopyDesignConditionsFrom;

		/// <summary>
		/// Variant under edit. It stays null until setData assigns it, and the handlers and the
		/// visibility method dereference it without a check.
		/// </summary>
		private d_Variant pVar;

		private Button buttonAssignDesignConditions;
        /// <summary>
        /// Bound to pVar.InterpolateClimateData. Its visibility depends on the time step as well as
        /// the scope.
        /// </summary>
        private LinkedCheckBox linkedCheckBoxClimataeInpolate;
        private Label labelWarningClimateInterpolate;

		public Form_Variant_WUFIplus_1()
		{
			// Must come first, because Translate and the picker formats below need the controls to
			// exist.
			InitializeComponent();
			Translate();
			HelpID = 58;
			// Set after InitializeComponent, which blanks CustomFormat; the end picker copies the
			// culture-based start format.
			linkedDateTimePicker_StartDate.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern + "   /   " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			linkedDateTimePicker_EndDate.CustomFormat = linkedDateTimePicker_StartDate.CustomFormat;
		}

		public override void setData(object o)
		{
			// The cast throws InvalidCastException when o is not a d_Variant.
			pVar = (d_Variant)o;
			set_Data(o);
			linkedTextBox_Name.setData(pVar.Name);
			linkedTextBox_Remarks.setData(pVar.Remarks);
			// The spinners are passed in left-to-right layout order: hours, then minutes, then
			// seconds.
			pVar.ResultsTimeStep.setData(linkedNumericUpDown6, linkedNumericUpDown5, linkedNumericUpDown4);
			linkedComboBoxCalcAccuracy.setData(pVar.CalcAccuracy);
			// Arguments come in triples of control, data item and value.
			SC_LinkedEdits.setDataOptional(SC_ProgData.Scope_DIN4108_2(), new object[] { linkedComboBox_ThermoHygrothermal, pVar.CalcThermalHygrothermal, 1, linkedComboBoxStartConditions, pVar.NewContinueCalculation, 1, linkedDateTimePicker_StartDate, pVar.CalcStart, SC_ProgData.StartCalc_DIN4108_2, linkedDateTimePicker_EndDate, pVar.CalcEnd, SC_ProgData.EndCalc_DIN4108_2, linkedComboBoxInitialization, pVar.InitializationPeriod, 2, linkedTextBox_PreliminaryCalcTime, pVar.PreliminaryCalcTime, "0" });
			// Must follow the call above so the preliminary-time field also depends on the
			// initialization choice (option 2), not only on the DIN 4108-2 scope.
			set_linkedTextBox_PreliminaryCalcTime();
			// Outside the WUFIplus scope the whole prepopulate group is hidden, and its combo is
			// never bound to CopyDesignConditionsFrom.
			if (!SC_ProgData.Scope_WUFIplus())
			{
				groupBoxPrepopulate.Visible = false;
			}
			else
			{
				linkedComboBoxCopyDesignConditionsFrom.setData(pVar.CopyDesignConditionsFrom);
			}

			linkedCheckBoxClimataeInpolate.setData(pVar.InterpolateClimateData);
			
			// Runs last so visibility reflects the freshly loaded time step and checkbox value.
			this.setlinkedComboBoxCopyDesignConditionsFromVisible();
		}

		/// <summary>
		/// Public. It is called from setData, from the three time-step spinners and from the
		/// interpolation checkbox.
		/// </summary>
		public void setlinkedComboBoxCopyDesignConditionsFromVisible()
		{
            bool visibled = false;

			// In the DIN 4108-2 scope the checkbox and its warning stay hidden whatever the time
			// step.
			if (!SC_ProgData.Scope_DIN4108_2())
			{
				// The hours field is ignored here: a step of 1 h 0 min 0 s hides the checkbox,
				// while 0 h 30 min shows it.
				if (pVar.ResultsTimeStep.minutes.Val > 0 || pVar.ResultsTimeStep.seconds.Val > 0)
				{
					visibled = true;
				}
			}

			linkedCheckBoxClimataeInpolate.Visible = visibled;
			// The warning appears only while the checkbox is both visible and checked.
			labelWarningClimateInterpolate.Visible = visibled && pVar.InterpolateClimateData.Val;
		}

		public override void EditorChangedData(object sender, object o)
		{
			// Name edits only refresh the tree node text and the main window label. This branch
			// does not call Data_Changed.
			if (sender == linkedTextBox_Name)
			{
				pVar.TN.Text = pVar.ToString();
				SC_ProgData.FormMainWindow.Actualize_LabelActData(pVar.TN);
			}
			else if (sender is DateTimePicker)
			{
				// Start and end are re-derived from the pickers before others are notified.
				pVar.ActualizeStartEndDateTime();
				SC_ProgData.Data_Changed(this, pVar);
			}
			else if (sender == linkedComboBoxInitialization)
			{
				// The initialization choice decides whether the preliminary-time field applies, so
				// it is re-evaluated before the change is announced.
				set_linkedTextBox_PreliminaryCalcTime();
				SC_ProgData.Data_Changed(this, pVar);
			}
		}

		/// <summary>
		/// The condition is true in the DIN 4108-2 scope or when InitializationPeriod is 2. For
		/// example, outside that scope with option 1 it is false.
		/// </summary>
		private void set_linkedTextBox_PreliminaryCalcTime()
		{
			SC_LinkedEdits.setDataOptional(SC_ProgData.Scope_DIN4108_2() || pVar.InitializationPeriod.Val == 2, new object[] { linkedTextBox_PreliminaryCalcTime, pVar.PreliminaryCalcTime, "0" });
		}

		private void buttonAssignDesignConditions_Click(object sender, EventArgs e)
		{
			bool okCalc;
			// Only option 4 does anything; any other selection leaves the variant unchanged.
			switch (pVar.CopyDesignConditionsFrom.Val)
			{
			case 4:
				{
					// Saved so the user's scope can be put back after the scope-4 run.
					int calcScope = SC_ProgData.Options.CalculationScope.Val;
					// Scope is forced to 4 and every component's indexPH reset to -1 so that
					// Data_Changed recalculates with that scope; OKcalc is read before the
					// original scope is restored and recalculated, so it reflects the scope-4 run.
					SC_ProgData.Options.CalculationScope.Val = 4;
					// The cast fails with InvalidCastException when ListComponent is not an
					// ArrayList.
					foreach (d_Component item in (ArrayList)pVar.Building.ListComponent)
					{
						item.PH_Component.indexPH = -1;
					}
					SC_ProgData.Data_Changed(null, this);
					okCalc = SC_ProgData.OKcalc;
					SC_ProgData.Options.CalculationScope.Val = calcScope;
					SC_ProgData.Data_Changed(null, this);
					// If the scope-4 calculation failed, message 1 is shown and the variant's data
					// are left as they were.
					if (!okCalc)
					{
						SC_ProgData.ShowMessageWUFI_PH(1, "");
					}
					else
					{
						pVar.setPassiveHouse_Daten();
					}
					break;
				}

			}
		}

		/// <summary>
		/// Shared by all three time-step spinners, so any hours, minutes or seconds change
		/// re-evaluates the interpolation controls.
		/// </summary>
		private void linkedNumericUpDown5_ValueChanged(object sender, EventArgs e)
		{
			setlinkedComboBoxCopyDesignConditionsFromVisible();
		}


        private void linkedCheckBoxClimataeInpolate_CheckedChanged(object sender, EventArgs e)
        {
            setlinkedComboBoxCopyDesignConditionsFromVisible();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Always runs, whether or not components was disposed.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events. All three time-step spinners share one
		/// ValueChanged handler, and the Assign button and interpolation checkbox get their own
		/// handlers. The related-variant checkbox and the set-boundary-conditions button are
		/// created hidden and have no handlers attached here.
		/// </summary>
		private void InitializeComponent()
		{
			linkedCheckBox_RelatedVariant = new TallaNia.LinkedCheckBox();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			linkedTextBox_Remarks = new TallaNia.LinkedTextBox();
			linkedTextBox_Name = new TallaNia.LinkedTextBox();
			groupBox1 = new System.Windows.Forms.GroupBox();
			linkedCheckBoxClimataeInpolate = new TallaNia.LinkedCheckBox();
			label15 = new System.Windows.Forms.Label();
			linkedComboBoxInitialization = new TallaNia.LinkedComboBox();
			label7 = new System.Windows.Forms.Label();
			linkedComboBoxStartConditions = new TallaNia.LinkedComboBox();
			label5 = new System.Windows.Forms.Label();
			linkedComboBox_ThermoHygrothermal = new TallaNia.LinkedComboBox();
			panel1 = new System.Windows.Forms.Panel();
			label10 = new System.Windows.Forms.Label();
			linkedTextBox_PreliminaryCalcTime = new TallaNia.LinkedTextBox();
			linkedNumericUpDown4 = new TallaNia.LinkedNumericUpDown();
			linkedNumericUpDown5 = new TallaNia.LinkedNumericUpDown();
			linkedNumericUpDown6 = new TallaNia.LinkedNumericUpDown();
			label8 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			linkedComboBoxCalcAccuracy = new TallaNia.LinkedComboBox();
			label13 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			linkedDateTimePicker_EndDate = new TallaNia.LinkedDateTimePicker();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			linkedDateTimePicker_StartDate = new TallaNia.LinkedDateTimePicker();
			button_setBCPassiveHouse = new System.Windows.Forms.Button();
			groupBoxPrepopulate = new System.Windows.Forms.GroupBox();
			buttonAssignDesignConditions = new System.Windows.Forms.Button();
			label14 = new System.Windows.Forms.Label();
			linkedComboBoxCopyDesignConditionsFrom = new TallaNia.LinkedComboBox();
			labelWarningClimateInterpolate = new System.Windows.Forms.Label();
			groupBox1.SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)linkedNumericUpDown4).BeginInit();
			((System.ComponentModel.ISupportInitialize)linkedNumericUpDown5).BeginInit();
			((System.ComponentModel.ISupportInitialize)linkedNumericUpDown6).BeginInit();
			groupBoxPrepopulate.SuspendLayout();
			SuspendLayout();
			// 
			// linkedCheckBox_RelatedVariant
			// 
			linkedCheckBox_RelatedVariant.AutoSize = true;
			linkedCheckBox_RelatedVariant.Location = new System.Drawing.Point(422, 567);
			linkedCheckBox_RelatedVariant.Name = "linkedCheckBox_RelatedVariant";
			linkedCheckBox_RelatedVariant.Notify_Changes = true;
			linkedCheckBox_RelatedVariant.Set_Text = false;
			linkedCheckBox_RelatedVariant.Size = new System.Drawing.Size(108, 19);
			linkedCheckBox_RelatedVariant.TabIndex = 19;
			linkedCheckBox_RelatedVariant.Text = "Related variant";
			linkedCheckBox_RelatedVariant.UseVisualStyleBackColor = true;
			linkedCheckBox_RelatedVariant.Visible = false;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(9, 61);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(70, 15);
			label2.TabIndex = 18;
			label2.Text = "Remarks_x";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(23, 17);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(54, 15);
			label1.TabIndex = 17;
			label1.Text = "Name_x";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedTextBox_Remarks
			// 
			linkedTextBox_Remarks.LabelAssociated = label2;
			linkedTextBox_Remarks.Location = new System.Drawing.Point(82, 60);
			linkedTextBox_Remarks.Multiline = true;
			linkedTextBox_Remarks.Name = "linkedTextBox_Remarks";
			linkedTextBox_Remarks.Notify_Changes = false;
			linkedTextBox_Remarks.Size = new System.Drawing.Size(571, 78);
			linkedTextBox_Remarks.TabIndex = 16;
			// 
			// linkedTextBox_Name
			// 
			linkedTextBox_Name.LabelAssociated = label1;
			linkedTextBox_Name.Location = new System.Drawing.Point(82, 15);
			linkedTextBox_Name.Name = "linkedTextBox_Name";
			linkedTextBox_Name.Notify_Changes = false;
			linkedTextBox_Name.Size = new System.Drawing.Size(571, 21);
			linkedTextBox_Name.TabIndex = 15;
			// 
			// groupBox1
			// 
			groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			groupBox1.Controls.Add(linkedCheckBoxClimataeInpolate);
			groupBox1.Controls.Add(label15);
			groupBox1.Controls.Add(linkedComboBoxInitialization);
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(linkedComboBoxStartConditions);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(linkedComboBox_ThermoHygrothermal);
			groupBox1.Controls.Add(panel1);
			groupBox1.Controls.Add(linkedNumericUpDown4);
			groupBox1.Controls.Add(linkedNumericUpDown5);
			groupBox1.Controls.Add(linkedNumericUpDown6);
			groupBox1.Controls.Add(label9);
			groupBox1.Controls.Add(linkedComboBoxCalcAccuracy);
			groupBox1.Controls.Add(label8);
			groupBox1.Controls.Add(label13);
			groupBox1.Controls.Add(label12);
			groupBox1.Controls.Add(label11);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(linkedDateTimePicker_EndDate);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(linkedDateTimePicker_StartDate);
			groupBox1.Location = new System.Drawing.Point(83, 148);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(571, 320);
			groupBox1.TabIndex = 20;
			groupBox1.TabStop = false;
			groupBox1.Text = "Calculation";
			// 
			// linkedCheckBoxClimataeInpolate
			// 
			linkedCheckBoxClimataeInpolate.AutoSize = true;
			linkedCheckBoxClimataeInpolate.Location = new System.Drawing.Point(357, 185);
			linkedCheckBoxClimataeInpolate.Name = "linkedCheckBoxClimataeInpolate";
			linkedCheckBoxClimataeInpolate.Notify_Changes = false;
			linkedCheckBoxClimataeInpolate.Set_Text = true;
			linkedCheckBoxClimataeInpolate.Size = new System.Drawing.Size(121, 19);
			linkedCheckBoxClimataeInpolate.TabIndex = 51;
			linkedCheckBoxClimataeInpolate.Text = "linkedCheckBox1";
			linkedCheckBoxClimataeInpolate.UseVisualStyleBackColor = true;
			linkedCheckBoxClimataeInpolate.CheckedChanged += new System.EventHandler(linkedCheckBoxClimataeInpolate_CheckedChanged);
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.Location = new System.Drawing.Point(137, 254);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(61, 15);
			label15.TabIndex = 50;
			label15.Text = "label15_x";
			label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBoxInitialization
			// 
			linkedComboBoxInitialization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			linkedComboBoxInitialization.FormattingEnabled = true;
			linkedComboBoxInitialization.Items_Dynamical = true;
			linkedComboBoxInitialization.LabelAssociated = label15;
			linkedComboBoxInitialization.Location = new System.Drawing.Point(201, 252);
			linkedComboBoxInitialization.Name = "linkedComboBoxInitialization";
			linkedComboBoxInitialization.Notify_Changes = true;
			linkedComboBoxInitialization.Size = new System.Drawing.Size(349, 23);
			linkedComboBoxInitialization.TabIndex = 49;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(146, 58);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(54, 15);
			label7.TabIndex = 48;
			label7.Text = "label7_x";
			label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBoxStartConditions
			// 
			linkedComboBoxStartConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			linkedComboBoxStartConditions.FormattingEnabled = true;
			linkedComboBoxStartConditions.Items_Dynamical = true;
			linkedComboBoxStartConditions.LabelAssociated = label7;
			linkedComboBoxStartConditions.Location = new System.Drawing.Point(201, 55);
			linkedComboBoxStartConditions.Name = "linkedComboBoxStartConditions";
			linkedComboBoxStartConditions.Notify_Changes = true;
			linkedComboBoxStartConditions.Size = new System.Drawing.Size(349, 23);
			linkedComboBoxStartConditions.TabIndex = 47;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(143, 27);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(54, 15);
			label5.TabIndex = 46;
			label5.Text = "label5_x";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBox_ThermoHygrothermal
			// 
			linkedComboBox_ThermoHygrothermal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			linkedComboBox_ThermoHygrothermal.FormattingEnabled = true;
			linkedComboBox_ThermoHygrothermal.Items_Dynamical = true;
			linkedComboBox_ThermoHygrothermal.LabelAssociated = label5;
			linkedComboBox_ThermoHygrothermal.Location = new System.Drawing.Point(201, 25);
			linkedComboBox_ThermoHygrothermal.Name = "linkedComboBox_ThermoHygrothermal";
			linkedComboBox_ThermoHygrothermal.Notify_Changes = true;
			linkedComboBox_ThermoHygrothermal.Size = new System.Drawing.Size(349, 23);
			linkedComboBox_ThermoHygrothermal.TabIndex = 45;
			// 
			// panel1
			// 
			panel1.Controls.Add(label10);
			panel1.Controls.Add(linkedTextBox_PreliminaryCalcTime);
			panel1.Location = new System.Drawing.Point(14, 277);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(536, 29);
			panel1.TabIndex = 44;
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(318, 5);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(61, 15);
			label10.TabIndex = 41;
			label10.Text = "label10_x";
			label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedTextBox_PreliminaryCalcTime
			// 
			linkedTextBox_PreliminaryCalcTime.LabelAssociated = label10;
			linkedTextBox_PreliminaryCalcTime.Location = new System.Drawing.Point(381, 2);
			linkedTextBox_PreliminaryCalcTime.Name = "linkedTextBox_PreliminaryCalcTime";
			linkedTextBox_PreliminaryCalcTime.Notify_Changes = true;
			linkedTextBox_PreliminaryCalcTime.Size = new System.Drawing.Size(81, 21);
			linkedTextBox_PreliminaryCalcTime.TabIndex = 40;
			// 
			// linkedNumericUpDown4
			// 
			linkedNumericUpDown4.LabelAssociated = null;
			linkedNumericUpDown4.Location = new System.Drawing.Point(295, 184);
			linkedNumericUpDown4.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			linkedNumericUpDown4.Name = "linkedNumericUpDown4";
			linkedNumericUpDown4.Notify_Changes = true;
			linkedNumericUpDown4.Size = new System.Drawing.Size(45, 21);
			linkedNumericUpDown4.TabIndex = 39;
			linkedNumericUpDown4.ValueChanged += new System.EventHandler(linkedNumericUpDown5_ValueChanged);
			// 
			// linkedNumericUpDown5
			// 
			linkedNumericUpDown5.LabelAssociated = null;
			linkedNumericUpDown5.Location = new System.Drawing.Point(248, 184);
			linkedNumericUpDown5.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			linkedNumericUpDown5.Name = "linkedNumericUpDown5";
			linkedNumericUpDown5.Notify_Changes = true;
			linkedNumericUpDown5.Size = new System.Drawing.Size(45, 21);
			linkedNumericUpDown5.TabIndex = 38;
			linkedNumericUpDown5.ValueChanged += new System.EventHandler(linkedNumericUpDown5_ValueChanged);
			// 
			// linkedNumericUpDown6
			// 
			linkedNumericUpDown6.LabelAssociated = label8;
			linkedNumericUpDown6.Location = new System.Drawing.Point(201, 184);
			linkedNumericUpDown6.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			linkedNumericUpDown6.Name = "linkedNumericUpDown6";
			linkedNumericUpDown6.Notify_Changes = true;
			linkedNumericUpDown6.Size = new System.Drawing.Size(45, 21);
			linkedNumericUpDown6.TabIndex = 37;
			linkedNumericUpDown6.ValueChanged += new System.EventHandler(linkedNumericUpDown5_ValueChanged);
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(48, 186);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(147, 15);
			label8.TabIndex = 23;
			label8.Text = "Maximal time step results";
			label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(146, 225);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(54, 15);
			label9.TabIndex = 27;
			label9.Text = "label9_x";
			label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBoxCalcAccuracy
			// 
			linkedComboBoxCalcAccuracy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			linkedComboBoxCalcAccuracy.FormattingEnabled = true;
			linkedComboBoxCalcAccuracy.Items_Dynamical = true;
			linkedComboBoxCalcAccuracy.LabelAssociated = label9;
			linkedComboBoxCalcAccuracy.Location = new System.Drawing.Point(201, 222);
			linkedComboBoxCalcAccuracy.Name = "linkedComboBoxCalcAccuracy";
			linkedComboBoxCalcAccuracy.Notify_Changes = true;
			linkedComboBoxCalcAccuracy.Size = new System.Drawing.Size(349, 23);
			linkedComboBoxCalcAccuracy.TabIndex = 26;
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.Location = new System.Drawing.Point(293, 163);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(35, 15);
			label13.TabIndex = 30;
			label13.Text = "[sec.]";
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new System.Drawing.Point(250, 163);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(37, 15);
			label12.TabIndex = 29;
			label12.Text = "[min.]";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(200, 163);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(44, 15);
			label11.TabIndex = 28;
			label11.Text = "[hours]";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(170, 138);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(29, 15);
			label6.TabIndex = 6;
			label6.Text = "End";
			label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedDateTimePicker_EndDate
			// 
			linkedDateTimePicker_EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			linkedDateTimePicker_EndDate.LabelAssociated = label6;
			linkedDateTimePicker_EndDate.Location = new System.Drawing.Point(201, 135);
			linkedDateTimePicker_EndDate.Name = "linkedDateTimePicker_EndDate";
			linkedDateTimePicker_EndDate.Notify_Changes = false;
			linkedDateTimePicker_EndDate.Size = new System.Drawing.Size(349, 21);
			linkedDateTimePicker_EndDate.TabIndex = 5;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(205, 88);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(70, 15);
			label4.TabIndex = 3;
			label4.Text = "Date / Time";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(167, 112);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(32, 15);
			label3.TabIndex = 1;
			label3.Text = "Start";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedDateTimePicker_StartDate
			// 
			linkedDateTimePicker_StartDate.CustomFormat = "";
			linkedDateTimePicker_StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			linkedDateTimePicker_StartDate.LabelAssociated = label3;
			linkedDateTimePicker_StartDate.Location = new System.Drawing.Point(201, 108);
			linkedDateTimePicker_StartDate.Name = "linkedDateTimePicker_StartDate";
			linkedDateTimePicker_StartDate.Notify_Changes = false;
			linkedDateTimePicker_StartDate.Size = new System.Drawing.Size(349, 21);
			linkedDateTimePicker_StartDate.TabIndex = 0;
			// 
			// button_setBCPassiveHouse
			// 
			button_setBCPassiveHouse.Location = new System.Drawing.Point(83, 555);
			button_setBCPassiveHouse.Name = "button_setBCPassiveHouse";
			button_setBCPassiveHouse.Size = new System.Drawing.Size(296, 37);
			button_setBCPassiveHouse.TabIndex = 23;
			button_setBCPassiveHouse.Text = "Set boundary conditions from passive house";
			button_setBCPassiveHouse.UseVisualStyleBackColor = true;
			button_setBCPassiveHouse.Visible = false;
			// 
			// groupBoxPrepopulate
			// 
			groupBoxPrepopulate.AutoSize = true;
			groupBoxPrepopulate.Controls.Add(buttonAssignDesignConditions);
			groupBoxPrepopulate.Controls.Add(label14);
			groupBoxPrepopulate.Controls.Add(linkedComboBoxCopyDesignConditionsFrom);
			groupBoxPrepopulate.Location = new System.Drawing.Point(83, 471);
			groupBoxPrepopulate.Name = "groupBoxPrepopulate";
			groupBoxPrepopulate.Size = new System.Drawing.Size(571, 77);
			groupBoxPrepopulate.TabIndex = 24;
			groupBoxPrepopulate.TabStop = false;
			groupBoxPrepopulate.Text = "Prepopulate boundary conditions";
			// 
			// buttonAssignDesignConditions
			// 
			buttonAssignDesignConditions.Location = new System.Drawing.Point(471, 30);
			buttonAssignDesignConditions.Name = "buttonAssignDesignConditions";
			buttonAssignDesignConditions.Size = new System.Drawing.Size(80, 24);
			buttonAssignDesignConditions.TabIndex = 49;
			buttonAssignDesignConditions.Text = "Assign";
			buttonAssignDesignConditions.UseVisualStyleBackColor = true;
			buttonAssignDesignConditions.Click += new System.EventHandler(buttonAssignDesignConditions_Click);
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.Location = new System.Drawing.Point(137, 34);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(61, 15);
			label14.TabIndex = 48;
			label14.Text = "label14_x";
			label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBoxCopyDesignConditionsFrom
			// 
			linkedComboBoxCopyDesignConditionsFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			linkedComboBoxCopyDesignConditionsFrom.FormattingEnabled = true;
			linkedComboBoxCopyDesignConditionsFrom.Items_Dynamical = true;
			linkedComboBoxCopyDesignConditionsFrom.LabelAssociated = label14;
			linkedComboBoxCopyDesignConditionsFrom.Location = new System.Drawing.Point(201, 31);
			linkedComboBoxCopyDesignConditionsFrom.Name = "linkedComboBoxCopyDesignConditionsFrom";
			linkedComboBoxCopyDesignConditionsFrom.Notify_Changes = false;
			linkedComboBoxCopyDesignConditionsFrom.Size = new System.Drawing.Size(263, 23);
			linkedComboBoxCopyDesignConditionsFrom.TabIndex = 47;
			// 
			// labelWarningClimateInterpolate
			// 
			labelWarningClimateInterpolate.ForeColor = System.Drawing.SystemColors.HotTrack;
			labelWarningClimateInterpolate.Location = new System.Drawing.Point(659, 315);
			labelWarningClimateInterpolate.Name = "labelWarningClimateInterpolate";
			labelWarningClimateInterpolate.Size = new System.Drawing.Size(152, 61);
			labelWarningClimateInterpolate.TabIndex = 0;
			labelWarningClimateInterpolate.Text = "Results may be different when climate data are  interpolated";
			// 
			// Form_Variant_WUFIplus_1
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			ClientSize = new System.Drawing.Size(821, 678);
			Controls.Add(labelWarningClimateInterpolate);
			Controls.Add(groupBoxPrepopulate);
			Controls.Add(linkedCheckBox_RelatedVariant);
			Controls.Add(button_setBCPassiveHouse);
			Controls.Add(groupBox1);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(linkedTextBox_Remarks);
			Controls.Add(linkedTextBox_Name);
			Name = "Form_Variant_WUFIplus_1";
			Controls.SetChildIndex(linkedTextBox_Name, 0);
			Controls.SetChildIndex(linkedTextBox_Remarks, 0);
			Controls.SetChildIndex(label1, 0);
			Controls.SetChildIndex(label2, 0);
			Controls.SetChildIndex(groupBox1, 0);
			Controls.SetChildIndex(button_setBCPassiveHouse, 0);
			Controls.SetChildIndex(linkedCheckBox_RelatedVariant, 0);
			Controls.SetChildIndex(groupBoxPrepopulate, 0);
			Controls.SetChildIndex(labelWarningClimateInterpolate, 0);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)linkedNumericUpDown4).EndInit();
			((System.ComponentModel.ISupportInitialize)linkedNumericUpDown5).EndInit();
			((System.ComponentModel.ISupportInitialize)linkedNumericUpDown6).EndInit();
			groupBoxPrepopulate.ResumeLayout(false);
			groupBoxPrepopulate.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
    }
}
