/*
 * Dialog page that shows one value, the tap water temperature of an HVAC system's distribution.
 * The value appears only when the system reports detailed DHW data as relevant; otherwise the
 * table is hidden.
 */
namespace Building_3D
{
  using RS_Forms;  
  using BranoRia;
  using MelmeLio;
  using System.Windows.Forms;
  public class Form_HVACsysDistributionDHWOtherData  : Form_BaseIntDialog
  {
    EditTable editTable3;
    d_HVACsys dhs = null;
    

    /// <summary>
    /// Takes no mode argument; the layout is fixed and only the table's visibility changes in
    /// setData.
    /// </summary>
    public Form_HVACsysDistributionDHWOtherData():base()
    {
      InitializeComponent();
      this.HelpID = 82;
    }

    public override void setData(object o)
    {
      this.dhs = (d_HVACsys)o;
      d_HVACsysDistribution hvsd = this.dhs.Distribution;

      
      // When detailed DHW data does not apply, the table is just hidden and nothing is bound.
      if (this.dhs.DHW_DetailedRelevant())
      {
        // The single value is passed as a one-element object array.
        this.editTable3.setData_ArraycBasic_AddFirstColumn(new object[] { hvsd.temperature_tap_water }, 0);
        editTable3.Visible = true;
      }
      else editTable3.Visible = false;
    }
  

    #region Component Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer container is released only when disposing is true; the base class always runs
      // afterwards.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.editTable3 = new MelmeLio.EditTable();
      this.SuspendLayout();
      // 
      // editTable3
      // 
      this.editTable3.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable3.AdjustHeightToCount = true;
      this.editTable3.Always_SelectedRow = false;
      this.editTable3.BackColor = System.Drawing.SystemColors.Control;
      this.editTable3.Button_Copy = false;
      this.editTable3.Button_Delete = false;
      this.editTable3.Button_Insert = false;
      this.editTable3.Button_New = false;
      this.editTable3.Caption = "";
      this.editTable3.Column_Titles = new string[] {
        "xx",
        "xx"};
      this.editTable3.Column_Width = new int[] {
        300,
        80};
      this.editTable3.ComboBox_toolStrip = false;
      this.editTable3.Count_Columns = 2;
      this.editTable3.Count_Rows = 6;
      this.editTable3.FirstColumn_Numbers = false;
      this.editTable3.Fit_CountRows_ToHeight = false;
      this.editTable3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.editTable3.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable3.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable3.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable3.Height_Heading = 0;
      this.editTable3.Label_toolStrip = false;
      this.editTable3.Location = new System.Drawing.Point(13, 16);
      this.editTable3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable3.MaxLength_EditString = 100;
      this.editTable3.Name = "editTable3";
      this.editTable3.Notify_Changes = true;
      this.editTable3.ScrollBar_Always = false;
      this.editTable3.Size = new System.Drawing.Size(383, 147);
      this.editTable3.TabIndex = 4;
      this.editTable3.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable3.Tool_Strip = false;
      this.editTable3.Translate_Caption = true;
      this.editTable3.Translate_ColumnTitles = true;
      this.editTable3.Width_Design = 383;
      // 
      // Form_HVACsysDistributionDHWOtherData
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(410, 236);
      this.Controls.Add(this.editTable3);
      this.Name = "Form_HVACsysDistributionDHWOtherData";
      this.Controls.SetChildIndex(this.editTable3, 0);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }

}
