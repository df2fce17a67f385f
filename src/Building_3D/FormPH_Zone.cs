/*
 * Shows and edits one building zone in three tables: name and kind, geometry with specific heat
 * capacity, and additional data. setData stores the zone, recalculates its derived values, loads
 * the tables and then lays them out through SetAccordingZoneKind, and the table callbacks read the
 * stored Zone field. The geometry callbacks for cell object, read-only state, button and click all
 * call cvd with the same row, so changing that mapping changes all four at once. Geometry edits
 * and calculator results end in a table update and SC_ProgData.Data_Changed, and a change of kind
 * redoes layout, tree position, icon and HVAC assignment.
 */
using System.Windows.Forms;
using RS_Forms;
using MelmeLio;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Edits one zone. All table cells come from callbacks that read the current zone, so the rows
    /// shown follow its kind.
    /// </summary>
    public class FormPH_Zone : Form_BaseIntDialog
    {
        /// <summary>
        /// Set only by setData. The table callbacks dereference it, so they rely on setData having
        /// run first.
        /// </summary>
        private d_Zone Zone;
        private int editTableAddDataTop;
        private MelmeLio.EditTable editTableGeometry;
        private MelmeLio.EditTable editTable_KindName;
        private MelmeLio.EditTable editTableAddData;
        /// <summary>
        /// Stays null unless the designer adds components. Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormPH_Zone()
        {
            InitializeComponent();
            Translate();
            HelpID = 1396;

            // Saved after InitializeComponent, so it holds the designer position that
            // SetAccordingZoneKind restores after a move.
            editTableAddDataTop = editTableAddData.Top;
        }

        public override void setData(object o)
        {
            Zone = (d_Zone)o;
            // Zone is assigned first, so the callbacks triggered by the following steps already
            // see the new zone.
            this.set_Data(o, null);

            // Derived values are recalculated before any table reads them.
            Zone.CalcAutomaticdata(true);
            // Filled before the kind/name table is invalidated, so its redraw reads the list for
            // this zone's variant.
            SC_ProgData.setList_PHZoneAttachement(Zone.pVar.PH_Variant);
            editTable_KindName.Invalidate();

            // The add-data table is reloaded from the zone's PH part on every call, including a
            // revert, so it never keeps rows from an earlier zone.
            editTableAddData.setData_ArraycBasic_AddFirstColumn(Zone.PH_Zone.getObjectsArray(Num_GetObjects.SummaryInnerLoads_or_Ventilation));

            // Runs last, because row counts and visibility depend on the freshly loaded zone.
            SetAccordingZoneKind();
        }

        public override void EditorChangedData(object sender, object o)
        {
            if (sender == editTable_KindName)
            {
                // ActIndex 0, 1 and 2 are the first, second and third rows of the kind/name table.
                // The third row holds the attached-zone kind or, for other zones, the building
                // type, and both go through the index 2 branch.
                int indexData = editTable_KindName.ActIndex();
                if (indexData == 0) // Name
                {
                    Zone.TN.Text = Zone.ToString();
                    SC_ProgData.FormMainWindow.Actualize_LabelActData(Zone.TN);
                } 
                else if (indexData == 1) // KindZone
                {
                    // Refreshed before the layout step, because the kind decides whether row 3
                    // shows the attached-zone kind or the building type.
                    editTable_KindName.Refresh();
                    SetAccordingZoneKind();
                    // A new kind can change the zone's place in the tree, its icon and its HVAC
                    // assignment, so all are redone here.
                    Zone.SetParentTreeNode(true);
                    Zone.setIconNr();
                    Zone.pVar.Building.pVar.HVAC.AssignZones(true);
                }
                else if (indexData == 2) // KindAttachedZone
                {
                    Zone.setIconNr();
                    SetAccordingZoneKind();
                }

                // A name change only relabels the tree node and is not reported as a data change.
                if (indexData != 0)
                    SC_ProgData.Data_Changed(editTable_KindName, Zone);
            }
        }


        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            // Revert reloads every table from the current Zone object through setData. Any other
            // value does nothing.
            if (BaseDialogDefault == Num_BaseDialogDefault.Revert)
                setData(Zone); // Restores old
        }

        /// <summary>
        /// Maps a geometry row to the item it shows; null leaves the row blank, read-only and
        /// without a button. Heated zones: row 1 reference volume, row 2 gross volume, then floor
        /// area and clear room height when the criteria value is 1, else net volume and floor area.
        /// Any other row falls to specific capacity. Attached zones of kind value 2 use rows 1 to
        /// 3; all other zones get null.
        /// </summary>
        private VariantData_NV cvd(int row)
        {
            // Starts as null, so an attached zone asked for a row above 3 gets null and its row
            // stays blank.
            VariantData_NV v = null;
            if (Zone.isHeatedZone())
            {
                if (Zone.pVar.PH_Variant.CertificateCriteria_PH.Val == 1)
                {
                    if (row == 1) v = Zone.ReferenceVolume;
                    else if (row == 2) v = Zone.GrossVolume;
                    else if (row == 3) v = Zone.FloorArea;
                    else if (row == 4) v = Zone.PH_Zone.ClearRoomHeight;
                    else v = Zone.PH_Zone.SpecificCapacity;
                }
                else
                {
                    if (row == 1) v = Zone.ReferenceVolume;
                    else if (row == 2) v = Zone.GrossVolume;
                    else if (row == 3) v = Zone.NetVolume;
                    else if (row == 4) v = Zone.FloorArea;
                    else v = Zone.PH_Zone.SpecificCapacity;
                }
            }
            else if (Zone.KindAttachedZone_.Val == 2)
            {
                if (row == 1) v = Zone.ReferenceVolume;
                else if (row == 2) v = Zone.GrossVolume;
                else if (row == 3) v = Zone.NetVolume;
            }
            return v;
        }

        private void editTableGeometry_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            VariantData_NV VariantData = cvd(row);
            if (VariantData == null)
            {
                // A single space rather than null, so the table draws an empty cell. A column
                // outside 1 to 3 leaves o unchanged.
                o = " ";
                return;
            }

            if (col == 1)
            {
                // Floor area gets a fixed label with the area unit instead of its own name.
                if (VariantData == Zone.FloorArea) o = SC_D.tr("Interior conditioned floor area") + " " + SC_D.sUnit(UNITid.Flaeche_tqm, true);
                else o = SC_D.Name_Unit(VariantData);
            }
            else if (col == 2)
            {
                // The setting way is shown in column 2. Its value decides whether column 3 can be
                // edited and whether it gets a button.
                o = VariantData.CI;
            }
            else if (col == 3)
                o = VariantData;
        }

        private void editTableGeometry_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            VariantData_NV VariantData = cvd(row);
            if (VariantData == null)
            {
                ReadOnly = true;
                return;
            }

            // Labels are fixed and the setting way stays editable. A value can be typed only while
            // its setting way is input, and row 1 is always read-only.
            ReadOnly = col == 1 || (col == 3 && VariantData.CI.Val != (int)SetCI.Eingabe);
            // Example: row 3 with setting way input gives read-only for column 1, editable for
            // columns 2 and 3. Row 1 ends read-only in every column.
            if (row == 1) ReadOnly = true;
        }

        private void editTableGeometry_onDataChanged(int indexData, object oData, int col)
        {
            // Other values derive from the edited one, so they are recalculated before the redraw.
            Zone.CalcAutomaticdata(false);
            editTableGeometry.Invalidate();
            SC_ProgData.Data_Changed(editTableGeometry, Zone);
        }

        private void editTableGeometry_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            VariantData_NV VariantData = cvd(row);
            if (VariantData == null)
            {
                ButtonAction = false;
                return;
            }

            // A button appears only in the value column of an input row, never on row 1 or on
            // clear room height. Specific capacity overrides this and gets its button whenever it
            // is input.
            ButtonAction = col == 3 && VariantData.CI.Val == (int)SetCI.Eingabe && row != 1 && VariantData != Zone.PH_Zone.ClearRoomHeight;
            if (VariantData == Zone.PH_Zone.SpecificCapacity)
            {
                // Example: specific capacity set to input gets a button in column 3 only. With any
                // other setting way it gets none.
                ButtonAction = VariantData.CI.Val == (int)SetCI.Eingabe  && col == 3;
            }
        }

        /// <summary>
        /// Shared by every calculator, not only gross volume.
        /// </summary>
        private void afterGrossVolumeCalculated()
        {
            // Passed as the finished callback to every calculator's Execute, so each result is
            // redrawn and reported with the form as sender.
            editTableGeometry.UpdateData();
            SC_ProgData.Data_Changed(this, Zone);
        }

        private void editTableGeometry_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            bool Scope_WUFIplus = SC_ProgData.Scope_WUFIplus();
            bool Scope_Passivehouse = SC_ProgData.Scope_PassiveHouse();
            VariantData_NV VariantData = cvd(row);

            if (Zone.isHeatedZone())
            {
                // Each calculator receives the item it fills and the shared callback. Reference
                // volume has no calculator in this branch, and its row never shows a button.
                if (VariantData == Zone.NetVolume) Zone.Calculator_NetVolume.Execute(Zone.NetVolume, afterGrossVolumeCalculated);
                else if (VariantData == Zone.GrossVolume) Zone.Calculator_GrossVolume.Execute(Zone.GrossVolume, afterGrossVolumeCalculated);
                else if (VariantData == Zone.FloorArea) Zone.Calculator_FloorArea.Execute(Zone.FloorArea, afterGrossVolumeCalculated);
                else if (VariantData == Zone.PH_Zone.SpecificCapacity)
                {
                    // show form
                    Form_Edit_NameAndData FE = new Form_Edit_NameAndData(1, AfterEditedExtern, new object[] { Zone.PH_Zone.NumberHeavyStructures });
                    // Modal, so the click handler returns only after the dialog closes.
                    FE.ShowDialog();
                }
                    
            }
            else
            {
                // Here the calculator is chosen by indexData, not by the row's item as in the
                // heated branch.
                if (indexData == 0) Zone.Calculator_ReferenceVolume.Execute(Zone.ReferenceVolume, afterGrossVolumeCalculated);
                else if (indexData == 1) Zone.Calculator_GrossVolume.Execute(Zone.GrossVolume, afterGrossVolumeCalculated);
                else if (indexData == 2) Zone.Calculator_NetVolume.Execute(Zone.NetVolume, afterGrossVolumeCalculated);
            }
        }

        /// <summary>
        /// Runs when the heavy-structures dialog reports an edit. The capacity is derived from the
        /// number of heavy structures.
        /// </summary>
        private void AfterEditedExtern()
        {
            // Calculates the value
            double CapPH = dPH_Zone.calcSpecificCapacityPH(Zone.PH_Zone.NumberHeavyStructures); // Wh/(m2K)

            // Stored through the Wh/(m2K) unit id, so the value is converted to SI on the way in.
            Zone.PH_Zone.SpecificCapacity.setValue_SI((int)UNITid.Spezifische_Waermekapazitaet_WhqmK, CapPH);
            editTableGeometry.UpdateData();
            // Reported with the capacity item rather than the zone as the changed data.
            SC_ProgData.Data_Changed(this, Zone.PH_Zone.SpecificCapacity);
        }

        private void editTable_KindName_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (row == 1)
            {
                // Column 1 gets the item's label. Every other column gets the item itself, which
                // the table edits directly.
                if (col == 1) o = Zone.Name.Name_();
                else o = Zone.Name;
            }
            else if (row == 2)
            {
                if (col == 1) o = Zone.KindZone.Name_();
                else o = Zone.KindZone;
            }
            else if (row == 3)
            {
                // Row 3 shows the attached-zone kind for attached zones and the building type for
                // all others.
                if (Zone.isAttachedZone())
                {
                    if (col == 1) o = Zone.KindAttachedZone_.Name_();
                    else o = Zone.KindAttachedZone_;
                }
                else
                {
                    if (col == 1) o = Zone.PH_Zone.IdentNrBuildingTypePH.Name_();
                    else o = Zone.PH_Zone.IdentNrBuildingTypePH;
                }
            }
        }

        private void SetAccordingZoneKind()
        {
            // Stays 0 for non-heated zones whose attached kind is not Ohne_Berechnung, and that
            // hides the geometry table.
            int RowCount = 0;
            if (Zone.isHeatedZone())
            {
                RowCount = 5;
            }
            else
            {
                if (Zone.KindAttachedZone_.Val == (int)SetKindAttachedZone.Ohne_Berechnung)
                    RowCount = 3;
            }

            // Zero rows means this zone kind shows no geometry, so the table is hidden.
            if (RowCount > 0)
            {
                editTableGeometry.Count_Rows = RowCount;
                // With a header of 40 and rows of 20, a heated zone gets 40 + 5 * 20 + 2 = 142
                // pixels.
                editTableGeometry.Height = editTableGeometry.TopRows + RowCount * editTableGeometry.HeightRows + 2;
                editTableGeometry.Visible = true;
            }
            else
            {
                editTableGeometry.Visible = false;
            }


            // When neither condition holds, the caption keeps its last value.
            if (Zone.isHeatedZone())
                editTableGeometry.Caption = SC_D.tr("Geometry / Specific heat capacity");
            else if (Zone.isAttachedZone() && Zone.KindAttachedZone_.Val == (int)SetKindAttachedZone.Ohne_Berechnung)
                editTableGeometry.Caption = SC_D.tr("Geometry / Other data");

            bool Show_AddData_EditTable;
            bool Show_AddData_PH_Zone;
            
            Show_AddData_EditTable = Show_AddData_PH_Zone = Zone.isHeatedZone();

            // Additional Data 
            Show_AddData_PH_Zone = Zone.PH_Zone.IsreductionFactorRelevantPH();
            // Shown when the zone is heated or its reduction factor is relevant.
            // Show_AddData_EditTable still holds the heated test and decides the position.
            editTableAddData.Visible = Show_AddData_EditTable | Show_AddData_PH_Zone;
            // Heated zones keep the designer position. Otherwise the table moves directly below
            // the kind/name table.
            if (Show_AddData_EditTable) editTableAddData.Top = editTableAddDataTop; // default
            else if (Show_AddData_PH_Zone) editTableAddData.Top = editTable_KindName.Top + editTable_KindName.Height;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called, so the base form releases its own resources even when components is
            // null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The last SetChildIndex calls bring the add-data table to the front, so it draws over the
        /// other tables when it is moved up.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTableGeometry = new MelmeLio.EditTable();
            this.editTable_KindName = new MelmeLio.EditTable();
            this.editTableAddData = new MelmeLio.EditTable();
            this.SuspendLayout();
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
            this.editTableGeometry.Location = new System.Drawing.Point(9, 116);
            this.editTableGeometry.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableGeometry.MaxLength_EditString = 100;
            this.editTableGeometry.Name = "editTableGeometry";
            this.editTableGeometry.Notify_Changes = false;
            this.editTableGeometry.ScrollBar_Always = false;
            this.editTableGeometry.Size = new System.Drawing.Size(543, 180);
            this.editTableGeometry.TabIndex = 15;
            this.editTableGeometry.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableGeometry.Tool_Strip = false;
            this.editTableGeometry.Translate_Caption = true;
            this.editTableGeometry.Translate_ColumnTitles = true;
            this.editTableGeometry.Width_Design = 543;
            this.editTableGeometry.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableGeometry_OnGetInfoCell_Object);
            this.editTableGeometry.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableGeometry_OnGetInfoCell_ReadOnly);
            this.editTableGeometry.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTableGeometry_OnGetInfoButton);
            this.editTableGeometry.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTableGeometry_OnButtonClicked);
            this.editTableGeometry.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableGeometry_onDataChanged);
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
            this.editTable_KindName.Caption = "Project information";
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
            this.editTable_KindName.Location = new System.Drawing.Point(9, 13);
            this.editTable_KindName.Margin = new System.Windows.Forms.Padding(5, 5, 2, 3);
            this.editTable_KindName.MaxLength_EditString = 100;
            this.editTable_KindName.Name = "editTable_KindName";
            this.editTable_KindName.Notify_Changes = false;
            this.editTable_KindName.ScrollBar_Always = false;
            this.editTable_KindName.Size = new System.Drawing.Size(543, 99);
            this.editTable_KindName.TabIndex = 14;
            this.editTable_KindName.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_KindName.Tool_Strip = false;
            this.editTable_KindName.Translate_Caption = true;
            this.editTable_KindName.Translate_ColumnTitles = false;
            this.editTable_KindName.Width_Design = 543;
            this.editTable_KindName.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_KindName_OnGetInfoCell_Object);
            // 
            // editTableAddData
            // 
            this.editTableAddData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableAddData.AdjustHeightToCount = true;
            this.editTableAddData.Always_SelectedRow = false;
            this.editTableAddData.BackColor = System.Drawing.SystemColors.Control;
            this.editTableAddData.Button_Copy = false;
            this.editTableAddData.Button_Delete = false;
            this.editTableAddData.Button_Insert = false;
            this.editTableAddData.Button_New = false;
            this.editTableAddData.Caption = "Additional data";
            this.editTableAddData.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTableAddData.Column_Width = new int[] {
        260,
        80};
            this.editTableAddData.ComboBox_toolStrip = false;
            this.editTableAddData.Count_Columns = 2;
            this.editTableAddData.Count_Rows = 2;
            this.editTableAddData.FirstColumn_Numbers = false;
            this.editTableAddData.Fit_CountRows_ToHeight = false;
            this.editTableAddData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAddData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAddData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAddData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableAddData.Height_Heading = 0;
            this.editTableAddData.Label_toolStrip = false;
            this.editTableAddData.Location = new System.Drawing.Point(11, 300);
            this.editTableAddData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableAddData.MaxLength_EditString = 100;
            this.editTableAddData.Name = "editTableAddData";
            this.editTableAddData.Notify_Changes = true;
            this.editTableAddData.ScrollBar_Always = false;
            this.editTableAddData.Size = new System.Drawing.Size(343, 75);
            this.editTableAddData.TabIndex = 19;
            this.editTableAddData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableAddData.Tool_Strip = false;
            this.editTableAddData.Translate_Caption = true;
            this.editTableAddData.Translate_ColumnTitles = false;
            this.editTableAddData.Visible = false;
            this.editTableAddData.Width_Design = 343;
            // 
            // FormPH_Zone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(610, 404);
            this.Controls.Add(this.editTableAddData);
            this.Controls.Add(this.editTableGeometry);
            this.Controls.Add(this.editTable_KindName);
            this.Name = "FormPH_Zone";
            this.Controls.SetChildIndex(this.editTable_KindName, 0);
            this.Controls.SetChildIndex(this.editTableGeometry, 0);
            this.Controls.SetChildIndex(this.editTableAddData, 0);
            this.ResumeLayout(false);
        }
    }
}
