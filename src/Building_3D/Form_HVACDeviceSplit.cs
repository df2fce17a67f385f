/*
 * A dialog page that shows a device's split heat-pump laboratory test data in three EditTables:
 * temperatures over three test points, powers over nine, and a one-row table for
 * OutdoorAirFanPowerSplit. The first two tables fill their cells through OnGetInfoCell_Object
 * callbacks that read ddev, so setData must run before they paint. Each has a heating block and a
 * cooling block, separated by blank title rows.
 */
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BranoRia;
using RS_Forms;
using MelmeLio;

namespace Building_3D
{
    public class Form_HVACDeviceSplit : Form_BaseIntDialog
  {
    #region fields

    private d_HVACdevice ddev;

    #region designer
    private EditTable editTable_Temperatures;
    private EditTable editTable_Powers;
    private EditTable editTable_RemainingData;
    #endregion

    #endregion

    #region constructor
    // designer-constructor 
    public Form_HVACDeviceSplit()
    {
      InitializeComponent();
      Translate();
      HelpID = 87;

      {
        string s1 = SC_D.tr("Test point");
        // Column titles are the translated "Specification" followed by numbered test points, so
        // the column count matches the width of the test-data arrays used in the cell callbacks.
        editTable_Temperatures.setColumnTitle(false, new string[] { SC_D.tr("Specification"), s1 + " 1", s1 + " 2", s1 + " 3" });
        editTable_Powers.setColumnTitle(false, new string[] { SC_D.tr("Specification"), s1 + " 1", s1 + " 2", s1 + " 3", s1 + " 4", s1 + " 5", s1 + " 6", s1 + " 7", s1 + " 8", s1 + " 9" });
        // Rows 0 and 3 are title rows, and the cell callbacks blank the matching rows 1 and 4.
        editTable_Temperatures.setIndexesRowTitle(new int[] { 0, 3 });
        editTable_Powers.setIndexesRowTitle(new int[] { 0, 3 });
      }
    }
    #endregion

    #region basic functions dialog

    public override void setData(object o)
    {
      // ddev is stored first because the cell callbacks of both tables read it as soon as they are
      // asked for content.
      ddev = (d_HVACdevice)o;

      set_Data(o, null);
      editTable_RemainingData.setData_ArraycBasic_AddFirstColumn(new object[] { ddev.OutdoorAirFanPowerSplit });
    }
    #endregion

    #region editTable_Temperatures
    private void editTable_Temperatures_OnAfterPaint(Graphics g)
    {
      // Draws the Heating and Cooling labels after painting, starting at the same indexes 0 and 3
      // that were set as title rows.
      editTable_Temperatures.ConnectColumns(g, 0, 0, 3, SC_D.tr("Heating"));
      editTable_Temperatures.ConnectColumns(g, 3, 0, 3, SC_D.tr("Cooling"));
    }
    private void editTable_Temperatures_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
      if (row == 1 || row == 4) o = " ";
      else
      {
        // Data rows skip the blank rows: row 2 gives index 0, row 3 gives 1, row 5 gives 2 and row
        // 6 gives 3. For example, row 5 and column 3 read TestDataTemperaturesSplit[2, 1].
        int ind = row - 2;
        if (row > 3) ind = row - 3;

        // column 1 (text) 
        if (col == 1)
          o = d_HVACdevice.getRowTextHeatPumpSplit(0, ind, true);
        else
          o = ddev.TestDataTemperaturesSplit[ind, col - 2];
      }
    }
    #endregion
    #region editTable_Powers
    private void editTable_Powers_OnAfterPaint(Graphics g)
    {
      editTable_Powers.ConnectColumns(g, 0, 0, 9, SC_D.tr("Heating"));
      editTable_Powers.ConnectColumns(g, 3, 0, 9, SC_D.tr("Cooling"));
    }
    private void editTable_Powers_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
      if (row == 1 || row == 4) o = " ";
      else
      {
        int ind = row - 2;
        if (row > 3) ind = row - 3;

        // column 1 (text) 
        if (col == 1)
          o = d_HVACdevice.getRowTextHeatPumpSplit(1, ind, true);
        else
          o = ddev.TestDataPowersSplit[ind, col - 2];
      }
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.editTable_Temperatures = new MelmeLio.EditTable();
      this.editTable_Powers = new MelmeLio.EditTable();
      this.editTable_RemainingData = new MelmeLio.EditTable();
      this.SuspendLayout();
      // 
      // editTable_Temperatures
      // 
      this.editTable_Temperatures.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable_Temperatures.AdjustHeightToCount = false;
      this.editTable_Temperatures.Always_SelectedRow = false;
      this.editTable_Temperatures.BackColor = System.Drawing.SystemColors.Control;
      this.editTable_Temperatures.Button_Copy = false;
      this.editTable_Temperatures.Button_Delete = false;
      this.editTable_Temperatures.Button_Insert = false;
      this.editTable_Temperatures.Button_New = false;
      this.editTable_Temperatures.Caption = "Temperature : measured values from laboratory test";
      this.editTable_Temperatures.Column_Titles = new string[] {
        "xx",
        "xx",
        "xx",
        "xx",
        "xx"};
      this.editTable_Temperatures.Column_Width = new int[] {
        305,
        70,
        70,
        70,
        70};
      this.editTable_Temperatures.ComboBox_toolStrip = false;
      this.editTable_Temperatures.Count_Columns = 4;
      this.editTable_Temperatures.Count_Rows = 6;
      this.editTable_Temperatures.FirstColumn_Numbers = false;
      this.editTable_Temperatures.Fit_CountRows_ToHeight = false;
      this.editTable_Temperatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable_Temperatures.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_Temperatures.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_Temperatures.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable_Temperatures.Height_Heading = 30;
      this.editTable_Temperatures.Label_toolStrip = false;
      this.editTable_Temperatures.Location = new System.Drawing.Point(9, 13);
      this.editTable_Temperatures.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable_Temperatures.MaxLength_EditString = 100;
      this.editTable_Temperatures.MoveRow_UpDown = false;
      this.editTable_Temperatures.Name = "editTable_Temperatures";
      this.editTable_Temperatures.Notify_Changes = true;
      this.editTable_Temperatures.ScrollBar_Always = false;
      this.editTable_Temperatures.Size = new System.Drawing.Size(519, 201);
      this.editTable_Temperatures.TabIndex = 14;
      this.editTable_Temperatures.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable_Temperatures.Tool_Strip = false;
      this.editTable_Temperatures.Translate_Caption = true;
      this.editTable_Temperatures.Translate_ColumnTitles = true;
      this.editTable_Temperatures.Width_Design = 519;
      this.editTable_Temperatures.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Temperatures_OnGetInfoCell_Object);
      this.editTable_Temperatures.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_Temperatures_OnAfterPaint);
      // 
      // editTable_Powers
      // 
      this.editTable_Powers.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable_Powers.AdjustHeightToCount = false;
      this.editTable_Powers.Always_SelectedRow = false;
      this.editTable_Powers.BackColor = System.Drawing.SystemColors.Control;
      this.editTable_Powers.Button_Copy = false;
      this.editTable_Powers.Button_Delete = false;
      this.editTable_Powers.Button_Insert = false;
      this.editTable_Powers.Button_New = false;
      this.editTable_Powers.Caption = "Power : measured values from laboratory test";
      this.editTable_Powers.Column_Titles = new string[] {
        "xx",
        "xx",
        "xx",
        "xx",
        "xx",
        "xx",
        "xx",
        "xx",
        "xx",
        "xx"};
      this.editTable_Powers.Column_Width = new int[] {
        305,
        70,
        70,
        70,
        70,
        70,
        70,
        70,
        70,
        70};
      this.editTable_Powers.ComboBox_toolStrip = false;
      this.editTable_Powers.Count_Columns = 10;
      this.editTable_Powers.Count_Rows = 6;
      this.editTable_Powers.FirstColumn_Numbers = false;
      this.editTable_Powers.Fit_CountRows_ToHeight = false;
      this.editTable_Powers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable_Powers.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_Powers.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_Powers.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable_Powers.Height_Heading = 30;
      this.editTable_Powers.Label_toolStrip = false;
      this.editTable_Powers.Location = new System.Drawing.Point(6, 221);
      this.editTable_Powers.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable_Powers.MaxLength_EditString = 100;
      this.editTable_Powers.MoveRow_UpDown = false;
      this.editTable_Powers.Name = "editTable_Powers";
      this.editTable_Powers.Notify_Changes = true;
      this.editTable_Powers.ScrollBar_Always = false;
      this.editTable_Powers.Size = new System.Drawing.Size(939, 201);
      this.editTable_Powers.TabIndex = 15;
      this.editTable_Powers.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable_Powers.Tool_Strip = false;
      this.editTable_Powers.Translate_Caption = true;
      this.editTable_Powers.Translate_ColumnTitles = true;
      this.editTable_Powers.Width_Design = 939;
      this.editTable_Powers.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Powers_OnGetInfoCell_Object);
      this.editTable_Powers.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_Powers_OnAfterPaint);
      // 
      // editTable_RemainingData
      // 
      this.editTable_RemainingData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable_RemainingData.AdjustHeightToCount = true;
      this.editTable_RemainingData.Always_SelectedRow = false;
      this.editTable_RemainingData.BackColor = System.Drawing.SystemColors.Control;
      this.editTable_RemainingData.Button_Copy = false;
      this.editTable_RemainingData.Button_Delete = false;
      this.editTable_RemainingData.Button_Insert = false;
      this.editTable_RemainingData.Button_New = false;
      this.editTable_RemainingData.Caption = "Remaining data";
      this.editTable_RemainingData.Column_Titles = new string[] {
        "xx",
        "xx"};
      this.editTable_RemainingData.Column_Width = new int[] {
        305,
        70};
      this.editTable_RemainingData.ComboBox_toolStrip = false;
      this.editTable_RemainingData.Count_Columns = 2;
      this.editTable_RemainingData.Count_Rows = 1;
      this.editTable_RemainingData.FirstColumn_Numbers = false;
      this.editTable_RemainingData.Fit_CountRows_ToHeight = false;
      this.editTable_RemainingData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable_RemainingData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_RemainingData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editTable_RemainingData.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable_RemainingData.Height_Heading = 0;
      this.editTable_RemainingData.Label_toolStrip = false;
      this.editTable_RemainingData.Location = new System.Drawing.Point(6, 433);
      this.editTable_RemainingData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable_RemainingData.MaxLength_EditString = 100;
      this.editTable_RemainingData.MoveRow_UpDown = false;
      this.editTable_RemainingData.Name = "editTable_RemainingData";
      this.editTable_RemainingData.Notify_Changes = true;
      this.editTable_RemainingData.ScrollBar_Always = false;
      this.editTable_RemainingData.Size = new System.Drawing.Size(379, 51);
      this.editTable_RemainingData.TabIndex = 18;
      this.editTable_RemainingData.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable_RemainingData.Tool_Strip = false;
      this.editTable_RemainingData.Translate_Caption = true;
      this.editTable_RemainingData.Translate_ColumnTitles = true;
      this.editTable_RemainingData.Width_Design = 379;
      // 
      // Form_HVACDeviceSplit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(961, 516);
      this.Controls.Add(this.editTable_RemainingData);
      this.Controls.Add(this.editTable_Powers);
      this.Controls.Add(this.editTable_Temperatures);
      this.Name = "Form_HVACDeviceSplit";
      this.Controls.SetChildIndex(this.editTable_Temperatures, 0);
      this.Controls.SetChildIndex(this.editTable_Powers, 0);
      this.Controls.SetChildIndex(this.editTable_RemainingData, 0);
      this.ResumeLayout(false);
    }

    #endregion

    #endregion

  }
}
