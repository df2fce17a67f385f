/*
 * Binds a TextBox to a plain string or to a C_BaseData_N. setData fills the text and sets
 * read-only, colors, cursor and maximum length. While pData is set, each text change is written
 * back through EditedObject(false, ...), the returned text is shown, and the delegate and SC_D are
 * notified. pData is null while setData runs, so loading text does not write back or notify.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BranoRia;

namespace TallaNia
{
	public class LinkedTextBox : System.Windows.Forms.TextBox
	{
		private object pData;

		/// <summary>
		/// No shown code reads or writes this field.
		/// </summary>
		private Point mousePos = new Point(-1, -1);

		private BranoRia.Notify_Change NotifyChange;

		private Label label_=null;
		
		public Label LabelAssociated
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
		
		public	bool NotifyChanges=true;
		
		public bool Notify_Changes
        {
            get
            {
                return NotifyChanges;
            }
            set
            {
                NotifyChanges=value;
            }
		}

		private System.ComponentModel.IContainer components = null;

		public LinkedTextBox()
		{
			InitializeComponent();
			pData = null;
		}

		/// <summary>
		/// A plain string is shown read-only. For a C_BaseData_N, read-only comes from coReadOnly.
		/// Any other object leaves the text as it is and makes the box editable.
		/// </summary>
		public void setData(object o)
		{
            bool a = false;
			// Clearing pData makes LinkedTextBox_TextChanged skip the Text assignments below.
			pData=null;
			if (o is string)
            {
				Text=(string) o;
                a=true;
			}
			else
			{
				object v=null;
				if ( o is C_BaseData_N)
                {
					a = (o as C_BaseData_N).coReadOnly;
					(o as C_BaseData_N).EditedObject(true, ref v);
					if (LabelAssociated!=null)
                    {
						// A label whose text still contains "_" gets the object's name and unit,
						// and a label to the left is moved so its right edge meets the box.
						if (LabelAssociated.Text.Contains("_")) LabelAssociated.Text = (o as C_BaseData_N).Name_Unit();
						if (LabelAssociated.Left < this.Left) LabelAssociated.Left = this.Left - LabelAssociated.Width;
					}
				}
				if (v is string)
                {
					Text=(string) v;
					if (o is C_BaseData_N)
                    {
						NamedData nd=((o as C_BaseData_N).getNamedData());
						if (nd.MaxStringLength > 0)
                        { 
							// In IP units the limit is tripled. For example, MaxStringLength 10
							// gives MaxLength 30, otherwise 10. A limit of 0 or less leaves
							// MaxLength unchanged.
							if (SC_D.IPunits()) MaxLength = 3 * nd.MaxStringLength;
							else MaxLength = nd.MaxStringLength;
						}
					}
				}
			}
			
			// Read-only boxes get the Control background and an arrow cursor, and editable ones
			// get the Window background and an I-beam.
			this.ReadOnly=a;
			if (a) 
			    {
					this.BackColor=System.Drawing.SystemColors.Control;
					Cursor = Cursors.Arrow;
				} 
			else 
				{
					Cursor = Cursors.IBeam;
					this.BackColor=System.Drawing.SystemColors.Window;
				}
			pData=o;
		}

		private void LinkedTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (pData!=null)
            {
				object v = this.Text;
				if (pData is C_BaseData_N)
                {
					C_BaseData_N pD =(C_BaseData_N)pData;
					pD.EditedObject(false, ref v);
				}
				// If EditedObject returns different text, it replaces the typed text, which raises
				// TextChanged again with the corrected text.
				if ((string) v != this.Text) this.Text = (string) v;
				if (NotifyChange != null) NotifyChange(this, pData);
				// The registered delegate always runs, but SC_D.DataChangedNotify depends on
				// NotifyChanges. SC_D.Data_Changed always runs.
				if (NotifyChanges) SC_D.DataChangedNotify(this, pData);
				SC_D.Data_Changed(); 
			}
		}

		public void UpdateData()
		{
			if (pData!=null)
			{
				object v=null;
				if (pData is C_BaseData_N) (pData as C_BaseData_N).EditedObject(true, ref v);
				// pData is already set here, so if the text changes, TextChanged writes it back
				// and sends the notifications.
				if (v is string) Text=(string) v;
			}
		}

        public void setNotifyChange_(Notify_Change NotifyChange)
        { 
		    // Adds to the delegate with +=, so repeated calls add more handlers.
		    this.NotifyChange += NotifyChange;
		}

		private void LinkedTextBox_ReadOnlyChanged(object sender, System.EventArgs e)
		{
			// Keeps the background in step when ReadOnly is changed from outside setData, for
			// example by LinkedGroupBox.
			if (this.ReadOnly)
            {
				BackColor=SystemColors.Control;
			}
			else
            {
				BackColor=SystemColors.Window;
			}
		}

		private void LinkedTextBox_MouseHover(object sender, System.EventArgs e)
		{
			SC_ToolTip.Assign(this, pData, Width, Height + 1, 0);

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

			this.ReadOnlyChanged += new System.EventHandler(this.LinkedTextBox_ReadOnlyChanged);
			this.TextChanged += new System.EventHandler(this.LinkedTextBox_TextChanged);			
			
			this.MouseHover+=new EventHandler(LinkedTextBox_MouseHover);

			this.ResumeLayout(false);

		}

		#endregion
	}
}
