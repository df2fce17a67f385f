using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TallaNia
{
    /// <summary>
    /// Hosts a LinkedComboBox so it can be placed on a ToolStrip or StatusStrip in the designer.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
                                       ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStrip_LinkedCombobox : ToolStripControlHost
    {
        private System.ComponentModel.IContainer components = null;

        public ToolStrip_LinkedCombobox() : base(new LinkedComboBox())
        {

        }

        /// <summary>
        /// Gets the underlying LinkedComboBox control.
        /// </summary>
        public LinkedComboBox LinkedComboBoxControl
        {
            get
            {
                // This is null if the hosted control is not a LinkedComboBox. The properties below
                // then throw NullReferenceException.
                return Control as LinkedComboBox;
            }
        }

        /// <summary>
        /// Gets or Sets the Items_Dynamical property in LinkedComboBoxControl.
        /// </summary>
        public bool Items_Dynamical
        {
            get
            {
                return this.LinkedComboBoxControl.ItemsDynamical;
            }
            set
            {
                this.LinkedComboBoxControl.ItemsDynamical = value;
            }
        }

        public bool NotifyChanges
        {
            get
            {
                return this.LinkedComboBoxControl.NotifyChanges;
            }
            set
            {
                this.LinkedComboBoxControl.NotifyChanges = value;
            }
        }

        /*
         * The "SelectedItemChanged" event is not exisiting in the LinkedCombobox.
         * Therefore a new event is added here to the ToolStrip_LinkedCombobox.
         * */

        public event EventHandler SelectedItemChanged;

        // Subscribe and unsubscribe the control events you wish to expose
        protected override void OnSubscribeControlEvents(Control c)
        {
            //Always call the base method
            base.OnSubscribeControlEvents(c);
            // The base class calls these when the hosted control changes. Subscribing and
            // unsubscribing must stay symmetric, or handlers leak. Removing with a new delegate
            // works because delegate equality compares the target and the method.
            LinkedComboBox LinkedComboBoxControl_ = (LinkedComboBox)c;
            // Add the event.
            LinkedComboBoxControl_.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
        }

        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Always call the base method.
            base.OnUnsubscribeControlEvents(c);
            LinkedComboBox LinkedComboBoxControl_ = (LinkedComboBox)c;
            // Remove the event.
            LinkedComboBoxControl_.SelectedIndexChanged -= new EventHandler(OnSelectedIndexChanged);
        }

        // Raise the SelectedItemChanged event.
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {

            // Forwards SelectedIndexChanged with this host as the sender.
            if (this.SelectedItemChanged != null)
            {
                this.SelectedItemChanged(this, e);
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
