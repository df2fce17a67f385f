/*
 * Edits the boundary-condition values of a d_BoundaryConditionTo3DObjects in a six-row, two-column
 * table, with a linked checkbox bound to KeepComponentSettings. setData must run before any table
 * handler, because every handler reads BC. While BC.CoUserData() is false the table is read-only
 * and column 2 shows the component's external-surface values, or a blank when no component exists.
 * Otherwise the user edits BC's own values, and the colour in row 6 is picked through a colour
 * dialog. Toggling the checkbox invalidates the table so that the cells ask these handlers again.
 */
using System;
using System.Windows.Forms;
using RS_Forms;
using MelmeLio;
using BranoRia;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Zusammenfassung für Form_Edit_BoundaryConditionTo3DObjects.
	/// </summary>
	public class Form_Edit_BoundaryConditionTo3DObjects : Form_BaseIntDialog
	{
		private MelmeLio.EditTable editTable_BasicValues;
		private ColorDialog colorDialog1;
		private TallaNia.LinkedCheckBox linkedCheckBox1;
		private d_BoundaryConditionTo3DObjects BC=null;
		/// <summary>
		/// Stays -1 until setData sets it to 5, the position of BC.color in the array given to the
		/// table; the button handler compares indexData against it.
		/// </summary>
		private int indexColor = -1;
		/// <summary>
		/// Assigned only when a component exists; the cell handler reads it only inside its
		/// ComponentExists branch.
		/// </summary>
		private String_NV dRs=null;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_Edit_BoundaryConditionTo3DObjects()
		{
//			
//			Erforderlich für die Windows Form-Designerunterstützung
//
			InitializeComponent();
			HelpID = 1114;
		}

		public override void setData(object o)
		{
			BC = (d_BoundaryConditionTo3DObjects)o;
			if (BC.ComponentExists) dRs = BC.dc.SurfaceExtern.Rs;
			// An object number of -1 hides the checkbox and moves the table up into the checkbox's
			// place.
			if (BC.IdentNrObject.Val == -1)
			{
				linkedCheckBox1.Visible = false;
				editTable_BasicValues.Top = linkedCheckBox1.Top;
			}
			linkedCheckBox1.setData(BC.KeepComponentSettings);
			editTable_BasicValues.setData_ArraycBasic_AddFirstColumn(new object[]{ BC.RsH,BC.RsVdown,BC.RsVup,BC.Absorption, BC.Emission,BC.color},1);
			indexColor = 5;
		}

		private void editTable_BasicValues_OnGetInfoButton(int indexData,object oData,int row,int col,object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
		{
			// A button is offered only for the colour entry, only in column 2, and only while the
			// user's own data is in use.
			ButtonAction = (indexColor == indexData) && col == 2 && BC.CoUserData();
		}

		private void editTable_BasicValues_OnButtonClicked(int indexData,object oData,int row,int col,object o)
		{
			// The dialog opens on the current colour; on Cancel BC.color is left unchanged and
			// nothing is redrawn.
			colorDialog1.Color = BC.color.Val;
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				BC.color.Val = colorDialog1.Color;
				editTable_BasicValues.Invalidate();
			}
		}

		private void editTable_BasicValues_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			// Only column 2 is overridden, and only while CoUserData() is false; otherwise o keeps
			// what the table supplied. Rows 1 to 3 (RsH, RsVdown, RsVup) all show the same
			// component value dRs.s.
			if (col == 2) 
			{
				if  (!(BC.CoUserData()))
				{
					if (BC.ComponentExists)
					{
						if (row == 1) o = dRs.s;
						else if (row == 2) o = dRs.s;
						else if (row == 3) o = dRs.s;
						else if (row == 4) o = BC.dc.SurfaceExtern.Absorption.s;
						else if (row == 5) o = BC.dc.SurfaceExtern.Emission.s;
						else if (row == 6) o = BC.dc.color_e_;
					}
					else o = " ";
				}
			}
		}

		private void linkedCheckBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			editTable_BasicValues.Invalidate();		
		}

		private void editTable_BasicValues_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
		{
			// Read-only applies to every cell at once, not per row.
			ReadOnly = !BC.CoUserData();
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.editTable_BasicValues = new MelmeLio.EditTable();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
			this.SuspendLayout();
			// 
			// editTable_BasicValues
			// 
			this.editTable_BasicValues.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_BasicValues.AdjustHeightToCount = false;
			this.editTable_BasicValues.Always_SelectedRow = false;
			this.editTable_BasicValues.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_BasicValues.Button_Copy = false;
			this.editTable_BasicValues.Button_Delete = false;
			this.editTable_BasicValues.Button_Insert = false;
			this.editTable_BasicValues.Button_New = false;
			this.editTable_BasicValues.Caption = "";
			this.editTable_BasicValues.Column_Titles = new string[] {
																		"xx",
																		"xx"};
			this.editTable_BasicValues.Column_Width = new int[] {
																	280,
																	70};
			this.editTable_BasicValues.ComboBox_toolStrip = false;
			this.editTable_BasicValues.Count_Columns = 2;
			this.editTable_BasicValues.Count_Rows = 6;
			this.editTable_BasicValues.FirstColumn_Numbers = false;
			this.editTable_BasicValues.Fit_CountRows_ToHeight = false;
			this.editTable_BasicValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable_BasicValues.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable_BasicValues.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.editTable_BasicValues.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_BasicValues.Height_Heading = 0;
			this.editTable_BasicValues.Label_toolStrip = false;
			this.editTable_BasicValues.Location = new System.Drawing.Point(12, 28);
			this.editTable_BasicValues.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_BasicValues.MaxLength_EditString = 100;
			this.editTable_BasicValues.Name = "editTable_BasicValues";
			this.editTable_BasicValues.Notify_Changes = false;
			this.editTable_BasicValues.ScrollBar_Always = false;
			this.editTable_BasicValues.Size = new System.Drawing.Size(356, 139);
			this.editTable_BasicValues.TabIndex = 5;
			this.editTable_BasicValues.TextPosition_HeadingCells = new int[] {
																				 1};
			this.editTable_BasicValues.Tool_Strip = false;
			this.editTable_BasicValues.Translate_Caption = false;
			this.editTable_BasicValues.Translate_ColumnTitles = false;
			this.editTable_BasicValues.Width_Design = 356;
			this.editTable_BasicValues.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_BasicValues_OnGetInfoCell_Object);
			this.editTable_BasicValues.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_BasicValues_OnGetInfoCell_ReadOnly);
			this.editTable_BasicValues.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_BasicValues_OnButtonClicked);
			this.editTable_BasicValues.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_BasicValues_OnGetInfoButton);
			// 
			// linkedCheckBox1
			// 
			this.linkedCheckBox1.AutoSize = true;
			this.linkedCheckBox1.Location = new System.Drawing.Point(15, 7);
			this.linkedCheckBox1.Name = "linkedCheckBox1";
			this.linkedCheckBox1.Notify_Changes = false;
			this.linkedCheckBox1.Set_Text = true;
			this.linkedCheckBox1.Size = new System.Drawing.Size(109, 17);
			this.linkedCheckBox1.TabIndex = 6;
			this.linkedCheckBox1.Text = "linkedCheckBox1";
			this.linkedCheckBox1.UseVisualStyleBackColor = true;
			this.linkedCheckBox1.CheckedChanged += new System.EventHandler(this.linkedCheckBox1_CheckedChanged);
			// 
			// Form_Edit_BoundaryConditionTo3DObjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(379, 177);
			this.Controls.Add(this.linkedCheckBox1);
			this.Controls.Add(this.editTable_BasicValues);
			this.Name = "Form_Edit_BoundaryConditionTo3DObjects";
			this.Controls.SetChildIndex(this.editTable_BasicValues, 0);
			this.Controls.SetChildIndex(this.linkedCheckBox1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
