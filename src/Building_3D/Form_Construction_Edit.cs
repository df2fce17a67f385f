/*
 * Edits a construction's layers in two linked views: a table of material, thermal conductivity and
 * thickness per layer, and a picture that draws each layer with a width proportional to its
 * thickness. Table edits, material-database picks, inserts, deletes and drag-and-drop in the
 * picture all lead to setLabel_RValue, which runs Calc_R, then CalcGraphic, makeGrid and PaintBM
 * in that order. When the WUFI panel is visible, makeGrid asks a native grid routine for the cell
 * positions of the whole construction and copies them into Grid_Xleft. PaintBM then uses
 * Grid_Xleft to draw grid lines, inner sources and monitor-position markers in an overview band
 * and in a detail band for the selected layer. Grid_OK, Grid_Xleft, CountGridEl, sumThickness,
 * dCL_Act and the two pixel lists ListGridGlob and ListGridLayer are shared between drawing and
 * mouse handling. setData_ with the construction must run before anything that reads d_CL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace Building_3D
{
    /// <summary>
    /// The dialog keeps two stacked drawing bands in one picture: an overview of all layers, and
    /// (with the WUFI panel) a detail band for the selected layer. The field groups below hold
    /// their pixel geometry, which is fixed in the constructor.
    /// </summary>
    public class Form_Construction_Edit : Form_BaseIntDialog
    {
        private d_Construction dC;
        /// <summary>
        /// Cached from ConstrLayers in setData_. It is null before that, so handlers such as
        /// ButtonDBMatEnabled, PaintBM and makeGrid must not run earlier.
        /// </summary>
        private d_Construction_Layers d_CL;

        /// <summary>
        /// Top y of the layer-number text row. Everything else in the overview band is placed below
        /// it.
        /// </summary>
        private int GraphTopNrLayers;
        /// <summary>
        /// Top, bottom, height and middle y of the overview band. The middle line splits the plain
        /// material colours above it from the grid lines and sources below it.
        /// </summary>
        private int Graph_TopLayers;
        private int Graph_BottomLayers;
        private int Graph_HeightLayers;
        private int Graph_MiddleLayers;
        /// <summary>
        /// Same values for the detail band. They are assigned only when the WUFI panel is visible
        /// and otherwise stay 0.
        /// </summary>
        private int Graph_TopLayers2;
        private int Graph_BottomLayers2;
        private int Graph_HeightLayers2;
        private int Graph_MiddleLayers2;

        /// <summary>
        /// Height of the red frame around the selected layer, measured from y = 1.
        /// </summary>
        private int Graph_HeightFrameRed;
        /// <summary>
        /// Layer selected in the table at the last PaintBM. The mouse handlers and drawMonPos read
        /// it between repaints.
        /// </summary>
        private d_ConstructionLayer dCL_Act=null;
        /// <summary>
        /// Layer index and pixel position captured on a press over a layer. MouseUp uses them as
        /// the source of a drag.
        /// </summary>
        private int IndexLayerFoundMouseDown;
        private int XMouseDown;
        private int YMouseDown;
        /// <summary>
        /// True from a press on a layer until release, leaving the picture, or moving outside the
        /// layers and the detail band.
        /// </summary>
        private bool MousDownMoving=false;
        private bool Grid_OK = false;
        private string TextMousDownMoving = "";

        /// <summary>
        /// Number of doubles in Grid_Xleft as reported by the grid routine. Drawing loops skip
        /// entries 0 and CountGridEl - 1, which are the outer faces.
        /// </summary>
        private int CountGridEl;
        /// <summary>
        /// Total thickness in metres, summed in makeGrid over layers with valid thicknesses. It is
        /// the denominator of the overview scale in PaintBM.
        /// </summary>
        private double sumThickness=0;
        
        /// <summary>
        /// Copied from the constructor argument. It decides the band layout and whether any grid,
        /// source or monitor-position code runs.
        /// </summary>
        private bool panelWUFIVisible;
        /// <summary>
        /// Corners of the grey trapezoid that links the red frame to the detail band: 0 and 1 at
        /// the top, 2 and 3 at the bottom. The Y values and corners 2 and 3 are set once in the
        /// constructor, and the top X values are set on each PaintBM.
        /// </summary>
        private Point[] Poly = new Point[4];

        private bool coDB;

        /// <summary>
        /// Pixel x positions of grid-cell borders in the overview band (ListGridGlob) and in the
        /// detail band (ListGridLayer). PaintBM rebuilds both on every call, and drawMonPos reads
        /// them.
        /// </summary>
        private ArrayList ListGridGlob = new ArrayList();
        /// <summary>
        /// Grid cell borders in metres from the left face, copied from native memory in makeGrid.
        /// It stays null until a grid with at least one element has been read.
        /// </summary>
        private double[] Grid_Xleft=null;
        private ArrayList ListGridLayer = new ArrayList();
        private List_Component_MonPos ListMonPos = null;

        /// <summary>
        /// Owns the offscreen bitmap that PaintBM draws into and the hover text drawn over it in
        /// Paint.
        /// </summary>
        private MouseRect mouserect;

        private MelmeLio.EditTable editTable_Layers;
        private PictureBox pictureBox1;
        private LinkedCheckBox linkedCheckBox1;
        private Button button_DBMat;
        public Label label_RValue;
        private System.Windows.Forms.Label label_Thickness;
        private System.Windows.Forms.Label label_leftSide;
        private System.Windows.Forms.Panel panel1;
        private Label label_rightSide;
        private System.Windows.Forms.Panel panel_VentilationKind_;
        private LinkedComboBox linkedComboBox_KindOfVentilation;
        private System.Windows.Forms.Label labelx;
        private Label label_KindVent;
        private Panel panel_WUFI;
        private Button button_InnerSources;
        private Button button_WUFIdata;
        private LinkedGroupRadioButton linkedGroupRadioButton_Grid;
        private LinkedCheckBox linkedCheckBox_AcceptThicknessFromDB;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// panel_WUFI_Visible selects the two-band layout with grid and sources. coDB marks a call
        /// from the database, which forces the material database on new layers and turns off
        /// double-click editing in the picture.
        /// </summary>
        public Form_Construction_Edit(bool panel_WUFI_Visible,bool coDB)
        {
            InitializeComponent();
            HelpID = 1321;

            Translate();

            // The same image list supplies the source icons in drawSourse and the camera icons in
            // drawCamera.
            button_InnerSources.ImageList=SC_ProgData.FormMainWindow.imageListSources;
            // Replaces the designer's column titles with translated titles that include units for
            // conductivity and length.
            editTable_Layers.Column_Titles = SC_D.ssGener("#", "Nr.", "#", "x","#", "#l|", "~", UNITid.ThermalConductivity,      
                                                                          "#", "Thickness", "~", UNITid.Length_m, 
                                                                          "#", " ");
            this.coDB = coDB;

            panel_VentilationKind_.Visible = false;
            // Called from the database, a new layer always opens the material database, and the
            // material-data button is hidden.
            if (coDB)
            {
                linkedCheckBox1.Checked = true;
                linkedCheckBox1.Enabled = false;
                button_WUFIdata.Visible = false;
            }
            else linkedCheckBox1.setData(SC_ProgData.Options.startDBaseNewLayer);

            // Binds the checkbox to the shared option that MaterialSelected reads when a database
            // thickness comes back.
            linkedCheckBox_AcceptThicknessFromDB.setData(SC_ProgData.Options.AcceptThicknessMatFromDB);

            // Vertical offset in pixels of the number row from the top of the picture.
            GraphTopNrLayers = 4;
           
            // A row one font high, 4 px from the top, holds the layer numbers above the layer
            // band.
            Graph_TopLayers = this.Font.Height + GraphTopNrLayers; 
            
            panelWUFIVisible=panel_WUFI_Visible;

            if (panel_WUFI_Visible)
            {
                // The picture is stretched to the bottom of the client area, keeping a margin of
                // at most 5 px.
                pictureBox1.Height = ClientSize.Height - pictureBox1.Top - Math.Min(5, (int)(0.02 * ClientSize.Height));
                // ih is the picture height minus the top offset, and both band fractions below are
                // taken from it.
                int ih = pictureBox1.Height - GraphTopNrLayers;
                // The overview band takes 38% of the usable height and the detail band starts 58%
                // below the overview top. Example: ih = 225 gives an overview 85 px high and a
                // detail band starting 130 px below Graph_TopLayers.
                Graph_HeightLayers = (int)(0.38 * ih);
                Graph_BottomLayers = Graph_TopLayers + Graph_HeightLayers;
                Graph_MiddleLayers = (Graph_TopLayers + Graph_BottomLayers) / 2;

                Graph_TopLayers2 = Graph_TopLayers + (int)(0.58 * ih);
                // The detail band ends on the last pixel row of the picture.
                Graph_BottomLayers2 = pictureBox1.Height - 1;
                Graph_HeightLayers2 = Graph_BottomLayers2 - Graph_TopLayers2;
                Graph_MiddleLayers2 = (Graph_BottomLayers2 + Graph_TopLayers2) / 2;

                // The red selection frame covers the number row, the layer band and the thickness
                // row below it.
                Graph_HeightFrameRed = Graph_BottomLayers + this.Font.Height;

                // The thickness caption is hidden in this layout, and the per-layer thickness
                // texts under the overview band take its place.
                label_Thickness.Visible = false;

                // The bottom corners span the full picture width at the top of the detail band, so
                // the trapezoid widens from the selected layer to the whole band.
                Poly[3].X = 0;
                Poly[3].Y = Graph_TopLayers2;

                Poly[2].X = pictureBox1.Width - 1;
                Poly[2].Y = Graph_TopLayers2;

                // The top corners sit 3 px below the red frame.
                Poly[0].Y = Graph_HeightFrameRed + 3;
                Poly[1].Y = Graph_HeightFrameRed + 3;
            }
            else
            {
                // Without the WUFI panel, the same button opens the general material editor and
                // gets a plain caption.
                button_WUFIdata.Text = SC_D.tr("Material data");

                panel_WUFI.Visible= false;
                // Without the WUFI panel the layer band runs down to one font height above the
                // bottom, leaving room for the thickness labels.
                Graph_BottomLayers = pictureBox1.Height - GraphTopNrLayers - this.Font.Height;
                Graph_HeightLayers = Graph_BottomLayers - Graph_TopLayers;
                // Aligns the right-side label panel with the right edge of the picture, and
                // centres the thickness caption under it.
                panel1.Left = pictureBox1.Left + pictureBox1.Width - panel1.Width;
                label_Thickness.Left = pictureBox1.Left + pictureBox1.Width / 2 - label_Thickness.Width / 2;
            }


            // Created after the picture has its final size.
            mouserect = new MouseRect(this.pictureBox1, false);

        }

        /// <summary>
        /// Binds the construction. ButtonDBMatEnabled then calls setLabel_RValue, which computes R
        /// and draws the first picture.
        /// </summary>
        public void setData_(d_Construction dC)
        {
            this.dC = dC;
            d_CL = dC.ConstrLayers;
            // Layer numbers must be set before drawing, because drawMonPos compares Nr_Layer with
            // monitor-position layer indices.
            d_CL.ListConstructionLayer.SetLayersNumbers();
            
            editTable_Layers.setData_cBasicArrayList(d_CL.ListConstructionLayer, 1,120);
            ButtonDBMatEnabled();

            // The side labels come from the layer container, so their wording follows the
            // construction's own left/right orientation.
            label_leftSide.Text = "<-" + dC.ConstrLayers.sLeftRightSide(true);
            label_rightSide.Text =dC.ConstrLayers.sLeftRightSide(false) + "->";
            // Appends the layer order text to the material column title, for example which side is
            // listed first.
            editTable_Layers.setColumnTitle(1, SC_D.sGener("Material / Layer", "~",false, "(" + dC.ConstrLayers.OrderLayers.getTextList() + ")"),false);

            // Later changes to the grid kind arrive through EditorChangedData.
            linkedGroupRadioButton_Grid.setData(d_CL.KindGrid);

            if (SC_ProgData.Scope_WUFIplus())
            {
                makeGrid();
            }
        }

        /// <summary>
        /// Monitor positions may arrive before or after a grid exists. This method handles the case
        /// where the grid is already there.
        /// </summary>
        public void setData_(List_Component_MonPos ListMonPos)
        {
            this.ListMonPos= ListMonPos;
            if (ListMonPos != null)
            {
                // Without a grid the indices cannot be mapped yet. makeGrid updates them once a
                // grid exists.
                if (Grid_OK)
                {
                    ListMonPos.ActualizeIndexes(Grid_Xleft, d_CL);
                    PaintBM();
                }
            }
            
        }


        /// <summary>
        /// Routes change notifications from the linked controls. Table and combo-box edits only
        /// need R and the picture, while a grid-kind change needs a new grid first.
        /// </summary>
        public override void EditorChangedData(Object sender, Object o)
        {
            if ((sender is MelmeLio.EditTable)||(sender is TallaNia.LinkedComboBox))
            {
               setLabel_RValue();
            }
            else if (sender == linkedGroupRadioButton_Grid)
            {
                if (panelWUFIVisible)
                { 
                    makeGrid();
                    PaintBM();
                }
            }
            
        }

        /// <summary>
        /// Supplies cell values by column: 2 is the material name, 3 its conductivity and 4 the
        /// layer thickness. Any other column leaves o as the table passed it.
        /// </summary>
        private void editTable1_OnGetInfoCell_Object(int indexData, Object oData, int row, int col, ref Object o)
        {
            d_ConstructionLayer dData=(d_ConstructionLayer)oData;
            switch (col)
            {
                case 2:
                    o = dData.Material.Name;   
                    break;
                case 3:
                    o = dData.Material.Lambda;
                    break;
                case 4:
                    o = dData.Thickness;
                    break;
            }
        }

        /// <summary>
        /// Opens the universal database with MaterialSelected as the callback, which receives the
        /// chosen ID and a thickness.
        /// </summary>
        private void startDatabaseMaterials()
        {
            SC_ProgData.start_DB_Universal(0, false, MaterialSelected);
        }

        /// <summary>
        /// Callback from the material database. It writes the ID into the selected layer's material
        /// and reloads it, optionally copies the thickness, then refreshes the table, R, button
        /// state and grid.
        /// </summary>
        private void MaterialSelected(int IDNrMaterial,double Thickness)
        {
            // An ID of 0 means no material was chosen. The selection and button state are still
            // refreshed.
            if (IDNrMaterial != 0)
            {
                Object o = editTable_Layers.ActObject();
                if (o != null)
                { 
                    d_ConstructionLayer dCL= (d_ConstructionLayer)o;
                    // The ID must be set before ReadFromDB, which loads the material data for that
                    // ID.
                    dCL.Material.IDNr_DB.Val = IDNrMaterial;
                    dCL.Material.ReadFromDB();
                    if (SC_ProgData.Options.AcceptThicknessMatFromDB.Val)
                    {
                        // A thickness of zero or near zero from the database leaves the entered
                        // thickness unchanged.
                        if (Thickness>1e-20)
                        { 
                            // Thickness is written through its string form, as a typed entry would
                            // be.
                            dCL.Thickness.s = Thickness.ToString();
                        }
                    }
                    editTable_Layers.UpdateData();
                    setLabel_RValue();
                }
            }

            // The handler ignores its argument and only repaints, so null is enough here.
            editTable_Layers_OnChangeObjectSelected(null);
            ButtonDBMatEnabled();
            if (panelWUFIVisible)
            {
                makeGrid();
            }
        }

        private void Form_Construction_Edit_Activated(object sender, EventArgs e)
        {
        }

        private void Form_Construction_Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Click handler of the material-database button.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            startDatabaseMaterials();
        }

        /// <summary>
        /// The button is enabled only while at least one layer exists, because the database writes
        /// into the selected layer.
        /// </summary>
        public void ButtonDBMatEnabled()
        {
            // Besides the button state, this also recomputes R and redraws through
            // setLabel_RValue.
            if (d_CL.ListConstructionLayer.Count > 0)
                button_DBMat.Enabled = true;
            else
                button_DBMat.Enabled = false;

            setLabel_RValue();
        }

        /// <summary>
        /// Runs after the table has removed the row at indexData.
        /// </summary>
        private void editTable_Layers_OnAfterButtonDeleteClicked(int indexData, object oData)
        {
            // Monitor positions are shifted before makeGrid, because makeGrid re-indexes them
            // against the new grid.
            if (ListMonPos != null) ListMonPos.LayerRemoved(indexData);
            ButtonDBMatEnabled();
            makeGrid();
        }

        private void editTable_Layers_OnAfterButtonInsertClicked(int indexData, object oData)
        {
            // Monitor positions behind the new row move up by one unless
            // GetIndex_AfterBeforeExchange returns 2, in which case their indices are left as they
            // are.
            if (!(editTable_Layers.GetIndex_AfterBeforeExchange() == 2))
            {
                if (ListMonPos != null) ListMonPos.LayerInserted(indexData);
            }
            ButtonDBMatEnabled();
            makeGrid();
        }

        /// <summary>
        /// Central recompute after any layer change. Every later drawing step depends on the pixel
        /// extents that CalcGraphic writes.
        /// </summary>
        private void setLabel_RValue()
        {
            // Calc_R comes before CalcGraphic, which sets each layer's GraphicLeft/GraphicRight
            // from its thickness. PaintBM and the grid drawing both read those pixel extents.
            d_CL.Calc_R(dC.ThermalResistance_, 1);
            label_RValue.Text = dC.ThermalResistance_.Name_Unit_Value();
            CalcGraphic();
        }

        private void CalcGraphic()
        {
            // Maps the cumulative thicknesses onto width - 1 pixels and writes each layer's
            // GraphicLeft/GraphicRight. The total thickness goes back into SumThickness.
            SC_ProgData.CalcLayerThicknessGraphics(d_CL.ListConstructionLayer, pictureBox1.Size.Width - 1, false, out d_CL.SumThickness);

            makeGrid();
            PaintBM();
        }

        /// <summary>
        /// Paints only from the prepared bitmap, so repaints never redo the layer, grid or marker
        /// computation.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // All drawing goes to the offscreen bitmap of mouserect. Paint only copies it and adds
            // the hover overlay.
            if (mouserect.coDrawAfter)
            {
                mouserect.setColors(Color.Empty, Color.Empty, Color.Empty);
                if (mouserect.bmp != null) e.Graphics.DrawImage(mouserect.bmp,0,0);
                mouserect.DrawAfter(e.Graphics);
            }    
            else
            {

                if (mouserect.bmp != null) e.Graphics.DrawImage(mouserect.bmp, 0,0);
            }
        }

        /// <summary>
        /// Draws the whole picture into mouserect's bitmap: the overview band, its grid and
        /// sources, the red frame and the detail band for the selected layer, and the monitor
        /// markers. It ends by refreshing the picture.
        /// </summary>
        private void PaintBM()
        {
            // An empty layer list draws nothing, and the bitmap keeps its previous content.
            if (d_CL.ListConstructionLayer.Count==0) return;

            dCL_Act = null;
            int iWidth;
            int iNr = 0;
            string s;
            Pen myPen;
            RectangleF rectf;
            SizeF sizeF;
            // Centred and unclipped, so text is placed in the middle of each layer's rectangle.
            StringFormat StrFor = new StringFormat(StringFormatFlags.NoClip);
            StrFor.Alignment = StringAlignment.Center;
            // This Graphics belongs to the offscreen bitmap and is disposed at the end of this
            // method.
            Graphics g = mouserect.getGraphics();
            g.Clear(this.BackColor);
            
            Color ColorMat;
            double m;
            int ix;

            if (d_CL.ListConstructionLayer.Count > 0)
            {
                foreach (d_ConstructionLayer dCL in d_CL.ListConstructionLayer)
                {
                    // A layer thinner than one pixel still gets a 1 px wide rectangle.
                    iWidth = Math.Max(1, dCL.GraphicRight - dCL.GraphicLeft);
                    
                    SolidBrush myBrush= new SolidBrush(dCL.Material.ColorMat.Val);
                    g.FillRectangle(myBrush, dCL.GraphicLeft, Graph_TopLayers, iWidth,Graph_HeightLayers);             
                    g.DrawRectangle(Pens.Black, dCL.GraphicLeft, Graph_TopLayers, iWidth, Graph_HeightLayers);

                    // iNr is the 1-based layer number and also detects the last layer for the
                    // closing tick.
                    iNr++;
                    s = iNr.ToString();

                    rectf = new RectangleF(dCL.GraphicLeft, GraphTopNrLayers, iWidth, this.Font.Height);
                    sizeF = g.MeasureString(s, this.Font);
                    // Numbers and thickness texts are drawn only when they fit inside the layer's
                    // width.
                    if (sizeF.Width < iWidth)  g.DrawString(s, this.Font, Brushes.Black, rectf, StrFor);

                    sizeF= g.MeasureString(dCL.Thickness.s, this.Font);
                    rectf = new RectangleF(dCL.GraphicLeft, Graph_BottomLayers, iWidth, this.Font.Height);
                    if (sizeF.Width < iWidth)  g.DrawString(dCL.Thickness.s, this.Font, Brushes.Black, rectf, StrFor);

                    // A short tick at each layer's left edge, below the band, separates the
                    // thickness texts.
                    g.DrawLine(Pens.Black, dCL.GraphicLeft, Graph_BottomLayers + 3,
                                           dCL.GraphicLeft, Graph_BottomLayers + this.Font.Height - 1);
                    // Only the last layer gets the closing tick at its right edge.
                    if (d_CL.ListConstructionLayer.Count == iNr) g.DrawLine(Pens.Black, dCL.GraphicRight, Graph_BottomLayers + 3,
                                                                                        dCL.GraphicRight, Graph_BottomLayers + this.Font.Height - 1);
                    myBrush.Dispose();
                }
            }
            else g.DrawRectangle(Pens.Black, 0, Graph_TopLayers, pictureBox1.Size.Width - 1, Graph_HeightLayers);

            // Both lists start with 0, receive one pixel x per inner grid line, and end with the
            // picture width. drawMonPos uses adjacent entries as cell bounds.
            ListGridGlob.Clear();
            ListGridLayer.Clear();
            ListGridGlob.Add(0);
            ListGridLayer.Add(0);
            myPen = Pens.Black;
            // The loops run i from 1 to CountGridEl - 2 and draw only inner cell borders. Entries
            // 0 and CountGridEl - 1 are the outer faces.
            int iCount = CountGridEl - 1;

            // The early return guarantees at least one layer, so index 0 exists.
            d_ConstructionLayer dCL_ = (d_ConstructionLayer)d_CL.ListConstructionLayer[0];
            
            if (panelWUFIVisible)
            {
                if (Grid_OK && sumThickness>1e-10)
                {
                    // Starting at -1 forces the first grid line to select layer 0 and its pen
                    // colour.
                    int IndexLayer = -1;
                    // m is pixels per metre across the whole construction. Example: a picture
                    // width of 651 (650 px usable) and a total of 0.25 m give 2600 px/m, so a grid
                    // line at 0.10 m falls at x = 260.
                    m = (pictureBox1.Size.Width - 1) / sumThickness;
                    for (int i = 1; i < iCount; i++)
                    {
                        ix = (int)(Grid_Xleft[i] * m);

                        // The layer advances when a grid line passes the current layer's right
                        // pixel edge. The pen then changes so lines stay visible on dark
                        // materials, where R+G+B < 100.
                        if (ix > dCL_.GraphicRight||IndexLayer<0)
                        {
                            IndexLayer++;
                            if (IndexLayer < d_CL.ListConstructionLayer.Count)
                            {
                                dCL_ = (d_ConstructionLayer)d_CL.ListConstructionLayer[IndexLayer];
                                ColorMat = dCL_.Material.ColorMat.Val;
                                if (ColorMat.R + ColorMat.G + ColorMat.B < 100) myPen = Pens.White;
                                else myPen = Pens.Black;
                            }
                        }

                        
                        // Grid lines fill only the lower half of the overview band, from the
                        // middle line down.
                        g.DrawLine(myPen, ix, Graph_MiddleLayers, ix, Graph_BottomLayers);
                        ListGridGlob.Add(ix);
                    }
                    // The closing entry lets drawMonPos take the last cell as the span between the
                    // last inner line and the picture width.
                    ListGridGlob.Add(pictureBox1.Size.Width);
                    g.DrawLine(Pens.Black, 1, Graph_MiddleLayers, pictureBox1.Size.Width - 1, Graph_MiddleLayers);

                    // Overview sources use the whole-construction scale with no offset.
                    foreach(d_ConstructionLayer dCL in d_CL.ListConstructionLayer)
                      foreach (d_CL_Source source in dCL.Sources.List_Sources)
                      {
                        drawSourse(g, source, Graph_MiddleLayers, Graph_BottomLayers,0,m);
                      }

                }
            }

            // dCL_Act is reset at the top and set here. drawMonPos and the mouse handlers rely on
            // it matching the selected row.
            dCL_Act= (d_ConstructionLayer)editTable_Layers.ActObject();
            if (dCL_Act != null)
            {
                // A 3 px red pen, disposed after the frame and the detail band are drawn.
                Pen myPen2 = new Pen(Brushes.Red, 3);
                // Shrinking by 2 px keeps the thick frame inside the layer's own rectangle.
                iWidth = Math.Max(1, dCL_Act.GraphicRight - dCL_Act.GraphicLeft - 2);

                if (panelWUFIVisible)
                {
                    g.DrawRectangle(myPen2, dCL_Act.GraphicLeft + 1, 1, iWidth, Graph_HeightFrameRed);

                    if (Grid_OK && sumThickness > 1e-10)
                    {
                        // The detail band is filled with the selected layer's colour, and its pen
                        // follows the same brightness test as the overview lines.
                        SolidBrush myBrush = new SolidBrush(dCL_Act.Material.ColorMat.Val);
                        if (dCL_Act.Material.ColorMat.Val.R + dCL_Act.Material.ColorMat.Val.G + dCL_Act.Material.ColorMat.Val.B < 100) myPen = Pens.White;
                        else myPen = Pens.Black;

                        g.FillRectangle(myBrush, 0, Graph_TopLayers2, pictureBox1.Size.Width - 1, Graph_HeightLayers2);
                        g.DrawRectangle(Pens.Black, 0, Graph_TopLayers2, pictureBox1.Size.Width - 1, Graph_HeightLayers2);
                       

                        // Only the top edge of the trapezoid follows the selected layer. The
                        // bottom corners were fixed in the constructor to the full width of the
                        // detail band.
                        Poly[0].X = dCL_Act.GraphicLeft;
                        Poly[1].X = dCL_Act.GraphicRight;

                        g.FillPolygon(Brushes.LightGray, Poly);
                        g.DrawLine(Pens.Gray, Poly[0], Poly[3]);
                        g.DrawLine(Pens.Gray, Poly[1], Poly[2]);

                        // Middle line of the detail band, above which sources are placed as in the
                        // overview.
                        g.DrawLine(myPen, 1, Graph_MiddleLayers2, pictureBox1.Size.Width - 1, Graph_MiddleLayers2);
                        // The detail band is scaled to the selected layer alone, so its grid lines
                        // are shifted by xLeft. Only lines strictly inside the layer are drawn.
                        m = (pictureBox1.Size.Width - 1) / dCL_Act.Thickness.Val ;
                        for (int i = 1; i < iCount; i++)
                        
                          if (Grid_Xleft[i] > dCL_Act.xLeft && Grid_Xleft[i] < dCL_Act.xRight)
                          {
                            ix = (int)((Grid_Xleft[i] - dCL_Act.xLeft)*m);
                            g.DrawLine(myPen, ix, Graph_TopLayers2 + 1, ix, Graph_BottomLayers2 - 1);
                            // Only lines drawn here enter ListGridLayer, so its indices count
                            // cells inside the selected layer only.
                            ListGridLayer.Add(ix);
                          }
                        myBrush.Dispose();
                        // Closing entry, matching the one added to ListGridGlob.
                        ListGridLayer.Add(pictureBox1.Size.Width);

                        // Detail-band sources are shifted by xLeft and use the layer-local scale m
                        // computed above.
                        foreach (d_CL_Source source in dCL_Act.Sources.List_Sources)
                        {
                            drawSourse(g, source, Graph_TopLayers2, Graph_BottomLayers2, dCL_Act.xLeft, m);
                        }
                    }
                }
                else
                {
                    // Without the WUFI panel there is no detail band, and the frame spans almost
                    // the full picture height.
                    g.DrawRectangle(myPen2, dCL_Act.GraphicLeft + 1, 1, iWidth, pictureBox1.Size.Height - 3);
                }

                myPen2.Dispose();
            }

            // Overview markers stand on the middle line of the overview band, and detail markers
            // stand on the top of the detail band.
            drawMonPos(g, Graph_MiddleLayers, Graph_TopLayers2);
            g.Dispose();

            // Refresh leads to Paint, which copies the finished bitmap onto the screen.
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Yg and Yd are the top and bottom of the band to draw into. dMinusLeft and scale turn
        /// metres into pixels for that band.
        /// </summary>
        private void drawSourse(Graphics g, d_CL_Source ds,int Yg,int Yd,double dMinusLeft, double scale)
        {
            // Negative indices mean setIndexesInSources could not place the source on the current
            // grid.
            if (ds.indexLeft >= 0 && ds.indexRight >= 0)
            {
                // The band is split into three source rows, each 15% of its height, with four
                // equal gaps. Example: a band of 85 px gives dy = 12 and yTop = 13, with rows at
                // Yg+13 (kind 1), Yg+38 (kind 3) and Yg+63 (kind 2).
                int dy = (int)(0.15*(double)(Yd-Yg));
                // yTop is the gap between rows, plus 1 px.
                int yTop = (Yd - Yg - 3 * dy) / 4 + 1;
                int y = 0;
                // dMinusLeft is 0 for the overview band and the layer's xLeft for the detail band,
                // which moves x into layer-local coordinates.
                int x1 = (int)((Grid_Xleft[ds.indexLeft]-dMinusLeft) * scale);
                int x2 = (int)((Grid_Xleft[ds.indexRight]-dMinusLeft) * scale);

                Brush br=null;
                // Kinds 1, 3 and 2 are stacked from top to bottom, each with its own fill colour.
                if (ds.Kind.Val == 1)
                {
                    y = Yg + yTop;
                    br = Brushes.LightSalmon;
                }
                else if (ds.Kind.Val == 2)
                {
                    y = Yg + 3 * yTop + 2 * dy;
                    br = Brushes.CornflowerBlue;
                }
                else if (ds.Kind.Val == 3)
                {
                    y = Yg + 2 * yTop + dy;
                    br = Brushes.Cyan;
                }

                // The rectangle spans the source's grid cells from indexLeft to indexRight.
                g.FillRectangle(br, x1, y, x2 - x1, dy);
                g.DrawRectangle(Pens.Black, x1, y, x2 - x1, dy);

                // Source icons are images 0 to 2 of the shared list, indexed by kind minus one.
                // drawCamera uses images 4 and 5.
                Image img = SC_ProgData.FormMainWindow.imageListSources.Images[ds.Kind.Val - 1];
                // The icon is centred horizontally on the source and vertically on its row.
                g.DrawImage(img, ((x1 + x2) / 2) - img.Width / 2 + 1, y + dy / 2 - img.Height / 2);
            }
        }

        /// <summary>
        /// Returns the index of the layer under a point in the overview band, or -1. The picture
        /// stores no index map, so every call scans all layers.
        /// </summary>
        private void FindLayer_XY(int X, int Y,ref int IndexLayerFound)
        {
            IndexLayerFound = -1;

            for (int i = 0; i < d_CL.ListConstructionLayer.Count; i++)
            {
                d_ConstructionLayer dCL_ = (d_ConstructionLayer)d_CL.ListConstructionLayer[i];

                // Because the loop does not stop at the first match, a pixel shared by two layers
                // resolves to the right-hand one. Only the overview band's height counts.
                if (X >= dCL_.GraphicLeft && X <= dCL_.GraphicRight &&
                     Y >= Graph_TopLayers && Y <= Graph_BottomLayers) IndexLayerFound = i;
            }
        }

        /// <summary>
        /// A left or right press on a layer selects it in the table and arms a drag.
        /// CheckMouseDownMonPos then handles right-clicks in the detail band.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            MousDownMoving = false;
            int IndexLayerFound = -1;
            FindLayer_XY(e.X, e.Y,ref IndexLayerFound);
            if (IndexLayerFound >= 0)
            {
                XMouseDown = e.X;
                YMouseDown = e.Y;

                IndexLayerFoundMouseDown = IndexLayerFound;

                // Selecting the row raises the table's selection event, which repaints with this
                // layer as dCL_Act.
                editTable_Layers.setIndex(IndexLayerFound, 0);
                MousDownMoving = true;

                // The drag label shows the 1-based layer number.
                TextMousDownMoving = "<=|" + (IndexLayerFound + 1).ToString() + "|=>";

                editTable_Layers.Refresh();
            }

            // Runs for every press, including presses outside the layers, because monitor
            // positions are placed in the detail band below them.
            CheckMouseDownMonPos(e);
        }

        private void Form_Construction_Edit_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Works out the hover text for the current pointer position and passes it to mouserect,
        /// which draws it over the bitmap on the next paint.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            string s="";
            int IndexLayerFound = -1;
            FindLayer_XY(e.X, e.Y, ref IndexLayerFound);
            if (IndexLayerFound >= 0)
            {
                // The drag label appears only once the pointer has moved away from the press
                // point. Before that, the material name is shown.
                if (MousDownMoving && (e.X != XMouseDown || e.Y != YMouseDown))
                {
                    s = TextMousDownMoving;
                }
                else
                {
                    d_ConstructionLayer dCL_ = (d_ConstructionLayer)d_CL.ListConstructionLayer[IndexLayerFound];
                    s = dCL_.Material.Name.s;
                }
            }
            else
            {
                if (panelWUFIVisible)
                {
                    if (Grid_OK)
                    {
                        // Over the detail band a running drag is kept, and anywhere else outside
                        // the layers it is dropped.
                        if (e.X > 0 && e.X < pictureBox1.Size.Width &&
                            e.Y >= Graph_TopLayers2 && e.Y <= Graph_BottomLayers2)
                        {
                            s = SC_D.tr("Detailed grid/sources");
                            if (dCL_Act != null) s = s + " (" + dCL_Act.Material.Name.s + ")";
                        }
                        else
                        {
                            MousDownMoving = false;
                        }
                    }
                }
                else
                {
                    MousDownMoving = false;
                }

            }

            // An empty string shows no hover text.
            mouserect.MouseMove(e, s);
        }

        /// <summary>
        /// Leaving the picture cancels any drag and clears the hover text.
        /// </summary>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            MousDownMoving = false;
            mouserect.MouseMove(null, "");
            // Invalidate repaints from the bitmap without the overlay.
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Completes a drag: a release over a different layer moves the dragged layer to that
        /// index. A release on the same layer or outside the layers changes nothing.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (MousDownMoving)
            {
                int IndexLayerFound = -1;
                FindLayer_XY(e.X, e.Y, ref IndexLayerFound);
                if (IndexLayerFound >= 0)
                {
                    if (IndexLayerFoundMouseDown != IndexLayerFound)
                    {
                        // The layer is taken by the index saved at press time, before the list
                        // changes.
                        d_ConstructionLayer dCL_ = (d_ConstructionLayer)d_CL.ListConstructionLayer[IndexLayerFoundMouseDown];

                        d_CL.ListConstructionLayer.Remove(dCL_);
                        // Remove first, then insert at the drop index, so the layer ends up
                        // exactly where it was dropped. Example: dragging index 0 onto index 2 in
                        // [A,B,C,D] gives [B,C,D] and then [B,C,A,D].
                        d_CL.ListConstructionLayer.Insert(IndexLayerFound, dCL_);
                        // Monitor positions are re-indexed before SetLayersNumbers, and both use
                        // the final list order.
                        MonPosLayerMoved(IndexLayerFoundMouseDown, IndexLayerFound);
                        d_CL.ListConstructionLayer.SetLayersNumbers();

                        // Rebinds the table to the reordered list and selects the moved layer at
                        // its new index.
                        editTable_Layers.setData_cBasicArrayList(d_CL.ListConstructionLayer, 0, 0);
                        editTable_Layers.setIndex(IndexLayerFound, 0);
                        // Pixel extents change with the order, so the full recompute and repaint
                        // chain runs.
                        CalcGraphic();
                    }
                }
            }
            MousDownMoving = false;
            // Passes the release to mouserect for its own pointer handling.
            mouserect.MouseUp(e);

        }

        /// <summary>
        /// Keeps monitor-position layer indices in step with a move within the list. Example,
        /// moving 0 to 2: index 0 becomes 2, indices 1 and 2 become 0 and 1, and 3 is unchanged.
        /// Moving 2 to 0: index 2 becomes 0, indices 0 and 1 become 1 and 2.
        /// </summary>
        private void MonPosLayerMoved(int indexFrom, int indexTo)
        {
            if (ListMonPos == null) return;
            foreach (d_Component_MonPos dCMP in ListMonPos)
            {
                int i = dCMP.IndexLayer.Val;
                if (i == indexFrom) dCMP.IndexLayer.Assign(indexTo);
                else if (indexFrom < indexTo && i > indexFrom && i <= indexTo) dCMP.IndexLayer.Assign(i - 1);
                else if (indexFrom > indexTo && i >= indexTo && i < indexFrom) dCMP.IndexLayer.Assign(i + 1);
            }
        }

        /// <summary>
        /// Any change of the selected row repaints, so the red frame and the detail band follow the
        /// table.
        /// </summary>
        private void editTable_Layers_OnChangeObjectSelected(object oData)
        {
            PaintBM();
        }
        
        /// <summary>
        /// Same monitor-position shift as Insert. Afterwards the database may open for the new row.
        /// </summary>
        private void editTable_Layers_OnAfterButtonNewClicked_1(int indexData, object oData)
        {
            if (!(editTable_Layers.GetIndex_AfterBeforeExchange() == 2))
            {
                if (ListMonPos != null) ListMonPos.LayerInserted(indexData);
            }

            // From the database the material database always opens. Otherwise the user option
            // decides.
            if (SC_ProgData.Options.startDBaseNewLayer.Val || coDB) startDatabaseMaterials();
            ButtonDBMatEnabled();
        }

        /// <summary>
        /// A double-click on any cell opens the material database for the selected layer.
        /// </summary>
        private void editTable_Layers_onDoubleMouseClick(int indexData, object oData, int col)
        {
            startDatabaseMaterials();
        }

        private void editTable_Layers_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Columns below 4 (number, material, lambda) come from the material, so only the
            // thickness column is editable.
            ReadOnly = (col<4); 
        }

        /// <summary>
        /// Recomputes each layer's xLeft/xRight in metres and, when all thicknesses are valid,
        /// fetches the numerical grid for the current grid kind into Grid_Xleft. Monitor-position
        /// and source indices are then updated to match.
        /// </summary>
        private unsafe void makeGrid()
        {
            // If the WUFI panel is hidden, Grid_OK stays false, so every grid, source and
            // monitor-position branch is skipped.
            Grid_OK = false;
            if (panelWUFIVisible)
            {
                sumThickness = 0;
                if (d_CL.ListConstructionLayer.Count > 0)
                {
                    Grid_OK = true;
                    // One entry per layer, in list order. It is filled only up to the first
                    // invalid thickness.
                    double[] thickness = new Double[d_CL.ListConstructionLayer.Count];
                    int ii = 0;
                    foreach (d_ConstructionLayer dCL_ in d_CL.ListConstructionLayer)
                    {
                        // Once one layer has an invalid thickness, Grid_OK stays false for the
                        // rest of the loop, and no grid or sources are drawn.
                        Grid_OK = Grid_OK && dCL_.Thickness.isOK();
                        if (Grid_OK)
                        {
                            thickness[ii] = dCL_.Thickness.Val;
                            // xLeft and xRight are cumulative positions in metres. Example:
                            // thicknesses 0.10 and 0.15 give layer 1 from 0 to 0.10 and layer 2
                            // from 0.10 to 0.25.
                            dCL_.xLeft = sumThickness;
                            sumThickness += thickness[ii];
                            dCL_.xRight = sumThickness;
                        }
                        ii++;
                    }

                    if (Grid_OK)
                    {
                        // While a calculation is running, the existing session in idVar is reused
                        // and neither started nor ended here. Only the grid is read from it.
                        if (!SC_ProgData.isWUFIplusCalculating)
                        { 
                            // Outside a running calculation, a session is opened, one construction
                            // is set up and its layers are passed with their thicknesses and the
                            // grid kind, so the grid matches the table.
                            SC_WUFIplus.idVar = SC_WUFIplus.startWUFI_dll();
                            SC_WUFIplus.setConstructions_dll(SC_WUFIplus.idVar, 1);
                            SC_WUFIplus.setConstructionLayers_dll(SC_WUFIplus.idVar, 0, dC.IdentNr.Val,
                                                         d_CL.ListConstructionLayer.Count, d_CL.KindGrid.Val, thickness);
                        }
                        CountGridEl = 0;
                        // Returns a pointer to CountGridEl doubles of cell positions for
                        // construction 0.
                        IntPtr iPtr = (IntPtr)SC_WUFIplus.getConstruction_Grid_dll(SC_WUFIplus.idVar, 0, out CountGridEl);

                        if (CountGridEl > 0)
                        {
                            Grid_Xleft = new double[CountGridEl];

                            // Copies CountGridEl doubles into a managed array before endWUFI_dll
                            // is called. The native pointer is not used after that.
                            Marshal.Copy(iPtr, Grid_Xleft, 0, CountGridEl);
                            // Monitor positions get their grid indices recomputed as soon as new
                            // cell positions exist.
                            if (ListMonPos != null) ListMonPos.ActualizeIndexes(Grid_Xleft,d_CL);
                        }
                        if (!SC_ProgData.isWUFIplusCalculating) SC_WUFIplus.endWUFI_dll(SC_WUFIplus.idVar);
                    }
                }
                // Sources can only be edited once a valid grid exists to place them on.
                button_InnerSources.Enabled = Grid_OK;
                // Runs even without a valid grid. Grid_OK is passed along with Grid_Xleft.
                setIndexesInSources();
            }
        }

        /// <summary>
        /// Opens the source editor for the selected layer. AfterEditedExtern runs when the editor
        /// reports changes.
        /// </summary>
        private void button_InnerSources_Click(object sender, EventArgs e)
        {
            object o = editTable_Layers.ActObject();
            if (o != null)
            {
                d_ConstructionLayer dCL = (d_ConstructionLayer)o;
                Form f=new Form_Edit_NameAndData(dCL.Sources, 
                                            new Procedure_NoParams(AfterEditedExtern),
                                            SC_D.tr("Edit sources") + ": " + dCL.Material.Name.s,
                                            SC_ProgData.FormMainWindow.imageListSources);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Shared callback of the source and material editors: it re-places sources on the grid,
        /// refreshes the table and picture, then regenerates the material's functions and checks
        /// its WUFI data.
        /// </summary>
        private void AfterEditedExtern()
        {
            if (panelWUFIVisible)
            {
                setIndexesInSources();
            }

            editTable_Layers.Refresh();
            PaintBM();

            // Relies on the table having a selected row, which Always_SelectedRow provides.
            d_ConstructionLayer dCLAct = (d_ConstructionLayer)editTable_Layers.ActObject();
            dCLAct.Material.GenerateFunctions_();
            dCLAct.Material.CheckData_WUFI();
        }

        /// <summary>
        /// Opens the material editor for the selected layer with AfterEditedExtern as the change
        /// callback.
        /// </summary>
        private void button_WUFIdata_Click(object sender, EventArgs e)
        {
            object o = editTable_Layers.ActObject();
            if (o != null)
            {
                d_ConstructionLayer dCL = (d_ConstructionLayer)o;
                Form f;
                // The Passive House scope opens the material editor with a different constructor.
                if (SC_ProgData.Scope_PassiveHouse()) f = new Form_Edit_NameAndData(false, dCL.Material, AfterEditedExtern);
                else  f = new Form_Edit_NameAndData(dCL.Material, AfterEditedExtern, true);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// A double-click on the overview band opens the material editor, and one on the detail
        /// band opens the source editor.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        { 
            if (coDB) return;
            // EventArgs carries no coordinates, so the current cursor position is converted into
            // picture coordinates.
            Point p = pictureBox1.PointToClient(Control.MousePosition);
            if (p.X > 0 && p.X < pictureBox1.Size.Width && p.Y >= Graph_TopLayers && p.Y <= Graph_BottomLayers)
            {
                button_WUFIdata_Click(null, null);  
            }
            else if (p.X > 0 && p.X < pictureBox1.Size.Width && p.Y >= Graph_TopLayers2 && p.Y <= Graph_BottomLayers2)
            {
                button_InnerSources_Click(null, null); 
            }
        }

        /// <summary>
        /// Re-maps every source's metre position to grid indices. The result is the
        /// indexLeft/indexRight that drawSourse reads.
        /// </summary>
        private void setIndexesInSources()
        {
            if (panelWUFIVisible)
            {
                 d_CL.setIndexesInSources(Grid_OK, Grid_Xleft);
            }
        }

        /// <summary>
        /// Draws a monitor marker: the icon sits 2 px above Y, and a line drops from half the icon
        /// height down to Y.
        /// </summary>
        private void drawCamera(Graphics g,int ix,int Y)
        {
            Image img;
            int  iLeft=ix;
            // In the left half the icon is drawn to the right of the line, and in the right half
            // to its left, so it stays inside the picture.
            if (ix < pictureBox1.Size.Width/2)
            {
                // Images 5 and 4 are mirrored forms that point toward the line from the right or
                // the left.
                img= SC_ProgData.FormMainWindow.imageListSources.Images[5];
            }
            else
            {
                img = SC_ProgData.FormMainWindow.imageListSources.Images[4];
                iLeft = iLeft - img.Width;
            }
            g.DrawImage(img, iLeft, Y-img.Height-2);
            g.DrawLine(Pens.Black, ix, Y - img.Height / 2, ix, Y);
        }

        /// <summary>
        /// Draws a camera for each monitor position at the centre of its global grid cell in the
        /// overview band. For a position inside the selected layer, it also draws one at its
        /// layer-local cell in the detail band.
        /// </summary>
        private void drawMonPos(Graphics g, int Yg, int Yd)
        {
            if (panelWUFIVisible)
            {
                if (Grid_OK)
                {
                    if (ListMonPos != null)
                    { 
                        int ix;

                        foreach (d_Component_MonPos dCMP in ListMonPos)
                        {
                            // IndexGridGlob is a 1-based cell index into ListGridGlob. Indices at
                            // or past ListGridGlob.Count are skipped.
                            ix = dCMP.IndexGridGlob.Val;
                            if (ix > 0)
                            {
                                if (ix < ListGridGlob.Count)
                                {
                                    // ListGridGlob[k-1]..ListGridGlob[k] bounds grid cell k, so
                                    // the marker sits at the cell's midpoint. Example:
                                    // [0,10,30,...] with index 2 gives x = 20. The first and last
                                    // cells snap to the picture edges, and an index of 0 or below
                                    // means the position is not placed.
                                    if (ix == 1) ix = 0;
                                    else if (ix == ListGridGlob.Count - 1) ix = pictureBox1.Size.Width - 1;
                                    else ix = ((int)ListGridGlob[ix] + (int)ListGridGlob[ix - 1]) / 2;
                                    
                                    drawCamera(g, ix, Yg);

                                    if (dCL_Act != null)
                                    { 
                                        // Nr_Layer is 1-based and IndexLayer is 0-based. This
                                        // numbering depends on SetLayersNumbers having been run.
                                        if (dCL_Act.Nr_Layer - 1 == dCMP.IndexLayer.Val)
                                        {
                                            ix = dCMP.IndexGridLayer.Val;
                                            if (ix > 0)
                                            {
                                                // The detail band is snapped to an edge only when
                                                // the selected layer is also the first or last layer
                                                // of the construction. Otherwise its outer cells are
                                                // not a surface.
                                                if (ix==1&&dCL_Act.Nr_Layer==1) ix = 0;
                                                else if (ix == ListGridLayer.Count - 1&&dCL_Act.Nr_Layer==d_CL.ListConstructionLayer.Count)
                                                    ix = pictureBox1.Size.Width - 1;
                                                else ix = ((int)ListGridLayer[ix] + (int)ListGridLayer[ix - 1]) / 2;
                                            
                                                drawCamera(g, ix, Yd);
                                            }

                                        }
                                    }


                                }
                            }

                        }
                    }

                }
            }
        }

        /// <summary>
        /// A right press inside the detail band adds or removes a monitor position at the clicked
        /// depth of the selected layer. Any other press is ignored.
        /// </summary>
        private void CheckMouseDownMonPos(MouseEventArgs e)
        {
            if (panelWUFIVisible)
            {
                if (Grid_OK)
                {
                    if (ListMonPos != null && dCL_Act != null)
                    {
                        if (e.Button == MouseButtons.Right)
                        {
                            // The bounds are strict, so a click on the band's border lines is
                            // ignored.
                            if (e.Y > Graph_TopLayers2 && e.Y < Graph_BottomLayers2)
                            {
                                // Converts the pixel position into a distance from the layer's
                                // left face, clamped to the thickness. Example: width 651 and a
                                // layer of 0.1 m give X = 325 → 0.05 m.
                                double distLeft = Math.Min(dCL_Act.Thickness.Val, e.X * dCL_Act.Thickness.Val / (pictureBox1.Size.Width-1));
                                double distGlob = dCL_Act.xLeft + distLeft;
                                int globIndex,layerIndex;
                                // getIndexes snaps the global distance to grid indices and returns
                                // false when it cannot, in which case nothing is added or
                                // repainted.
                                if (ListMonPos.getIndexes(distGlob, Grid_Xleft,dCL_Act,
                                    out globIndex, out layerIndex, out distLeft))
                                    {
                                       // A right-click toggles the marker: a monitor position
                                       // already in that cell is removed, and otherwise a new one
                                       // is added.
                                       if (!ListMonPos.ExistsRemoveMP(dCL_Act.Nr_Layer - 1, layerIndex))
                                       {
                                            d_Component_MonPos dM = new d_Component_MonPos();
                                            dM.IndexLayer.Assign(dCL_Act.Nr_Layer - 1);
                                            dM.IndexGridLayer.Assign(layerIndex);
                                            dM.IndexGridGlob.Assign(globIndex);
                                            // Both distances take the value already snapped by
                                            // getIndexes, not the raw click position.
                                            dM.distanceLayerLeft_m.Assign(distLeft);
                                            dM.distanceLayerLeftDeclared_m.Assign(distLeft);
                                            ListMonPos.Add(dM);
                                        }
                                        PaintBM();
                                    }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moving a row by button changes layer order and therefore the pixel extents.
        /// </summary>
        private void editTable_Layers_OnRowMoved(int indexDataPrev, int indexDataAct)
        {
            // Moving a row by button always triggers a recalculation of the layer graphics.
            CalcGraphic();   
        }

        /// <summary>
        /// Releases designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Designer layout at design size. The constructor later overrides the picture height, the
        /// band geometry, the column titles and some captions, and wires the table and picture
        /// events used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_RValue = new System.Windows.Forms.Label();
            this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
            this.button_DBMat = new System.Windows.Forms.Button();
            this.label_Thickness = new System.Windows.Forms.Label();
            this.label_leftSide = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_rightSide = new System.Windows.Forms.Label();
            this.editTable_Layers = new MelmeLio.EditTable();
            this.panel_VentilationKind_ = new System.Windows.Forms.Panel();
            this.label_KindVent = new System.Windows.Forms.Label();
            this.linkedComboBox_KindOfVentilation = new TallaNia.LinkedComboBox();
            this.labelx = new System.Windows.Forms.Label();
            this.panel_WUFI = new System.Windows.Forms.Panel();
            this.linkedGroupRadioButton_Grid = new TallaNia.LinkedGroupRadioButton();
            this.button_InnerSources = new System.Windows.Forms.Button();
            this.button_WUFIdata = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkedCheckBox_AcceptThicknessFromDB = new TallaNia.LinkedCheckBox();
            this.panel1.SuspendLayout();
            this.panel_VentilationKind_.SuspendLayout();
            this.panel_WUFI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_RValue
            // 
            this.label_RValue.AutoSize = true;
            this.label_RValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RValue.Location = new System.Drawing.Point(15, 12);
            this.label_RValue.Margin = new System.Windows.Forms.Padding(0);
            this.label_RValue.Name = "label_RValue";
            this.label_RValue.Size = new System.Drawing.Size(25, 15);
            this.label_RValue.TabIndex = 4;
            this.label_RValue.Text = "xxx";
            this.label_RValue.UseMnemonic = false;
            // 
            // linkedCheckBox1
            // 
            this.linkedCheckBox1.AutoSize = true;
            this.linkedCheckBox1.Location = new System.Drawing.Point(329, 7);
            this.linkedCheckBox1.Name = "linkedCheckBox1";
            this.linkedCheckBox1.Notify_Changes = false;
            this.linkedCheckBox1.Set_Text = false;
            this.linkedCheckBox1.Size = new System.Drawing.Size(221, 19);
            this.linkedCheckBox1.TabIndex = 2;
            this.linkedCheckBox1.Text = "Call material database on new layer";
            this.linkedCheckBox1.UseVisualStyleBackColor = true;
            // 
            // button_DBMat
            // 
            this.button_DBMat.Location = new System.Drawing.Point(598, 13);
            this.button_DBMat.Name = "button_DBMat";
            this.button_DBMat.Size = new System.Drawing.Size(202, 30);
            this.button_DBMat.TabIndex = 3;
            this.button_DBMat.Text = "Material database";
            this.button_DBMat.UseMnemonic = false;
            this.button_DBMat.UseVisualStyleBackColor = true;
            this.button_DBMat.Click += new System.EventHandler(this.button1_Click);
            // 
            // label_Thickness
            // 
            this.label_Thickness.AutoSize = true;
            this.label_Thickness.Location = new System.Drawing.Point(309, 433);
            this.label_Thickness.Name = "label_Thickness";
            this.label_Thickness.Size = new System.Drawing.Size(62, 15);
            this.label_Thickness.TabIndex = 5;
            this.label_Thickness.Text = "Thickness";
            // 
            // label_leftSide
            // 
            this.label_leftSide.AutoSize = true;
            this.label_leftSide.Location = new System.Drawing.Point(12, 265);
            this.label_leftSide.Name = "label_leftSide";
            this.label_leftSide.Size = new System.Drawing.Size(61, 15);
            this.label_leftSide.TabIndex = 6;
            this.label_leftSide.Text = "inner side";
            this.label_leftSide.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label_rightSide);
            this.panel1.Location = new System.Drawing.Point(513, 263);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(154, 18);
            this.panel1.TabIndex = 7;
            // 
            // label_rightSide
            // 
            this.label_rightSide.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_rightSide.Location = new System.Drawing.Point(49, 0);
            this.label_rightSide.Name = "label_rightSide";
            this.label_rightSide.Size = new System.Drawing.Size(105, 18);
            this.label_rightSide.TabIndex = 8;
            this.label_rightSide.Text = "external side";
            this.label_rightSide.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // editTable_Layers
            // 
            this.editTable_Layers.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Layers.AdjustHeightToCount = false;
            this.editTable_Layers.Always_SelectedRow = true;
            this.editTable_Layers.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Layers.Button_Copy = true;
            this.editTable_Layers.Button_Delete = true;
            this.editTable_Layers.Button_Insert = true;
            this.editTable_Layers.Button_New = true;
            this.editTable_Layers.Caption = "";
            this.editTable_Layers.Column_Titles = new string[] {
        "Nr",
        "Material",
        "xx",
        "Thickness",
        " "};
            this.editTable_Layers.Column_Width = new int[] {
        30,
        420,
        110,
        110,
        115};
            this.editTable_Layers.ComboBox_toolStrip = true;
            this.editTable_Layers.Count_Columns = 4;
            this.editTable_Layers.Count_Rows = 6;
            this.editTable_Layers.FirstColumn_Numbers = true;
            this.editTable_Layers.Fit_CountRows_ToHeight = false;
            this.editTable_Layers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Layers.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Layers.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Layers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Layers.Height_Heading = 40;
            this.editTable_Layers.Label_toolStrip = true;
            this.editTable_Layers.Location = new System.Drawing.Point(12, 58);
            this.editTable_Layers.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Layers.MaxLength_EditString = 100;
            this.editTable_Layers.MoveRow_UpDown = true;
            this.editTable_Layers.Name = "editTable_Layers";
            this.editTable_Layers.Notify_Changes = false;
            this.editTable_Layers.ScrollBar_Always = false;
            this.editTable_Layers.Size = new System.Drawing.Size(790, 187);
            this.editTable_Layers.TabIndex = 0;
            this.editTable_Layers.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Layers.Tool_Strip = true;
            this.editTable_Layers.Translate_Caption = false;
            this.editTable_Layers.Translate_ColumnTitles = false;
            this.editTable_Layers.Width_Design = 790;
            this.editTable_Layers.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable1_OnGetInfoCell_Object);
            this.editTable_Layers.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Layers_OnAfterButtonNewClicked_1);
            this.editTable_Layers.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_Layers_OnAfterButtonInsertClicked);
            this.editTable_Layers.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Layers_OnAfterButtonDeleteClicked);
            this.editTable_Layers.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_Layers_OnChangeObjectSelected);
            this.editTable_Layers.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_Layers_onDoubleMouseClick);
            this.editTable_Layers.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Layers_OnGetInfoCell_ReadOnly);
            this.editTable_Layers.OnRowMoved += new MelmeLio.EditTable.RowMoved(this.editTable_Layers_OnRowMoved);
            // 
            // panel_VentilationKind_
            // 
            this.panel_VentilationKind_.Controls.Add(this.label_KindVent);
            this.panel_VentilationKind_.Controls.Add(this.linkedComboBox_KindOfVentilation);
            this.panel_VentilationKind_.Controls.Add(this.labelx);
            this.panel_VentilationKind_.Location = new System.Drawing.Point(9, 452);
            this.panel_VentilationKind_.Name = "panel_VentilationKind_";
            this.panel_VentilationKind_.Size = new System.Drawing.Size(455, 39);
            this.panel_VentilationKind_.TabIndex = 8;
            // 
            // label_KindVent
            // 
            this.label_KindVent.AutoSize = true;
            this.label_KindVent.Location = new System.Drawing.Point(271, 12);
            this.label_KindVent.Name = "label_KindVent";
            this.label_KindVent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_KindVent.Size = new System.Drawing.Size(103, 15);
            this.label_KindVent.TabIndex = 2;
            this.label_KindVent.Text = "Kind of ventilation";
            this.label_KindVent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedComboBox_KindOfVentilation
            // 
            this.linkedComboBox_KindOfVentilation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_KindOfVentilation.FormattingEnabled = true;
            this.linkedComboBox_KindOfVentilation.Items_Dynamical = true;
            this.linkedComboBox_KindOfVentilation.LabelAssociated = this.labelx;
            this.linkedComboBox_KindOfVentilation.Location = new System.Drawing.Point(119, 7);
            this.linkedComboBox_KindOfVentilation.Name = "linkedComboBox_KindOfVentilation";
            this.linkedComboBox_KindOfVentilation.Notify_Changes = false;
            this.linkedComboBox_KindOfVentilation.Size = new System.Drawing.Size(144, 23);
            this.linkedComboBox_KindOfVentilation.TabIndex = 1;
            // 
            // labelx
            // 
            this.labelx.AutoSize = true;
            this.labelx.Location = new System.Drawing.Point(13, 10);
            this.labelx.Name = "labelx";
            this.labelx.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelx.Size = new System.Drawing.Size(103, 15);
            this.labelx.TabIndex = 0;
            this.labelx.Text = "Kind of ventilation";
            this.labelx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_WUFI
            // 
            this.panel_WUFI.Controls.Add(this.linkedGroupRadioButton_Grid);
            this.panel_WUFI.Controls.Add(this.button_InnerSources);
            this.panel_WUFI.Location = new System.Drawing.Point(670, 331);
            this.panel_WUFI.Name = "panel_WUFI";
            this.panel_WUFI.Size = new System.Drawing.Size(141, 122);
            this.panel_WUFI.TabIndex = 9;
            // 
            // linkedGroupRadioButton_Grid
            // 
            this.linkedGroupRadioButton_Grid.Items = new string[] {
        "Item1",
        "Item2"};
            this.linkedGroupRadioButton_Grid.Items_Dynamical = true;
            this.linkedGroupRadioButton_Grid.Location = new System.Drawing.Point(8, 3);
            this.linkedGroupRadioButton_Grid.Name = "linkedGroupRadioButton_Grid";
            this.linkedGroupRadioButton_Grid.Notify_Changes = false;
            this.linkedGroupRadioButton_Grid.Size = new System.Drawing.Size(125, 82);
            this.linkedGroupRadioButton_Grid.TabIndex = 2;
            this.linkedGroupRadioButton_Grid.TabStop = false;
            this.linkedGroupRadioButton_Grid.Text = "Grid";
            this.linkedGroupRadioButton_Grid.Translate = true;
            // 
            // button_InnerSources
            // 
            this.button_InnerSources.ImageIndex = 3;
            this.button_InnerSources.Location = new System.Drawing.Point(6, 87);
            this.button_InnerSources.Name = "button_InnerSources";
            this.button_InnerSources.Size = new System.Drawing.Size(129, 28);
            this.button_InnerSources.TabIndex = 1;
            this.button_InnerSources.Text = "Inner sources";
            this.button_InnerSources.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_InnerSources.UseVisualStyleBackColor = true;
            this.button_InnerSources.Click += new System.EventHandler(this.button_InnerSources_Click);
            // 
            // button_WUFIdata
            // 
            this.button_WUFIdata.Location = new System.Drawing.Point(668, 279);
            this.button_WUFIdata.Name = "button_WUFIdata";
            this.button_WUFIdata.Size = new System.Drawing.Size(135, 40);
            this.button_WUFIdata.TabIndex = 0;
            this.button_WUFIdata.Text = "WUFI-Materialdata";
            this.button_WUFIdata.UseVisualStyleBackColor = true;
            this.button_WUFIdata.Click += new System.EventHandler(this.button_WUFIdata_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 282);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(651, 149);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // linkedCheckBox_AcceptThicknessFromDB
            // 
            this.linkedCheckBox_AcceptThicknessFromDB.AutoSize = true;
            this.linkedCheckBox_AcceptThicknessFromDB.Location = new System.Drawing.Point(329, 32);
            this.linkedCheckBox_AcceptThicknessFromDB.Name = "linkedCheckBox_AcceptThicknessFromDB";
            this.linkedCheckBox_AcceptThicknessFromDB.Notify_Changes = true;
            this.linkedCheckBox_AcceptThicknessFromDB.Set_Text = false;
            this.linkedCheckBox_AcceptThicknessFromDB.Size = new System.Drawing.Size(198, 19);
            this.linkedCheckBox_AcceptThicknessFromDB.TabIndex = 10;
            this.linkedCheckBox_AcceptThicknessFromDB.Text = "Accept thickness from database";
            this.linkedCheckBox_AcceptThicknessFromDB.UseVisualStyleBackColor = true;
            // 
            // Form_Construction_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(812, 516);
            this.Controls.Add(this.linkedCheckBox_AcceptThicknessFromDB);
            this.Controls.Add(this.panel_WUFI);
            this.Controls.Add(this.button_WUFIdata);
            this.Controls.Add(this.panel_VentilationKind_);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_leftSide);
            this.Controls.Add(this.label_Thickness);
            this.Controls.Add(this.label_RValue);
            this.Controls.Add(this.button_DBMat);
            this.Controls.Add(this.linkedCheckBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.editTable_Layers);
            this.Name = "Form_Construction_Edit";
            this.Activated += new System.EventHandler(this.Form_Construction_Edit_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Construction_Edit_FormClosing);
            this.Load += new System.EventHandler(this.Form_Construction_Edit_Load);
            this.Controls.SetChildIndex(this.editTable_Layers, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.linkedCheckBox1, 0);
            this.Controls.SetChildIndex(this.button_DBMat, 0);
            this.Controls.SetChildIndex(this.label_RValue, 0);
            this.Controls.SetChildIndex(this.label_Thickness, 0);
            this.Controls.SetChildIndex(this.label_leftSide, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel_VentilationKind_, 0);
            this.Controls.SetChildIndex(this.button_WUFIdata, 0);
            this.Controls.SetChildIndex(this.panel_WUFI, 0);
            this.Controls.SetChildIndex(this.linkedCheckBox_AcceptThicknessFromDB, 0);
            this.panel1.ResumeLayout(false);
            this.panel_VentilationKind_.ResumeLayout(false);
            this.panel_VentilationKind_.PerformLayout();
            this.panel_WUFI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
