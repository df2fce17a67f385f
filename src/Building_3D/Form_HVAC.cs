/*
 * Edits the list of HVAC systems held by a d_HVAC object in an EditTable and shows a picture of
 * the selected system below it. setData binds the table either to the full system list or, while a
 * WUFIplus calculation runs, to a filtered copy whose cells are all read-only. Table events drive
 * the rest: a change in the system-type column may rebuild a predefined system, and new, insert
 * and delete all rebuild the HVAC tree and reassign zones. setImage runs after binding, on
 * selection change and after a type change, so the picture and the note label follow the active
 * row.
 */
using System.Drawing;
using MelmeLio;
using BranoRia;
using RS_Forms;
using RS_Output;
using passive;

namespace Building_3D
{
    /// <summary>
    /// Summary description for Form_HVAC_Systems.
    /// </summary>
    public class Form_HVAC :Form_BaseIntDialog
	{
        /// <summary>
        /// Kept from setData so the button handler can rebuild this object's tree nodes.
        /// </summary>
        private d_HVAC HVAC;
        private EditTable editTable_sys;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelPredefinedSys;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form_HVAC()
		{
			InitializeComponent();
			Translate();
            HelpID = 88;
            // setImage decides when this note is visible, so only its text is set here.
            labelPredefinedSys.Text = SC_D.tr("Note: Dynamic HVAC System simulation, in development") + ".";
        }


        public override void setData(object o)
        {
			HVAC = (d_HVAC)o;
			set_Data(o, null);
            if (SC_ProgData.isWUFIplusCalculating)
            {
                // The filtered copy reuses the original list's pVar and holds only systems whose
                // Definition value is not 1, so those systems are hidden during a calculation.
                List_HVACsys hVACsys = new List_HVACsys();
                hVACsys.pVar = HVAC.ListHVACsys.pVar;
                foreach (d_HVACsys h in HVAC.ListHVACsys)
                    if (h.Definition.Val != 1) hVACsys.Add(h);
                editTable_sys.setData_cBasicArrayList(hVACsys, 0, 0);
                // Turns off the tool strip for this temporary list.
                editTable_sys.Tool_Strip = false;
            }
            else
                editTable_sys.setData_cBasicArrayList(HVAC.ListHVACsys, 0, 0);
            setImage();
        }

        /// <summary>
        /// Column 2 gets the Definition object and column 3 the Name; for any other column o is
        /// left as passed in.
        /// </summary>
        private void editTable_sys_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (oData != null)
            {
                d_HVACsys dHVACsys = (d_HVACsys)oData;
                if (col == 2) o = dHVACsys.Definition;
                else if (col == 3) o = dHVACsys.Name;
            }
        }

        private void editTable_sys_onDataChanged(int indexData, object oData, int col)
        {
            // Edits are ignored during a calculation, as the read-only callback already locks
            // every cell then.
            if (SC_ProgData.isWUFIplusCalculating) return;
            if (oData != null)
            {
                d_HVACsys dHVACsys = (d_HVACsys)oData;
                if (col == 2)
                {
                    // Picking any definition other than 1 in column 2 regenerates the system
                    // through CreateSystemPredefined; with value 1 this call is skipped.
                    if (dHVACsys.Definition.Val != 1)
                        dHVACsys.CreateSystemPredefined();
                    setImage();
                }
                // The tree node label is refreshed for every column, but only a column 2 change is
                // reported through DataChangedNotify.
                dHVACsys.TN.Text = dHVACsys.ToString();
                if (col == 2) SC_D.DataChangedNotify(this, dHVACsys);

            }

        }

        /// <summary>
        /// InitializeComponent also wires this to the Insert and Delete buttons, so the HVAC tree
        /// is cleared and rebuilt after each of the three actions.
        /// </summary>
        private void editTable_sys_OnAfterButtonNewClicked(int indexData, object oData)
        {
            HVAC.TN.Nodes.Clear();
            HVAC.setTreeNode();
            HVAC.TN.ExpandAll();

            if (oData != null)
            {
                d_HVACsys dHVACsys= (d_HVACsys)oData;
                // Zones are assigned only when the table passes a system object.
                dHVACsys.AssignZones(true);
            }
            SC_ProgData.Data_Changed(editTable_sys, oData);
        }

        private void setImage()
        {
            // ActObject returns null when no row is active; the picture is then cleared and the
            // note hidden.
            d_HVACsys dHVACsys = ((d_HVACsys)editTable_sys.ActObject());
            if (dHVACsys == null)
            {
                pictureBox1.Image = null;
                labelPredefinedSys.Visible = false;
            }
            else
            {
                pictureBox1.Image = dHVACsys.getImage();
                // The note shows only for Definition values above 100: 101 shows it, 100 hides it.
                labelPredefinedSys.Visible = dHVACsys.Definition.Val > 100;
            }
        }

        private void editTable_sys_OnChangeObjectSelected(object oData)
        {
            setImage();
        }

        private void editTable_sys_onDoubleMouseClick(int indexData, object oData, int col)
        {
            d_HVACsys dHVACsys= (d_HVACsys)oData;
            // A double click applies Num_doDefault.current to the clicked system.
            dHVACsys.doDefault(Num_doDefault.current);
        }

        private void editTable_sys_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Every cell is read-only during a calculation and editable otherwise.
            if (SC_ProgData.isWUFIplusCalculating) ReadOnly = true;
            else ReadOnly = false;


        }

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.editTable_sys = new MelmeLio.EditTable();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelPredefinedSys = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// editTable_sys
			// 
			this.editTable_sys.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_sys.AdjustHeightToCount = false;
			this.editTable_sys.Always_SelectedRow = true;
			this.editTable_sys.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_sys.Button_Copy = true;
			this.editTable_sys.Button_Delete = true;
			this.editTable_sys.Button_Insert = true;
			this.editTable_sys.Button_New = true;
			this.editTable_sys.Caption = "HVAC systems/device";
			this.editTable_sys.Column_Titles = new string[] {
        "Nr.",
        "System type",
        "Name",
        " ",
        "",
        " "};
			this.editTable_sys.Column_Width = new int[] {
        28,
        450,
        220,
        90};
			this.editTable_sys.ComboBox_toolStrip = true;
			this.editTable_sys.Count_Columns = 3;
			this.editTable_sys.Count_Rows = 10;
			this.editTable_sys.FirstColumn_Numbers = true;
			this.editTable_sys.Fit_CountRows_ToHeight = true;
			this.editTable_sys.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.editTable_sys.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_sys.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_sys.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_sys.Height_Heading = 30;
			this.editTable_sys.Label_toolStrip = true;
			this.editTable_sys.Location = new System.Drawing.Point(6, 6);
			this.editTable_sys.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
			this.editTable_sys.MaxLength_EditString = 100;
			this.editTable_sys.Name = "editTable_sys";
			this.editTable_sys.Notify_Changes = false;
			this.editTable_sys.ScrollBar_Always = false;
			this.editTable_sys.Size = new System.Drawing.Size(792, 297);
			this.editTable_sys.TabIndex = 1;
			this.editTable_sys.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_sys.Tool_Strip = true;
			this.editTable_sys.Translate_Caption = true;
			this.editTable_sys.Translate_ColumnTitles = true;
			this.editTable_sys.Width_Design = 792;
			this.editTable_sys.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_sys_OnGetInfoCell_Object);
			this.editTable_sys.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_sys_OnGetInfoCell_ReadOnly);
			this.editTable_sys.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_sys_onDataChanged);
			this.editTable_sys.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_sys_OnAfterButtonNewClicked);
			this.editTable_sys.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_sys_OnAfterButtonNewClicked);
			this.editTable_sys.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_sys_OnAfterButtonNewClicked);
			this.editTable_sys.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_sys_OnChangeObjectSelected);
			this.editTable_sys.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_sys_onDoubleMouseClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Location = new System.Drawing.Point(7, 332);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(788, 380);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// labelPredefinedSys
			// 
			this.labelPredefinedSys.AutoSize = true;
			this.labelPredefinedSys.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.labelPredefinedSys.Location = new System.Drawing.Point(18, 314);
			this.labelPredefinedSys.Name = "labelPredefinedSys";
			this.labelPredefinedSys.Size = new System.Drawing.Size(113, 15);
			this.labelPredefinedSys.TabIndex = 11;
			this.labelPredefinedSys.Text = "labelPredefinedSys";
			// 
			// Form_HVAC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(822, 730);
			this.Controls.Add(this.labelPredefinedSys);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.editTable_sys);
			this.Name = "Form_HVAC";
			this.Controls.SetChildIndex(this.editTable_sys, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.labelPredefinedSys, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
