/*
 * Edits one curve-draw entry of a diagram: its legend, drawing style and colours, the kind of
 * curve, and the result curves it draws. The constructor decides whether curves must be chosen at
 * all. setData_ must be called before the dialog is used: it binds the linked controls, limits the
 * allowed curve kinds by the diagram's Y unit and entry count, and calls setComboBoxAndCurves.
 * That method builds the case, zone, component, 3D object and HVAC chain and the curve list. Each
 * combo box handler rebuilds only the levels below it, while the isNotStarting flag mutes handlers
 * during a rebuild. On OK, DoDefault rewrites the entry's curve list from the list box selection.
 */
using Building_3D;
using RS_Calculator;
using BranoRia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
    /// <summary>
    /// The entry passed to setData_ is edited in place, not copied. Its curve list is cleared and
    /// refilled only in DoDefault on OK, so closing any other way leaves that list as it was.
    /// </summary>
    public class Form_CurveDrawSimple : RS_Forms.Form_BaseIntDialog
   {
      /// <summary>
      /// The entry being edited. It is set by setData_ and read by every rebuild, every handler and
      /// DoDefault.
      /// </summary>
      private d_CurveDraw dCurveDraw;
      /// <summary>
      /// This entry is skipped when blocked mode hides curves that other entries of dd already
      /// draw.
      /// </summary>
      private d_CurveDraw dCurveDrawOrig;
      private d_Diagram dd;
      private bool blockKindCurves;
      /// <summary>
      /// The Y unit that curves must match in single-curve mode, or ohne when no unit is fixed. It
      /// is set in setData_ and read by getActUNITidCurves.
      /// </summary>
      private UNITid pqnrStart;
      /// <summary>
      /// Number of entries in the diagram passed to setData_. More than one entry locks new curves
      /// to that diagram's Y unit.
      /// </summary>
      private int CountCurvesOrig;
      /// <summary>
      /// Stays false while setData_ and setComboBoxAndCurves bind controls, so the change handlers
      /// do nothing until the list is complete.
      /// </summary>
      private bool isNotStarting = false;
      private bool CurvesMustBeDefined = true;
      /// <summary>
      /// The type number, 1 to 5, that the rebuild loop is on. isPreSelected accepts only curves of
      /// this type.
      /// </summary>
      private int actNrType;
      /// <summary>
      /// Objects chosen for types 1 to 5 in the last rebuild. They are kept so that lower levels
      /// and isPreSelected can use them.
      /// </summary>
      private d_Variant pV = null;
      private d_Zone dZ = null;
      private d_Component dC = null;
      private d_3Dobject d3D = null;
      private d_HVACsys dHVACSys = null;
      private TallaNia.LinkedGroupRadioButton linkedGroupRadioButton_Kind;
      private MelmeLio.EditTable editTable_Params;
      private TallaNia.LinkedTextBox linkedTextBox_Legend;
      private Label label1;
      private ListBox listBox_Curves;
      private ColorDialog colorDialog1;
      private TallaNia.LinkedComboBox linkedComboBox_TypeCurves;
      private Label label3;
      private TallaNia.LinkedComboBox linkedComboBoxVariant;
      private TallaNia.LinkedCheckBox linkedCheckBoxAdjustAxisAfterEdit;
      private TallaNia.LinkedComboBox linkedComboBoxZone;
      private TallaNia.LinkedComboBox linkedComboBoxComponent;
      private TallaNia.LinkedComboBox linkedComboBox3DObject;
      private TallaNia.LinkedComboBox linkedComboBoxHVAC;
      private Label label4;
      private Label label5;
      private Label label6;
      private Label label7;
      private Label label8;
      private Panel panel1;
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Passing false for CurveMustBeDefined makes a style-only dialog. The right panel with the
      /// object chain and curve list is hidden, setData_ fixes the kind, and DoDefault writes no
      /// curves.
      /// </summary>
      public Form_CurveDrawSimple(bool CurveMustBeDefined,int minWidth)
      {
         InitializeComponent();
         Translate();
         HelpID = 1319;
         CurvesMustBeDefined = CurveMustBeDefined;
         if (!CurvesMustBeDefined)
         {
            // The hidden right panel is cut off. The form keeps its left part, at least minWidth
            // wide, and ends just above the check box.
            this.Width = Math.Max(panel1.Left, minWidth);
            this.Height = linkedCheckBoxAdjustAxisAfterEdit.Top - 3;
         }
      }
      /// <summary>
      /// Must be called once before the dialog is shown. dd supplies the axis check box value and,
      /// in blocked mode, the entries whose curves are hidden. dDiagram supplies the entry count
      /// and Y unit that set pqnrStart.
      /// </summary>
      public void setData_(d_CurveDraw dCurveDraw, d_CurveDraw dCurveDrawOrig, d_Diagram dd,bool blockKindCurves ,d_Diagram dDiagram)
      {
         panel1.Visible = CurvesMustBeDefined;
         SC_ProgData.d.setIndexes_();
         this.dCurveDraw = dCurveDraw;
         this.dCurveDraw.setCurvesGraph();
         this.dCurveDrawOrig = dCurveDrawOrig;
         this.dd = dd;
         this.blockKindCurves = blockKindCurves;
         linkedComboBoxVariant.setData(dCurveDraw.Case_IdNr);
         linkedTextBox_Legend.setData(dCurveDraw.Legend);
         // Without curve definition the axis is not adjusted after the edit.
         if (CurvesMustBeDefined) linkedCheckBoxAdjustAxisAfterEdit.setData(dd.AdjustAxisAfterEditCurves);
         else dd.AdjustAxisAfterEditCurves.Val = false;
         linkedGroupRadioButton_Kind.setData(dCurveDraw.kind);
         // Example: a diagram with three entries and Y unit Power gives pqnrStart Power and,
         // further down, the allowed kinds 1 and 3.
         CountCurvesOrig = dDiagram.ListCurveDraw.Count;
         // An empty diagram has no Y unit yet, so any unit is allowed.
         if (CountCurvesOrig < 1) pqnrStart = UNITid.ohne;
         else pqnrStart = (UNITid) dDiagram.UNITid_Y.Val;
 
            if (CurvesMustBeDefined)
            {
               // Blocked mode fixes the kind to a single curve. The combo box is disabled further
               // down so the kind stays that way.
               if (blockKindCurves) dCurveDraw.kindCurves.Val = 1;
               else
               {
                  // With more than one curve already present, the diagram's Y unit limits which
                  // kinds of curves may be added. dB allows {1,2}, Power {1,3}, C_height {1,5};
                  // other units allow only 1.
                  if (CountCurvesOrig > 1)
                  {

                     if (pqnrStart == UNITid.dB)
                     {
                        dCurveDraw.kindCurves.Change_ValidListNumbers(new int[] { 1, 2 });
                     }
                     else if (pqnrStart == UNITid.Power)
                     {
                        dCurveDraw.kindCurves.Change_ValidListNumbers(new int[] { 1, 3 });
                     }
                     else if (pqnrStart == UNITid.non_dimensional)
                     {
                        // A non-dimensional axis allows only kind 4, so it is forced as well.
                        dCurveDraw.kindCurves.Change_ValidListNumbers(new int[] { 4 });
                        dCurveDraw.kindCurves.Val = 4;
                     }
                     else if (pqnrStart == UNITid.C_height)
                     {
                        dCurveDraw.kindCurves.Change_ValidListNumbers(new int[] { 1, 5 });
                     }
                     else dCurveDraw.kindCurves.Change_ValidListNumbers(new int[] { 1 });

                  }
                  else
                  {
                     // With exactly one existing curve and a unit already set, the valid list is
                     // left unchanged.
                     if (pqnrStart == UNITid.ohne) dCurveDraw.kindCurves.Change_ValidListNumbers(new int[] { 1, 2, 3, 5,4 });
                  }
               }

            }
            else dCurveDraw.kindCurves.Change_ValidListNumbers(new int[] { dCurveDraw.kindCurves.Val});
             // When curves need not be defined, the valid list holds only the current kind, so the
             // combo box cannot change it.
             linkedComboBox_TypeCurves.setData(dCurveDraw.kindCurves);
            
            if (blockKindCurves  )           linkedComboBox_TypeCurves.Enabled=false;
            else
            {
               // After the kinds are set, a non-dimensional start unit is treated as C_height. The
               // single-curve filter then uses C_height.
               if (pqnrStart == UNITid.non_dimensional ) pqnrStart = UNITid.C_height;
            }
            SC_ProgData.setList_Variants();
            // All five numbers are passed so that every level's combo box is bound on the first
            // build.
            setComboBoxAndCurves(1,2,3,4,5);

            isNotStarting = true;
         
      }
      /// <summary>
      /// True only if the curve belongs to the object currently chosen for the type being filled
      /// (actNrType). It is false for a curve of another type, or when that object is null.
      /// </summary>
      private bool isPreSelected(d_Curve dc)
      {
         bool pSelected = false;
         // Example: with actNrType 2, a curve of TypeObject 2 whose Object_IdNr equals dZ.IdentNr
         // is accepted. The same curve is rejected during the type 3 pass.
         if (dc.Identity.TypeObject.Val == 1 && actNrType == 1)
         {
            if (pV != null)  pSelected = dc.Identity.Object_IdNr.Val == pV.IdentNr.Val;
         }
         else if (dc.Identity.TypeObject.Val == 2 && actNrType == 2)
         {
            if (dZ != null)  pSelected = dc.Identity.Object_IdNr.Val == dZ.IdentNr.Val;
         }
         else if (dc.Identity.TypeObject.Val == 3 && actNrType == 3)
         {
            if (dC != null)   pSelected = dc.Identity.Object_IdNr.Val == dC.IdentNr.Val;
         }
         else if (dc.Identity.TypeObject.Val == 4 && actNrType == 4)
         {
            if (d3D != null)  pSelected = dc.Identity.Object_IdNr.Val == d3D.IdentNr.Val;
         }
         else if (dc.Identity.TypeObject.Val == 5 && actNrType == 5)
         {
            if (dHVACSys != null)    pSelected = dc.Identity.Object_IdNr.Val == dHVACSys.IdentNr.Val;
         }
         return pSelected;
      }
      /// <summary>
      /// Rebuilds the object chain case → zone → component → 3D object → HVAC and the curve list.
      /// Each level depends on the one before: zones come from pV's building, components from dZ.
      /// Only the combo boxes whose type number is in nrs are re-bound. An empty call re-binds none
      /// but still refills the list.
      /// </summary>
      private void setComboBoxAndCurves(params int[] nrs )
      {
         listBox_Curves.Hide();
         // Handlers of the list box and combo boxes check this flag. Clearing it stops the
         // rebinding below from re-entering this method or overwriting the legend.
         isNotStarting = false;
         d_Graph graph=null;
         d_Curve dc;
         UNITid pqnr = UNITid.ohne;
         listBox_Curves.SelectedItems.Clear();
         listBox_Curves.Items.Clear();
         // Kind 1 lists single curves filtered by unit and allows one choice. The other kinds list
         // grouped results by number range and allow several.
         if (dCurveDraw.kindCurves.Val == 1)
         {
            listBox_Curves.SelectionMode = SelectionMode.One;
            // The unit filter is computed once and applies to all five levels.
            pqnr = getActUNITidCurves();
         }
         else listBox_Curves.SelectionMode = SelectionMode.MultiExtended;
         // One running index across all five types matches each item's position in the list box.
         // It is passed by ref to the fill methods.
         int i = -1;
         // Order matters here: each level's object is found before the next level's list is built
         // from it. For example, components come from pV.Building and dZ.
         for (int nrType = 1; nrType < 6; nrType++)
         {
            actNrType = nrType;
            // Reset on each pass so that a level without an object adds no curves.
            graph = null;
            if (nrType == 1)
            {
               // The stored case number is looked up in the variant list.
               pV = (d_Variant)SC_ProgData.d.ListVariant.getObjectWithNr(dCurveDraw.Case_IdNr.Val);
               if (pV == null)
               {
                  pV = SC_ProgData.VariantAct;
                  // An unknown case number falls back to the active variant and is written back,
                  // so the combo box shows it.
                  dCurveDraw.Case_IdNr.Val = pV.IdentNr.Val;
               }
               graph = pV.Graph;
               // Only levels named in nrs re-bind their combo box. For example, a zone change
               // passes 3, 4 and 5, so the case and zone boxes keep their binding while the lower
               // boxes show any fallback id.
               if (SC_D.isInIntList(nrType, nrs))
               {
                  linkedComboBoxVariant.setData(dCurveDraw.Case_IdNr);
               }
            }
            else if (nrType == 2)
            {
               SC_ProgData.setList_HeatedZoneGraph(pV.Building);
               dZ = (d_Zone)SC_D.getListDatafromNr_Object(SC_ProgData.indexListHeatedZoneGraph, dCurveDraw.Zone_IdNr.Val);
               // If the stored zone is gone, the first entry of the list is taken instead.
               if (dZ == null) dZ = (d_Zone)SC_D.getListDatafromIndex_Object(SC_ProgData.indexListHeatedZoneGraph, 0, 2);
               // With an empty list the id becomes -1 and graph stays null, so this type adds no
               // curves.
               if (dZ == null) dCurveDraw.Zone_IdNr.Val = -1;
               else graph = dZ.pVar.Graph;
               if (SC_D.isInIntList(nrType, nrs))  linkedComboBoxZone.setData(dCurveDraw.Zone_IdNr);
            }
            else if (nrType == 3)
            {
               // The component list depends on both the building and the zone chosen just above.
               SC_ProgData.setList_ComponentsGraph(pV.Building, dZ);
               dC = (d_Component)SC_D.getListDatafromNr_Object(SC_ProgData.indexListComponentGraph, dCurveDraw.Component_IdNr.Val);
               if (dC == null) dC = (d_Component)SC_D.getListDatafromIndex_Object(SC_ProgData.indexListComponentGraph, 0, 2);
               if (dC == null) dCurveDraw.Component_IdNr.Val = -1;
               else graph = dC.Results.Graph;
               
               if (SC_D.isInIntList(nrType, nrs))  linkedComboBoxComponent.setData(dCurveDraw.Component_IdNr);

            }
            else if (nrType == 4)
            {
               SC_ProgData.setList_Objects3DGraph(pV.Building);
               d3D = (d_3Dobject)SC_D.getListDatafromNr_Object(SC_ProgData.indexListObjects3DGraph, dCurveDraw.Object3D_IdNr.Val);
               if (d3D == null) d3D = (d_3Dobject)SC_D.getListDatafromIndex_Object(SC_ProgData.indexListObjects3DGraph, 0, 2);
               // With no 3D object the id becomes -1. Otherwise the case's graph is used, and
               // isPreSelected keeps only the curves whose object id matches d3D.
               if (d3D == null) dCurveDraw.Object3D_IdNr.Val = -1;
               else graph = pV.Graph;
               if (SC_D.isInIntList(nrType, nrs))  linkedComboBox3DObject.setData(dCurveDraw.Object3D_IdNr);

            }
            else if (nrType == 5)
            {
               SC_ProgData.setList_HVACsysGraph(pV);
               dHVACSys = (d_HVACsys)SC_D.getListDatafromNr_Object(SC_ProgData.indexListHVACGraph, dCurveDraw.HVACSys_IdNr.Val);
               if (dHVACSys == null) dHVACSys = (d_HVACsys)SC_D.getListDatafromIndex_Object(SC_ProgData.indexListHVACGraph, 0, 2);
               // HVAC curves are also taken from the case's graph and narrowed to dHVACSys by
               // isPreSelected.
               if (dHVACSys == null) dCurveDraw.HVACSys_IdNr.Val = -1;
               else graph = pV.Graph;
               
               if (SC_D.isInIntList(nrType, nrs))       linkedComboBoxHVAC.setData(dCurveDraw.HVACSys_IdNr);

            }
            // Nothing is listed when curves need not be defined, though the combo boxes are still
            // bound above.
            if (graph != null && CurvesMustBeDefined)
            {

               if (dCurveDraw.kindCurves.Val == 1)
               {
                  addCurvesToListBox_UnitControl(graph, pqnr, ref i);
               }
               else
               {
                  setListBoxMeanOrSum(graph, ref i);
               }
            }
         }
         // Handlers are re-enabled only after the list is complete.
         isNotStarting = true;
         listBox_Curves.Show();
      }

      /// <summary>
      /// Lists the curves of one graph for single-curve mode and selects the one the entry already
      /// draws. A curve is listed only if it has a results index, matches pqnr (unless pqnr is
      /// ohne), passes the blocked-mode check and belongs to the current object.
      /// </summary>
      public void addCurvesToListBox_UnitControl(d_Graph graph, UNITid pqnr, ref int i)
      {
         d_Curve dc;
         d_CurveDraw dcd;
         bool incl;
         bool pSelected = false;
         bool add = true;
         for (int j = 0; j < graph.ListCurves.Count; j++)
         {
            dc = (d_Curve)graph.ListCurves[j];
            // Only curves with a results file index are offered.
            if (dc.indexTmpFileResults.Val > -1)
            {
               incl = false;
               pSelected = false;
               add = true;
               // UNITid.ohne means no unit has been fixed yet, so curves of every unit pass.
               if ((dc.UNITid_.Val == (int)pqnr || pqnr == UNITid.ohne) && add)
               {
                  incl = true;

                  // A curve the entry already includes skips the blocked check, so the entry never
                  // loses its own curve to that check.
                  if (dCurveDraw.isCurveIncluded(dc)) pSelected = true;
                  else
                  {
                     // In blocked mode a curve already drawn by another entry of the diagram is
                     // left out. The entry being edited (dCurveDrawOrig) is not counted.
                     if (blockKindCurves)
                     {
                        for (int k = 0; k < dd.ListCurveDraw.Count; k++)
                        {
                           dcd = (d_CurveDraw)dd.ListCurveDraw[k];
                           if (dcd != dCurveDrawOrig)
                           {
                              // A single match in any other entry makes incl false for the rest of
                              // the loop.
                              incl = incl && !dcd.isCurveIncluded(dc);
                           }
                        }
                     }
                  }
               }
               if (incl)
               {
                  if (isPreSelected(dc))
                  {
                     i = i + 1;
                     listBox_Curves.Items.Add(dc);
                     // The list is in single-selection mode here, so this selects the curve this
                     // entry already draws.
                     if (pSelected) listBox_Curves.SelectedIndex = i;
                  }
               }
            }

         }
      }
      /// <summary>
      /// Result numbers are grouped by kind, with exclusive bounds. Kind 2 takes
      /// 1,000,001–1,999,999, e.g. 1,500,000. Kind 3 takes 2,000,001–2,999,999. Kinds 4 and 5 share
      /// 3,000,001–3,999,999. Any other kind leaves both bounds at -1, so nothing is listed.
      /// </summary>
      private void setListBoxMeanOrSum(d_Graph graph, ref int i)
      {
         d_Curve dc;
         int iLeft = -1;
         int iRight = -1;
         if (dCurveDraw.kindCurves.Val == 2)
         {
            iLeft = 1000000;
            iRight = 2000000;
         }
         else if (dCurveDraw.kindCurves.Val == 3)
         {
            iLeft = 2000000;
            iRight = 3000000;
         }
         else if (dCurveDraw.kindCurves.Val == 4 || dCurveDraw.kindCurves.Val == 5)
         {
            iLeft = 3000000;
            iRight = 4000000;
         }
         for (int j = 0; j < graph.ListCurves.Count; j++)
         {
            dc = (d_Curve)graph.ListCurves[j];
            // Example: kind 3 lists a curve with Nr_Result 2,500,000 but not one with exactly
            // 2,000,000.
            if ((dc.Identity.Nr_Result.Val) > iLeft && dc.Identity.Nr_Result.Val < iRight)
            {

               // Curves already in the entry are also selected, so the multi-selection starts from
               // the entry's current set.
               if (isPreSelected(dc))
               {
                  i = i + 1;
                  listBox_Curves.Items.Add(dc);
                  if (dCurveDraw.isCurveIncluded(dc))
                  {
                     listBox_Curves.SelectedItems.Add(dc);
                  }
               }
            }
         }
      }
      private void listBox_Curves_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (isNotStarting)
         {
            if (dCurveDraw.kindCurves.Val == 1)
            {
               // Choosing a single curve replaces the legend with the curve's name, including any
               // text typed before.
               int i = listBox_Curves.SelectedIndex;

               if (i >= 0)
               {
                  d_Curve dc = (d_Curve)listBox_Curves.Items[i];
                  dCurveDraw.Legend.s = dc.Name.s; 
                  linkedTextBox_Legend.UpdateData();

               }
            }
         }
      }

      private void linkedComboBox_TypeCurves_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (isNotStarting)
         {
            // An empty call re-binds no combo box but rebuilds the list with the new kind's
            // selection mode and filter.
            setComboBoxAndCurves();
         }
      }
      public override void DoDefault(RS_Forms.Num_BaseDialogDefault BaseDialogDefault)
      {
         // Only OK writes back. The curve list is rebuilt from the list box selection. In single
         // mode with nothing selected, the entry ends up with no curves.
         if (BaseDialogDefault == RS_Forms.Num_BaseDialogDefault.OK)
         {
            if (CurvesMustBeDefined)
            {
               dCurveDraw.ListCurveIdentification.Clear();
               if (dCurveDraw.kindCurves.Val == 1)
               {
                  int i = listBox_Curves.SelectedIndex;
                  if (i >= 0)
                  {
                     d_Curve dc = (d_Curve)listBox_Curves.Items[i];
                     dCurveDraw.addCurve(dc);
                  }
               }
               else
               {
                  // SelectedItems returns items in list order, so curves are added in the order
                  // they are shown.
                  foreach (d_Curve dc in listBox_Curves.SelectedItems)
                  {
                     dCurveDraw.addCurve(dc);
                  } 
               }
            }
         }
      }
      /// <summary>
      /// Drawing style 3 gets two more rows, radius and fill colour, after thickness and line
      /// colour.
      /// </summary>
      private void set_TableParams()
      {
         object[] a = new object[] { dCurveDraw.Thickness, dCurveDraw.color };
         if (dCurveDraw.kind.Val == 3) SC_D.Enlarge_Array(ref a, dCurveDraw.RadiusCircle, dCurveDraw.colorFill);
         editTable_Params.setData_ArraycBasic_AddFirstColumn(a, 0);
      }
      private void linkedGroupRadioButton_Kind_onDataChanged()
      {
         // Switching the style rebuilds the table so that its rows match the new style.
         set_TableParams();
      }



      private void editTable_Params_onDoubleMouseClick(int indexData, object oData, int col)
      {
         // Row index 1 holds the line colour, following the array order in set_TableParams.
         if (indexData == 1) colorDialog1.Color = dCurveDraw.color.Val;
         else colorDialog1.Color = dCurveDraw.colorFill.Val;
         // On Cancel the colours stay as they were.
         if (colorDialog1.ShowDialog() == DialogResult.OK)
         {
            if (indexData == 1) dCurveDraw.color.Val = colorDialog1.Color;
            else dCurveDraw.colorFill.Val = colorDialog1.Color;
            // Repaints the table so the new colour shows.
            editTable_Params.Invalidate();
         }
      }
      /// <summary>
      /// With more than one existing curve, the new curve must use the diagram's Y unit so it fits
      /// the shared axis.
      /// </summary>
      private UNITid getActUNITidCurves()
      {
         UNITid pqnr=UNITid.ohne;
         if (CountCurvesOrig > 1) pqnr = pqnrStart;
         else
         {
            // Example: with at most one entry present, kind 2 gives dB and kinds 4 and 5 give
            // C_height. Any other value keeps ohne, which lets curves of every unit through.
            switch (dCurveDraw.kindCurves.Val)
            {
               // Kind 1 takes the start unit, which is ohne for an empty diagram.
               case 1: pqnr = pqnrStart;
                  break;
               case 2: pqnr = UNITid.dB;
                  break;
               case 3: pqnr = UNITid.Power;
                  break;
               case 4:
               case 5: pqnr = UNITid.C_height;
                  break;
               
            }
         }
         return pqnr;
      }

      private void linkedComboBoxVariant_SelectedIndexChanged(object sender, EventArgs e)
      {
         // A case change re-binds every lower level, since zones, components, 3D objects and HVAC
         // systems are all looked up from pV.
         if (isNotStarting) setComboBoxAndCurves(2,3,4,5);
      }

      private void linkedComboBoxZone_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (isNotStarting)
         {
            // Re-binds every level below the zone and refills the list for the new zone's
            // components.
            setComboBoxAndCurves(3, 4, 5);
         }
      }

      private void linkedComboBoxComponent_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (isNotStarting)
         {
            // Re-binds the 3D object and HVAC levels and refills the list for the new component.
            setComboBoxAndCurves(4, 5);
         }
      }



      private void linkedComboBox3DObject_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (isNotStarting)
         {
            // Only the HVAC level below is re-bound; the list is refilled for the new 3D object.
            setComboBoxAndCurves(5);
         }
      }

      private void linkedComboBoxHVAC_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (isNotStarting)
         {
            // HVAC is the last level, so nothing is re-bound and only the curve list is refilled.
            setComboBoxAndCurves();
         }
      }

      #region Vom Windows Form-Designer generierter Code
      /// <summary> 
      /// Verwendete Ressourcen bereinigen.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The designer container's components are released only on an explicit dispose, before
         // the base class cleans up.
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
         this.linkedGroupRadioButton_Kind = new TallaNia.LinkedGroupRadioButton();
         this.editTable_Params = new MelmeLio.EditTable();
         this.linkedTextBox_Legend = new TallaNia.LinkedTextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.listBox_Curves = new System.Windows.Forms.ListBox();
         this.colorDialog1 = new System.Windows.Forms.ColorDialog();
         this.linkedComboBox_TypeCurves = new TallaNia.LinkedComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.linkedComboBoxVariant = new TallaNia.LinkedComboBox();
         this.label4 = new System.Windows.Forms.Label();
         this.linkedCheckBoxAdjustAxisAfterEdit = new TallaNia.LinkedCheckBox();
         this.linkedComboBoxZone = new TallaNia.LinkedComboBox();
         this.label5 = new System.Windows.Forms.Label();
         this.linkedComboBoxComponent = new TallaNia.LinkedComboBox();
         this.label6 = new System.Windows.Forms.Label();
         this.linkedComboBox3DObject = new TallaNia.LinkedComboBox();
         this.label7 = new System.Windows.Forms.Label();
         this.linkedComboBoxHVAC = new TallaNia.LinkedComboBox();
         this.label8 = new System.Windows.Forms.Label();
         this.panel1 = new System.Windows.Forms.Panel();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // linkedGroupRadioButton_Kind
         // 
         this.linkedGroupRadioButton_Kind.Items = new string[] {
        "xx",
        "xx",
        "xx"};
         this.linkedGroupRadioButton_Kind.Items_Dynamical = true;
         this.linkedGroupRadioButton_Kind.Location = new System.Drawing.Point(7, 109);
         this.linkedGroupRadioButton_Kind.Name = "linkedGroupRadioButton_Kind";
         this.linkedGroupRadioButton_Kind.Notify_Changes = false;
         this.linkedGroupRadioButton_Kind.Size = new System.Drawing.Size(257, 106);
         this.linkedGroupRadioButton_Kind.TabIndex = 1;
         this.linkedGroupRadioButton_Kind.TabStop = false;
         this.linkedGroupRadioButton_Kind.Text = "xxx";
         this.linkedGroupRadioButton_Kind.Translate = false;
         this.linkedGroupRadioButton_Kind.onDataChanged += new TallaNia.LinkedGroupRadioButton.DataChanged(this.linkedGroupRadioButton_Kind_onDataChanged);
         // 
         // editTable_Params
         // 
         this.editTable_Params.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
         this.editTable_Params.AdjustHeightToCount = false;
         this.editTable_Params.Always_SelectedRow = false;
         this.editTable_Params.BackColor = System.Drawing.SystemColors.Control;
         this.editTable_Params.Button_Copy = false;
         this.editTable_Params.Button_Delete = false;
         this.editTable_Params.Button_Insert = false;
         this.editTable_Params.Button_New = false;
         this.editTable_Params.Caption = "Parameters";
         this.editTable_Params.Column_Titles = new string[] {
        "xx",
        "xx"};
         this.editTable_Params.Column_Width = new int[] {
        170,
        84};
         this.editTable_Params.ComboBox_toolStrip = false;
         this.editTable_Params.Count_Columns = 2;
         this.editTable_Params.Count_Rows = 4;
         this.editTable_Params.FirstColumn_Numbers = false;
         this.editTable_Params.Fit_CountRows_ToHeight = false;
         this.editTable_Params.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.editTable_Params.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.editTable_Params.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.editTable_Params.ForeColor = System.Drawing.SystemColors.ControlText;
         this.editTable_Params.Height_Heading = 0;
         this.editTable_Params.Label_toolStrip = false;
         this.editTable_Params.Location = new System.Drawing.Point(7, 220);
         this.editTable_Params.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
         this.editTable_Params.MaxLength_EditString = 100;
         this.editTable_Params.MoveRow_UpDown = false;
         this.editTable_Params.Name = "editTable_Params";
         this.editTable_Params.Notify_Changes = false;
         this.editTable_Params.ScrollBar_Always = false;
         this.editTable_Params.Size = new System.Drawing.Size(258, 123);
         this.editTable_Params.TabIndex = 2;
         this.editTable_Params.TextPosition_HeadingCells = new int[] {
        1};
         this.editTable_Params.Tool_Strip = false;
         this.editTable_Params.Translate_Caption = true;
         this.editTable_Params.Translate_ColumnTitles = false;
         this.editTable_Params.Width_Design = 258;
         this.editTable_Params.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_Params_onDoubleMouseClick);
         // 
         // linkedTextBox_Legend
         // 
         this.linkedTextBox_Legend.LabelAssociated = null;
         this.linkedTextBox_Legend.Location = new System.Drawing.Point(7, 75);
         this.linkedTextBox_Legend.Name = "linkedTextBox_Legend";
         this.linkedTextBox_Legend.Notify_Changes = false;
         this.linkedTextBox_Legend.Size = new System.Drawing.Size(257, 21);
         this.linkedTextBox_Legend.TabIndex = 3;
         this.linkedTextBox_Legend.Text = "Legend";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(7, 56);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(49, 15);
         this.label1.TabIndex = 4;
         this.label1.Text = "Legend";
         // 
         // listBox_Curves
         // 
         this.listBox_Curves.FormattingEnabled = true;
         this.listBox_Curves.HorizontalScrollbar = true;
         this.listBox_Curves.IntegralHeight = false;
         this.listBox_Curves.ItemHeight = 15;
         this.listBox_Curves.Location = new System.Drawing.Point(7, 170);
         this.listBox_Curves.Name = "listBox_Curves";
         this.listBox_Curves.Size = new System.Drawing.Size(699, 430);
         this.listBox_Curves.TabIndex = 5;
         this.listBox_Curves.SelectedIndexChanged += new System.EventHandler(this.listBox_Curves_SelectedIndexChanged);
         // 
         // linkedComboBox_TypeCurves
         // 
         this.linkedComboBox_TypeCurves.FormattingEnabled = true;
         this.linkedComboBox_TypeCurves.Items_Dynamical = true;
         this.linkedComboBox_TypeCurves.LabelAssociated = this.label3;
         this.linkedComboBox_TypeCurves.Location = new System.Drawing.Point(7, 24);
         this.linkedComboBox_TypeCurves.Name = "linkedComboBox_TypeCurves";
         this.linkedComboBox_TypeCurves.Notify_Changes = false;
         this.linkedComboBox_TypeCurves.Size = new System.Drawing.Size(258, 23);
         this.linkedComboBox_TypeCurves.TabIndex = 7;
         this.linkedComboBox_TypeCurves.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox_TypeCurves_SelectedIndexChanged);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(9, 6);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(41, 15);
         this.label3.TabIndex = 8;
         this.label3.Text = "label3";
         // 
         // linkedComboBoxVariant
         // 
         this.linkedComboBoxVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.linkedComboBoxVariant.FormattingEnabled = true;
         this.linkedComboBoxVariant.Items_Dynamical = true;
         this.linkedComboBoxVariant.LabelAssociated = this.label4;
         this.linkedComboBoxVariant.Location = new System.Drawing.Point(106, 10);
         this.linkedComboBoxVariant.Name = "linkedComboBoxVariant";
         this.linkedComboBoxVariant.Notify_Changes = false;
         this.linkedComboBoxVariant.Size = new System.Drawing.Size(600, 23);
         this.linkedComboBoxVariant.TabIndex = 9;
         this.linkedComboBoxVariant.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxVariant_SelectedIndexChanged);
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(21, 13);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(35, 15);
         this.label4.TabIndex = 15;
         this.label4.Text = "Case";
         this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // linkedCheckBoxAdjustAxisAfterEdit
         // 
         this.linkedCheckBoxAdjustAxisAfterEdit.AutoSize = true;
         this.linkedCheckBoxAdjustAxisAfterEdit.Location = new System.Drawing.Point(12, 356);
         this.linkedCheckBoxAdjustAxisAfterEdit.Name = "linkedCheckBoxAdjustAxisAfterEdit";
         this.linkedCheckBoxAdjustAxisAfterEdit.Notify_Changes = false;
         this.linkedCheckBoxAdjustAxisAfterEdit.Set_Text = true;
         this.linkedCheckBoxAdjustAxisAfterEdit.Size = new System.Drawing.Size(121, 19);
         this.linkedCheckBoxAdjustAxisAfterEdit.TabIndex = 10;
         this.linkedCheckBoxAdjustAxisAfterEdit.Text = "linkedCheckBox1";
         this.linkedCheckBoxAdjustAxisAfterEdit.UseVisualStyleBackColor = true;
         // 
         // linkedComboBoxZone
         // 
         this.linkedComboBoxZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.linkedComboBoxZone.FormattingEnabled = true;
         this.linkedComboBoxZone.Items_Dynamical = true;
         this.linkedComboBoxZone.LabelAssociated = this.label5;
         this.linkedComboBoxZone.Location = new System.Drawing.Point(106, 42);
         this.linkedComboBoxZone.Name = "linkedComboBoxZone";
         this.linkedComboBoxZone.Notify_Changes = false;
         this.linkedComboBoxZone.Size = new System.Drawing.Size(600, 23);
         this.linkedComboBoxZone.TabIndex = 11;
         this.linkedComboBoxZone.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxZone_SelectedIndexChanged);
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(23, 48);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(35, 15);
         this.label5.TabIndex = 16;
         this.label5.Text = "Zone";
         this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // linkedComboBoxComponent
         // 
         this.linkedComboBoxComponent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.linkedComboBoxComponent.FormattingEnabled = true;
         this.linkedComboBoxComponent.Items_Dynamical = true;
         this.linkedComboBoxComponent.LabelAssociated = this.label6;
         this.linkedComboBoxComponent.Location = new System.Drawing.Point(106, 74);
         this.linkedComboBoxComponent.Name = "linkedComboBoxComponent";
         this.linkedComboBoxComponent.Notify_Changes = false;
         this.linkedComboBoxComponent.Size = new System.Drawing.Size(600, 23);
         this.linkedComboBoxComponent.TabIndex = 12;
         this.linkedComboBoxComponent.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxComponent_SelectedIndexChanged);
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(22, 77);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(71, 15);
         this.label6.TabIndex = 17;
         this.label6.Text = "Component";
         this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // linkedComboBox3DObject
         // 
         this.linkedComboBox3DObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.linkedComboBox3DObject.FormattingEnabled = true;
         this.linkedComboBox3DObject.Items_Dynamical = true;
         this.linkedComboBox3DObject.LabelAssociated = this.label7;
         this.linkedComboBox3DObject.Location = new System.Drawing.Point(106, 106);
         this.linkedComboBox3DObject.Name = "linkedComboBox3DObject";
         this.linkedComboBox3DObject.Notify_Changes = false;
         this.linkedComboBox3DObject.Size = new System.Drawing.Size(600, 23);
         this.linkedComboBox3DObject.TabIndex = 13;
         this.linkedComboBox3DObject.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox3DObject_SelectedIndexChanged);
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(21, 112);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(59, 15);
         this.label7.TabIndex = 18;
         this.label7.Text = "3D object";
         this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // linkedComboBoxHVAC
         // 
         this.linkedComboBoxHVAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.linkedComboBoxHVAC.FormattingEnabled = true;
         this.linkedComboBoxHVAC.Items_Dynamical = true;
         this.linkedComboBoxHVAC.LabelAssociated = this.label8;
         this.linkedComboBoxHVAC.Location = new System.Drawing.Point(106, 138);
         this.linkedComboBoxHVAC.Name = "linkedComboBoxHVAC";
         this.linkedComboBoxHVAC.Notify_Changes = false;
         this.linkedComboBoxHVAC.Size = new System.Drawing.Size(600, 23);
         this.linkedComboBoxHVAC.TabIndex = 14;
         this.linkedComboBoxHVAC.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxHVAC_SelectedIndexChanged);
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(21, 141);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(38, 15);
         this.label8.TabIndex = 19;
         this.label8.Text = "HVAC";
         this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.label8);
         this.panel1.Controls.Add(this.label4);
         this.panel1.Controls.Add(this.label7);
         this.panel1.Controls.Add(this.listBox_Curves);
         this.panel1.Controls.Add(this.label6);
         this.panel1.Controls.Add(this.linkedComboBoxVariant);
         this.panel1.Controls.Add(this.label5);
         this.panel1.Controls.Add(this.linkedComboBoxZone);
         this.panel1.Controls.Add(this.linkedComboBoxComponent);
         this.panel1.Controls.Add(this.linkedComboBoxHVAC);
         this.panel1.Controls.Add(this.linkedComboBox3DObject);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
         this.panel1.Location = new System.Drawing.Point(279, 0);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(718, 604);
         this.panel1.TabIndex = 20;
         // 
         // Form_CurveDrawSimple
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.AutoScroll = false;
         this.ClientSize = new System.Drawing.Size(997, 604);
         this.Controls.Add(this.linkedCheckBoxAdjustAxisAfterEdit);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.linkedComboBox_TypeCurves);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.linkedTextBox_Legend);
         this.Controls.Add(this.editTable_Params);
         this.Controls.Add(this.linkedGroupRadioButton_Kind);
         this.Controls.Add(this.panel1);
         this.Name = "Form_CurveDrawSimple";
         this.Controls.SetChildIndex(this.panel1, 0);
         this.Controls.SetChildIndex(this.linkedGroupRadioButton_Kind, 0);
         this.Controls.SetChildIndex(this.editTable_Params, 0);
         this.Controls.SetChildIndex(this.linkedTextBox_Legend, 0);
         this.Controls.SetChildIndex(this.label1, 0);
         this.Controls.SetChildIndex(this.linkedComboBox_TypeCurves, 0);
         this.Controls.SetChildIndex(this.label3, 0);
         this.Controls.SetChildIndex(this.linkedCheckBoxAdjustAxisAfterEdit, 0);
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
      #endregion



   }
}
