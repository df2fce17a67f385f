using System;
using System.Collections.Generic;   // List<>

using System.Windows.Forms;          // TreeView in Tabcontrol; FolderBrowserDialog
using RS_Forms;
using MelmeLio;

using RS_Output;
using TallaNia;

namespace Building_3D
{
  partial class Form_Material_Edit_WUFIplus
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelˆscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components!=null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode fl¸r die DesignerunterstÁtzung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge‰ndert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.editTable_BasicValues = new MelmeLio.EditTable();
      this.editTable_AdditionalData = new MelmeLio.EditTable();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.linkedCheckBox_Generate = new TallaNia.LinkedCheckBox();
      this.editTable_XY = new MelmeLio.EditTable();
      this.listBoxFunctions = new System.Windows.Forms.ListBox();
      this.output_Component1 = new RS_Output.Output_Component();
      this.colorDialog1 = new System.Windows.Forms.ColorDialog();
      this.groupBox1.SuspendLayout();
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
      this.editTable_BasicValues.Caption = "Basic parameters";
      this.editTable_BasicValues.Column_Titles = new string[] {
        "xx",
        "xx"};
      this.editTable_BasicValues.Column_Width = new int[] {
        240,
        80};
      this.editTable_BasicValues.ComboBox_toolStrip = false;
      this.editTable_BasicValues.Count_Columns = 2;
      this.editTable_BasicValues.Count_Rows = 5;
      this.editTable_BasicValues.FirstColumn_Numbers = false;
      this.editTable_BasicValues.Fit_CountRows_ToHeight = false;
      this.editTable_BasicValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_BasicValues.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_BasicValues.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_BasicValues.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable_BasicValues.Height_Heading = 0;
      this.editTable_BasicValues.Label_toolStrip = false;
      this.editTable_BasicValues.Location = new System.Drawing.Point(12, 5);
      this.editTable_BasicValues.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable_BasicValues.MaxLength_EditString = 100;
      this.editTable_BasicValues.MoveRow_UpDown = false;
      this.editTable_BasicValues.Name = "editTable_BasicValues";
      this.editTable_BasicValues.Notify_Changes = false;
      this.editTable_BasicValues.ScrollBar_Always = false;
      this.editTable_BasicValues.Size = new System.Drawing.Size(324, 147);
      this.editTable_BasicValues.TabIndex = 1;
      this.editTable_BasicValues.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable_BasicValues.Tool_Strip = false;
      this.editTable_BasicValues.Translate_Caption = true;
      this.editTable_BasicValues.Translate_ColumnTitles = false;
      this.editTable_BasicValues.Width_Design = 324;
      this.editTable_BasicValues.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_BasicValues_OnGetInfoButton);
      this.editTable_BasicValues.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_BasicValues_OnButtonClicked);
      this.editTable_BasicValues.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_BasicValues_onDataChanged);
      // 
      // editTable_AdditionalData
      // 
      this.editTable_AdditionalData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable_AdditionalData.AdjustHeightToCount = false;
      this.editTable_AdditionalData.Always_SelectedRow = false;
      this.editTable_AdditionalData.BackColor = System.Drawing.SystemColors.Control;
      this.editTable_AdditionalData.Button_Copy = false;
      this.editTable_AdditionalData.Button_Delete = false;
      this.editTable_AdditionalData.Button_Insert = false;
      this.editTable_AdditionalData.Button_New = false;
      this.editTable_AdditionalData.Caption = "Additional data";
      this.editTable_AdditionalData.Column_Titles = new string[] {
        "xx",
        "xx"};
      this.editTable_AdditionalData.Column_Width = new int[] {
        240,
        80};
      this.editTable_AdditionalData.ComboBox_toolStrip = false;
      this.editTable_AdditionalData.Count_Columns = 2;
      this.editTable_AdditionalData.Count_Rows = 8;
      this.editTable_AdditionalData.FirstColumn_Numbers = false;
      this.editTable_AdditionalData.Fit_CountRows_ToHeight = false;
      this.editTable_AdditionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_AdditionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_AdditionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_AdditionalData.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable_AdditionalData.Height_Heading = 0;
      this.editTable_AdditionalData.Label_toolStrip = false;
      this.editTable_AdditionalData.Location = new System.Drawing.Point(12, 164);
      this.editTable_AdditionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable_AdditionalData.MaxLength_EditString = 100;
      this.editTable_AdditionalData.MoveRow_UpDown = false;
      this.editTable_AdditionalData.Name = "editTable_AdditionalData";
      this.editTable_AdditionalData.Notify_Changes = false;
      this.editTable_AdditionalData.ScrollBar_Always = false;
      this.editTable_AdditionalData.Size = new System.Drawing.Size(324, 219);
      this.editTable_AdditionalData.TabIndex = 2;
      this.editTable_AdditionalData.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable_AdditionalData.Tool_Strip = false;
      this.editTable_AdditionalData.Translate_Caption = true;
      this.editTable_AdditionalData.Translate_ColumnTitles = false;
      this.editTable_AdditionalData.Width_Design = 324;
      this.editTable_AdditionalData.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_AdditionalData_OnGetInfoButton);
      this.editTable_AdditionalData.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_AdditionalData_OnButtonClicked);
      this.editTable_AdditionalData.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_AdditionalData_onDataChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.linkedCheckBox_Generate);
      this.groupBox1.Controls.Add(this.editTable_XY);
      this.groupBox1.Controls.Add(this.listBoxFunctions);
      this.groupBox1.Controls.Add(this.output_Component1);
      this.groupBox1.Location = new System.Drawing.Point(348, 14);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(655, 374);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Optional data";
      // 
      // linkedCheckBox_Generate
      // 
      this.linkedCheckBox_Generate.AutoSize = true;
      this.linkedCheckBox_Generate.Location = new System.Drawing.Point(9, 138);
      this.linkedCheckBox_Generate.Name = "linkedCheckBox_Generate";
      this.linkedCheckBox_Generate.Notify_Changes = false;
      this.linkedCheckBox_Generate.Set_Text = false;
      this.linkedCheckBox_Generate.Size = new System.Drawing.Size(95, 19);
      this.linkedCheckBox_Generate.TabIndex = 19;
      this.linkedCheckBox_Generate.Text = "Approximate";
      this.linkedCheckBox_Generate.UseVisualStyleBackColor = true;
      this.linkedCheckBox_Generate.Click += new System.EventHandler(this.linkedCheckBox1_Click);
      // 
      // editTable_XY
      // 
      this.editTable_XY.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable_XY.AdjustHeightToCount = false;
      this.editTable_XY.Always_SelectedRow = false;
      this.editTable_XY.BackColor = System.Drawing.SystemColors.Control;
      this.editTable_XY.Button_Copy = true;
      this.editTable_XY.Button_Delete = true;
      this.editTable_XY.Button_Insert = true;
      this.editTable_XY.Button_New = true;
      this.editTable_XY.Caption = "";
      this.editTable_XY.Column_Titles = new string[] {
        "Nr.",
        "X",
        "Y",
        " "};
      this.editTable_XY.Column_Width = new int[] {
        26,
        87,
        97,
        90};
      this.editTable_XY.ComboBox_toolStrip = true;
      this.editTable_XY.Count_Columns = 3;
      this.editTable_XY.Count_Rows = 7;
      this.editTable_XY.FirstColumn_Numbers = true;
      this.editTable_XY.Fit_CountRows_ToHeight = false;
      this.editTable_XY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_XY.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_XY.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_XY.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable_XY.Height_Heading = 33;
      this.editTable_XY.Label_toolStrip = true;
      this.editTable_XY.Location = new System.Drawing.Point(5, 164);
      this.editTable_XY.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable_XY.MaxLength_EditString = 100;
      this.editTable_XY.MoveRow_UpDown = false;
      this.editTable_XY.Name = "editTable_XY";
      this.editTable_XY.Notify_Changes = false;
      this.editTable_XY.ScrollBar_Always = false;
      this.editTable_XY.Size = new System.Drawing.Size(305, 204);
      this.editTable_XY.TabIndex = 18;
      this.editTable_XY.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable_XY.Tool_Strip = true;
      this.editTable_XY.Translate_Caption = true;
      this.editTable_XY.Translate_ColumnTitles = false;
      this.editTable_XY.Width_Design = 305;
      this.editTable_XY.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_XY_OnGetInfoCell_Object);
      this.editTable_XY.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_XY_OnGetInfoCell_ReadOnly);
      this.editTable_XY.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_XY_onDataChanged);
      this.editTable_XY.OnSetToolBox += new MelmeLio.EditTable.SetToolBox(this.editTable_XY_OnSetToolBox);
      // 
      // listBoxFunctions
      // 
      this.listBoxFunctions.CausesValidation = false;
      this.listBoxFunctions.IntegralHeight = false;
      this.listBoxFunctions.ItemHeight = 15;
      this.listBoxFunctions.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
      this.listBoxFunctions.Location = new System.Drawing.Point(7, 18);
      this.listBoxFunctions.Name = "listBoxFunctions";
      this.listBoxFunctions.Size = new System.Drawing.Size(302, 112);
      this.listBoxFunctions.TabIndex = 17;
      this.listBoxFunctions.SelectedIndexChanged += new System.EventHandler(this.listBoxFunctions_SelectedIndexChanged);
      // 
      // output_Component1
      // 
      this.output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.output_Component1.ButtonOptions = true;
      this.output_Component1.ButtonSelectOutput = true;
      this.output_Component1.ExcellExport = true;
      this.output_Component1.Fixed_Scale = false;
      this.output_Component1.GroupExport = true;
      this.output_Component1.GroupOptions = true;
      this.output_Component1.GroupPrint = true;
      this.output_Component1.GroupView = true;
      this.output_Component1.GroupZoom = true;
      this.output_Component1.HorScrollBar = false;
      this.output_Component1.Left_Margin_Cm = 0D;
      this.output_Component1.Location = new System.Drawing.Point(320, 18);
      this.output_Component1.Name = "output_Component1";
      this.output_Component1.Pagination_Available = false;
      this.output_Component1.Paper_Width_Cm = 8D;
      this.output_Component1.Parent_Bkg_Color = false;
      this.output_Component1.Size = new System.Drawing.Size(324, 350);
      this.output_Component1.TabIndex = 16;
      this.output_Component1.ToolStrip = false;
      this.output_Component1.Top_Margin_Cm = 0.4D;
      this.output_Component1.VertScrollBar = false;
      this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
      // 
      // Form_Material_Edit_WUFIplus
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(1011, 398);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.editTable_AdditionalData);
      this.Controls.Add(this.editTable_BasicValues);
      this.Name = "Form_Material_Edit_WUFIplus";
      this.Controls.SetChildIndex(this.editTable_BasicValues, 0);
      this.Controls.SetChildIndex(this.editTable_AdditionalData, 0);
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

  }
}
