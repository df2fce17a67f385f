/*
 * Hosts a save-results checkbox above an embedded Form_Component_WUFIplus_Reports. The embedded
 * dialog is created once and receives the same d_Component on every setData. setData binds both,
 * then setReports places the embedded dialog below the checkbox. DoDefault passes defaults on to
 * the embedded dialog as well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RS_Forms;
using TallaNia;
using BranoRia;
using JALLELIO;
using RS_Output;
using RS_Calculator;
using RS_Film;

namespace Building_3D
{
    public class Form_Component_WUFIplus_Report : Form_BaseIntDialog
    {
        /// <summary>
        /// Set by setData. The cast throws InvalidCastException unless the object is a d_Component.
        /// </summary>
        public d_Component dC;
        public Form_Component_WUFIplus_Reports fcr=null;

        private LinkedCheckBox linkedCheckBox_Save;
        private Label label_Note;
        private IContainer components = null;

        public Form_Component_WUFIplus_Report()
        {
            InitializeComponent();
            Translate();
            HelpID = 1379;

            // Created once here and reused; each setData only rebinds it.
            fcr = new Form_Component_WUFIplus_Reports();
        }
   
        public override void setData(Object o)
        {
            dC = (d_Component)o;
            // The embedded dialog gets the same object, so both show the same component.
            fcr.setData(o);
            setReports();
            // The save option is bound and enabled only for components relevant to the WUFIplus
            // calculation or to air flow.
            if (dC.isRelevantCalcWUFIplus()||dC.is_AirFlowRelevant())
            {
                linkedCheckBox_Save.setData(dC.Results.SaveResults);
                linkedCheckBox_Save.Enabled = true;
            }
            else
            {
                // The checkbox is only disabled, not rebound, so it keeps any binding left from an
                // earlier setData.
                linkedCheckBox_Save.Enabled = false;
            }
        }

        public void setReports()
        {
            fcr.Parent = this;
            fcr.Left = 0;
            // The embedded reports dialog sits 4 px below the save checkbox and fills the rest of
            // the dialog. The anchors make it resize with the dialog.
            fcr.Top = linkedCheckBox_Save.Top + linkedCheckBox_Save.Height + 4;
            fcr.Width = Width - 1;
            // The embedded dialog's height is the dialog's Height minus Top minus 1. Height is the
            // outer size, so the result can reach past the client area.
            fcr.Height = Height - fcr.Top - 1;
            fcr.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fcr.Visible = true;
        }

        private void linkedCheckBox_Save_CheckedChanged(object sender, EventArgs e)
        {
        }

        public override void DoDefault(RS_Forms.Num_BaseDialogDefault BaseDialogDefault)
        {
            base.DoDefault(BaseDialogDefault);
            // Defaults are forwarded so the embedded reports dialog reacts too.
            fcr.DoDefault(BaseDialogDefault);
        }

        private void Form_Component_WUFIplus_Report_Load(object sender, EventArgs e)
        {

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
            linkedCheckBox_Save = new LinkedCheckBox();
            label_Note = new Label();
            SuspendLayout();
            // 
            // linkedCheckBox_Save
            // 
            linkedCheckBox_Save.AutoSize = true;
            linkedCheckBox_Save.Location = new Point(12, 12);
            linkedCheckBox_Save.Name = "linkedCheckBox_Save";
            linkedCheckBox_Save.Notify_Changes = false;
            linkedCheckBox_Save.Set_Text = true;
            linkedCheckBox_Save.Size = new Size(109, 17);
            linkedCheckBox_Save.TabIndex = 1;
            linkedCheckBox_Save.Text = "linkedCheckBox1";
            linkedCheckBox_Save.UseVisualStyleBackColor = true;
            linkedCheckBox_Save.CheckedChanged += new EventHandler(linkedCheckBox_Save_CheckedChanged);
            // 
            // label_Note
            // 
            label_Note.AutoSize = true;
            label_Note.ForeColor = SystemColors.MenuHighlight;
            label_Note.Location = new Point(226, 13);
            label_Note.Name = "label_Note";
            label_Note.Size = new Size(211, 13);
            label_Note.TabIndex = 2;
            label_Note.Text = "Note: Retaining results claims lot of memory";
            // 
            // Form_Component_WUFIplus_Report
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(658, 293);
            Controls.Add(label_Note);
            Controls.Add(linkedCheckBox_Save);
            Name = "Form_Component_WUFIplus_Report";
            Load += new EventHandler(Form_Component_WUFIplus_Report_Load);
            Controls.SetChildIndex(linkedCheckBox_Save, 0);
            Controls.SetChildIndex(label_Note, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
