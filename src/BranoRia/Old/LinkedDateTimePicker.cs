/*
 * Binds a date and time picker to a data object. setData reads a DateTime out of the object and
 * shows it, and later changes of Value are written back into that same object and announced. A
 * plain DateTime is shown disabled, while C_BaseData and C_BaseData_N objects are editable, and a
 * C_BaseData_N may also supply date limits through its NamedData. The bound object is kept in
 * pData, and the ValueChanged handler writes back only while pData is non-null, so edits reach the
 * data only after setData has been called.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
/*
      LinkedDatePicker.cs

   Date and Time edit control. Uses the fine windows control.
*/

namespace BranoRia
{
    public partial class LinkedDateTimePicker : DateTimePicker
    {
        private IContainer      components              = null;
        /// <summary>
        /// Only the call to SC_D.DataChangedNotify depends on this flag; the NotifyChange callbacks
        /// and SC_D.Data_Changed run either way.
        /// </summary>
        public bool             NotifyChanges           = true;
        private object          pData;
        /// <summary>
        /// Callbacks added through setNotifyChange; stays null until the first one is added.
        /// </summary>
        private Notify_Change   NotifyChange;

        public bool             Notify_Changes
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

        public LinkedDateTimePicker()
        {
            InitializeComponent();
            pData               = null;
        }

        public void             setData(object o)
        {
            // pData is cleared first so that the ValueChanged events raised while Value and the
            // limits are set here do not write back into the old or the new object.
            pData               = null;
            if (o is System.DateTime)
            {
                // A bare DateTime has no owner to write back to, so it is only shown, greyed and
                // disabled.
                Value           = (System.DateTime)o;
                this.Enabled    = false;
                this.BackColor  = System.Drawing.SystemColors.Control;
            }
            else
            {
                NamedData N     = null;
                object p        = null;
                this.Enabled    = true;
                this.BackColor  = System.Drawing.SystemColors.Window;
                // EditedObject with true fills p with the value to show; for any other type p
                // stays null and Value is left as it was.
                if (o is C_BaseData)
                    (o as C_BaseData).EditedObject(true, ref p);
                else if (o is C_BaseData_N)
                {
                    (o as C_BaseData_N).EditedObject(true, ref p);
                    N           = (o as C_BaseData_N).getNamedData();
                }
                if (p is System.DateTime)
                {
                    // The limits are widened before Value is set because DateTimePicker rejects a
                    // Value outside MinDate and MaxDate; the stored limits are applied afterwards.
                    MinDate     = DateTimePicker.MinimumDateTime;
                    MaxDate     = DateTimePicker.MaximumDateTime;
                    Value       = (System.DateTime)p;
                    if (N != null)
                    {
                        if (N.ControlValue)
                        {
                            // MinVal and MaxVal are turned into dates through the 64-bit form that
                            // DateTime.FromBinary reads.
                            MinDate = System.DateTime.FromBinary((long)(N.MinVal));
                            MaxDate = System.DateTime.FromBinary((long)(N.MaxVal));
                        }
                    }
                }
            }
            pData               = o;
        }

        private void LinkedDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Inform the data
            if (pData != null)
            {
                // EditedObject with false hands the new value to the data, which may replace p
                // with the value it keeps; the picker then shows that value.
                object p        = Value;
                if (pData is C_BaseData)
                    (pData as C_BaseData).EditedObject(false, ref p);
                else if (pData is C_BaseData_N)
                    (pData as C_BaseData_N).EditedObject(false, ref p);
                if ((DateTime)p != Value)
                                Value = (DateTime)p;
                // Notifications go out in this order: callbacks first, then SC_D.DataChangedNotify
                // if NotifyChanges is set, then SC_D.Data_Changed every time.
                if (NotifyChange        != null)        NotifyChange(this, pData);
                if (NotifyChanges)                      SC_D.DataChangedNotify(this, pData);
                SC_D.Data_Changed();
            }
        }
        public void             setNotifyChange(Notify_Change NotifyChange)
        {
            // Delegate.Combine appends, so each call adds another callback, and adding the same
            // one twice makes it run twice.
            this.NotifyChange       = (Notify_Change)Delegate.Combine
                                        (
                                            this.NotifyChange,
                                            NotifyChange
                                        );
        }

        private void Paint_1(object sender, PaintEventArgs e)
        {
        }
    }
}
