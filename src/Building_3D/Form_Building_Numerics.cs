/*
 * Edits a building's numerics flags. setData binds the linked check boxes and the combo box to
 * fields of the building's BuildingNumerics. It hides most controls when
 * SC_ProgData.Scope_DIN4108_2() is true, and it puts a nested tab form into panel1, built only
 * once. The CheckedChanged handlers re-run the setAccordingly methods so that the combo box, the
 * nested form and the note panel follow the current flag values. bg and bn must be set before
 * setFormData or CreateFormAirFlow runs, because both pass bg on.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

// ReSharper disable IdentifierTypo

#pragma warning disable 618

namespace Building_3D
{
    public class Form_Building_Numerics : Form_BaseIntDialog
    {
        /// <summary>
        /// Nested tab form built lazily by setFormData on the first setData and reused on later
        /// calls; setAccordinglinkedCheckBoxAirFlow dereferences it, so it must not run before
        /// setFormData.
        /// </summary>
        Form_BaseIntDialog    FormData = null;
        d_Building bg;
        d_BuildingNumerics bn;
        private System.ComponentModel.IContainer components = null;

        public Form_Building_Numerics()
        {
            InitializeComponent();
            Translate();

            HelpID = 18;

            // The note sits in panelNoteExpliciteRadiation, which
            // setAccordinglinkedCheckBoxExpliciteRadiation shows only while
            // ExplicitRadiationOuterSurfaces is true.
            label_Note.Text = SC_D.tr("Be sure to have appropriate values for the atmospheric counterradiation in the climate file" +
                " you use before enabling the explicit radiation balance." +
                " Otherwise unrealistic temperatures may result at the exterior surface.");
        }

        public override void setData(object o)
        {
            // The cast throws if o is not a d_Building; bg and bn must be set here, before
            // setFormData below passes bg to CreateFormTabs.
            bg = (d_Building)o;
            bn = bg.BuildingNumerics;

            base.set_Data(o, null);
            //--------------------------
            setFormData();

            linkedCheckBoxShading.setData(bn.ShadingCalculation);
            linkedCheckBoxAirFlow.setData(bn.AirFlowCalculation);
            linkedCheckBoxExpliciteRadiation.setData(bn.ExplicitRadiationOuterSurfaces);
            linkedCheckBoxWindDependentHeatTransfer.setData(bn.HeatTransferWindDependent);
            linkedCheckBoxRainLoad.setData(bn.RainLoad);
            linkedCheckBoxMoistureBalancebyThermalCalc.setData(bn.MoistureBalanceThermalCalc);
            // Every listed control, panel1 included, is visible only outside DIN 4108-2 scope, so
            // the nested form in panel1 is hidden in that scope too.
            SC_D.makeVisibleUnVisible(!SC_ProgData.Scope_DIN4108_2(), 
                                      linkedCheckBoxAirFlow, linkedCheckBoxExpliciteRadiation, linkedCheckBoxWindDependentHeatTransfer,
                                      linkedCheckBoxRainLoad, linkedCheckBox_LongwaveInner, linkedCheckBoxMoistureBalancebyThermalCalc,
                                      panelNoteExpliciteRadiation, panel1);

            //linkedCheckBox_LongwaveInner
            bn.LongwaveInner.Val = false;
            // Whatever the scope, LongwaveInner is forced off and its check box hidden, overriding
            // the visibility set above. The moisture check box moves up into its slot (Top 170),
            // and panel1 moves to 170 + 19 = 189 instead of its designer Top of 237.
            linkedCheckBox_LongwaveInner.Visible = false;
            linkedCheckBoxMoistureBalancebyThermalCalc.Top = linkedCheckBox_LongwaveInner.Top;
            panel1.Top = linkedCheckBox_LongwaveInner.Top + linkedCheckBox_LongwaveInner.Height;

            linkedComboBoxShading.setData(bn.ShadingDirect);
            setAccordinglinkedComboBoxShading();
            // Inside DIN scope these two would only toggle controls that are already hidden, so
            // they are skipped.
            if (!SC_ProgData.Scope_DIN4108_2())
            {
                setAccordinglinkedCheckBoxAirFlow();
                setAccordinglinkedCheckBoxExpliciteRadiation();
            }
        }

        void setAccordinglinkedComboBoxShading()
        {
           linkedComboBoxShading.Visible = bn.ShadingCalculation.Val;
        }

        void setAccordinglinkedCheckBoxAirFlow()
        {
            // The nested form is shown when the air-flow calculation is on or when
            // CalcThermalHygrothermal equals 2. Its tabs are refreshed from bg before it becomes
            // visible, and nothing is refreshed when it is hidden.
            bool b = (bn.AirFlowCalculation.Val || bg.pVar.CalcThermalHygrothermal.Val == 2);
            if (b)
            {
                FormData.setDataTabs(bg);
            }
            FormData.Visible = b;
        }
        void setAccordinglinkedCheckBoxExpliciteRadiation()
        {
            panelNoteExpliciteRadiation.Visible = bn.ExplicitRadiationOuterSurfaces.Val;
        }

        /// <summary>
        /// Creates the tab form only when FormData is null. Its air-flow tab is itself a tab form
        /// from CreateFormAirFlow. The form is always left visible, and
        /// setAccordinglinkedCheckBoxAirFlow may hide it again afterwards.
        /// </summary>
        void setFormData()
        {
            if (FormData == null)
            {
                FormData = SC_ProgData.CreateFormTabs(2, 0, bg, d_Building.tabIndex2,
                                                      "Building geometry", new Form_Building_AdditionalData_(),
                                                      "Air flow", CreateFormAirFlow());
            }
            FormData.Parent = panel1;
            FormData.Dock = DockStyle.Fill;
            FormData.Visible = true;
        }

        /// <summary>
        /// Builds the second-level tab form for the "Air flow" tab from bg, so bg must already be
        /// assigned.
        /// </summary>
        public Form_BaseIntDialog CreateFormAirFlow()
        {
            return SC_ProgData.CreateFormTabs(2, 1, bg, d_Building.tabIndex2,
                                              "Air flow settings", new Form_AirFlowSettings(),
                                              "Pressurization test", new Form_AirFlowPressurizationTest());
        }

        private void linkedCheckBoxShading_CheckedChanged(object sender, EventArgs e)
        {
            setAccordinglinkedComboBoxShading();
        }

        /// <summary>
        /// Re-evaluates the same two-condition test as setData, so toggling off keeps the form
        /// visible while CalcThermalHygrothermal is 2.
        /// </summary>
        private void linkedCheckBoxAirFlow_CheckedChanged(object sender, EventArgs e)
        {
            setAccordinglinkedCheckBoxAirFlow();
        }

        private void linkedCheckBoxExpliciteRadiation_CheckedChanged(object sender, EventArgs e)
        {
            setAccordinglinkedCheckBoxExpliciteRadiation();
        }

        /// <summary>
        /// Wired to CheckedChanged in InitializeComponent but has no effect.
        /// </summary>
        private void linkedCheckBoxRainLoad_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void linkedCheckBoxMoistureBalancebyThermalCalc_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region  Disposer, InitializeComponent
        /// <summary>
        /// Disposes the designer container, then lets the base class dispose the form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkedComboBoxShading = new TallaNia.LinkedComboBox();
            this.linkedCheckBoxShading = new TallaNia.LinkedCheckBox();
            this.linkedCheckBoxAirFlow = new TallaNia.LinkedCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelNoteExpliciteRadiation = new System.Windows.Forms.Panel();
            this.label_Note = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkedCheckBoxExpliciteRadiation = new TallaNia.LinkedCheckBox();
            this.linkedCheckBoxWindDependentHeatTransfer = new TallaNia.LinkedCheckBox();
            this.linkedCheckBoxRainLoad = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox_LongwaveInner = new TallaNia.LinkedCheckBox();
            this.linkedCheckBoxMoistureBalancebyThermalCalc = new TallaNia.LinkedCheckBox();
            this.panelNoteExpliciteRadiation.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkedComboBoxShading
            // 
            this.linkedComboBoxShading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxShading.FormattingEnabled = true;
            this.linkedComboBoxShading.Items_Dynamical = true;
            this.linkedComboBoxShading.LabelAssociated = null;
            this.linkedComboBoxShading.Location = new System.Drawing.Point(205, 13);
            this.linkedComboBoxShading.Name = "linkedComboBoxShading";
            this.linkedComboBoxShading.Notify_Changes = true;
            this.linkedComboBoxShading.Size = new System.Drawing.Size(249, 23);
            this.linkedComboBoxShading.TabIndex = 2;
            // 
            // linkedCheckBoxShading
            // 
            this.linkedCheckBoxShading.AutoSize = true;
            this.linkedCheckBoxShading.Location = new System.Drawing.Point(18, 14);
            this.linkedCheckBoxShading.Name = "linkedCheckBoxShading";
            this.linkedCheckBoxShading.Notify_Changes = true;
            this.linkedCheckBoxShading.Set_Text = true;
            this.linkedCheckBoxShading.Size = new System.Drawing.Size(160, 19);
            this.linkedCheckBoxShading.TabIndex = 2;
            this.linkedCheckBoxShading.Text = "linkedCheckBoxShading";
            this.linkedCheckBoxShading.UseVisualStyleBackColor = true;
            this.linkedCheckBoxShading.CheckedChanged += new System.EventHandler(this.linkedCheckBoxShading_CheckedChanged);
            // 
            // linkedCheckBoxAirFlow
            // 
            this.linkedCheckBoxAirFlow.AutoSize = true;
            this.linkedCheckBoxAirFlow.Location = new System.Drawing.Point(18, 45);
            this.linkedCheckBoxAirFlow.Name = "linkedCheckBoxAirFlow";
            this.linkedCheckBoxAirFlow.Notify_Changes = true;
            this.linkedCheckBoxAirFlow.Set_Text = true;
            this.linkedCheckBoxAirFlow.Size = new System.Drawing.Size(154, 19);
            this.linkedCheckBoxAirFlow.TabIndex = 3;
            this.linkedCheckBoxAirFlow.Text = "linkedCheckBoxAirFlow";
            this.linkedCheckBoxAirFlow.UseVisualStyleBackColor = true;
            this.linkedCheckBoxAirFlow.CheckedChanged += new System.EventHandler(this.linkedCheckBoxAirFlow_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(0, 237);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1033, 510);
            this.panel1.TabIndex = 5;
            // 
            // panelNoteExpliciteRadiation
            // 
            this.panelNoteExpliciteRadiation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNoteExpliciteRadiation.Controls.Add(this.label_Note);
            this.panelNoteExpliciteRadiation.Controls.Add(this.label6);
            this.panelNoteExpliciteRadiation.Location = new System.Drawing.Point(327, 76);
            this.panelNoteExpliciteRadiation.Name = "panelNoteExpliciteRadiation";
            this.panelNoteExpliciteRadiation.Size = new System.Drawing.Size(699, 97);
            this.panelNoteExpliciteRadiation.TabIndex = 11;
            // 
            // label_Note
            // 
            this.label_Note.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Note.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label_Note.Location = new System.Drawing.Point(68, 1);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(628, 95);
            this.label_Note.TabIndex = 1;
            this.label_Note.Text = "xxx";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Note:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedCheckBoxExpliciteRadiation
            // 
            this.linkedCheckBoxExpliciteRadiation.AutoSize = true;
            this.linkedCheckBoxExpliciteRadiation.Location = new System.Drawing.Point(18, 76);
            this.linkedCheckBoxExpliciteRadiation.Name = "linkedCheckBoxExpliciteRadiation";
            this.linkedCheckBoxExpliciteRadiation.Notify_Changes = true;
            this.linkedCheckBoxExpliciteRadiation.Set_Text = true;
            this.linkedCheckBoxExpliciteRadiation.Size = new System.Drawing.Size(213, 19);
            this.linkedCheckBoxExpliciteRadiation.TabIndex = 12;
            this.linkedCheckBoxExpliciteRadiation.Text = "linkedCheckBoxExpliciteRadiation";
            this.linkedCheckBoxExpliciteRadiation.UseVisualStyleBackColor = true;
            this.linkedCheckBoxExpliciteRadiation.CheckedChanged += new System.EventHandler(this.linkedCheckBoxExpliciteRadiation_CheckedChanged);
            // 
            // linkedCheckBoxWindDependentHeatTransfer
            // 
            this.linkedCheckBoxWindDependentHeatTransfer.AutoSize = true;
            this.linkedCheckBoxWindDependentHeatTransfer.Location = new System.Drawing.Point(18, 108);
            this.linkedCheckBoxWindDependentHeatTransfer.Name = "linkedCheckBoxWindDependentHeatTransfer";
            this.linkedCheckBoxWindDependentHeatTransfer.Notify_Changes = true;
            this.linkedCheckBoxWindDependentHeatTransfer.Set_Text = true;
            this.linkedCheckBoxWindDependentHeatTransfer.Size = new System.Drawing.Size(274, 19);
            this.linkedCheckBoxWindDependentHeatTransfer.TabIndex = 13;
            this.linkedCheckBoxWindDependentHeatTransfer.Text = "linkedCheckBoxWindDependentHeatTransfer";
            this.linkedCheckBoxWindDependentHeatTransfer.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBoxRainLoad
            // 
            this.linkedCheckBoxRainLoad.AutoSize = true;
            this.linkedCheckBoxRainLoad.Location = new System.Drawing.Point(18, 139);
            this.linkedCheckBoxRainLoad.Name = "linkedCheckBoxRainLoad";
            this.linkedCheckBoxRainLoad.Notify_Changes = true;
            this.linkedCheckBoxRainLoad.Set_Text = true;
            this.linkedCheckBoxRainLoad.Size = new System.Drawing.Size(168, 19);
            this.linkedCheckBoxRainLoad.TabIndex = 14;
            this.linkedCheckBoxRainLoad.Text = "linkedCheckBoxRainLoad";
            this.linkedCheckBoxRainLoad.UseVisualStyleBackColor = true;
            this.linkedCheckBoxRainLoad.CheckedChanged += new System.EventHandler(this.linkedCheckBoxRainLoad_CheckedChanged);
            // 
            // linkedCheckBox_LongwaveInner
            // 
            this.linkedCheckBox_LongwaveInner.AutoSize = true;
            this.linkedCheckBox_LongwaveInner.Location = new System.Drawing.Point(18, 170);
            this.linkedCheckBox_LongwaveInner.Name = "linkedCheckBox_LongwaveInner";
            this.linkedCheckBox_LongwaveInner.Notify_Changes = true;
            this.linkedCheckBox_LongwaveInner.Set_Text = true;
            this.linkedCheckBox_LongwaveInner.Size = new System.Drawing.Size(205, 19);
            this.linkedCheckBox_LongwaveInner.TabIndex = 15;
            this.linkedCheckBox_LongwaveInner.Text = "linkedCheckBox_LongwaveInner";
            this.linkedCheckBox_LongwaveInner.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBoxMoistureBalancebyThermalCalc
            // 
            this.linkedCheckBoxMoistureBalancebyThermalCalc.AutoSize = true;
            this.linkedCheckBoxMoistureBalancebyThermalCalc.Location = new System.Drawing.Point(18, 201);
            this.linkedCheckBoxMoistureBalancebyThermalCalc.Name = "linkedCheckBoxMoistureBalancebyThermalCalc";
            this.linkedCheckBoxMoistureBalancebyThermalCalc.Notify_Changes = true;
            this.linkedCheckBoxMoistureBalancebyThermalCalc.Set_Text = true;
            this.linkedCheckBoxMoistureBalancebyThermalCalc.Size = new System.Drawing.Size(289, 19);
            this.linkedCheckBoxMoistureBalancebyThermalCalc.TabIndex = 16;
            this.linkedCheckBoxMoistureBalancebyThermalCalc.Text = "linkedCheckBoxMoistureBalancebyThermalCalc";
            this.linkedCheckBoxMoistureBalancebyThermalCalc.UseVisualStyleBackColor = true;
            this.linkedCheckBoxMoistureBalancebyThermalCalc.CheckedChanged += new System.EventHandler(this.linkedCheckBoxMoistureBalancebyThermalCalc_CheckedChanged);
            // 
            // Form_Building_Numerics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1045, 747);
            this.Controls.Add(this.linkedCheckBoxMoistureBalancebyThermalCalc);
            this.Controls.Add(this.linkedCheckBox_LongwaveInner);
            this.Controls.Add(this.linkedCheckBoxRainLoad);
            this.Controls.Add(this.linkedCheckBoxWindDependentHeatTransfer);
            this.Controls.Add(this.linkedCheckBoxExpliciteRadiation);
            this.Controls.Add(this.panelNoteExpliciteRadiation);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linkedComboBoxShading);
            this.Controls.Add(this.linkedCheckBoxAirFlow);
            this.Controls.Add(this.linkedCheckBoxShading);
            this.Name = "Form_Building_Numerics";
            this.Controls.SetChildIndex(this.linkedCheckBoxShading, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxAirFlow, 0);
            this.Controls.SetChildIndex(this.linkedComboBoxShading, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panelNoteExpliciteRadiation, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxExpliciteRadiation, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxWindDependentHeatTransfer, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxRainLoad, 0);
            this.Controls.SetChildIndex(this.linkedCheckBox_LongwaveInner, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxMoistureBalancebyThermalCalc, 0);
            this.panelNoteExpliciteRadiation.ResumeLayout(false);
            this.panelNoteExpliciteRadiation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Created and laid out in InitializeComponent; setData binds their data and may change
        /// their visibility and position.
        /// </summary>
        private TallaNia.LinkedComboBox linkedComboBoxShading;
        private TallaNia.LinkedCheckBox linkedCheckBoxShading;
        private TallaNia.LinkedCheckBox linkedCheckBoxAirFlow;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelNoteExpliciteRadiation;
        private System.Windows.Forms.Label label_Note;
        private System.Windows.Forms.Label label6;
        private TallaNia.LinkedCheckBox linkedCheckBoxExpliciteRadiation;
        private TallaNia.LinkedCheckBox linkedCheckBoxWindDependentHeatTransfer;
        private TallaNia.LinkedCheckBox linkedCheckBoxRainLoad;
        private TallaNia.LinkedCheckBox linkedCheckBox_LongwaveInner;
        private TallaNia.LinkedCheckBox linkedCheckBoxMoistureBalancebyThermalCalc;

        #endregion
        #endregion
    }
}
