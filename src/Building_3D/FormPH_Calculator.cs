/*
 * A dialog that runs one of five small calculators, picked by an integer. It puts working copies
 * of the caller's values into an editable table and rewrites a result label each time the table
 * changes. setData fills the table, clears coStarting and then runs the change handler once. Edits
 * touch only the copies until CopyBackChangedData assigns them back, and InputChanged compares
 * copies with originals by position.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using RS_Forms;
using passive;
using MelmeLio;
using BranoRia;

namespace Building_3D
{
  public class FormPH_Calculator : Form_BaseIntDialog
  {
    /// <summary>
    /// Picks the calculator: 1 specific heat capacity, 2 dehumidification COP, 3 cooling COP, 4
    /// HRV/ERV efficiency, 5 total energy use.
    /// </summary>
    int typeCalculator = 0;
    //--------------------
    public ArrayList listo = new ArrayList();
    /// <summary>
    /// Holds the caller's own objects, while listo holds the copies that the table edits.
    /// </summary>
    public ArrayList listoOriginal = new ArrayList();
    /// <summary>
    /// In calculator 4 these are the first row's values at 100% and 75% of rated airflow.
    /// </summary>
    String_NV o1, o2;
    C_SimpleArrayList SimpleArrayList = null;
    string sResult;
    private Label labelResult;
    private EditTable editTableData;
    private System.ComponentModel.IContainer components = null;
    //----------------------
    public string ertext = "";
    public bool dataOK = false;
    /// <summary>
    /// Stays true until setData has filled the table, so that the change handler skips events
    /// raised during setup.
    /// </summary>
    public bool coStarting = true;
    //-------------
    public FormPH_Calculator(int typeCalculator)
    {
      InitializeComponent();
      coStarting = true;
      //
      this.HelpID = 1466 + typeCalculator;
      this.typeCalculator = typeCalculator;
      string sTitle = "";
      if (typeCalculator == 1)
      {
        sTitle = "Specific heat capacity";
        this.editTableData.makeTable (0, false, 1, "", 220, 100);
      }
      else if (typeCalculator == 2)
      {
        sTitle = "Dehumidification COP";
        this.editTableData.makeTable (0, false, 1, "", 220, 100);
      }
      else if (typeCalculator == 3)
      {
        sTitle = "COP cooling";
        this.editTableData.makeTable (0, false, 2, "", 200, 100);
      }
      else if (typeCalculator == 4)
      {
        sTitle = "HRV/ERV efficiency";
        this.editTableData.makeTable (52, false, 7, "", 210, 100, 100);
        this.editTableData.Column_Titles = SC_D.ssGener ("#", true, "Specification", "#", "100% AHRI", "~", "Rated Airflow","#", "75% AHRI", "~", "Rated Airflow");
      }
      else if (typeCalculator == 5)
      {
        sTitle = "Total energy use";
        this.editTableData.makeTable (0, false, 2, "", 200, 100);
      }
      sResult = SC_D.tr (sTitle) + " ";

      // The width never drops below 350; a table 400 wide at Left 12 gives 424.
      this.Width = Math.Max (350, 2 * this.editTableData.Left + this.editTableData.Width);
      this.Height = Math.Max (100, this.editTableData.Top + this.editTableData.Height + 10);
      labelResult.Width = this.editTableData.Width;
    }
    //---------------------
    public override void setData(object o)
    {
      base.set_Data(o, null);

      // For an array input, only String_NV elements get a copy in listo, but every element goes
      // into listoOriginal.
      if (o is object[])
      {
        object[] oo = (object[])o;
        for (int i = 0; i < oo.Length; i++)
        {
          listoOriginal.Add(oo[i]);
          if (oo[i] is String_NV)
          {
            String_NV stemp = new String_NV();
            stemp.Assign(oo[i]);
            listo.Add(stemp);
          }
        }
      }
      else if (o is C_SimpleArrayList)
      {
        C_SimpleArrayList item = (C_SimpleArrayList)o;
        // Each item is rebuilt with create_object and filled from the original, and that same copy
        // goes into both listo and SimpleArrayList.
        SimpleArrayList = new C_SimpleArrayList(item.kind);
        for (int i = 0; i < item.CountVal(); i++)
        {
          listoOriginal.Add(item.List[i]);
          object objkk = item.create_object(i);
          if (objkk is C_BaseData_N) ((C_BaseData_N)objkk).Assign(item.List[i]);
          listo.Add(objkk);
          SimpleArrayList.Add(objkk);
        }
      }
      if (typeCalculator <= 3 || typeCalculator == 5)
        editTableData.setData_ArraycBasic_AddFirstColumn(listo.ToArray());
      else if (typeCalculator == 4)
      {
        UNITid UnitIP;
        object[,] ooo = new object[7, 3];
        int isum = 0;
        // Five rows each take two consecutive entries, so listo[0..9] fill rows 0 to 4. Row 6
        // reads item 10 of SimpleArrayList, so this path needs a C_SimpleArrayList input with at
        // least 11 items.
        for (int i = 0; i < 5; i++)
        {
          ooo[i, 0] = dPH_HVACdevice.getRowText_HRVERVCalc (true, i, true, out UnitIP);
          ooo[i, 1] = listo[isum]; isum++;
          ooo[i, 2] = listo[isum]; isum++;
        }
        o1 = (String_NV)ooo[0, 1];
        o2 = (String_NV)ooo[0, 2];
        ooo[5, 0] = " ";
        ooo[5, 1] = "";
        ooo[5, 2] = "";
        ooo[6, 0] = SimpleArrayList.SNV(10).Name_Unit();
        ooo[6, 1] = SimpleArrayList.SNV(10);
        ooo[6, 2] = " ";
        editTableData.setData_ObjectArray(ooo, new int[] { 5 });
      }
      coStarting = false;
      // This direct call shows the result as soon as the dialog opens.
      this.editTableData_onDataChanged (0, null, 0);
    }
//-----------------------------------------------------------------------
    private void editTableData_onDataChanged(int indexData, object oData, int col)
    {
      if (coStarting) return;
      if (typeCalculator == 4)
      {
        // Keeps the 75% value tied to the 100% value, so 200 becomes 150.
        if (o1.OK)
          o2.setValue_SI ((o1.Val * 0.75), "#0.###");
      }
      dataOK = true;
      // dataOK stays true only if every String_NV passes isOK, and ertext holds the message from
      // the last check.
      for (int i = 0; i < listo.Count; i++)
      {
        if (listo[i] is String_NV)
          dataOK = dataOK && SC_D.isOK (out ertext, listo[i]);
      }
      // "---" stays when the input is invalid or the result is negative.
      string sRes = "---"; UNITid UnitSI = UNITid.US;
      if (dataOK)
      {
        double res = -1;
        if (typeCalculator == 1)
        {
          UnitSI = UNITid.EnergyHUM;
          res = dPH_Zone.calcSpecificCapacityPH ((String_NV)listo[0]);
          res = SC_D.ConvertToIPifNecessary (res, UnitSI);
          if (res >= 0) sRes = res.ToString ("#0.##");
        }
        else if (typeCalculator == 2)
        {
          res = d_HVACsysDistribution_Cooling.CalcDehumdificationCOP ((String_NV)listo[0]);
        }
        else if (typeCalculator == 3)
        {
          res = d_HVACsysDistribution_Cooling.CalcRecirculationCoolingCOP ((String_NV)listo[0], (String_NV)listo[1]);
        }
        else if (typeCalculator == 4)
        {
          passive.c_passive p = SC_ProgData.VariantAct.PH_Variant.get_phpp_case (0);
          res = dPH_HVACdevice.Calc_HRV_ERV (p, SimpleArrayList);
        }
        else if (typeCalculator == 5)
        {
          // Total energy: the product of the two inputs divided by 1000, so 250 and 8 give 2.
          res = (((String_NV)listo[0]).Val * ((String_NV)listo[1]).Val / 1000);
          UnitSI = UNITid.SI110_Efficiency;
        }
        if (res >= 0) sRes = res.ToString ("#0.##");
      }
      labelResult.Text = sResult + SC_D.sUnit (UnitSI, true) + "   " + sRes;
    }
//-----------------------------------------------------------------------
    public bool InputChanged()
    {
      // "changed" stays true only while every copy is identical to its original, so the method
      // returns true as soon as any copy differs.
      bool changed = true;
      for (int i = 0; i < listo.Count; i++)
      {
        if (listo[i] is C_BaseData_N)
          changed = changed && ((C_BaseData_N)listo[i]).Identical (listoOriginal[i]);
      }
      return !changed;
    }
//--------------------
    public void CopyBackChangedData()
    {
      // Assigns each edited copy into the original at the same index, so changes reach the
      // caller's objects.
      for (int i = 0; i < listo.Count; i++)
      {
        if (listo[i] is C_BaseData_N)
          ((C_BaseData_N)listoOriginal[i]).Assign (listo[i]);
      }
    }
    //--------------------
    private void editTableData_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
    {
      // Only calculator 4 locks a cell: column 3 of the row with data index 0, which holds the
      // derived 75% value.
      ReadOnly = false;
      if (typeCalculator == 4)
        ReadOnly = ((indexData == 0) && (col == 3));
    }
    //--------------------
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    //--------------------
    private void InitializeComponent()
    {
      this.labelResult = new Label();
      this.editTableData = new EditTable();
      this.SuspendLayout();
      //
      // labelResult
      //
      this.labelResult.Location = new Point(12, 17);
      this.labelResult.Name = "labelResult";
      this.labelResult.Size = new Size(133, 15);
      this.labelResult.TabIndex = 3;
      this.labelResult.Text = "label2";
      this.labelResult.TextAlign = ContentAlignment.MiddleRight;
      //
      // editTableData
      //
      this.editTableData.AccessibleRole = AccessibleRole.Dialog;
      this.editTableData.AdjustHeightToCount = false;
      this.editTableData.Always_SelectedRow = false;
      this.editTableData.BackColor = SystemColors.Control;
      this.editTableData.Button_Copy = false;
      this.editTableData.Button_Delete = false;
      this.editTableData.Button_Insert = false;
      this.editTableData.Button_New = false;
      this.editTableData.Caption = "Table";
      this.editTableData.Column_Titles = new string[] { "Column1", "Column2" };
      this.editTableData.Column_Width = new int[] { 65, 65 };
      this.editTableData.ComboBox_toolStrip = false;
      this.editTableData.Count_Columns = 2;
      this.editTableData.Count_Rows = 2;
      this.editTableData.FirstColumn_Numbers = false;
      this.editTableData.Fit_CountRows_ToHeight = false;
      this.editTableData.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.editTableData.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.editTableData.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.editTableData.ForeColor = SystemColors.ControlText;
      this.editTableData.Height_Heading = 0;
      this.editTableData.Label_toolStrip = false;
      this.editTableData.Location = new Point(12, 44);
      this.editTableData.Margin = new Padding(2, 3, 2, 3);
      this.editTableData.MaxLength_EditString = 100;
      this.editTableData.MoveRow_UpDown = false;
      this.editTableData.Name = "editTableData";
      this.editTableData.Notify_Changes = false;
      this.editTableData.ScrollBar_Always = false;
      this.editTableData.Size = new Size(133, 75);
      this.editTableData.TabIndex = 5;
      this.editTableData.TextPosition_HeadingCells = new int[] { 1 };
      this.editTableData.Tool_Strip = false;
      this.editTableData.Translate_Caption = true;
      this.editTableData.Translate_ColumnTitles = true;
      this.editTableData.Width_Design = 133;
      this.editTableData.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(this.editTableData_OnGetInfoCell_ReadOnly);
      this.editTableData.onDataChanged += new EditTable.DataChanged(this.editTableData_onDataChanged);
      //
      // FormPH_Calculator
      //
      this.AutoScaleDimensions = new SizeF(7F, 15F);
      this.ClientSize = new Size(355, 219);
      this.Controls.Add(this.editTableData);
      this.Controls.Add(this.labelResult);
      this.Name = "FormPH_Calculator";
      this.Controls.SetChildIndex(this.labelResult, 0);
      this.Controls.SetChildIndex(this.editTableData, 0);
      this.ResumeLayout(false);
    }
  }
}
