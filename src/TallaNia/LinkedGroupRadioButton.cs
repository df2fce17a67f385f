/*
 * Shows one radio button per entry in Items_ and binds the checked one to an integer held by a
 * C_BaseData_N. setData reads that integer. With fixed items it is used as the button index; with
 * ItemsDynamical the buttons are rebuilt from SC_D list data, and the button whose ListData.Nr
 * matches is checked. Checking a Linked_RadioButton writes its index or Nr back through
 * EditedObject(false, ...) and then calls RadioButtonCheckedChanged. The coNotify flag holds back
 * the outside notifications while setData and UpdateData change the buttons.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BranoRia;

namespace TallaNia
{
	public class LinkedGroupRadioButton : System.Windows.Forms.GroupBox
	{
		private object pData;

		private BranoRia.Notify_Change NotifyChange;

		private string[] Items_ = new string[]{"Item1", "Item2"};
		
		public string[] Items 
        { 
		    get { return Items_; }
			set
            {
				// Assigning a new array rebuilds all buttons at once, without ListData attached.
				Items_ = value;
				setItems_(null);
			}
		}

		public	bool ItemsDynamical = false; // IF DYNAMICALLY CREATED

		public bool Items_Dynamical
        {
			get { return ItemsDynamical; }
			set { ItemsDynamical = value; }
		}

		public	bool NotifyChanges=true;  
		
		public bool Notify_Changes // FLAG NOTIFY CHANGES 
        { 
		    get { return NotifyChanges; }
		    set{ NotifyChanges=value; }
		}
		
		private bool translate=true;

		public bool Translate 
        { 
		    get { return translate; }
		    set { translate=value; }
		}

		private System.Windows.Forms.RadioButton[] RadioButtons=null;

		private System.ComponentModel.IContainer components = null;


		// CONSTRUCTOR
		public LinkedGroupRadioButton()
		{
			InitializeComponent();
			
			// With the initial Items_ this creates two buttons, "Item1" and "Item2", before any
			// data is bound.
			setItems_(null);

			pData=null;
		}

		public void setItems_(ArrayList lp)
		{	
			if (RadioButtons != null)
			{
				foreach(Linked_RadioButton rb in RadioButtons)
				{
					rb.Visible = false;
				    // Old buttons are hidden and disposed before new ones are built, so repeated
				    // calls do not leave stacked controls.
				    rb.Dispose();
				}
			}

			int m = Items_.Length;
			if (m>0)
			{
				RadioButtons=new RadioButton[m];
				for(int i=0; i<m; i++)
				{
					Linked_RadioButton rbw = new Linked_RadioButton();
					rbw.index_ = i;
					rbw.Parent = (Control) this;
					rbw.onCheckeChanged_ = new RadioButtonCheckedChanged(RadioButtonCheckedChanged);
					RadioButtons[i]=rbw;
					rbw.Text=Items_[i];
					// When lp is given it must hold at least as many entries as Items_, because
					// entry i is read for button i.
					if (lp != null) rbw.ld = (ListData) lp[i];
					rbw.MouseHover+=new EventHandler(LinkedGroupRadioButton_MouseHover);
				}
			}
			SetGeometry();
		}


		// POSITION OF RADIO BUTTONS
		public void SetGeometry()
		{
			int n=Items_.Length;
			if (n>0)
			{
                Linked_RadioButton rbw = (Linked_RadioButton)RadioButtons[0];

				// Layout is derived from the first button's height. For example, button height 24,
				// box Height 100 and 2 items: s = 14, p = (100 - 14 - 3) / 2 = 41, o = (41 - 24) /
				// 2 = 8. The first Top is 22, the next 63, Left is 7 and Width is Width - 9.
				int s=(int) (0.6*rbw.Height);
				int p=Math.Max(0, (Height - s - (int) (0.24*s)) / n);

				int o=Math.Max(0,  (p - rbw.Height) / 2);
				int l=s+o;

				s=s/2;
				for(int i=0; i<n; i++)
				{
					rbw = (Linked_RadioButton)RadioButtons[i];
					rbw.index_=i;
					rbw.Top=l;
					rbw.Left=s;
					rbw.Width=Width - s-2;
					l=l+p;
				}
			}
		}


		bool coNotify = true;

        public void setData(object o)
        {
			// Both the group and each button lose pData here, so the Checked changes made while
			// the list is rebuilt write nothing back.
			coNotify = false;
			pData=null;
			if (RadioButtons != null) foreach(Linked_RadioButton rb in RadioButtons) rb.pData=null;
			object v=null;
			NamedData ndum = null;
			if (o is C_BaseData_N)
            {
				(o as C_BaseData_N).EditedObject(true, ref v);
				ndum=(o as C_BaseData_N).getNamedData();
			}
			if (v is int)
            {
				int j=-1;
				int nv=(int) v;

				if ((ItemsDynamical) && (ndum != null))
                {
					ArrayList lpnew = new ArrayList();
					SC_D.setActListListData(ndum.IndexList);

					// Dynamic mode titles the box with the translated name and selects SC_D's
					// active list through IndexList.
					Text=SC_D.tr(ndum.Name);
					int n=-1;
					
					if (ndum.ValidNumbers!=null)
                    {
						ListData ld;
						foreach(int i in ndum.ValidNumbers)
                        {
							ld = SC_D.getListDatafromNr(i);
							// Entries with Nr 0 are skipped. j is the position in the filtered
							// list, not the Nr. For example, numbers {3, 0, 7} with value 7 give
							// two buttons and j = 1.
							if (ld.Nr != 0)
                            {
								lpnew.Add(ld);
								n++;
								if (nv == ld.Nr) j=n;
							} 
						}
					}
					else
                    {
						foreach(ListData lp in (ArrayList) SC_D.ActListListData) // COPY VALID ACTIVE DATA
                        {
							lpnew.Add(lp);
							n++;
							if (nv == lp.Nr) j=n;								
						}
					}
					Items_ = new string[lpnew.Count];
					for (int i=0; i<lpnew.Count; i++)
                    {
						ListData ld = (ListData)lpnew[i];
						Items_[i]=ld.Name;
					}

					setItems_(lpnew);

				}
                else
                {
					// With fixed items the stored integer is the button index itself. A value
					// outside 0..Length-1 leaves every button unchecked.
					j=nv;
				}

				foreach(Linked_RadioButton rb in RadioButtons)
                {
					rb.pData=pData;
                    rb.Checked = false;
                }
                if (j >= 0 && j < RadioButtons.Length) RadioButtons[j].Checked = true; // SET CHECK ITEM FROM DB

                // The data is attached only after the checked button is set, and only when the
                // value was an int. Otherwise pData stays null and later clicks write nothing.
                pData = o;
				foreach(Linked_RadioButton rb in RadioButtons) rb.pData=o;
			}
			coNotify =true;
		}


		public void UpdateData()
		{
			coNotify = false; 
			if (pData != null)
			{ 
				object v=null;
				// Refreshes the check marks from the current value without rebuilding the buttons.
				// Because each button already holds pData, a button that becomes checked writes
				// its value back and calls SC_D.Data_Changed.
				if (pData is C_BaseData_N) (pData as C_BaseData_N).EditedObject(true, ref v);
				if (v is int)
                {
					int nv = (int) v;
					foreach(Linked_RadioButton rb in RadioButtons) rb.Checked=false;
					foreach(Linked_RadioButton rb in RadioButtons)
					{
                        rb.Checked = false;
						if (ItemsDynamical) rb.Checked = nv == rb.ld.Nr;
                        else
                        { 
						  rb.Checked=nv==rb.index_; 
						} 
					}					
				}			
			}
			coNotify = true;
		}
		
		public delegate void DataChanged();
		public event DataChanged onDataChanged;

		// CHECKED CHANGED FROM RADIOBUTTON
		private void RadioButtonCheckedChanged(int indexRB)
		{
			// coNotify is false during setData and UpdateData, so the registered delegate and
			// SC_D.DataChangedNotify run only for checks made after loading. onDataChanged runs in
			// every case.
			if (coNotify)
            {
			    if (pData != null) 
                {
			    	if (NotifyChange != null) NotifyChange(this, pData);
				    if (NotifyChanges) SC_D.DataChangedNotify(this, pData);
			    }
			}
			if (onDataChanged!=null) onDataChanged();
			if (pData != null) SC_D.Data_Changed();  
		}
		
		public void setNotifyChange(Notify_Change NotifyChange)
		{
			this.NotifyChange += NotifyChange;
	    }

		private void LinkedGroupRadioButton_SizeChanged(object sender, System.EventArgs e)
		{ // REPOSITIONS RD ON RESIZE
			SetGeometry();
		}

		/// <summary>
		/// Disabled buttons skip OnCheckedChanged, so this check is neither written to the data nor
		/// reported.
		/// </summary>
		public void setItemCheckedAndDisable(int indexChecked) // Chose Item from outside
		{
			if (RadioButtons != null) 
			{
				foreach(RadioButton rb in RadioButtons)
				{
					rb.Checked = false;
					rb.Enabled = false;
				}
				if (indexChecked < RadioButtons.Length) RadioButtons[indexChecked].Checked = true;  
			}
		}

		private void LinkedGroupRadioButton_MouseHover(object sender, System.EventArgs e)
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

			this.MouseHover += new System.EventHandler(this.LinkedGroupRadioButton_MouseHover);
			this.SizeChanged += new System.EventHandler(this.LinkedGroupRadioButton_SizeChanged);

			this.ResumeLayout(false);	
		}

		#endregion
	}

	/// <summary>
	/// A radio button that knows its position and, for dynamic lists, its ListData. It writes its
	/// own value into the bound object when it becomes checked.
	/// </summary>
	public class Linked_RadioButton:RadioButton
	{
		public int index_;
		public object pData=null;
		public ListData ld = null;
		public RadioButtonCheckedChanged onCheckeChanged_ = null;

		public Linked_RadioButton()
		{
			InitializeComponent();
			// Dock is set to None so that the Top, Left and Width values from SetGeometry decide
			// where the button sits.
			this.Dock = DockStyle.None;
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			// While disabled the button raises no CheckedChanged event, writes nothing and calls
			// no callback.
			if (this.Enabled)
			{
				base.OnCheckedChanged(e);
				if(pData!=null)
				{
					if (this.Checked)
					{
						int j;
						// Dynamic buttons store their list number, and fixed buttons store their
						// index.
						if (ld!=null) j = ld.Nr; else j = index_;
						object v=j;
						if (pData is C_BaseData_N) (pData as C_BaseData_N).EditedObject(false, ref v);
					}
					// SC_D.Data_Changed runs on both check and uncheck, but the value is written
					// and the group is called back only on check.
					SC_D.Data_Changed();
				}

				if (this.Checked && onCheckeChanged_ != null) onCheckeChanged_(index_);
			}
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);

		}
	}
}
