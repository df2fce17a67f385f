/*
 * Edits the general settings of one building zone in a dialog: its name and kind, its geometry
 * values, its inner climate, an optional climate and an inner longwave exchange switch. setData
 * must run first, because it stores the zone that the handlers read, rebuilds the shared selection
 * lists and binds each control to the zone's values. Two EditTables get their cell contents,
 * read-only state and calculator buttons through callbacks wired in InitializeComponent, and they
 * report edits through SC_ProgData.Data_Changed. SetControlsAccordingKind decides whether the
 * optional climate group is visible and where the longwave switch sits. It runs after setData,
 * after an inner climate change and when the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RS_Forms;
using RS_Output;
using BranoRia;
using MelmeLio;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Dialog for one d_Zone that overrides the base dialog's setData, DoDefault and
	/// EditorChangedData hooks.
	/// </summary>
	public class Form_Zone_Generall : Form_BaseIntDialog
    {
        /// <summary>
        /// Null until setData runs. The table callbacks and handlers dereference it, so they need
        /// setData to have been called first.
        /// </summary>
        private d_Zone Zone;

		/// <summary>
		/// Fixed at 1 and shown disabled in DIN 4108-2 scope, so the zone's own
		/// TypeCalculationInnerClimate is never shown or changed there.
		/// </summary>
		private Int_NV TypeCalculationInnerClimateLok = new Int_NV("Inner climate", 1, SC_ProgData.indexList_TypeCalculation);

        /// <summary>
        /// Designer Top of the longwave switch (444), with the optional climate group's Top (355)
        /// below it. SetControlsAccordingKind moves the switch between these two values.
        /// </summary>
        private int CBlongwaveTop;
        private int groupBoxOptClimateTop;

        private EditTable editTable_KindName;
        private EditTable editTableGeometry;
        private LinkedComboBox linkedComboBox_OptClimates;
        private Button button1;
        private GroupBox groupBoxOptClimate;
		private LinkedComboBox linkedComboBoxInnerClimate;
		private Label label1;
        private LinkedCheckBox linkedCheckBoxLongwave;
        private System.ComponentModel.IContainer components = null;

        public Form_Zone_Generall()
        {
            // Runs before the Top values are read, since those come from the designer layout.
            InitializeComponent();
            // Designer positions are kept so SetControlsAccordingKind can move the longwave switch
            // up into the optional climate slot and back again.
            CBlongwaveTop = linkedCheckBoxLongwave.Top;
            groupBoxOptClimateTop = groupBoxOptClimate.Top;

            Translate();
            this.HelpID = 50;
        }

        public override void setData(Object o)
        {
            this.Zone = (d_Zone)o;
            base.set_Data(o);

            // The shared lists are rebuilt for this zone's variant before the combo boxes below
            // bind to them.
            SC_ProgData.setList_PHZoneAttachement(Zone.pVar.PH_Variant);
            SC_ProgData.setList_OptionalClimateData(Zone.pVar, false);

            // Fills the geometry table with the zone's Zone_Geo objects. The geometry callbacks
            // cast each row's data object to VariantData_NV.
            editTableGeometry.setData_cBasic_getObjects(Zone, Num_GetObjects.Zone_Geo);

            // For a heated zone the combo edits the inner climate calculation type; for any other
            // zone it edits the attached-zone inner climate kind. These are the same two values
            // SetControlsAccordingKind tests.
            if (Zone.isHeatedZone())
            {
                if (SC_ProgData.Scope_DIN4108_2())
                {
                    linkedComboBoxInnerClimate.setData(TypeCalculationInnerClimateLok);
                    linkedComboBoxInnerClimate.Enabled = false;
                }
                else
                {
                    linkedComboBoxInnerClimate.setData(this.Zone.TypeCalculationInnerClimate);
                    linkedComboBoxInnerClimate.Enabled = true;
                }
            }
            else
                linkedComboBoxInnerClimate.setData(Zone.KindInnerClimateAttachedZone);

            // The optional climate is bound even when its group will be hidden; visibility is
            // decided afterwards.
            linkedComboBox_OptClimates.setData(Zone.IdNr_OptionalClimte);

            linkedCheckBoxLongwave.setData(Zone.InnerLongwaveExchange_);
            // Shown only for heated zones, and only when inner longwave exchange is switched on in
            // the building numerics.
            linkedCheckBoxLongwave.Visible = Zone.pVar.Building.BuildingNumerics.LongwaveInner.Val && this.Zone.isHeatedZone();

            // Must follow the Visible assignment above, because the move tests
            // linkedCheckBoxLongwave.Visible.
            SetControlsAccordingKind();
        }

        /// <summary>
        /// Example: a heated zone with TypeCalculationInnerClimate 2 and the switch visible has its
        /// group hidden, so the switch moves from 444 up to 355. Setting the type to 3 shows the
        /// group again and puts the switch back at 444.
        /// </summary>
        private void SetControlsAccordingKind()
        {
            // The optional climate group is shown only for a heated zone with type 3, or a
            // non-heated zone with kind 1.
            if (Zone.isHeatedZone())
                groupBoxOptClimate.Visible = Zone.TypeCalculationInnerClimate.Val == 3;
            else
                groupBoxOptClimate.Visible = Zone.KindInnerClimateAttachedZone.Val == 1;

            // Verschieben des LW-Schalters, wenn keinen optionales Klima definiert ist
            if (linkedCheckBoxLongwave.Visible && !groupBoxOptClimate.Visible)
                linkedCheckBoxLongwave.Top = groupBoxOptClimateTop;
            else
                linkedCheckBoxLongwave.Top = CBlongwaveTop;
        }

        /// <summary>
        /// Other default kinds are ignored. The reload rebinds every control and reruns the layout
        /// through setData.
        /// </summary>
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == Num_BaseDialogDefault.Zone_Geometry)
            {
                // Only the Zone_Geometry default reloads the dialog from the zone.
                this.setData(this.Zone);
            }
        }

        /// <summary>
        /// Reacts to edits from the name table and the inner climate combo; edits from other
        /// senders are ignored here.
        /// </summary>
        public override void EditorChangedData(object sender, object o)
        {
            if (sender == editTable_KindName)
            {
                int index = editTable_KindName.ActIndex();

                // Index 0 is the name. It only renames the tree node and the main window label,
                // and unlike the other rows it does not call Data_Changed.
                if (index == 0)
                {
                   this.Zone.TN.Text = this.Zone.ToString();
                    SC_ProgData.FormMainWindow.Actualize_LabelActData(this.Zone.TN);
                }
                else
                {
                    if (index == 1)
                    {
                        // A kind change alters what row 3 shows (attached kind or scope building
                        // type), so the table is repainted, and the tree parent, icon and HVAC
                        // zone assignment are all redone.
                        editTable_KindName.Refresh();
                        this.Zone.SetParentTreeNode(true);
                        this.Zone.setIconNr();
                        this.Zone.pVar.Building.pVar.HVAC.AssignZones(true);
                    }
                    else if (index == 2)
                    {
                        this.Zone.setIconNr();
                    }

                    // Reached for index 1, index 2 and any higher index.
                    SC_ProgData.Data_Changed(editTable_KindName, this.Zone);
                }
            }
			else if (sender == this.linkedComboBoxInnerClimate)
				SetControlsAccordingKind();

		}

		/// <summary>
		/// Column 0 leaves o as passed in. Column 3 returns the VariantData_NV itself rather than a
		/// text.
		/// </summary>
		private void editTableGeometry_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            VariantData_NV v = (VariantData_NV)oData;

            if (col == 1)
                o = SC_D.Name_Unit(v);
            else if (col == 2)
                o = v.CI;
            else if (col == 3)
                o = v;
        }

        private void editTableGeometry_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            VariantData_NV v = (VariantData_NV)oData;

			// Column 1 (unit name) is always read-only, column 2 is editable, and column 3 only
			// when the setting way (CI) is 6. Everything is locked while a calculation runs.
			ReadOnly = !(col != 1 && (col != 3 || v.CI.Val == 6)) || SC_ProgData.isWUFIplusCalculating;

            // Row 1 is never editable; the button rule skips that row too.
            if (row == 1)
                ReadOnly = true;
        }

        /// <summary>
        /// Runs after each edit of a geometry cell.
        /// </summary>
        private void editTableGeometry_onDataChanged(int indexData, object oData, int col)
        {
            // Derived values are recalculated before the repaint so dependent cells show the new
            // numbers.
            Zone.CalcAutomaticdata(false);
            editTableGeometry.Invalidate();
            SC_ProgData.Data_Changed(editTableGeometry, Zone);
        }

        /// <summary>
        /// Example: in WUFIplus scope, a cell in row 4, column 3 with CI 6 gets a button. The same
        /// cell in PassiveHouse scope gets none, because 4 is not below 3.
        /// </summary>
        private void editTableGeometry_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            VariantData_NV v = (VariantData_NV)oData;

            // Calculator buttons only appear on column 3 with CI 6: rows 0, 2, 3 and 4 in WUFIplus
            // scope, rows 0 and 2 in PassiveHouse scope. Other scopes leave ButtonAction
            // unchanged.
            if (SC_ProgData.Scope_WUFIplus())
                ButtonAction = col == 3 && v.CI.Val == 6 && row < 5 && (row != 1);
            else if (SC_ProgData.Scope_PassiveHouse())
                ButtonAction = col == 3 && v.CI.Val == 6 && row < 3 && (row != 1);
        }

        // Aktualisieren von Editiertable nach Brutto-Volumen-Berechnung
        private void AfterGrossVolumeCalculated()
        {
            // Reloads the table from the zone so that the newly calculated value appears.
            editTableGeometry.UpdateData();

            // In WUFIplus scope the active form also redoes its Building_Geo default.
            if (SC_ProgData.Scope_WUFIplus())
                SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.Building_Geo);
            
            // Reports the change with the form itself as sender.
            SC_ProgData.Data_Changed(this, Zone);
        }

        /// <summary>
        /// indexData picks the calculator; the button rule above uses the row. In PassiveHouse
        /// scope, indexData 1 skips gross volume and runs the floor area calculator instead. In
        /// WUFIplus scope, 1 is gross volume and 3 is floor area. In any other scope, only
        /// indexData 0 and 1 start a calculator.
        /// </summary>
        private void editTableGeometry_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            // The scopes are read once, so all four tests below see the same values.
            bool Scope_WUFIplus = SC_ProgData.Scope_WUFIplus();
            bool Scope_PassiveHouse = SC_ProgData.Scope_PassiveHouse();

            // Every calculator reports back through AfterGrossVolumeCalculated, so the table is
            // refreshed whichever value was computed.
            if (indexData == 0)
                Zone.Calculator_ReferenceVolume.Execute(Zone.ReferenceVolume, this.AfterGrossVolumeCalculated);  

            if ((indexData == 1) & !Scope_PassiveHouse)
                Zone.Calculator_GrossVolume.Execute(Zone.GrossVolume, this.AfterGrossVolumeCalculated);

            if ((indexData == 2) & Scope_WUFIplus)
                Zone.Calculator_NetVolume.Execute(Zone.NetVolume, AfterGrossVolumeCalculated);

            if (((indexData == 3) & Scope_WUFIplus) | ((indexData == 1) & Scope_PassiveHouse))
                Zone.Calculator_FloorArea.Execute(Zone.FloorArea, AfterGrossVolumeCalculated);
        }

        /// <summary>
        /// Switches to the variant's climate settings, where the optional climates listed in the
        /// combo are kept.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Set before doDefault so the climate settings read it when they open.
            Form_Climate.tabIndex3.Val = 1;
            this.Zone.pVar.Climate.doDefault(Num_doDefault.Climate);
        }

        /// <summary>
        /// Row 1 holds the name, row 2 the zone kind and row 3 a scope-dependent entry. Column 1
        /// gets the caption from Name_() and the other column gets the value object itself. An
        /// attached zone shows its attached kind whatever the scope. In WUFIplus scope, both cells
        /// of row 3 are fixed translated strings.
        /// </summary>
        private void editTable_KindName_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
             if (row == 1)
             {
                 if (col == 1)
                     o = this.Zone.Name.Name_();
                 else
                     o = this.Zone.Name;
             }
			 else if (row == 2)
             {
                 if (col == 1)
                     o = this.Zone.KindZone.Name_();
                 else
                     o = this.Zone.KindZone;
			
			 }
			 else if (row == 3)
			 {
				 // For any other scope, row 3 leaves o unchanged.
				 if (this.Zone.isAttachedZone())
				 {
					if (col == 1)
						 o = this.Zone.KindAttachedZone_.Name_();
					 else
						 o = this.Zone.KindAttachedZone_;
				}
                 else if (SC_ProgData.Scope_PassiveHouse())
                 {
                     if (col == 1)
                         o = this.Zone.PH_Zone.IdentNrBuildingTypePH.Name_();
                     else
                         o = this.Zone.PH_Zone.IdentNrBuildingTypePH;
                 }
                 else if (SC_ProgData.Scope_DIN4108_2())
                 {
                     if (col == 1)
                         o = this.Zone.DIN4108_2_Zone.BuildingType_DIN4108.Name_();
                     else
                         o = this.Zone.DIN4108_2_Zone.BuildingType_DIN4108;
                 }
                 else if (SC_ProgData.Scope_WUFIplus())
                 {
                     if (col == 1)
                         o = SC_D.tr("Assignment");
                     else
                         o = SC_D.tr("Simulated zones");
                 }
             }
        }

        private void Form_Zone_Generall_Shown(object sender, EventArgs e)
        {
			// Reapplied once the form is shown: before that, Visible reads false on every child
			// control, so the move of the longwave switch in setData never fires.
			SetControlsAccordingKind();
        }

        /// <summary>
        /// The whole name table is locked only while a calculation runs; the cell position is not
        /// consulted.
        /// </summary>
        private void editTable_KindName_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = SC_ProgData.isWUFIplusCalculating;
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then passes on to the base
        /// form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Builds the layout and wires the event handlers: five geometry table callbacks, two name
        /// table callbacks, the button click and the Shown handler. The geometry table has 5 rows,
        /// which matches the row &lt; 5 limit in the button rule.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_KindName = new MelmeLio.EditTable();
            this.editTableGeometry = new MelmeLio.EditTable();
            this.linkedComboBox_OptClimates = new TallaNia.LinkedComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBoxOptClimate = new System.Windows.Forms.GroupBox();
            this.linkedComboBoxInnerClimate = new TallaNia.LinkedComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedCheckBoxLongwave = new TallaNia.LinkedCheckBox();
            this.groupBoxOptClimate.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTable_KindName
            // 
            this.editTable_KindName.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_KindName.AdjustHeightToCount = false;
            this.editTable_KindName.Always_SelectedRow = false;
            this.editTable_KindName.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_KindName.Button_Copy = false;
            this.editTable_KindName.Button_Delete = false;
            this.editTable_KindName.Button_Insert = false;
            this.editTable_KindName.Button_New = false;
            this.editTable_KindName.Caption = "Name/Type";
            this.editTable_KindName.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_KindName.Column_Width = new int[] {
        210,
        330};
            this.editTable_KindName.ComboBox_toolStrip = false;
            this.editTable_KindName.Count_Columns = 2;
            this.editTable_KindName.Count_Rows = 3;
            this.editTable_KindName.FirstColumn_Numbers = false;
            this.editTable_KindName.Fit_CountRows_ToHeight = false;
            this.editTable_KindName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_KindName.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_KindName.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_KindName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_KindName.Height_Heading = 0;
            this.editTable_KindName.Label_toolStrip = false;
            this.editTable_KindName.Location = new System.Drawing.Point(8, 6);
            this.editTable_KindName.Margin = new System.Windows.Forms.Padding(5, 5, 2, 3);
            this.editTable_KindName.MaxLength_EditString = 100;
            this.editTable_KindName.MoveRow_UpDown = false;
            this.editTable_KindName.Name = "editTable_KindName";
            this.editTable_KindName.Notify_Changes = false;
            this.editTable_KindName.ScrollBar_Always = false;
            this.editTable_KindName.Size = new System.Drawing.Size(544, 99);
            this.editTable_KindName.TabIndex = 11;
            this.editTable_KindName.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_KindName.Tool_Strip = false;
            this.editTable_KindName.Translate_Caption = true;
            this.editTable_KindName.Translate_ColumnTitles = false;
            this.editTable_KindName.Width_Design = 544;
            this.editTable_KindName.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_KindName_OnGetInfoCell_Object);
            this.editTable_KindName.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_KindName_OnGetInfoCell_ReadOnly);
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
            this.editTableGeometry.Caption = "Geometry";
            this.editTableGeometry.Column_Titles = new string[] {
        "Specification",
        "Setting way",
        "Value"};
            this.editTableGeometry.Column_Width = new int[] {
        210,
        250,
        80};
            this.editTableGeometry.ComboBox_toolStrip = false;
            this.editTableGeometry.Count_Columns = 3;
            this.editTableGeometry.Count_Rows = 5;
            this.editTableGeometry.FirstColumn_Numbers = false;
            this.editTableGeometry.Fit_CountRows_ToHeight = false;
            this.editTableGeometry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableGeometry.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableGeometry.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableGeometry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableGeometry.Height_Heading = 33;
            this.editTableGeometry.Label_toolStrip = false;
            this.editTableGeometry.Location = new System.Drawing.Point(7, 114);
            this.editTableGeometry.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableGeometry.MaxLength_EditString = 100;
            this.editTableGeometry.MoveRow_UpDown = false;
            this.editTableGeometry.Name = "editTableGeometry";
            this.editTableGeometry.Notify_Changes = false;
            this.editTableGeometry.ScrollBar_Always = false;
            this.editTableGeometry.Size = new System.Drawing.Size(544, 180);
            this.editTableGeometry.TabIndex = 13;
            this.editTableGeometry.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableGeometry.Tool_Strip = false;
            this.editTableGeometry.Translate_Caption = true;
            this.editTableGeometry.Translate_ColumnTitles = true;
            this.editTableGeometry.Width_Design = 544;
            this.editTableGeometry.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableGeometry_OnGetInfoCell_Object);
            this.editTableGeometry.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableGeometry_OnGetInfoCell_ReadOnly);
            this.editTableGeometry.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTableGeometry_OnGetInfoButton);
            this.editTableGeometry.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTableGeometry_OnButtonClicked);
            this.editTableGeometry.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableGeometry_onDataChanged);
            // 
            // linkedComboBox_OptClimates
            // 
            this.linkedComboBox_OptClimates.FormattingEnabled = true;
            this.linkedComboBox_OptClimates.Items_Dynamical = true;
            this.linkedComboBox_OptClimates.LabelAssociated = null;
            this.linkedComboBox_OptClimates.Location = new System.Drawing.Point(17, 37);
            this.linkedComboBox_OptClimates.Name = "linkedComboBox_OptClimates";
            this.linkedComboBox_OptClimates.Notify_Changes = true;
            this.linkedComboBox_OptClimates.Size = new System.Drawing.Size(406, 23);
            this.linkedComboBox_OptClimates.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(426, 27);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 40);
            this.button1.TabIndex = 20;
            this.button1.Text = "Go to optional climates";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBoxOptClimate
            // 
            this.groupBoxOptClimate.Controls.Add(this.linkedComboBox_OptClimates);
            this.groupBoxOptClimate.Controls.Add(this.button1);
            this.groupBoxOptClimate.Location = new System.Drawing.Point(7, 355);
            this.groupBoxOptClimate.Name = "groupBoxOptClimate";
            this.groupBoxOptClimate.Size = new System.Drawing.Size(539, 83);
            this.groupBoxOptClimate.TabIndex = 21;
            this.groupBoxOptClimate.TabStop = false;
            this.groupBoxOptClimate.Text = "Optional climate";
            // 
            // linkedComboBoxInnerClimate
            // 
            this.linkedComboBoxInnerClimate.FormattingEnabled = true;
            this.linkedComboBoxInnerClimate.Items_Dynamical = true;
            this.linkedComboBoxInnerClimate.LabelAssociated = this.label1;
            this.linkedComboBoxInnerClimate.Location = new System.Drawing.Point(94, 311);
            this.linkedComboBoxInnerClimate.Name = "linkedComboBoxInnerClimate";
            this.linkedComboBoxInnerClimate.Notify_Changes = true;
            this.linkedComboBoxInnerClimate.Size = new System.Drawing.Size(454, 23);
            this.linkedComboBoxInnerClimate.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 314);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.TabIndex = 22;
            this.label1.Text = "Inner climate";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedCheckBoxLongwave
            // 
            this.linkedCheckBoxLongwave.AutoSize = true;
            this.linkedCheckBoxLongwave.BackColor = System.Drawing.SystemColors.Control;
            this.linkedCheckBoxLongwave.Location = new System.Drawing.Point(24, 444);
            this.linkedCheckBoxLongwave.Name = "linkedCheckBoxLongwave";
            this.linkedCheckBoxLongwave.Notify_Changes = true;
            this.linkedCheckBoxLongwave.Set_Text = true;
            this.linkedCheckBoxLongwave.Size = new System.Drawing.Size(121, 19);
            this.linkedCheckBoxLongwave.TabIndex = 23;
            this.linkedCheckBoxLongwave.Text = "linkedCheckBox1";
            this.linkedCheckBoxLongwave.UseVisualStyleBackColor = false;
            // 
            // Form_Zone_Generall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(577, 542);
            this.Controls.Add(this.linkedCheckBoxLongwave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedComboBoxInnerClimate);
            this.Controls.Add(this.groupBoxOptClimate);
            this.Controls.Add(this.editTableGeometry);
            this.Controls.Add(this.editTable_KindName);
            this.Name = "Form_Zone_Generall";
            this.Shown += new System.EventHandler(this.Form_Zone_Generall_Shown);
            this.Controls.SetChildIndex(this.editTable_KindName, 0);
            this.Controls.SetChildIndex(this.editTableGeometry, 0);
            this.Controls.SetChildIndex(this.groupBoxOptClimate, 0);
            this.Controls.SetChildIndex(this.linkedComboBoxInnerClimate, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxLongwave, 0);
            this.groupBoxOptClimate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
