/*
 * Shows the building's variant list d.ListVariant in an editable table with New, Insert, Copy and
 * Delete buttons. The handlers keep the tree view in step with the list: they renumber the
 * variants, rename the tree nodes, add or remove nodes and select the node on double-click.
 * Deleting a variant also closes and deletes its temporary file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

// ReSharper disable IdentifierTypo

#pragma warning disable 618

namespace Building_3D
{
    public class Form_Cases : Form_BaseIntDialog
    {
        private EditTable editTable_Cases;
        d_Data d = null;
        private System.ComponentModel.IContainer components = null;

        public Form_Cases()
        {
            InitializeComponent();

            HelpID = 22;
        }

        public override void setData(object o)
        {
            // The cast throws if o is not a d_Data; d must be set before any table handler runs.
            d = (d_Data)o;
            base.set_Data(o, null);

            editTable_Cases.setData_cBasicArrayList(d.ListVariant, 1, 100);
        }

        /// <summary>
        /// Fills only column 2 with the variant's Name. Other columns, and rows whose oData is
        /// null, leave o unchanged.
        /// </summary>
        private void editTable_Cases_OnGetInfoCell_Object(int indexData, Object oData, int row, int col, ref Object o)
        {
            if (oData != null)
            {
                if (col == 2)
                    o = ((d_Variant)oData).Name;
            }
        }

        /// <summary>
        /// Also wired to the Insert button. Indexes, node names and the tree are rebuilt before the
        /// new variant's TN is cast and expanded, and Data_Changed is raised last.
        /// </summary>
        private void editTable_Cases_OnAfterButtonNewClicked(int indexData, Object oData)
        {
            d_Variant cVariant = (d_Variant)oData;
            d.setIndexes_();
            d.UpdateTNnames();
            d.setTreeView_();

            ((TreeNode)cVariant.TN).ExpandAll();
            ((TreeNode)cVariant.TN).EnsureVisible();

            cVariant.AfterAssigned();
            SC_ProgData.Data_Changed(cVariant, cVariant);
        }

        /// <summary>
        /// After any cell edit, the tree node caption is reset from the variant's ToString.
        /// </summary>
        private void editTable_Cases_onDataChanged(int indexData, Object oData, int col)
        {
            d_Variant cVariant = (d_Variant)oData;
            ((TreeNode)cVariant.TN).Text = cVariant.ToString();
        }

        /// <summary>
        /// Double-clicking a row selects that variant's node in the linked tree view.
        /// </summary>
        private void editTable_Cases_onDoubleMouseClick(int indexData, Object oData, int col)
        {
            d_Variant cVariant = (d_Variant)oData;
            ((TreeView)SC_ProgData.Linked_TreeView).SelectedNode = (TreeNode)cVariant.TN;
        }

        private void editTable_Cases_OnAfterButtonCopyClicked(int indexData, Object oData)
        {
            // Works on the copy returned by get_ObjectCopy, not on oData.
            d_Variant cVariant = (d_Variant)editTable_Cases.get_ObjectCopy();
            cVariant.AfterAssigned();
        }

        private void editTable_Cases_OnCanDeleteObject(int indexData, Object oData, ref bool CanDelete)
        {
            d_Variant cVariant = (d_Variant)oData;

            // These side effects happen as soon as deletion is asked for: the temp file is closed
            // and the variant's file deleted, the last-read id is reset to -99, and the node is
            // removed. CanDelete is then always true.
            SC_WUFIplus.CloseTmpFileAndNull();
            SC_WUFIplus.DeleteTmpFile(cVariant);
            SC_WUFIplus.lastVariantIdNrRead = -99;
            ((TreeNode)SC_ProgData.d.TN).Nodes.Remove((TreeNode)cVariant.TN);

            CanDelete = true;
        }

        private void editTable_Cases_OnAfterButtonDeleteClicked(int indexData, Object oData)
        {
            // Renumbers the remaining variants and renames their nodes once the row has been
            // removed.
            SC_ProgData.d.setIndexes_();
            SC_ProgData.d.UpdateTNnames();
        }

        #region  Disposer, InitializeComponent
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Cases = new MelmeLio.EditTable();
            this.SuspendLayout();
            // 
            // editTable_Cases
            // 
            this.editTable_Cases.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Cases.AdjustHeightToCount = false;
            this.editTable_Cases.Always_SelectedRow = true;
            this.editTable_Cases.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Cases.Button_Copy = true;
            this.editTable_Cases.Button_Delete = true;
            this.editTable_Cases.Button_Insert = true;
            this.editTable_Cases.Button_New = true;
            this.editTable_Cases.Caption = "Cases";
            this.editTable_Cases.Column_Titles = new string[] {
        "Nr",
        "Name",
        " "};
            this.editTable_Cases.Column_Width = new int[] {
        30,
        500,
        100};
            this.editTable_Cases.ComboBox_toolStrip = true;
            this.editTable_Cases.Count_Columns = 2;
            this.editTable_Cases.Count_Rows = 12;
            this.editTable_Cases.FirstColumn_Numbers = true;
            this.editTable_Cases.Fit_CountRows_ToHeight = false;
            this.editTable_Cases.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Cases.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Cases.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Cases.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Cases.Height_Heading = 40;
            this.editTable_Cases.Label_toolStrip = true;
            this.editTable_Cases.Location = new System.Drawing.Point(6, 5);
            this.editTable_Cases.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Cases.MaxLength_EditString = 100;
            this.editTable_Cases.Name = "editTable_Cases";
            this.editTable_Cases.Notify_Changes = true;
            this.editTable_Cases.ScrollBar_Always = false;
            this.editTable_Cases.Size = new System.Drawing.Size(646, 360);
            this.editTable_Cases.TabIndex = 1;
            this.editTable_Cases.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Cases.Tool_Strip = true;
            this.editTable_Cases.Translate_Caption = true;
            this.editTable_Cases.Translate_ColumnTitles = true;
            this.editTable_Cases.Width_Design = 646;
            this.editTable_Cases.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Cases_OnGetInfoCell_Object);
            this.editTable_Cases.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Cases_onDataChanged);
            this.editTable_Cases.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Cases_OnAfterButtonNewClicked);
            this.editTable_Cases.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_Cases_OnAfterButtonNewClicked);
            this.editTable_Cases.OnAfterButtonCopyClicked += new MelmeLio.EditTable.AfterButtonCopyClicked(this.editTable_Cases_OnAfterButtonCopyClicked);
            this.editTable_Cases.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Cases_OnAfterButtonDeleteClicked);
            this.editTable_Cases.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_Cases_onDoubleMouseClick);
            this.editTable_Cases.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(this.editTable_Cases_OnCanDeleteObject);
            // 
            // Form_Cases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(664, 385);
            this.Controls.Add(this.editTable_Cases);
            this.Name = "Form_Cases";
            this.Controls.SetChildIndex(this.editTable_Cases, 0);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
