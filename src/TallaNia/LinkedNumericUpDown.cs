/*
 * A numeric spin box tied to one data object. setData loads either a plain int or a C_BaseData_N
 * value into Value, applies that object's range and label text, and enables or disables the box.
 * Later changes go through the ValueChanged handler: it lets the data object adjust the number,
 * writes any correction back, and raises the notifications. Text typed into the inner edit box is
 * pushed into Value at once whenever it parses into the allowed range.
 */
using System;
using System.Windows.Forms;
using BranoRia;

namespace TallaNia
{
	public class LinkedNumericUpDown : NumericUpDown
	{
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
		public Label LabelAssociated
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

		public bool NotifyChanges = true;
		private Label label_ = null;


		private System.ComponentModel.IContainer components = null;
		private object pData;
		private Notify_Change NotifyChange;		
		private TextBox tb;

		public LinkedNumericUpDown()
		{
			InitializeComponent();
			pData = null;
			// Controls[1] is used as the spin box's inner TextBox. Its TextChanged handler applies
			// typed text immediately, and its hover handler shows the data tooltip.
			tb = (TextBox)Controls[1];
			tb.TextChanged += txt_TextChanged;
			tb.MouseHover += MouseHover_;

		}
		public void setData(object o)
		{
			bool CheckFNV = false;
			// pData is cleared before Value is assigned. Because the ValueChanged handler acts
			// only when pData is non-null, loading a value here does not write back or raise
			// notifications.
			pData = null;
			if (o is int)
			{
				Value = (int)o;
				CheckFNV = true;
			}
			else
			{
				NamedData U = null;
				object d = null;
				if (o is C_BaseData_N)
				{
					// Read-only data makes the box disabled and grey at the end of this method.
					CheckFNV = ((C_BaseData_N)o).coReadOnly;
					((C_BaseData_N)o).EditedObject(true, ref d);
					U = ((C_BaseData_N)o).getNamedData();
					if (LabelAssociated != null)
					{
						// A label whose text still contains an underscore is replaced by the
						// data's name and unit. A label lying left of the box is moved so its
						// right edge touches the box.
						if (LabelAssociated.Text.Contains("_"))
						    LabelAssociated.Text = ((C_BaseData_N)o).Name_Unit();
						if (LabelAssociated.Left < this.Left)
							LabelAssociated.Left = this.Left - LabelAssociated.Width;
					}
				}	
				// Only an int edited value is loaded. Any other type leaves Value as it was,
				// though the enabled state is still set below.
				if (d is int)
				{
					if (U != null)
					{
						if (U.ControlValue)
						{
							this.Minimum = (int)(U.MinVal);
							this.Maximum = (int)(U.MaxVal);
						}
					}
					Value = (int)d;
				}
			}
			if (CheckFNV)
			{
				this.BackColor = System.Drawing.SystemColors.Control;
				this.Enabled = false;
			}
			else 
			{ 
				this.BackColor = System.Drawing.SystemColors.Window; 
				this.Enabled = true;
			}
			// pData is assigned last, so only changes made after loading are written back.
			pData = o;
		}
		
		private void LinkedNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (pData != null)
			{
				object d = (int)Value;
				if (pData is C_BaseData_N)
					((C_BaseData_N)pData).EditedObject(false, ref d);
				// EditedObject(false, ...) may change d. If it does, assigning the corrected
				// number raises ValueChanged again, and the handler runs a second time with the
				// adjusted value.
				if ((int)d != Value)
					Value = (int)d;
				if (NotifyChange != null) NotifyChange(this, pData);
				if (NotifyChanges) SC_D.DataChangedNotify(this, pData);
				SC_D.Data_Changed();
			}
		}
		public void setNotifyChange(Notify_Change NotifyChange)
		{
			// Delegate.Combine appends the handler, so registering the same handler twice makes it
			// run twice per change.
			this.NotifyChange = (Notify_Change)Delegate.Combine(this.NotifyChange, NotifyChange);
		}
		#region component handler
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();

			this.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.ValueChanged += new EventHandler(this.LinkedNumericUpDown_ValueChanged);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		private void txt_TextChanged(object sender, EventArgs e)
		{
			decimal val = Value;
			decimal d;
			d = 0;
			if (tb.Focused)
			{
				string s = tb.Text;
				// If parsing fails, d stays 0. For example, clearing the text while Minimum is 0
				// sets Value to 0.
				decimal.TryParse(s, out d);
				if ((d <= Maximum) && (d >= Minimum))
				{
					if (val != d) Value = d;
				}
				else
				{
					if (val != Value) Value = val;
				}

			}
		}
		private void MouseHover_(object sender, EventArgs e)
		{
			SC_ToolTip.Assign(this, pData, 3, this.Height + 1, 0);
		}

	}
}
