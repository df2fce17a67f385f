/*
 * Edits the heat, moisture and air-change sources of a construction layer. setData binds the
 * source list to the upper table, and each change of selected row, source kind, spread area or
 * combo entry rebuilds the lower "Additional data" table through setAdditionalData. That rebuild
 * records the row positions of the file, q50 and mix-air entries in the Index fields, which the
 * cell and change handlers compare against. Every handler that reads the selected source first
 * checks that List_Sources is not empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RS_Forms;
using BranoRia;
using MelmeLio;
using TallaNia;

namespace Building_3D
{
    public partial class Form_ConstructionLayer_Sources : RS_Forms.Form_BaseIntDialog
    {

        /// <summary>
        /// Set by setData; its List_Sources is the list shown in editTable_Sorces, and every
        /// handler checks its Count before calling ActObject.
        /// </summary>
        d_Construction_Layers_Sources dcls;

        private System.Windows.Forms.ImageList iml;
        private MelmeLio.EditTable editTable_Sorces;
        private GroupBox groupBox1;
        private LinkedGroupRadioButton linkedGroupRadioButton_SpraedArea;
        private EditTable editTable_AdditionalData;
        /// <summary>
        /// Row positions in the additional data table, reset to -1 on each rebuild, so a row that
        /// was not added never matches an indexData.
        /// </summary>
        private int Index_IdentNrFile = -1;
        private Label labelCB;
        private LinkedComboBox linkedComboBox1;
        private int Index_EnvelopeInfiltration = -1;
        private int index_MixAirFrom = -1;
        /// <summary>
        /// Descriptor passed to getEnvelopeInfiltration_q50; its reference is also compared in the
        /// read-only handler.
        /// </summary>
        private String_NV EnvelopeInfiltration_q50=new String_NV("Envelope infiltration q50",UNITid.airflow_rate_per_outside_surface,"",5);
        /// <summary>
        /// Result of getEnvelopeInfiltration_q50; null when there are no sources.
        /// </summary>
        private Object oEnvelopeInfiltration_q50 = null;


        /// <summary>
        /// iml is cast to ImageList, so any other type throws here; the icons are looked up by
        /// source kind.
        /// </summary>
        public Form_ConstructionLayer_Sources(Object iml)
        {
            InitializeComponent();

            this.Translate();
            this.HelpID = 1320;

            this.iml = (System.Windows.Forms.ImageList)iml;
        }

        public override void setData(Object o)
        {
            // Refreshes the file indexes and the dynamic file list before any source is bound, so
            // the file rows show current entries.
            SC_ProgData.d.FilesData.ListFiles.setIndexeToFileColumn();
            SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1, SC_ProgData.d.FilesData.ListFiles, false);

            this.dcls = (d_Construction_Layers_Sources)o;

            editTable_Sorces.setData_cBasicArrayList(this.dcls.List_Sources);

            SetAccordingActSource();
        }
        private void editTable_Sorces_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            d_CL_Source ds = (d_CL_Source)oData;

            if (col == 2)
            {
                // Kind.Val counts from 1 and image indexes from 0, so kind 1 shows image 0.
                o = iml.Images[ds.Kind.Val-1];
            }
            else if (col == 3)
            {
                o = ds.Kind;
                
            }
            else if (col == 4)
            {
                o = ds.Name;
                
            }

        }

        private void editTable_Sorces_onDataChanged(int indexData, object oData, int col)
        {

            // Column 3 holds the kind, so changing it rebuilds the combo box, the spread-area
            // radio buttons and the additional rows.
            if (col == 3)
            {
                editTable_Sorces.Refresh();

                SetAccordingActSourceKind((d_CL_Source)oData);

                d_CL_Source ds_s = (d_CL_Source)oData;
                // Kind 3 forces spread-area item 2 and disables the group; other kinds restore the
                // stored KindSpreadArea.
                if (ds_s.Kind.Val == 3)
                {
                    linkedGroupRadioButton_SpraedArea.setItemCheckedAndDisable(2);
                }
                else
                    linkedGroupRadioButton_SpraedArea.setData(ds_s.KindSpreadArea);

            }
            else if (col == 4)
            {
                d_CL_Source ds_n = (d_CL_Source)oData;

                // indexData is zero-based, so the first source is titled "Source/Sink Nr. 1: "
                // plus its name.
                groupBox1.Text = SC_D.tr("Source/Sink Nr.") + " " + (indexData + 1).ToString() + ": " + ds_n.Name.s;

            }
        }

        /// <summary>
        /// Paints over heading cells 1 and 2 and draws one centred caption across both, replacing
        /// their two separate titles.
        /// </summary>
        private void editTable_Sorces_OnAfterPaint(Graphics g)
        {
            TableCell TC1 = (TableCell)editTable_Sorces.CellsHeading[1];
            TableCell TC2 = (TableCell)editTable_Sorces.CellsHeading[2];

            g.FillRectangle(SC_EditTable.brushBackGroundReadOnly, TC1.rect.Left + 1, TC1.rect.Top + 1, TC1.rect.Width + TC2.rect.Width - 2, TC1.rect.Height - 1);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            RectangleF rect = new RectangleF(TC1.rect.X, TC1.rect.Y + TC1.rect.Height / 2 - this.Font.Height / 2, TC1.rect.Width + TC2.rect.Width, TC1.rect.Height);

            g.DrawString(SC_D.tr("Type of hygrothermal source"), this.Font, SC_EditTable.brushForeColor, rect, sf);

            sf.Dispose();
            
            sf.Dispose();

        }


        /// <summary>
        /// Syncs every lower control to the selected source, or hides the group box when the list
        /// is empty.
        /// </summary>
        void SetAccordingActSource()
        {

            if (dcls.List_Sources.Count > 0)
            {
                d_CL_Source ds = (d_CL_Source)editTable_Sorces.ActObject();
                linkedGroupRadioButton_SpraedArea.setData(ds.KindSpreadArea);

                if (ds.Kind.Val == 3)
                {
                    linkedGroupRadioButton_SpraedArea.setItemCheckedAndDisable(2);
                }

                SetAccordingActSourceKind(ds);

                groupBox1.Text = SC_D.tr("Source/Sink Nr.") + " " + (editTable_Sorces.ActIndex() + 1).ToString() + ": " + ds.Name.s;

                groupBox1.Visible = true;
            }
            else
                groupBox1.Visible = false;

        }

        /// <summary>
        /// Only kinds 1 to 3 load the combo box; any other kind leaves it showing its previous
        /// data.
        /// </summary>
        void SetAccordingActSourceKind(d_CL_Source ds)
        {
            labelCB.Text = "_";

            if (ds.Kind.Val == 1)
                linkedComboBox1.setData(ds.KindHeatSource);
            else if (ds.Kind.Val == 2)
                linkedComboBox1.setData(ds.KindMoistureSource);
            else if (ds.Kind.Val == 3)
            {
                linkedComboBox1.setData(ds.KindAirChangeSource);
            }


            setAdditionalData(ds);
        }

        private void editTable_Sorces_OnChangeObjectSelected(object oData)
        {
            SetAccordingActSource();
        }

        /// <summary>
        /// Rebuilds the additional rows in a fixed order (depths, kind-specific values,
        /// SourceTermClipping or MixWithAirFrom, then the file rows) and records where the indexed
        /// rows land.
        /// </summary>
        void setAdditionalData(d_CL_Source ds)
        {
            setEnvelopeInfiltration_q50();

            Index_IdentNrFile = -1;
            Index_EnvelopeInfiltration = -1;
            index_MixAirFrom = -1;


            Object[] o = null;
            Boolean bFile = false;
            // Reset to 0 first, so a kind outside 1 to 3 leaves the unit at 0.
            ds.Unit_id.Val = 0;

            if (ds.Kind.Val != 3)
            {
                // Spread-area values below 3 add a depth row; value 1 names it "Depth in layer",
                // and value 2 also adds an end depth.
                if (ds.KindSpreadArea.Val < 3)
                {
                    if (ds.KindSpreadArea.Val == 1)
                        ds.StartDepth.Change_Name("Depth in layer");
                    else
                        ds.StartDepth.Change_Name("Start depth in layer");

                    SC_D.Enlarge_Array(ref o, ds.StartDepth);

                    if (ds.KindSpreadArea.Val == 2)
                        SC_D.Enlarge_Array(ref o, ds.EndDepth);

                }
            }
            if (ds.Kind.Val == 1)
            {
                if (ds.KindHeatSource.Val == 1)
                    SC_D.Enlarge_Array(ref o, ds.FractionHeat);
                else
                    bFile = true;

                ds.Unit_id.Val = 21;
            }
            else if (ds.Kind.Val == 2)
            {


                if (ds.KindMoistureSource.Val == 1)
                    SC_D.Enlarge_Array(ref o, ds.FractionMoisture);
                else if (ds.KindMoistureSource.Val == 3)
                {
                    SC_D.Enlarge_Array(ref o, ds.AirTightnessClass, oEnvelopeInfiltration_q50, ds.StackHeight, ds.MechVentOverpressure);
                    // Four entries were just appended, so length minus 3 is the q50 entry; with
                    // one depth row before, the length becomes 5 and the index 2.
                    Index_EnvelopeInfiltration = (o.Length-3);
                }
                else 
                    bFile = true;

                SC_D.Enlarge_Array(ref o, ds.SourceTermClipping);
                ds.Unit_id.Val = 70;
            }
            else if (ds.Kind.Val == 3)
            {
                if (ds.KindAirChangeSource.Val == 1)
                    SC_D.Enlarge_Array(ref o, ds.AirChangeRate);
                else
                    bFile = true;

                // MixWithAirFrom is appended next, so the current length is its row index, or 0
                // when no row precedes it.
                if (o != null)
                    index_MixAirFrom = o.Length;
                else
                    index_MixAirFrom = 0;

                SC_D.Enlarge_Array(ref o, ds.MixWithAirFrom);
                ds.Unit_id.Val = 29;
            }

            if (bFile)
            {
                CreateDynListFileColumns(ds);

                // The file id row gets this index, and the file column row follows it.
                if (o != null)
                    Index_IdentNrFile = o.Length;
                else
                    Index_IdentNrFile = 0;

                SC_D.Enlarge_Array(ref o, ds.FileFileColumn.IdentNrFile, ds.FileFileColumn.IdentNrFileColumn);
            }

            // With no rows at all, the table is hidden instead of being given an empty array.
            if (o == null)
                editTable_AdditionalData.Visible = false;
            else
            {
                editTable_AdditionalData.setData_ArraycBasic_AddFirstColumn(o);
                editTable_AdditionalData.Visible = true;
            }

        }

        private void linkedGroupRadioButton_SpraedArea_onDataChanged()
        {
            if (dcls.List_Sources.Count > 0)
            {
                // Spread area changes which depth rows exist, so the rows are rebuilt.
                d_CL_Source ds = (d_CL_Source)editTable_Sorces.ActObject();
                setAdditionalData(ds);
            }
        }

        private void editTable_AdditionalData_onDataChanged(int indexData, object oData, int col)
        {



            d_CL_Source ds = (d_CL_Source)editTable_Sorces.ActObject();

            if (indexData == Index_IdentNrFile)
            {
                if (ds != null)
                {
                    // A new file makes the old column choice invalid, so the column is cleared to
                    // -1 and the column list is rebuilt.
                    ds.FileFileColumn.IdentNrFileColumn.Val = -1;
                    CreateDynListFileColumns(ds);
                    editTable_AdditionalData.Refresh();
                }

            }
            else if (indexData == Index_EnvelopeInfiltration-1)
            {
                // The row just before q50 is the air-tightness class, so q50 is recomputed and
                // redrawn.
                setEnvelopeInfiltration_q50();
                editTable_AdditionalData.Refresh();
            }

        }

        void CreateDynListFileColumns(d_CL_Source ds)
        {
            ds.CreateDynListFileColumns();
        }

        /// <summary>
        /// Only the q50 row can become read-only, and only when the source returned the descriptor
        /// object itself.
        /// </summary>
        private void editTable_AdditionalData_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = false;
            if (indexData == Index_EnvelopeInfiltration)
            {
                if(oEnvelopeInfiltration_q50==EnvelopeInfiltration_q50)
                  ReadOnly = true;
            }
        }

        private void linkedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dcls.List_Sources.Count > 0)
            {
                // A new heat, moisture or air-change choice changes which rows are needed, so they
                // are rebuilt.
                d_CL_Source ds = (d_CL_Source)editTable_Sorces.ActObject();
                setAdditionalData(ds);
            }
        }

        /// <summary>
        /// Clears the value first, so it stays null when there is no source.
        /// </summary>
        void setEnvelopeInfiltration_q50()
        {
            oEnvelopeInfiltration_q50 = null;

            if (dcls.List_Sources.Count > 0)
            {
                d_CL_Source ds = (d_CL_Source)editTable_Sorces.ActObject();
                oEnvelopeInfiltration_q50=ds.getEnvelopeInfiltration_q50(EnvelopeInfiltration_q50);
            }
        }

        /// <summary>
        /// Only column 2 of the q50 row gets an object; every other cell gets null.
        /// </summary>
        private void editTable_AdditionalData_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            o = null;

            if (indexData == Index_EnvelopeInfiltration)
            {
                if (col == 2)
                {
                    o = oEnvelopeInfiltration_q50;
                }
            }
        }
    }
}
