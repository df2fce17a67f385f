/*
 * Shows and edits one building component in a dialog: setData takes the component, refreshes its
 * zone lists and area, and fills the name box, the type/attachment table, the data table and the
 * parameters table in that order. set_editTable_Data and set_editTable_Parameters both rebuild
 * their rows into the shared listData list. The parameters table is placed below the data table's
 * new height. The psi-frame panel, the geometry table and the exterior-door checkbox are then
 * stacked below it, so the data table must be rebuilt first. Edit handlers recalculate the
 * component, rebuild the tables and report changes through SC_ProgData.Data_Changed.
 */
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using RS_Output;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
    /// <summary>
    /// Dialog bound to a single d_Component; it keeps no copy of the component's values beyond the
    /// display-only String_NV fields below.
    /// </summary>
    public class Form_Component_Generall : Form_BaseIntDialog
    {
        #region Variables
        /// <summary>
        /// Component being edited; it stays null from the constructor until setData runs, and the
        /// handlers dereference it, so setData must come first.
        /// </summary>
        d_Component dc;
        /// <summary>
        /// Building of the active variant, read in setData; the type/attachment handler
        /// recalculates its automatic data after zone edits.
        /// </summary>
        d_Building Building;
        EditTable editTable_Parameters;
        EditTable editTable_KindAttachement;
        EditTable editTable_Data;
        Label label1;
        LinkedTextBox linkedTextBox_Name;
        EditTable editTableGeometry;
        LinkedCheckBox linkedCheckBoxExteriorDoorPH;
        EditTable editTablePsiFrame;
        LinkedCheckBox linkedCheckBoxSynchronise;
        Panel panel1;

        public Form_Component_Generall()
        {
            // The caption is set after Translate and is built from the translated text plus the
            // psi-value unit label.
            InitializeComponent();
            Translate();
            HelpID = 1383;
            dc = null;
            editTablePsiFrame.Caption = SC_D.tr("Frame-to-wall psi-value") + " " + SC_D.sUnit(UNITid.Psi, true);
        }

        /// <summary>
        /// Display-only values for read-only table rows. Each table rebuild refills them from dc,
        /// so edits to the component itself go through dc's own objects and not through these.
        /// </summary>
        private String_NV
            AreaLok = new String_NV("Area", UNITid.Square, "", 6, -1e+20, 1e+20),
            AreaNetLok = new String_NV("Net area", UNITid.Square, "", 6, -1e+20, 1e+20),
            OrientLok = new String_NV("Orientation", UNITid.none, "", 6, -1e+20, 1e+20),
            InclinationLok = new String_NV("Inclination", UNITid.DegreeAngle, "90", 6, 0, 180),
            WindowWidthLok = new String_NV("Window width", UNITid.Width, "", 6, 0.01, 100),
            WindowHeightLok = new String_NV("Window height", UNITid.Width, "", 6, 0.01, 100),
            PerimeterLok = new String_NV("Perimeter", UNITid.Width, "", 6, 0.01, 100),
            RseLok = new String_NV("Rse", UNITid.ThermalResistance, "", 5, 0, 1e+20),
            RsiLok = new String_NV("Rsi", UNITid.ThermalResistance, "", 5, 0, 1e+20),
            ULok = new String_NV("U", UNITid.U_Value, "", 6, 0.0001, 7),
            UFLok = new String_NV("U-value frame", UNITid.U_Value, "", 6, 0.0001, 7),
            UwLok = new String_NV("Uw", UNITid.U_Value, "", 6, 0.0001, 7),
            RhomogenousLok = new String_NV("Thermal resistance (homogenous)", UNITid.ThermalResistance, "", 5, 0, 1e+20),
            RinhomogenousLok = new String_NV("Thermal resistance (EN ISO 6946)", UNITid.ThermalResistance, "", 5, 0, 1e+20),
            RLok = new String_NV("Thermal resistance", UNITid.ThermalResistance, "", 5, 0, 1e+20),
            FrameFactorLok = new String_NV("Frame factor", UNITid.Fraction, "", 6, 0, 1);

        /// <summary>
        /// Row objects handed to whichever table is being rebuilt. Both builders clear it first, so
        /// the data table's rows are gone once set_editTable_Parameters runs; each table receives
        /// its own array from ToArray.
        /// </summary>
        List<object> listData = new List<object>();
        /// <summary>
        /// Read-only flag per data-table row, kept parallel to the data table's rows; the read-only
        /// callback indexes it by indexData.
        /// </summary>
        List<bool> listDataReadOnly = new List<bool>();
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Loads a component into the dialog; DoDefault and the type/attachment handler call it
        /// again to reload the whole form.
        /// </summary>
        public override void setData(object o)
        {
            Building = SC_ProgData.VariantAct.Building;
            // Refreshes the attachment list for the active building before the type/attachment
            // table is filled.
            SC_ProgData.setList_ComponentAttachement(SC_ProgData.VariantAct.Building);

            dc = (d_Component)o;
            set_Data(o, null);
            // Hint numbers are consecutive offsets 7 to 19 from the component's first free number;
            // for example, a first free number of 100 gives Area 107 and FrameFactor 119.
            AreaLok.HintNr = dc.HintNrFirstFree + 7;
            AreaNetLok.HintNr = dc.HintNrFirstFree + 8;
            OrientLok.HintNr = dc.HintNrFirstFree + 9;
            InclinationLok.HintNr = dc.HintNrFirstFree + 10;
            WindowWidthLok.HintNr = dc.HintNrFirstFree + 11;
            RseLok.HintNr = dc.HintNrFirstFree + 12;
            RsiLok.HintNr = dc.HintNrFirstFree + 13;
            ULok.HintNr = dc.HintNrFirstFree + 14;
            UwLok.HintNr = dc.HintNrFirstFree + 15;
            RhomogenousLok.HintNr = dc.HintNrFirstFree + 16;
            RinhomogenousLok.HintNr = dc.HintNrFirstFree + 17;
            RLok.HintNr = dc.HintNrFirstFree + 18;
            FrameFactorLok.HintNr = dc.HintNrFirstFree + 19;

            // For components that are not visualized, the height-above-ground setting way is
            // forced to 6. The geometry read-only rule tests for the same value.
            if (!dc.Visual.Val)
            {
                dc.HeightAboveGround.CI.Val = 6;
            }
            // The zone lists and area are refreshed before any table reads them, so the rows show
            // current values.
            dc.Change_ValidListNumbers_IdentNrZone();
            dc.Change_ValidListNumbers_IdentNrZoneTo();
            dc.CalcArea();

            linkedTextBox_Name.setData(dc.Name);
            // Three rows with data indices 0 to 2 (type, zone, zone-to);
            // editTable_KindAttachement_onDataChanged relies on these indices.
            editTable_KindAttachement.setData_ArraycBasic_AddFirstColumn(
                new Object[] { dc.Art, dc.IdentNrZone, dc.IdentNrZoneTo }, 0);
            // The order matters: set_editTable_Parameters positions its table from
            // editTable_Data's height, which this call sets.
            set_editTable_Data();
            set_editTable_Parameters();
            linkedCheckBoxExteriorDoorPH.setData(dc.PH_Component.ExteriorDoor);

            // Psi Frame

            editTablePsiFrame.Invalidate();

            // Other data

            linkedCheckBoxSynchronise.setData(dc.PH_Component.SynchronisePsiFrameWithWT);
            editTableGeometry.Invalidate();
        }
        
        #region editTable_Data
        /// <summary>
        /// Rebuilds the data table's rows and read-only flags. The rows are all read-only geometry
        /// values for visualized components, and editable area, count, inclination, inclusion and
        /// width rows otherwise.
        /// </summary>
        public void set_editTable_Data()
        {
            listData.Clear();
            listDataReadOnly.Clear();

            bool coVisible = true;
            // Outside the Passive House scope this starts false and only the window type's
            // detailed-calculation flag can set it.
            bool coWindowSize = SC_ProgData.Scope_PassiveHouse() && dc.is_Transparent();
            // The row indices are reset to -1 (no such row); only the non-visualized branch sets
            // them, so visualized components get no orientation or area button.
            indexOrient = -1;
            indexArea = -1;
            indexIncludng = -1;

            // In Passive House scope the table shows only for components at a zone that are
            // neither openings nor inner partitions; in other scopes it is always shown.
            if (SC_ProgData.Scope_PassiveHouse())
                coVisible = dc.is_AtZone() && !dc.is_Opening() && !dc.is_InnerPartition();
            else
            {
                if (dc.is_Transparent())
                {
                    if (dc.WindowType != null)
                        coWindowSize = dc.WindowType.UdetailedCalc.Val;
                }
            }

            if (coVisible)
            {
                if (dc.Visual.Val)
                {
                    d_Polygon p = dc.getChosenPolygon();
                    if (p != null)
                    {
                        WindowWidthLok.setValue_SI(p.WidthHorizontal, "#0.##");
                        WindowHeightLok.setValue_SI(p.HeightVertical, "#0.##");
                        PerimeterLok.setValue_SI(p.Perimeter, "#0.##");
                        // The chosen polygon's area, converted to IP units when needed. With more
                        // than one polygon the total is appended, e.g. "12.5 / 30".
                        String s = SC_D.ConvertToIPifNecessary(p.Area, UNITid.Square).ToString("#0.##");
                        if (dc.ListPolygonNr.Count > 1)
                            s = s + " / " + SC_D.ConvertToIPifNecessary(dc.Area, UNITid.Square).ToString("#0.##");
                        AreaLok.s = s;
                    }
                    else
                    {
                        // Without a chosen polygon the size rows are blanked and the area row
                        // falls back to the component's total area.
                        WindowWidthLok.s = "";
                        WindowHeightLok.s = "";
                        PerimeterLok.s = "";
                        AreaLok.setValue_SI(dc.Area, "#0.####");
                    }
                    InclinationLok.setValue_SI(dc.Inclination(), "#0.#");
                    OrientLok.s = dc.OrientationPercentage(SC_ProgData.indexListOrientationVeryShort);
                    listData.Add(AreaLok);
                    listDataReadOnly.Add(true);
                    listData.Add(InclinationLok);
                    listDataReadOnly.Add(true);
                    listData.Add(OrientLok);
                    listDataReadOnly.Add(true);
                    if (coWindowSize)
                    {
                        listData.Add(WindowWidthLok);
                        listDataReadOnly.Add(true);
                        listData.Add(WindowHeightLok);
                        listDataReadOnly.Add(true);
                    }
                    listData.Add(PerimeterLok);
                    listDataReadOnly.Add(true);
                }
                else
                {
                    // Refreshes the list of non-visualized components for this component's zone
                    // before the rows are built.
                    SC_ProgData.setList_ComponentNoVisualizedComponents(dc.pVar.Building, dc, dc.IdentNrZone.Val);

                    OrientLok.s = dc.sOrientationNotVisualized();
                    AreaNetLok.setValue_SI(dc.Area, "#0.####");

                    listData.Add(dc.Area_NV);
                    listDataReadOnly.Add(false);
                    // Data index of the editable area row; it is 0 here because the list was just
                    // cleared.
                    indexArea = listDataReadOnly.Count - 1;

                    listData.Add(dc.Count);
                    listDataReadOnly.Add(false);
                    listData.Add(AreaNetLok);
                    listDataReadOnly.Add(true);
                    
                    // A string result is shown read-only through InclinationLok; any other object
                    // becomes an editable row of its own.
                    Object o = dc.EditObjectInclinationNotVisualized();
                    if (o is String)
                    {
                        InclinationLok.s = (String)o;
                        listData.Add(InclinationLok);
                        listDataReadOnly.Add(true);
                    }
                    else
                    {
                        listData.Add(o);
                        listDataReadOnly.Add(false);
                    }

                    listData.Add(OrientLok);
                    listDataReadOnly.Add(true);
                    // With area, count, net area and inclination before it, this is index 4, and
                    // the inclusion row below is index 5.
                    indexOrient = listDataReadOnly.Count - 1;
                    listData.Add(dc.InsideComponentIdentNr);
                    listDataReadOnly.Add(false);
                    indexIncludng = listDataReadOnly.Count - 1;
                    if (coWindowSize)
                    {
                        listData.Add(dc.PH_Component.WindowWidth);
                        listDataReadOnly.Add(false);
                    }
                }
                int count = listData.Count;
                editTable_Data.Count_Rows = count;
                // The height fits the row count exactly, e.g. TopRows + 6 × HeightRows + 2 for six
                // rows. The parameters table is later placed from this height.
                editTable_Data.Height = editTable_Data.TopRows + editTable_Data.HeightRows * count + 2;
                editTable_Data.setData_ArraycBasic_AddFirstColumn(
                    listData.ToArray(), 0);
            }
            // A hidden table keeps its previous rows; only visibility changes.
            editTable_Data.Visible = coVisible;
        }

        /// <summary>
        /// Data indices of the orientation, area and inclusion rows, or -1 when the current row set
        /// has none.
        /// </summary>
        int indexOrient = -1;
        int indexArea = -1;
        int indexIncludng = -1;
        
        /// <summary>
        /// Acts only for non-visualized components, whose rows are editable. It recalculates area
        /// and orientation, rebuilds both tables and the icon, and reports the change.
        /// </summary>
        private void editTable_Data_onDataChanged(int indexData, object oData, int col)
        {
            if (!dc.Visual.Val)
            {
                // A change to the inclusion row can change which components are valid, so the list
                // is refreshed first.
                if (indexData == indexIncludng)
                    SC_ProgData.setList_ComponentNoVisualizedComponents(dc.pVar.Building, dc, dc.IdentNrZone.Val);

                dc.CalcArea();
                AreaNetLok.setValue_SI(dc.Area, "#0.####");
                OrientLok.s = dc.sOrientationNotVisualized();
                set_editTable_Data();
                set_editTable_Parameters();
                dc.setIconNr_();
                SC_ProgData.Data_Changed(this, dc);
            }
        }

        private void editTable_Data_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref String ButtonCaption)
        {
            // The orientation cell (column 2) gets a button captioned "0" only while the component
            // is not inside another one (-1); otherwise only the area row's column 2 gets a
            // button.
            ButtonAction = (indexData == indexOrient && dc.InsideComponentIdentNr.Val == -1 && col == 2);
            if (ButtonAction)
                ButtonCaption = "0";
            else
                ButtonAction = (indexData == indexArea && col == 2);
        }

        private void editTable_Data_OnGetInfoCell_Brush(int indexData, object oData, int row, int col, object o, ref Brush brush)
        {
            if (indexData == indexOrient && col == 2)
            {
                // The white background marks the same orientation cell that gets the button.
                if (dc.InsideComponentIdentNr.Val == -1)
                    brush = Brushes.White;
            }
        }

        private void editTable_Data_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            // Table rows are 1-based while data indices are 0-based. With indexOrient 4 this
            // matches row 5; the other button offered is the area row's.
            if (row == indexOrient + 1)
            {   // Orientation:
                Form_ChangeOrientation_WUFIplus Form = new Form_ChangeOrientation_WUFIplus(dc);
                // Passes the table's change callback to the orientation form so its edits come
                // back through the data table.
                Form.datachanged = editTable_Data.DataChanged_;
                editTable_Data.ExecuteForm(Form);
            }
            else
                dc.Calculator_Area_NV.Execute(dc.Area_NV, actualizeAfterAreaClaculator);
        }

        private void editTable_Data_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Looked up by data index, so the flag list must have an entry for every row the table
            // holds.
            ReadOnly = listDataReadOnly[indexData];
        }

        /// <summary>
        /// Called back by the area calculator: it recalculates area and redraws the table without
        /// rebuilding it, and notifies the active form only in WUFIplus scope.
        /// </summary>
        private void actualizeAfterAreaClaculator()
        {
            dc.CalcArea();
            editTable_Data.UpdateData();
            if(SC_ProgData.Scope_WUFIplus())
                SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.DataChanged);
        }
        #endregion
        /// <summary>
        /// Rebuilds both tables in the order the layout needs, data table first.
        /// </summary>
        public void OGLselected()
        {
            set_editTable_Data();
            set_editTable_Parameters();
        }
        #region editTable_Parameters
        /// <summary>
        /// Hint number per parameters row, kept parallel to listData while the table is built; -1
        /// means the row has no hint.
        /// </summary>
        List<int> listHintNr_editTable_Parameters = new List<int>();
        /// <summary>
        /// Rebuilds the read-only thermal parameters: surface resistances, R and U for opaque
        /// components, or Uw, frame factor and frame U for others. It then stacks the psi-frame
        /// panel, geometry table and door checkbox below it.
        /// </summary>
        public void set_editTable_Parameters()
        {
            listData.Clear();
            listHintNr_editTable_Parameters.Clear();
            bool coVisible = false;
            // The geometry table appears only in WUFIplus scope, whether or not the parameters
            // table is visible.
            bool coWindowSize = SC_ProgData.Scope_WUFIplus();
            bool coPaneWindow = false;

            // In any scope other than these three, coVisible stays false and the parameters table
            // is hidden.
            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                coVisible = dc.is_AtHeatedZone() && !dc.is_Opening();
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                coVisible = dc.is_AtZone() && !dc.is_Opening() && !dc.is_InnerPartition();
            }

            if (coVisible)
            {   // rse, rsi, R, R_PH
                // This call runs before Construction and WindowType are read below.
                dc.getConstructionWindowType_();
                editTable_Parameters.Top = editTable_Data.Top + editTable_Data.Height + 3;

                #region Opake
                if (dc.is_Opaque())
                {
                    RsiLok.s = dc.SurfaceIntern.getRs_s_(false);
                    // Only the exterior resistance depends on the wind-dependent heat-transfer
                    // setting; the interior side passes false.
                    RseLok.s = dc.SurfaceExtern.getRs_s_(dc.HeatTransferWindDependent());
                    listData.Add(RsiLok);
                    listHintNr_editTable_Parameters.Add(254);
                    listData.Add(RseLok);
                    listHintNr_editTable_Parameters.Add(253);

                    // Without a construction only the Rsi and Rse rows appear.
                    if (dc.Construction != null)
                    {
                        C_Erg ce = dc.Construction.getThermalRes();
                        if (SC_ProgData.Scope_PassiveHouse())
                        {
                            // Homogeneous layers give one R row from getThermalRes. Otherwise two
                            // rows appear: ThermalResistance_ under the homogeneous label and the
                            // getThermalRes result under the EN ISO 6946 label.
                            bool b = dc.Construction.ConstrLayers.coHomogeneLayers(null);
                            if (b)
                            {
                                RhomogenousLok.s = ce.sValue;
                                listData.Add(RhomogenousLok);
                                listHintNr_editTable_Parameters.Add(-1);
                            }
                            else
                            {
                                RhomogenousLok.s = dc.Construction.ThermalResistance_.sValue;
                                RinhomogenousLok.s = ce.sValue;
                                listData.Add(RhomogenousLok);
                                listHintNr_editTable_Parameters.Add(-1);
                                listData.Add(RinhomogenousLok);
                                listHintNr_editTable_Parameters.Add(-1);
                            }

                            ULok.s = dc.U_PH.s;
                            listData.Add(ULok);
                            listHintNr_editTable_Parameters.Add(-1);
                        }
                        else
                        {
                            // Outside Passive House scope R comes from ThermalResistance_ and U
                            // from U_WUFI.
                            RLok.s = dc.Construction.ThermalResistance_.sValue;
                            listData.Add(RLok);
                            listHintNr_editTable_Parameters.Add(-1);
                            ULok.s = dc.U_WUFI.s;
                            listData.Add(ULok);
                            listHintNr_editTable_Parameters.Add(-1);
                        }
                    }
                }
                #endregion
                #region not Opake
                else
                {
                    String_NV tmpUw = UwLok;

                    if (SC_ProgData.Scope_WUFIplus())
                    {
                        RsiLok.s = dc.SurfaceIntern.getRs_s_(false);
                        RseLok.s = dc.SurfaceExtern.getRs_s_(dc.HeatTransferWindDependent());
                        listData.Add(RsiLok);
                        listHintNr_editTable_Parameters.Add(254);
                        listData.Add(RseLok);
                        listHintNr_editTable_Parameters.Add(253);
                    }

                    if (dc.WindowType != null)
                    {
                        // Passive House scope always takes this path. It also shows the psi-frame
                        // panel, because the detailed Uw uses the component's psi values.
                        if (dc.WindowType.UdetailedCalc.Val || SC_ProgData.Scope_PassiveHouse())
                        {
                            coPaneWindow = true;
                            double w, h;
                            dc.GetAreaWidthSelected(out w, out h);
                            // The detailed calculation needs width and height above 0.00001; a
                            // zero-size selection falls back to the stored U-value, frame factor
                            // and frame U.
                            if (w > 0.00001 && h > 0.00001)
                            {
                                // UwLok, FrameFactorLok and UFLok are passed in to receive the
                                // detailed results for this width, height and psi-frame.
                                dc.WindowType.CalcUvalueDetailed(null, w,
                                    h, dc.getPsiFrame(), UwLok, FrameFactorLok, UFLok);
                            }
                            else
                            {
                                UwLok.Assign(dc.U_WUFI);
                                FrameFactorLok.Assign(dc.FrameFactor);
                                UFLok.Assign(dc.WindowType.PH_WindowType.U_Value_Frame);
                            }
                        }
                        else
                        {   // !!! Overridden U-value
                            UwLok.Assign(dc.U_WUFI);
                            FrameFactorLok.Assign(dc.FrameFactor);
                            UFLok.Assign(dc.WindowType.PH_WindowType.U_Value_Frame);
                        }

                        if (!SC_ProgData.Scope_PassiveHouse() && dc.WindowType.GlazingFrameDetailed.Val)
                        {
                            tmpUw = dc.WindowType.U_ValueDetailedDummy;
                        }
                    }
                    else
                    {
                        // Without a window type the three rows stay but show blank text.
                        UwLok.s = "";
                        FrameFactorLok.s = "";
                        UFLok.s = "";
                    }
                    listData.Add(tmpUw);
                    listHintNr_editTable_Parameters.Add(-1);
                    listData.Add(FrameFactorLok);
                    listHintNr_editTable_Parameters.Add(-1);
                    listData.Add(UFLok);
                    listHintNr_editTable_Parameters.Add(-1);
                }
                #endregion
                int count = listData.Count;
                editTable_Parameters.Count_Rows = count;
                // Uses the same height formula as the data table, with the data table's row
                // metrics.
                editTable_Parameters.Height = editTable_Data.TopRows +
                    editTable_Data.HeightRows * count + 2;
                editTable_Parameters.setData_ArraycBasic_AddFirstColumn(
                    listData.ToArray(), 0);

                // Running top position for the controls stacked below the parameters table,
                // starting 5 pixels under its last row.
                int top = editTable_Parameters.Top + editTable_Parameters.BottomTable + 5;
                if (coWindowSize || coPaneWindow)
                {
                    if (coPaneWindow)
                    {
                        // The psi panel is moved up 3 pixels; the geometry table follows it with a
                        // 3-pixel gap, and the door checkbox takes whatever top remains.
                        top = top - 3;
                        panel1.Top = top;
                        top = top + panel1.Height;
                    }
                    if (coWindowSize)
                    {
                        editTableGeometry.Top = top;
                        top = top + (editTableGeometry.Height + 3);
                    }
                }
                panel1.Visible = coPaneWindow;
                editTableGeometry.Visible = coWindowSize;

                double incl = dc.Inclination();
                // The door checkbox appears only for opaque components in a heated zone in Passive
                // House scope with inclination strictly between 85 and 95 degrees, e.g. 90
                // qualifies and 85 does not.
                if (dc.is_Opaque() && SC_ProgData.Scope_PassiveHouse()
                    && incl > 85 && incl < 95 && dc.is_AtHeatedZone())
                {
                    linkedCheckBoxExteriorDoorPH.Top = top;
                    linkedCheckBoxExteriorDoorPH.Visible = true;
                }
                else
                    linkedCheckBoxExteriorDoorPH.Visible = false;
            }
            else
            {
                panel1.Visible = false;
                linkedCheckBoxExteriorDoorPH.Visible = false;
                // With the parameters hidden, the geometry table sits directly under the data
                // table and still shows in WUFIplus scope.
                editTableGeometry.Visible = coWindowSize;
                editTableGeometry.Top = editTable_Data.Top + editTable_Data.Height;
            }
            editTable_Parameters.Visible = coVisible;
        }

        private void editTable_Parameters_OnGetInfoCell_ReadOnly_1(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // All parameter rows are computed results, so no cell is editable.
            ReadOnly = true;
        }

        private void editTable_Parameters_OnGetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr)
        {
            // Rows are 1-based, so row 1 reads entry 0; for an opaque component that is the Rsi
            // row's hint.
            if (col == 2)
                HintNr = listHintNr_editTable_Parameters[row - 1];
        }
        #endregion

        #region Default
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            switch (BaseDialogDefault)
            {
                // Reloads the form from the component; other default requests are ignored here.
                case Num_BaseDialogDefault.StandDerDaten:
                    setData(dc);
                    break;
            }
        }
        #endregion

        #region editGeometry

        /// <summary>
        /// The geometry table has a single row; row 1 maps to the height-above-ground setting and
        /// any other row gives null.
        /// </summary>
        private VariantData_NV cvd(int row)
        {
            VariantData_NV v = null;
            if (row == 1)
                v = dc.HeightAboveGround;
            return v;
        }
        
        private void editTableGeometry_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            VariantData_NV v = cvd(row);
            // Column 1 shows name and unit, column 2 the setting way (CI), and column 3 the value
            // object.
            if (col == 1)
                o = v.Name_Unit();
            else
            {
                if (col == 2)
                    o = v.CI;
                else if (col == 3)
                    o = v;
            }
        }

        private void editTableGeometry_onDataChanged(int indexData, object oData, int col)
        {
            editTableGeometry.Invalidate();
            // Data index 0 is the height row; changing it asks the active form to handle a
            // geometry change.
            if (indexData == 0)
                SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.GeometryChanged);
        }

        private void editTableGeometry_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = false;
            VariantData_NV v = cvd(row);
            // Column 1 is a label. The value column is editable only when the setting way is 6,
            // e.g. a setting way of 6 leaves column 3 editable.
            ReadOnly = col == 1 || (col == 3 && !(v.CI.Val == 6));
            // For non-visualized components this replaces the rule above: the label and setting
            // way are locked and the value stays editable, matching the setting way that setData
            // forces to 6.
            if(!dc.Visual.Val)
                ReadOnly = row == 1 && (col == 1 || col == 2);
        }
        #endregion

        #region psiframe
        private void editTablePsiFrame_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Columns 1 to 4 are left, right, top and bottom. When synchronised, each cell shows
            // row index 3 of the window type's frame table as formatted text with the window
            // type's hint number; otherwise it shows the component's own PsiFrameData entry.
            if(dc.PH_Component.SynchronisePsiFrameWithWT.Val)
            {
                if (dc.WindowType != null)
                {
                    Double[,] v;
                    dc.WindowType.PH_WindowType.getFrameTab(true, out v);
                    o = SC_D.BDD(v[3, col - 1].ToString("#0.####"), dc.WindowType.PH_WindowType.HintNrFirstFree + col);
                }
                else
                    o = "";
            }
            else
                o = dc.PH_Component.PsiFrameData[col - 1];
        }

        /// <summary>
        /// When not synchronised, each invalid cell shows in gray the nearest earlier valid value.
        /// For example, with only Left set, Right, Top and Bottom show Left's value; cells before
        /// the first valid one show nothing.
        /// </summary>
        private void editTablePsiFrame_OnAfterPaint(Graphics g)
        {
            if (dc.PH_Component.SynchronisePsiFrameWithWT.Val)
                return;

            TableCell tc = null;
            String_NV s = null;

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            s = null;
            for(int i = 0; i < 4; i++)
            {
                if (dc.PH_Component.PsiFrameData[i].isOK())
                    s = dc.PH_Component.PsiFrameData[i];
                else if(s != null)
                {
                    tc = (TableCell)editTablePsiFrame.Cells[i];
                    g.DrawString(s.s, SC_EditTable.FontNormal, Brushes.Gray, tc.rect, sf);
                }
            }
            // The StringFormat is created per paint and disposed here.
            sf.Dispose();
        }

        private void editTablePsiFrame_onDataChanged(int indexData, object oData, int col)
        {
            // The parameters are rebuilt because the detailed Uw calculation reads the component's
            // psi-frame values.
            set_editTable_Parameters();
            editTablePsiFrame.Invalidate();
        }
        #endregion psiframe

        #region synchro

        private void linkedCheckBoxSynchronise_CheckedChanged(object sender, EventArgs e)
        {
            // Switching synchronisation changes which psi values feed the Uw calculation, so the
            // parameters are rebuilt and the change is reported.
            set_editTable_Parameters();
            editTablePsiFrame.Invalidate();
            SC_ProgData.Data_Changed(this, dc);
        }
        #endregion synchro
        #region EditorChange
        /// <summary>
        /// Row 0 is the type, row 1 the zone and row 2 the zone-to. Every change retries the
        /// U-value, resets the icon and flags the orientation part list for rebuilding.
        /// </summary>
        private void editTable_KindAttachement_onDataChanged(int indexData, object oData, int col)
        {
            dc.try_Set_U(false);
            dc.setIconNr_();
            dc.coCreateNewListPartOrientation = true;

            if (indexData == 0)
            {   // Art
                dc.SetUvalueName();
                SC_ProgData.GeometryChanged();
            }
            if (indexData == 1)
            {   // Zone
                // A zone change moves the component under its new zone in the tree and updates the
                // node text.
                dc.SetParentTreeNode(true);
                dc.setTNtext();
            }

            // Only zone and zone-to edits (indices 1 and 2) recalculate the building's automatic
            // data.
            if (indexData > 0)
                Building.CalcAutomaticData();
            SC_ProgData.Data_Changed(this, dc);

            SC_ProgData.formOGL.Refresh();
            // Reloads the active form with this component, then gives focus back to this table.
            SC_ProgData.ActForm.setData(dc);
            editTable_KindAttachement.Focus();
        }

        public override void EditorChangedData(Object sender, Object o)
        {
            // Only the name box is handled: the tree node text and the main window's label are
            // refreshed from the component.
            if (sender == linkedTextBox_Name)
            {
                dc.TN.Text = dc.ToString();
                SC_ProgData.FormMainWindow.Actualize_LabelActData(dc.TN);
            }
        }
        #endregion

        #region Design
        /// <summary>
        /// Runs only in WUFIplus scope. It records the component, or the one passed in when o is
        /// not null, together with its height-above-ground setting in the shared static assignment
        /// list.
        /// </summary>
        public override void getObjectsCopyFromTo(Object o)
        {
            if (SC_ProgData.Scope_WUFIplus())
            {
                d_Component dc2 = dc;
                if (o != null)
                    dc2 = (d_Component)o;
                Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dc2, dc2.HeightAboveGround });
            }
        }
        #endregion Design

        #region Windows Form Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The runtime code moves and resizes the parameters table, psi panel,
        /// geometry table and door checkbox, so the design positions hold only until the first
        /// rebuild.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Parameters = new MelmeLio.EditTable();
            this.editTable_KindAttachement = new MelmeLio.EditTable();
            this.editTable_Data = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedTextBox_Name = new TallaNia.LinkedTextBox();
            this.editTableGeometry = new MelmeLio.EditTable();
            this.linkedCheckBoxExteriorDoorPH = new TallaNia.LinkedCheckBox();
            this.editTablePsiFrame = new MelmeLio.EditTable();
            this.linkedCheckBoxSynchronise = new TallaNia.LinkedCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTable_Parameters
            // 
            this.editTable_Parameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Parameters.AdjustHeightToCount = false;
            this.editTable_Parameters.Always_SelectedRow = false;
            this.editTable_Parameters.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Parameters.Button_Copy = false;
            this.editTable_Parameters.Button_Delete = false;
            this.editTable_Parameters.Button_Insert = false;
            this.editTable_Parameters.Button_New = false;
            this.editTable_Parameters.Caption = "Parameters";
            this.editTable_Parameters.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Parameters.Column_Width = new int[] {
        260,
        180};
            this.editTable_Parameters.ComboBox_toolStrip = false;
            this.editTable_Parameters.Count_Columns = 2;
            this.editTable_Parameters.Count_Rows = 7;
            this.editTable_Parameters.FirstColumn_Numbers = false;
            this.editTable_Parameters.Fit_CountRows_ToHeight = false;
            this.editTable_Parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Parameters.Height_Heading = 0;
            this.editTable_Parameters.Label_toolStrip = false;
            this.editTable_Parameters.Location = new System.Drawing.Point(6, 297);
            this.editTable_Parameters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Parameters.MaxLength_EditString = 100;
            this.editTable_Parameters.MoveRow_UpDown = false;
            this.editTable_Parameters.Name = "editTable_Parameters";
            this.editTable_Parameters.Notify_Changes = false;
            this.editTable_Parameters.ScrollBar_Always = false;
            this.editTable_Parameters.Size = new System.Drawing.Size(444, 195);
            this.editTable_Parameters.TabIndex = 12;
            this.editTable_Parameters.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Parameters.Tool_Strip = false;
            this.editTable_Parameters.Translate_Caption = true;
            this.editTable_Parameters.Translate_ColumnTitles = false;
            this.editTable_Parameters.Width_Design = 444;
            this.editTable_Parameters.OnGetInfoCell_HintNr += new MelmeLio.EditTable.GetInfoCell_HintNr(this.editTable_Parameters_OnGetInfoCell_HintNr);
            this.editTable_Parameters.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Parameters_OnGetInfoCell_ReadOnly_1);
            // 
            // editTable_KindAttachement
            // 
            this.editTable_KindAttachement.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_KindAttachement.AdjustHeightToCount = false;
            this.editTable_KindAttachement.Always_SelectedRow = false;
            this.editTable_KindAttachement.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_KindAttachement.Button_Copy = false;
            this.editTable_KindAttachement.Button_Delete = false;
            this.editTable_KindAttachement.Button_Insert = false;
            this.editTable_KindAttachement.Button_New = false;
            this.editTable_KindAttachement.Caption = "Type/Attachment";
            this.editTable_KindAttachement.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_KindAttachement.Column_Width = new int[] {
        180,
        260};
            this.editTable_KindAttachement.ComboBox_toolStrip = false;
            this.editTable_KindAttachement.Count_Columns = 2;
            this.editTable_KindAttachement.Count_Rows = 3;
            this.editTable_KindAttachement.FirstColumn_Numbers = false;
            this.editTable_KindAttachement.Fit_CountRows_ToHeight = false;
            this.editTable_KindAttachement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_KindAttachement.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_KindAttachement.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_KindAttachement.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_KindAttachement.Height_Heading = 0;
            this.editTable_KindAttachement.Label_toolStrip = false;
            this.editTable_KindAttachement.Location = new System.Drawing.Point(6, 66);
            this.editTable_KindAttachement.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_KindAttachement.MaxLength_EditString = 100;
            this.editTable_KindAttachement.MoveRow_UpDown = false;
            this.editTable_KindAttachement.Name = "editTable_KindAttachement";
            this.editTable_KindAttachement.Notify_Changes = false;
            this.editTable_KindAttachement.ScrollBar_Always = false;
            this.editTable_KindAttachement.Size = new System.Drawing.Size(444, 99);
            this.editTable_KindAttachement.TabIndex = 11;
            this.editTable_KindAttachement.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_KindAttachement.Tool_Strip = false;
            this.editTable_KindAttachement.Translate_Caption = true;
            this.editTable_KindAttachement.Translate_ColumnTitles = false;
            this.editTable_KindAttachement.Width_Design = 444;
            this.editTable_KindAttachement.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_KindAttachement_onDataChanged);
            // 
            // editTable_Data
            // 
            this.editTable_Data.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Data.AdjustHeightToCount = false;
            this.editTable_Data.Always_SelectedRow = false;
            this.editTable_Data.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Data.Button_Copy = false;
            this.editTable_Data.Button_Delete = false;
            this.editTable_Data.Button_Insert = false;
            this.editTable_Data.Button_New = false;
            this.editTable_Data.Caption = "Data";
            this.editTable_Data.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Data.Column_Width = new int[] {
        180,
        260};
            this.editTable_Data.ComboBox_toolStrip = false;
            this.editTable_Data.Count_Columns = 2;
            this.editTable_Data.Count_Rows = 4;
            this.editTable_Data.FirstColumn_Numbers = false;
            this.editTable_Data.Fit_CountRows_ToHeight = false;
            this.editTable_Data.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Data.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Data.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Data.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Data.Height_Heading = 0;
            this.editTable_Data.Label_toolStrip = false;
            this.editTable_Data.Location = new System.Drawing.Point(6, 167);
            this.editTable_Data.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Data.MaxLength_EditString = 100;
            this.editTable_Data.MoveRow_UpDown = false;
            this.editTable_Data.Name = "editTable_Data";
            this.editTable_Data.Notify_Changes = false;
            this.editTable_Data.ScrollBar_Always = false;
            this.editTable_Data.Size = new System.Drawing.Size(444, 123);
            this.editTable_Data.TabIndex = 10;
            this.editTable_Data.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Data.Tool_Strip = false;
            this.editTable_Data.Translate_Caption = true;
            this.editTable_Data.Translate_ColumnTitles = false;
            this.editTable_Data.Width_Design = 444;
            this.editTable_Data.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Data_OnGetInfoCell_ReadOnly);
            this.editTable_Data.OnGetInfoCell_Brush += new MelmeLio.EditTable.GetInfoCellBrush(this.editTable_Data_OnGetInfoCell_Brush);
            this.editTable_Data.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_Data_OnGetInfoButton);
            this.editTable_Data.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_Data_OnButtonClicked);
            this.editTable_Data.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Data_onDataChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Name";
            // 
            // linkedTextBox_Name
            // 
            this.linkedTextBox_Name.LabelAssociated = null;
            this.linkedTextBox_Name.Location = new System.Drawing.Point(6, 36);
            this.linkedTextBox_Name.Name = "linkedTextBox_Name";
            this.linkedTextBox_Name.Notify_Changes = false;
            this.linkedTextBox_Name.Size = new System.Drawing.Size(442, 21);
            this.linkedTextBox_Name.TabIndex = 8;
            // 
            // editTableGeometry
            // 
            this.editTableGeometry.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableGeometry.AdjustHeightToCount = false;
            this.editTableGeometry.Always_SelectedRow = false;
            this.editTableGeometry.BackColor = System.Drawing.SystemColors.Control;
            this.editTableGeometry.Button_Copy = false;
            this.editTableGeometry.Button_Delete = false;
            this.editTableGeometry.Button_Insert = false;
            this.editTableGeometry.Button_New = false;
            this.editTableGeometry.Caption = "Other data";
            this.editTableGeometry.Column_Titles = new string[] {
        "Specification",
        "Setting way",
        "Value"};
            this.editTableGeometry.Column_Width = new int[] {
        155,
        215,
        70};
            this.editTableGeometry.ComboBox_toolStrip = false;
            this.editTableGeometry.Count_Columns = 3;
            this.editTableGeometry.Count_Rows = 1;
            this.editTableGeometry.FirstColumn_Numbers = false;
            this.editTableGeometry.Fit_CountRows_ToHeight = false;
            this.editTableGeometry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableGeometry.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableGeometry.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableGeometry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableGeometry.Height_Heading = 33;
            this.editTableGeometry.Label_toolStrip = false;
            this.editTableGeometry.Location = new System.Drawing.Point(6, 499);
            this.editTableGeometry.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableGeometry.MaxLength_EditString = 100;
            this.editTableGeometry.MoveRow_UpDown = false;
            this.editTableGeometry.Name = "editTableGeometry";
            this.editTableGeometry.Notify_Changes = true;
            this.editTableGeometry.ScrollBar_Always = false;
            this.editTableGeometry.Size = new System.Drawing.Size(444, 84);
            this.editTableGeometry.TabIndex = 15;
            this.editTableGeometry.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableGeometry.Tool_Strip = false;
            this.editTableGeometry.Translate_Caption = true;
            this.editTableGeometry.Translate_ColumnTitles = true;
            this.editTableGeometry.Width_Design = 444;
            this.editTableGeometry.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableGeometry_OnGetInfoCell_Object);
            this.editTableGeometry.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableGeometry_OnGetInfoCell_ReadOnly);
            this.editTableGeometry.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableGeometry_onDataChanged);
            // 
            // linkedCheckBoxExteriorDoorPH
            // 
            this.linkedCheckBoxExteriorDoorPH.AutoSize = true;
            this.linkedCheckBoxExteriorDoorPH.BackColor = System.Drawing.SystemColors.Control;
            this.linkedCheckBoxExteriorDoorPH.Location = new System.Drawing.Point(17, 594);
            this.linkedCheckBoxExteriorDoorPH.Name = "linkedCheckBoxExteriorDoorPH";
            this.linkedCheckBoxExteriorDoorPH.Notify_Changes = true;
            this.linkedCheckBoxExteriorDoorPH.Set_Text = true;
            this.linkedCheckBoxExteriorDoorPH.Size = new System.Drawing.Size(96, 19);
            this.linkedCheckBoxExteriorDoorPH.TabIndex = 16;
            this.linkedCheckBoxExteriorDoorPH.Text = "Exterior door";
            this.linkedCheckBoxExteriorDoorPH.UseVisualStyleBackColor = true;
            // 
            // editTablePsiFrame
            // 
            this.editTablePsiFrame.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTablePsiFrame.AdjustHeightToCount = false;
            this.editTablePsiFrame.Always_SelectedRow = false;
            this.editTablePsiFrame.BackColor = System.Drawing.SystemColors.Control;
            this.editTablePsiFrame.Button_Copy = false;
            this.editTablePsiFrame.Button_Delete = false;
            this.editTablePsiFrame.Button_Insert = false;
            this.editTablePsiFrame.Button_New = false;
            this.editTablePsiFrame.Caption = "Frame-to-wall psi-value";
            this.editTablePsiFrame.Column_Titles = new string[] {
        "Left",
        "Right",
        "Top",
        "Bottom"};
            this.editTablePsiFrame.Column_Width = new int[] {
        110,
        110,
        110,
        110};
            this.editTablePsiFrame.ComboBox_toolStrip = false;
            this.editTablePsiFrame.Count_Columns = 4;
            this.editTablePsiFrame.Count_Rows = 1;
            this.editTablePsiFrame.FirstColumn_Numbers = false;
            this.editTablePsiFrame.Fit_CountRows_ToHeight = false;
            this.editTablePsiFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTablePsiFrame.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTablePsiFrame.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTablePsiFrame.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTablePsiFrame.Height_Heading = 26;
            this.editTablePsiFrame.Label_toolStrip = false;
            this.editTablePsiFrame.Location = new System.Drawing.Point(6, 8);
            this.editTablePsiFrame.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTablePsiFrame.MaxLength_EditString = 100;
            this.editTablePsiFrame.MoveRow_UpDown = false;
            this.editTablePsiFrame.Name = "editTablePsiFrame";
            this.editTablePsiFrame.Notify_Changes = true;
            this.editTablePsiFrame.ScrollBar_Always = false;
            this.editTablePsiFrame.Size = new System.Drawing.Size(444, 77);
            this.editTablePsiFrame.TabIndex = 17;
            this.editTablePsiFrame.TextPosition_HeadingCells = new int[] {
        1};
            this.editTablePsiFrame.Tool_Strip = false;
            this.editTablePsiFrame.Translate_Caption = true;
            this.editTablePsiFrame.Translate_ColumnTitles = true;
            this.editTablePsiFrame.Width_Design = 444;
            this.editTablePsiFrame.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTablePsiFrame_OnGetInfoCell_Object);
            this.editTablePsiFrame.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTablePsiFrame_onDataChanged);
            this.editTablePsiFrame.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTablePsiFrame_OnAfterPaint);
            // 
            // linkedCheckBoxSynchronise
            // 
            this.linkedCheckBoxSynchronise.AutoSize = true;
            this.linkedCheckBoxSynchronise.BackColor = System.Drawing.SystemColors.Control;
            this.linkedCheckBoxSynchronise.Location = new System.Drawing.Point(233, 14);
            this.linkedCheckBoxSynchronise.Name = "linkedCheckBoxSynchronise";
            this.linkedCheckBoxSynchronise.Notify_Changes = false;
            this.linkedCheckBoxSynchronise.Set_Text = true;
            this.linkedCheckBoxSynchronise.Size = new System.Drawing.Size(89, 19);
            this.linkedCheckBoxSynchronise.TabIndex = 18;
            this.linkedCheckBoxSynchronise.Text = "Synchonize";
            this.linkedCheckBoxSynchronise.UseVisualStyleBackColor = true;
            this.linkedCheckBoxSynchronise.CheckedChanged += new System.EventHandler(this.linkedCheckBoxSynchronise_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkedCheckBoxSynchronise);
            this.panel1.Controls.Add(this.editTablePsiFrame);
            this.panel1.Location = new System.Drawing.Point(1, 618);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 104);
            this.panel1.TabIndex = 19;
            // 
            // Form_Component_Generall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(583, 786);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linkedCheckBoxExteriorDoorPH);
            this.Controls.Add(this.editTableGeometry);
            this.Controls.Add(this.editTable_Parameters);
            this.Controls.Add(this.editTable_KindAttachement);
            this.Controls.Add(this.editTable_Data);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedTextBox_Name);
            this.Name = "Form_Component_Generall";
            this.Controls.SetChildIndex(this.linkedTextBox_Name, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.editTable_Data, 0);
            this.Controls.SetChildIndex(this.editTable_KindAttachement, 0);
            this.Controls.SetChildIndex(this.editTable_Parameters, 0);
            this.Controls.SetChildIndex(this.editTableGeometry, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxExteriorDoorPH, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
