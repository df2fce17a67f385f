/*
 * Edits a project's client, building, owner and responsible-person data as a two-column table
 * whose first column is fixed. setData builds a 29-entry array: four translated section headings,
 * each followed by that section's fields. Positions in that array decide the rules: 15 is the
 * owner-equals-client flag, 16 to 19 are the owner fields, and 1 to 4 are the client's name,
 * locality, postal code and street. The read-only callback locks the owner fields while the flag
 * is set, and the change callback copies client data to the owner and refreshes the table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;

using MelmeLio;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Summary description for Form_ProjectData.
	/// </summary>
	/// 

	public class Form_ProjectData_Data : Form_BaseIntDialog
	{
		d_ProjectData dpd;

		/// <summary>
		/// Bounds compared against indexData: owner rows lie strictly between 15 and 20.
		/// </summary>
		int index1;
		int index2;

		private EditTable editTable1;
		private System.Windows.Forms.Button button_Test;
		private System.ComponentModel.IContainer components = null;

       

		//****************************
		public Form_ProjectData_Data()
		{
			InitializeComponent();			
			HelpID = 64;
			// The test button is hidden.
			button_Test.Visible = false;
         			
		}//Form_ProjectData

		//********************
		public override void setData(object o)
		{		   			
			// 15 is the position of OwnerEqaulClient in ll and 20 that of the "Responsible person"
			// heading.
			index1 = 15;
			index2 = 20;
			dpd=(d_ProjectData)o;

			set_Data(o,null);

			object [] ll={SC_D.tr("Client"),
						  dpd.Customer_Name,
						  dpd.Customer_Locality,
						  dpd.Customer_PostalCode,
						  dpd.Customer_Street,
						  dpd.Customer_Tel,
						  dpd.Customer_Email,
						  SC_D.tr("Building"),
						  dpd.Building_Name,
						  dpd.YearOfConstruction,
						  dpd.Building_Locality,
						  dpd.Building_PostalCode,
						  dpd.Building_Street,
						  dpd.Building_Country,
						  SC_D.tr("Owner"),
						  dpd.OwnerEqaulClient,
						  dpd.Owner_Name,
						  dpd.Owner_Locality,
						  dpd.Owner_PostalCode,
						  dpd.Owner_Street,
						  SC_D.tr("Responsible person"),
						  dpd.Responsible_Name,
						  dpd.Responsible_Locality,
						  dpd.Responsible_PostalCode,
						  dpd.Responsible_Street,
						  dpd.Responsible_Tel,
						  dpd.Responsible_Email,										
						  dpd.Responsible_LicenceNr,										
						  dpd.Date_Project										
						  };
						  
			// The argument 1 keeps the first column fixed.
			editTable1.setData_ArraycBasic_AddFirstColumn(ll,1);//1.Spalte fix

		}


	private void editTable1_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object oProperty, ref bool ReadOnly)
	{

		// Rows 16 to 19 (owner name, locality, postal code, street) are read-only while the
		// owner-equals-client flag is true; every other row is always editable.
		if (indexData > index1 && indexData < index2)
			ReadOnly = dpd.OwnerEqaulClient.Val;
		else
			ReadOnly = false;

	}



		//*****************************
		private void editTable1_onDataChanged(int indexData, object oData, int col)
		{
			// A change to client rows 1 to 4 or to the flag copies client data to the owner. The
			// table is refreshed only if the flag is set or was just changed, so that copied
			// values and read-only states are shown.
			if (indexData > 0 && indexData < 5 || indexData==index1)
			{
				dpd.SetOwnerDataIfEqualClient();
				if (dpd.OwnerEqaulClient.Val || indexData == index1) editTable1.Refresh();
			}
		}

		//********************
		private void Form_ProjectData_Data_SizeChanged(object sender, EventArgs e)
		{
			// The table keeps the same gap at top and bottom; for example Top 6 in a 350 px form
			// gives a height of 338.
			editTable1.Height = Height- 2*editTable1.Top;		
		}

		private void editTable1_Load(object sender, System.EventArgs e)
		{
		
		}

		private void button_Test_Click(object sender, EventArgs e)
		{
			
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

		#region Vom Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
		/// werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.editTable1 = new MelmeLio.EditTable();
			this.button_Test = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// editTable1
			// 
			this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable1.AdjustHeightToCount = false;
			this.editTable1.Always_SelectedRow = false;
			this.editTable1.BackColor = System.Drawing.SystemColors.Control;
			this.editTable1.Button_Copy = false;
			this.editTable1.Button_Delete = false;
			this.editTable1.Button_Insert = false;
			this.editTable1.Button_New = false;
			this.editTable1.Caption = "Project data";
			this.editTable1.Column_Titles = new string[] {
															 "xx",
															 "xx"};
			this.editTable1.Column_Width = new int[] {
														 170,
														 400};
			this.editTable1.ComboBox_toolStrip = false;
			this.editTable1.Count_Columns = 2;
			this.editTable1.Count_Rows = 1;
			this.editTable1.FirstColumn_Numbers = false;
			this.editTable1.Fit_CountRows_ToHeight = true;
			this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable1.Height_Heading = 0;
			this.editTable1.Label_toolStrip = false;
			this.editTable1.Location = new System.Drawing.Point(6, 6);
			this.editTable1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 3);
			this.editTable1.MaxLength_EditString = 100;
			this.editTable1.MoveRow_UpDown = false;
			this.editTable1.Name = "editTable1";
			this.editTable1.Notify_Changes = false;
			this.editTable1.ScrollBar_Always = false;
			this.editTable1.Size = new System.Drawing.Size(573, 179);
			this.editTable1.TabIndex = 2;
			this.editTable1.TextPosition_HeadingCells = new int[] {
																	  1};
			this.editTable1.Tool_Strip = false;
			this.editTable1.Translate_Caption = true;
			this.editTable1.Translate_ColumnTitles = false;
			this.editTable1.Width_Design = 573;
			this.editTable1.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable1_OnGetInfoCell_ReadOnly);
			this.editTable1.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
			// 
			// button_Test
			// 
			this.button_Test.Location = new System.Drawing.Point(595, 30);
			this.button_Test.Name = "button_Test";
			this.button_Test.Size = new System.Drawing.Size(93, 27);
			this.button_Test.TabIndex = 3;
			this.button_Test.Text = "xx";
			this.button_Test.UseVisualStyleBackColor = true;
			this.button_Test.Click += new System.EventHandler(this.button_Test_Click);
			// 
			// Form_ProjectData_Data
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(750, 350);
			this.Controls.Add(this.button_Test);
			this.Controls.Add(this.editTable1);
			this.Name = "Form_ProjectData_Data";
			this.SizeChanged += new System.EventHandler(this.Form_ProjectData_Data_SizeChanged);
			this.Controls.SetChildIndex(this.editTable1, 0);
			this.Controls.SetChildIndex(this.button_Test, 0);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
