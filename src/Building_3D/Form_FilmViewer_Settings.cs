/*
 * A settings dialog for film diagrams: setData takes a d_FilmItemToDisplay, hands each
 * d_FilmDiagram the tree's node collection and selects the first diagram's node. Selecting a node
 * loads its values into editTable_Data: axis ranges for a d_FilmDiagram, or colours and the draw
 * value for an RS_Film.TcurveFilm. Double-clicking a Color_N cell opens a colour dialog that
 * writes the chosen colour back into that object. Editing row 1 while the right axis applies
 * reloads the table through the same selection handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RS_Forms;
using BranoRia;
using MelmeLio;
using TallaNia;

namespace Building_3D
{
    public class Form_FilmViewer_Settings : Form_BaseIntDialog
    {
        private d_FilmItemToDisplay dfid;
        /// <summary>
        /// The colour cell last double-clicked; editColor reads and writes it, so it must be set
        /// first.
        /// </summary>
        Color_N actColor = null;
        private LinkedTreeNode tsel;
        EditTable editTable_Data;
        private ColorDialog colorDialog1;
        private LinkedTreeView linkedTreeViewFID;
        private GroupBox groupBox1;
        /// <summary>
        /// Set when a diagram with a right axis is shown; editTable_Data_onDataChanged reloads the
        /// table only while it is true.
        /// </summary>
        private bool coRelevantWCunit = false;

        public Form_FilmViewer_Settings()
        {
            InitializeComponent();
            HelpID = 95;
        }
        public override void setData(object o)
        {
            dfid = (d_FilmItemToDisplay)o;
            // Keeps the first diagram's node, so that node is selected once all nodes are built;
            // with an empty list no node is selected.
            TreeNode t = null;
            foreach (d_FilmDiagram fd in dfid.listFilmDiagram)
            {
                fd.setTreeNode (linkedTreeViewFID.Nodes);
                if (t == null)
                    t = fd.TN;
            }
            linkedTreeViewFID.ExpandAll();
            // Changing SelectedNode raises AfterSelect, which fills the table for this node.
            linkedTreeViewFID.SelectedNode = t;
            linkedTreeViewFID.Select();
            linkedTreeViewFID.HideSelection = false;
        }
        private void linkedTreeViewFID_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node is read from the tree rather than from e, so the handler also works when
            // called with null arguments.
            tsel = (LinkedTreeNode)linkedTreeViewFID.SelectedNode;
            if (tsel != null)
            {
                if (tsel.pData is d_FilmDiagram)
                {
                    d_FilmDiagram fd = (d_FilmDiagram)tsel.pData;
                    if (fd.RightAxis.Val)
                    {
                        coRelevantWCunit = true;
                        // The unit value decides the left-axis range: 24 shows Amin2, Amax2 and
                        // dA2, any other value shows Amin, Amax and dA.
                        if (fd.Unit_WaterContent.Val == 24)
                        {
                            editTable_Data.setData_ArraycBasic_AddFirstColumn(new object[] {
                                SC_D.tr("Left axis"),
                                fd.Unit_WaterContent,
                                fd.Amin2,
                                fd.Amax2,
                                fd.dA2,
                                SC_D.tr("Right axis"),
                                fd.AminR,
                                fd.AmaxR,
                                fd.dAR
                            });
                        }
                        else
                        {
                            editTable_Data.setData_ArraycBasic_AddFirstColumn(new object[] {
                                SC_D.tr("Left axis"),
                                fd.Unit_WaterContent,
                                fd.Amin,
                                fd.Amax,
                                fd.dA,
                                SC_D.tr("Right axis"),
                                fd.AminR,
                                fd.AmaxR,
                                fd.dAR
                            });
                        }
                        
                    }
                    else
                        editTable_Data.setData_ArraycBasic_AddFirstColumn(new object[] {
                            fd.Amin,
                            fd.Amax,
                            fd.dA
                        });
                }
                else if (tsel.pData is RS_Film.TcurveFilm)
                {
                    RS_Film.TcurveFilm fd = (RS_Film.TcurveFilm)tsel.pData;
                    editTable_Data.setData_ArraycBasic_AddFirstColumn(new Object[] {
                        fd.col,
                        fd.colTrace,
                        fd.draw
                    });
                }
                editTable_Data.Caption = tsel.Text;
            }
            else
            {
                // With no node selected, the caption and the rows are both cleared.
                editTable_Data.Caption = "";
                editTable_Data.setData_ArraycBasic_AddFirstColumn(null);
            }
        }
        private void editColor()
        {
            if (actColor != null)
            {
                colorDialog1.Color = actColor.Val;
                // The new colour is stored only on OK; Invalidate redraws the cell to show it.
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    actColor.Val = colorDialog1.Color;
                    editTable_Data.Invalidate();
                }
            }
        }

        private void editTable_Data_onDoubleMouseClick(int indexData, object oData, int col)
        {
            // Cleared first so a double-click on a cell that is not a colour never edits a colour
            // chosen before.
            actColor = null;
            if (oData is Color_N)
            {
                actColor = (Color_N)oData;
                editColor();
            }
        }

        private void editTable_Data_onDataChanged(int indexData, object oData, int col)
        {
            // In the right-axis table index 1 holds the unit object, so a unit change reloads the
            // node and switches between the two left-axis ranges.
            if ((indexData == 1) && (coRelevantWCunit))
                linkedTreeViewFID_AfterSelect(null, null);
        }

        private System.ComponentModel.IContainer components = null;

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
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.editTable_Data = new MelmeLio.EditTable();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.linkedTreeViewFID = new TallaNia.LinkedTreeView(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTable_Data
            // 
            this.editTable_Data.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Data.AdjustHeightToCount = false;
            this.editTable_Data.Always_SelectedRow = false;
            this.editTable_Data.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Data.Button_Copy = false;
            this.editTable_Data.Button_Delete = false;
            this.editTable_Data.Button_Insert = false;
            this.editTable_Data.Button_New = false;
            this.editTable_Data.Caption = "Data";
            this.editTable_Data.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Data.Column_Width = new int[] {
        190,
        70};
            this.editTable_Data.ComboBox_toolStrip = false;
            this.editTable_Data.Count_Columns = 2;
            this.editTable_Data.Count_Rows = 9;
            this.editTable_Data.FirstColumn_Numbers = false;
            this.editTable_Data.Fit_CountRows_ToHeight = false;
            this.editTable_Data.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Data.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Data.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Data.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Data.Height_Heading = 0;
            this.editTable_Data.Label_toolStrip = false;
            this.editTable_Data.Location = new System.Drawing.Point(379, 8);
            this.editTable_Data.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Data.MaxLength_EditString = 100;
            this.editTable_Data.MoveRow_UpDown = false;
            this.editTable_Data.Name = "editTable_Data";
            this.editTable_Data.Notify_Changes = true;
            this.editTable_Data.ScrollBar_Always = false;
            this.editTable_Data.Size = new System.Drawing.Size(263, 243);
            this.editTable_Data.TabIndex = 1;
            this.editTable_Data.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Data.Tool_Strip = false;
            this.editTable_Data.Translate_Caption = true;
            this.editTable_Data.Translate_ColumnTitles = true;
            this.editTable_Data.Width_Design = 263;
            this.editTable_Data.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Data_onDataChanged);
            this.editTable_Data.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_Data_onDoubleMouseClick);
            // 
            // linkedTreeViewFID
            // 
            this.linkedTreeViewFID.BackColor = System.Drawing.SystemColors.Window;
            this.linkedTreeViewFID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linkedTreeViewFID.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.linkedTreeViewFID.FullRowSelect = true;
            this.linkedTreeViewFID.HideSelection = false;
            this.linkedTreeViewFID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkedTreeViewFID.Location = new System.Drawing.Point(6, 20);
            this.linkedTreeViewFID.Name = "linkedTreeViewFID";
            this.linkedTreeViewFID.Size = new System.Drawing.Size(337, 211);
            this.linkedTreeViewFID.TabIndex = 2;
            this.linkedTreeViewFID.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.linkedTreeViewFID_AfterSelect);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.linkedTreeViewFID);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox1.Location = new System.Drawing.Point(20, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 238);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selection";
            // 
            // Form_FilmViewer_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(658, 257);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.editTable_Data);
            this.Name = "Form_FilmViewer_Settings";
            this.Controls.SetChildIndex(this.editTable_Data, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
