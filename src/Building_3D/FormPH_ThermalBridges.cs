/*
 * Shows and edits a zone's list of linear thermal bridges in one editable table. setData binds the
 * table to the zone's bridge list, and the table then pulls each cell's value through the cell
 * callback. A button in column 4 runs the bridge's length calculator, whose callback refreshes the
 * table and reports the zone as changed. Column 6 exists only when the scope check in the
 * constructor passes.
 */
using BranoRia;
using RS_Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Building_3D
{
	public class FormPH_ThermalBridges : Form_BaseIntDialog
	{
		private Universal_TreeNode utn;
		public d_Building Building;
		public d_Zone Zone;
		MelmeLio.EditTable editTable_LinearTB;

		private System.ComponentModel.IContainer components = null;

        public FormPH_ThermalBridges() {
            InitializeComponent();
            HelpID = 1397;


            // Replaces the designer titles of columns 2 and 3 with SC_D.tr text followed by "~"
            // and a unit string.
            editTable_LinearTB.setColumnTitle(2, SC_D.tr("Linear~thermal~transmittance") + "~" + SC_D.sUnit(UNITid.Wm_WM2, true),false);
            editTable_LinearTB.setColumnTitle(3, SC_D.tr("Length") + "~" + SC_D.sUnit(UNITid.m,true), false);

            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2()) {
                // The designer default is 5 columns, so column 6 only appears under these scopes.
                editTable_LinearTB.Count_Columns = 6;
                editTable_LinearTB.setColumnWidth(5, 220,false);
                editTable_LinearTB.setColumnWidth(6, 110,false);

                editTable_LinearTB.setColumnTitle(5, SC_D.tr("Optional climate"),false);
            }
        }


        public override void setData(Object o)
        {
			utn = (Universal_TreeNode)o;
			set_Data(o, utn.pVar);
			Building = utn.pVar.Building;
			Zone = utn.Zone;

            // Both list setups read Zone, so they must come after Zone is assigned.
            SC_ProgData.setList_OptionalClimateData(Zone.pVar, true);
            SC_ProgData.setList_ThermaBridgeAttachement(Zone.pVar.Building);

            editTable_LinearTB.setData_cBasicArrayList((C_BasicArrayList)Zone.PH_Zone.ListThermalBridges);
        }
        

        #region editTable_Components

		private void editTable_Components_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			dPH_ThermalBridge tb = (dPH_ThermalBridge)oData;
			switch (col)
			{
				case 2: o = tb.Name; break;
				case 3: o = tb.PSI; break;
				case 4: o = tb.Length; break;
				case 5: o = tb.Type; break;
                // Blank when the attachment value is none or positive; otherwise it shows the
                // bridge's optional outer climate id.
                case 6:	if (tb.Type.Val == (int)TBconstAttachment.none || tb.Type.Val >0) o = "";		
						else o = tb.IdNr_OptionalOuterClimte; 
						break;

			}
		}

		private void editTable_LinearTB_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
		{
			// Only column 4, the length cell, gets a button.
			if (col == 4)
				ButtonAction = true;
			else
				ButtonAction = false;
		}

		private void editTable_LinearTB_OnButtonClicked(int indexData, object oData, int row, int col, object o)
		{
			dPH_ThermalBridge tb = (dPH_ThermalBridge)oData;
			// afterLengthCalculated is passed as the callback that runs after the calculator.
			tb.Calculator_Length.Execute(tb.Length, new Procedure_NoParams(afterLengthCalculated));

		}
		private void afterLengthCalculated()
		{
			editTable_LinearTB.UpdateData();
            SC_ProgData.Data_Changed(this, Zone);
		}

        #endregion
	
		private void editTable_LinearTB_onDataChanged(int indexData, object oData, int col)
		{
            // Column 6's display depends on the type in column 5, so an edit there needs a
            // repaint.
            if (col == 5)
                editTable_LinearTB.Invalidate();
		}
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
			this.editTable_LinearTB = new MelmeLio.EditTable();
			this.SuspendLayout();
			// 
			// editTable_LinearTB
			// 
			this.editTable_LinearTB.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_LinearTB.AdjustHeightToCount = false;
			this.editTable_LinearTB.Always_SelectedRow = false;
			this.editTable_LinearTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.editTable_LinearTB.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_LinearTB.Button_Copy = true;
			this.editTable_LinearTB.Button_Delete = true;
			this.editTable_LinearTB.Button_Insert = true;
			this.editTable_LinearTB.Button_New = true;
			this.editTable_LinearTB.Caption = "Linear thermal bridges";
			this.editTable_LinearTB.Column_Titles = new string[] {
        "Nr",
        "Name",
        "Linear~thermal~transmittance~[W/mK]",
        "Length~[m]",
        "Attachment",
        "",
        " "};
			this.editTable_LinearTB.Column_Width = new int[] {
        25,
        240,
        90,
        80,
        150,
        110,
        110};
			this.editTable_LinearTB.ComboBox_toolStrip = true;
			this.editTable_LinearTB.Count_Columns = 5;
			this.editTable_LinearTB.Count_Rows = 22;
			this.editTable_LinearTB.FirstColumn_Numbers = true;
			this.editTable_LinearTB.Fit_CountRows_ToHeight = true;
			this.editTable_LinearTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LinearTB.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LinearTB.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LinearTB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_LinearTB.Height_Heading = 65;
			this.editTable_LinearTB.Label_toolStrip = true;
			this.editTable_LinearTB.Location = new System.Drawing.Point(9, 8);
			this.editTable_LinearTB.Margin = new System.Windows.Forms.Padding(6, 3, 2, 3);
			this.editTable_LinearTB.MaxLength_EditString = 100;
			this.editTable_LinearTB.MoveRow_UpDown = false;
			this.editTable_LinearTB.Name = "editTable_LinearTB";
			this.editTable_LinearTB.Notify_Changes = true;
			this.editTable_LinearTB.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.editTable_LinearTB.ScrollBar_Always = false;
			this.editTable_LinearTB.Size = new System.Drawing.Size(700, 689);
			this.editTable_LinearTB.TabIndex = 0;
			this.editTable_LinearTB.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_LinearTB.Tool_Strip = true;
			this.editTable_LinearTB.Translate_Caption = true;
			this.editTable_LinearTB.Translate_ColumnTitles = true;
			this.editTable_LinearTB.Width_Design = 700;
			this.editTable_LinearTB.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Components_OnGetInfoCell_Object);
			this.editTable_LinearTB.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_LinearTB_OnGetInfoButton);
			this.editTable_LinearTB.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_LinearTB_OnButtonClicked);
			this.editTable_LinearTB.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_LinearTB_onDataChanged);
			// 
			// FormPH_ThermalBridges
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(780, 702);
			this.Controls.Add(this.editTable_LinearTB);
			this.Name = "FormPH_ThermalBridges";
			this.Controls.SetChildIndex(this.editTable_LinearTB, 0);
			this.ResumeLayout(false);

		}
	}

}
