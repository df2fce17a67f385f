/*
 * Shows the components of one zone in an editable table, in one of two modes chosen by the tree
 * node's kind: visualized components (kind 4) or not visualized ones. setData must run first: it
 * picks the mode, builds the column titles and widths, fills lC from the node's child tree nodes
 * and binds it to the table. After that, the table pulls cell values, read-only states and buttons
 * through the event handlers wired in InitializeComponent. Edits, new rows and deletes recalculate
 * component and building data, merge lC back into the building's list in the not visualized mode,
 * and report through SC_ProgData.Data_Changed. OnAfterPaint draws a total area row below the
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using TallaNia;
using RS_Forms;

namespace Building_3D
{
    public class Form_Components : Form_BaseIntDialog
    {
        /// <summary>
        /// Tree node that supplies the project data, the zone, the mode and the child nodes whose
        /// data become the rows.
        /// </summary>
        private Universal_TreeNode utn;
        public d_Building Building;
        public d_Zone Zone;
        /// <summary>
        /// coVisual is true for the visualized mode and decides which columns exist and which
        /// handlers act.
        /// </summary>
        private bool coVisual, coAttachedZone;
        /// <summary>
        /// Rows of the table, filled from the tree node's children in setData; in the not
        /// visualized mode it is merged back into Building.ListComponent after rows are added or
        /// removed.
        /// </summary>
        private List_Component lC = new List_Component(null);
        /// <summary>
        /// One-based table column of the inside component, 10 in the not visualized mode, and -1 in
        /// the visualized mode where that column does not exist.
        /// </summary>
        private int NrRowInside = -1;
                
        private EditTable editTable_Components;
        private System.ComponentModel.IContainer components = null;

        public Form_Components()
        {
            InitializeComponent();
            HelpID = 1326;
            Translate();
            // Reserves one row height plus 3 below the rows, which is where OnAfterPaint draws the
            // total area line.
            editTable_Components.offsetBottom = editTable_Components.HeightRows + 3; //for titles of total area
        }

        public override void setData(object o)
        {
            utn = (Universal_TreeNode)o;
            lC.pVar = utn.pVar;
            base.set_Data(o, utn.pVar);
            Building = utn.pVar.Building;

            SC_ProgData.setList_ComponentAttachement(Building);
            Zone = utn.Zone;
            // Kind 4 selects the visualized mode, with columns Nr, Name, Type, Attachment, Area,
            // Orientation, Inclination and R; otherwise Quantity and Inside component are added,
            // which shifts the later columns one place right.
            coVisual = utn.kind == 4;
            editTable_Components.allowScaleColumnWidth = true;

            List<string> ltitel = new List<string>();
            ltitel.AddRange(new string[] { BranoRia.SC_D.tr("Nr"), BranoRia.SC_D.tr("Name"), BranoRia.SC_D.tr("Type"),
                            BranoRia.SC_D.tr("Attachment~outside"),
                            BranoRia.SC_D.tr("Area")+"~"+SC_D.sUnit(UNITid.umArea,true)});
            if (!coVisual) ltitel.Add(BranoRia.SC_D.tr("Quantity"));
            ltitel.AddRange(new string[] { BranoRia.SC_D.tr("Orientation"),
                        BranoRia.SC_D.tr("Inclination")+"~"+SC_D.sUnit(UNITid.umInclination,true),
                        BranoRia.SC_D.tr("R")+"~"+SC_D.sUnit(UNITid.umThermalRes,true)});
                    
            NrRowInside = -1;

            if (!coVisual)
            {
                HelpID = 1416;
                ltitel.Add(BranoRia.SC_D.tr("Inside~component"));
                // Read after the title is added, so in the not visualized mode this is 10,
                // matching the one-based column numbers used by the cell handlers.
                NrRowInside = ltitel.Count;
            }            

            // The toolbar is only shown for not visualized components and while no calculation is
            // running.
            editTable_Components.Tool_Strip = !coVisual && !SC_ProgData.isWUFIplusCalculating;                                                            
            // Set before the blank titles below are appended, so those blanks do not count as data
            // columns.
            editTable_Components.Count_Columns = ltitel.Count;
            if (editTable_Components.Tool_Strip) ltitel.Add(""); //damit die zusätzlichen Buttons nicht dumm aussehen
            ltitel.Add(""); //damit die letzte Spalte shcön aussieht, hier wird die Breite ermittelt

            editTable_Components.setColumnTitle(false, ltitel.ToArray());
            if (coVisual)
            {
                editTable_Components.Width_Design = 836;
                editTable_Components.setNewColumnWidth(false, new int[] { 23, 200, 100, 150, 70,
                150, 60, 80 });
            }
            else
            {
                editTable_Components.Width_Design = 1058;
                editTable_Components.setNewColumnWidth(false, new int[] { 23, 200, 100, 150, 70, 
                        65,99, 60, 80,120, 93-5 });
            }

            // Keeps equal left and right margins around the table.
            editTable_Components.Width = Width - 2 * editTable_Components.Left;

            coAttachedZone = Zone.isAttachedZone();
            // Each child node's pData becomes one row, in the order of the tree.
            foreach (LinkedTreeNode tn in utn.TN.Nodes)
            {
                lC.Add(tn.pData);
            }
            
            if( coVisual) editTable_Components.Caption = "Visualized components"; else editTable_Components.Caption = "Not visualized components";
            editTable_Components.setData_cBasicArrayList(lC);
            // The object returned by get_ObjectCopy gets this zone's defaults;
            // seInitialComponentData_ does nothing if it is null.
            d_Component dc = (d_Component)editTable_Components.get_ObjectCopy();
            seInitialComponentData_(dc);
        
        }

        /// <summary>
        /// Returns the text for the R column, or a single space when no value can be found. Opaque
        /// components use the construction's thermal resistance as given; transparent ones use 1/U
        /// of the window type, converted and formatted, so U = 1.25 gives "0.8" when no unit
        /// conversion applies.
        /// </summary>
        private string getR(d_Component dc)
        {
            string s = " ";            

            dc.getConstructionWindowType_(false);
            if (dc.is_Opaque())
            {                
                if (dc.Construction != null)                
                {
                    s = dc.Construction.getThermalRes().ToString();                    
                }
            }
            else if (dc.is_Transparent())
            {                
                if (dc.WindowType != null)
                {
                    // The check U > 0 keeps a zero or negative U-value from being divided.
                    if (dc.WindowType.U_Value.isOK() && dc.WindowType.U_Value.Val > 0) s = BranoRia.SC_D.ConvertToIPifNecessary(1 / dc.WindowType.U_Value.Val, UNITid.umThermalRes).ToString("#0.###");
                }
            }
            return s;
        }

        /// <summary>
        /// Supplies the value of each cell by its one-based column; column 1 (Nr) is not handled
        /// here. Most values are passed through SC_D.BDD with a hint number offset from
        /// dc.HintNrFirstFree, and each column uses its own offset.
        /// </summary>
        private void editTable_Components_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            d_Component dc = (d_Component)oData;
            switch (col)
            {
                
                case 2: // Name
                    o = dc.Name;
                    break;
                case 3: // Type
                    o = dc.Art;       
                    break;     
                case 4: // attachment
                    o = dc.IdentNrZoneTo;
                    break;
                case 5: // Area
                    if (coVisual) o = SC_D.BDD(SC_D.ConvertToIPifNecessary(dc.Area, UNITid.umArea).ToString("#0.##"), dc.HintNrFirstFree + 1);
                    else o = dc.Area_NV;
                    break;
                case 6: // Orientation / Quantity
                    if (coVisual) o = SC_D.BDD(dc.OrientationPercentage(SC_ProgData.indexListOrientationVeryShort), dc.HintNrFirstFree + 2);
                    else o = dc.Count;
                    break;
                case 7: //Inclination
                    if (coVisual) o = SC_D.BDD(dc.Inclination().ToString("#0.#"), dc.HintNrFirstFree + 3);
                    else o = SC_D.BDD(dc.sOrientationNotVisualized(), dc.HintNrFirstFree + 4);
                    break;
                case 8: // R / Inclination
                    if (coVisual)            
                        o = SC_D.BDD(getR(dc),dc.HintNrFirstFree+5);                    
                    else
                    {
                        // This call can return a string, which gets its hint number, or another
                        // object, which is passed on unchanged.
                        object testo = dc.EditObjectInclinationNotVisualized();
                        if( testo is string) o = SC_D.BDD(testo, dc.Inclination_NV.HintNr);
                        else o = testo;
                    }
                    break;
                case 9: // R
                    if (!coVisual) o = SC_D.BDD(getR(dc),dc.HintNrFirstFree+6);                    
                    break;
                case 10: // Inside Component
                    if (!coVisual)
                    {
                        // Rebuilds the choices for the inside component of this component in this
                        // zone before its identifier is returned.
                        SC_ProgData.setList_ComponentNoVisualizedComponents(dc.pVar.Building, dc, Zone.IdentNr.Val);                        
                        o = dc.InsideComponentIdentNr;
                    }                        
                    break;
            }
        }

        /// <summary>
        /// While a calculation runs, every cell is read-only; in the visualized mode only columns 1
        /// to 4 (Nr, Name, Type, Attachment) can be edited.
        /// </summary>
        private void editTable_Components_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            if (SC_ProgData.isWUFIplusCalculating) ReadOnly = true;
            else
            {
                if (coVisual) ReadOnly = col > 4;
                else ReadOnly = false;
            }
        }
        
        private void editTable_Components_onDataChanged(int indexData, object oData, int col)
        {
            d_Component dc = (d_Component)oData;
            // Any column after Name changes the component's data, so the areas and orientation
            // lists are rebuilt and the building's automatic data is recalculated.
            if (col > 2)
            {
                if (!coVisual)
                {
                    // In the not visualized mode the area of every component in the building is
                    // recalculated, not just the edited one.
                    foreach (d_Component dc2 in utn.pVar.Building.ListComponent)
                    {
                        dc2.CalcArea();
                        dc2.coCreateNewListPartOrientation = true;
                    }
                }
                dc.coCreateNewListPartOrientation = true;
                
                // A type change reloads the construction or window type and the U-value name.
                if (col == 3)
                {
                    dc.getConstructionWindowType_(false);
                    dc.SetUvalueName();
                }
                // The inclination column is 7 in the visualized mode and 8 otherwise; a change
                // there or to the type resets the default colours.
                if (col == 3 || col == (coVisual ? 7 : 8))
                {
                    dc.setDefaultColors_(dc.Inclination());
                }
                dc.setIconNr_();
                if (coVisual) SC_ProgData.formOGL.Refresh();

                Building.CalcAutomaticData();
                // Column 6 is Orientation in the visualized mode and Quantity otherwise;
                // NrRowInside stays -1 in the visualized mode and never matches.
                if (col == 3 || col == 6 || col == 9 || col == NrRowInside)
                    editTable_Components.Refresh();

            }

            // A name edit only updates the tree node text and, because of the col > 2 check below,
            // does not raise Data_Changed.
            if (col == 2) dc.setTNtext();
            // Type, attachment and area changes repaint the table so the total area line drawn in
            // OnAfterPaint is updated.
            if (col == 5 || col == 3 || col == 4) editTable_Components.Invalidate();
            if (col > 2) SC_ProgData.Data_Changed(this, dc);

        }
        
        /// <summary>
        /// A new row starts with an empty orientation list, gets this zone's defaults and is merged
        /// into the building before the change is reported.
        /// </summary>
        private void editTable_Components_OnAfterButtonNewClicked(int indexData, object oData)
        {
            d_Component dc = (d_Component)oData;
            dc.coCreateNewListPartOrientation = true;
            seInitialComponentData_(dc);
            
            actualizeAfterChangeCountEl();
            SC_ProgData.Data_Changed(editTable_Components, dc);
        }

        /// <summary>
        /// Sets defaults for a component created in this dialog. Both zone references point to the
        /// current zone, the lists of valid zone numbers are refreshed, and the component is marked
        /// as not visualized.
        /// </summary>
        private void seInitialComponentData_(d_Component dc)
        {
            if (dc == null) return;
            dc.IdentNrZone.Val = Zone.IdentNr.Val;
            dc.IdentNrZoneTo.Val = Zone.IdentNr.Val;
            dc.Change_ValidListNumbers_IdentNrZone();
            dc.Change_ValidListNumbers_IdentNrZoneTo();
            dc.Visual.Val = false;
            dc.Orientation_NV.Val = 1; //North
            dc.HeightAboveGround.CI.Val = 6;
            dc.setIconNr_();
        }

        /// <summary>
        /// Also subscribed to the table's insert event, so inserting and deleting both merge the
        /// list and report the change.
        /// </summary>
        private void editTable_Components_OnAfterButtonDeleteClicked(int indexData, object oData)
        {                        
            actualizeAfterChangeCountEl();
            SC_ProgData.Data_Changed(editTable_Components, oData);
        }

        /// <summary>
        /// Only the not visualized mode merges lC into Building.ListComponent, using
        /// ObjectCondition to choose which building entries this table replaces. The tree node is
        /// then rebuilt and expanded to show the new rows. In the visualized mode nothing happens.
        /// </summary>
        private void actualizeAfterChangeCountEl()
        {
            if (!coVisual)
            {
                SC_ProgData.MergeLists(Building.ListComponent, lC, ObjectCondition);                
                //Werte neu setzen
                utn.setTreeNode();
                utn.TN.ExpandAll();
            }
           
        }
        /// <summary>
        /// Matches components with the same mode and zone as this dialog; for example, a component
        /// with Visual false and this zone's number matches in the not visualized mode.
        /// </summary>
        private bool ObjectCondition(object o)
        {
            d_Component dc = (d_Component)o;
            return (dc.Visual.Val == coVisual && dc.IdentNrZone.Val == Zone.IdentNr.Val);
        }

        private void editTable_Components_onDoubleMouseClick(int indexData, object oData, int col)
        {
            // Only a double click in the number column (column 1) calls doDefault.
            if (col < 2)
            {
                d_Component dc = (d_Component)oData;
                dc.doDefault(BranoRia.Num_doDefault.AusgabeStandortbeschreibung);
            }
        }

        private void editTable_Components_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            if (SC_ProgData.isWUFIplusCalculating) ButtonAction = false;
            else
            {
                // Buttons appear only for not visualized components, in Area (column 5) and
                // Orientation (column 7) of the not visualized layout.
                ButtonAction = (col == 5 || col == 7) && !((d_Component)oData).Visual.Val;
                if (ButtonAction && col == 7)
                {
                    // The orientation button is only offered when no inside component is set
                    // (identifier below 0), and its caption is then "0".
                    if (!(((d_Component)oData).InsideComponentIdentNr.Val < 0)) ButtonAction = false;
                    else ButtonCaption = "0";
                }
            }
        }

        private void editTable_Components_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            d_Component dc = (d_Component)oData;
            // Both the area calculator and the orientation form call AfterCalculatorAreaCalculated
            // when they change data.
            if (col == 5) dc.Calculator_Area_NV.Execute(dc.Area_NV,AfterCalculatorAreaCalculated);
            else if(col == 7)
            {
                Form_ChangeOrientation_WUFIplus frm = new Form_ChangeOrientation_WUFIplus(dc);
                frm.datachanged = AfterCalculatorAreaCalculated;
                editTable_Components.ExecuteForm(frm);
            }
        }
        /// <summary>
        /// Reloads the table from the data and reports the building as changed.
        /// </summary>
        private void AfterCalculatorAreaCalculated()
        {            
            editTable_Components.UpdateData();
            SC_ProgData.Data_Changed(this, Building);
        }

        private void editTable_Components_OnAfterPaintCell(int indexData, object oData, object o, string stext, bool ReadOnly, bool isNotRowTitle, TableCell tc, Graphics g)
        {
            if (SC_ProgData.isWUFIplusCalculating) return;
            d_Component dc = (d_Component)oData;            
            // Matches the same cells where OnGetInfoButton offers the orientation button. Each one
            // is filled white and its text is redrawn at the table's text box offsets.
            bool b = tc.col == 7 && !dc.Visual.Val && dc.InsideComponentIdentNr.Val<0;
            if (b)
            {
                g.FillRectangle(Brushes.White, tc.rect.Left + 1, tc.rect.Top + 1, tc.rect.Width - 1, tc.rect.Height - 1);
                g.DrawString(stext, SC_EditTable.FontNormal, SC_EditTable.brushForeColor, (tc.rect.X + editTable_Components.dXTextBox - 1), (tc.rect.Y + editTable_Components.dYTextBox));
            }
        }

        private void editTable_Components_OnAfterButtonCopyClicked(int indexData, object oData)
        {
            // The copied component reloads its construction or window type.
            d_Component dc = (d_Component)editTable_Components.get_ObjectCopy();
            dc.getConstructionWindowType_(false);
        }

        private void editTable_Components_OnAfterPaint(Graphics g)
        {
            double t = 0;
            // Sums the area of every row that is not an inner partition; for example, 12.5 and 30
            // give "42.5", and the value is converted to IP units first if needed.
            foreach (d_Component dc in lC)
                if(!dc.is_InnerPartition())
                    t += dc.Area;
            t = BranoRia.SC_D.ConvertToIPifNecessary(t, UNITid.umArea);            
            RectangleF r;
            int x1, x2;
            string s = t.ToString("#0.##");

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            // Heading cells are zero-based here, so index 4 is Area and index 5 is the column
            // after it.
            TableCell tc1 = (TableCell)(editTable_Components.CellsHeading[4]);
            TableCell tc2 = (TableCell)(editTable_Components.CellsHeading[5]);
            x1 = tc1.rect.Left;
            // The total spans the Area column in the visualized mode and also the next column
            // (Quantity) otherwise.
            if (coVisual) x2 = tc1.rect.Right;
            else x2 = tc2.rect.Right;
            // Drawn in the row reserved by offsetBottom, directly below the last table row.
            r = new Rectangle(x1, editTable_Components.BottomTable, x2 - x1, editTable_Components.HeightRows);
            g.DrawRectangle(SC_EditTable.penShadowColor, r.X, r.Y, r.Width, r.Height);
            
            g.DrawString(s, this.Font, SC_EditTable.brushForeColor, r, sf);

            // The label is right-aligned in the space left of the total, ending at its left edge.
            r = new Rectangle(0, editTable_Components.BottomTable, x1, editTable_Components.HeightRows);
            sf.Alignment = StringAlignment.Far;
            g.DrawString(BranoRia.SC_D.tr("Total area of envelope components (inner components excluded)"), this.Font, SC_EditTable.brushForeColor, r, sf);

            // Vertical lines from the heading down to the table bottom frame the column range that
            // the total belongs to.
            g.DrawLine(SC_EditTable.penShadowColor, x1, editTable_Components.BottomHeading, x1, editTable_Components.BottomTable);
            g.DrawLine(SC_EditTable.penShadowColor, x2, editTable_Components.BottomHeading, x2, editTable_Components.BottomTable);

            sf.Dispose();
        }
        #region Vom Designer generierter Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it has been created and the call comes from Dispose
            // rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Components = new MelmeLio.EditTable();
            this.SuspendLayout();
            // 
            // editTable_Components
            // 
            this.editTable_Components.Always_SelectedRow = false;
            this.editTable_Components.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Components.AdjustHeightToCount = true;
            this.editTable_Components.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editTable_Components.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editTable_Components.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Components.Button_Copy = true;
            this.editTable_Components.Button_Delete = true;
            this.editTable_Components.Button_Insert = true;
            this.editTable_Components.Button_New = true;
            this.editTable_Components.Caption = "Table";
            this.editTable_Components.Column_Titles = new string[] {
        "Nr",
        "Name",
        "Type",
        "Attachment~outside",
        "Area",
        "Orientation",
        "Inclination",
        "Resistance",
        "Inside~component",
        "",
        "",
        " "};
            this.editTable_Components.Column_Width = new int[] {
        26,
        205,
        105,
        155,
        75,
        104,
        65,
        85,
        125,
        95,
        90,
        90};
            this.editTable_Components.ComboBox_toolStrip = true;
            this.editTable_Components.Count_Columns = 9;
            this.editTable_Components.Count_Rows = 10;
            this.editTable_Components.FirstColumn_Numbers = true;
            this.editTable_Components.Fit_CountRows_ToHeight = true;
            this.editTable_Components.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Components.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Components.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Components.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Components.Height_Heading = 35;
            this.editTable_Components.Label_toolStrip = true;
            this.editTable_Components.Location = new System.Drawing.Point(6, 6);
            this.editTable_Components.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.editTable_Components.MaxLength_EditString = 100;
            this.editTable_Components.MoveRow_UpDown = false;
            this.editTable_Components.Name = "editTable_Components";
            this.editTable_Components.Notify_Changes = false;
            this.editTable_Components.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.editTable_Components.ScrollBar_Always = false;
            this.editTable_Components.Size = new System.Drawing.Size(1044, 302);
            this.editTable_Components.TabIndex = 0;
            this.editTable_Components.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Components.Tool_Strip = true;
            this.editTable_Components.Translate_Caption = true;
            this.editTable_Components.Translate_ColumnTitles = true;
            this.editTable_Components.Width_Design = 1044;
            this.editTable_Components.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Components_OnGetInfoCell_Object);
            this.editTable_Components.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Components_OnGetInfoCell_ReadOnly);
            this.editTable_Components.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_Components_OnGetInfoButton);
            this.editTable_Components.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_Components_OnButtonClicked);
            this.editTable_Components.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Components_onDataChanged);
            this.editTable_Components.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Components_OnAfterButtonNewClicked);
            this.editTable_Components.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_Components_OnAfterButtonDeleteClicked);
            this.editTable_Components.OnAfterButtonCopyClicked += new MelmeLio.EditTable.AfterButtonCopyClicked(this.editTable_Components_OnAfterButtonCopyClicked);
            this.editTable_Components.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Components_OnAfterButtonDeleteClicked);
            this.editTable_Components.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_Components_onDoubleMouseClick);
            this.editTable_Components.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_Components_OnAfterPaint);
            this.editTable_Components.OnAfterPaintCell += new MelmeLio.EditTable.AfterPaintCell(this.editTable_Components_OnAfterPaintCell);
            // 
            // Form_Components
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1075, 352);
            this.Controls.Add(this.editTable_Components);
            this.Name = "Form_Components";
            this.Controls.SetChildIndex(this.editTable_Components, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
