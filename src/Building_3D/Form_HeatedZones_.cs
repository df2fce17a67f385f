/*
 * Edits the heated zones of a building variant, with an optional table of building parameters
 * above them. setData filters the building's zone list down to heated zones into the local list lZ
 * and totals their floor area in sumF. It also chooses the layout by program scope: in
 * PassiveHouse scope the parameter table is shown and the zone table sits below it, while in
 * WUFIplus or DIN4108_2 scope the parameter table is hidden. The zone table pulls cell values,
 * read-only flags and button events through the handlers here. After a new or delete action, lZ is
 * merged back into the building's zone list and the tree, component attachments and HVAC zone
 * assignment are refreshed. A painted extra row under the floor area column shows sumF.
 */
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using RS_Output;

namespace Building_3D
{
    /// <summary>
    /// Beschreibung von Form_HeatedZones_.
    /// </summary>
    public class Form_HeatedZones_ : Form_BaseIntDialog
    {
        /// <summary>
        /// Tree node passed to setData; it supplies the variant (pVar) and carries the caption that
        /// is updated here.
        /// </summary>
        private Universal_TreeNode utn;
        /// <summary>
        /// First building type of the PH variant; its objects fill the parameter table and are
        /// checked for read-only rules.
        /// </summary>
        private dBuildingPart_PH bt;
        private EditTable editTable_Zones;
        private EditTable editTable_Parameters;
        /// <summary>
        /// Working list of heated zones only; it is filled in setData and merged back into the
        /// building's list after each new or delete action.
        /// </summary>
        private List_Zones lZ = new List_Zones(null);
        /// <summary>
        /// Total floor area of the zones in lZ, computed in setData and drawn by
        /// editTable_Zones_OnAfterPaint. Example: heated zones of 100 and 50 give 150.
        /// </summary>
        private double sumF = 0.0;

        // UI automatically created by designer
        private System.ComponentModel.IContainer components = null;
        public Form_HeatedZones_()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designer.
            //
            InitializeComponent();
            Translate();
            HelpID = 89;    // RuleSetter.chm  TopicID
            // Column 2 gets the floor area title with the current area unit appended; this is the
            // column whose heading cell the sum row is aligned to.
            editTable_Zones.setColumnTitle(2, SC_D.tr("Floor area") + "~" + SC_D.sUnit(UNITid.area, true), false);
        }

        public override void setData(object o)
        {
            editTable_Zones.Tool_Strip = true;
            utn = (Universal_TreeNode)o;

            lZ.pVar = utn.pVar;

            // lZ.pVar is assigned before the list is cleared and refilled.
            base.set_Data(o, utn.pVar);

            lZ.Clear();
            // Only index 0 is read, so the list is assumed to hold at least one building type.
            bt = ((dBuildingPart_PH)utn.pVar.PH_Variant.ListBuildingTypePH[0]);

            if (SC_ProgData.Scope_PassiveHouse())
            {
                editTable_Zones.Top = editTable_Parameters.Top + editTable_Parameters.Height + 7;
                editTable_Parameters.Visible = true;
            }
            else if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                editTable_Parameters.Visible = false;
                editTable_Zones.Top = editTable_Parameters.Top;
            }

            // Reset so repeated setData calls do not add to an old total.
            sumF = 0;
            foreach (d_Zone z in utn.pVar.Building.ListZones)
                if (ObjectCondition(z))
                {
                    lZ.Add(z);
                    sumF += z.FloorArea.ActValue();
                }

            editTable_Zones.setData_cBasicArrayList(lZ, 1, 1000);

            if (SC_ProgData.Scope_PassiveHouse())
            {
                editTable_Parameters.setData_ArraycBasic_AddFirstColumn(bt.getObjectsArray(Num_GetObjects.getObjectsEnd), 1);
                // getObjectsArray fills bt.objects_, which is emptied right after the table has
                // copied the rows.
                bt.objects_.Clear(); // from getObjectsArray
                // The parameter table adjusts its height to its row count, so the zone table is
                // placed again under its final height.
                editTable_Zones.Top = editTable_Parameters.Top + editTable_Parameters.Height + 3;
            }

            // While a WUFIplus calculation runs, the tool strip is removed so zones cannot be
            // added or deleted.
            if (SC_ProgData.isWUFIplusCalculating)
            {
                editTable_Zones.Tool_Strip = false;
            }
        }
        /// <summary>
        /// Filter for heated zones, shared by setData and MergeLists so both use the same rule.
        /// </summary>
        private bool ObjectCondition(object o)
        {
            d_Zone z = (d_Zone)o;
            return z.isHeatedZone();
        }

        /// <summary>
        /// Column 2 maps to the zone name and column 3 to its floor area; other columns leave o
        /// unchanged.
        /// </summary>
        private void editTable_Zones_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (col == 2)
                o = ((d_Zone)oData).Name;
            else if (col == 3)
                o = ((d_Zone)oData).FloorArea;
        }
        private void editTable_Zones_onDataChanged(int indexData, object oData, int col)
        {
            // A name edit must also update the tree node caption, which is built from ToString().
            if (col == 2) // change name
            {
                d_Zone z = (d_Zone)oData;
                z.TN.Text = z.ToString();
            }
        }
        /// <summary>
        /// Wired to both the new and the delete button. Merging comes before setTreeNode so the
        /// tree is rebuilt from the updated zone list, and HVAC zones are reassigned after the
        /// component attachments are refreshed.
        /// </summary>
        private void editTable_Zones_OnAfterButtonNewClicked(int indexData, object oData)
        {
            d_Zone z = (d_Zone)oData;
            z.setVariant(utn.pVar);
            SC_ProgData.MergeLists(utn.pVar.Building.ListZones, lZ, ObjectCondition);
            utn.setTreeNode();
            utn.TN.ExpandAll();
            SC_ProgData.setList_ComponentAttachement(utn.pVar.Building);
            utn.pVar.Building.pVar.HVAC.AssignZones(true);
            SC_ProgData.Data_Changed(editTable_Zones, utn);
        }

        private void editTable_Zones_onDoubleMouseClick(int indexData, object oData, int col)
        {
            d_Zone z = (d_Zone)oData;
            z.doDefault(Num_doDefault.Zone);
        }

        /// <summary>
        /// Whether a zone may be deleted is decided by SC_ProgData.CanDeleteZone.
        /// </summary>
        private void editTable_Zones_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete)
        {
            CanDelete = SC_ProgData.CanDeleteZone((d_Zone)oData);
        }


        private void editTable_Parameters_onDataChanged(int indexData, object oData, int col)
        {
            if (SC_ProgData.Scope_PassiveHouse())
            {
                // Rows 0 and 1 can change which parameter rows exist, so the table is refilled,
                // the caption refreshed and the zone table moved under the new height.
                if (indexData < 2)
                {
                    utn.TN.Text = SC_D.tr("PH case") + ": " + bt.ToString();
                    bt.objects_.Clear();
                    editTable_Parameters.setData_ArraycBasic_AddFirstColumn(bt.getObjectsArray(Num_GetObjects.getObjectsEnd), 1);
                    bt.objects_.Clear();
                    editTable_Zones.Top = editTable_Parameters.Top + editTable_Parameters.Height + 3;
                }
                editTable_Parameters.Invalidate();
            }
        }

        /// <summary>
        /// Draws the sum row just below the last table row, within the left and right edges of
        /// heading cell 2. The column border lines are extended from the heading bottom down to the
        /// table bottom.
        /// </summary>
        private void editTable_Zones_OnAfterPaint(Graphics g)
        {
            TableCell tc = (TableCell)editTable_Zones.CellsHeading[2];
            int x1 = tc.rect.Left;
            int x2 = tc.rect.Right;

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;

            Rectangle rSum = new Rectangle(x1, editTable_Zones.BottomTable, x2 - x1, editTable_Zones.HeightRows);
            g.DrawRectangle(SC_EditTable.penShadowColor, rSum);
            // The total is stored in SI units and converted for display when IP units are active.
            double r = SC_D.ConvertToIPifNecessary(sumF, UNITid.area);
            g.DrawString(r.ToString("0#.###"), Font, SC_EditTable.brushForeColor, rSum, format);
            C_Draw.DrawTextSpecial(x1 - 3, editTable_Zones.BottomTable + 3, "#S|", 2, 0, SC_EditTable.FontNormal, SC_EditTable.FontSmall, SC_EditTable.FontGreek, SC_EditTable.FontGreekSmall, g);
            g.DrawLine(SC_EditTable.penShadowColor, x1, editTable_Zones.BottomHeading, x1, editTable_Zones.BottomTable);
            g.DrawLine(SC_EditTable.penShadowColor, x2, editTable_Zones.BottomHeading, x2, editTable_Zones.BottomTable);
            format.Dispose();
        }

        /// <summary>
        /// Shared by both tables. Everything is read-only during a WUFIplus calculation, and column
        /// 3 (floor area) always is. Three building-type parameters are locked under the PHIUS 2015
        /// method or PHIUS 2018 input.
        /// </summary>
        private void editTable_Zones_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = SC_ProgData.isWUFIplusCalculating || (col == 3);
            if (!ReadOnly)
            {
                if ((oData == bt.DefInfiltration) || (oData == bt.TypeOfValuesUsed_PH) || (oData == bt.SettingNumberOfOccupants_PH))
                    ReadOnly = SC_ProgData.isPHIUS2015method(bt.pVar) || SC_ProgData.isPHIUS2018input(bt.pVar);
                else
                    ReadOnly = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the designer components released; the base class
            // always gets its turn.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            editTable_Zones = new MelmeLio.EditTable();
            editTable_Parameters = new MelmeLio.EditTable();
            this.SuspendLayout();
            // 
            // editTable_Zones
            // 
            editTable_Zones.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTable_Zones.AdjustHeightToCount = false;
            editTable_Zones.Always_SelectedRow = false;
            editTable_Zones.BackColor = SystemColors.Control;
            editTable_Zones.Button_Copy = false;
            editTable_Zones.Button_Delete = true;
            editTable_Zones.Button_Insert = false;
            editTable_Zones.Button_New = true;
            editTable_Zones.Caption = "Zones";
            editTable_Zones.Column_Titles = new string[] {
        "Nr.",
        "Name",
        " ",
        " "};
            editTable_Zones.Column_Width = new int[] {
        20,
        330,
        90,
        90};
            editTable_Zones.ComboBox_toolStrip = false;
            editTable_Zones.Count_Columns = 3;
            editTable_Zones.Count_Rows = 5;
            editTable_Zones.FirstColumn_Numbers = true;
            editTable_Zones.Fit_CountRows_ToHeight = false;
            editTable_Zones.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Zones.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Zones.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Zones.ForeColor = SystemColors.ControlText;
            editTable_Zones.Height_Heading = 44;
            editTable_Zones.Label_toolStrip = false;
            editTable_Zones.Location = new Point(6, 231);
            editTable_Zones.Margin = new Padding(2, 3, 2, 3);
            editTable_Zones.MaxLength_EditString = 100;
            editTable_Zones.Name = "editTable_Zones";
            editTable_Zones.Notify_Changes = false;
            editTable_Zones.ScrollBar_Always = false;
            editTable_Zones.Size = new Size(534, 228);
            editTable_Zones.TabIndex = 1;
            editTable_Zones.TextPosition_HeadingCells = new int[] { 1};
            editTable_Zones.Tool_Strip = true;
            editTable_Zones.Translate_Caption = true;
            editTable_Zones.Translate_ColumnTitles = true;
            editTable_Zones.Width_Design = 534;
            editTable_Zones.OnGetInfoCell_Object += editTable_Zones_OnGetInfoCell_Object;
            editTable_Zones.OnGetInfoCell_ReadOnly += editTable_Zones_OnGetInfoCell_ReadOnly;
            editTable_Zones.onDataChanged += editTable_Zones_onDataChanged;
            editTable_Zones.OnAfterButtonNewClicked += editTable_Zones_OnAfterButtonNewClicked;
            editTable_Zones.OnAfterButtonDeleteClicked += editTable_Zones_OnAfterButtonNewClicked;
            editTable_Zones.onDoubleMouseClick += editTable_Zones_onDoubleMouseClick;
            editTable_Zones.OnCanDeleteObject += editTable_Zones_OnCanDeleteObject;
            editTable_Zones.OnAfterPaint += editTable_Zones_OnAfterPaint;
            // 
            // editTable_Parameters
            // 
            editTable_Parameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTable_Parameters.AdjustHeightToCount = true;
            editTable_Parameters.Always_SelectedRow = false;
            editTable_Parameters.BackColor = SystemColors.Control;
            editTable_Parameters.Button_Copy = false;
            editTable_Parameters.Button_Delete = false;
            editTable_Parameters.Button_Insert = false;
            editTable_Parameters.Button_New = false;
            editTable_Parameters.Caption = "Parameters";
            editTable_Parameters.Column_Titles = new string[] {
        "xx",
        "xx"};
            editTable_Parameters.Column_Width = new int[] {
        270,
        260};
            editTable_Parameters.ComboBox_toolStrip = false;
            editTable_Parameters.Count_Columns = 2;
            editTable_Parameters.Count_Rows = 8;
            editTable_Parameters.FirstColumn_Numbers = false;
            editTable_Parameters.Fit_CountRows_ToHeight = false;
            editTable_Parameters.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Parameters.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Parameters.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Parameters.ForeColor = SystemColors.ControlText;
            editTable_Parameters.Height_Heading = 0;
            editTable_Parameters.Label_toolStrip = false;
            editTable_Parameters.Location = new Point(6, 2);
            editTable_Parameters.Margin = new Padding(2, 3, 2, 3);
            editTable_Parameters.MaxLength_EditString = 100;
            editTable_Parameters.Name = "editTable_Parameters";
            editTable_Parameters.Notify_Changes = true;
            editTable_Parameters.ScrollBar_Always = false;
            editTable_Parameters.Size = new Size(533, 219);
            editTable_Parameters.TabIndex = 17;
            editTable_Parameters.TextPosition_HeadingCells = new int[] { 1};
            editTable_Parameters.Tool_Strip = false;
            editTable_Parameters.Translate_Caption = true;
            editTable_Parameters.Translate_ColumnTitles = false;
            editTable_Parameters.Width_Design = 533;
            editTable_Parameters.OnGetInfoCell_ReadOnly += editTable_Zones_OnGetInfoCell_ReadOnly;
            editTable_Parameters.onDataChanged += editTable_Parameters_onDataChanged;
            // 
            // Form_HeatedZones_
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.ClientSize = new Size(554, 467);
            this.Controls.Add(this.editTable_Parameters);
            this.Controls.Add(this.editTable_Zones);
            this.Name = "Form_HeatedZones_";
            this.Controls.SetChildIndex(this.editTable_Zones, 0);
            this.Controls.SetChildIndex(this.editTable_Parameters, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
