/*
 * Binds a checkbox to a data object. setData shows either a plain bool or a value read through
 * EditedObject(true, ...) from a C_BaseData or C_BaseData_N object. Each later Checked change is
 * written back through EditedObject(false, ...), then the registered Notify_Change handler,
 * SC_D.DataChangedNotify (only when NotifyChanges is set) and SC_D.Data_Changed run.
 */
using System;
using System.Windows.Forms;

namespace BranoRia
{
    /// <summary>
    /// CheckBox that can be connected to C_BaseData
    /// </summary>
    public class LinkedCheckBox : CheckBox
    {
        private object pData;
        private Notify_Change NotifyChange;
        public bool NotifyChanges = true;

        public bool Notify_Changes
        {
            get
            {
                return NotifyChanges;
            }
            set
            {
                NotifyChanges = value;
            }
        }

        private bool setText = false;
        public bool Set_Text
        {
            get
            {
                return setText;
            }
            set
            {
                setText = value;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public LinkedCheckBox()
        {
            // Hooks CheckedChanged; without this call, edits are never written back and no
            // notification is raised.
            InitializeComponent();
            pData = null;
        }

        public void setData(object o)
        {
            // pData is cleared first, so the Checked assignments below raise CheckedChanged
            // without writing back or notifying.
            pData = null;
            if (o is bool)
            {
                Checked = (bool)o;
                Enabled = false;
                BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                object obj = null;
                if (o is C_BaseData)
                    (o as C_BaseData).EditedObject(true, ref obj);
                else if (o is C_BaseData_N)
                {
                    (o as C_BaseData_N).EditedObject(true, ref obj);
                    // With Set_Text, the caption comes from Name_(), and only for C_BaseData_N.
                    if (setText)
                        Text = (o as C_BaseData_N).Name_();
                }
                // If the value read back is not a Boolean, Checked keeps its previous state.
                if (obj is Boolean)
                    Checked = (bool)obj;
            }
            // A bool is stored too, so later Checked changes still notify, although nothing is
            // written back.
            pData = o;
        }

        private void LinkedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (pData != null)
            {
                object o = Checked;
                if (pData is C_BaseData)
                    (pData as C_BaseData).EditedObject(false, ref o);
                else if (pData is C_BaseData_N)
                    (pData as C_BaseData_N).EditedObject(false, ref o);

                if (NotifyChange != null)
                    NotifyChange(this, pData);

                if (NotifyChanges)
                    SC_D.DataChangedNotify(this, pData);

                // Signalisiere eine Veränderung!
                SC_D.Data_Changed();
            }
        }

        public void setNotifyChange(Notify_Change NotifyChange)
        {
            // Handlers are combined, so two calls register both delegates.
            this.NotifyChange += NotifyChange;
        }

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.CheckedChanged += new System.EventHandler(this.LinkedCheckBox_CheckedChanged);
            this.ResumeLayout(false);
        }
    }
}
