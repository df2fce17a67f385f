/*
 * Shows the minimum and maximum of one quantity from a d_TempratureScaleTo3DObjects in a two-row
 * table. object3D must be assigned before setData, since setData calls object3D.CalcOnlyThermal().
 * DisplaySelect chooses the pair: 1 gives Tmin/Tmax, 2 gives RHmin/RHmax and 3 gives WCmin/WCmax.
 * A thermal-only calculation always gets the temperature pair.
 */
using System;
using System.Windows.Forms;
using RS_Forms;
using MelmeLio;
using BranoRia;

namespace Building_3D
{
	/// <summary>
	/// Zusammenfassung für Form_Edit_TempratureScaleTo3DObjects.
	/// </summary>
	public class Form_Edit_TempratureScaleTo3DObjects : Form_BaseIntDialog
	{
		/// <summary>
		/// Public so that the caller can set it before setData.
		/// </summary>
		public d_3Dobject object3D;
		d_TempratureScaleTo3DObjects dts;
		private MelmeLio.EditTable editTable_BasicValues;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_Edit_TempratureScaleTo3DObjects()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			HelpID = 1112;
		}

		public override void setData(object o)
		{
			dts = (d_TempratureScaleTo3DObjects)o;
			// The thermal-only check overrides DisplaySelect: for example, DisplaySelect 2 with
			// CalcOnlyThermal() true still shows Tmin/Tmax. For any other DisplaySelect value the
			// table is not filled.
			if ((dts.DisplaySelect.Val == 1) || (object3D.CalcOnlyThermal() ))
			{
				editTable_BasicValues.setData_ArraycBasic_AddFirstColumn(new object[]{ dts.Tmin, dts.Tmax},1);
			}
			else if (dts.DisplaySelect.Val == 2)
			{
				editTable_BasicValues.setData_ArraycBasic_AddFirstColumn(new object[]{ dts.RHmin, dts.RHmax},1);
			}
			else if (dts.DisplaySelect.Val == 3)
			{
				editTable_BasicValues.setData_ArraycBasic_AddFirstColumn(new object[]{ dts.WCmin, dts.WCmax},1);
			}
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
			this.SuspendLayout();
			// 
			// editTable_BasicValues
			// 
			this.editTable_BasicValues.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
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
			this.editTable_BasicValues.Count_Rows = 2;
			this.editTable_BasicValues.FirstColumn_Numbers = false;
			this.editTable_BasicValues.Fit_CountRows_ToHeight = false;
			this.editTable_BasicValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable_BasicValues.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTable_BasicValues.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.editTable_BasicValues.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_BasicValues.Height_Heading = 0;
			this.editTable_BasicValues.Label_toolStrip = false;
			this.editTable_BasicValues.Location = new System.Drawing.Point(10, 10);
			this.editTable_BasicValues.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_BasicValues.MaxLength_EditString = 100;
			this.editTable_BasicValues.Name = "editTable_BasicValues";
			this.editTable_BasicValues.Notify_Changes = false;
			this.editTable_BasicValues.ScrollBar_Always = false;
			this.editTable_BasicValues.Size = new System.Drawing.Size(356, 54);
			this.editTable_BasicValues.TabIndex = 6;
			this.editTable_BasicValues.TextPosition_HeadingCells = new int[] {
																				 1};
			this.editTable_BasicValues.Tool_Strip = false;
			this.editTable_BasicValues.Translate_Caption = false;
			this.editTable_BasicValues.Translate_ColumnTitles = false;
			this.editTable_BasicValues.Width_Design = 356;
			// 
			// Form_Edit_TempratureScaleTo3DObjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(377, 76);
			this.Controls.Add(this.editTable_BasicValues);
			this.Name = "Form_Edit_TempratureScaleTo3DObjects";
			this.Controls.SetChildIndex(this.editTable_BasicValues, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
