/*
 * Binds a DateTimePicker to one data object. setData either shows a plain DateTime as a disabled,
 * read-only display, or reads a date from a C_BaseData_N and may narrow the allowed range from its
 * NamedData. When the user changes the date, the ValueChanged handler writes it back through
 * EditedObject(false, ...), shows any value the object returns instead, and then notifies the
 * registered delegate and SC_D. pData stays null while setData runs, so assigning Value during
 * setup does not write back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;

namespace TallaNia
{
	public class LinkedDateTimePicker : System.Windows.Forms.DateTimePicker
	{
		private object pData;

		private BranoRia.Notify_Change NotifyChange;
		
		/// <summary>
		/// Reads and writes the public NotifyChanges field, which decides whether ValueChanged also
		/// calls SC_D.DataChangedNotify.
		/// </summary>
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
		
		public	bool NotifyChanges=true;
		
		private System.Windows.Forms.Label label_=null;
		
		public System.Windows.Forms.Label LabelAssociated
        {
			get
			{
				return label_;
			}
			set
			{
				label_=value;
			}
		}
	

	
		private System.ComponentModel.IContainer components = null;

		public LinkedDateTimePicker()
		{
			InitializeComponent();
		
			pData = null;
		}


		public void setData(object o)
		{
			// Clearing pData first makes LinkedDateTimePicker_ValueChanged ignore the Value
			// assignments below, so loading a value never writes it back.
			pData=null;
			// Opening the range to the full DateTimePicker span first lets the new Value be
			// assigned even if it lies outside limits left by an earlier object.
			MinDate=DateTimePicker.MinimumDateTime;
			MaxDate=DateTimePicker.MaximumDateTime;
			if (o is DateTime)
            {
				Value = (DateTime) o;
			    this.Enabled=false;
			    this.BackColor=System.Drawing.SystemColors.Control;
			}
			else
			{
				this.Enabled=true;
				this.BackColor=System.Drawing.SystemColors.Window;
				NamedData nd=null;
				object v=null;
				if (o is C_BaseData_N)
                {
					(o as C_BaseData_N).EditedObject(true, ref v);
					nd = (o as C_BaseData_N).getNamedData();	
					if (LabelAssociated!=null)
                    {
						// A label whose text still contains "_" gets the object's name and unit,
						// and a label to the left is moved so its right edge meets the picker.
						if (LabelAssociated.Text.Contains("_")) LabelAssociated.Text = (o as C_BaseData_N).Name_Unit();
						if (LabelAssociated.Left < this.Left) LabelAssociated.Left = this.Left - LabelAssociated.Width;
					}
				}

                if (v is DateTime)
                {
					Value = (DateTime)v;
					if (nd!=null)
                    {
						if (nd.ControlValue)
                        {
							// The limits are applied only when ControlValue is set. They are cast
							// to long and decoded with DateTime.FromBinary, so they are stored as
							// DateTime binary values.
							MinDate=DateTime.FromBinary(((long) nd.MinVal));
							MaxDate=DateTime.FromBinary(((long) nd.MaxVal));
						}
					}
				}

			}

			pData = o;
		}


		private void LinkedDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			 if (pData!=null)
			 {
				object v = Value;
				 // EditedObject(false, ref v) stores the date and may hand back a different one.
				 // Assigning that to Value raises ValueChanged again with the corrected date.
				 if (pData is C_BaseData_N) (pData as C_BaseData_N).EditedObject(false, ref v);
				if ((DateTime) v != Value) Value = (DateTime) v;
				if (NotifyChange != null) NotifyChange(this, pData);

				if (NotifyChanges) SC_D.DataChangedNotify(this, pData);
				SC_D.Data_Changed(); 
			}
		}


		public void setNotifyChange(Notify_Change NotifyChange)
		{
			// Uses +=, so every call adds a handler, and the same delegate registered twice runs
			// twice.
			this.NotifyChange += NotifyChange;
		}

		private void Paint_1(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}
		
		private void LinkedDateTimePicker_MouseHover(object sender, System.EventArgs e)
		{
			SC_ToolTip.Assign(this, pData, 3, this.Height + 1, 0);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}


			base.Dispose( disposing );

		}

		private void InitializeComponent()
		{
			this.SuspendLayout();

            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Paint_1);
            this.ValueChanged += new System.EventHandler(this.LinkedDateTimePicker_ValueChanged);
            this.MouseHover += new System.EventHandler(this.LinkedDateTimePicker_MouseHover);

            this.ResumeLayout(false);			
		}
		#endregion
	}
}
