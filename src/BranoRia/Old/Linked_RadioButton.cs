/*
 * Writes an index into its attached data object when the button becomes checked, then signals a
 * data change and passes its index to an optional callback.
 */
using System;
using System.Windows.Forms;

namespace BranoRia
{
    public class Linked_RadioButton: RadioButton
    {
        public int index_;
        public object pData = null;
        public ListData ld = null;
        public RadioButtonCheckedChanged onCheckeChanged_ = null;

        public Linked_RadioButton()
        {
            InitializeComponent();
            Dock = DockStyle.None;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // While disabled, the base handler is skipped too, so CheckedChanged subscribers get
            // no event.
            if (Enabled)
            {
                base.OnCheckedChanged(e);

                if (pData != null)
                {
                    if (Checked)
                    {
                        // When ld is set, its Nr replaces index_ as the written value.
                        int index = (ld != null) ? ld.Nr : index_;
                        object O = index;
                        
                        if (pData is C_BaseData)
                            (pData as C_BaseData).EditedObject(false, ref O);
                        else if (pData is C_BaseData_N)
                            (pData as C_BaseData_N).EditedObject(false, ref O);
                    }
                    
                    // Runs on uncheck as well as check.
                    SC_D.Data_Changed();

                }
                // The callback always gets index_, even when ld supplied the written value.
                if (Checked && onCheckeChanged_ != null)
                    onCheckeChanged_(index_);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
    }
}
