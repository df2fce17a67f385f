using System.Collections.Generic;   // List<>

using System.Windows.Forms;          // TreeView in Tabcontrol; FolderBrowserDialog
using RS_Forms;
using MelmeLio;

namespace Building_3D
{
  partial class Form_Material_Thickness_DB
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
      this.editTable_Thickness = new MelmeLio.EditTable();
      this.SuspendLayout();
      // 
      // editTable_Thickness
      // 
      this.editTable_Thickness.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable_Thickness.AdjustHeightToCount = false;
      this.editTable_Thickness.Always_SelectedRow = false;
      this.editTable_Thickness.BackColor = System.Drawing.SystemColors.Control;
      this.editTable_Thickness.Button_Copy = false;
      this.editTable_Thickness.Button_Delete = true;
      this.editTable_Thickness.Button_Insert = false;
      this.editTable_Thickness.Button_New = true;
      this.editTable_Thickness.Caption = "Typical thickness";
      this.editTable_Thickness.Column_Titles = new string[] {
        "Column1",
        "Column2"};
      this.editTable_Thickness.Column_Width = new int[] {
        50,
        80,
        110};
      this.editTable_Thickness.ComboBox_toolStrip = true;
      this.editTable_Thickness.Count_Columns = 2;
      this.editTable_Thickness.Count_Rows = 12;
      this.editTable_Thickness.FirstColumn_Numbers = true;
      this.editTable_Thickness.Fit_CountRows_ToHeight = false;
      this.editTable_Thickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_Thickness.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_Thickness.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_Thickness.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable_Thickness.Height_Heading = 0;
      this.editTable_Thickness.Label_toolStrip = true;
      this.editTable_Thickness.Location = new System.Drawing.Point(12, 5);
      this.editTable_Thickness.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable_Thickness.MaxLength_EditString = 100;
      this.editTable_Thickness.Name = "editTable_Thickness";
      this.editTable_Thickness.Notify_Changes = false;
      this.editTable_Thickness.ScrollBar_Always = false;
      this.editTable_Thickness.Size = new System.Drawing.Size(244, 315);
      this.editTable_Thickness.TabIndex = 2;
      this.editTable_Thickness.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable_Thickness.Tool_Strip = true;
      this.editTable_Thickness.Translate_Caption = false;
      this.editTable_Thickness.Translate_ColumnTitles = false;
      this.editTable_Thickness.Width_Design = 244;
      this.editTable_Thickness.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Thickness_OnGetInfoCell_Object);
      // 
      // Form_Material_Thickness_DB
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(272, 344);
      this.Controls.Add(this.editTable_Thickness);
      this.Name = "Form_Material_Thickness_DB";
      this.Controls.SetChildIndex(this.editTable_Thickness, 0);
      this.ResumeLayout(false);

    }

    #endregion

  }
}
