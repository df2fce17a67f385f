/*
 * A dialog that loads catalogue records into a checkbox tree, lets the user tick them, and writes
 * the ticks back for one record. The constructor reads the list, hangs each catalogue under its
 * parent node below a synthetic "All" root, and copies the starting state into
 * ListTCatalogueOrigin. While the user clicks, the check handlers keep the tree consistent:
 * checking a node ticks its ancestors, and unchecking clears its descendants. After the dialog
 * closes, the caller invokes CopyBackChangedData. It compares against the copy by list index, so
 * both lists must keep the same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using BranoRia;
using RS_Forms;
using TallaNia;
using JALLELIO;

namespace Building_3D
{
    public class Form_DB_EditCatalogues : Form_BaseIntDialog
    {
        /// <summary>
        /// Id of the record whose catalogue links CopyBackChangedData deletes and rewrites.
        /// </summary>
        private int IDNr_El;
        /// <summary>
        /// Any value below 3 makes CopyBackChangedData write even when no check state changed.
        /// </summary>
        private int New_CopyNew_Edit;
        private ToolStrip toolStrip1;
        private TallaNia.LinkedTreeView linkedTreeView1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private bool CheckBoxes;
        /// <summary>
        /// Re-entry guard: setting Checked inside AfterCheck raises AfterCheck again for that node.
        /// </summary>
        private bool coexit = false;

        private List_TCatalogue ListTCatalogue = new List_TCatalogue();
        /// <summary>
        /// Starting state that dataChanged compares against, entry by entry at the same index.
        /// </summary>
        private List_TCatalogue ListTCatalogueOrigin = new List_TCatalogue();

        private IContainer components;

        // New_CopyNew_Edit: 1: New CC, 2: NewCopy CC, 3: Edit CC
        public Form_DB_EditCatalogues(int ArtDB, bool CheckBoxes, int IDNr_El, int IDNr_Checks, int New_CopyNew_Edit)
        {
            this.InitializeComponent();
            this.Translate();
            this.HelpID = 1218;

            this.IDNr_El = IDNr_El;
            this.CheckBoxes = CheckBoxes;
            this.New_CopyNew_Edit = New_CopyNew_Edit;

            // With a data source set, the appended condition must reach BaseSQL before ReadFromDB
            // runs, or it has no effect.
            if (SC_DBActParams.Source_Nr == 0) this.ListTCatalogue.Init(ArtDB, 2, 0);       // 2 = All CC
            else
            {
                this.ListTCatalogue.Init(ArtDB, 1, 0);       // 1 = local CC
                this.ListTCatalogue.BaseSQL += " and a.Datasource_Nr = " + SC_DBActParams.Source_Nr.ToString();
            }
            this.ListTCatalogue.ReadFromDB();

            // Starting check states come from IDNr_Checks only when checkboxes are shown.
            if (CheckBoxes) this.ListTCatalogue.SetCataloguesChecked(IDNr_Checks);
            this.linkedTreeView1.CheckBoxes = CheckBoxes;

            TCatalogue NewTCat;

            // Hardcoded 'All' is only if no Parent, needed for stupidity of Treeview checkboxes
            
            var item0 = new TCatalogue(0, 0);       // 'Top'-Node
            item0.TN.SetData(SC_D.tr("All"), 0, 0);      // 'Alle'
            item0.TN.Checked = true;
            linkedTreeView1.Nodes.Add(item0.TN);
            // item0 is not in ListTCatalogue, so it is never compared or written back.
            item0.CatalogueNr.Val = 0;

            // Copy database objects to treeview structure:
            foreach (TCatalogue cata in ListTCatalogue)
            {
                cata.TN.SetData(cata.name.s, 0, 0);
                cata.TN.Checked = cata.Checked_.Val;
            }

            // A catalogue whose parent number matches no loaded catalogue goes under "All", and
            // SelectedNode ends on the last such one. The parent search scans the whole list for
            // each item, and with duplicate numbers the last match wins.
            for (int i = 0; i < ListTCatalogue.Count; i++)
            {
                NewTCat = (TCatalogue)ListTCatalogue[i];
                TCatalogue ParentTCat = null;
                foreach (TCatalogue cata in ListTCatalogue)
                    if (NewTCat.CatalogueNrParent.Val == cata.CatalogueNr.Val) ParentTCat = cata;
                if (ParentTCat == null)
                {
                    item0.TN.Nodes.Add(NewTCat.TN);
                    linkedTreeView1.SelectedNode = NewTCat.TN;
                }
                else ParentTCat.TN.Nodes.Add(NewTCat.TN);
            }

            linkedTreeView1.ExpandAll();

            // The loop then sets each snapshot entry's check state from the current list, index by
            // index.
            this.ListTCatalogueOrigin.Assign(this.ListTCatalogue);
            // This is for projectsActualisate:
            for (int i = 0; i < ListTCatalogue.Count; i++)
            {
                ((TCatalogue)ListTCatalogueOrigin[i]).Checked_.Val = ((TCatalogue)ListTCatalogue[i]).Checked_.Val;
            } // end for i

        }

        /// <summary>
        /// Pulls the node text and check state back into each catalogue object.
        /// </summary>
        public void Actualize()
        {
            foreach (TCatalogue cata in ListTCatalogue)
            {
                cata.name.s = cata.TN.Text;
                cata.Checked_.Val = cata.TN.Checked;
            }
        }

        /// <summary>
        /// Syncs from the tree, then compares only check states, not names. Example: a snapshot of
        /// [true, false] against a current state of [true, true] returns true.
        /// </summary>
        public bool dataChanged()
        {

            // Actualize:
            foreach (TCatalogue cata in ListTCatalogue)
            {
                cata.name.s = cata.TN.Text;
                cata.Checked_.Val = cata.TN.Checked;
            } // end foreach

            bool changed = false;
            TCatalogue cata1, cata2;
            for (int i = 0; i < ListTCatalogue.Count; i++)
            {
                cata1 = (TCatalogue)ListTCatalogue[i];
                cata2 = (TCatalogue)ListTCatalogueOrigin[i];
                if (cata1.Checked_.Val != cata2.Checked_.Val) changed = true;
            }
            return changed;
        }

        // noCheckChanged = true means Lister Action (checking automatic, translated objects, ...)
        public void CopyBackChangedData(bool noCheckChanged)
        {
            // Without checkboxes nothing is written.
            if (CheckBoxes)
            {
                if (noCheckChanged)
                {
                    foreach (TCatalogue cata in ListTCatalogue) cata.setParentsChecked();
                    ListTCatalogue.WriteToDB_Checks_(IDNr_El);
                }
                else
                {
                    // Writes if any check changed, or if the dialog is for a new or copied record.
                    if ((this.dataChanged()) || (this.New_CopyNew_Edit < 3))
                    {                                                       // Only  changed
                        // Old links are deleted first, then the whole list is rewritten. With a
                        // data source, only rows with Catalogue_Nr > 0 are removed; otherwise only
                        // rows with Catalogue_Nr < 0.
                        if (SC_DBActParams.Source_Nr > 0)
                        {
                            SC_ADO.deleteFromTables(SC_DBActParams.sIDNr[ListTCatalogue.ArtDB] + " = " + IDNr_El.ToString() +
                                    " AND Catalogue_Nr > 0", SC_DBActParams.sTableCatalogueEl[ListTCatalogue.ArtDB]);
                        }
                        else
                        {
                            SC_ADO.deleteFromTables(SC_DBActParams.sIDNr[ListTCatalogue.ArtDB] + " = " + IDNr_El.ToString() +
                                " AND Catalogue_Nr < 0", SC_DBActParams.sTableCatalogueEl[ListTCatalogue.ArtDB]);

                        }
                        foreach (TCatalogue cata in ListTCatalogue) cata.setParentsChecked();
                        ListTCatalogue.WriteToDB_Checks_(IDNr_El);
                    } // endif
                }
            } // endif
        }

        /// <summary>
        /// Sets both the data flag and the node. Each node change also raises AfterCheck.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            foreach (TCatalogue cata in ListTCatalogue)
            {
                cata.Checked_.Val = true;
                cata.TN.Checked = true;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            foreach (TCatalogue cata in ListTCatalogue)
            {
                cata.Checked_.Val = false;
                cata.TN.Checked = false;
            }
        }

        /// <summary>
        /// Keeps CatNr if it is among the checked catalogues, otherwise returns the last checked
        /// one, or 0 if none is checked. Example: with [5, 7, 9] checked, CatNr 7 stays 7 and CatNr
        /// 3 becomes 9.
        /// </summary>
        public void getSelectedCatalogueNr(ref int CatNr)
        {
            int erg = 0;
            bool first = true;
            foreach (TCatalogue cata in ListTCatalogue)
            {
                if (cata.Checked_.Val)
                {
                    if (first)
                    {
                        erg = cata.CatalogueNr.Val;
                        if (CatNr == erg) first = false;
                    }
                }
            }
            CatNr = erg;
        }

        /// <summary>
        /// Only "All" is added at top level, so this keeps the root from being toggled.
        /// </summary>
        private void linkedTreeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            TCatalogue TCat = (TCatalogue)((LinkedTreeNode)e.Node).pData;
            if (TCat.TN.Parent == null) e.Cancel = true;
        }

        private void linkedTreeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (coexit) return;
            coexit = true;
            bool x = e.Node.Checked;
            // Checking a node ticks every ancestor up to the root, in both the tree and the data.
            if (x)
            {
                LinkedTreeNode tn = (LinkedTreeNode)e.Node.Parent;
                while (tn != null)
                {
                    tn.Checked = true;
                    TCatalogue cata = (TCatalogue)tn.pData;
                    cata.Checked_.Val = true;
                    tn = (LinkedTreeNode)tn.Parent;
                }
            }
            else
            {
                // Unchecking clears every descendant at any depth.
                iterateAllChildren(e.Node, false);
            }
            coexit = false;
        }

        // This is a kind of bad behaved algorithm: it sets ALL childrens' checked states. 
        // Better: set checked, if parent is checked, and check again if new node is checked.
        private void iterateAllChildren(TreeNode tn, bool coChecked)
        {
            // Every child is set to false regardless of coChecked, which is only passed down.
            foreach (LinkedTreeNode tn1 in tn.Nodes)
            {
                tn1.Checked = false;
                TCatalogue cata = (TCatalogue)tn1.pData;
                cata.Checked_.Val = false;
                iterateAllChildren(tn1, coChecked);
            }
        }

        /// <summary>
        /// Releases the designer container's components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: a toolbar with the select-all and unselect-all buttons, and the tree
        /// filling the rest. The check handlers are wired here, so the propagation logic depends on
        /// these subscriptions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DB_EditCatalogues));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.linkedTreeView1 = new TallaNia.LinkedTreeView(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(470, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton1.Text = "Select all";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(87, 22);
            this.toolStripButton2.Text = "Unselect all";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // linkedTreeView1
            // 
            this.linkedTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkedTreeView1.FullRowSelect = true;
            this.linkedTreeView1.HideSelection = false;
            this.linkedTreeView1.Location = new System.Drawing.Point(0, 25);
            this.linkedTreeView1.Name = "linkedTreeView1";
            this.linkedTreeView1.ShowNodeToolTips = true;
            this.linkedTreeView1.Size = new System.Drawing.Size(470, 294);
            this.linkedTreeView1.TabIndex = 1;
            this.linkedTreeView1.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.linkedTreeView1_BeforeCheck);
            this.linkedTreeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.linkedTreeView1_AfterCheck);
            // 
            // Form_DB_EditCatalogues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(470, 319);
            this.Controls.Add(this.linkedTreeView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form_DB_EditCatalogues";
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.linkedTreeView1, 0);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
