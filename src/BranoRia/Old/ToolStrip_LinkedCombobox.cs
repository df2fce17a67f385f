using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace BranoRia
{
    /// <summary>
    /// Lets the designer offer this item on ToolStrip and StatusStrip only.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStrip_LinkedCombobox : ToolStripControlHost
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code 

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion


        /// <summary>
        /// The event is kept private and exposed through SelectedItemChanged, so only this class
        /// can raise it.
        /// </summary>
        private event EventHandler SelectedItemChangedEvent;

        /// <summary>
        /// The hosted control is always a LinkedComboBox, so the casts to LinkedComboBox in this
        /// class hold.
        /// </summary>
        public ToolStrip_LinkedCombobox()
        : base(new LinkedComboBox())
        {
        }

        /// <summary>
        /// Gives null if Control is not a LinkedComboBox, and then Items_Dynamical and
        /// NotifyChanges throw NullReferenceException.
        /// </summary>
        public LinkedComboBox LinkedComboBoxControl
        {
            get
            {
                return Control as LinkedComboBox;
            }
        }

        public bool Items_Dynamical
        {
            get
            {
                return LinkedComboBoxControl.ItemsDynamical;
            }
            set
            {
                LinkedComboBoxControl.ItemsDynamical = value;
            }
        }

        public bool NotifyChanges
        {
            get
            {
                return LinkedComboBoxControl.NotifyChanges;
            }
            set
            {
                LinkedComboBoxControl.NotifyChanges = value;
            }
        }

        protected override void OnSubscribeControlEvents(Control c)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(c);

            // Cast the control to the correct type instead of 
            // a new instance.
            LinkedComboBox csboCustom = (LinkedComboBox)c;

            // Pass the combo box's selection changes on to this item.
            csboCustom.SelectedIndexChanged += new EventHandler(csboOnSelectChanged);
        }

        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Call the base to let it unhook its connected events...
            // could be important for your control.
            base.OnUnsubscribeControlEvents(c);

            // Cast the control to the correct type instead of a new instance.
            LinkedComboBox Custom = (LinkedComboBox)c;

            // Do the same clean up for your control.
            Custom.SelectedIndexChanged -= new EventHandler(csboOnSelectChanged);
        }


        private void csboOnSelectChanged(object sender, EventArgs e)
        {
            // Just pass on the notification for this strip.
            if (this.SelectedItemChangedEvent != null)
            {
                // The sender is this strip item rather than the combo box, so handlers see the
                // item they subscribed to.
                SelectedItemChangedEvent(this, e);
            }
        }


        /// <summary>
        /// The add and remove accessors hand handlers to the private event, so consumers can
        /// subscribe without touching the hosted combo box.
        /// </summary>
        public event EventHandler SelectedItemChanged
        {
            add
            {
                SelectedItemChangedEvent += value;
            }
            remove
            {
                SelectedItemChangedEvent -= value;
            }
        }
    }
}
