using System;
using System.Windows.Forms;
using System.Drawing;

using RS_Forms;
using BranoRia;
using MelmeLio;
using TallaNia;

namespace Building_3D
{
    partial class Form_ConstructionLayer_Sources
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Sorces = new MelmeLio.EditTable();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelCB = new System.Windows.Forms.Label();
            this.linkedComboBox1 = new TallaNia.LinkedComboBox();
            this.editTable_AdditionalData = new MelmeLio.EditTable();
            this.linkedGroupRadioButton_SpraedArea = new TallaNia.LinkedGroupRadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTable_Sorces
            // 
            this.editTable_Sorces.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Sorces.AdjustHeightToCount = false;
            this.editTable_Sorces.Always_SelectedRow = true;
            this.editTable_Sorces.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Sorces.Button_Copy = false;
            this.editTable_Sorces.Button_Delete = true;
            this.editTable_Sorces.Button_Insert = false;
            this.editTable_Sorces.Button_New = true;
            this.editTable_Sorces.Caption = "Sources";
            this.editTable_Sorces.Column_Titles = new string[] {
        "Nr.",
        "Type",
        "Type",
        "Name",
        " "};
            this.editTable_Sorces.Column_Width = new int[] {
        30,
        42,
        170,
        330,
        110};
            this.editTable_Sorces.ComboBox_toolStrip = false;
            this.editTable_Sorces.Count_Columns = 4;
            this.editTable_Sorces.Count_Rows = 4;
            this.editTable_Sorces.FirstColumn_Numbers = true;
            this.editTable_Sorces.Fit_CountRows_ToHeight = false;
            this.editTable_Sorces.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Sorces.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Sorces.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Sorces.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Sorces.Height_Heading = 33;
            this.editTable_Sorces.Label_toolStrip = false;
            this.editTable_Sorces.Location = new System.Drawing.Point(12, 6);
            this.editTable_Sorces.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Sorces.MaxLength_EditString = 100;
            this.editTable_Sorces.MoveRow_UpDown = false;
            this.editTable_Sorces.Name = "editTable_Sorces";
            this.editTable_Sorces.Notify_Changes = false;
            this.editTable_Sorces.ScrollBar_Always = false;
            this.editTable_Sorces.Size = new System.Drawing.Size(687, 156);
            this.editTable_Sorces.TabIndex = 1;
            this.editTable_Sorces.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Sorces.Tool_Strip = true;
            this.editTable_Sorces.Translate_Caption = true;
            this.editTable_Sorces.Translate_ColumnTitles = true;
            this.editTable_Sorces.Width_Design = 687;
            this.editTable_Sorces.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Sorces_OnGetInfoCell_Object);
            this.editTable_Sorces.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Sorces_onDataChanged);
            this.editTable_Sorces.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_Sorces_OnChangeObjectSelected);
            this.editTable_Sorces.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_Sorces_OnAfterPaint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelCB);
            this.groupBox1.Controls.Add(this.linkedComboBox1);
            this.groupBox1.Controls.Add(this.editTable_AdditionalData);
            this.groupBox1.Controls.Add(this.linkedGroupRadioButton_SpraedArea);
            this.groupBox1.Location = new System.Drawing.Point(12, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(699, 239);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // labelCB
            // 
            this.labelCB.AutoSize = true;
            this.labelCB.Location = new System.Drawing.Point(19, 138);
            this.labelCB.Name = "labelCB";
            this.labelCB.Size = new System.Drawing.Size(48, 15);
            this.labelCB.TabIndex = 4;
            this.labelCB.Text = "label1_";
            // 
            // linkedComboBox1
            // 
            this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox1.FormattingEnabled = true;
            this.linkedComboBox1.Items_Dynamical = true;
            this.linkedComboBox1.LabelAssociated = this.labelCB;
            this.linkedComboBox1.Location = new System.Drawing.Point(12, 156);
            this.linkedComboBox1.Name = "linkedComboBox1";
            this.linkedComboBox1.Notify_Changes = false;
            this.linkedComboBox1.Size = new System.Drawing.Size(257, 23);
            this.linkedComboBox1.TabIndex = 3;
            this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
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
        200,
        200};
            this.editTable_AdditionalData.ComboBox_toolStrip = false;
            this.editTable_AdditionalData.Count_Columns = 2;
            this.editTable_AdditionalData.Count_Rows = 7;
            this.editTable_AdditionalData.FirstColumn_Numbers = false;
            this.editTable_AdditionalData.Fit_CountRows_ToHeight = false;
            this.editTable_AdditionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_AdditionalData.Height_Heading = 0;
            this.editTable_AdditionalData.Label_toolStrip = false;
            this.editTable_AdditionalData.Location = new System.Drawing.Point(282, 23);
            this.editTable_AdditionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_AdditionalData.MaxLength_EditString = 100;
            this.editTable_AdditionalData.MoveRow_UpDown = false;
            this.editTable_AdditionalData.Name = "editTable_AdditionalData";
            this.editTable_AdditionalData.Notify_Changes = false;
            this.editTable_AdditionalData.ScrollBar_Always = false;
            this.editTable_AdditionalData.Size = new System.Drawing.Size(404, 195);
            this.editTable_AdditionalData.TabIndex = 2;
            this.editTable_AdditionalData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_AdditionalData.Tool_Strip = false;
            this.editTable_AdditionalData.Translate_Caption = true;
            this.editTable_AdditionalData.Translate_ColumnTitles = false;
            this.editTable_AdditionalData.Width_Design = 404;
            this.editTable_AdditionalData.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_AdditionalData_OnGetInfoCell_Object);
            this.editTable_AdditionalData.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_AdditionalData_OnGetInfoCell_ReadOnly);
            this.editTable_AdditionalData.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_AdditionalData_onDataChanged);
            // 
            // linkedGroupRadioButton_SpraedArea
            // 
            this.linkedGroupRadioButton_SpraedArea.Items = new string[] {
        "Item1",
        "Item2"};
            this.linkedGroupRadioButton_SpraedArea.Items_Dynamical = true;
            this.linkedGroupRadioButton_SpraedArea.Location = new System.Drawing.Point(12, 28);
            this.linkedGroupRadioButton_SpraedArea.Name = "linkedGroupRadioButton_SpraedArea";
            this.linkedGroupRadioButton_SpraedArea.Notify_Changes = false;
            this.linkedGroupRadioButton_SpraedArea.Size = new System.Drawing.Size(261, 101);
            this.linkedGroupRadioButton_SpraedArea.TabIndex = 0;
            this.linkedGroupRadioButton_SpraedArea.TabStop = false;
            this.linkedGroupRadioButton_SpraedArea.Text = "Spread area";
            this.linkedGroupRadioButton_SpraedArea.Translate = false;
            this.linkedGroupRadioButton_SpraedArea.onDataChanged += new TallaNia.LinkedGroupRadioButton.DataChanged(this.linkedGroupRadioButton_SpraedArea_onDataChanged);
            // 
            // Form_ConstructionLayer_Sources
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 429);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.editTable_Sorces);
            this.Name = "Form_ConstructionLayer_Sources";
            this.Controls.SetChildIndex(this.editTable_Sorces, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
