/*
 * Lets a user choose and edit which shared object a building component references, in one of four
 * modes: opaque assembly, window type, shading device or window overhang. setData picks the mode
 * from the constructor argument and the component, sets captions and calls setListC. setListC
 * fills a one-row table with the assigned object and a second table with every other object of
 * that kind. Assign, Edit and the database button change the component's ident number or the
 * shared object itself, then redraw the preview through output_Component1 and report through
 * SC_ProgData. The cakt, wakt, sakt and oakt fields carry the previewed object from the table
 * handlers to the draw callback, which reads only the field of the current mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using RS_Output;

namespace Building_3D
{
    public class Form_ComponentAssembly : Form_BaseIntDialog
    {
        /// <summary>
        /// Effective mode: 1 assembly, 2 window type, 3 shading device, 4 window overhang. When
        /// TypeFormZ is 0, the mode is 1 for opaque components and 2 for all others.
        /// </summary>
        private int TypeForm;
        /// <summary>
        /// Mode requested by the constructor argument. setData recomputes TypeForm from it for each
        /// component, and the hint handlers use it to tell an explicitly requested window-type mode
        /// from one chosen automatically (TypeFormZ 0).
        /// </summary>
        private int TypeFormZ;
        /// <summary>
        /// Component set by setData. Nearly every handler reads or writes its ident numbers, so
        /// setData must run before any table or button event does real work.
        /// </summary>
        private d_Component dc;
        /// <summary>
        /// Backing list of the available table. setData recreates it with the mode's list type, and
        /// setListC refills it. Its Count decides whether Assign can be enabled.
        /// </summary>
        private C_BasicArrayList ListC;
        private Output_Component? output_Component1;
        private Button? button_Edit;
        private Button? button_AssignDB;
        private LinkedCheckBox? linkedCheckBox_FrameConstr;
        private Button? button_ChangeToFrameConstr;
        private EditTable? editTable_Constr;
        private EditTable? editTable_Assigned;
        private Button? buttonSelect;

        /// <summary>
        /// Stays false while setData fills the tables, so selection-change events raised during
        /// filling do not overwrite the preview objects or redraw. It is set to true only after
        /// setListC has finished.
        /// </summary>
        private bool coNotStart = false;

        /// <summary>
        /// The object drawn in the preview. It comes from the assigned object or from the selected
        /// available row, depending on which table was entered last.
        /// </summary>
        private d_Construction? cakt = null;
        /// <summary>
        /// Counterparts of cakt for window types, shading devices and overhangs. Each is set from
        /// the assigned object or from the selected available row, like cakt.
        /// </summary>
        private d_WindowType? wakt = null;
        private d_SolarProtection? sakt = null;
        private d_WindowOverhang? oakt = null;

        /// <summary>
        /// Holds the object offered for deletion in OnCanDeleteObject. OnAfterButtonDeleteClicked
        /// removes this object from the global list rather than its own oData argument, and then
        /// resets it to null.
        /// </summary>
        private object? odel = null;

        /// <summary>
        /// Designer container, disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        /// TypeZ 0 lets setData choose between assembly and window type per component, and 1 to 4
        /// force a mode. InitializeComponent must run first because the lines below use the
        /// designer controls.
        /// </summary>
        public Form_ComponentAssembly(int TypeZ)
            : base()
        {
            InitializeComponent();
            Translate();

            // Column 0 has the same title in every mode, so it is set once here. The column 1
            // title depends on the mode and is set in setData.
            editTable_Assigned!.setColumnTitle(0, SC_D.tr("Name"), false);
            TypeFormZ = TypeZ;
            // For shading devices and overhangs, the database button instead clears the assignment
            // (see button1_Click). Its caption says so.
            if (TypeZ == 3)
                button_AssignDB!.Text = SC_D.tr("No solar protection");
            else if (TypeZ == 4)
                button_AssignDB!.Text = SC_D.tr("No window overhang");
        }

        /// <summary>
        /// Can run again for another component on the same form. Each call resets coNotStart,
        /// recomputes the mode and rebuilds both tables.
        /// </summary>
        public override void setData(object o)
        {
            coNotStart = false;
            // The cast throws InvalidCastException for any argument that is not a d_Component.
            dc = (d_Component)o;

            base.set_Data(o);
            if (TypeFormZ == 0)
            {
                if (dc.is_Opaque())
                    TypeForm = 1;
                else
                    TypeForm = 2;
            }
            else
                TypeForm = TypeFormZ;

            // One help topic per mode, for example TypeForm 2 gives 1330.
            HelpID = 1328 + TypeForm;
            if (TypeForm == 1)
            {
                // A new list per call, so nothing from a previous component or mode stays in the
                // available table.
                ListC = new List_Construction();

                // Only assemblies and window types rename the tab page.
                SC_ProgData.ActForm!.setTextTabPage((Form)(object)this, SC_D.tr("Assembly"));
                // The title is "R " followed by the unit text from SC_D.sUnit. Each mode builds
                // its value-column title the same way from its own quantity.
                editTable_Assigned!.setColumnTitle(1, "R " + SC_D.sUnit(UNITid.Waermedurchlasswiderstand, true), false);
                editTable_Assigned.Caption = SC_D.tr("Assigned assembly");
                editTable_Constr!.Caption = SC_D.tr("Available assemblies");
            }
            else if (TypeForm == 2)
            {
                ListC = new List_WindowType();

                SC_ProgData.ActForm!.setTextTabPage((Form)(object)this, SC_D.tr("Window parameters"));
                editTable_Assigned!.setColumnTitle(1, "Uw " + SC_D.sUnit(UNITid.Wert_Uw, true), false);
                editTable_Assigned.Caption = SC_D.tr("Assigned window type");
                editTable_Constr!.Caption = SC_D.tr("Available window types");
            }
            else if (TypeForm == 3)
            {
                ListC = new List_ShadingProvision();

                editTable_Assigned!.setColumnTitle(1, SC_D.tr("Red. factor") + " [-]", false);
                editTable_Assigned.Caption = SC_D.tr("Assigned shading device");
                editTable_Constr!.Caption = SC_D.tr("Available shading devices");
            }
            else if (TypeForm == 4)
            {
                // A non-visual component cannot carry an overhang, so any assignment is cleared
                // here (-1 means none).
                if (!dc.Visual.Val)
                {
                    // This write happens while the form is loading, before any button is pressed.
                    dc.IdentNrOverhang!.Val = -1;
                }

                ListC = new List_WindowOverhang();

                editTable_Assigned!.setColumnTitle(1, SC_D.tr("Depth") + " " + SC_D.sUnit(UNITid.Distance, true), false);
                editTable_Assigned.Caption = SC_D.tr("Assigned window overhang");
                editTable_Constr!.Caption = SC_D.tr("Available window overhangs");
            }

            // setListC ends by running the assigned-table Enter logic, so the preview and buttons
            // already show the assignment before coNotStart is set.
            setListC();
            // From here on, moving the selection in the available table updates the preview.
            coNotStart = true;

            // Focusing the assigned table runs its Enter handler, which sets the buttons.
            editTable_Assigned!.Focus();
        }

        /// <summary>
        /// Cell text for the available table. It sets o only for columns 1 and 2, so any other
        /// column keeps the value the table passed in.
        /// </summary>
        private void editTable_Constr_OnGetInfoCell_Object(int indexData, object oData, int row, int col,
            ref object o)
        {
            if (oData != null)
            {
                // Each cast matches the mode, because setData creates ListC for the same mode it
                // chooses and setListC fills it from the matching list.
                if (TypeForm == 1)
                {
                    if (col == 1)
                        o = ((d_Construction)oData).Name!;
                    else if (col == 2)
                        o = ((d_Construction)oData).getThermalRes()!;
                }
                else if (TypeForm == 2)
                {
                    if (col == 1)
                        o = ((d_WindowType)oData).Name!;
                    else if (col == 2)
                        o = ((d_WindowType)oData).getUobject()!;
                }
                else if (TypeForm == 3)
                {
                    if (col == 1)
                        o = ((d_SolarProtection)oData).Name!;
                    else if (col == 2)
                        o = ((d_SolarProtection)oData).MaxRedFactor!;
                }
                else if (TypeForm == 4)
                {
                    if (col == 1)
                        o = ((d_WindowOverhang)oData).Name!;
                    else if (col == 2)
                        o = ((d_WindowOverhang)oData).Depth!;
                }
            }
        }

        /// <summary>
        /// Every preview redraw in this form goes through this one call on the preview control.
        /// </summary>
        private void DrawConstruction()
        {
            output_Component1!.StartNew();
        }

        /// <summary>
        /// Draws the previewed object of the current mode. With no previewed object the output is
        /// only cleared. Only the window type receives dc, so its drawing can take the component
        /// into account.
        /// </summary>
        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            OutputPredefined.ClearAll_(OutputPredefined.drawer);

            if (TypeForm == 1)
            {
                if (cakt != null)
                {
                    // The list is cleared before this component's surface resistances are added,
                    // so repeated redraws do not pile up entries.
                    cakt.list_suRsiRse.Clear();
                    cakt.Add_suRsiRse(dc.get_Rsi_Rse());
                    cakt.CreateOutput(OutputPredefined, false);
                }
            }
            else if (TypeForm == 2)
            {
                if (wakt != null)
                {
                    wakt.CreateOutput(OutputPredefined, false, dc);
                }
            }
            else if (TypeForm == 3)
            {
                if (sakt != null)
                {
                    sakt.CreateOutput(OutputPredefined, false);
                }
            }
            else if (TypeForm == 4)
            {
                if (oakt != null)
                {
                    oakt.CreateOutput(OutputPredefined, false);
                }
            }
        }

        /// <summary>
        /// Ignored until setData finishes. After that, moving the selection in the available table
        /// previews the selected object without assigning it.
        /// </summary>
        private void editTable_Constr_OnChangeObjectSelected(object oData)
        {
            if (coNotStart)
            {
                if (TypeForm == 1)
                {
                    // A selection change with no selected object gives null, which leaves the
                    // preview empty.
                    cakt = (d_Construction)oData;
                }
                else if (TypeForm == 2)
                {
                    wakt = (d_WindowType)oData;
                }
                else if (TypeForm == 3)
                {
                    sakt = (d_SolarProtection)oData;
                }
                else if (TypeForm == 4)
                {
                    oakt = (d_WindowOverhang)oData;
                    // The 3D view is refreshed as the selection moves through overhangs.
                    VisualizeOverhang(dc);
                }

                // Redrawn for every mode, after the matching preview field has been set.
                DrawConstruction();
            }
        }

        /// <summary>
        /// Edits the assigned object in place once AllowChanges agrees. When cocopy comes back
        /// true, the component first gets its own copy. Each dialog receives AfterEditedExtern as
        /// its callback, which carries the edit to every component that shares the object.
        /// </summary>
        private void button_Edit_Click(object? sender, EventArgs e)
        {
            bool cocopy;
            // Computed before CreateConstr_ifNull runs, because that call gives a missing shading
            // device or overhang a fresh IdentNr and the negative "nothing assigned" value would
            // be lost. Only the overhang dialog receives the flag.
            bool coForceDataChange = ((TypeForm == 4) && (dc.IdentNrOverhang!.Val < 0))
                    || ((TypeForm == 3) && (dc.IdentNrShadingProvision_!.Val < 0));

            // Makes sure the current mode's object exists, so AllowChanges and the dialogs below
            // get an object rather than null.
            CreateConstr_ifNull();
            if (TypeForm == 1)
            {
                // When AllowChanges returns false, nothing is copied or edited.
                if (Form_CheckIfObjectIsUsed.AllowChanges(dc, dc.Construction, out cocopy))
                {
                    // The copy is made before the edit dialog is built, so the dialog receives the
                    // component's new copy. Other components that shared the original keep it
                    // unchanged.
                    if (cocopy)
                        MakeNewCopy_();

                    Form_Edit_NameAndData? f;
                    // Only the assembly dialog receives the passive-house scope flag, as its first
                    // argument.
                    bool cohousing = SC_ProgData.Scope_PassiveHouse();

                    f = new Form_Edit_NameAndData(cohousing, dc.Construction!, dc.ListMonPos!, false, AfterEditedExtern, false);
                    f.ShowDialog();
                }
            }
            else if (TypeForm == 2)
            {
                if (Form_CheckIfObjectIsUsed.AllowChanges(dc, dc.WindowType, out cocopy))
                {
                    if (cocopy)
                        MakeNewCopy_();

                    var f = new Form_Edit_NameAndData(dc.WindowType!, false, AfterEditedExtern, 0);
                    f.ShowDialog();
                }
            }
            else if (TypeForm == 3)
            {
                if (Form_CheckIfObjectIsUsed.AllowChanges(dc, dc.SolarProtection, out cocopy))
                {
                    if (cocopy)
                        MakeNewCopy_();

                    // The shading dialog also receives dc.pVar and the component itself.
                    var f = new Form_Edit_NameAndData(dc.SolarProtection!, false, AfterEditedExtern, dc.pVar, dc);
                    f.ShowDialog();
                }
            }
            else if (TypeForm == 4)
            {
                // Overhangs of a non-visual component cannot be edited.
                if (!dc.Visual.Val)
                    return;

                // The return above means this check is reached only for a visual component.
                if (Form_CheckIfObjectIsUsed.AllowChanges(dc, dc.WindowOverhang!, out cocopy))
                {
                    if (cocopy)
                        MakeNewCopy_();

                    var f = new Form_Edit_NameAndData(dc.WindowOverhang!, false, AfterEditedExtern);
                    // Set before ShowDialog, so the flag is in place for the whole time the dialog
                    // is open.
                    f.forceDataChanged = coForceDataChange;
                    f.ShowDialog();
                }
            }
        }

        private void Form_ComponentAssembly_SizeChanged(object? sender, EventArgs e)
        {
            // The preview fills the rest of the form with a 10-pixel bottom margin. For example,
            // Height 674 and Top 333 give 331.
            output_Component1!.Height = Height - output_Component1.Top - 10;
        }

        private void output_Component1_DoubleClick(object? sender, EventArgs? e)
        {
            // Editing from the preview only works while the assigned table is active, since only
            // then is Edit enabled.
            if (button_Edit!.Enabled)
                button_Edit_Click(button_Edit!, null!);
        }

        private void editTable_Constr_onDoubleMouseClick(object? sender, MouseEventArgs e)
        {
            // buttonSelect_Click does not use its sender or arguments, so null is passed for both.
            buttonSelect_Click(null!, null!);
        }

        /// <summary>
        /// Handler of button_AssignDB. Modes 1 and 2 open the database after the copy-if-shared
        /// check. Modes 3 and 4 set the ident number to -1, which means none assigned.
        /// </summary>
        private void button1_Click(object? sender, EventArgs e)
        {
            bool cocopy;
            // Modes 1 and 2 make the object exist and be unshared before the database opens,
            // because ConstructionSelectedinDB loads the chosen record into that very object.
            // Without the copy step, a shared object would change for every component that uses
            // it.
            if (TypeForm == 1)
            {
                CreateConstr_ifNull();
                if (Form_CheckIfObjectIsUsed.AllowChanges(dc, dc.Construction, out cocopy))
                {
                    if (cocopy)
                        MakeNewCopy_();

                    // Mode 1 passes 1 and mode 2 passes 2. The chosen record comes back through
                    // ConstructionSelectedinDB.
                    SC_ProgData.start_DB_Universal(1, false, ConstructionSelectedinDB, Array.Empty<int>());
                }
            }
            else if (TypeForm == 2)
            {
                CreateConstr_ifNull();
                if (Form_CheckIfObjectIsUsed.AllowChanges(dc, dc.WindowType, out cocopy))
                {
                    if (cocopy)
                        MakeNewCopy_();

                    SC_ProgData.start_DB_Universal(2, false, ConstructionSelectedinDB, Array.Empty<int>());
                }
            }
            else if (TypeForm == 3)
            {
                // Uses the same -1 "none" value as setData. setListC then rebuilds the available
                // list for the new ident number, and Data_Changed reports the change.
                dc.IdentNrShadingProvision_!.Val = -1;
                setListC();
                SC_ProgData.Data_Changed(this, dc);
            }
            else if (TypeForm == 4)
            {
                if (!dc.Visual.Val)
                    return;

                dc.IdentNrOverhang!.Val = -1;
                setListC();
                // Only this component's overhang is rebuilt in the 3D view, because only its
                // reference changed.
                VisualizeOverhang(dc);
                SC_ProgData.Data_Changed(this, dc);
            }
        }

        /// <summary>
        /// Callback registered with start_DB_Universal in button1_Click. It receives the chosen
        /// database record number.
        /// </summary>
        private void ConstructionSelectedinDB(int IDNrConstr, double Thickness)
        {
            // Set before the check, so the flag is raised even when nothing was chosen.
            dc.coCreateNewListPartOrientation = true;

            // 0 means nothing was chosen, and the current assignment is left as it is.
            if (IDNrConstr != 0)
            {
                if (TypeForm == 1)
                {
                    ((List_Layer_InitialCondition)dc.ListLayersInitialCond!).Clear();

                    // The database number must be set first, because ReadFromDB loads the record
                    // by that number.
                    dc.Construction!.IDNr_DB!.Val = IDNrConstr;
                    dc.Construction.ReadFromDB();

                    // AfterEditedExtern then carries the loaded data to every component that
                    // shares this IdentNr, redraws the preview and reports the change.
                    AfterEditedExtern();
                    cakt = dc.Construction;

                    // AfterEditedExtern has already reported a change; the assembly branch reports
                    // it once more here.
                    SC_ProgData.Data_Changed(editTable_Constr, dc);
                }
                else if (TypeForm == 2)
                {
                    dc.WindowType!.IDNr_DB!.Val = IDNrConstr;
                    dc.WindowType.ReadFromDB();
                    // The window type is checked right after it is loaded, before anything reads
                    // its values.
                    dc.WindowType.CheckData();

                    AfterEditedExtern();
                    wakt = dc.WindowType;
                }
            }
        }

        /// <summary>
        /// Runs after any external edit. It pushes the change to every component in every variant
        /// that references the same object by IdentNr, so shared assemblies and window types get
        /// their U values recalculated everywhere.
        /// </summary>
        private void AfterEditedExtern()
        {
            dc.coCreateNewListPartOrientation = true;
            editTable_Assigned!.Invalidate();

            if (TypeForm == 1)
            {
                // Read again from dc because MakeNewCopy_ or a database load may have changed
                // which object dc references.
                cakt = dc.Construction;

                foreach (d_Variant va in SC_ProgData.d.ListVariant!)
                {
                    foreach (d_Component co in va.Building!.ListComponent!)
                    {
                        if (co.is_Opaque())
                        {
                            // Matching is by IdentNr, not by reference. For example, two walls in
                            // different variants with IdentNrConstruction 7 both get try_Set_U
                            // when construction 7 is edited.
                            if (co.IdentNrConstruction!.Val == cakt!.IdentNr!.Val)
                                co.try_Set_U(false);
                        }
                    }
                }

                DrawConstruction();
                dc.pVar!.Building!.CalcAutomaticData();
                // Only modes 1 and 2 redraw the variant here, because only they change U values of
                // components.
                SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.Num_BaseDialogDefault_RedrawVariant);
            }
            else if (TypeForm == 2)
            {
                wakt = dc.WindowType;
                wakt!.CheckData();
                // dc is recomputed directly here, and again inside the loop when it matches as a
                // transparent component.
                dc.CalcActMeanGlassRevealDistance();

                foreach (d_Variant va in SC_ProgData.d.ListVariant!)
                {
                    foreach (d_Component co in va.Building!.ListComponent!)
                    {
                        if (co.is_Transparent())
                        {
                            // Only transparent components are compared. Opaque components are
                            // skipped even when their IdentNrWindowType matches.
                            if (co.IdentNrWindowType!.Val == wakt!.IdentNr!.Val)
                            {
                                co.try_Set_U(false);
                                co.CalcActMeanGlassRevealDistance();
                            }
                        }
                    }
                }

                DrawConstruction();
                SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.Num_BaseDialogDefault_RedrawVariant);
            }
            else if (TypeForm == 3)
            {
                sakt = dc.SolarProtection;
                // Shading devices are only checked and redrawn here. No other component is
                // touched.
                dc.SolarProtection!.CheckData_WUFI_();

                DrawConstruction();
            }
            else if (TypeForm == 4)
            {
                // Taken from dc, so the preview shows the object just edited, which may be a fresh
                // copy.
                oakt = dc.WindowOverhang;
                dc.WindowOverhang!.CheckData_WUFI_();
                // A null argument redraws every component that shares dc's overhang, because an
                // edited overhang changes the geometry of all its users.
                VisualizeOverhang(null!);

                DrawConstruction();
                // The polygon list is marked as changed before GeometryChanged, so the 3D view
                // rebuilds from the new overhang data.
                dc.pVar!.openGL!.ListPolygon!.coChanged = true;
                SC_ProgData.GeometryChanged();
            }

            // Invalidated again at the end, after the mode-specific steps may have changed the
            // name or value shown in the assigned row.
            editTable_Assigned.Invalidate();
            // Every mode ends with this report, with the available table as the source.
            SC_ProgData.Data_Changed(editTable_Constr, dc);
        }

        private void editTable_Constr_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col,
            object o, ref bool ReadOnly)
        {
            // The available list is never edited in place. Changes go through the Edit dialog on
            // the assigned object.
            ReadOnly = true;
        }

        /// <summary>
        /// Acts only in mode 1. The convert button is enabled only for a selected available
        /// assembly that is not already a frame construction.
        /// </summary>
        private void linkedCheckBox_FrameConstr_CheckedChanged(object? sender, EventArgs e)
        {
            if (TypeForm == 1)
            {
                // ActObject returns null when the available list is empty, which disables the
                // conversion.
                d_Construction? cdummy = (d_Construction?)editTable_Constr!.ActObject();

                if (cdummy == null)
                    button_ChangeToFrameConstr!.Enabled = false;
                else
                    button_ChangeToFrameConstr!.Enabled = !cdummy.IsFrameConstr!.Val;
                DrawConstruction();
            }
        }

        private void button_ChangeToFrameConstr_Click(object? sender, EventArgs? e)
        {
            if (TypeForm == 1)
            {
                // The ! relies on a selected assembly. The button starts disabled and is enabled
                // only by the checkbox handler, and only when ActObject returned an object.
                d_Construction cdummy = (d_Construction)editTable_Constr!.ActObject()!;
                // The layer data must pass Check_ErgData before the layers are turned into a frame
                // construction.
                if (cdummy.Check_ErgData(out _))
                {
                    // The flag is set before the frame is built from the layers.
                    cdummy.IsFrameConstr!.Val = true;
                    // Rebinding makes the checkbox show the new value.
                    linkedCheckBox_FrameConstr!.setData(cdummy.IsFrameConstr);
                    cdummy.ConstrFrame!.changeFrom_ConstrLayers(cdummy.ConstrLayers!);
                    DrawConstruction();
                }
                else
                    MessageBox.Show(SC_D.tr("Change is not possible (wrong data)."), SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Form_ComponentAssembly_FormClosing(object? sender, FormClosingEventArgs? e)
        {
        }

        /// <summary>
        /// Whether the object may be deleted is decided by SC_ProgData.CanDeleteObject, given the
        /// object and dc's IdentNr.
        /// </summary>
        private void editTable_Constr_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete)
        {
            // The candidate is stored so that the following delete callback removes exactly this
            // object.
            odel = oData;
            CanDelete = SC_ProgData.CanDeleteObject(oData, dc!.IdentNr!.Val);
        }

        /// <summary>
        /// Fills the single assigned row. With no object assigned, it shows a placeholder name and
        /// a blank value. Each mode uses its own pair of hint offsets from HintNrFirstFree, 20 and
        /// 21 for assemblies up to 26 and 27 for overhangs, passed through SC_D.BDD with the text.
        /// </summary>
        private void editTable_Assigned_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Called before any referenced object is read, so the objects match ident numbers that
            // may have just been set.
            dc.getConstructionWindowType_();

            if (TypeForm == 1)
            {
                if (dc.Construction != null)
                {
                    if (col == 1)
                        o = SC_D.BDD(dc.Construction.Name!.s, dc.HintNrFirstFree + 20);
                    else if (col == 2)
                        o = SC_D.BDD(dc.Construction.getThermalRes()!.sValue, dc.HintNrFirstFree + 21);
                }
                else
                {
                    // Unlike the filled branch, this else covers every column other than 1, not
                    // only column 2.
                    if (col == 1)
                        o = SC_D.BDD(SC_D.tr("Not defined"), dc.HintNrFirstFree + 20);
                    else
                        o = SC_D.BDD(" ", dc.HintNrFirstFree + 21);
                }
            }
            else if (TypeForm == 2)
            {
                if (dc.WindowType != null)
                {
                    if (col == 1)
                        o = SC_D.BDD(dc.WindowType.Name!.s, dc.HintNrFirstFree + 22);
                    else if (col == 2)
                        o = SC_D.BDD(dc.WindowType.getUobject()!.s, dc.HintNrFirstFree + 23);
                }
                else
                {
                    if (col == 1)
                        o = SC_D.BDD(SC_D.tr("Not defined"), dc.HintNrFirstFree + 22);
                    else
                        o = SC_D.BDD(" ", dc.HintNrFirstFree + 23);
                }
            }
            else if (TypeForm == 3)
            {
                if (dc.SolarProtection != null)
                {
                    if (col == 1)
                        o = SC_D.BDD(dc.SolarProtection.Name!.s, dc.HintNrFirstFree + 24);
                    else if (col == 2)
                        o = SC_D.BDD(dc.SolarProtection.MaxRedFactor!.s, dc.HintNrFirstFree + 25);
                }
                else
                {
                    // Shading devices and overhangs show the same "none" text that the constructor
                    // uses as the database button caption.
                    if (col == 1)
                        o = SC_D.BDD(SC_D.tr("No solar protection"), dc.HintNrFirstFree + 24);
                    else
                        o = SC_D.BDD(" ", dc.HintNrFirstFree + 25);
                }
            }
            else if (TypeForm == 4)
            {
                if (dc.WindowOverhang != null)
                {
                    if (col == 1)
                        o = SC_D.BDD(dc.WindowOverhang.Name!.s, dc.HintNrFirstFree + 26);
                    else if (col == 2)
                        o = SC_D.BDD(dc.WindowOverhang.Depth!.s, dc.HintNrFirstFree + 27);
                }
                else
                {
                    if (col == 1)
                        o = SC_D.BDD(SC_D.tr("No window overhang"), dc.HintNrFirstFree + 26);
                    else
                        o = SC_D.BDD(" ", dc.HintNrFirstFree + 27);
                }
            }
        }

        /// <summary>
        /// Fills the available list with every global object of the current kind except the one
        /// assigned to dc. It then re-enters the assigned table, which resets the buttons and the
        /// preview to the assignment.
        /// </summary>
        private void setListC()
        {
            // Cleared first, so calling setListC after each assignment never builds up duplicate
            // entries.
            ListC.Clear();

            if (TypeForm == 1)
            {
                foreach (d_Construction co in SC_ProgData.d.ListConstruction!)
                    ListC.Add(co);

                // The reference is read from the ident number just before Remove, so the object
                // excluded is the one that is assigned now.
                dc.getConstructionWindowType_();
                ListC.Remove(dc.Construction);
            }
            else if (TypeForm == 2)
            {
                foreach (d_WindowType wi in SC_ProgData.d.ListWindowType!)
                    ListC.Add(wi);

                dc.getConstructionWindowType_();
                ListC.Remove(dc.WindowType);
            }
            else if (TypeForm == 3)
            {
                foreach (d_SolarProtection sa in SC_ProgData.d.ListShadingProvision!)
                    ListC.Add(sa);

                dc.getConstructionWindowType_();
                ListC.Remove(dc.SolarProtection);
            }
            else if (TypeForm == 4)
            {
                foreach (d_WindowOverhang ov in SC_ProgData.d.ListWindowOverhang!)
                    ListC.Add(ov);

                dc.getConstructionWindowType_();
                ListC.Remove(dc.WindowOverhang);
            }

            editTable_Constr!.setData_cBasicArrayList(ListC!, 0, 0);
            // Puts the selection on the single assigned row before the Enter logic runs.
            editTable_Assigned!.RowClicked = 1;
            // Passing the assigned table as sender selects the assigned branch, which also sets
            // the preview and redraws.
            editTable_Assigned_Enter(editTable_Assigned, null);
        }

        /// <summary>
        /// Runs for both tables' Enter events and is also called directly from setListC and the New
        /// handler. It decides which table drives the preview and which buttons apply.
        /// </summary>
        private void editTable_Assigned_Enter(object? sender, EventArgs? e)
        {
            // Both tables share this Enter handler. Only editTable_Constr as the sender selects
            // the "available" branch; any other sender, including null, is treated as the assigned
            // table.
            if (sender == (object)editTable_Constr!)
            {
                // Only the active table keeps Always_SelectedRow set; the other one has it
                // cleared.
                editTable_Assigned!.Always_SelectedRow = false;
                editTable_Constr.Always_SelectedRow = true;

                if (TypeForm == 1)
                {
                    // ActObject may return null on an empty list, which leaves the preview empty.
                    cakt = (d_Construction?)editTable_Constr.ActObject();
                }
                else if (TypeForm == 2)
                {
                    wakt = (d_WindowType?)editTable_Constr.ActObject();
                }
                else if (TypeForm == 3)
                {
                    sakt = (d_SolarProtection?)editTable_Constr.ActObject();
                }
                else if (TypeForm == 4)
                {
                    oakt = (d_WindowOverhang?)editTable_Constr.ActObject();
                }

                // Assign needs at least one available entry. For overhangs it also needs the
                // component to be visual.
                buttonSelect!.Enabled = ListC.Count > 0;
                // Database and Edit act on the assigned object, so both are off while the
                // available table is active.
                button_AssignDB!.Enabled = false;
                button_Edit!.Enabled = false;

                if (TypeForm == 4)
                {
                    buttonSelect.Enabled = dc.Visual.Val;
                }
            }
            else
            {
                editTable_Assigned!.Always_SelectedRow = true;
                editTable_Constr!.Always_SelectedRow = false;

                // The assigned object is read from the ident number first, so the preview matches
                // what the assigned row shows.
                dc.getConstructionWindowType_();
                if (TypeForm == 1)
                {
                    cakt = dc.Construction;
                }
                else if (TypeForm == 2)
                {
                    wakt = dc.WindowType;
                }
                else if (TypeForm == 3)
                {
                    sakt = dc.SolarProtection;
                }
                else if (TypeForm == 4)
                {
                    oakt = dc.WindowOverhang;
                }

                buttonSelect!.Enabled = false;
                button_AssignDB!.Enabled = true;
                button_Edit!.Enabled = true;
            }

            editTable_Assigned.Invalidate();
            editTable_Constr.Invalidate();
            DrawConstruction();
            // Called after both tables are invalidated and the preview is redrawn, for either
            // branch.
            editTable_Constr.SetToolBox_();

            // Applied last, so a non-visual component disables all three buttons for overhangs
            // whichever table has focus.
            if ((TypeForm == 4) && !dc.Visual.Val)
            {
                buttonSelect.Enabled = false;
                button_AssignDB!.Enabled = false;
                button_Edit.Enabled = false;
            }
        }

        /// <summary>
        /// Focusing on Shown triggers the assigned-table Enter handler, giving the same start state
        /// that setData reaches.
        /// </summary>
        private void Form_ComponentAssembly_Shown(object? sender, EventArgs? e)
        {
            editTable_Assigned!.Focus();
        }

        /// <summary>
        /// Makes sure dc references an object before it is edited or loaded. A new object is added
        /// to the global list and its IdentNr is stored on the component.
        /// </summary>
        private void CreateConstr_ifNull()
        {
            // Resolved first, so an object that already exists for the ident number is not
            // replaced by a new one.
            dc.getConstructionWindowType_();

            if (TypeForm == 1)
            {
                if (dc.Construction == null)
                {
                    ((List_Layer_InitialCondition)dc.ListLayersInitialCond!).Clear();
                    dc.Construction = new d_Construction();
                    SC_ProgData.d.ListConstruction!.Add(dc.Construction);
                    // The new IdentNr replaces the old ident number. For example, a component with
                    // IdentNrConstruction -1 and no construction gets a new one, and the new
                    // IdentNr takes the place of the -1.
                    dc.IdentNrConstruction!.Val = dc.Construction.IdentNr!.Val;
                }
            }
            else if (TypeForm == 2)
            {
                if (dc.WindowType == null)
                {
                    dc.WindowType = new d_WindowType();
                    SC_ProgData.d.ListWindowType!.Add(dc.WindowType);
                    dc.IdentNrWindowType!.Val = dc.WindowType.IdentNr!.Val;
                }
            }
            else if (TypeForm == 3)
            {
                if (dc.SolarProtection == null)
                {
                    dc.SolarProtection = new d_SolarProtection();
                    SC_ProgData.d.ListShadingProvision!.Add(dc.SolarProtection);
                    dc.IdentNrShadingProvision_!.Val = dc.SolarProtection.IdentNr!.Val;
                }
            }
            else if (TypeForm == 4)
            {
                if (dc.WindowOverhang == null)
                {
                    dc.WindowOverhang = new d_WindowOverhang();
                    SC_ProgData.d.ListWindowOverhang!.Add(dc.WindowOverhang);
                    dc.IdentNrOverhang!.Val = dc.WindowOverhang.IdentNr!.Val;
                }
            }
        }

        /// <summary>
        /// Wired to both the New and Insert buttons. The table's new object must also be registered
        /// in the global list, or later lookups by IdentNr cannot find it.
        /// </summary>
        private void editTable_Constr_OnAfterButtonNewClicked(int indexData, object oData)
        {
            // The object is added to the list that matches the current mode.
            if (TypeForm == 1)
                SC_ProgData.d.ListConstruction!.Add(oData);
            else if (TypeForm == 2)
                SC_ProgData.d.ListWindowType!.Add(oData);
            else if (TypeForm == 3)
                SC_ProgData.d.ListShadingProvision!.Add(oData);
            else if (TypeForm == 4)
                SC_ProgData.d.ListWindowOverhang!.Add(oData);

            // Entering the available table makes the new object the previewed one.
            editTable_Assigned_Enter(editTable_Constr, null!);
        }

        /// <summary>
        /// Removes odel, stored by OnCanDeleteObject, from the list of the current mode.
        /// </summary>
        private void editTable_Constr_OnAfterButtonDeleteClicked(int indexData, object oData)
        {
            if (TypeForm == 1)
            {
                SC_ProgData.d.ListConstruction!.Remove(odel!);
            }
            else if (TypeForm == 2)
            {
                SC_ProgData.d.ListWindowType!.Remove(odel!);
            }
            else if (TypeForm == 3)
            {
                SC_ProgData.d.ListShadingProvision!.Remove(odel!);
            }
            else if (TypeForm == 4)
            {
                SC_ProgData.d.ListWindowOverhang!.Remove(odel!);
            }
            // Reset so a later delete cannot reuse an earlier candidate.
            odel = null;
        }

        /// <summary>
        /// Assigns the selected available object to dc by copying its IdentNr, then rebuilds the
        /// lists so the object moves to the assigned row. Each mode that assigns something ends
        /// with Data_Changed.
        /// </summary>
        private void buttonSelect_Click(object? sender, EventArgs? e)
        {
            d_WindowOverhang ov;
            d_SolarProtection sa;

            if (TypeForm == 1)
            {
                d_Construction? cdummy = (d_Construction?)editTable_Constr!.ActObject();
                if (cdummy != null)
                {
                    dc.coCreateNewListPartOrientation = true;
                    dc.IdentNrConstruction!.Val = cdummy.IdentNr!.Val;
                    // setListC runs before Focus, so the assigned table already holds the new
                    // object when its Enter handler runs.
                    setListC();
                    editTable_Assigned!.Focus();
                    // Runs for dc's own building right after the assembly changes, before the
                    // initial conditions are handled.
                    dc.pVar!.Building!.CalcAutomaticData();
                    // When KindInitialCond is 1, the initial conditions are rebuilt from the newly
                    // assigned assembly and then recalculated. CalcAutomaticData runs first.
                    if (dc.KindInitialCond!.Val == 1)
                    {
                        dc.Construction!.setInitialConditions(dc.KindInitialCond.Val, false, dc.InitialRH, dc.ListLayersInitialCond);
                        SC_ProgData.ActForm!.DoDefault(Num_BaseDialogDefault.Num_BaseDialogDefault_CalcInitialValues);
                    }

                    // The U value is refreshed after any rebuild of the initial conditions.
                    dc.try_Set_U(false);
                    SC_ProgData.Data_Changed(this, dc);
                }
            }
            else if (TypeForm == 2)
            {
                d_WindowType? wdummy = (d_WindowType?)editTable_Constr!.ActObject();
                if (wdummy != null)
                {
                    dc.coCreateNewListPartOrientation = true;
                    dc.IdentNrWindowType!.Val = wdummy.IdentNr!.Val;
                    setListC();
                    editTable_Assigned!.Focus();
                    dc.try_Set_U(false);
                    SC_ProgData.Data_Changed(this, dc);
                }
            }
            else if (TypeForm == 3)
            {
                // A null cast is allowed here, and the null check covers an empty list.
                sa = (d_SolarProtection)editTable_Constr!.ActObject()!;
                if (sa != null)
                {
                    // Shading devices need nothing beyond the list rebuild, the focus change and
                    // the change report.
                    dc.IdentNrShadingProvision_!.Val = sa.IdentNr!.Val;
                    setListC();
                    editTable_Assigned!.Focus();
                    SC_ProgData.Data_Changed(this, dc);
                }
            }
            else if (TypeForm == 4)
            {
                if (!dc.Visual.Val)
                    return;
                ov = (d_WindowOverhang)editTable_Constr!.ActObject()!;
                if (ov != null)
                {
                    // The polygon list is flagged before the overhang reassignment, so the
                    // following redraw picks up the new geometry.
                    dc.pVar!.openGL!.ListPolygon!.coChanged = true;
                    SC_ProgData.GeometryChanged();
                    dc.IdentNrOverhang!.Val = ov.IdentNr!.Val;
                    setListC();
                    // After the ident number is set, only this component's overhang is rebuilt in
                    // the 3D view.
                    VisualizeOverhang(dc);
                    editTable_Assigned!.Focus();
                    SC_ProgData.Data_Changed(this, dc);
                }
            }
        }

        /// <summary>
        /// A null argument refreshes every component in all variants whose overhang IdentNr equals
        /// dc's. Otherwise only the given component is refreshed.
        /// </summary>
        private void VisualizeOverhang(d_Component component)
        {
            if (component == null)
            {
                foreach (d_Variant d in SC_ProgData.d.ListVariant!)
                {
                    foreach (d_Component cc in d.Building!.ListComponent!)
                    {
                        // Even with a null argument, dc supplies the IdentNr to match, so dc must
                        // already be set.
                        if (cc.IdentNrOverhang!.Val == dc.IdentNrOverhang!.Val)
                            cc.VisualizeWindowOverhang();
                    }
                }
            }
            else
                component.VisualizeWindowOverhang();

            // Runs in both cases, after the overhang objects have been rebuilt.
            SC_ProgData.formOGL!.Refresh();
            SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.Num_BaseDialogDefault_DrawView);
        }

        /// <summary>
        /// Double-clicking the assigned row behaves like double-clicking the preview, so it opens
        /// Edit only while Edit is enabled.
        /// </summary>
        private void editTable_Assigned_onDoubleMouseClick(int indexData, object oData, int col)
        {
            output_Component1_DoubleClick(null, null);
        }

        /// <summary>
        /// Clones the assigned object as "Copy of &lt;name&gt;", registers the clone globally and
        /// points only dc at it. setListC then rebuilds the lists so the clone shows as assigned.
        /// </summary>
        private void MakeNewCopy_()
        {
            // Resolved first, so the copy starts from the object that is assigned now.
            dc.getConstructionWindowType_();
            if (TypeForm == 1)
            {
                d_Construction cnew = new d_Construction();
                // Assign copies the data into the new object, and the name is set afterwards so
                // the copy gets its own name. For example, a window type named Triple becomes
                // SC_D.tr("Copy of") followed by " Triple".
                cnew.Assign(dc.Construction!);
                cnew.Name!.s = SC_D.tr("Copy of") + " " + dc.Construction!.Name!.s;
                // Each kind runs its own check after copying: setErgData for assemblies, CheckData
                // for window types and CheckData_WUFI_ for the other two.
                cnew.setErgData();
                SC_ProgData.d.ListConstruction!.Add(cnew);
                // Only dc moves to the copy. Other components keep the IdentNr of the original and
                // so keep the original.
                dc.IdentNrConstruction!.Val = cnew.IdentNr!.Val;
                setListC();
            }
            else if (TypeForm == 2)
            {
                d_WindowType wnew = new d_WindowType();
                wnew.Assign(dc.WindowType!);
                wnew.Name!.s = SC_D.tr("Copy of") + " " + dc.WindowType!.Name!.s;
                wnew.CheckData();
                SC_ProgData.d.ListWindowType!.Add(wnew);
                dc.IdentNrWindowType!.Val = wnew.IdentNr!.Val;
                setListC();
            }
            else if (TypeForm == 3)
            {
                d_SolarProtection snew = new d_SolarProtection();
                snew.Assign(dc.SolarProtection!);
                snew.Name!.s = SC_D.tr("Copy of") + " " + dc.SolarProtection!.Name!.s;
                snew.CheckData_WUFI_();
                SC_ProgData.d.ListShadingProvision!.Add(snew);
                dc.IdentNrShadingProvision_!.Val = snew.IdentNr!.Val;
                setListC();
            }
            else if (TypeForm == 4)
            {
                d_WindowOverhang ovnew = new d_WindowOverhang();
                ovnew.Assign(dc.WindowOverhang!);
                ovnew.Name!.s = SC_D.tr("Copy of") + " " + dc.WindowOverhang!.Name!.s;
                ovnew.CheckData_WUFI_();
                SC_ProgData.d.ListWindowOverhang!.Add(ovnew);
                dc.IdentNrOverhang!.Val = ovnew.IdentNr!.Val;
                setListC();
            }
        }

        /// <summary>
        /// Both tables use the same hint rule for column 2. The window-type hint applies only when
        /// the mode was chosen automatically (TypeFormZ 0).
        /// </summary>
        private void editTable_Assigned_OnGetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr)
        {
            if (col == 2)
            {
                // Column 2 gets a hint only for an automatically chosen window type, a shading
                // device or an overhang.
                if (TypeFormZ == 0 && TypeForm == 2)
                    HintNr = 246;
                else if (TypeForm == 3)
                    HintNr = 60;
                else if (TypeForm == 4)
                    HintNr = 62;
            }
        }

        /// <summary>
        /// Same rule as for the assigned table, so both value columns show the same hint.
        /// </summary>
        private void editTable_Constr_OnGetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr)
        {
            if (col == 2)
            {
                if (TypeFormZ == 0 && TypeForm == 2)
                    HintNr = 246;
                else if (TypeForm == 3)
                    HintNr = 60;
                else if (TypeForm == 4)
                    HintNr = 62;
            }
        }

        /// <summary>
        /// Skipped in DIN 4108-2 scope. Each entry holds the component (dc when o is null), its
        /// ident-number field and a label such as "Assigned assembly: Wall A".
        /// </summary>
        public override void getObjectsCopyFromTo(object o)
        {
            if (!SC_ProgData.Scope_DIN4108_2())
            {
                // o may name another component. When o is null, the form's own component is used.
                d_Component? cdummy = dc;
                if (o != null)
                    cdummy = (d_Component)o;

                // Each entry stores the ident-number object itself, not its Val. The label prefix
                // stays in English, and AssignedEl appends the name.
                if (TypeForm == 1)
                    Form_BaseIntDialog.listObjectsAssignData.add(new object[] { cdummy!, cdummy!.IdentNrConstruction!, "Assigned assembly" + AssignedEl(cdummy!.Construction!) });
                else if (TypeForm == 2)
                    Form_BaseIntDialog.listObjectsAssignData.add(new object[] { cdummy!, cdummy!.IdentNrWindowType!, "Assigned window type" + AssignedEl(cdummy!.WindowType!) });
                else if (TypeForm == 3)
                    Form_BaseIntDialog.listObjectsAssignData.add(new object[] { cdummy!, cdummy!.IdentNrShadingProvision_!, "Assigned shading device" + AssignedEl(cdummy!.SolarProtection!) });
                else if (TypeForm == 4)
                    Form_BaseIntDialog.listObjectsAssignData.add(new object[] { cdummy!, cdummy!.IdentNrOverhang!, "Assigned window overhang" + AssignedEl(cdummy.WindowOverhang!) });
            }
        }

        /// <summary>
        /// Returns " (not assigned)" for null or an unknown type. Otherwise it returns ": "
        /// followed by the name.
        /// </summary>
        private string AssignedEl(object o)
        {
            String_N? s = null;

            if (o != null)
            {
                if (o is d_Construction)
                    s = ((d_Construction)o).Name;
                else if (o is d_WindowType)
                    s = ((d_WindowType)o).Name;
                else if (o is d_SolarProtection)
                    s = ((d_SolarProtection)o).Name;
                else if (o is d_WindowOverhang)
                    s = ((d_WindowOverhang)o).Name;
            }

            // A known type whose Name is null also gives " (not assigned)".
            if (s == null)
                return " (not assigned)";
            else
                return ": " + s.s;
        }

        /// <summary>
        /// Reselecting the tab re-runs the propagation for assemblies. A window type is redrawn
        /// only when it has a detailed frame and the component has vents. Modes 3 and 4 do nothing.
        /// </summary>
        public override void YourTabSelected()
        {
            // Each reselection also sends a data change, through the final call in
            // AfterEditedExtern.
            if (TypeForm == 1)
            {
                if (dc.Construction != null)
                    AfterEditedExtern();
            }
            else if (TypeForm == 2)
            {
                // wakt is null until setData or a table event has set it, so the redraw is skipped
                // before then.
                if (wakt != null && dc != null)
                {
                    if (wakt.GlazingFrameDetailed!.Val && dc.List_WindowFillingVent!.Count > 0)
                        DrawConstruction();
                }
            }
        }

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.output_Component1 = new RS_Output.Output_Component();
            this.button_Edit = new System.Windows.Forms.Button();
            this.button_AssignDB = new System.Windows.Forms.Button();
            this.linkedCheckBox_FrameConstr = new LinkedCheckBox();
            this.button_ChangeToFrameConstr = new System.Windows.Forms.Button();
            this.editTable_Constr = new MelmeLio.EditTable();
            this.editTable_Assigned = new MelmeLio.EditTable();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // output_Component1
            //
            this.output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.output_Component1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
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
            this.output_Component1.Left_Margin_Cm = 0.1;
            this.output_Component1.Location = new System.Drawing.Point(10, 333);
            this.output_Component1.Name = "output_Component1";
            this.output_Component1.Pagination_Available = false;
            this.output_Component1.Paper_Width_Cm = 17.3;
            this.output_Component1.Parent_Bkg_Color = false;
            this.output_Component1.Size = new System.Drawing.Size(747, 328);
            this.output_Component1.TabIndex = 15;
            this.output_Component1.ToolStrip = false;
            this.output_Component1.Top_Margin_Cm = 0.1;
            this.output_Component1.VertScrollBar = true;
            this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
            this.output_Component1.DoubleClick += new System.EventHandler(this.output_Component1_DoubleClick);
            //
            // button_Edit
            //
            this.button_Edit.Location = new System.Drawing.Point(657, 28);
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.Size = new System.Drawing.Size(89, 40);
            this.button_Edit.TabIndex = 14;
            this.button_Edit.Text = "Edit";
            this.button_Edit.UseVisualStyleBackColor = true;
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            //
            // button_AssignDB
            //
            this.button_AssignDB.Location = new System.Drawing.Point(525, 27);
            this.button_AssignDB.Name = "button_AssignDB";
            this.button_AssignDB.Size = new System.Drawing.Size(110, 40);
            this.button_AssignDB.TabIndex = 13;
            this.button_AssignDB.Text = "Select from database";
            this.button_AssignDB.UseVisualStyleBackColor = true;
            this.button_AssignDB.Click += new System.EventHandler(this.button1_Click);
            //
            // linkedCheckBox_FrameConstr
            //
            this.linkedCheckBox_FrameConstr.AutoSize = true;
            this.linkedCheckBox_FrameConstr.Location = new System.Drawing.Point(18, 308);
            this.linkedCheckBox_FrameConstr.Name = "linkedCheckBox_FrameConstr";
            this.linkedCheckBox_FrameConstr.Notify_Changes = false;
            this.linkedCheckBox_FrameConstr.Set_Text = false;
            this.linkedCheckBox_FrameConstr.Size = new System.Drawing.Size(131, 19);
            this.linkedCheckBox_FrameConstr.TabIndex = 16;
            this.linkedCheckBox_FrameConstr.Text = "Frame construction";
            this.linkedCheckBox_FrameConstr.UseVisualStyleBackColor = true;
            this.linkedCheckBox_FrameConstr.Visible = false;
            this.linkedCheckBox_FrameConstr.CheckedChanged += new System.EventHandler(this.linkedCheckBox_FrameConstr_CheckedChanged);
            //
            // button_ChangeToFrameConstr
            //
            this.button_ChangeToFrameConstr.Enabled = false;
            this.button_ChangeToFrameConstr.Location = new System.Drawing.Point(178, 304);
            this.button_ChangeToFrameConstr.Name = "button_ChangeToFrameConstr";
            this.button_ChangeToFrameConstr.Size = new System.Drawing.Size(217, 27);
            this.button_ChangeToFrameConstr.TabIndex = 17;
            this.button_ChangeToFrameConstr.Text = "Change to frame construction";
            this.button_ChangeToFrameConstr.UseVisualStyleBackColor = true;
            this.button_ChangeToFrameConstr.Visible = false;
            this.button_ChangeToFrameConstr.Click += new System.EventHandler(this.button_ChangeToFrameConstr_Click);
            //
            // editTable_Constr
            //
            this.editTable_Constr.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Constr.AdjustHeightToCount = false;
            this.editTable_Constr.Always_SelectedRow = true;
            this.editTable_Constr.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Constr.Button_Copy = true;
            this.editTable_Constr.Button_Delete = true;
            this.editTable_Constr.Button_Insert = true;
            this.editTable_Constr.Button_New = true;
            this.editTable_Constr.Caption = "Available assemblies";
            this.editTable_Constr.Column_Titles = new string[] {
        "Assembly name",
        "xx",
        " "};
            this.editTable_Constr.Column_Width = new int[] {
        400,
        100,
        120};
            this.editTable_Constr.ComboBox_toolStrip = true;
            this.editTable_Constr.Count_Columns = 2;
            this.editTable_Constr.Count_Rows = 8;
            this.editTable_Constr.FirstColumn_Numbers = false;
            this.editTable_Constr.Fit_CountRows_ToHeight = false;
            this.editTable_Constr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Constr.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Constr.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Constr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Constr.Height_Heading = 0;
            this.editTable_Constr.Label_toolStrip = true;
            this.editTable_Constr.Location = new System.Drawing.Point(10, 83);
            this.editTable_Constr.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Constr.MaxLength_EditString = 100;
            this.editTable_Constr.Name = "editTable_Constr";
            this.editTable_Constr.Notify_Changes = false;
            this.editTable_Constr.ScrollBar_Always = false;
            this.editTable_Constr.Size = new System.Drawing.Size(624, 219);
            this.editTable_Constr.TabIndex = 12;
            this.editTable_Constr.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Constr.Tool_Strip = true;
            this.editTable_Constr.Translate_Caption = false;
            this.editTable_Constr.Translate_ColumnTitles = false;
            this.editTable_Constr.Width_Design = 624;
            this.editTable_Constr.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Constr_OnGetInfoCell_Object);
            this.editTable_Constr.OnGetInfoCell_HintNr += new MelmeLio.EditTable.GetInfoCell_HintNr(this.editTable_Constr_OnGetInfoCell_HintNr);
            this.editTable_Constr.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Constr_OnGetInfoCell_ReadOnly);
            this.editTable_Constr.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Constr_OnAfterButtonNewClicked);
            this.editTable_Constr.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_Constr_OnAfterButtonNewClicked);
            this.editTable_Constr.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Constr_OnAfterButtonDeleteClicked);
            this.editTable_Constr.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_Constr_OnChangeObjectSelected);
            this.editTable_Constr.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(this.editTable_Constr_OnCanDeleteObject);
            this.editTable_Constr.Enter += new System.EventHandler(this.editTable_Assigned_Enter);
            this.editTable_Constr.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.editTable_Constr_onDoubleMouseClick);
            //
            // editTable_Assigned
            //
            this.editTable_Assigned.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Assigned.AdjustHeightToCount = false;
            this.editTable_Assigned.Always_SelectedRow = false;
            this.editTable_Assigned.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Assigned.Button_Copy = false;
            this.editTable_Assigned.Button_Delete = false;
            this.editTable_Assigned.Button_Insert = false;
            this.editTable_Assigned.Button_New = false;
            this.editTable_Assigned.Caption = "Assigned assembly";
            this.editTable_Assigned.Column_Titles = new string[] {
        "Name",
        "xx",
        " "};
            this.editTable_Assigned.Column_Width = new int[] {
        400,
        100,
        120};
            this.editTable_Assigned.ComboBox_toolStrip = false;
            this.editTable_Assigned.Count_Columns = 2;
            this.editTable_Assigned.Count_Rows = 1;
            this.editTable_Assigned.FirstColumn_Numbers = false;
            this.editTable_Assigned.Fit_CountRows_ToHeight = false;
            this.editTable_Assigned.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Assigned.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Assigned.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Assigned.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Assigned.Height_Heading = 20;
            this.editTable_Assigned.Label_toolStrip = false;
            this.editTable_Assigned.Location = new System.Drawing.Point(10, 7);
            this.editTable_Assigned.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Assigned.MaxLength_EditString = 100;
            this.editTable_Assigned.Name = "editTable_Assigned";
            this.editTable_Assigned.Notify_Changes = false;
            this.editTable_Assigned.ScrollBar_Always = false;
            this.editTable_Assigned.Size = new System.Drawing.Size(503, 71);
            this.editTable_Assigned.TabIndex = 1;
            this.editTable_Assigned.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Assigned.Tool_Strip = false;
            this.editTable_Assigned.Translate_Caption = false;
            this.editTable_Assigned.Translate_ColumnTitles = false;
            this.editTable_Assigned.Width_Design = 503;
            this.editTable_Assigned.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Assigned_OnGetInfoCell_Object);
            this.editTable_Assigned.OnGetInfoCell_HintNr += new MelmeLio.EditTable.GetInfoCell_HintNr(this.editTable_Assigned_OnGetInfoCell_HintNr);
            this.editTable_Assigned.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_Assigned_onDoubleMouseClick);
            this.editTable_Assigned.Enter += new System.EventHandler(this.editTable_Assigned_Enter);
            //
            // buttonSelect
            //
            this.buttonSelect.Location = new System.Drawing.Point(657, 160);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(89, 40);
            this.buttonSelect.TabIndex = 18;
            this.buttonSelect.Text = "Assign";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            //
            // Form_ComponentAssembly
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(778, 674);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.editTable_Assigned);
            this.Controls.Add(this.button_ChangeToFrameConstr);
            this.Controls.Add(this.linkedCheckBox_FrameConstr);
            this.Controls.Add(this.button_AssignDB);
            this.Controls.Add(this.output_Component1);
            this.Controls.Add(this.button_Edit);
            this.Controls.Add(this.editTable_Constr);
            this.Name = "Form_ComponentAssembly";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ComponentAssembly_FormClosing);
            this.Shown += new System.EventHandler(this.Form_ComponentAssembly_Shown);
            this.SizeChanged += new System.EventHandler(this.Form_ComponentAssembly_SizeChanged);
            this.Controls.SetChildIndex(this.editTable_Constr, 0);
            this.Controls.SetChildIndex(this.button_Edit, 0);
            this.Controls.SetChildIndex(this.output_Component1, 0);
            this.Controls.SetChildIndex(this.button_AssignDB, 0);
            this.Controls.SetChildIndex(this.linkedCheckBox_FrameConstr, 0);
            this.Controls.SetChildIndex(this.button_ChangeToFrameConstr, 0);
            this.Controls.SetChildIndex(this.editTable_Assigned, 0);
            this.Controls.SetChildIndex(this.buttonSelect, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
