// CHOOSE FROM DB

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;


namespace TallaNia
{
	public class LinkedGroupBox : System.Windows.Forms.UserControl
	{
		private object pData;

		public string TitleFormChoseData;
		public string DBTableNameList;
		private string[] HeaderTexts;
		private int[] IndexColumnVisible;
		private int[] ColumnWidth;

		private BranoRia.Notify_Change NotifyChange;
				
		private bool SetPreselectionToDescr;
		private bool ReadOnlyIfLowHighEqual;
		
		private System.Windows.Forms.GroupBox groupBox1;
		public LinkedTextBox linkedTextBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		
		public Form_DB_ChooseItem fdb = null; // DB FORM FOR CHOOSEN DATA IS STARTED

        public string Caption
        {
			get { return groupBox1.Text; }
            set { groupBox1.Text = value; }
        }

		public bool Notify_Changes
        { 
            get { return linkedTextBox1.NotifyChanges; }
            set { linkedTextBox1.NotifyChanges=value; }
		}

		public bool LinkedTextBox_ReadOnly
        {
			get { return linkedTextBox1.ReadOnly; }
			set { linkedTextBox1.ReadOnly = value;}
		}

        public bool TextBox_ReadOnly
        {
			get { return textBox1.ReadOnly; }
			set
            {
				textBox1.ReadOnly = value;
				if (textBox1.ReadOnly) textBox1.BackColor = SystemColors.Control;
				else textBox1.BackColor = SystemColors.Window;
			}
		}


		private Size FormDBSize = new Size(800, 660);

		public Size FormDB_Size
        {
			get { return FormDBSize; }
			set { FormDBSize = value; }
		}

        public BorderStyle TextBox_BorderStyle
        {
			get { return textBox1.BorderStyle; }
			set { textBox1.BorderStyle = value; }
		}

		public	bool NotifyChanges=true;

		private System.ComponentModel.IContainer components = null;


		public LinkedGroupBox()  // INITIALIZE COMPONENT
		{
			InitializeComponent();
		}

		public delegate void BeforeDisplayAfterChoosenDB(object pData);
		public delegate void ChoosingFromDB(ref bool donotChooseAnyData, object pData, object pDataGridView);

		public event BeforeDisplayAfterChoosenDB OnBeforeDisplayAfterChoosenDB;
		public event ChoosingFromDB OnChoosingFromDB;

		public void setData(object o)
		{
			// The object is kept even when it is neither chooser type; in that case none of the
			// displayed controls change.
			pData=o;
			if  (pData is d_DBChoose1)
            {
				d_DBChoose1 d=(d_DBChoose1)pData;
				// Assigning textBox1.Text raises textBox1_TextChanged, which copies the same text
				// back into descr only when the box is editable.
				textBox1.Text = d.descr.s;
				
				// The value part is edited in linkedTextBox1, and label1 shows its name and unit.
				// Both lines cast d.Value to C_BaseData_N.
				linkedTextBox1.setData(d.Value);

				label1.Text=(d.Value as C_BaseData_N).Name_Unit();
			}
            else if (pData is d_DBChooseScope)
            {
				d_DBChooseScope d=(d_DBChooseScope)pData;
				textBox1.Text = d.descr.s;
				
				linkedTextBox1.setData(d.Value);

				label1.Text=(d.Value as C_BaseData_N).Name_Unit() + d.descrScope.s;
				if (ReadOnlyIfLowHighEqual)
                {
					// Near-equal bounds lock the value box. For example, minVal 5.0 and maxVal
					// 5.00005 differ by 0.00005 < 1e-4, so ReadOnly becomes true; for 5.0 and 6.0
					// it becomes false.
					if (Math.Abs(d.maxVal.Val - d.minVal.Val) < 1e-4) linkedTextBox1.ReadOnly = true;
					else linkedTextBox1.ReadOnly = false;
				}
			}
		}


		public void setData(object o, 
						    string DBTableNameList, int[] IndexColumnVisible, 
			                string[] HeaderTexts, int[] ColumnWidth, 
			                bool SetPreselectionToDescr,
			                bool ReadOnlyIfLowHighEqual
			               )
		{
			// The parameters are stored before the data is shown, so setData already sees the new
			// ReadOnlyIfLowHighEqual.
			setParams(DBTableNameList, IndexColumnVisible, HeaderTexts, ColumnWidth, SetPreselectionToDescr, ReadOnlyIfLowHighEqual);
			setData(o);
		}


		public void setParams(string DBTableNameList, int[] IndexColumnVisible, string[] HeaderTexts, int[] ColumnWidth, bool SetPreselectionToDescr, bool ReadOnlyIfLowHighEqual)
		{
            this.DBTableNameList = DBTableNameList;

			// The arrays are cloned, so later changes by the caller do not reach the chooser form.
			// A null array makes Clone throw NullReferenceException.
			this.IndexColumnVisible = (int[])IndexColumnVisible.Clone();
			this.HeaderTexts = (string[])HeaderTexts.Clone();

			this.ColumnWidth = (int[])ColumnWidth.Clone();

			this.SetPreselectionToDescr=SetPreselectionToDescr;
			this.ReadOnlyIfLowHighEqual = ReadOnlyIfLowHighEqual;
		}


		private void button1_Click(object sender, System.EventArgs e)
		{
			// Each open builds a new chooser form from the stored parameters, the caption and
			// pData. It passes DBChoosingItem and DBItemChosen as callbacks and keeps the form in
			// fdb.
			fdb = new Form_DB_ChooseItem
						(
						 groupBox1.Text, 
						 DBTableNameList, 
						 IndexColumnVisible, 
						 HeaderTexts, 
						 ColumnWidth, 
						 pData,
						 SetPreselectionToDescr,
						 DBChoosingItem,
						 DBItemChosen
						);


			fdb.Size = FormDBSize; // COPY SIZE TO FORM BEFORE SHOW 

			// ShowDialog is modal, so this method returns only after the chooser form closes.
			fdb.ShowDialog(); // SHOW FORM AFTER ITS WAS ALL SET
		}


	
		private void DBItemChosen() // ON CHOOSE EVENT CALLS
        {
			// Subscribers run first, so they can adjust pData before setData redraws the
			// description, value and label from it.
			if (OnBeforeDisplayAfterChoosenDB != null) OnBeforeDisplayAfterChoosenDB(pData);

			setData(pData);

			if (NotifyChange != null) NotifyChange(this, pData);

			// This checks the flag of the inner text box, not this control's own NotifyChanges
			// field.
			if (linkedTextBox1.NotifyChanges) SC_D.DataChangedNotify(this, pData);
			if (pData != null) SC_D.Data_Changed();
		}


        private void DBChoosingItem(ref bool donotChooseAnyData, object pData, object pDataGridView)
        {
			// donotChooseAnyData is passed by ref, so a subscriber can set it and the chooser form
			// can read the result.
			if (OnChoosingFromDB != null) OnChoosingFromDB(ref donotChooseAnyData, pData, pDataGridView);
        }


		private void label1_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            button1_Click(null, null);
		}

		public void setNotifyChange(Notify_Change NotifyChange)
		{
			// Registering with both makes a typed edit in linkedTextBox1 and a choice from the DB
			// form reach the same handler.
			linkedTextBox1.setNotifyChange_(NotifyChange);

			this.NotifyChange += NotifyChange;
		}


		/// <summary>
		/// Opens the chooser from code, the same way a click on the button does.
		/// </summary>
		public void startDB()
        {
			button1_Click(null, null);
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			if (pData!=null)
			{
				// Only d_DBChoose1 descriptions are editable here; d_DBChooseScope text is never
				// copied back.
				if (pData is d_DBChoose1 && !textBox1.ReadOnly)
                { 
					d_DBChoose1 d=(d_DBChoose1)pData;
			        d.descr.s = textBox1.Text;
				}
			}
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




        /// <summary>
        /// The chooser opens on a button click and on a double-click of the description, the value
        /// box or the label. The description box starts read-only on a Control background.
        /// </summary>
        private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkedTextBox1 = new TallaNia.LinkedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkedTextBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(425, 101);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // linkedTextBox1
            // 
            this.linkedTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkedTextBox1.LabelAssociated = null;
            this.linkedTextBox1.Location = new System.Drawing.Point(319, 71);
            this.linkedTextBox1.Name = "linkedTextBox1";
            this.linkedTextBox1.Notify_Changes = true;
            this.linkedTextBox1.Size = new System.Drawing.Size(100, 20);
            this.linkedTextBox1.TabIndex = 7;
            this.linkedTextBox1.DoubleClick += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(6, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(307, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox1.Location = new System.Drawing.Point(6, 21);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(413, 46);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "xx";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.DoubleClick += new System.EventHandler(this.button1_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.button1.Image = global::BranoRia.Properties.Resources.Triangle_Continue3;
            this.button1.Location = new System.Drawing.Point(404, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(13, 12);
            this.button1.TabIndex = 4;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LinkedGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "LinkedGroupBox";
            this.Size = new System.Drawing.Size(425, 101);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
