/*
 * A ToolStrip or StatusStrip item that hosts a TrackBar. It exposes the bar and its orientation,
 * and re-raises the bar's ValueChanged as its own event with this item as the sender.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace TallaNia
{
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
		   ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStrip_TrackBar : ToolStripControlHost
	{
		#region Constructor

		public ToolStrip_TrackBar():
				base(new TrackBar())
		{
		}
		#endregion

        #region Properties

        public TrackBar ToolStripTrackBar
		{
			get
			{
				// Uses an as-cast, so it returns null if the hosted control is not a TrackBar.
				return Control as TrackBar;
			}
		}
		#endregion Properties

		#region Event Handlers

		protected override void OnSubscribeControlEvents(Control c)
		{
			// Call the base so the base events are connected.
			base.OnSubscribeControlEvents(c);

			// Runs when the host hooks up the control's events, so the re-raised ValueChanged
			// works only after the control is attached.
			ToolStripTrackBar.ValueChanged +=
			new System.EventHandler(OnValueChanged);

		}
		protected override void OnUnsubscribeControlEvents(Control c)
		{
			// Call the base method so the basic events are unsubscribed.
			base.OnUnsubscribeControlEvents(c);
		}
		#region Ticks, Orientation etc
		public Orientation Orientation
		{
			get { return this.ToolStripTrackBar.Orientation; }
			set { this.ToolStripTrackBar.Orientation = value; }
		}
		#endregion
		public event EventHandler ValueChanged ;

		private void OnValueChanged(object sender, EventArgs e)
		{

			if (this.ValueChanged != null)
			{
				// Handlers receive this host item rather than the TrackBar as sender, so they read
				// the value through ToolStripTrackBar.
				this.ValueChanged(this, e);
			}
		}
		#region component handling
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
	#endregion
}
