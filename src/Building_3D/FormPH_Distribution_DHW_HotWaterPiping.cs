/*
 * Edits a building's hot-water piping as a three-level network of trunks, branches and twigs,
 * above a small main table of summary settings. setData binds the HVAC system, and
 * setAccordingCalcMethode, which also runs on each tab visit, picks one of three layouts from the
 * calculation method: a note only, the main table only, or the main table with the pipe tables.
 * Selecting a trunk loads its branches into the branch table, and selecting a branch loads its
 * twigs. Edits to pipe data call actualiseResults, which pushes the whole network into phpp_case
 * and repaints. The OnGetInfoCell_Object handlers fill the cells from each pipe's properties and
 * its Calulated array.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RS_Forms;
using MelmeLio;
using BranoRia;
using passive;

namespace Building_3D
{
 /// <summary>
 /// setData and YourTabSelected are the two entry points from the base dialog, and both end in
 /// setAccordingCalcMethode.
 /// </summary>
 public class FormPH_Distribution_DHW_HotWaterPiping : Form_BaseIntDialog
 {
  /// <summary>
  /// Set by setData from the object it is handed; every other field is reached through it.
  /// </summary>
  d_HVACsys dhs;
  /// <summary>
  /// The DHW distribution of dhs, holding the trunk list, the selections and the calculation method
  /// that drive this page.
  /// </summary>
  d_HVACsysDistribution_DHW ddh;
  c_passive phpp_case;
  /// <summary>
  /// Building type 0 of the variant; its household and floor counts feed trunk column 8 when no
  /// per-trunk count is chosen.
  /// </summary>
  dBuildingPart_PH dbp;

  private Label labelInfo;
  private EditTable editTableMain;
  private Panel panel1;
  private EditTable editTableTrunk;
  private EditTable editTableTwig;
  private EditTable editTableBranch;
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// Each "#" group of titles, in order, lines up with the switch cases of the matching
  /// OnGetInfoCell_Object handler, and the group counts match the designer's Count_Columns (10, 10
  /// and 11). Adding a column means changing the titles, the handler and Count_Columns together.
  /// </summary>
  public FormPH_Distribution_DHW_HotWaterPiping() { InitializeComponent();
   editTableTrunk.Column_Titles=SC_D.ssGener(
   "#","Nr.",
   "#","Name","#","Demand~recirculation",
   "#","Pipe~material", "#", "Piping~diameter", "~", false, "[in]",
   "#","Piping~length", "~", UNITid.m,
   "#","Heat~capacity", "~", UNITid.Wh_K,
   "#","Count~units~or floors",
   "#","Volume", "~", UNITid.HW_VV, "#","Cumulative~volume", "~", UNITid.HW_VV);
   editTableBranch.Column_Titles=SC_D.ssGener(
   "#","Nr.","#","Label","#","Pipe~material", "#", "Piping~diameter", "~", false, "[in]", "#","Piping~length", "~", UNITid.m,"#","Heat~capacity", "~", UNITid.Wh_K,
   "#","Volume", "~", UNITid.HW_VV,"#","Upstream~volume", "~", UNITid.HW_VV,"#","Branch cumu-~lative volume", "~", UNITid.HW_VV, "#","Cumulative~volume", "~", UNITid.HW_VV);
   // The twig table has two extra columns, the Watersense result and the time to hot, fed from
   // Calculated_Watersense and Calulated[6].
   editTableTwig.Column_Titles=SC_D.ssGener(
   "#","Nr.","#","Fixture label","#","Pipe~material", "#", "Piping~diameter", "~", false, "[in]","#","Piping~length", "~", UNITid.m,"#","Heat~capacity", "~", UNITid.Wh_K,
   "#","Volume", "~", UNITid.HW_VV, "#","Upstream~volume", "~", UNITid.HW_VV,"#","Cumulative~volume", "~", UNITid.HW_VV,
   "#","Watersense~met?","#",
   "Time to \"hot\"~@1gpm", "~", UNITid.s_gal);

  }//FormPH_Distribution_DHW_HotWaterPiping


  /// <summary>
  /// ddh and dbp are taken before the layout is built, because setAccordingCalcMethode and the cell
  /// handlers read them without null checks.
  /// </summary>
  public override void setData(object o) {
   this.dhs = (d_HVACsys)o;
   ddh = dhs.PH_HVACsys.PH_DistributionDHW;
   dbp = dhs.pVar.PH_Variant.getPH_BuildingType(0);
   base.set_Data(o);
   setAccordingCalcMethode();
  }//setData
  /// <summary>
  /// Runs the layout again on every tab visit, so a calculation method changed elsewhere is
  /// reflected here.
  /// </summary>
  public override void YourTabSelected() { setAccordingCalcMethode(); }

  void setAccordingCalcMethode() {
   // Value 1 means the pipes are not calculated individually, so the whole page is replaced by a
   // note naming the chosen method.
   if (ddh.CalculationMethodeIndividualPipes.Val == 1) {
    labelInfo.Text = SC_D.tr("Not relevant due to calculation method") + ": " + ddh.CalculationMethodeIndividualPipes.ToString();
    labelInfo.Top = 10; labelInfo.Left = 5; labelInfo.Visible = true;
    editTableMain.Visible = false;
    panel1.Visible = false;
    return;
   }
   labelInfo.Visible = false;
   editTableMain.Visible = true;

   // objects_ is shared scratch for the main table only; it is cleared before filling and again on
   // every exit path past this point, so it holds rows only while the table is being loaded.
   ddh.objects_.Clear();
   // Fills objects_ with the rows the main table shows; the table reads them from the array passed
   // on the next line.
   ddh.getObjects(Num_GetObjects.NotAdjustableCircPipes);
   editTableMain.setData_ArraycBasic_AddFirstColumn(ddh.objects_.ToArray());
   // The 3 extra pixels keep the last row from being clipped; the panel below is then moved to sit
   // directly under the resized table.
   editTableMain.Height = editTableMain.HeightRows* ddh.objects_.Count + 3;
   editTableMain.Count_Rows = ddh.objects_.Count;
   panel1.Top = editTableMain.Top + editTableMain.Height + 1;

   // Method 2 shows the summary rows but no pipe tables; objects_ is emptied here too because this
   // path returns before the final clear.
   if (ddh.CalculationMethodeIndividualPipes.Val == 2) { panel1.Visible = false; ddh.objects_.Clear(); return; }
   // phpp_case is taken only on this path, and actualiseResults and the delete handler use it, so
   // they rely on the dialog having passed this point once.
   phpp_case = dhs.pVar.PH_Variant.get_phpp_case(0);
   panel1.BringToFront();
   panel1.Visible = true;

   // Only the trunk table is bound here; the branch and twig tables get their data when a row is
   // selected in the table above them.
   editTableTrunk.setData_cBasicArrayList(ddh.ListTrunk, 0, 0);
   // With no trunks there is no parent to select, so the child tables would show stale data; they
   // are hidden until a trunk is selected.
   if (ddh.ListTrunk.Count == 0) { editTableBranch.Visible = false; editTableTwig.Visible = false; }

   // Replays a change of the fixture selection so HotWaterFixtureEffectiveness is set from the
   // current selection before results are computed.
   editTableMain_onDataChanged(0, ddh.SelectionHotWaterFixtureEff, 2);

   actualiseResults();
   ddh.objects_.Clear();
  }//setAccordingCalcMethode
  private void editTableMain_onDataChanged(int indexData, object oData, int col) {
   // Compares by reference: oData is the very selection object whose value was edited, not a copy.
   if (oData == (object)ddh.SelectionHotWaterFixtureEff) {
    // The third list entry of the selection holds the effectiveness; NaN means the selection
    // supplies no value and the existing effectiveness is kept.
    double d = (double)(object)ddh.SelectionHotWaterFixtureEff.getObjectFromListData(2);
    if (!double.IsNaN(d)) ddh.HotWaterFixtureEffectiveness.setValue_SI(d);
    editTableMain.Invalidate(); return;
   }
   // The units-or-floors selection changes only what trunk column 8 shows, so a repaint is enough
   // and nothing is recalculated.
   if (oData == (object)ddh.SelectionUnitsOrFloors) { editTableTrunk.Invalidate(); return; }
  }//editTableMain_onDataChanged
  private void editTableMain_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly) {
   // Column 1 holds the values and is read-only by default; the row 2 rule below then overrides
   // it.
   ReadOnly = col == 1;
   // Row 2 is editable only when the fixture selection is 3 or higher; other selections set the
   // value themselves.
   if (row == 2) { ReadOnly = ddh.SelectionHotWaterFixtureEff.Val < 3; return; }
  }//editTableMain_OnGetInfoCell_ReadOnly


  /// <summary>
  /// A null oData leaves o as the table passed it. Calulated indexes 0, 1 and 2 are heat capacity,
  /// volume and cumulative volume, matching the titles.
  /// </summary>
  private void editTableTrunk_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o) {
   if (oData != null) {
    d_HVACDistribution_DHW_TrunkBranchTwig dHVAC = (d_HVACDistribution_DHW_TrunkBranchTwig)oData;
    switch (col) {
     case 2: o = dHVAC.Name; break;
     case 3: o = dHVAC.DemandRecirculation; break;
     case 4: o = dHVAC.PipeMaterial; break;
     case 5: o = dHVAC.PipeDiameter; break;
     case 6: o = dHVAC.PipeLength; break;
     case 7: o = SC_D.DoubleToString(dHVAC.Calulated[0], "#0.##" , UNITid.Wh_K); break;
     case 8:
      // Selection 2 uses the count entered per trunk; otherwise the building's households and
      // floors are shown as "households/floors" text.
      if (ddh.SelectionUnitsOrFloors.Val == 2) o = dHVAC.CountUnitsOrFloors;
      else o = dbp.NumberHouseholds.Val + "/" + dbp.NumberOfFloors.Val;
      break;
     case 9:  o = SC_D.DoubleToString(dHVAC.Calulated[1], "#0.##", UNITid.HW_VV); break;
     case 10: o = SC_D.DoubleToString(dHVAC.Calulated[2], "#0.##", UNITid.HW_VV); break;
    }
   }
  }//editTableTrunk_OnGetInfoCell_Object

  /// <summary>
  /// Recalculates the whole network into the case and repaints all three tables, since a change in
  /// one pipe alters upstream and cumulative volumes elsewhere.
  /// </summary>
  void actualiseResults() { ddh.SendDataDHW_PH(phpp_case); editTableTrunk.Invalidate(); editTableBranch.Invalidate(); editTableTwig.Invalidate(); }

  /// <summary>
  /// For example, index 0 with the name "North" gives the caption "Branch: Trunk 1, North", and an
  /// empty name gives "Branch: Trunk 1", with the words passed through tr.
  /// </summary>
  private void editTableTrunk_onDataChanged(int indexData, object oData, int col) {
   // Column 2 is the name, which affects only the child table caption, so no recalculation is
   // needed; any other column changes pipe data and results are recomputed.
   if (col == 2) {
    string s = SC_D.tr("Branch") + ": " + SC_D.tr("Trunk") + " " + (indexData + 1).ToString();
    var dHVAC = (d_HVACDistribution_DHW_TrunkBranchTwig)oData;
    if (dHVAC.Name.s != "") s += ", " + dHVAC.Name.s;
    editTableBranch.Caption = s;
    return;
   }

   actualiseResults();
  }//editTableTrunk_onDataChanged
  private void editTableTrunk_OnChangeObjectSelected(object oData) {
   // A null selection hides both child tables, because a branch table without a trunk would have
   // no list to show.
   if (oData == null) { editTableBranch.Visible = false; editTableTwig.Visible = false; return; }
   var dHVAC = (d_HVACDistribution_DHW_TrunkBranchTwig)oData;
   // Calls the data-changed handler with column 2 only to rebuild the branch caption; column 2
   // returns before results are recomputed.
   editTableTrunk_onDataChanged(editTableTrunk.ActIndex(), oData, 2);
   // Branches and twigs both live in ListBranchTwig, so a trunk's list fills the branch table and
   // a branch's list fills the twig table.
   editTableBranch.setData_cBasicArrayList(dHVAC.ListBranchTwig, 0, 0);
   editTableBranch.Visible = true;
  }//editTableTrunk_OnChangeObjectSelected
  /// <summary>
  /// Branch cells use the same pipe type as trunks. They have no recirculation or count columns, so
  /// material moves to column 3.
  /// </summary>
  private void editTableBranch_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o) {
   if (oData != null) {
    var dHVAC = (d_HVACDistribution_DHW_TrunkBranchTwig)oData;
    switch (col) {
     case 2: o = dHVAC.Name; break;
     case 3: o = dHVAC.PipeMaterial; break;
     case 4: o = dHVAC.PipeDiameter; break;
     case 5: o = dHVAC.PipeLength; break;
     case 6: o = SC_D.DoubleToString(dHVAC.Calulated[0], "#0.##", UNITid.Wh_K); break;
     case 7: o = SC_D.DoubleToString(dHVAC.Calulated[1], "#0.##", UNITid.HW_VV); break;
     // Calulated indexes: 0 heat capacity, 1 volume, 2 cumulative volume, 3 upstream volume, 4
     // branch cumulative volume.
     case 8: o = SC_D.DoubleToString(dHVAC.Calulated[3], "#0.##", UNITid.HW_VV); break;
     case 9: o = SC_D.DoubleToString(dHVAC.Calulated[4], "#0.##", UNITid.HW_VV); break;
     case 10: o = SC_D.DoubleToString(dHVAC.Calulated[2], "#0.##", UNITid.HW_VV); break;
    }
   }
  }//editTableBranch_OnGetInfoCell_Object
  /// <summary>
  /// Works like the trunk handler one level down: column 2 only rebuilds the twig table caption,
  /// and any other column recalculates.
  /// </summary>
  private void editTableBranch_onDataChanged(int indexData, object oData, int col) {
   if (col == 2) {
    string s = SC_D.tr("Twig") + ": " + SC_D.tr("Branch") + " " + (indexData + 1).ToString();
    var dHVAC = (d_HVACDistribution_DHW_TrunkBranchTwig)oData;
    if (dHVAC.Name.s != "") s += ", " + dHVAC.Name.s;
    editTableTwig.Caption = s;
    return;
   }
   actualiseResults();
  }//editTableBranch_onDataChanged
  private void editTableBranch_OnChangeObjectSelected(object oData) {
   // Only the twig table is hidden; the trunk above still has its branch table.
   if (oData == null) { editTableTwig.Visible = false; return; }
   var dHVAC = (d_HVACDistribution_DHW_TrunkBranchTwig)oData;
   editTableBranch_onDataChanged(editTableBranch.ActIndex(), oData, 2);
   editTableTwig.setData_cBasicArrayList(dHVAC.ListBranchTwig, 0, 0);
   editTableTwig.Visible = true;
  }//editTableBranch_OnChangeObjectSelected

  /// <summary>
  /// Twig columns 2 to 9 follow the branch layout without the branch cumulative volume. Column 10
  /// passes the Watersense object itself, not formatted text.
  /// </summary>
  private void editTableTwig_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o) {
   if (oData != null) {
    var dHVAC = (d_HVACDistribution_DHW_TrunkBranchTwig)oData;
    switch (col) {
     case 2: o = dHVAC.Name; break;
     case 3: o = dHVAC.PipeMaterial; break;
     case 4: o = dHVAC.PipeDiameter; break;
     case 5: o = dHVAC.PipeLength; break;
     case 6: o = SC_D.DoubleToString(dHVAC.Calulated[0], "#0.##", UNITid.Wh_K); break;
     case 7: o = SC_D.DoubleToString(dHVAC.Calulated[1], "#0.##", UNITid.HW_VV); break;
     case 8: o = SC_D.DoubleToString(dHVAC.Calulated[3], "#0.##", UNITid.HW_VV); break;
     case 9: o = SC_D.DoubleToString(dHVAC.Calulated[2], "#0.##", UNITid.HW_VV); break;
     case 10: o = dHVAC.Calculated_Watersense; break;
     // Index 6 is the time to hot, shown without a unit conversion.
     case 11: o = SC_D.DoubleToString(dHVAC.Calulated[6], "#0.##"); break;
    }
   }
  }//editTableTwig_OnGetInfoCell_Object
  private void editTableTwig_onDataChanged(int indexData, object oData, int col) {
   // Twig columns 0 to 2 are the number and label, which do not feed the calculation.
   if (col > 2) { actualiseResults(); return; }
  }//editTableTwig_onDataChanged


  /// <summary>
  /// Wired to the trunk, branch and twig tables. It removes the pipe from phpp_case through
  /// delete_IndividualPipe and leaves CanDelete as it was passed in. It relies on phpp_case, which
  /// is set only when the pipe tables were shown.
  /// </summary>
  private void editTableTrunk_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete) {
   var dHVAC = (d_HVACDistribution_DHW_TrunkBranchTwig)oData;
   ddh.SetTypeParentNr();
   // The same handler is wired to all three tables, so TrunkBranchTwig decides which ids identify
   // the pipe; SetTypeParentNr runs first so the parent trunk and branch ids are current. A trunk
   // passes -1 for branch and twig, a branch -1 for twig.
   if (dHVAC.TrunkBranchTwig == 0) phpp_case.delete_IndividualPipe(dHVAC.IdentNr.Val, -1, -1);
   if (dHVAC.TrunkBranchTwig == 1) phpp_case.delete_IndividualPipe(dHVAC.parentTruncIdNr, dHVAC.IdentNr.Val, -1);
   if (dHVAC.TrunkBranchTwig == 2) phpp_case.delete_IndividualPipe(dHVAC.parentTruncIdNr, dHVAC.parentBranchIdNr, dHVAC.IdentNr.Val);
  }//editTableTrunk_OnCanDeleteObject


  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing ) {
   // Frees the designer-created components container, if any, before the base form releases its
   // controls.
   if( disposing && (components != null) ) {
    components.Dispose();
   }
   base.Dispose( disposing );
  }

  #region Windows-Form-Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
   this.labelInfo = new System.Windows.Forms.Label();
   this.panel1 = new System.Windows.Forms.Panel();
   this.editTableTwig = new MelmeLio.EditTable();
   this.editTableBranch = new MelmeLio.EditTable();
   this.editTableTrunk = new MelmeLio.EditTable();
   this.editTableMain = new MelmeLio.EditTable();
   this.panel1.SuspendLayout();
   this.SuspendLayout();
   // 
   // labelInfo
   // 
   this.labelInfo.AutoSize = true;
   this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.labelInfo.ForeColor = System.Drawing.SystemColors.Highlight;
   this.labelInfo.Location = new System.Drawing.Point(488, 21);
   this.labelInfo.Name = "labelInfo";
   this.labelInfo.Size = new System.Drawing.Size(63, 15);
   this.labelInfo.TabIndex = 1;
   this.labelInfo.Text = "labelInfo";
   // 
   // panel1
   // 
   this.panel1.Controls.Add(this.editTableTwig);
   this.panel1.Controls.Add(this.editTableBranch);
   this.panel1.Controls.Add(this.editTableTrunk);
   this.panel1.Location = new System.Drawing.Point(4, 119);
   this.panel1.Name = "panel1";
   this.panel1.Size = new System.Drawing.Size(1137, 593);
   this.panel1.TabIndex = 3;
   // 
   // editTableTwig
   // 
   this.editTableTwig.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
   this.editTableTwig.AdjustHeightToCount = false;
   this.editTableTwig.Always_SelectedRow = false;
   this.editTableTwig.BackColor = System.Drawing.SystemColors.Control;
   this.editTableTwig.Button_Copy = false;
   this.editTableTwig.Button_Delete = true;
   this.editTableTwig.Button_Insert = false;
   this.editTableTwig.Button_New = true;
   this.editTableTwig.Caption = "Twig";
   this.editTableTwig.Column_Titles = new string[] {
        "Column1",
        "Column2"};
   this.editTableTwig.Column_Width = new int[] {
        25,
        200,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90};
   this.editTableTwig.ComboBox_toolStrip = false;
   this.editTableTwig.Count_Columns = 11;
   this.editTableTwig.Count_Rows = 6;
   this.editTableTwig.FirstColumn_Numbers = true;
   this.editTableTwig.Fit_CountRows_ToHeight = false;
   this.editTableTwig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableTwig.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableTwig.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableTwig.ForeColor = System.Drawing.SystemColors.ControlText;
   this.editTableTwig.Height_Heading = 45;
   this.editTableTwig.Label_toolStrip = false;
   this.editTableTwig.Location = new System.Drawing.Point(1, 365);
   this.editTableTwig.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.editTableTwig.MaxLength_EditString = 100;
   this.editTableTwig.MoveRow_UpDown = false;
   this.editTableTwig.Name = "editTableTwig";
   this.editTableTwig.Notify_Changes = true;
   this.editTableTwig.ScrollBar_Always = false;
   this.editTableTwig.Size = new System.Drawing.Size(1130, 216);
   this.editTableTwig.TabIndex = 2;
   this.editTableTwig.TextPosition_HeadingCells = new int[] {
        1};
   this.editTableTwig.Tool_Strip = true;
   this.editTableTwig.Translate_Caption = true;
   this.editTableTwig.Translate_ColumnTitles = true;
   this.editTableTwig.Width_Design = 1130;
   this.editTableTwig.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableTwig_OnGetInfoCell_Object);
   this.editTableTwig.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableTwig_onDataChanged);
   this.editTableTwig.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(this.editTableTrunk_OnCanDeleteObject);
   // 
   // editTableBranch
   // 
   this.editTableBranch.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
   this.editTableBranch.AdjustHeightToCount = false;
   this.editTableBranch.Always_SelectedRow = true;
   this.editTableBranch.BackColor = System.Drawing.SystemColors.Control;
   this.editTableBranch.Button_Copy = false;
   this.editTableBranch.Button_Delete = true;
   this.editTableBranch.Button_Insert = false;
   this.editTableBranch.Button_New = true;
   this.editTableBranch.Caption = "Branch";
   this.editTableBranch.Column_Titles = new string[] {
        "Column1",
        "Column2"};
   this.editTableBranch.Column_Width = new int[] {
        25,
        200,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90};
   this.editTableBranch.ComboBox_toolStrip = false;
   this.editTableBranch.Count_Columns = 10;
   this.editTableBranch.Count_Rows = 5;
   this.editTableBranch.FirstColumn_Numbers = true;
   this.editTableBranch.Fit_CountRows_ToHeight = false;
   this.editTableBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableBranch.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableBranch.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableBranch.ForeColor = System.Drawing.SystemColors.ControlText;
   this.editTableBranch.Height_Heading = 45;
   this.editTableBranch.Label_toolStrip = false;
   this.editTableBranch.Location = new System.Drawing.Point(1, 172);
   this.editTableBranch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.editTableBranch.MaxLength_EditString = 100;
   this.editTableBranch.MoveRow_UpDown = false;
   this.editTableBranch.Name = "editTableBranch";
   this.editTableBranch.Notify_Changes = true;
   this.editTableBranch.ScrollBar_Always = false;
   this.editTableBranch.Size = new System.Drawing.Size(1040, 192);
   this.editTableBranch.TabIndex = 1;
   this.editTableBranch.TextPosition_HeadingCells = new int[] {
        1};
   this.editTableBranch.Tool_Strip = true;
   this.editTableBranch.Translate_Caption = true;
   this.editTableBranch.Translate_ColumnTitles = true;
   this.editTableBranch.Width_Design = 1040;
   this.editTableBranch.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableBranch_OnGetInfoCell_Object);
   this.editTableBranch.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableBranch_onDataChanged);
   this.editTableBranch.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTableBranch_OnChangeObjectSelected);
   this.editTableBranch.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(this.editTableTrunk_OnCanDeleteObject);
   // 
   // editTableTrunk
   // 
   this.editTableTrunk.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
   this.editTableTrunk.AdjustHeightToCount = false;
   this.editTableTrunk.Always_SelectedRow = true;
   this.editTableTrunk.BackColor = System.Drawing.SystemColors.Control;
   this.editTableTrunk.Button_Copy = false;
   this.editTableTrunk.Button_Delete = true;
   this.editTableTrunk.Button_Insert = false;
   this.editTableTrunk.Button_New = true;
   this.editTableTrunk.Caption = "Trunk";
   this.editTableTrunk.Column_Titles = new string[] {
        "Column1",
        "Column2"};
   this.editTableTrunk.Column_Width = new int[] {
        25,
        200,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90,
        90};
   this.editTableTrunk.ComboBox_toolStrip = false;
   this.editTableTrunk.Count_Columns = 10;
   this.editTableTrunk.Count_Rows = 4;
   this.editTableTrunk.FirstColumn_Numbers = true;
   this.editTableTrunk.Fit_CountRows_ToHeight = false;
   this.editTableTrunk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableTrunk.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableTrunk.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableTrunk.ForeColor = System.Drawing.SystemColors.ControlText;
   this.editTableTrunk.Height_Heading = 45;
   this.editTableTrunk.Label_toolStrip = false;
   this.editTableTrunk.Location = new System.Drawing.Point(1, 2);
   this.editTableTrunk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.editTableTrunk.MaxLength_EditString = 100;
   this.editTableTrunk.MoveRow_UpDown = false;
   this.editTableTrunk.Name = "editTableTrunk";
   this.editTableTrunk.Notify_Changes = true;
   this.editTableTrunk.ScrollBar_Always = false;
   this.editTableTrunk.Size = new System.Drawing.Size(1040, 168);
   this.editTableTrunk.TabIndex = 0;
   this.editTableTrunk.TextPosition_HeadingCells = new int[] {
        1};
   this.editTableTrunk.Tool_Strip = true;
   this.editTableTrunk.Translate_Caption = true;
   this.editTableTrunk.Translate_ColumnTitles = true;
   this.editTableTrunk.Width_Design = 1040;
   this.editTableTrunk.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableTrunk_OnGetInfoCell_Object);
   this.editTableTrunk.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableTrunk_onDataChanged);
   this.editTableTrunk.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTableTrunk_OnChangeObjectSelected);
   this.editTableTrunk.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(this.editTableTrunk_OnCanDeleteObject);
   // 
   // editTableMain
   // 
   this.editTableMain.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
   this.editTableMain.AdjustHeightToCount = true;
   this.editTableMain.Always_SelectedRow = false;
   this.editTableMain.BackColor = System.Drawing.SystemColors.Control;
   this.editTableMain.Button_Copy = false;
   this.editTableMain.Button_Delete = false;
   this.editTableMain.Button_Insert = false;
   this.editTableMain.Button_New = false;
   this.editTableMain.Caption = "";
   this.editTableMain.Column_Titles = new string[] {
        "Column1",
        "Column2"};
   this.editTableMain.Column_Width = new int[] {
        300,
        150};
   this.editTableMain.ComboBox_toolStrip = false;
   this.editTableMain.Count_Columns = 2;
   this.editTableMain.Count_Rows = 4;
   this.editTableMain.FirstColumn_Numbers = false;
   this.editTableMain.Fit_CountRows_ToHeight = false;
   this.editTableMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableMain.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableMain.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.editTableMain.ForeColor = System.Drawing.SystemColors.ControlText;
   this.editTableMain.Height_Heading = 0;
   this.editTableMain.Label_toolStrip = false;
   this.editTableMain.Location = new System.Drawing.Point(5, 11);
   this.editTableMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.editTableMain.MaxLength_EditString = 100;
   this.editTableMain.MoveRow_UpDown = false;
   this.editTableMain.Name = "editTableMain";
   this.editTableMain.Notify_Changes = true;
   this.editTableMain.ScrollBar_Always = false;
   this.editTableMain.Size = new System.Drawing.Size(454, 99);
   this.editTableMain.TabIndex = 2;
   this.editTableMain.TextPosition_HeadingCells = new int[] {
        1};
   this.editTableMain.Tool_Strip = false;
   this.editTableMain.Translate_Caption = true;
   this.editTableMain.Translate_ColumnTitles = true;
   this.editTableMain.Width_Design = 454;
   this.editTableMain.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableMain_OnGetInfoCell_ReadOnly);
   this.editTableMain.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableMain_onDataChanged);
   // 
   // FormPH_Distribution_DHW_HotWaterPiping
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
   this.ClientSize = new System.Drawing.Size(1156, 727);
   this.Controls.Add(this.panel1);
   this.Controls.Add(this.editTableMain);
   this.Controls.Add(this.labelInfo);
   this.Name = "FormPH_Distribution_DHW_HotWaterPiping";
   this.Controls.SetChildIndex(this.labelInfo, 0);
   this.Controls.SetChildIndex(this.editTableMain, 0);
   this.Controls.SetChildIndex(this.panel1, 0);
   this.panel1.ResumeLayout(false);
   this.ResumeLayout(false);
   this.PerformLayout();

  }
  #endregion
 }//FormPH_Distribution_DHW_HotWaterPiping
}
