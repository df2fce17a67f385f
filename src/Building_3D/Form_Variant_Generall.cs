/*
 * Edits the general data of one d_Variant: its name, remarks, related-variant flag, certificate
 * criteria and WUFI shading flag. setData must run first, because it stores the variant in pVar
 * and binds each linked control to that variant's property. The linked controls then report edits
 * through EditorChangedData. A name edit refreshes the variant's tree entry and the main window
 * label. Checking the related-variant box makes this variant the only related one and sets
 * SC_ProgData.VariantRelated. The calculation-method and shading handlers update the main window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RS_Calculator;

namespace Building_3D
{
    /// <summary>
    /// Laufende Nummer: 37 w
    /// </summary>
    public class Form_Variant_Generall : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Variant shown on this page, set only by setData; EditorChangedData and the
        /// calculation-method handler dereference it, so they rely on setData having run.
        /// </summary>
        private d_Variant pVar;
        private TallaNia.LinkedCheckBox linkedCheckBox_RelatedVariant;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private TallaNia.LinkedTextBox linkedTextBox_Remarks;
        private TallaNia.LinkedTextBox linkedTextBox_Name;
        private GroupBox groupBox1;
        private Label label3;
        private TallaNia.LinkedComboBox linkedComboBox_CalcMethod;
        private TallaNia.LinkedCheckBox linkedCheckBoxWUFIShading;
        private TallaNia.LinkedComboBox linkedComboBoxShadingOption;

        public Form_Variant_Generall()
        {
            // Creates every control field, so it has to come before Translate and any later use of
            // the controls; HelpID 37 matches the running number in the class summary.
            InitializeComponent();
            Translate();
            HelpID = 37;
        }

        public override void setData(object o)
        {
            // A null argument passes this cast but fails at pVar.Name; any other type throws here.
            pVar = (d_Variant)o;
            // The base page gets the same object, with null as its second argument, before the
            // controls here are bound.
            base.set_Data(o, null);

            this.linkedTextBox_Name.setData(pVar.Name);
            this.linkedTextBox_Remarks.setData(pVar.Remarks);
            this.linkedCheckBox_RelatedVariant.setData(pVar.RelativeVariant);
            // Once this variant is the related one, the box is locked, so it cannot be unset from
            // this page.
            if (pVar.RelativeVariant.Val) this.linkedCheckBox_RelatedVariant.Enabled = false;
            this.linkedComboBox_CalcMethod.setData(pVar.PH_Variant.CertificateCriteria_PH);
            this.linkedCheckBoxWUFIShading.setData(pVar.PH_Variant.UseWUFIShadingMeanMonth);
            // Hidden on every load, whatever the variant holds, in addition to its designer
            // setting.
            this.linkedComboBoxShadingOption.Visible = false;
            dBuildingPart_PH bp = pVar.PH_Variant.getPH_BuildingType(0);

            // Called directly with null arguments (the handler ignores them) so the main window's
            // calculation buttons match the loaded shading flag.
            this.linkedCheckBoxWUFIShading_CheckedChanged(null, null);
        }

        public override void EditorChangedData(object sender, object o)
        {
            if (sender == linkedTextBox_Name)
            {
                // The tree entry shows pVar.ToString(), so it is rebuilt after a name edit.
                pVar.TN.Text = pVar.ToString();
                SC_ProgData.FormMainWindow.Actualize_LabelActData(pVar.TN);
            }
            else if (sender == linkedCheckBox_RelatedVariant)
            {
                // Unchecking changes nothing here; pVar keeps its flag.
                if (this.linkedCheckBox_RelatedVariant.Checked)
                {
                    // Clear the flag on every variant first, so at most one variant is ever the
                    // related one.
                    foreach (d_Variant v in SC_ProgData.d.ListVariant)
                        v.RelativeVariant.Val = false;

                    // Checked is true inside this branch, so this always stores true.
                    pVar.RelativeVariant.Val = this.linkedCheckBox_RelatedVariant.Checked;

                    // After the reset, only pVar carries the flag, so this loop leaves
                    // SC_ProgData.VariantRelated pointing at pVar.
                    foreach (d_Variant v in SC_ProgData.d.ListVariant)
                    {
                        if (v.RelativeVariant.Val)
                        {
                            SC_ProgData.VariantRelated = v;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// A different certificate criterion can change the main window's unit-system label and the
        /// tooltips computed for pVar, so both are refreshed on every selection.
        /// </summary>
        private void linkedComboBox_CalcMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SC_ProgData.FormMainWindow.setLabelUnitSystem();
            SC_ProgData.Options.SetToolTip(pVar);
        }

        /// <summary>
        /// Also called by setData with null arguments; the body uses neither argument.
        /// </summary>
        private void linkedCheckBoxWUFIShading_CheckedChanged(object sender, EventArgs e)
        {
            SC_ProgData.FormMainWindow.setButtonsCalcAfterCheck();
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true and components is set, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Benötigte Methode für die Designerunterstützung.
        /// Lassen Sie den Inhalt dieser Methode unverändert.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkedCheckBox_RelatedVariant = new TallaNia.LinkedCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedTextBox_Remarks = new TallaNia.LinkedTextBox();
            this.linkedTextBox_Name = new TallaNia.LinkedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkedComboBoxShadingOption = new TallaNia.LinkedComboBox();
            this.linkedCheckBoxWUFIShading = new TallaNia.LinkedCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.linkedComboBox_CalcMethod = new TallaNia.LinkedComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkedCheckBox_RelatedVariant
            // 
            this.linkedCheckBox_RelatedVariant.AutoSize = true;
            this.linkedCheckBox_RelatedVariant.BackColor = System.Drawing.SystemColors.Control;
            this.linkedCheckBox_RelatedVariant.Location = new System.Drawing.Point(456, 41);
            this.linkedCheckBox_RelatedVariant.Name = "linkedCheckBox_RelatedVariant";
            this.linkedCheckBox_RelatedVariant.Notify_Changes = true;
            this.linkedCheckBox_RelatedVariant.Set_Text = false;
            this.linkedCheckBox_RelatedVariant.Size = new System.Drawing.Size(108, 19);
            this.linkedCheckBox_RelatedVariant.TabIndex = 14;
            this.linkedCheckBox_RelatedVariant.Text = "Related variant";
            this.linkedCheckBox_RelatedVariant.UseVisualStyleBackColor = true;
            this.linkedCheckBox_RelatedVariant.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "Remarks";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 12;
            this.label1.Text = "Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox_Remarks
            // 
            this.linkedTextBox_Remarks.LabelAssociated = this.label2;
            this.linkedTextBox_Remarks.Location = new System.Drawing.Point(75, 59);
            this.linkedTextBox_Remarks.Multiline = true;
            this.linkedTextBox_Remarks.Name = "linkedTextBox_Remarks";
            this.linkedTextBox_Remarks.Notify_Changes = false;
            this.linkedTextBox_Remarks.Size = new System.Drawing.Size(494, 78);
            this.linkedTextBox_Remarks.TabIndex = 11;
            // 
            // linkedTextBox_Name
            // 
            this.linkedTextBox_Name.LabelAssociated = this.label1;
            this.linkedTextBox_Name.Location = new System.Drawing.Point(75, 14);
            this.linkedTextBox_Name.Name = "linkedTextBox_Name";
            this.linkedTextBox_Name.Notify_Changes = false;
            this.linkedTextBox_Name.Size = new System.Drawing.Size(494, 21);
            this.linkedTextBox_Name.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkedComboBoxShadingOption);
            this.groupBox1.Controls.Add(this.linkedCheckBoxWUFIShading);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.linkedComboBox_CalcMethod);
            this.groupBox1.Location = new System.Drawing.Point(72, 152);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(497, 94);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Calculation";
            // 
            // linkedComboBoxShadingOption
            // 
            this.linkedComboBoxShadingOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxShadingOption.FormattingEnabled = true;
            this.linkedComboBoxShadingOption.Items_Dynamical = true;
            this.linkedComboBoxShadingOption.LabelAssociated = null;
            this.linkedComboBoxShadingOption.Location = new System.Drawing.Point(245, 60);
            this.linkedComboBoxShadingOption.Name = "linkedComboBoxShadingOption";
            this.linkedComboBoxShadingOption.Notify_Changes = true;
            this.linkedComboBoxShadingOption.Size = new System.Drawing.Size(246, 23);
            this.linkedComboBoxShadingOption.TabIndex = 24;
            this.linkedComboBoxShadingOption.Visible = false;
            // 
            // linkedCheckBoxWUFIShading
            // 
            this.linkedCheckBoxWUFIShading.AutoSize = true;
            this.linkedCheckBoxWUFIShading.BackColor = System.Drawing.SystemColors.Control;
            this.linkedCheckBoxWUFIShading.Location = new System.Drawing.Point(109, 62);
            this.linkedCheckBoxWUFIShading.Name = "linkedCheckBoxWUFIShading";
            this.linkedCheckBoxWUFIShading.Notify_Changes = true;
            this.linkedCheckBoxWUFIShading.Set_Text = true;
            this.linkedCheckBoxWUFIShading.Size = new System.Drawing.Size(121, 19);
            this.linkedCheckBoxWUFIShading.TabIndex = 23;
            this.linkedCheckBoxWUFIShading.Text = "linkedCheckBox1";
            this.linkedCheckBoxWUFIShading.UseVisualStyleBackColor = true;
            this.linkedCheckBoxWUFIShading.CheckedChanged += new System.EventHandler(this.linkedCheckBoxWUFIShading_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "label3_";
            // 
            // linkedComboBox_CalcMethod
            // 
            this.linkedComboBox_CalcMethod.FormattingEnabled = true;
            this.linkedComboBox_CalcMethod.Items_Dynamical = true;
            this.linkedComboBox_CalcMethod.LabelAssociated = this.label3;
            this.linkedComboBox_CalcMethod.Location = new System.Drawing.Point(109, 24);
            this.linkedComboBox_CalcMethod.Name = "linkedComboBox_CalcMethod";
            this.linkedComboBox_CalcMethod.Notify_Changes = true;
            this.linkedComboBox_CalcMethod.Size = new System.Drawing.Size(383, 23);
            this.linkedComboBox_CalcMethod.TabIndex = 0;
            this.linkedComboBox_CalcMethod.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox_CalcMethod_SelectedIndexChanged);
            // 
            // Form_Variant_Generall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(585, 297);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.linkedCheckBox_RelatedVariant);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedTextBox_Remarks);
            this.Controls.Add(this.linkedTextBox_Name);
            this.Name = "Form_Variant_Generall";
            this.Controls.SetChildIndex(this.linkedTextBox_Name, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_Remarks, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.linkedCheckBox_RelatedVariant, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
