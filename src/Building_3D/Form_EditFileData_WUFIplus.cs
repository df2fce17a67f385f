using BranoRia;
using MelmeLio;
using TallaNia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Building_3D {
    public class Form_EditFileData_WUFIplus : RS_Forms.Form_BaseIntDialog {

        public PeriodsNr kind_;

        private int indexUsageHVACdevice;

        /// <summary>
        /// -1 = no copy support, 1 = zone loads, 2 = zone conditions. This is read by
        /// getObjectsCopyFromTo.
        /// </summary>
        private int typeDataAssign = -1;

        public d_File_Data dfd = null;

        private d_VentilationInterZone dVIZ;

        private d_ZoneConditions dZC = null;

        private d_ZoneLoads dZL = null;

        private d_Component dC = null;

        private d_HVACsys dhs = null;

        private d_HVACdevice dHVACdevice;

        private d_PeriodsProfilesUniversal dpu;

        private bool coPeriodsProfilesUniversal = false;

        /// <summary>
        /// Placeholder bound to the column combo when the selected file no longer exists. It uses
        /// the same shared dynamic list.
        /// </summary>
        private Int_NV IdentNrFileColumn_Dummy = new Int_NV("Column", -1, SC_ProgData.indexListGenerallDynamic2, null);

        public bool coRecovery = false;
        private d_Zone dZ = null;
        private IContainer components = null;
        private GroupBox groupBox_File;
        private Label label2;
        private Label label1;
        private LinkedComboBox linkedComboBox_Column;
        private LinkedComboBox linkedComboBox_File;
        private EditTable editTable_ValueDef;
        private Label label_Note;

        public Form_EditFileData_WUFIplus(PeriodsNr kind)
            : base() {

            this.InitializeComponent();
            // Translate needs the controls that InitializeComponent creates.
            this.Translate();

            this.HelpID = 1111;
            // kind_ selects which file field of a zone-conditions or HVAC object is edited, and
            // which one is copied.
            this.kind_ = kind;
        } // Form_EditFileData_WUFIplus

        public void set_indexUsageHVACdevice(int indexUsageHVACdevice) {
            this.indexUsageHVACdevice = indexUsageHVACdevice;
        }

        public void setData_(object o) {
            // The form is reused, so all per-object state is cleared before the new object is
            // inspected.
            this.set_Data(o, null);
            this.typeDataAssign = -1;
            this.dZ = null;

            this.dpu = null;
            this.coPeriodsProfilesUniversal = false;

            this.coRecovery = false;
            this.label_Note.Visible = false;

            // Runs before dfd is read so that the file/column indexes match the current file list.
            SC_ProgData.d.FilesData.ListFiles.setIndexeToFileColumn();
            this.dfd = null;
            if (o is d_PeriodsProfilesUniversal) {
                this.coPeriodsProfilesUniversal = true;
                this.dpu = (d_PeriodsProfilesUniversal)o;
                this.groupBox_File.Visible = false;
                // The table takes over the slot of the hidden group box, and the note is placed
                // directly below the table.
                this.editTable_ValueDef.Top = this.groupBox_File.Top;
                this.editTable_ValueDef.Visible = true;
                this.label_Note.Top = this.editTable_ValueDef.Top + this.editTable_ValueDef.Height;
                this.label_Note.Visible = true;

                // Only Selection is carried over; the unit is NoID because units are edited per
                // row in the table.
                this.dfd = new d_File_Data(UNITid.NoID);
                this.dfd.Selection = this.dpu.Selection;

                this.editTable_ValueDef.setData_cBasicArrayList(this.dpu.ListFileFileColumn, this.dpu.ListFileFileColumn.Count, this.dpu.ListFileFileColumn.Count);
            } else if (o is d_ZoneLoads) {
                this.groupBox_File.Visible = false;
                this.editTable_ValueDef.Top = this.groupBox_File.Top;
                this.editTable_ValueDef.Visible = true;
                this.label_Note.Top = this.editTable_ValueDef.Top + this.editTable_ValueDef.Height;
                this.label_Note.Visible = true;

                this.dZL = (d_ZoneLoads)o;
                this.dfd = new d_File_Data(UNITid.NoID);
                this.dfd.Selection = this.dZL.Selection;

                this.editTable_ValueDef.setData_cBasicArrayList(this.dZL.ListFileFileColumn, this.dZL.ListFileFileColumn.Count, this.dZL.ListFileFileColumn.Count);
                this.typeDataAssign = 1;
                this.dZ = dZL.dZ;
            } else {

                if (o is d_ZoneConditions) {
                    // In this branch dfd is the object's own file data, so combo edits go straight
                    // into the object. In the table branches dfd is a new instance owned by the
                    // dialog.
                    this.groupBox_File.Visible = true;
                    this.editTable_ValueDef.Visible = false;
                    this.dZC = (d_ZoneConditions)o;
                    switch (kind_) {
                        case PeriodsNr.FileColumn_ClimateMinTemperature:
                            this.dfd = dZC.MinTemperature_File;
                            break;

                        case PeriodsNr.FileColumn_ClimateMaxTemperature:
                            this.dfd = dZC.MaxTemperature_File;
                            break;

                        case PeriodsNr.FileColumn_ClimateMinRelHumidity:
                            this.dfd = dZC.MinRelHumidity_File;
                            break;

                        case PeriodsNr.FileColumn_ClimateMaxRelHumidity:
                            this.dfd = dZC.MaxRelHumidity_File;
                            break;

                        case PeriodsNr.FileColumn_ClimateMaxCO2Concentration:
                            this.dfd = dZC.MaxCO2Concentration_File;
                            break;

                        case PeriodsNr.PeriodsProfileValueNatVentilationSystems:
                            this.dfd = dZC.Ventilation_File;
                            break;

                        case PeriodsNr.PeriodsProfileValueVentilationSystemSupply:
                            this.dfd = dZC.VentilationMechanical_File;
                            break;
                    }
                    this.typeDataAssign = 2;
                    this.dZ = dZC.dZ;
                } else if (o is d_VentilationInterZone) {
                    this.groupBox_File.Visible = true;
                    this.editTable_ValueDef.Visible = false;
                    this.dVIZ = (d_VentilationInterZone)o;
                    this.dfd = this.dVIZ.Ventilation_File;
                } else if (o is d_HVACsys) {
                    this.groupBox_File.Visible = true;
                    this.editTable_ValueDef.Visible = false;
                    this.dhs = (d_HVACsys)o;
                    if (this.kind_ == PeriodsNr.HVACsys_WaterUptake) {
                        this.dfd = this.dhs.FileDataDHW;
                    } else {
                        this.dfd = this.dhs.FileDataColdWaterTemperature;
                    }
                } else if (o is d_HVACdevice) {
                    this.groupBox_File.Visible = true;
                    this.editTable_ValueDef.Visible = false;
                    this.dHVACdevice = (d_HVACdevice)o;
                    // indexUsageHVACdevice is not reset here, so set_indexUsageHVACdevice must be
                    // called before this for an HVAC device; an out-of-range index throws.
                    this.dfd = this.dHVACdevice.Usage[indexUsageHVACdevice].FileData;
                } else if (o is d_SolarProtection) {
                    d_SolarProtection p = (d_SolarProtection)o;
                    this.groupBox_File.Visible = true;
                    this.editTable_ValueDef.Visible = false;
                    this.dfd = p.Period_File;
                } else if (o is d_Component) {
                    this.dC = (d_Component)o;
                    this.groupBox_File.Visible = true;
                    this.editTable_ValueDef.Visible = false;
                    this.dfd = this.dC.AirFlow.Period_File;
                }
                // For an unmatched type or kind, dfd stays null and the combos keep their old
                // binding; the handler dereferences dfd, so it may only run when dfd is set.
                if (this.dfd != null) {
                    this.linkedComboBox_File.setData(this.dfd.FileFileColumn.IdentNrFile);
                    // Fills the column list for the file already assigned, since binding the file
                    // combo alone does not raise SelectedIndexChanged.
                    this.linkedComboBox_File_SelectedIndexChanged(null, null);
                }
            }
        } // setData

        /// <summary>
        /// Rebuilds the shared dynamic list from the selected file's columns. When no file matches,
        /// the combo is bound to the dummy with value -1 so that no stale column from a previous
        /// file is shown.
        /// </summary>
        private void linkedComboBox_File_SelectedIndexChanged(object sender, EventArgs e) {
            d_File d = (d_File)SC_ProgData.d.FilesData.ListFiles.getObjectWithNr(this.dfd.FileFileColumn.IdentNrFile.Val);
            if (d == null) {
                SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, null, false);
                this.linkedComboBox_Column.setData(this.IdentNrFileColumn_Dummy);
            } else {
                SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, (C_BasicArrayList)d.ListColumn, false);
                this.linkedComboBox_Column.setData(this.dfd.FileFileColumn.IdentNrFileColumn);
            }
        } // linkedComboBox_File_SelectedIndexChanged

        private void editTable_ValueDef_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (oData == null) return;
            d_File_FileColumn dFFC = (d_File_FileColumn)oData;
            if (col == 1) {
                if (this.coPeriodsProfilesUniversal) 
                    o = SC_D.Name_(this.dpu.listAdditionalData[indexData].Index_NamedData);
                else 
                    o = this.dZL.sNameLoadFile(indexData, false);
            } else if (col == 2) {
                if (this.coPeriodsProfilesUniversal) {
                    o = this.dpu.listUnit[indexData];
                } else {
                    // Rows 0-3 take their units from the zone loads, and rows 4-6 take fixed
                    // per-person units. This matches the seven rows of the table.
                    switch (indexData) {
                        case 0:
                            o = this.dZL.Unit_HeatConvectivLoad;
                            break;

                        case 1:
                            o = this.dZL.Unit_HeatRadiantLoad;
                            break;

                        case 2:
                            o = this.dZL.Unit_MoistureLoad;
                            break;

                        case 3:
                            o = this.dZL.Unit_CO2Load;
                            break;

                        case 4:
                            o = SC_D.sUnit(UNITid.LoadHeatPerson, false);
                            break;

                        case 5:
                            o = SC_D.sUnit(UNITid.LoadMoisturePerson, false);
                            break;

                        case 6:
                            o = SC_D.sUnit(UNITid.LoadCO2Person, false);
                            break;
                    }
                }
            } else if (col == 3) {
                o = dFFC.DefaultValue;
            } else if (col == 4) {
                o = dFFC.IdentNrFile;
            } else if (col == 5) {
                // Every read of a column-5 cell rebuilds the shared dynamic list from this row's
                // file, so the list must be built before the Int_NV is returned, or the combo
                // shows another row's columns.
                d_File d = (d_File)SC_ProgData.d.FilesData.ListFiles.getObjectWithNr(dFFC.IdentNrFile.Val);
                if (d == null) {
                    SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, null, false);
                    o = this.IdentNrFileColumn_Dummy;
                } else {
                    SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, (C_BasicArrayList)d.ListColumn, false);
                    o = dFFC.IdentNrFileColumn;
                }
            } else if (col == 6) {
                // Mode 0 has no multiplication, so the cell is blank. Mode 2 lets the user choose
                // the selection.
                if (dFFC.MultiplicationAdditional_NR_RNS_RS == 0) {
                    o = "";
                } else if (dFFC.MultiplicationAdditional_NR_RNS_RS == 2) {
                    o = dFFC.MultiplicationSelection;
                } else if(dFFC.MultiplicationAdditional_NR_RNS_RS == 1) {
                    // Painting this cell writes into the data: in mode 1 the selection is forced
                    // to 1, so only the additional factor can apply.
                    dFFC.MultiplicationSelection.Val = 1;
                    o = dFFC.MultiplicationSelection.getObjectFromListData(1);
                }
            } else if (col == 7) {
                if (dFFC.MultiplicationAdditional_NR_RNS_RS == 0) {
                    o = "";
                } else {
                    // Selection 1 uses the entered factor, 2 uses the zone floor area, and any
                    // other value uses the zone net volume.
                    if (dFFC.MultiplicationSelection.Val == 1)
                        o = dFFC.Multiplication_Additional;
                    else if (dFFC.MultiplicationSelection.Val == 2)
                        o = this.dZL.dZ.FloorArea.ToString();
                    else
                        o = this.dZL.dZ.NetVolume.ToString();
                }
            }
        }

        private void editTable_ValueDef_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly) {
            ReadOnly = false;
            if (oData == null) return;
            d_File_FileColumn dFFC = (d_File_FileColumn)oData;
            // File, column and multiplication cells are locked once a valid default value exists,
            // which matches the note that a default value takes precedence.
            if (col > 3) {
                ReadOnly = dFFC.DefaultValue.isOK();
            } else ReadOnly = !dFFC.DefaultValue_Allowed;
        }

        private void editTable_ValueDef_onDataChanged(int indexData, object oData, int col)
        {
            if (col == 2 || col == 4) {
                if (oData == null) return;
                d_File_FileColumn dFFC = (d_File_FileColumn)oData;
                // A change of the file in column 4 resets the chosen file column to -1, the same
                // "none" value the dummy uses; a change of the unit in column 2 re-derives the load
                // units from the rows.
                if (col == 4) dFFC.IdentNrFileColumn.Val = -1;
                this.editTable_ValueDef.Refresh();

                if (col == 2 && !this.coPeriodsProfilesUniversal) this.dZL.setUnitsTo_dLoad_HeatMoistureCO2();
            } else if (col == 3 || col == 6)
                this.editTable_ValueDef.Invalidate();
        }

        private void Form_EditFileData_WUFIplus_VisibleChanged(object sender, EventArgs e) {
        }

        public override void getObjectsCopyFromTo(object o) {
            // dZ is set only for zone loads and zone conditions, so copying to other zones is
            // offered only for those. A null o copies from this dialog's own zone.
            if (this.dZ != null) {
                if (!this.dZ.pVar.coCanCopyData(this.dZ)) return;
                d_Zone dou = this.dZ;
                if (o != null) dou = (d_Zone)o;
                string ss = dou.ToString();
                // Loads copy every file assignment together with all four load units. Conditions
                // copy only the one value chosen by kind_ and its unit.
                if (this.typeDataAssign == 1) {
                    RS_Forms.Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dou, new d_CopyData(dou.Loads.Selection, dou.Loads.ListFileFileColumn, dou.Loads.Unit_HeatConvectivLoad, dou.Loads.Unit_HeatRadiantLoad, dou.Loads.Unit_MoistureLoad, dou.Loads.Unit_CO2Load, false, ss, "\n", "Extern file assignments, units, conversion factors") });
                } else if (this.typeDataAssign == 2) {
                    string s = "Extern file assignment, unit, conversion factor";
                    switch (this.kind_) {
                        case PeriodsNr.FileColumn_ClimateMinTemperature:
                            RS_Forms.Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dou, new d_CopyData(dou.Conditions.MinTemperature_File, dou.Conditions.Unit_MinTemperature, false, ss, "\n", s) });
                            break;

                        case PeriodsNr.FileColumn_ClimateMaxTemperature:
                            RS_Forms.Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dou, new d_CopyData(dou.Conditions.MaxTemperature_File, dou.Conditions.Unit_MaxTemperature, false, ss, "\n", s) });
                            break;

                        case PeriodsNr.FileColumn_ClimateMinRelHumidity:
                            RS_Forms.Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dou, new d_CopyData(dou.Conditions.MinRelHumidity_File, dou.Conditions.Unit_MinRelHumidity, false, ss, "\n", s) });
                            break;

                        case PeriodsNr.FileColumn_ClimateMaxRelHumidity:
                            RS_Forms.Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dou, new d_CopyData(dou.Conditions.MaxRelHumidity_File, dou.Conditions.Unit_MaxRelHumidity, false, ss, "\n", s) });
                            break;

                        case PeriodsNr.FileColumn_ClimateMaxCO2Concentration:
                            RS_Forms.Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dou, new d_CopyData(dou.Conditions.MaxCO2Concentration_File, dou.Conditions.Unit_MaxCO2Concentration, false, ss, "\n", s) });
                            break;

                        case PeriodsNr.PeriodsProfileValueNatVentilationSystems:
                            RS_Forms.Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dou, new d_CopyData(dou.Conditions.Ventilation_File, dou.Conditions.Unit_Ventilation, false, ss, "\n", s) });
                            break;

                        case PeriodsNr.PeriodsProfileValueVentilationSystemSupply:
                            RS_Forms.Form_BaseIntDialog.listObjectsAssignData.add(new object[] { dou, new d_CopyData(dou.Conditions.VentilationMechanical_File, dou.Conditions.Unit_VentilationMechanical, false, ss, "\n", s) });
                            break;
                    }
                }
            }
        }

        private void editTable_ValueDef_OnAfterPaint(Graphics g) {

            // Draws joint headings over column pairs, because the table itself has only
            // single-column titles.
            this.editTable_ValueDef.ConnectColumns(g, 1, 2, 0.5, 0.5, SC_D.tr("Default"), SC_D.tr("Unit"), SC_D.tr("Value"), 1);
            this.editTable_ValueDef.ConnectColumns(g, 5, 6, 0.5, 0.5, SC_D.tr("Multiplication"), SC_D.tr("Selection"), SC_D.tr("Value"), 1);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBox_File = new GroupBox();
            label2 = new Label();
            label1 = new Label();
            linkedComboBox_Column = new LinkedComboBox();
            linkedComboBox_File = new LinkedComboBox();
            editTable_ValueDef = new EditTable();
            label_Note = new Label();
            groupBox_File.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox_File
            // 
            groupBox_File.Controls.Add(label2);
            groupBox_File.Controls.Add(label1);
            groupBox_File.Controls.Add(linkedComboBox_Column);
            groupBox_File.Controls.Add(linkedComboBox_File);
            groupBox_File.Location = new Point(6, 6);
            groupBox_File.Name = "groupBox_File";
            groupBox_File.Size = new Size(604, 97);
            groupBox_File.TabIndex = 1;
            groupBox_File.TabStop = false;
            groupBox_File.Text = "File / Column / Data";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(33, 59);
            label2.Name = "label2";
            label2.Size = new Size(50, 15);
            label2.TabIndex = 4;
            label2.Text = "Column";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(55, 30);
            label1.Name = "label1";
            label1.Size = new Size(27, 15);
            label1.TabIndex = 3;
            label1.Text = "File";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // linkedComboBox_Column
            // 
            linkedComboBox_Column.DropDownStyle = ComboBoxStyle.DropDownList;
            linkedComboBox_Column.FormattingEnabled = true;
            linkedComboBox_Column.Items_Dynamical = true;
            linkedComboBox_Column.LabelAssociated = label2;
            linkedComboBox_Column.Location = new Point(89, 57);
            linkedComboBox_Column.Name = "linkedComboBox_Column";
            linkedComboBox_Column.Notify_Changes = true;
            linkedComboBox_Column.Size = new Size(510, 23);
            linkedComboBox_Column.TabIndex = 1;
            // 
            // linkedComboBox_File
            // 
            linkedComboBox_File.DropDownStyle = ComboBoxStyle.DropDownList;
            linkedComboBox_File.FormattingEnabled = true;
            linkedComboBox_File.Items_Dynamical = true;
            linkedComboBox_File.LabelAssociated = label1;
            linkedComboBox_File.Location = new Point(88, 27);
            linkedComboBox_File.Name = "linkedComboBox_File";
            linkedComboBox_File.Notify_Changes = true;
            linkedComboBox_File.Size = new Size(511, 23);
            linkedComboBox_File.TabIndex = 0;
            linkedComboBox_File.SelectedIndexChanged += linkedComboBox_File_SelectedIndexChanged;
            // 
            // editTable_ValueDef
            // 
            editTable_ValueDef.AccessibleRole = AccessibleRole.Dialog;
            editTable_ValueDef.AdjustHeightToCount = false;
            editTable_ValueDef.Always_SelectedRow = false;
            editTable_ValueDef.BackColor = SystemColors.Control;
            editTable_ValueDef.Button_Copy = true;
            editTable_ValueDef.Button_Delete = true;
            editTable_ValueDef.Button_Insert = true;
            editTable_ValueDef.Button_New = true;
            editTable_ValueDef.Caption = "Default value / File";
            editTable_ValueDef.Column_Titles = new string[] { "Specification", "Unit", "Default~value", "File", "Column", "Selection", "Value" };
            editTable_ValueDef.Column_Width = new int[] { 99, 60, 60, 190, 190, 90, 90 };
            editTable_ValueDef.ComboBox_toolStrip = false;
            editTable_ValueDef.Count_Columns = 7;
            editTable_ValueDef.Count_Rows = 7;
            editTable_ValueDef.FirstColumn_Numbers = false;
            editTable_ValueDef.Fit_CountRows_ToHeight = false;
            editTable_ValueDef.Font = new Font("Microsoft Sans Serif", 9F);
            editTable_ValueDef.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_ValueDef.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_ValueDef.ForeColor = SystemColors.ControlText;
            editTable_ValueDef.Height_Heading = 44;
            editTable_ValueDef.Label_toolStrip = false;
            editTable_ValueDef.Location = new Point(7, 109);
            editTable_ValueDef.Margin = new Padding(2, 3, 2, 3);
            editTable_ValueDef.MaxLength_EditString = 100;
            editTable_ValueDef.MoveRow_UpDown = false;
            editTable_ValueDef.Name = "editTable_ValueDef";
            editTable_ValueDef.Notify_Changes = true;
            editTable_ValueDef.ScrollBar_Always = false;
            editTable_ValueDef.Size = new Size(783, 239);
            editTable_ValueDef.TabIndex = 4;
            editTable_ValueDef.TextPosition_HeadingCells = new int[] { 1 };
            editTable_ValueDef.Tool_Strip = false;
            editTable_ValueDef.Translate_Caption = true;
            editTable_ValueDef.Translate_ColumnTitles = true;
            editTable_ValueDef.Width_Design = 783;
            editTable_ValueDef.OnGetInfoCell_Object += editTable_ValueDef_OnGetInfoCell_Object;
            editTable_ValueDef.OnGetInfoCell_ReadOnly += editTable_ValueDef_OnGetInfoCell_ReadOnly;
            editTable_ValueDef.onDataChanged += editTable_ValueDef_onDataChanged;
            editTable_ValueDef.OnAfterPaint += editTable_ValueDef_OnAfterPaint;
            // 
            // label_Note
            // 
            label_Note.AutoSize = true;
            label_Note.ForeColor = SystemColors.ActiveCaption;
            label_Note.Location = new Point(10, 363);
            label_Note.Name = "label_Note";
            label_Note.Size = new Size(492, 15);
            label_Note.TabIndex = 5;
            label_Note.Text = "Note: If defined, default value will be assumed. Delete default value to define file / column.";
            // 
            // Form_EditFileData_WUFIplus
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            ClientSize = new Size(802, 413);
            Controls.Add(label_Note);
            Controls.Add(editTable_ValueDef);
            Controls.Add(groupBox_File);
            Name = "Form_EditFileData_WUFIplus";
            VisibleChanged += Form_EditFileData_WUFIplus_VisibleChanged;
            Controls.SetChildIndex(groupBox_File, 0);
            Controls.SetChildIndex(editTable_ValueDef, 0);
            Controls.SetChildIndex(label_Note, 0);
            groupBox_File.ResumeLayout(false);
            groupBox_File.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
