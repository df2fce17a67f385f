/*
 * Edits which outer climate acts on a component's external surface: a selection combo picks the
 * climate type, and one of two panels below offers either an optional climate (type 2) or a source
 * component (type 4). setData refreshes program-wide lists, binds the combos to the component's
 * surface fields, and for zone-to ids -3 and -2 replaces the selection with a fixed, disabled
 * value. getObjectsCopyFromTo later writes that fixed value back and registers the edited fields
 * for assignment.
 */
using BranoRia;
using RS_Forms;
using TallaNia;
using System.ComponentModel;
using System.Windows.Forms;

namespace Building_3D
{
    public class Form_ComponentWUFIplus_OptionalClimate : Form_BaseIntDialog
    {
        /// <summary>
        /// Set by setData and read by every other member, so setData must run first.
        /// </summary>
        private d_Component dC;

        private System.Windows.Forms.Button button1;
        private LinkedComboBox linkedComboBox_OptClimates;
        private LinkedComboBox linkedComboBoxSelection;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private LinkedComboBox linkedComboBoxComponents;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Non-null only while the zone-to id is -3 or -2; it holds the forced selection that
        /// getObjectsCopyFromTo copies into the component.
        /// </summary>
        Int_NV TypeOuterClimate_ = null;

        private System.ComponentModel.IContainer components = null;

        public Form_ComponentWUFIplus_OptionalClimate()
        {
            InitializeComponent();
            Translate();
            HelpID = 1325;

            // Both panels share one position, and setAccordingCheck shows at most one of them
            // because the type cannot be 2 and 4 at once.
            panel2.Top = panel1.Top;
        }

        public override void setData(object o)
        {
            TypeOuterClimate_ = null;

            dC = (d_Component)o;

            // The lists are refreshed before binding so the combos offer the current optional
            // climates and surface-climate components.
            SC_ProgData.setList_OptionalClimateData(dC.pVar, true);
            SC_ProgData.setList_ComponentSurfaceClimate(dC.pVar.Building, dC);

            linkedComboBoxComponents.setData(dC.SurfaceExtern.IdNr_CoponentSurfaceClimate);
            linkedComboBoxSelection.setData(dC.SurfaceExtern.TypeOuterClimate);
            linkedComboBox_OptClimates.setData(dC.SurfaceExtern.IdNr_OptionalOuterClimte);

            setAccordingCheck();

            // The panels were set from the stored type above, but the combo is now bound to a
            // separate Int_NV. The stored type therefore stays unchanged until
            // getObjectsCopyFromTo runs with a null argument.
            if (dC.IdentNrZoneTo.Val == -3)
            {
                TypeOuterClimate_ = new Int_NV("Selection", 3, SC_ProgData.indexList_OuterClimateComponent, null);
                linkedComboBoxSelection.setData(TypeOuterClimate_);
                linkedComboBoxSelection.Enabled = false;
                button1.Visible = false;
                linkedComboBox_OptClimates.Visible = false;
            }
            else if (dC.IdentNrZoneTo.Val == -2)
            {
                TypeOuterClimate_ = new Int_NV("Selection", 2, SC_ProgData.indexList_OuterClimateComponent, new int[] { 2 });
                linkedComboBoxSelection.setData(TypeOuterClimate_);
                linkedComboBoxSelection.Enabled = false;
                panel1.Visible = true;
                linkedComboBox_OptClimates.Visible = true;
            }
            else linkedComboBoxSelection.Enabled = true;
        }

        public void setAccordingCheck()
        {
            panel1.Visible = dC.SurfaceExtern.TypeOuterClimate.Val == 2;
            panel2.Visible = dC.SurfaceExtern.TypeOuterClimate.Val == 4;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // Index 1 is the optional-climates tab of Form_Climate in the WUFIplus scope, so the
            // climate dialog opens on that tab.
            Form_Climate.tabIndex3.Val = 1;
            dC.dZ.pVar.Climate.doDefault(Num_doDefault.Dispose_Form);
        }

        public override void EditorChangedData(object sender, object o)
        {
            if (sender == linkedComboBoxSelection) setAccordingCheck();
        }

        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == Num_BaseDialogDefault.Passiv) setData(dC);
        }

        public override void getObjectsCopyFromTo(object o)
        {
            if (SC_ProgData.Scope_WUFIplus())
            {
                d_Component dc = dC;

                // When a target is given, this component's own type is not overwritten. The
                // optional-climate id is added only when this dialog's component, not the target,
                // has type 2.
                if (o != null) dc = (d_Component)o;
                else
                {
                    //CopyFromTo
                    if (TypeOuterClimate_ != null) dC.SurfaceExtern.TypeOuterClimate.Val = TypeOuterClimate_.Val;
                }

                listObjectsAssignData.add(dc, dc.SurfaceExtern.TypeOuterClimate);

                if (dC.SurfaceExtern.TypeOuterClimate.Val == 2) listObjectsAssignData.add(dc.SurfaceExtern.IdNr_OptionalOuterClimte);
            }
        }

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
            this.button1 = new System.Windows.Forms.Button();
            this.linkedComboBox_OptClimates = new TallaNia.LinkedComboBox();
            this.linkedComboBoxSelection = new TallaNia.LinkedComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.linkedComboBoxComponents = new TallaNia.LinkedComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(513, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 44);
            this.button1.TabIndex = 16;
            this.button1.Text = "Go to optional climates";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // linkedComboBox_OptClimates
            // 
            this.linkedComboBox_OptClimates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_OptClimates.FormattingEnabled = true;
            this.linkedComboBox_OptClimates.Items_Dynamical = true;
            this.linkedComboBox_OptClimates.LabelAssociated = null;
            this.linkedComboBox_OptClimates.Location = new System.Drawing.Point(7, 24);
            this.linkedComboBox_OptClimates.Name = "linkedComboBox_OptClimates";
            this.linkedComboBox_OptClimates.Notify_Changes = true;
            this.linkedComboBox_OptClimates.Size = new System.Drawing.Size(496, 23);
            this.linkedComboBox_OptClimates.TabIndex = 17;
            // 
            // linkedComboBoxSelection
            // 
            this.linkedComboBoxSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxSelection.FormattingEnabled = true;
            this.linkedComboBoxSelection.Items_Dynamical = true;
            this.linkedComboBoxSelection.LabelAssociated = null;
            this.linkedComboBoxSelection.Location = new System.Drawing.Point(8, 41);
            this.linkedComboBoxSelection.Name = "linkedComboBoxSelection";
            this.linkedComboBoxSelection.Notify_Changes = true;
            this.linkedComboBoxSelection.Size = new System.Drawing.Size(497, 23);
            this.linkedComboBoxSelection.TabIndex = 18;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.linkedComboBox_OptClimates);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Location = new System.Drawing.Point(2, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 69);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.linkedComboBoxComponents);
            this.panel2.Location = new System.Drawing.Point(2, 160);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(509, 61);
            this.panel2.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "Selection";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 15);
            this.label2.TabIndex = 22;
            this.label2.Text = "Optional climate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 15);
            this.label3.TabIndex = 24;
            this.label3.Text = "Component";
            // 
            // linkedComboBoxComponents
            // 
            this.linkedComboBoxComponents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxComponents.FormattingEnabled = true;
            this.linkedComboBoxComponents.Items_Dynamical = true;
            this.linkedComboBoxComponents.LabelAssociated = null;
            this.linkedComboBoxComponents.Location = new System.Drawing.Point(7, 24);
            this.linkedComboBoxComponents.Name = "linkedComboBoxComponents";
            this.linkedComboBoxComponents.Notify_Changes = true;
            this.linkedComboBoxComponents.Size = new System.Drawing.Size(496, 23);
            this.linkedComboBoxComponents.TabIndex = 23;
            // 
            // Form_ComponentWUFIplus_OptionalClimate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(640, 356);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linkedComboBoxSelection);
            this.Name = "Form_ComponentWUFIplus_OptionalClimate";
            this.Controls.SetChildIndex(this.linkedComboBoxSelection, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
