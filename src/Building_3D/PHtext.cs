/*
 * Stores and checks window frame data and edits an HVAC system in a dialog. dPH_WindowType keeps
 * two U-values and a 4×4 grid of per-side frame values, one row per parameter and one column per
 * side. CheckData_PH_ validates the grid into PH_OK, and getFrameTab turns it into numbers. Both
 * fill an invalid side from the last valid side to its left in the same row. Calc_U_FrameFactor_PH
 * passes that table to a phpp case to get the window U-value, frame factor and frame U-value.
 * FormPH_HVAsysSimplified shows a system's devices and their uses, and rebuilds a coverage table
 * whenever devices change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


using MelmeLio;
using RS_Forms;
using TallaNia;
using BranoRia;
using RS_Output;

namespace Building_3D
{
  #region data

  /// <summary>
  /// Window frame data, stored per parameter row and per side column, with validation and the PH
  /// U-value and frame-factor calculation.
  /// </summary>
  public class dPH_WindowType : C_Basic
  {public String_NV U_Value_Glazing = new String_NV("Glass U-value", UNITid.PerM2K, "",6,  0.0001, 10.0, 0, 1);
    public String_NV U_Value_Frame = new String_NV("U-value frame", UNITid.PerM2K, "",6,  0.0001, 10.0);

    /// <summary>
    /// Indexed [parameter, side]. Rows: 0 frame width, 1 frame U-value, 2 glazing-to-frame psi, 3
    /// frame-to-wall psi. Columns: Left, Right, Top, Bottom.
    /// </summary>
    public String_NV[,] LeftRightTopBottomData = new String_NV[4,4];

    /// <summary>
    /// Holds the result of CheckData_PH_: the pass flag and the message naming the first failing
    /// parameter and side.
    /// </summary>
    public C_OK PH_OK = new C_OK();

    /// <summary>
    /// Ids run from 10001 row by row, so row k, side i gets 10001 + 4k + i; for example,
    /// frame-to-wall psi Top (k=3, i=2) gets 10015. Rows 2 and 3 get hint numbers 53 and 52, which
    /// are not in row order.
    /// </summary>
    public dPH_WindowType()
    {int id = 10000;
      String sName;
      double min = 0.0;
      // Widths and U-values must be positive. Psi values may be negative, down to -9999.
      for (int k = 0; k < 4; k++)
      {if (k == 0) min = 0.0001;
        else if (k > 1) min = -9999.0;
        else min = 0.0001;
        for (int i = 0; i < 4; i++)
        {id++;
          // Builds a display name such as "Frame width Left" from the translated parameter and
          // side names.
          sName = ParamName(k) + " " + SiteName(i, true);
          LeftRightTopBottomData[k, i] = new String_NV(sName, UnitParam(k), "",8, min, 9999.0,0,id);
          if (k == 0) LeftRightTopBottomData[k, i].HintNr = 50;
          else if (k == 1) LeftRightTopBottomData[k, i].HintNr = 51;
          else if (k == 2) LeftRightTopBottomData[k, i].HintNr = 53;
          else if (k == 3) LeftRightTopBottomData[k, i].HintNr = 52;
        }
      }

      SC_ProgData.setHintNrs(this);
    }

    /// <summary>
    /// In the two IDF modes each grid cell is passed under its NameXML key. When SC_LS.coLoad is
    /// set, every cell is passed; otherwise only cells whose isOK() is true are, so empty sides are
    /// left out. Other modes pass the fields, the grid and PH_OK as one group.
    /// </summary>
    override public void  getObjects(Num_GetObjects NumGetObjects)
    {if ((NumGetObjects == Num_GetObjects.IDF_IN) || (NumGetObjects == Num_GetObjects.IDF_OUT))
      { base.getObjects(U_Value_Glazing, "U_Value_Glazing", U_Value_Frame, "U_Value_Frame");
        for (int k = 0; k < 4; k++)
        { for (int i = 0; i < 4; i++)
          { if (SC_LS.coLoad) base.getObjects(LeftRightTopBottomData[k, i], NameXML(k, i));
            else { if (LeftRightTopBottomData[k, i].isOK()) base.getObjects(LeftRightTopBottomData[k, i], NameXML(k, i)); }
          }
        }
      }
      else base.getObjects(U_Value_Glazing, LeftRightTopBottomData, PH_OK, U_Value_Frame);
    }

    static public String ParamName(int i)
    {String s = "";
      switch (i)
      {case 0: s = "Frame width"; break;
        case 1: s = "Frame U-value"; break;
        case 2: s = "Glazing-to-frame psi-value"; break;
        // Row 3 is translated here; rows 0 to 2 are translated below, so each name is translated
        // once.
        case 3: s = SC_D.tr("Frame-to-Wall psi-value"); break;
      }
      if (i < 3) s = SC_D.tr(s);
      return s;
    }

    /// <summary>
    /// With coTranslate false this returns the fixed English side name, which NameXML uses for
    /// keys.
    /// </summary>
    static public String SiteName(int i, bool coTranslate)
    {String s = "";
      switch (i)
      {case 0: s = "Left"; break;
        case 1: s = "Right"; break;
        case 2: s = "Top"; break;
        case 3: s = "Bottom"; break;
      }
      if (coTranslate) s = SC_D.tr(s);
      return s;
    }

    static public String NameXML(int i, int j)
    {String s = "";
      switch (i)
      {case 0: s = "Frame_Width"; break;
        case 1: s = "Frame_U"; break;
        case 2: s = "Glazing_Psi"; break;
        case 3: s = "Frame_Psi"; break;
      }
      // Uses the untranslated side name, so keys stay language-independent, e.g.
      // "Frame_Width_Left".
      return s + "_" + SiteName(j, false);
    }

    /// <summary>
    /// Row 0 is in cm, row 1 in per m²K, and rows 2 and 3 in W/mK; any other index returns
    /// (UNITid)0.
    /// </summary>
    static public UNITid UnitParam(int i)
    {UNITid unitp = (UNITid)0;
      switch (i)
      {case 0: unitp = UNITid.Cm; break;
        case 1: unitp = UNITid.PerM2K; break;
        case 2: unitp = UNITid.W_PerMK; break;
        case 3: unitp = UNITid.W_PerMK; break;
      }

      return unitp;
    }

    /// <summary>
    /// Checks run in order: the glazing U-value, then the extra objects in oo, then the grid. Each
    /// later check runs only while ok is still true, so s keeps the message of the first failure.
    /// If the glazing check is skipped, ok starts true.
    /// </summary>
    public void CheckData_PH_(bool GlazingFrameDetailedWUFI, params object[] oo)
    {String s = "";
      bool ok = true;
      // The glazing U-value is checked unless the detailed WUFI glazing/frame mode is on outside
      // PassiveHouse scope.
      if (!GlazingFrameDetailedWUFI || SC_ProgData.Scope_PassiveHouse()) ok = SC_D.isOK(out s, U_Value_Glazing);
      if ((oo.Length != 0) & ok )
      {ok = SC_D.isOK(out s, oo);
      }

      if (ok)
      {bool b;
        String_NV nvOblique = null;
        for (int k = 0; k < 4; k++)
        {nvOblique = null;
          for (int i = 0; i < 4; i++)
          {if (ok)
            {b = LeftRightTopBottomData[k, i].isOK();
              // An invalid side inherits the last valid side to its left in the same row. Only
              // leading invalid entries are errors, e.g. Left empty and Right 12 cm fails, Left 12
              // cm and Right empty passes.
              if (b) nvOblique = LeftRightTopBottomData[k, i];
              else 
              { 
              if (nvOblique == null)
                {s = ParamName(k) + ", " + SiteName(i, true);
                  ok = false;
                }
              }
            }
          }
        }
      }
      // Stores the flag and message where later code reads them through PH_OK.
      PH_OK.setData(ok, s);
    }

    /// <summary>
    /// Uses the same fill rule as CheckData_PH_. Leading invalid cells stay 0.0, and later invalid
    /// cells copy the last valid value in the row. For example, widths invalid, 12, invalid, 10
    /// become 0, 12, 12, 10. With coConvertifNecessary each value goes through
    /// ConvertToIPifNecessary with its row's unit.
    /// </summary>
    public void getFrameTab(bool coConvertifNecessary, out double[,] dd)
    {dd = new double[4, 4];
      String_NV nv = null;
      for (int i1 = 0; i1 < 4; i1++)
      { for (int i2 = 0; i2 < 4; i2++)  dd[i1, i2] = 0.0;
      }

      for (int k = 0; k < 4; k++)
      { nv = null;
        for (int i = 0; i < 4; i++)
        {if (LeftRightTopBottomData[k, i].isOK()) nv = LeftRightTopBottomData[k, i];
          if (nv != null)
          { if (coConvertifNecessary) dd[k, i] = SC_D.ConvertToIPifNecessary(nv.Val, UnitParam(k));
            else dd[k, i] = nv.Val;
          }
        }
      }
    }

    /// <summary>
    /// Builds a 5×5 table whose header column joins each parameter name to its unit with "!!".
    /// Validity here is read from the OK property.
    /// </summary>
    public void CreateOutputFrameData(C_OutputPredefined OutputPredefined, d_WindowType dwt, String snameWithColonOrEmpty)
    {object[,] oo = new object[5, 5];

      String_NV nvParam = null;

      // Row 0 and column 0 hold headers, so data cell [k, i] shows LeftRightTopBottomData[k-1,
      // i-1].
      for (int k = 0; k < 5; k++)
      {if (k == 0) oo[k, 0] = SC_D.tr("Specification");
        else oo[k, 0] = ParamName(k - 1) + "!!" + SC_D.sUnit(UnitParam(k - 1), true);
        nvParam = null;
        for (int i = 1; i < 5; i++)
        { if (k == 0) oo[0, i] = SiteName(i - 1, true);
          else
          { if (LeftRightTopBottomData[k - 1, i - 1].OK) nvParam = LeftRightTopBottomData[k - 1, i - 1];
            // Leading invalid entries print "0", and later ones repeat the preceding valid side.
            if (nvParam != null) oo[k, i] = nvParam;
            else oo[k, i] = "0";
          }
        }
      }

      Output_SmallTable st = OutputPredefined.NewSmallTable(snameWithColonOrEmpty + SC_D.tr("Frame data"), oo,
                                            0.65, 0.6, new double[] { 6.0, 2.25, 2.25, 2.25, 2.25 }, 
                                            new int[] { 1, 1, 1, 1, 1 }, new int[] { 0, 1, 1, 1, 1 }, 
                                            new int[] { 0, 1, 2, 3, 4 }, new int[] { 0 });
      st.dYTop = 0.05;
    }

    /// <summary>
    /// The glazing U-value comes from the parameter, which hides the field of the same name.
    /// Without a phpp case, the current variant's first case is used. Without dd the table is built
    /// unconverted. dd rows are widths, frame U-values, glazing psi and frame-to-wall psi, each in
    /// Left, Right, Top, Bottom order.
    /// </summary>
    public void Calc_U_FrameFactor_PH(passive.c_passive phpp_case, double width, double height, double[] PsiFrame, double U_Value_Glazing, double[,] dd,
                                                    out double Uval, out double ff, out double Uframe, out String ertext)
    {Uval = 0.0; ff = 0.0;
      if (phpp_case == null )
      {
        phpp_case = SC_ProgData.VariantAct.PH_Variant.get_phpp_case(0);
      }

      if (dd == null)  getFrameTab(false, out dd);
      // Without an explicit PsiFrame, the frame-to-wall psi values from row 3 of dd are used.
      if (PsiFrame == null)  PsiFrame = new double[] {dd[3,0], dd[3,1], dd[3,2], dd[3,3]};

      int errc;
      Uval = phpp_case.calc_window_U_Value(width, height, 
                                            dd[0, 0], dd[0, 1], dd[0, 2], dd[0, 3],
                                            dd[1, 0], dd[1, 1], dd[1, 2], dd[1, 3],
                                            PsiFrame[0], PsiFrame[1], PsiFrame[2], PsiFrame[3], 
                                            U_Value_Glazing,
                                             dd[2, 0], dd[2, 1], dd[2, 2],  dd[2, 3], out errc, out ertext);
      // A negative errc turns that result into NaN. After the method returns, ertext holds the
      // text of the last call, calc_window_U_Frame.
      if (errc < 0)  Uval = double.NaN;

      // Each call sets errc and ertext anew, so each NaN check reads its own call's result.
      ff = phpp_case.calc_window_FrameFactor(width, height,
                                            dd[0, 0], dd[0, 1], dd[0, 2], dd[0, 3], out errc, out ertext);
      if (errc < 0)  ff = double.NaN;

      Uframe = phpp_case.calc_window_U_Frame(width, height,
                                dd[0, 0], dd[0, 1], dd[0, 2], dd[0, 3], 
                                dd[1, 0], dd[1, 1], dd[1, 2], dd[1, 3], 
                                PsiFrame[0], PsiFrame[1], PsiFrame[2], PsiFrame[3], 
                                 U_Value_Glazing, 
                                dd[2, 0], dd[2, 1], dd[2, 2], dd[2, 3], out errc, out ertext);
      if (errc < 0)  Uframe = double.NaN;
    }
  }

  #endregion data

  /// <summary>
  /// Edits an HVAC system: its name, its devices with their uses, and the coverage share per use.
  /// </summary>
  public class FormPH_HVAsysSimplified : Form_BaseIntDialog
  {
    /// <summary>
    /// The system being edited, set in setData; the handlers read it, so they need setData to have
    /// run first.
    /// </summary>
    private d_HVACsys dhs;
    /// <summary>
    /// Devices other than solar and ventilation ones; rows of editTable_cover index into this list,
    /// which setData and setCoverageTable rebuild.
    /// </summary>
    private ArrayList DevListWithoutSolarSystemsAndVent;

    private MelmeLio.EditTable editTable_sys;
    private System.Windows.Forms.Label label1;
    private TallaNia.LinkedTextBox linkedTextBox_Name;
    private MelmeLio.EditTable editTable_cover;
    private MelmeLio.EditTable editTableCoverOther;

    /// <summary>
    /// A shared true flag shown in the use columns for devices of kind 1 or 13 instead of their own
    /// usage.
    /// </summary>
    private Bool_N bb = new Bool_N(true);
    /// <summary>
    /// For each use, the count reported by sumCoverage_Percent. The coverage table shows " " for 0,
    /// "1" for 1, and the device's editable coverage above 1.
    /// </summary>
    private int[] ic = new int[6];
    private String s0 = " ";
    private String s100 = "1";
    /// <summary>
    /// Coverage percentages from other systems per use, filled once in setData.
    /// </summary>
    private double[] coverOther = new double[6];

    private System.ComponentModel.IContainer components = null;

    public FormPH_HVAsysSimplified()
    {
      InitializeComponent();
      HelpID = 79;
      // PassiveHouse scope shows fewer use columns. Column 6 becomes an untitled 90-pixel column.
      if (SC_ProgData.Scope_PassiveHouse())
      { editTable_sys.Count_Columns = 6;
        editTable_sys.setColumnWidth(6, 90, false);
        editTable_sys.setColumnTitle(6, " ", false);

        editTable_cover.Count_Columns = 6;

        editTableCoverOther.Count_Columns = 5;
      }
      // Runs after any column change above, so the name box matches the final table width.
      linkedTextBox_Name.Width = editTable_sys.GetTableWidth(true);
    }

    public override void setData(object o)
    {
      dhs = (d_HVACsys)o;
      base.set_Data(o, null);

      // Coverage from other systems is computed only here, not refreshed while editing.
      for (int i = 0; i < 6; i++) coverOther[i] = dhs.pVar.PH_Variant.sumCoverage_Percent(i, dhs, out ic[i]);

      DevListWithoutSolarSystemsAndVent = dhs.ListHVACdevice.getListWithoutSolarSystemsAndVent();
      linkedTextBox_Name.setData(dhs.Name);
      editTable_sys.setData_cBasicArrayList(dhs.ListHVACdevice, 0, 0);
      setCoverageTable();
    }

    private void editTable_sys_OnAfterPaint(System.Drawing.Graphics g)
    {int count_dhw = 7;
      // In PassiveHouse scope the "Used for" heading spans fewer columns, matching the reduced
      // column count.
      if (SC_ProgData.Scope_PassiveHouse()) count_dhw = 5;
      editTable_sys.ConnectColumnsTitle(g, 2, count_dhw, 0.3, SC_D.tr("Used for"), 1);
    }

    private void linkedTextBox_Name_TextChanged(object sender, EventArgs e)
    { dhs.TN.Text = dhs.ToString();
    }

    /// <summary>
    /// Column 2 shows the device kind. Column c from 3 on shows use c-3, and a use the device
    /// cannot serve shows an empty string.
    /// </summary>
    private void editTable_sys_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {String g = "";
      d_HVACdevice dhd = (d_HVACdevice)oData;
      if (col == 2) o = dhd.kind;
      else
      { if (dhd.CanBeUsedFor(col - 3))
        { if (dhd.kind.Val==1 ||  dhd.kind.Val==13) o = bb;
          else o = dhd.Usage[col - 3].UsedFor;
        }
        else o = g;
      }
    }

    /// <summary>
    /// Refreshes the tree text, the table and the icon before rebuilding the coverage table. It
    /// then tells the rest of the program about the changed device.
    /// </summary>
    private void editTable_sys_onDataChanged(int indexData, object oData, int col)
    { if (oData != null)
      { d_HVACdevice dhd = (d_HVACdevice)oData;
        dhd.TN.Text = dhd.ToString();
        editTable_sys.Refresh();
        dhd.setIcon();
        // Must run before the refresh below, because the row count and visibility follow the
        // changed device list.
        setCoverageTable();
        editTable_cover.Refresh();
        SC_D.DataChangedNotify(this, dhd);
      }
    }

    /// <summary>
    /// Column 6 (use 3) is read-only for devices of kind 1.
    /// </summary>
    private void editTable_sys_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
    { d_HVACdevice dhd = (d_HVACdevice)oData;
      ReadOnly = false;
      if (col == 6)
      { if (dhd.kind.Val == 1)
        { ReadOnly = true;
        }
      }
      else if (col == 4)
      {
        // Use index 1 is read-only outside PassiveHouse scope and for kind 13 within it.
        if (SC_ProgData.Scope_PassiveHouse())
        {if (dhd.kind.Val == 13) ReadOnly = true;}
        else ReadOnly = true;
      }
    }

    /// <summary>
    /// Also wired to the Insert and Delete buttons.
    /// </summary>
    private void editTable_sys_OnAfterButtonNewClicked(int indexData, object oData)
    {
      // Adding, inserting or deleting can change the device count. So the tree node is rebuilt and
      // the coverage table sized again.
      dhs.setTreeNode();
      dhs.TN.Expand();
      setCoverageTable();
    }

    /// <summary>
    /// ic is recounted with no system passed to sumCoverage_Percent. Outside PassiveHouse scope
    /// both coverage tables are hidden; inside it, only editTable_cover's visibility is set here.
    /// </summary>
    private void setCoverageTable()
    {
      if (SC_ProgData.Scope_PassiveHouse())
      {bool coHintAsWE = false;
        for (int i = 0; i < ic.Length; i++)
        { dhs.pVar.PH_Variant.sumCoverage_Percent(i, null, out ic[i]);
          if (ic[i] > 1) coHintAsWE = true;
        }
        DevListWithoutSolarSystemsAndVent = dhs.ListHVACdevice.getListWithoutSolarSystemsAndVent();
        int n = DevListWithoutSolarSystemsAndVent.Count;
        // The table is shown when there are several non-solar, non-ventilation devices or any use
        // is counted more than once.
        if (n > 1 | coHintAsWE)
        { editTable_cover.Count_Rows = n;
          editTable_cover.Height = editTable_cover.TopRows + dhs.ListHVACdevice.Count * editTable_cover.HeightRows + 2;
          editTable_cover.Left = editTable_sys.Left;
          editTable_cover.Visible = true;
        }
        else editTable_cover.Visible = false;
      }
      else
      {editTable_cover.Visible = false;
         editTableCoverOther.Visible = false;
      }
    }

    /// <summary>
    /// Column 2 shows the kind, with ", name" added when the name is not empty. For a use the
    /// device has, one counting device shows "1" and several show its own Coverage_ value. A device
    /// with an unused use shows " ".
    /// </summary>
    private void editTable_cover_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
      // Rows index the filtered device list, not the object the table passes in.
      d_HVACdevice dhd = (d_HVACdevice)DevListWithoutSolarSystemsAndVent[indexData];
      if (col == 2)
      {
        String s = dhd.kind.ToString();
        if (dhd.Name.s != "") s += ", " + dhd.Name.s;
        o = s;
      }
      else if (col == 6) o = " ";
      else
      { if (dhd.isUsed(col - 3))
        { if (ic[col - 3] == 0) o = s0;
          else if (ic[col - 3] == 1) o = s100;
          else o = dhd.Usage[col - 3].Coverage_;
        }
        else o = s0;
      }
    }

    /// <summary>
    /// This table has no number column, so its column c shows use c-2, matching column c+1 of the
    /// other tables. Values are formatted with "#0.##", e.g. 33.333 gives "33.33" and 50 gives
    /// "50". Each cell is paired with hint number HintNrFirstFree + col.
    /// </summary>
    private void editTable1_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    { object oo = null;
      if (col == 1) oo = SC_D.tr("From other systems");
      else if (col == 5) oo = " ";
      else
      { oo = coverOther[col - 2].ToString("#0.##");
      }

      o = SC_D.BDD(oo, dhs.HintNrFirstFree + col);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Designer generiert

    /// <summary>
    /// The first column of editTableCoverOther is 258 wide, equal to 28 + 230, so its use columns
    /// line up with the two tables below and above. Insert and Delete are wired to the same handler
    /// as New.
    /// </summary>
    private void InitializeComponent()
    {
      editTable_sys = new MelmeLio.EditTable();
      this.label1 = new System.Windows.Forms.Label();
      this.linkedTextBox_Name = new TallaNia.LinkedTextBox();
      editTable_cover = new MelmeLio.EditTable();
      editTableCoverOther = new MelmeLio.EditTable();
      base.SuspendLayout();
      editTable_sys.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      editTable_sys.AdjustHeightToCount = false;
      editTable_sys.Always_SelectedRow = false;
      editTable_sys.BackColor = System.Drawing.SystemColors.Control;
      editTable_sys.Button_Copy = true;
      editTable_sys.Button_Delete = true;
      editTable_sys.Button_Insert = true;
      editTable_sys.Button_New = true;
      editTable_sys.Caption = "Device/Equipment";
      editTable_sys.Column_Titles = new string[13]
      {
        "Nr.",
        "Type",
        "Space~heating",
        "DHW",
        "Space~cooling",
        "Space~ventilation",
        "Air~humidi-~fication",
        "Air~dehumidi-~fication",
        "",
        "",
        " ",
        "",
        " "
      };
      editTable_sys.Column_Width = new int[9]
      {
        28,
        230,
        80,
        80,
        80,
        80,
        80,
        80,
        90
      };
      editTable_sys.ComboBox_toolStrip = true;
      editTable_sys.Count_Columns = 8;
      editTable_sys.Count_Rows = 6;
      editTable_sys.FirstColumn_Numbers = true;
      editTable_sys.Fit_CountRows_ToHeight = true;
      editTable_sys.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
      editTable_sys.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      editTable_sys.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      editTable_sys.ForeColor = System.Drawing.SystemColors.ControlText;
      editTable_sys.Height_Heading = 65;
      editTable_sys.Label_toolStrip = true;
      editTable_sys.Location = new System.Drawing.Point(5, 53);
      editTable_sys.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
      editTable_sys.MaxLength_EditString = 100;
      editTable_sys.MoveRow_UpDown = false;
      editTable_sys.Name = "editTable_sys";
      editTable_sys.Notify_Changes = true;
      editTable_sys.ScrollBar_Always = false;
      editTable_sys.Size = new System.Drawing.Size(833, 236);
      editTable_sys.TabIndex = 2;
      editTable_sys.TextPosition_HeadingCells = new int[9]
      {
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1
      };
      editTable_sys.Tool_Strip = true;
      editTable_sys.Translate_Caption = true;
      editTable_sys.Translate_ColumnTitles = true;
      editTable_sys.Width_Design = 833;
      editTable_sys.OnGetInfoCell_Object += new EditTable.GetInfoCell(editTable_sys_OnGetInfoCell_Object);
      editTable_sys.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(editTable_sys_OnGetInfoCell_ReadOnly);
      editTable_sys.onDataChanged += new EditTable.DataChanged(editTable_sys_onDataChanged);
      editTable_sys.OnAfterButtonNewClicked += new EditTable.AfterButtonNewClicked(editTable_sys_OnAfterButtonNewClicked);
      editTable_sys.OnAfterButtonInsertClicked += new EditTable.AfterButtonInsertClicked(editTable_sys_OnAfterButtonNewClicked);
      editTable_sys.OnAfterButtonDeleteClicked += new EditTable.AfterButtonDeleteClicked(editTable_sys_OnAfterButtonNewClicked);
      editTable_sys.OnAfterPaint += new EditTable.AfterPaint(editTable_sys_OnAfterPaint);
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(13, 2);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(32, 15);
      this.label1.TabIndex = 6;
      this.label1.Text = "xx_x";
      this.linkedTextBox_Name.LabelAssociated = this.label1;
      this.linkedTextBox_Name.Location = new System.Drawing.Point(5, 23);
      this.linkedTextBox_Name.Name = "linkedTextBox_Name";
      this.linkedTextBox_Name.Notify_Changes = false;
      this.linkedTextBox_Name.Size = new System.Drawing.Size(622, 21);
      this.linkedTextBox_Name.TabIndex = 5;
      this.linkedTextBox_Name.TextChanged += new System.EventHandler(linkedTextBox_Name_TextChanged);
      editTable_cover.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      editTable_cover.AdjustHeightToCount = false;
      editTable_cover.Always_SelectedRow = false;
      editTable_cover.BackColor = System.Drawing.SystemColors.Control;
      editTable_cover.Button_Copy = true;
      editTable_cover.Button_Delete = true;
      editTable_cover.Button_Insert = true;
      editTable_cover.Button_New = true;
      editTable_cover.Caption = "";
      editTable_cover.Column_Titles = new string[0];
      editTable_cover.Column_Width = new int[9]
      {
        28,
        230,
        80,
        80,
        80,
        80,
        80,
        80,
        80
      };
      editTable_cover.ComboBox_toolStrip = true;
      editTable_cover.Count_Columns = 8;
      editTable_cover.Count_Rows = 6;
      editTable_cover.FirstColumn_Numbers = true;
      editTable_cover.Fit_CountRows_ToHeight = true;
      editTable_cover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
      editTable_cover.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      editTable_cover.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      editTable_cover.ForeColor = System.Drawing.SystemColors.ControlText;
      editTable_cover.Height_Heading = 0;
      editTable_cover.Label_toolStrip = true;
      editTable_cover.Location = new System.Drawing.Point(5, 355);
      editTable_cover.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
      editTable_cover.MaxLength_EditString = 100;
      editTable_cover.MoveRow_UpDown = false;
      editTable_cover.Name = "editTable_cover";
      editTable_cover.Notify_Changes = true;
      editTable_cover.ScrollBar_Always = false;
      editTable_cover.Size = new System.Drawing.Size(742, 147);
      editTable_cover.TabIndex = 7;
      editTable_cover.TextPosition_HeadingCells = new int[9]
      {
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1
      };
      editTable_cover.Tool_Strip = false;
      editTable_cover.Translate_Caption = true;
      editTable_cover.Translate_ColumnTitles = true;
      editTable_cover.Width_Design = 742;
      editTable_cover.OnGetInfoCell_Object += new EditTable.GetInfoCell(editTable_cover_OnGetInfoCell_Object);
      editTableCoverOther.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      editTableCoverOther.AdjustHeightToCount = false;
      editTableCoverOther.Always_SelectedRow = false;
      editTableCoverOther.BackColor = System.Drawing.SystemColors.Control;
      editTableCoverOther.Button_Copy = true;
      editTableCoverOther.Button_Delete = true;
      editTableCoverOther.Button_Insert = true;
      editTableCoverOther.Button_New = true;
      editTableCoverOther.Caption = "Coverage";
      editTableCoverOther.Column_Titles = new string[0];
      editTableCoverOther.Column_Width = new int[8]
      {
        258,
        80,
        80,
        80,
        80,
        80,
        80,
        90
      };
      editTableCoverOther.ComboBox_toolStrip = true;
      editTableCoverOther.Count_Columns = 7;
      editTableCoverOther.Count_Rows = 1;
      editTableCoverOther.FirstColumn_Numbers = false;
      editTableCoverOther.Fit_CountRows_ToHeight = true;
      editTableCoverOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
      editTableCoverOther.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      editTableCoverOther.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      editTableCoverOther.ForeColor = System.Drawing.SystemColors.ControlText;
      editTableCoverOther.Height_Heading = 0;
      editTableCoverOther.Label_toolStrip = true;
      editTableCoverOther.Location = new System.Drawing.Point(5, 298);
      editTableCoverOther.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
      editTableCoverOther.MaxLength_EditString = 100;
      editTableCoverOther.MoveRow_UpDown = false;
      editTableCoverOther.Name = "editTableCoverOther";
      editTableCoverOther.Notify_Changes = true;
      editTableCoverOther.ScrollBar_Always = false;
      editTableCoverOther.Size = new System.Drawing.Size(742, 51);
      editTableCoverOther.TabIndex = 8;
      editTableCoverOther.TextPosition_HeadingCells = new int[9]
      {
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1
      };
      editTableCoverOther.Tool_Strip = false;
      editTableCoverOther.Translate_Caption = true;
      editTableCoverOther.Translate_ColumnTitles = true;
      editTableCoverOther.Width_Design = 742;
      editTableCoverOther.OnGetInfoCell_Object += new EditTable.GetInfoCell(editTable1_OnGetInfoCell_Object);
      base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
      base.ClientSize = new System.Drawing.Size(892, 538);
      base.Controls.Add(editTableCoverOther);
      base.Controls.Add(editTable_cover);
      base.Controls.Add(this.label1);
      base.Controls.Add(this.linkedTextBox_Name);
      base.Controls.Add(editTable_sys);
      base.Name = "FormPH_HVAsysSimplified";
      base.Controls.SetChildIndex(editTable_sys, 0);
      base.Controls.SetChildIndex(this.linkedTextBox_Name, 0);
      base.Controls.SetChildIndex(this.label1, 0);
      base.Controls.SetChildIndex(editTable_cover, 0);
      base.Controls.SetChildIndex(editTableCoverOther, 0);
      base.ResumeLayout(false);
      base.PerformLayout();
    }

    #endregion
  }
}
