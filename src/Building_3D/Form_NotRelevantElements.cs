/*
 * Shows the building's components that belong to no zone in an editable table. setData takes the
 * tree node passed in, collects every component of its variant's building for which is_NotAtZone
 * is true into one list, and hands that list to the table. The table's callbacks then read each
 * cell as the component's name, update the component's tree-node text after an edit in column 2,
 * and run the component's default action on double-click.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using System.Drawing;

using RS_Forms;
using RS_Calculator;

namespace Building_3D
{
	/// <summary>
	/// Summary description for Form_NotRelevantElements.
	/// </summary>
	
	public class Form_NotRelevantElements : Form_BaseIntDialog
	{

		/// <summary>
		/// Component list bound to the table; created once with the form, and filled by setData.
		/// </summary>
		List_Component lC=new List_Component(null);

		Universal_TreeNode utn;

		private EditTable editTable_Zones;
		private System.ComponentModel.IContainer components = null;

		


		//******************************
        public Form_NotRelevantElements()
		{
			InitializeComponent();
			Translate();
			HelpID = 71;
		}

		public override void setData(object o)
		{

			utn = (Universal_TreeNode)o;
			// The list gets the node's variant before any component is added to it.
			lC.pVar=utn.pVar;

			set_Data(o, utn.pVar);
			
			foreach (d_Component C in utn.pVar.Building.ListComponent )
				{
				if (C.is_NotAtZone())
					lC.Add(C);
				}

			// The table is bound only after the list is complete, so it shows every component that
			// is not in a zone.
			editTable_Zones.setData_cBasicArrayList(lC, 0, 0);

		}



		#region Vom Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
		/// werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.editTable_Zones = new MelmeLio.EditTable();
			this.SuspendLayout();
			// 
			// editTable_Zones
			// 
			this.editTable_Zones.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_Zones.AdjustHeightToCount = false;
			this.editTable_Zones.Always_SelectedRow = false;
			this.editTable_Zones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.editTable_Zones.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_Zones.Button_Copy = false;
			this.editTable_Zones.Button_Delete = true;
			this.editTable_Zones.Button_Insert = false;
			this.editTable_Zones.Button_New = true;
			this.editTable_Zones.Caption = "Remaining elements";
			this.editTable_Zones.Column_Titles = new string[] {
																  "Nr.",
																  "Name",
																  "",
																  " "};
			this.editTable_Zones.Column_Width = new int[] {
															  20,
															  420,
															  100};
			this.editTable_Zones.ComboBox_toolStrip = false;
			this.editTable_Zones.Count_Columns = 2;
			this.editTable_Zones.Count_Rows = 10;
			this.editTable_Zones.FirstColumn_Numbers = true;
			this.editTable_Zones.Fit_CountRows_ToHeight = true;
			this.editTable_Zones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable_Zones.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable_Zones.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable_Zones.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_Zones.Height_Heading = 44;
			this.editTable_Zones.Label_toolStrip = false;
			this.editTable_Zones.Location = new System.Drawing.Point(6, 6);
			this.editTable_Zones.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
			this.editTable_Zones.MaxLength_EditString = 100;
			this.editTable_Zones.Name = "editTable_Zones";
			this.editTable_Zones.Notify_Changes = false;
			this.editTable_Zones.ScrollBar_Always = false;
			this.editTable_Zones.Size = new System.Drawing.Size(443, 333);
			this.editTable_Zones.TabIndex = 2;
			this.editTable_Zones.TextPosition_HeadingCells = new int[] {
																		   1};
			this.editTable_Zones.Tool_Strip = false;
			this.editTable_Zones.Translate_Caption = true;
			this.editTable_Zones.Translate_ColumnTitles = true;
			this.editTable_Zones.Width_Design = 443;
			this.editTable_Zones.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Zones_OnGetInfoCell_Object);
			this.editTable_Zones.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Zones_onDataChanged);
			this.editTable_Zones.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_Zones_onDoubleMouseClick);
			// 
			// Form_NotRelevantElements
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(465, 347);
			this.Controls.Add(this.editTable_Zones);
			this.Name = "Form_NotRelevantElements";
			this.Controls.SetChildIndex(this.editTable_Zones, 0);
			this.ResumeLayout(false);

		}
		#endregion



		//******************
		private void editTable_Zones_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			// Every cell, whatever its row or column, shows the component's Name.
			d_Component Data=(d_Component)oData;

			o=Data.Name;
		}

		//*******************
		private void editTable_Zones_onDataChanged(int indexData, object oData, int col)
		{
			// Only edits in column 2 are passed on: the component's tree node text is rebuilt from
			// ToString.
			if (col==2) 
			{
				d_Component Data=(d_Component)oData;
				Data.TN.Text =Data.ToString();
			}

		}

		private void editTable_Zones_onDoubleMouseClick(int indexData, object oData, int col)
		{
			d_Component Data=(d_Component)oData;
			// Double-click runs the component's doDefault_0 action.
			Data.doDefault(Num_doDefault.doDefault_0);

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
		
	}
}
