/*
 * Shows and edits the foundation interfaces of the first building part of a variant, along with
 * the ground temperatures calculated for them. setData picks that building part, makes sure it has
 * at least one interface and binds the interface list to the top table. Choosing a row makes that
 * interface current (FIact) and binds both combo boxes to it. setAccordingFloorType then fills the
 * parameter tables from FIact's shared objects_ buffer and moves the group box and the temperature
 * table to fit. Calculator buttons reload the table after they run. TableGT shows values from
 * phpp_case only while SC_ProgData.OKcalc is set.
 */
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;




namespace Building_3D {
    
    public class FormPH_BootomSlab : Form_BaseIntDialog {
        private Universal_TreeNode utn;
        
        /// <summary>
        /// The interface selected in editTable_BottomSlabs; the parameter tables, their buttons,
        /// the combo boxes and TableGT all read from it, so it must be replaced before any of them
        /// is refreshed.
        /// </summary>
        private dPH_FoundationInterface FIact;
        
        private EditTable editTableData;
        
        /// <summary>
        /// Rows of editTableData in display order, refilled by setObjects each time the layout is
        /// rebuilt; cvd reads it by table row.
        /// </summary>
        private ArrayList objects1 = new ArrayList();
        
        /// <summary>
        /// Starts at 1 so that captions and TableGT have a valid number before the first selection
        /// is made.
        /// </summary>
        private int nrRow = 1;
        
        private EditTable editTable_PHParams;
        
        /// <summary>
        /// Calculated case of the building part, taken in setData; TableGT shows numbers only while
        /// it is not null.
        /// </summary>
        private passive.c_passive phpp_case = null;
        
        private LinkedComboBox linkedComboBox1;
        
        private LinkedComboBox linkedComboBox2;
        
        private GroupBox groupBox1;
        
        private Label label1;
        
        private Label label2;
        
        private EditTable editTable_BottomSlabs;
        
        private EditTable TableGT;
        
        private IContainer components = null;
        
        /// <summary>
        /// The captions are set after InitializeComponent because the designer assigns fixed
        /// captions, which would otherwise replace these.
        /// </summary>
        public FormPH_BootomSlab() {
            this.InitializeComponent();
            this.Translate();
            this.HelpID = 1414;
            this.editTable_BottomSlabs.Caption = SC_D.tr("Foundation interfaces");
            // The caption is the translated title followed by the temperature unit of the current
            // unit system.
            this.TableGT.Caption = ((string)(SC_D.tr("Ground temperatures") + " "));
            this.TableGT.Caption = ((string)(this.TableGT.Caption + SC_D.sUnit(UNITid.Un_Temp, true)));
        }
        
        /// <summary>
        /// Only the first building part in ListBuildingTypePH is edited; the list must hold at
        /// least one entry, or the ArrayList index throws.
        /// </summary>
        public override void setData(object o) {
            this.utn = ((Universal_TreeNode)(o));
            d_Variant a = this.utn.pVar;
            dBuildingPart_PH b = ((dBuildingPart_PH)(((ArrayList)(a.PH_Variant.ListBuildingTypePH))[0]));
            base.set_Data(o, b);
            // An empty list gets one interface, so FIact and the interface table always have a row
            // to show.
            if ((((ArrayList)(b.ListFoundationInterface)).Count == 0)) {
                b.ListFoundationInterface.Add();
            }
            this.phpp_case = b.phpp_case;
            // FIact is set to the first interface so that Check_Correct_Names can run before
            // binding; setAccording_editTable_BottomSlabs then replaces it with the table's
            // current row.
            this.FIact = ((dPH_FoundationInterface)(((ArrayList)(b.ListFoundationInterface))[0]));
            this.FIact.Check_Correct_Names();
            this.editTable_BottomSlabs.setData_cBasicArrayList(((C_BasicArrayList)(b.ListFoundationInterface)), 1, 3);
            this.setAccording_editTable_BottomSlabs();
        }
        
        /// <summary>
        /// FIact.getObjects fills the shared FIact.objects_ buffer. The rows are copied into list
        /// and the buffer is then cleared, so objects_ is empty again before the next getObjects
        /// call.
        /// </summary>
        private void setObjects(Num_GetObjects nn, ArrayList list) {
            list.Clear();
            // the slab parameters' rows (setAccordingFloorType) may still be in the buffer
            this.FIact.objects_.Clear();
            this.FIact.getObjects(nn);
            foreach (object b in this.FIact.objects_) {
                list.Add(b);
            }
            this.FIact.objects_.Clear();
        }
        
        private VariantData_NV cvd(int row) {
            // Table rows are 1-based and objects1 is 0-based.
            VariantData_NV a = ((VariantData_NV)(this.objects1[(row - 1)]));
            return a;
        }
        
        /// <summary>
        /// Column 1 shows the name with its unit, column 2 the setting (CI), and column 3 the
        /// variant object itself, which the table edits as the value.
        /// </summary>
        private void editTableData_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o) {
            VariantData_NV a = this.cvd(row);
            if ((col == 1)) {
                o = SC_D.Name_Unit(a);
            }
            else {
                if ((col == 2)) {
                    o = a.CI;
                }
                else {
                    if ((col == 3)) {
                        o = a;
                    }
                }
            }
        }
        
        private void editTableData_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly) {
            VariantData_NV a = this.cvd(row);
            // Column 1 is always read-only. Column 3 can be edited only while the row's setting
            // (CI) has the value 6.
            ReadOnly = ((col == 1) 
                        || (((col == 3) 
                        && (a.CI.Val != 6))));
        }
        
        /// <summary>
        /// This lays out the group box for the current floor slab type. Type 5 shows only the
        /// extra-parameter table, in the slot of editTableData. Types above zero show both tables
        /// stacked. Zero or less hides both and leaves the group box and TableGT where they were.
        /// </summary>
        private void setAccordingFloorType() {
            // Holds the lowest visible table, which sets the group box height; it stays null when
            // both tables are hidden.
            EditTable a = null;
            this.FIact.Check_Correct_Names();
            if ((this.FIact.FloorSlabType.Val == 5)) {
                this.editTableData.Visible = false;
                // The buffer is cleared first so that only the slab-interface parameters are
                // passed to the table.
                this.FIact.objects_.Clear();
                this.FIact.getObjects(Num_GetObjects.PH_ParamsOfSlabInterface);
                this.editTable_PHParams.setData_ArraycBasic_AddFirstColumn(this.FIact.objects_.ToArray(), 1);
                // The extra table takes the place of the hidden editTableData, directly under the
                // combo boxes.
                this.editTable_PHParams.Top = this.editTableData.Top;
                this.editTable_PHParams.Visible = true;
                a = this.editTable_PHParams;
            }
            else {
                if ((this.FIact.FloorSlabType.Val > 0)) {
                    this.setObjects(Num_GetObjects.LinesOfSlabInterface, this.objects1);
                    this.editTableData.Count_Rows = this.objects1.Count;
                    this.editTableData.Visible = true;
                    a = this.editTableData;
                    // The height is fitted to the actual row count. For example, a 33-pixel top, 4
                    // rows of 20 pixels and a 2-pixel margin give 33 + 80 + 2 = 115.
                    this.editTableData.Height = (this.editTableData.TopRows 
                                + (this.editTableData.HeightRows 
                                    * this.editTableData.Count_Rows) + 2);
                    this.editTableData.Invalidate();
                    // The extra table goes 3 pixels below the fitted data table and lines up with
                    // its left edge.
                    this.editTable_PHParams.Top = (this.editTableData.Top + this.editTableData.Height + 3);
                    this.editTable_PHParams.Left = this.editTableData.Left;
                    // setObjects has just emptied the buffer, so it now holds only these
                    // parameters.
                    this.FIact.getObjects(Num_GetObjects.PH_ParamsOfSlabInterface);
                    // When the type has no extra parameters, that table is hidden and the data
                    // table stays the lowest one for sizing.
                    if ((this.FIact.objects_.Count > 0)) {
                        this.editTable_PHParams.setData_ArraycBasic_AddFirstColumn(this.FIact.objects_.ToArray(), 1);
                        this.editTable_PHParams.Visible = true;
                        a = this.editTable_PHParams;
                    }
                    else {
                        this.editTable_PHParams.Visible = false;
                    }
                }
                else {
                    this.editTableData.Visible = false;
                    this.editTable_PHParams.Visible = false;
                }
            }
            if ((a != null)) {
                // The group box ends 5 pixels below the lowest visible table, and TableGT follows
                // 5 pixels below the box.
                this.groupBox1.Height = (a.Top + ((a.Height + 5)));
                // For example, a table with Top 305 and Height 191 gives a box height of 501, and
                // with the box at 115 TableGT moves to 115 + 501 + 5 = 621.
                this.TableGT.Top = (this.groupBox1.Top + ((this.groupBox1.Height + 5)));
            }
        }
        
        private void editTableData_onDataChanged(int indexData, object oData, int col) {
            // A change in the first data line can change the floor type and its row set, so the
            // whole layout is rebuilt. A change of setting in another line only needs a repaint,
            // because column 3's read-only state depends on it.
            if ((indexData == 0)) {
                this.setAccordingFloorType();
                this.editTableData.Refresh();
                // Focus goes back to the data table because rebuilding the layout can hide or move
                // tables around it.
                this.editTableData.Focus();
            }
            else {
                if ((col == 2)) {
                    this.editTableData.Refresh();
                }
            }
        }
        
        private void linkedComboBox2_SelectedIndexChanged(object sender, EventArgs e) {
            this.setAccordingFloorType();
        }
        
        /// <summary>
        /// linkedComboBox1 is bound to FloorSlabTypeSetting, so this runs whenever the user changes
        /// that setting.
        /// </summary>
        private void linkedComboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            // The floor slab type can be chosen only while the type setting has the value 6.
            this.linkedComboBox2.Enabled = (this.FIact.FloorSlabTypeSetting.Val == 6);
        }
        
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault) {
            // Only the temperature table is repainted here.
            this.TableGT.Invalidate();
        }
        
        /// <summary>
        /// The row's data index selects the calculator, so rows without calculator data never get a
        /// button.
        /// </summary>
        private void editTableData_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption) {
            RS_Calculator.d_Calculator dc;
            object oInf;
            this.FIact.CalculatorInfo(indexData, out dc, out oInf);
            // A calculator button appears only in column 3, and only when CalculatorInfo returns
            // both a calculator and its input.
            ButtonAction = ((col == 3) 
                        && ((dc != null) 
                        && (oInf != null)));
        }
        
        private void editTableData_OnButtonClicked(int indexData, object oData, int row, int col, object o) {
            RS_Calculator.d_Calculator dc;
            object oInf;
            this.FIact.CalculatorInfo(indexData, out dc, out oInf);
            if (((dc != null) 
                        && (oInf != null))) {
                // The calculator calls back after executing so that the edited values are reloaded
                // into the table.
                dc.Execute(oInf, new Procedure_NoParams(this.actualizeAfterClaculator));
            }
        }
        
        /// <summary>
        /// Passed to the calculator as its callback, so the table re-reads FIact's values only
        /// after the calculation has finished.
        /// </summary>
        private void actualizeAfterClaculator() {
            this.editTableData.UpdateData();
        }
        
        private void editTable_PHParams_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption) {
            // The R-per-inch helper is offered only for the perimeter insulation conductivity, and
            // only in IP units.
            if (((o == this.FIact.ConductivityPerimeterInsulation) 
                        && SC_D.IPunits())) {
                ButtonAction = true;
                ButtonCaption = "R/in";
                ButtonWidth = 38;
            }
        }
        
        /// <summary>
        /// A button is shown only for the conductivity row, so a click always refers to
        /// FIact.ConductivityPerimeterInsulation.
        /// </summary>
        private void editTable_PHParams_OnButtonClicked(int indexData, object oData, int row, int col, object o) {
            Form_CalculatorUniversal.LambdaRperInch_Calculator(this.FIact.ConductivityPerimeterInsulation, this.editTable_PHParams);
        }
        
        /// <summary>
        /// The list has one data column, and it shows the interface's name.
        /// </summary>
        private void editTable_BottomSlabs_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o) {
            o = ((dPH_FoundationInterface)(oData)).Name;
        }
        
        /// <summary>
        /// The order matters: FIact and nrRow must be updated before the title, the combo bindings
        /// and the layout, because all of them read them.
        /// </summary>
        private void setAccording_editTable_BottomSlabs() {
            // nrRow is the 1-based number of the selected interface. It is used in the captions
            // and, minus one, as the index into phpp_case.ground.
            this.FIact = ((dPH_FoundationInterface)(this.editTable_BottomSlabs.ActObject()));
            this.nrRow = (this.editTable_BottomSlabs.ActIndex() + 1);
            this.setAccording_editTable_BottomSlabs_Name();
            this.FIact.Check_Correct_Names();
            this.linkedComboBox1.setData(this.FIact.FloorSlabTypeSetting);
            this.linkedComboBox2.setData(this.FIact.FloorSlabType);
            this.setAccordingFloorType();
            this.TableGT.Invalidate();
        }
        
        private void editTable_BottomSlabs_OnChangeObjectSelected(object oData) {
            this.setAccording_editTable_BottomSlabs();
        }
        
        /// <summary>
        /// For example, interface 2 named "East slab" gives the title "Settings: Foundation
        /// interface 2, East slab", and without a name it gives "Settings: Foundation interface 2".
        /// </summary>
        private void setAccording_editTable_BottomSlabs_Name() {
            string s = (SC_D.tr("Foundation interface") + " " + this.nrRow.ToString());
            // The user's name is appended only when it is not empty.
            if ((this.FIact.Name.s != "")) {
                s = (s + (", " + this.FIact.Name.s));
            }
            this.groupBox1.Text = (SC_D.tr("Settings") + (": " + s));
        }
        
        /// <summary>
        /// A renamed interface updates the group box title at once.
        /// </summary>
        private void editTable_BottomSlabs_onDataChanged(int indexData, object oData, int col) {
            this.setAccording_editTable_BottomSlabs_Name();
        }
        
        private void editTable_BottomSlabs_OnAfterButtonNewClicked(int indexData, object oData) {
            // New, Insert and Delete all use this handler to mark the project data as changed.
            SC_ProgData.Data_Changed(this, FIact);
        }
        
        /// <summary>
        /// Row 1 holds winter values and row 2 summer values for the selected interface, and row 3
        /// the values for the whole foundation; column 1 holds the labels.
        /// </summary>
        private void TableGT_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o) {
            if ((col == 1)) {
                string s = (SC_D.tr("Foundation interface") + " " + this.nrRow.ToString() + ": ");
                if ((row == 1)) {
                    o = s + SC_D.tr("winter");
                }
                else {
                    if ((row == 2)) {
                        o = s + SC_D.tr("summer");
                    }
                    else {
                        o = SC_D.tr("Entire foundation");
                    }
                }
            }
            else if ((SC_ProgData.OKcalc && (this.phpp_case != null))) {
                double d = 0;
                if ((row == 1)) {
                    // Month column col reads index col - 1 from the interface arrays but index col
                    // - 2 from the whole-foundation array, so January (col 2) reads index 1 and
                    // index 0.
                    d = this.phpp_case.ground[nrRow - 1].MonthlyAverageGroundTemperaturesWinter_degreeC[col - 1];
                }
                else {
                    if ((row == 2)) {
                        d = this.phpp_case.ground[nrRow - 1].MonthlyAverageGroundTemperaturesSummer_degreeC[col - 1];
                    }
                    else {
                        d = this.phpp_case.GroundTemperature_degreeC[(col - 2)];
                    }
                }
                // The value is converted to IP units if needed and shown with at most one decimal
                // (3.46 becomes "3.5", 12.0 becomes "12"). The second argument is offset by the
                // row, so each row gets its own number.
                o = SC_D.BDD(SC_D.ConvertToIPifNecessary(d, UNITid.Un_Temp).ToString("#0.#"), (this.FIact.HintNrFirstFree + row));
            }
        }
        
        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the controls with their starting sizes and positions. setAccordingFloorType later
        /// overwrites the table heights and positions, the group box height and TableGT's top. The
        /// interface list's New, Insert and Delete events all share one handler.
        /// </summary>
        private void InitializeComponent() {
            this.editTableData = new MelmeLio.EditTable();
            this.editTable_PHParams = new MelmeLio.EditTable();
            this.linkedComboBox1 = new TallaNia.LinkedComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedComboBox2 = new TallaNia.LinkedComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.editTable_BottomSlabs = new MelmeLio.EditTable();
            this.TableGT = new MelmeLio.EditTable();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTableData
            // 
            this.editTableData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableData.AdjustHeightToCount = false;
            this.editTableData.Always_SelectedRow = false;
            this.editTableData.BackColor = System.Drawing.SystemColors.Control;
            this.editTableData.Button_Copy = false;
            this.editTableData.Button_Delete = false;
            this.editTableData.Button_Insert = false;
            this.editTableData.Button_New = false;
            this.editTableData.Caption = "Parameters";
            this.editTableData.Column_Titles = new string[] {
        "Specification",
        "Setting",
        "Value"};
            this.editTableData.Column_Width = new int[] {
        270,
        220,
        90};
            this.editTableData.ComboBox_toolStrip = false;
            this.editTableData.Count_Columns = 3;
            this.editTableData.Count_Rows = 6;
            this.editTableData.FirstColumn_Numbers = false;
            this.editTableData.Fit_CountRows_ToHeight = false;
            this.editTableData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTableData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTableData.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.editTableData.Height_Heading = 33;
            this.editTableData.Label_toolStrip = false;
            this.editTableData.Location = new System.Drawing.Point(3, 91);
            this.editTableData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableData.MaxLength_EditString = 100;
            this.editTableData.MoveRow_UpDown = false;
            this.editTableData.Name = "editTableData";
            this.editTableData.Notify_Changes = true;
            this.editTableData.ScrollBar_Always = false;
            this.editTableData.Size = new System.Drawing.Size(584, 204);
            this.editTableData.TabIndex = 14;
            this.editTableData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableData.Tool_Strip = false;
            this.editTableData.Translate_Caption = true;
            this.editTableData.Translate_ColumnTitles = true;
            this.editTableData.Width_Design = 584;
            this.editTableData.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableData_OnGetInfoCell_Object);
            this.editTableData.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableData_OnGetInfoCell_ReadOnly);
            this.editTableData.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTableData_OnGetInfoButton);
            this.editTableData.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTableData_OnButtonClicked);
            this.editTableData.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableData_onDataChanged);
            // 
            // editTable_PHParams
            // 
            this.editTable_PHParams.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_PHParams.AdjustHeightToCount = true;
            this.editTable_PHParams.Always_SelectedRow = false;
            this.editTable_PHParams.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_PHParams.Button_Copy = false;
            this.editTable_PHParams.Button_Delete = false;
            this.editTable_PHParams.Button_Insert = false;
            this.editTable_PHParams.Button_New = false;
            this.editTable_PHParams.Caption = "Additional parameters";
            this.editTable_PHParams.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_PHParams.Column_Width = new int[] {
        270,
        90};
            this.editTable_PHParams.ComboBox_toolStrip = false;
            this.editTable_PHParams.Count_Columns = 2;
            this.editTable_PHParams.Count_Rows = 4;
            this.editTable_PHParams.FirstColumn_Numbers = false;
            this.editTable_PHParams.Fit_CountRows_ToHeight = false;
            this.editTable_PHParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_PHParams.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_PHParams.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_PHParams.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.editTable_PHParams.Height_Heading = 0;
            this.editTable_PHParams.Label_toolStrip = false;
            this.editTable_PHParams.Location = new System.Drawing.Point(3, 305);
            this.editTable_PHParams.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_PHParams.MaxLength_EditString = 100;
            this.editTable_PHParams.MoveRow_UpDown = false;
            this.editTable_PHParams.Name = "editTable_PHParams";
            this.editTable_PHParams.Notify_Changes = true;
            this.editTable_PHParams.ScrollBar_Always = false;
            this.editTable_PHParams.Size = new System.Drawing.Size(364, 191);
            this.editTable_PHParams.TabIndex = 23;
            this.editTable_PHParams.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_PHParams.Tool_Strip = false;
            this.editTable_PHParams.Translate_Caption = true;
            this.editTable_PHParams.Translate_ColumnTitles = false;
            this.editTable_PHParams.Width_Design = 364;
            this.editTable_PHParams.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_PHParams_OnGetInfoButton);
            this.editTable_PHParams.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_PHParams_OnButtonClicked);
            // 
            // linkedComboBox1
            // 
            this.linkedComboBox1.FormattingEnabled = true;
            this.linkedComboBox1.Items_Dynamical = true;
            this.linkedComboBox1.LabelAssociated = this.label1;
            this.linkedComboBox1.Location = new System.Drawing.Point(156, 28);
            this.linkedComboBox1.Name = "linkedComboBox1";
            this.linkedComboBox1.Notify_Changes = true;
            this.linkedComboBox1.Size = new System.Drawing.Size(430, 23);
            this.linkedComboBox1.TabIndex = 25;
            this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(104, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 15);
            this.label1.TabIndex = 27;
            this.label1.Text = "label1_";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedComboBox2
            // 
            this.linkedComboBox2.FormattingEnabled = true;
            this.linkedComboBox2.Items_Dynamical = true;
            this.linkedComboBox2.LabelAssociated = this.label2;
            this.linkedComboBox2.Location = new System.Drawing.Point(156, 62);
            this.linkedComboBox2.Name = "linkedComboBox2";
            this.linkedComboBox2.Notify_Changes = true;
            this.linkedComboBox2.Size = new System.Drawing.Size(430, 23);
            this.linkedComboBox2.TabIndex = 26;
            this.linkedComboBox2.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox2_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(100, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 15);
            this.label2.TabIndex = 28;
            this.label2.Text = "label2_";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.editTable_PHParams);
            this.groupBox1.Controls.Add(this.linkedComboBox1);
            this.groupBox1.Controls.Add(this.editTableData);
            this.groupBox1.Controls.Add(this.linkedComboBox2);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox1.Location = new System.Drawing.Point(7, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(590, 503);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // editTable_BottomSlabs
            // 
            this.editTable_BottomSlabs.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_BottomSlabs.AdjustHeightToCount = false;
            this.editTable_BottomSlabs.Always_SelectedRow = true;
            this.editTable_BottomSlabs.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_BottomSlabs.Button_Copy = true;
            this.editTable_BottomSlabs.Button_Delete = true;
            this.editTable_BottomSlabs.Button_Insert = true;
            this.editTable_BottomSlabs.Button_New = true;
            this.editTable_BottomSlabs.Caption = "Foundation interfaces";
            this.editTable_BottomSlabs.Column_Titles = new string[] {
        "Column1",
        "Column2"};
            this.editTable_BottomSlabs.Column_Width = new int[] {
        30,
        454,
        100};
            this.editTable_BottomSlabs.ComboBox_toolStrip = true;
            this.editTable_BottomSlabs.Count_Columns = 2;
            this.editTable_BottomSlabs.Count_Rows = 3;
            this.editTable_BottomSlabs.FirstColumn_Numbers = true;
            this.editTable_BottomSlabs.Fit_CountRows_ToHeight = false;
            this.editTable_BottomSlabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_BottomSlabs.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_BottomSlabs.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_BottomSlabs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_BottomSlabs.Height_Heading = 0;
            this.editTable_BottomSlabs.Label_toolStrip = true;
            this.editTable_BottomSlabs.Location = new System.Drawing.Point(8, 6);
            this.editTable_BottomSlabs.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_BottomSlabs.MaxLength_EditString = 100;
            this.editTable_BottomSlabs.MoveRow_UpDown = false;
            this.editTable_BottomSlabs.Name = "editTable_BottomSlabs";
            this.editTable_BottomSlabs.Notify_Changes = false;
            this.editTable_BottomSlabs.ScrollBar_Always = false;
            this.editTable_BottomSlabs.Size = new System.Drawing.Size(589, 99);
            this.editTable_BottomSlabs.TabIndex = 28;
            this.editTable_BottomSlabs.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_BottomSlabs.Tool_Strip = true;
            this.editTable_BottomSlabs.Translate_Caption = false;
            this.editTable_BottomSlabs.Translate_ColumnTitles = false;
            this.editTable_BottomSlabs.Width_Design = 589;
            this.editTable_BottomSlabs.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_BottomSlabs_OnGetInfoCell_Object);
            this.editTable_BottomSlabs.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_BottomSlabs_onDataChanged);
            this.editTable_BottomSlabs.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_BottomSlabs_OnAfterButtonNewClicked);
            this.editTable_BottomSlabs.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_BottomSlabs_OnAfterButtonNewClicked);
            this.editTable_BottomSlabs.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_BottomSlabs_OnAfterButtonNewClicked);
            this.editTable_BottomSlabs.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_BottomSlabs_OnChangeObjectSelected);
            // 
            // TableGT
            // 
            this.TableGT.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.TableGT.AdjustHeightToCount = false;
            this.TableGT.Always_SelectedRow = false;
            this.TableGT.BackColor = System.Drawing.SystemColors.Control;
            this.TableGT.Button_Copy = false;
            this.TableGT.Button_Delete = false;
            this.TableGT.Button_Insert = false;
            this.TableGT.Button_New = false;
            this.TableGT.Caption = "Ground temperatures";
            this.TableGT.Column_Titles = new string[] {
        "Specification",
        "Jan.",
        "Feb.",
        "March",
        "April",
        "May",
        "June",
        "July",
        "Aug.",
        "Sept.",
        "Oct.",
        "Nov.",
        "Dec."};
            this.TableGT.Column_Width = new int[] {
        180,
        45,
        45,
        45,
        45,
        45,
        45,
        45,
        45,
        45,
        45,
        45,
        45,
        45};
            this.TableGT.ComboBox_toolStrip = false;
            this.TableGT.Count_Columns = 13;
            this.TableGT.Count_Rows = 3;
            this.TableGT.FirstColumn_Numbers = false;
            this.TableGT.Fit_CountRows_ToHeight = false;
            this.TableGT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableGT.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TableGT.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TableGT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TableGT.Height_Heading = 28;
            this.TableGT.Label_toolStrip = false;
            this.TableGT.Location = new System.Drawing.Point(5, 624);
            this.TableGT.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TableGT.MaxLength_EditString = 100;
            this.TableGT.MoveRow_UpDown = false;
            this.TableGT.Name = "TableGT";
            this.TableGT.Notify_Changes = true;
            this.TableGT.ScrollBar_Always = false;
            this.TableGT.Size = new System.Drawing.Size(724, 127);
            this.TableGT.TabIndex = 29;
            this.TableGT.TextPosition_HeadingCells = new int[] {
        1};
            this.TableGT.Tool_Strip = false;
            this.TableGT.Translate_Caption = false;
            this.TableGT.Translate_ColumnTitles = true;
            this.TableGT.Width_Design = 724;
            this.TableGT.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.TableGT_OnGetInfoCell_Object);
            // 
            // FormPH_BootomSlab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(754, 785);
            this.Controls.Add(this.TableGT);
            this.Controls.Add(this.editTable_BottomSlabs);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormPH_BootomSlab";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.editTable_BottomSlabs, 0);
            this.Controls.SetChildIndex(this.TableGT, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
