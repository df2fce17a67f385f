/*
       LinkedTextBox.cs

   The text box with data in it.
*/


using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BranoRia
{
	public partial class LinkedTextBox : TextBox
	{
		private	System.ComponentModel.IContainer components          = null;
		/// <summary>
		/// When set, this label gets the Name_Unit() text of a C_BaseData_N object in setData.
		/// </summary>
		public	System.Windows.Forms.Label        LabelAssociated
		{
            get
            {
                return label_;
            }
            set
            {
                label_ = value;
            }
		}
        public bool                               Notify_Changes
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
        private System.Windows.Forms.Label label_   = null;
        /// <summary>
        /// Only SC_D.DataChangedNotify depends on this; the callbacks and SC_D.Data_Changed still
        /// run when it is false.
        /// </summary>
        public bool NotifyChanges                   = true;
        private object pData;
        private Notify_Change NotifyChange;

		
		public LinkedTextBox()
		{
            InitializeComponent();
			pData = null;
		}
		public void				setData(object o)
		{
			// pData stays null while Text is set below, so the TextChanged handler does not write
			// this text back into any object.
			pData = null;
			if(o is string)
			{
				// A plain string has no owner, so it is shown read-only; ReadOnlyChanged sets the
				// same colour as well.
				Text      = (string)o;
                ReadOnly  = true;
                BackColor = SystemColors.Control;
			}
			else
			{
                object p = null;
                // Reading with true fills p with the text to show; other types leave p null.
                if (o is C_BaseData)                    (o as C_BaseData).EditedObject(true, ref p);
                else if (o is C_BaseData_N)
                {
                    (o as C_BaseData_N).EditedObject(true, ref p);
                    if (label_ != null)
                        label_.Text     = (o as C_BaseData_N).Name_Unit();
                }
                // If p is not a string, Text keeps its earlier content, yet the box is still made
                // editable below.
                if (p is string)
				{
                    Text                = (string)p;
                    if (o is C_BaseData_N)
                    {
                        NamedData N     = (o as C_BaseData_N).getNamedData();
                        // A MaxStringLength of zero or less leaves MaxLength unchanged; when
                        // SC_D.IPunits() is true the limit is tripled, so 20 allows 60 characters.
                        if (N.MaxStringLength > 0)
                        {
                            if (SC_D.IPunits())         MaxLength = 3 * N.MaxStringLength;
                            else                        MaxLength = N.MaxStringLength;
                        }
                    }
                }
                ReadOnly  = false;
			    BackColor = SystemColors.Window;
			}
            pData = o;
		}
        private void            LinkedTextBox_TextChanged(object sender, EventArgs e)
        {
            if (pData != null)
            {
                // The text goes to the data through EditedObject with false, which may change p;
                // if the data keeps a different string, the box shows it, raising TextChanged once
                // more.
                object p = this.Text;
                if (pData is C_BaseData)                (pData as C_BaseData).EditedObject(false, ref p);
                else if (pData is C_BaseData_N)         (pData as C_BaseData_N).EditedObject(false, ref p);
                if ((string)p != this.Text)
                            this.Text = (string)p;
                // Callbacks run first, then SC_D.DataChangedNotify if NotifyChanges is set, then
                // SC_D.Data_Changed every time.
                if (NotifyChange       != null)         NotifyChange.Invoke(this, pData);
                if (NotifyChanges)                      SC_D.DataChangedNotify(this, pData);
                SC_D.Data_Changed();
            }
        }
        /// <summary>
        /// Re-reads the text from the bound object. Because pData stays set, a Text that differs
        /// raises TextChanged, which writes it back and sends the notifications.
        /// </summary>
        public void             UpdateData()
        {
            // Updates the Text in the Box
            if (pData != null)
            {
                // First converts data to Text String
                object p = null;
                if (pData is C_BaseData)                (pData as C_BaseData).EditedObject(true, ref p);
                else if (pData is C_BaseData_N)         (pData as C_BaseData_N).EditedObject(true, ref p);
                if (p is string)                        this.Text = (string)p;
            }
        }
        public void             setNotifyChange_(Notify_Change NotifyChange)
		{
            // Each call appends one more callback to the chain.
            this.NotifyChange       = (Notify_Change)Delegate.Combine
                                        (
                                            this.NotifyChange,
                                            NotifyChange
                                        );
		}

        private void LinkedTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            // Keeps the background in step with ReadOnly, whichever code changes it.
            if (ReadOnly) BackColor = SystemColors.Control;
            else BackColor = SystemColors.Window;
        }
	}
}
