/*
 * Dialog that lists the variant's zones in an editable table and writes the result back into the
 * building. The constructor copies the building's zone objects into a working list lZ and keeps a
 * snapshot lZOryg for change detection. On OK, CanCloseAfterOKpressed demands at least one heated
 * zone; dataChanged compares the lists, and CopyBackChangedData merges lZ into the building's list
 * before recalculating the building. Table callbacks supply cell values, refresh after a type
 * change and ask SC_ProgData whether a zone may be deleted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
    /// <summary>
    /// Summary description for Form_AllZones.
    /// </summary>
    public class Form_AllZones : Form_BaseExtDialog
    {
        private d_Variant pVar;
        /// <summary>
        /// Working list shown in the table; it holds the building's own zone objects, not copies.
        /// </summary>
        List_Zones lZ = new List_Zones(null);
        /// <summary>
        /// Snapshot of lZ taken after numbering, compared in dataChanged.
        /// </summary>
        List_Zones lZOryg = new List_Zones(null);
        private EditTable editTable_Zones;
        /// <summary>
        /// Shown in column 4 for zones that are not attached.
        /// </summary>
        private string sdummy = "";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //------------

        public Form_AllZones(d_Variant pVar) 
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Translate();
			HelpID = 6;
            this.pVar = pVar;

            // Both lists get the variant here, because the field initialisers create them with
            // null.
            lZ.pVar = lZOryg.pVar = pVar;
            lZ.Clear();
            foreach (d_Zone r in pVar.Building.ListZones)
            {
                    lZ.Add(r);
            }
            // Numbered as the building's list only now, so the zones taken over keep theirs; new zones get a free one.
            lZ.SetMinUniqeIdentNr(1);
            editTable_Zones.setData_cBasicArrayList(lZ, 1, 100);

            // The snapshot is taken only after numbering, so SetMinUniqeIdentNr's changes do not
            // count as user edits.
            lZOryg.Assign(lZ);
        }

        //------------

        public override bool CanCloseAfterOKpressed(ref string ertext)
        {
            // Counts heated zones; with none the dialog refuses to close and reports the message.
            var i = 0;
            foreach (d_Zone Z in lZ) 
                if (Z.isHeatedZone()) i++;
            if (i == 0)
            {
                ertext = "At least 1 heated zone must be defined.";
                return false;
            }
            return true;
        }

        //------------

        public override bool dataChanged(bool OKpressed)
        {
            d_Zone lZO, lZ0;
            // Any change in count counts as a change; with equal counts, entries are compared
            // pairwise by position.
            var res1 = lZOryg.Count == lZ.Count;
            if (res1)
            {
                for (var i = 0; i < lZ.Count; i++)
                {
                    lZO = (d_Zone)lZOryg[i];
                    lZ0 = (d_Zone)lZ[i];
                    // Only IdentNr, KindZone and KindAttachedZone_ are compared, so a rename alone
                    // is not reported as a change.
                    res1 = res1 &&
                        lZO.IdentNr.Val == lZ0.IdentNr.Val &&
                        lZO.KindZone.Val == lZ0.KindZone.Val &&
                        lZO.KindAttachedZone_.Val == lZ0.KindAttachedZone_.Val;
                     
                }
            }
            return !res1;
        }
        
        //-----------

        private void MargeLists()
        {
            // Adds new zones to the building at their position in lZ, or at the end when that
            // index is past the building list's end.
            foreach (d_Zone r in lZ)
            {
                r.setVariant(pVar);
                if (!pVar.Building.ListZones.Contains(r))
                {
                    var ii = lZ.IndexOf(r);
                    if (ii >= 0 && ii < pVar.Building.ListZones.Count) pVar.Building.ListZones.Insert(ii, r);
                    else pVar.Building.ListZones.Add(r);
                }
            }
            // Zones deleted in the table are set to null and not removed at once, so the indices
            // of this loop stay valid. Example: building [A,B,C], table [A,N,C]: N is inserted at
            // 1 giving [A,N,B,C], B becomes null, and RemoveNullObjects leaves [A,N,C].
            for (var i = 0; i < pVar.Building.ListZones.Count; i++)
            {
                d_Zone r = (d_Zone)pVar.Building.ListZones[i];
                if ( !lZ.Contains(r)) pVar.Building.ListZones[i] = null;
            }
            pVar.Building.ListZones.RemoveNullObjects();
        }


        //------------
        
        public override void CopyBackChangedData()
        {
            // External object selection is turned off while zones are merged and the first
            // doDefault runs, then turned back on before the second.
            SC_ProgData.formOGL.OGL.AcceptObjectSelectedExtern = false;
            MargeLists();
            pVar.Building.doDefault((Num_doDefault)9);
            SC_ProgData.formOGL.OGL.AcceptObjectSelectedExtern = true;
            pVar.Building.doDefault((Num_doDefault)2);
        }

        //-------------

        public override void EditorChangedData(object sender, object o)
        {
            
        }

        private void editTable_Zones_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Column 2 is the name, 3 the zone kind, 4 the attached-zone kind, filled only when
            // isAttachedZone is true.
            if (col == 2) o = ((d_Zone)oData).Name;
            else if (col == 3) o = ((d_Zone)oData).KindZone;
            else if (col == 4)
            {
                if (((d_Zone)oData).isAttachedZone()) o = ((d_Zone)oData).KindAttachedZone_;
                else o = sdummy;
            }
        }

        private void editTable_Zones_onDataChanged(int indexData, object oData, int col)
        {
            // A change in the type column triggers Refresh, so column 4 is redrawn with the result
            // of isAttachedZone.
            if (col == 3) Refresh();
        }

        private void editTable_Zones_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete)
        {

            // SC_ProgData.CanDeleteZone decides whether the table may delete the zone.
            CanDelete = SC_ProgData.CanDeleteZone((d_Zone)oData);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
        /// werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Zones = new MelmeLio.EditTable();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 252);
            this.panel1.Size = new System.Drawing.Size(822, 54);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(459, 0);
            // 
            // editTable_Zones
            // 
            this.editTable_Zones.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Zones.AdjustHeightToCount = false;
            this.editTable_Zones.Always_SelectedRow = false;
            this.editTable_Zones.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Zones.Button_Copy = false;
            this.editTable_Zones.Button_Delete = true;
            this.editTable_Zones.Button_Insert = false;
            this.editTable_Zones.Button_New = true;
            this.editTable_Zones.Caption = "";
            this.editTable_Zones.Column_Titles = new string[] {
        "Nr.",
        "Name",
        "Type",
        "Kind of attached zone",
        "",
        " "};
            this.editTable_Zones.Column_Width = new int[] {
        30,
        320,
        170,
        170,
        100};
            this.editTable_Zones.ComboBox_toolStrip = false;
            this.editTable_Zones.Count_Columns = 4;
            this.editTable_Zones.Count_Rows = 8;
            this.editTable_Zones.FirstColumn_Numbers = true;
            this.editTable_Zones.Fit_CountRows_ToHeight = false;
            this.editTable_Zones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Zones.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Zones.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Zones.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Zones.Height_Heading = 35;
            this.editTable_Zones.Label_toolStrip = false;
            this.editTable_Zones.Location = new System.Drawing.Point(12, 12);
            this.editTable_Zones.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Zones.MaxLength_EditString = 100;
            this.editTable_Zones.Name = "editTable_Zones";
            this.editTable_Zones.Notify_Changes = false;
            this.editTable_Zones.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Zones_OnGetInfoCell_Object);
            this.editTable_Zones.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Zones_onDataChanged);
            this.editTable_Zones.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(this.editTable_Zones_OnCanDeleteObject);
            this.editTable_Zones.ScrollBar_Always = false;
            this.editTable_Zones.Size = new System.Drawing.Size(803, 234);
            this.editTable_Zones.TabIndex = 3;
            this.editTable_Zones.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Zones.Tool_Strip = true;
            this.editTable_Zones.Translate_Caption = false;
            this.editTable_Zones.Translate_ColumnTitles = true;
            this.editTable_Zones.Width_Design = 803;
            // 
            // Form_AllZones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(822, 306);
            this.Controls.Add(this.editTable_Zones);
            this.Name = "Form_AllZones";
            this.Text = "Zones/Elements";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.editTable_Zones, 0);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
