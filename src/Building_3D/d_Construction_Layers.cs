/*
 * Holds the ordered construction layers of a component, along with a list of exchange 3D
 * materials, and turns them into results and report graphics. Calc_Thickness, Calc_ThermalCapacity
 * and Calc_R walk the layer list and write a value and a message into a C_Erg. Calc_R_Frame first
 * builds each layer's quaders through createList3DqauaderBasic_Frame and
 * SetMaterialsIntoQuaders_Frame, then averages an upper and a lower resistance bound over a common
 * y–z grid. SumThickness, maxY_Frame and maxZ_Frame are shared state:
 * createList3DqauaderBasic_Frame writes them, CreateOutputLayersGraphical also overwrites
 * SumThickness, and the frame and cross-section drawings read them, so those drawings need the
 * quader build to have run first. CreateOutPut picks either the oblique frame view or a flat layer
 * strip with source markers, then adds the layer table. coHomogeneLayers collects the exchange
 * materials that the two exchange-material outputs list and draw with matching numbers.
 */
using BranoRia;
using RS_Output;
using System.Drawing;
using System.Collections.Generic;
using System;


namespace Building_3D
   

{
    public class d_Construction_Layers   : C_Basic
    {
        /// <summary>
        /// Total thickness of the layers. createList3DqauaderBasic_Frame sets it to the plain sum
        /// of thicknesses (only up to the first layer whose subdivisions fail).
        /// CreateOutputLayersGraphical replaces it with the output of CalcLayerThicknessGraphics.
        /// The frame drawing uses it as the x extent, and the strip drawing uses it to scale source
        /// depths.
        /// </summary>
        public double SumThickness;
        
        /// <summary>
        /// Calc_R resets this to false on each call. It becomes true at an inner air layer whose
        /// VentilationOfVentilatedSpace is 3, and from then on that layer and all following ones
        /// are left out of the resistance sum.
        /// </summary>
        public Bool_N Rsi_equals_Rse = new Bool_N(false);  
        public List_ConstructionLayer ListConstructionLayer = new List_ConstructionLayer();

        public Int_N OrderLayers = new Int_N("Order layers", 2, SC_ProgData.indexList_OrderLayers);   // 1: from inside to outside; 2: from outside to inside

        /// <summary>
        /// Exchange materials that quaders reference through IdentNr_Object. A quader with a
        /// negative ident uses its layer's own material instead (see
        /// SetMaterialsIntoQuaders_Frame).
        /// </summary>
        public List_3Dmaterial List3Dmaterial = new List_3Dmaterial();

        public Int_NV KindGrid = new Int_NV("Grid", 2, SC_ProgData.indexListGridKind);  // 1: X-grid is set by the Y-left side of volumes; 2: X-grid is set automatically according the volume divisions.


        // PassiveHouse:
        public double maxY_Frame;
        /// <summary>
        /// Together with maxY_Frame, this holds the largest sum of horizontal and vertical
        /// subdivision distances over all layers. createList3DqauaderBasic_Frame computes them and
        /// raises values near zero to 1, so the scale factors that divide by them stay finite.
        /// </summary>
        public double maxZ_Frame;


        public d_Construction_Layers()
        {
            // Exchange material ident numbers start at 1. This keeps them apart from the negative
            // IdentNr_Object values that quaders use for the layer's own material.
            List3Dmaterial.SetMinUniqeIdentNr(1);
            SC_ProgData.setHintNrs(this); 
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // After an import or a new project, nothing is collected here.
            if ((NumGetObjects == Num_GetObjects.AfterRead_Import) || (NumGetObjects == Num_GetObjects.AfterRead_ProjectNew))
            {
                // Do nothing.
            }
            else
            {
                // For every other purpose, these five members are handed to the base getObjects in
                // this fixed order.
                getObjects(new object[] { Rsi_equals_Rse, ListConstructionLayer, KindGrid, OrderLayers, List3Dmaterial });
            }
        }

        public override void ReadFromDB()
        {
            // Only the layer list is read; the other members are not touched here.
            ListConstructionLayer.ReadFromDB();
        }


        /// <summary>
        /// Draws two ticks of length 0.3 at a layer boundary x. One starts 0.1 beyond the strip's
        /// top edge and the other 0.1 beyond its bottom edge, each pointing away from the strip.
        /// The strip drawing calls it at the left edge and after every layer.
        /// </summary>
        public void CreateOutputLayersGraphical_Lines(double x, double posTopLayers, double HeightLayers, C_OutputPredefined OutputPredefined)
        {
            OutputPredefined.NewLine(x, posTopLayers - 0.1, 0, -0.3);
            OutputPredefined.NewLine(x, posTopLayers + HeightLayers + 0.1, 0, 0.3);
        }


        /// <summary>
        /// Returns the label for the left edge (coLeft) or the right edge. With OrderLayers 1 the
        /// left edge is inside; with 2 the right edge is inside. Any other OrderLayers value gives
        /// "outside" for both edges.
        /// </summary>
        public string sLeftRightSide(bool coLeft)
        {
            string ret = "";
            if ((coLeft && OrderLayers.Val == 1) || ((!coLeft) && (OrderLayers.Val == 2)))
            {
                ret = SC_D.tr("inside");
            }
            else
            {
                ret = SC_D.tr("outside");
            }
            return ret;
        }


        /// <summary>
        /// Draws the layers as a horizontal strip of width WidthLayers. Each layer is a coloured
        /// rectangle with its number above and its thickness below, and inner sources are marked
        /// inside it. The inside/outside labels go at both ends and a thickness caption below.
        /// </summary>
        public void CreateOutputLayersGraphical(double posTopLayers, double WidthLayers, double HeightLayers, C_OutputPredefined OutputPredefined)
        {
            // Fills SumThickness. The returned flag coProblem is used only as one of the
            // conditions for drawing sources further down.
            bool coProblem = SC_ProgData.CalcLayerThicknessGraphics(ListConstructionLayer, 0, false, out SumThickness);
            
            double x = 0;
            CreateOutputLayersGraphical_Lines(x, posTopLayers, HeightLayers, OutputPredefined);
            for (int i = 0; i < ListConstructionLayer.Count; i++)
            {

                d_ConstructionLayer iLayer = (d_ConstructionLayer)ListConstructionLayer[i];
                // Each layer's drawn width is its share of the total width. For example, with
                // WidthLayers 5 and ProportionThickness 0.2 the rectangle is 1 wide, and x then
                // moves on by 1.
                double iWidthLayer = WidthLayers * iLayer.ProportionThickness;
                OutputPredefined.NewRectangle(x, posTopLayers, iWidthLayer, HeightLayers, iLayer.Material.ColorMat.Val, true);
                OutputPredefined.NewText(x, posTopLayers - 0.4, 0, (i + 1).ToString(), enumFont.Normal, iWidthLayer, 0.3, false, 1, 1);
                OutputPredefined.NewText(x, posTopLayers + HeightLayers + 0.1, 0, iLayer.Thickness, enumFont.Normal, iWidthLayer, 0.3, false, 1, 1);

                // sources:
                if ((((SC_ProgData.Scope_WUFIplus()) || (SC_ProgData.Scope_DIN4108_2())) && (iLayer.Thickness.OK)) && (coProblem))
                {
                    // xZoom maps a depth inside a layer to drawing width. With WidthLayers 5 and
                    // SumThickness 0.25 it is 20, so a source starting 0.05 deep sits 1 to the
                    // right of the layer's left edge.
                    double xZoom = WidthLayers / SumThickness;
                    double kHeight = HeightLayers / 3;

                    // Icon height, icon width and the thickness of the band that marks a spread
                    // area are all fixed fractions of the band height.
                    double hSource = 0.83 * kHeight;
                    double wSource = 0.75 * kHeight;
                    double deltaHeightArea = 0.25 * kHeight;
                    double ySource;
                    double xStart = 0;
                    double xEnd = 0;
                    bool coOut;
                    d_CL_Source iSource;
                    for (int iSo = 0; iSo < iLayer.Sources.List_Sources.Count; iSo++)
                    {
                        coOut = false;
                        iSource = (d_CL_Source)iLayer.Sources.List_Sources[iSo];
                        // A source of kind 3, or one spread over the whole layer, covers the
                        // layer's full drawn width.
                        if ((iSource.Kind.Val == 3) || (iSource.KindSpreadArea.Val == 3))  // 3: spread over whole layer
                        {
                            xStart = x;
                            xEnd = x + iWidthLayer;
                            coOut = true;
                        }
                        else
                        {
                            // Otherwise a source is drawn only if its StartDepth is valid and lies
                            // inside the layer. It starts as a point, and a spread of kind 2 is
                            // drawn only if its EndDepth is valid and does not exceed the
                            // thickness. If EndDepth lies before StartDepth, no band appears, but
                            // the icon still sits at the midpoint.
                            if ((iSource.StartDepth.OK) && (iSource.StartDepth.Val < iLayer.Thickness.Val))
                            {                               
                                xStart = x + iSource.StartDepth.Val * xZoom;
                                xEnd = xStart;
                                if (iSource.KindSpreadArea.Val == 2)  // 2: spred over a certain layer depth
                                {
                                    if ((iSource.EndDepth.OK) && (iSource.EndDepth.Val <= iLayer.Thickness.Val))
                                    {
                                        coOut = true;
                                        xEnd = x + iSource.EndDepth.Val * xZoom;
                                    }
                                }
                                else
                                {                              
                                    coOut = true;
                                }
                            }
                        }

                        if (coOut)
                        {
                            // Kind 1 and any kind other than 2 or 3 keep LightSalmon.
                            Color iColor = Color.LightSalmon;
                            if (iSource.Kind.Val == 2)
                            {
                                iColor = Color.CornflowerBlue;  // Storehouse
                            }
                            else                               
                            {
                                if (iSource.Kind.Val == 3)
                                {
                                    iColor = Color.Cyan;  // Surface
                                }    
                            }

                            ySource = posTopLayers + ((iSource.Kind.Val) * kHeight) - 0.5 * kHeight;

                            // The band is drawn only when the range has a width. The icon is
                            // always drawn, centred between xStart and xEnd. It is taken from the
                            // main window's image list at index Kind − 1, so kind 1 uses the first
                            // image.
                            if (xEnd > xStart)
                            {
                                OutputPredefined.NewRectangle(xStart, ySource - 0.5 * deltaHeightArea, xEnd - xStart, deltaHeightArea, iColor, true);
                            }                          
                            OutputPredefined.NewImage(0.5 * (xStart + xEnd) - 0.5 * wSource, ySource - 0.5 * hSource, 0, wSource, hSource, SC_ProgData.FormMainWindow.imageListSources.Images[iSource.Kind.Val - 1], null);                                                    
                        }
                    }
                }

                // Move x to the layer's right edge and draw its boundary ticks, which also serve
                // as the left ticks of the next layer.
                x += iWidthLayer;
                CreateOutputLayersGraphical_Lines(x, posTopLayers, HeightLayers, OutputPredefined);
            }
            // Caption with the thickness unit goes under the strip. The inside/outside labels go
            // above the left end and the right end; the right one uses its own alignment
            // arguments.
            OutputPredefined.NewText(0, posTopLayers + HeightLayers + 0.5, 0, SC_D.tr("Thickness") + " " + SC_D.sUnit(UNITid.Thickness, true), enumFont.Normal_Italic, WidthLayers, 0.5, false, 1, 1);
            OutputPredefined.NewText(0, posTopLayers - 0.8, 0, sLeftRightSide(true), enumFont.Normal, false);
            OutputPredefined.NewText(WidthLayers, posTopLayers - 0.8, 0, sLeftRightSide(false), enumFont.Normal, false, 2, 0);
        }


        /// <summary>
        /// Returns true only if no quader in any layer references an exchange material, that is,
        /// every IdentNr_Object is −1. When listIndexMat is not null, it also collects the
        /// List3Dmaterial index of each referenced material once, in order of first appearance.
        /// Negative indices from getIndex_3Dmaterial are not added but still make the result false.
        /// The scan covers all layers, so the list is complete.
        /// </summary>
        public bool coHomogeneLayers(List<int> listIndexMat)
        {
            bool coHomo = true;
            d_ConstructionLayer iLayer;
            int nr;
            for (int iL = 0; iL < ListConstructionLayer.Count; iL++)
            {
                iLayer = (d_ConstructionLayer)ListConstructionLayer[iL];
                
                foreach (d_3DqauaderBasic iQu in iLayer.List3DqauaderBasic) 
                {
                    if (iQu.IdentNr_Object.Val != -1)
                    {
                        nr = List3Dmaterial.getIndex_3Dmaterial(iQu.IdentNr_Object.Val);
                        if (listIndexMat != null)
                        {
                            if (!listIndexMat.Contains(nr) && (nr >= 0))
                            {
                                listIndexMat.Add(nr);
                            }
                        }
                        coHomo = false;                
                    }           
                }
            }
            return coHomo;
        }



        /// <summary>
        /// Draws the quaders in an oblique view. x runs through the thickness, z runs vertically,
        /// and depth y is shifted right and up by y·skew/√2. zoom fits the whole view into Width_cm
        /// − 0.25 by Height_cm − 0.25. This needs maxY_Frame, maxZ_Frame, SumThickness and the
        /// quaders with colours, all set by createList3DqauaderBasic_Frame and
        /// SetMaterialsIntoQuaders_Frame.
        /// </summary>
        public void CreateOutputLayersGraphical_Frame(double Width_cm, double Height_cm, C_OutputPredefined OutputPredefined)
        {
            double skew = 0.7;
            double sqrt2 = Math.Sqrt(2);

            double hMax_total = maxZ_Frame + maxY_Frame * skew / sqrt2;
            double wMax_total = SumThickness + maxY_Frame * skew / sqrt2;

            // Example: SumThickness 0.3, maxY 1, maxZ 1, Width 6.5 and Height 5. skew/√2 ≈ 0.495,
            // so wMax ≈ 0.795 and hMax ≈ 1.495. zoom = min(6.25/0.795 ≈ 7.86, 4.75/1.495 ≈ 3.18) ≈
            // 3.18, and the smaller ratio wins so both directions fit.
            double zoom = Math.Min((Width_cm - 0.25) / wMax_total, 
                                   (Height_cm - 0.25) / hMax_total);
            // Vertical offset that leaves room above the front faces for the depth shift of the
            // deepest quaders.
            double z0 = maxY_Frame * zoom * skew / sqrt2;

            
            // Right faces are drawn for quaders whose indexX equals this last layer index.
            int nrLast = ListConstructionLayer.Count - 1;
            d_ConstructionLayer iLayer;
            // One point array is reused; all four points are rewritten before each NewPolygon
            // call.
            PointF[] NewPol = new PointF[4];
            for (int iL = 0; iL < ListConstructionLayer.Count; iL++)
            {
                iLayer = (d_ConstructionLayer)ListConstructionLayer[iL];

                foreach (d_3DqauaderBasic iQuader in iLayer.List3DqauaderBasic)
                {
                    if (iQuader.indexY == 0)  // visible from the left
                    {                       
                        // Front face: the width is the layer thickness, not dx. The height is −dz,
                        // measured from the quader's z0 plus the offset z0.
                        OutputPredefined.NewRectangle(iQuader.x0 * zoom, iQuader.z0 * zoom + z0, iLayer.Thickness.Val * zoom, -iQuader.dz * zoom, iQuader.color, true);
                    }

                    if (iQuader.indexZ == 0)  // visible in the top
                    {
                        // Top face: a parallelogram whose front edge spans the layer thickness and
                        // whose back edge is shifted by dy·skew/√2. Its anchor uses only y0, not
                        // the quader's z0, so it sits at the top of the frame shifted by the
                        // quader's depth.
                        NewPol[0] = new PointF(0, 0);
                        NewPol[1] = new PointF((float)(iLayer.Thickness.Val * zoom), 0);
                        NewPol[2] = new PointF(NewPol[1].X + (float)(iQuader.dy * zoom * skew/sqrt2), (float)(-iQuader.dy * zoom * skew / sqrt2));
                        NewPol[3] = new PointF((float)(iQuader.dy * zoom * skew / sqrt2), NewPol[2].Y);
                        OutputPredefined.NewPolygon((iQuader.x0 + iQuader.y0 * skew / sqrt2) * zoom, z0 - iQuader.y0 * skew / sqrt2 * zoom, NewPol, enumPen.Thin_black, iQuader.color);
                    }

                    if (iQuader.indexX == nrLast)  // visible from the right
                    {
                        // Right face: starts at the quader's right edge x0 + dx with a vertical
                        // edge of height dz, then slants back by dy like the top face.
                        NewPol[0] = new PointF(0, 0);
                        NewPol[1] = new PointF(0, (float)(-iQuader.dz * zoom));
                        NewPol[2] = new PointF((float)(NewPol[1].X + iQuader.dy * zoom * skew / sqrt2), 
                                                (float)(NewPol[1].Y - iQuader.dy * zoom * skew / sqrt2));
                        NewPol[3] = new PointF(NewPol[2].X, (float)(NewPol[2].Y + iQuader.dz * zoom));
                        OutputPredefined.NewPolygon((iQuader.x0 + iQuader.dx + iQuader.y0 * skew / sqrt2) * zoom, z0 + (iQuader.z0 - iQuader.y0 * skew / sqrt2) * zoom, NewPol, enumPen.Thin_black, iQuader.color);

                    }
                }
            }
        }




        /// <summary>
        /// Draws either the frame view (PassiveHouse scope and tres OK) or the flat strip, followed
        /// by the layer table. With no layers it only closes the group. In the WUFIplus and
        /// DIN4108_2 scopes it then writes each source's data. In both branches the EndGroup calls
        /// close one more group than this method opens.
        /// </summary>
        public void CreateOutPut(C_Erg tres, double yTopRectangle, double heightRectTop, C_OutputPredefined OutputPredefined)
        {
            if (ListConstructionLayer.Count > 0)
            {
                if (SC_ProgData.Scope_PassiveHouse() && tres.OK)
                {
                    OutputPredefined.NewGroupInGroup(11.5, 0.125);
                    // The frame view reads maxY_Frame, maxZ_Frame, SumThickness and the quaders,
                    // so createList3DqauaderBasic_Frame must already have run.
                    CreateOutputLayersGraphical_Frame(0f + 6.5, heightRectTop, OutputPredefined);
                    OutputPredefined.EndGroup(heightRectTop - 0.15, 5.2, 0.1, 0);
                }
                else
                {
                    OutputPredefined.NewGroupInGroup(11.5, 0.05);
                    CreateOutputLayersGraphical(0.8, 5f, 1.5, OutputPredefined);
                    OutputPredefined.EndGroup(3.5, 5.2, 0, 0);
                }
                OutputPredefined.EndGroup(heightRectTop + 0.1, 17.1, 0, 0);

                // The column widths add up to 17.0, the same widths CreateOutPut_ExchangeMaterials
                // uses, so its rows line up under this table. Row heights 1.1 and 0.65 match
                // HeightTableLayers_.
                Output_SmallTable iTab = OutputPredefined.NewSmallTable("", ListConstructionLayer, Num_GetObjects.Output_Report_SituationTable, enumFont.Normal_Italic, 1.1, 0.65, false,
                    new string[] { SC_D.tr("Nr."), SC_D.tr("Material/Layer~(from outside to inside)"), "#r|~", 
                    "c~", "#l|~", SC_D.tr("Thickness") + "~", SC_D.tr("Color") },
                                           false, true,
                                           new UNITid[] { UNITid.None, UNITid.None, UNITid.Enum, UNITid.ShortEnum, UNITid.EnumLeft, UNITid.Thickness, UNITid.None },
                                           new double[] { 0.6, 8.1, 1.8, 1.8, 1.8, 1.8, 1.1 },
                                           new int[] { 1, 1, 1, 1, 1, 1, 1 },
                                           new int[] { 0, 0, 1, 1, 1, 1, 1 },
                                           new int[] { 0, 1, 2, 3, 4, 5, 6 },
                                           new int[] { -1 });
                iTab.dYTop = 0;
            }
            else
            {
                OutputPredefined.EndGroup(heightRectTop + 0.1, 17.1, 0, 0, false);
            }

            if ((SC_ProgData.Scope_WUFIplus()) || (SC_ProgData.Scope_DIN4108_2()))
            {
                // Set column for listing the files in all Construction_Layers->CL_sources->One_source
                SC_ProgData.d.FilesData.ListFiles.setIndexeToFileColumn();


                // Creates the dynamical list in SC_FUNC for WUFIplus if necessary:
                SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1, SC_ProgData.d.FilesData.ListFiles, false);



                d_ConstructionLayer iLayer;
                d_CL_Source iSource;
                string iString;
                for (int iL = 0; iL < ListConstructionLayer.Count; iL++)
                {
                    iLayer = (d_ConstructionLayer)ListConstructionLayer[iL];

                    for (int iS = 0; iS < iLayer.Sources.List_Sources.Count; iS++)
                    {
                        iSource = (d_CL_Source)iLayer.Sources.List_Sources[iS];
                        // The text has the form "Layer n, material name, kind source". It is
                        // flagged when the source does not apply to the current scope, but the
                        // source's data is still written.
                        iString = SC_D.ConnectedStrings(", ", new string[] { SC_D.tr("Layer") + " " + (iL + 1).ToString(), iLayer.Material.Name.s, iSource.Kind.ToString() + " " + SC_D.tr("source") });
                        if (!iSource.IsRelevantToScope_()) iString += " (" + SC_D.tr("not relevant for current scope") + ")";

                        iSource.CreateOutputData_WUFIplus(8.7, iString);
                    }
                }
            }


        }



        /// <summary>
        /// Appends one row per collected exchange material under the layer table. Numbering
        /// continues after the layers: with 3 layers, the first exchange material is 4. This is the
        /// same number CreateOutPut_ExchangeMaterials_Layers writes into the quaders. listIndexMat
        /// holds List3Dmaterial indices, as filled by coHomogeneLayers.
        /// </summary>
        public void CreateOutPut_ExchangeMaterials(double yStart,  List<int> listIndexMat, C_OutputPredefined OutputPredefined)
        {
            Output_SmallTable iTab = OutputPredefined.NewSmallTable("");
            iTab.dYTop = 0;

            iTab.AddRow(0.7, new object[] { SC_D.tr("Exchange materials") }, new double[] { 17.0 }, new int[] { 1 }, new int[] { 0 });
            int indexZaehl = 1 + ListConstructionLayer.Count;

            d_3Dmaterial iMat; 
            for (int i=0; i<listIndexMat.Count; i++)
            {
                iMat = (d_3Dmaterial)List3Dmaterial[listIndexMat[i]];

                // "---" fills the thickness column, which an exchange material does not have.
                iTab.AddRow(0.65, new object[] { indexZaehl.ToString(), iMat.Material.Name.s, iMat.Material.Density.ToString_("#0.##"), 
                                             iMat.Material.HeatCapacity.ToString_("#0.##"), iMat.Material.Lambda.ToString_("#0.####"), "---", iMat.Material.ColorMat.Val },
                            new double[] { 0.6, 8.1, 1.8, 1.8, 1.8, 1.8, 1.1 },
                            new int[] { 1, 0, 1, 1, 1, 1, 0 }, new int[] { 0 });
                indexZaehl++;
            }
        }

        /// <summary>
        /// Draws a y–z cross section of each layer that contains exchange materials. Up to iMax
        /// sections fit side by side in a group of width 17, and a new group starts when a row is
        /// full. Each cell is labelled with the same numbers as the tables, and dimension chains
        /// come from the layer's offsets.
        /// </summary>
        public void CreateOutPut_ExchangeMaterials_Layers(string AssemblyName, List<int> listIndexMat, C_OutputPredefined OutputPredefined)
        {
            bool coCreated;
            d_ConstructionLayer iLayer;
            
            double hMax = 8.5;
            double distRow = 1.0;

            double w, h, y0, xOut, zOut, xIn, ySource, zSource, zoom, zIn;
            double zoomDim;
            double dxStep = 1;
            int iMax;
            int iRowNow=0;
            int iVal = 0;
            List<double> lisDoub = new List<double>();
            List<string> lisString = new List<string>();
            string sTitle = SC_D.tr("Exchange material(s)") + ",  " + AssemblyName;
            // Gets the drawn width w, height h and scale zoom for a maxY_Frame × maxZ_Frame
            // section within 7.5 × 7.5.
            SC_D.CalcImageDimensionRectangle(hMax - dxStep, hMax - dxStep, maxY_Frame, maxZ_Frame, out w, out h, out zoom);
            w -= 0.15;
            // xOut is the horizontal pitch of one section cell, and zOut is the group height
            // including one step of margin above and one below.
            xOut = w + dxStep;                  // with distance to the next
            zOut = h + dxStep + dxStep;


            // Number of sections that fit in the width 17. For example, w 7.35 gives xOut 8.35 and
            // two sections per row.
            iMax = (int)(Math.Floor(17.0 / xOut));
            xIn = xOut - maxY_Frame * zoom;
            zIn = zOut - maxZ_Frame * zoom; 

            // Create group for the first row:
            OutputPredefined.NewGroup(0, 0, false);
            OutputPredefined.NewText(0.1, 0.25, sTitle);
            // Go through Layers:
            for (int iL = 0; iL < ListConstructionLayer.Count; iL++)
            {
                coCreated = false;
                iLayer = (d_ConstructionLayer)ListConstructionLayer[iL];
                foreach (d_3DqauaderBasic iQ in iLayer.List3DqauaderBasic)
                {
                    // A layer qualifies by the same test as coHomogeneLayers: at least one quader
                    // whose IdentNr_Object is not −1.
                    if (iQ.IdentNr_Object.Val != -1) coCreated = true;
                }

                if (coCreated)
                {
                    iRowNow++;

                    // When row is full, a new line will be created:
                    if (iRowNow > iMax)
                    {
                        OutputPredefined.NewRectangle(0, 0, 17, zOut);
                        OutputPredefined.EndGroup(zOut+0.1, 17.1);
                        iRowNow = 1;
                        OutputPredefined.NewGroup(0, 0, false);
                        OutputPredefined.NewText(0.1, 0.25, sTitle);
                    }

                    // Horizontal offset of this layer's cell within the row.
                    y0 = (iRowNow-1) * xOut;

                    OutputPredefined.NewText(y0 + xIn + 0.5* w, 0.55, SC_D.tr("Layer") + ": " + (iL+1).ToString(), 1, 0);


                    // Create cross sections:
                    foreach (d_3DqauaderBasic iQ in iLayer.List3DqauaderBasic)
                    {
                        // y is drawn horizontally and z vertically, with height −dz as in the
                        // frame's front faces.
                        OutputPredefined.NewRectangle(y0 + xIn + iQ.y0 * zoom, dxStep + iQ.z0 * zoom, iQ.dy * zoom, -iQ.dz * zoom, iQ.color, true);
                    }

                    // Labels with material ident numbers:
                    foreach (d_3DqauaderBasic iQ in iLayer.List3DqauaderBasic)  
                    {
                        // Quaders with the layer's own material get the layer number. Exchange
                        // materials get their position in listIndexMat plus 1 plus the layer
                        // count, matching CreateOutPut_ExchangeMaterials.
                        if (iQ.IdentNr_Object.Val < 0)
                        {
                            iVal = iL + 1;
                        }
                        else
                        {
                            d_3Dmaterial iMat;
                            for (int i = 0; i < listIndexMat.Count; i++)
                            {
                                iMat = (d_3Dmaterial)List3Dmaterial[listIndexMat[i]];
                                if (iMat.IdentNr.Val == iQ.IdentNr_Object.Val)
                                {
                                    iVal = i + 1 + ListConstructionLayer.Count;
                                }
                            }
                        }
                        // The label sits at the quader's centre: y0 + dy/2 horizontally and z0 −
                        // dz/2 vertically, in line with the −dz heights.
                        ySource = y0 + xIn + (iQ.y0 + 0.5 * iQ.dy) * zoom;
                        zSource = dxStep + (iQ.z0 - 0.5 * iQ.dz) * zoom;
                        OutputPredefined.NewText(ySource, zSource, iVal.ToString(), 1, 1);
                        OutputPredefined.NewFigure(1, ySource, zSource, 0.175);
                    }

                    // Horizontal Dimensions:                 
                    lisDoub.Clear();
                    lisString.Clear();
                    // The dimension chain is scaled so that maxY_Frame spans w, the width after
                    // the 0.15 cut, rather than using zoom. The same holds for the vertical chain
                    // with h.
                    zoomDim = w / maxY_Frame;
                    foreach (d_3Ddivision iO in iLayer.listYoffset)
                    {
                        lisDoub.Add(iO.distance.Val * zoomDim);
                        lisString.Add(iO.distance.s);
                    }
                    OutputPredefined.NewDimension(true, y0 + xIn, dxStep + h + 0.5, 0.07, lisDoub.ToArray(), lisString.ToArray());

                    // Vertical dimensions
                    lisDoub.Clear();
                    lisString.Clear();
                    zoomDim = h / maxZ_Frame;
                    foreach (d_3Ddivision iO in iLayer.listZoffset)
                    {
                        lisDoub.Add(iO.distance.Val * zoomDim);
                        lisString.Add(iO.distance.s);
                    }
                    OutputPredefined.NewDimension(false, y0 + xIn - 0.25, dxStep, 0.07, lisDoub.ToArray(), lisString.ToArray());
                }
            }
            // Frames and closes the last open group. If no layer qualified, that group holds only
            // the title.
            OutputPredefined.NewRectangle(0, 0, 17, zOut);
            OutputPredefined.EndGroup(zOut+0.1, 17.1);
        }




        /// <summary>
        /// Height of the layer table: 1.1 for the header plus 0.65 per layer, matching the row
        /// heights in CreateOutPut. Four layers give 3.7; no layers give 0.
        /// </summary>
        public double HeightTableLayers_()
        {
            double h = 0;
            if (ListConstructionLayer.Count > 0)
            {
                h += 1.1 + ListConstructionLayer.Count * 0.65;
            }
            return h;
        }


        /// <summary>
        /// Sums the layer thicknesses and stops at the first layer whose thickness is not valid,
        /// with a message naming that layer. Example: 0.02 + 0.2 + 0.015 gives 0.235. An empty
        /// list, or a total of 1e−5 or less, is reported as not OK. In the latter case the message
        /// is the empty one from the checks.
        /// </summary>
        public void Calc_Thickness(C_Erg cerg)
        {
            string iStr = "";
            bool coOK = true;

            double thick = 0;
            int nrLayers = 0;
            foreach (d_ConstructionLayer iLayer in ListConstructionLayer)
            {
                // After a failure, later layers are skipped, so nrLayers and iStr refer to the
                // failing layer.
                if (coOK)
                {
                    nrLayers++;
                    coOK = SC_D.isOK(SC_D.tr("Layer") + " " + nrLayers.ToString() + ": ", out iStr, iLayer.Thickness);
                    if (coOK) thick += iLayer.Thickness.Val;
                }
            }

            if (nrLayers == 0)
            {
                coOK = false;
                iStr = SC_D.tr("No layers defined.");
            }

            if (coOK) coOK = thick > 0.00001;
            cerg.setData_SI(coOK, thick, iStr, 3);
        }




        /// <summary>
        /// Heat capacity per area of the construction's inner (index 0) or outer (last index) side.
        /// Walking inward from that side, it sums density × heat capacity × thickness over a depth
        /// of d_m, capped at half of Thickness_m. An insulating layer (lambda &lt; 0.08, thicker
        /// than 5 mm) stops the walk only once more than 0.001 has been gathered, so an insulating
        /// layer on the surface is still counted.
        /// </summary>
        public void Calc_ThermalCapacity(bool coInner, double d_m, double Thickness_m, C_Erg cerg)
        {
            string iStr = "";
            double d = d_m;
            // ThickLayer first holds the cap of half the total thickness. Inside the loop it is
            // reused for the portion of each layer that is counted.
            double ThickLayer = Thickness_m / 2;
            double myThickness = 0;
            if (d > ThickLayer) d = ThickLayer;

            int nr;
            if (coInner)
                nr = 0;
            else
                nr = ListConstructionLayer.Count - 1;

            bool coWork = true;
            // With no layers the loop is skipped and the result is 0, not OK, with an empty
            // message.
            bool coOK = ListConstructionLayer.Count > 0;
            d_ConstructionLayer iLayer;
            while ((coWork) && (coOK))
            {
                iLayer = (d_ConstructionLayer)ListConstructionLayer[nr];
                coOK = SC_D.isOK(SC_D.tr("Layer") + " " + (nr + 1).ToString()+": ", out iStr, iLayer.Thickness, iLayer.Material.Density, iLayer.Material.HeatCapacity, iLayer.Material.Lambda);
                if (coOK)
                {
                    if ((iLayer.Material.Lambda.Val < 0.08) && (iLayer.Thickness.Val > 0.005))
                    {
                        if (myThickness > 0.001) coWork = false;
                    }

                    if (coWork)
                    {
                        if (iLayer.Thickness.Val <= d) ThickLayer = iLayer.Thickness.Val;
                        else ThickLayer = d;

                        // Example: d_m 0.1, Thickness_m 0.3 (cap 0.15), first layer 0.15 thick
                        // with density 2400 and heat capacity 1000. Only 0.1 is counted, giving
                        // 240000. d drops to 0, the walk stops, and 240 kJ/m²K is reported.
                        myThickness += iLayer.Material.Density.Val * iLayer.Material.HeatCapacity.Val * ThickLayer;
                        d -= ThickLayer;

                        coWork = (d > 0.000001);
                    }
                }

                if (coWork)
                {
                    // The walk goes from the side it started on into the layers: down from the
                    // last layer on the outer side, up from layer 0 on the inner.
                    if (!coInner)
                    {

                        nr--;
                        coWork = (nr >= 0);
                        
                    }
                    else
                    {

                        nr++;
                        coWork = (nr < ListConstructionLayer.Count);
                    }
                }
            }
            cerg.setData_SI(coOK, myThickness / 1000, iStr, 3);   //  kJ/m²K
        }



        /// <summary>
        /// Thermal resistance only of construction layers.  ordering must be from inside outside.
        /// </summary>
        public void Calc_R(C_Erg cerg, int heatDirection)
        {
            bool coOK = true;
            double ThermaResistance = 0;
            string iStr = "";
            int iLay = 0; // calculated layers

            // The flag is recomputed from the layers on every call.
            Rsi_equals_Rse.Val = false;
            ListConstructionLayer.SetLayersNumbers();

            for (int i = 0; i < ListConstructionLayer.Count; i++)
            {
                if (coOK)
                {
                    if (!(Rsi_equals_Rse.Val))
                    {
                        d_ConstructionLayer iLayer = (d_ConstructionLayer)ListConstructionLayer[i];

                        // Air layer rules. An air layer before any other layer fails. An air layer
                        // as the last layer fails. Otherwise, ventilation 3 sets Rsi_equals_Rse,
                        // and that layer and all later ones add nothing.
                        if (iLayer.isAirLayer())
                        {
                            if (iLay == 0)
                            {
                                coOK = false;
                                iStr = SC_D.tr("Air layer can not be first layer.");
                            }
                            else
                            {
                                if (i == ListConstructionLayer.Count - 1)
                                {
                                    coOK = false;
                                    iStr = SC_D.tr("Air layer can not be last layer.");
                                }
                                else
                                {
                                    if (iLayer.VentilationOfVentilatedSpace.Val == 3)
                                    {
                                        Rsi_equals_Rse.Val = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            iLay++;
                        }

                        if (coOK && !(Rsi_equals_Rse.Val))
                        {
                            // A failing CalcR sets coOK false. Its message is kept, and this layer
                            // and all later ones are not added.
                            coOK = iLayer.CalcR(heatDirection, out iStr);

                            // for images viz 11.3:
                            if ((iLayer.isAirLayer()) && (iLayer.VentilationOfVentilatedSpace.Val == 2))  // Really ventilated space => second R_Layer
                            {
                                double iRsec = 0;

                                // Calc all other resistances:
                                string iStrdum;
                                for (int iMissingOne = i + 1; iMissingOne < ListConstructionLayer.Count; iMissingOne++)
                                {
                                    d_ConstructionLayer iMissingLayer = (d_ConstructionLayer)ListConstructionLayer[iMissingOne];
                                    iMissingLayer.CalcR(heatDirection, out iStrdum);
                                    iRsec += iMissingLayer.R_Layer;
                                }

                                if (iRsec > 0.15) iLayer.R_Layer = 0.15;
                                     // R-max value ventilated layer is set according to prEN ISO 13370 0.15 m²K/W                          
                            }

                            if (coOK)
                            {
                                ThermaResistance += iLayer.R_Layer;
                            }
                        }
                    }
                }
            }

            // If only air layers, or none at all, were counted, the result is marked not OK
            // whatever was summed. Air layers alone have already failed as the first layer and
            // keep that message.
            if (iLay == 0 && coOK)
            {
                coOK = false;
                iStr = SC_D.tr("No relevant layers defined.");
            }

            cerg.setData_SI(coOK, ThermaResistance, iStr, 3);
        }

        /// <summary>
        /// Thermal resistance of layers with subdivided cells, as the mean of an upper and a lower
        /// bound in the manner of EN ISO 6946. The quaders are built first and their materials
        /// checked. Cell boundaries from all layers are merged into one y–z grid, and each cell
        /// gets thickness, area and lambda per layer. With no layers it returns with R 0 and OK_ as
        /// left by the quader build.
        /// </summary>
        public void Calc_R_Frame(double Rsi, double Rse, out bool OK_, out double ThermaResistance_EN6946, out string ertext)
        {
            OK_ = true;
            ThermaResistance_EN6946 = 0;
            ertext = "";

            // Prepare data:
            OK_ = createList3DqauaderBasic_Frame(out ertext); 
            SetMaterialsIntoQuaders_Frame(); 


            // Check Layers: 
            if (ListConstructionLayer.Count == 0) return;
            if (OK_)
            {
                foreach (d_ConstructionLayer iLay in ListConstructionLayer)
                {
                    foreach (d_3DqauaderBasic iQuad in iLay.List3DqauaderBasic)
                    {
                        // After the first quader without a material, or with an invalid lambda,
                        // the remaining quaders are skipped so the first message is kept.
                        if (OK_)
                        {
                            if (iQuad.o == null)
                            {
                                ertext = SC_D.tr("Material not defined");
                                OK_ = false;
                            }
                            else
                            {
                                d_Material iMat = (d_Material)iQuad.o;
                                OK_ = SC_D.isOK(SC_D.tr("Material")+ ": " + iMat.Name.s + ", ", out ertext, iMat.Lambda);
                            }
                        }
                    }
                }
            }


            // Setup .... xData, yData, dataMaterialProperties
            if (OK_)
            {
                double iDi;

                // Some definations:
                List<double> yDataDouble = new List<double>();
                List<double> zDataDouble = new List<double>();
                double[,,,] dataMaterialProperties; // first is layer, second is y, third z, 
                                                    // fourth is for layer thickness, volume and Lambda 
                double VolumeSum, yPos, zPos, zPosOld, yPosOld, LayerVolume, LayerLamGesOld, LayerLamOK;


                // Create separated lists 'xData' and 'yData' with all points from the geometric definions for the different layers:
                foreach (d_ConstructionLayer iLay in ListConstructionLayer)
                {
                    yPos = 0;
                    // Offsets are accumulated into absolute boundaries and rounded to 5 decimals
                    // so equal boundaries from different layers merge. Example: offsets 0.4, 0.6
                    // in one layer and 0.5, 0.5 in another give {0.4, 0.5, 1.0}.
                    foreach (d_3Ddivision iO in iLay.listYoffset)
                    {
                        yPos += iO.distance.Val;
                        iDi = Math.Round(yPos, 5);
                        if (!yDataDouble.Contains(iDi)) yDataDouble.Add(iDi);
                    }
                    zPos = 0;
                    foreach (d_3Ddivision iO in iLay.listZoffset)
                    {
                        zPos += iO.distance.Val;
                        iDi = Math.Round(zPos, 5);
                        if (!zDataDouble.Contains(iDi)) zDataDouble.Add(iDi);
                    }
                }


                // Create 'xData' and 'yData':
                yDataDouble.Sort();
                zDataDouble.Sort();


                // Create global array with properties 'dataMaterialProperties':     
                dataMaterialProperties = new double[ListConstructionLayer.Count, yDataDouble.Count, zDataDouble.Count, 3];
                // Total area of the grid, from its last y and z boundaries; each cell's area is
                // divided by it to get its share.
                VolumeSum = yDataDouble[yDataDouble.Count - 1] * zDataDouble[zDataDouble.Count - 1];

                d_ConstructionLayer iLayer;

                LayerLamGesOld = 0;
                for (int iL = 0; iL < ListConstructionLayer.Count; iL++)
                {
                    iLayer = (d_ConstructionLayer)ListConstructionLayer[iL];
                    iLayer.sRlayerEN6946 = "-";

                    zPosOld = 0;
                    for (int iZ = 0; iZ < zDataDouble.Count; iZ++)
                    {
                        yPosOld = 0;
                        for (int iY = 0; iY < yDataDouble.Count; iY++)
                        {
                            // A cell's area depends only on the grid, so it is the same for every
                            // layer; later loops read it from layer 0.
                            LayerVolume = (yDataDouble[iY] - yPosOld) * (zDataDouble[iZ] - zPosOld);

                            // Sets the properties into the quadrant:
                            dataMaterialProperties[iL, iY, iZ, 0] = iLayer.Thickness.Val;
                            dataMaterialProperties[iL, iY, iZ, 1] = LayerVolume;

                            // Set position for center for search:
                            yPos = yPosOld + 0.5 * (yDataDouble[iY] - yPosOld);
                            zPos = zPosOld + 0.5 * (zDataDouble[iZ] - zPosOld);

                            // Search for Lambda:
                            LayerLamOK = 0;
                            // A layer with fewer than two quaders uses its own lambda in every
                            // cell. Otherwise the lambda comes from the quader that strictly
                            // contains the cell centre, with z tested between z0 and z0 − dz. If
                            // no quader contains it, lambda stays 0.
                            if (iLayer.List3DqauaderBasic.Count < 2) LayerLamOK = iLayer.Material.Lambda.Val;
                            else
                            {
                                foreach (d_3DqauaderBasic iQuader in iLayer.List3DqauaderBasic)
                                {
                                    if ((yPos > iQuader.y0) && (yPos < iQuader.y0 + iQuader.dy) 
                                        && (zPos > iQuader.z0) && (zPos < iQuader.z0 - iQuader.dz))
                                    {
                                        LayerLamOK = ((d_Material)iQuader.o).Lambda.Val;
                                    }
                                }
                            }
                            dataMaterialProperties[iL, iY, iZ, 2] = LayerLamOK;

                            yPosOld = yDataDouble[iY];
                        }
                        zPosOld = zDataDouble[iZ];
                    }
                }


                double ThermaResistance1; 
                double ThermaResistance2 = Rsi + Rse; 

                double valueFloat1 = 0;
                double valueFloat2;
                double volumeRel = 1;



                // Upper bound: each cell is a series path through all layers plus Rsi + Rse, and
                // the paths are combined in parallel by area share. Example: two half-area cells
                // with R 2 and 4 give 0.5/2 + 0.5/4 = 0.375, so R1 ≈ 2.667.
                for (int iZ = 0; iZ < zDataDouble.Count; iZ++)
                {
                    for (int iY = 0; iY < yDataDouble.Count; iY++)
                    {
                        // Get all R in the quadrant:
                        valueFloat2 = Rsi + Rse;
                        volumeRel = dataMaterialProperties[0, iY, iZ, 1] / VolumeSum;
                        for (int iLayNow = 0; iLayNow < ListConstructionLayer.Count; iLayNow++)
                        {                                                        
                            // A cell lambda of 0 makes this term infinite, so the cell then adds
                            // nothing to the parallel sum.
                            valueFloat2 += dataMaterialProperties[iLayNow, iY, iZ, 0]             // Thickness
                                         / dataMaterialProperties[iLayNow, iY, iZ, 2];           // Lambda
                        }
                        if (valueFloat2 > 0.00000000000000000001) valueFloat1 += volumeRel / valueFloat2;
                    }
                }



                // If no cell contributed, valueFloat1 is 0 and R1 becomes infinite.
                ThermaResistance1 = 1 / valueFloat1;

                // Set R-Values into layers:
                for (int iLayNow = 0; iLayNow < ListConstructionLayer.Count; iLayNow++)
                {                                                        
                    LayerLamGesOld = 0;
                    for (int iZ = 0; iZ < zDataDouble.Count; iZ++)
                    {
                        for (int iY = 0; iY < yDataDouble.Count; iY++)
                        {
                            volumeRel = dataMaterialProperties[0, iY, iZ, 1] / VolumeSum;
                            LayerLamGesOld += volumeRel * dataMaterialProperties[iLayNow, iY, iZ, 2];
                        }
                    }

                    if (LayerLamGesOld > 0.00000000000000000001)
                    {
                        valueFloat2 = dataMaterialProperties[iLayNow, 0, 0, 0] / LayerLamGesOld;
                        ThermaResistance2 += valueFloat2;
                        valueFloat2 = SC_D.ConvertToIPifNecessary(valueFloat2, UNITid.ThermResistance);
                        iLayer = (d_ConstructionLayer)ListConstructionLayer[iLayNow];
                        // The per-layer value is stored for display, converted to IP units if
                        // needed. Layers with a mean lambda of 0 keep the "-" set earlier.
                        iLayer.sRlayerEN6946 = valueFloat2.ToString("#0.###");
                    }
                }

                ThermaResistance_EN6946 = (ThermaResistance1 + ThermaResistance2) / 2;
            }       
        }




        /// <summary>
        /// Hands the grid and each layer's xLeft and xRight to every source of that layer.
        /// </summary>
        public void setIndexesInSources(bool GridOK, double[] Grid_Xleft)
        {
            foreach (d_ConstructionLayer iLayer in ListConstructionLayer)
            {
                foreach (d_CL_Source iSource in iLayer.Sources.List_Sources)
                {
                    iSource.setIndexes(GridOK, Grid_Xleft, iLayer.xLeft, iLayer.xRight);
                }
            }
        }


        /// <summary>
        /// Starts as OK. The first layer whose material fails its WUFI check, or the first relevant
        /// source that fails, sets the message, and all checks after that are skipped. Sources are
        /// numbered counting only those relevant to the scope.
        /// </summary>
        public void CheckData_WUFI(C_OK cok)
        {
            cok.setData(true, "");
            bool coOK = true;
            int iNr = 0;
            string sErr;
            foreach (d_ConstructionLayer iLayer in ListConstructionLayer)
            {
                if (coOK)
                {
                    iNr++;
                    if (!iLayer.Material.wufiOK.OK)
                    {
                        coOK = false;
                        cok.setData(false, SC_D.tr("Layer") + " " + iNr.ToString() +": " + iLayer.Material.wufiOK.sError);                       
                    }
                    int iSo = 0;
                    foreach (d_CL_Source iSou in iLayer.Sources.List_Sources)
                    {
                        if (iSou.IsRelevantToScope_())
                        {
                            if (coOK)
                            {
                                iSo++;
                                coOK = iSou.CheckData_WUFI(iLayer.Thickness.Val, out sErr);
                                if (!coOK)
                                {
                                    cok.setData(false, SC_D.tr("Layer") + " " + iNr.ToString() + ", " + SC_D.tr("Source") + " " + iSo.ToString()  + ": " + sErr);
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Adds at most one warning per call, no matter how many sources do not apply to the
        /// current scope.
        /// </summary>
        public void CheckSources_Warning(d_Component dc)
        {
            bool coOK = true;
            foreach (d_ConstructionLayer iLayer in ListConstructionLayer)
            {
                foreach (d_CL_Source iSou in iLayer.Sources.List_Sources)
                {                   
                    if (!iSou.IsRelevantToScope_())
                    {
                        if (coOK)
                        {
                            SC_ProgData.addWarning(SC_D.tr("Inner source(s) not relevant for current scope will be ignored"), dc);
                            coOK = false;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Builds every layer's quaders for the frame calculation. It resets SumThickness and the
        /// two maxima and numbers the layers from 1. It checks the vertical, then the horizontal
        /// subdivisions, and stops at the first failing layer, so SumThickness may cover only part
        /// of the layers. Maxima are taken from subdivisions that are OK, and values near zero
        /// become 1.
        /// </summary>
        public bool createList3DqauaderBasic_Frame(out string ertext)
        {
            bool OK_ = true;
            ertext = "";

            // vars for the offsets:
            double yPos = 0;

            maxY_Frame = 0;
            maxZ_Frame = 0;
            d_ConstructionLayer iLayer;
            SumThickness = 0; 
         
            for (int i = 0; i < ListConstructionLayer.Count; i++)
            {
                if (OK_)
                {
                    iLayer = (d_ConstructionLayer)ListConstructionLayer[i];
                    SumThickness += iLayer.Thickness.Val;
                    iLayer.Nr_Layer = i + 1;

                    if (!iLayer.ListDivZ_.checkOK(false, null, out ertext))
                    {
                        if (OK_) ertext = SC_D.tr("Subdivision vertical") + ", " + ertext;
                        OK_ = false;
                    }
                    if (OK_)
                    {
                        if (!iLayer.ListDivY_.checkOK(false, null, out ertext))
                        {
                            if (OK_) ertext = SC_D.tr("Subdivision horizontal") + ", " + ertext;
                            OK_ = false;
                        }
                    }

                    if (iLayer.ListDivY_.OK)
                    {
                        if (iLayer.ListDivY_.sumDistance > maxY_Frame) maxY_Frame = iLayer.ListDivY_.sumDistance;
                    }
                    if (iLayer.ListDivZ_.OK)
                    {
                        if (iLayer.ListDivZ_.sumDistance > maxZ_Frame) maxZ_Frame = iLayer.ListDivZ_.sumDistance;
                    }
                }
            }

            if (maxY_Frame < 0.000001) maxY_Frame = 1;
            if (maxZ_Frame < 0.000001) maxZ_Frame = 1;




            if (OK_)
            {
                // Quaders are built only if every subdivision passed.
                for (int i = 0; i < ListConstructionLayer.Count; i++)
                {
                    iLayer = (d_ConstructionLayer)ListConstructionLayer[i];

                    // Quaders with origin at x=0 and y=0 plane at x=0 left, 
                    iLayer.createList3DqauaderBasic_Frame(yPos, maxY_Frame, maxZ_Frame, SumThickness);

                    // yPos carries the running thickness, so each layer's quaders start where the
                    // previous layer ends. Thicknesses 0.02 and 0.2 give starts 0 and 0.02.
                    yPos += iLayer.Thickness.Val;
                }
            }
            return OK_;
        }



        /// <summary>
        /// Gives each quader a colour and a material object. A negative IdentNr_Object takes the
        /// layer's own material; any other value is resolved through getMatBoundaryCond against
        /// List3Dmaterial. Calc_R_Frame reads the material's lambda from o afterwards.
        /// </summary>
        public void SetMaterialsIntoQuaders_Frame()
        {
            bool coError = true;
            d_ConstructionLayer iLayer;
            for (int iLay = 0; iLay < ListConstructionLayer.Count; iLay++)
            {
                iLayer = (d_ConstructionLayer)ListConstructionLayer[iLay];                

                foreach (d_3DqauaderBasic iQu in iLayer.List3DqauaderBasic)
                {
                    if (iQu.IdentNr_Object.Val < 0)
                    {
                        iQu.color = iLayer.Material.ColorMat.Val;
                        iQu.o = iLayer.Material;
                    }
                    else
                    {                    
                        iQu.getMatBoundaryCond(List3Dmaterial, null, false, ref coError); 
                    }
                }
            }
        }




        public override void BeforeAfter_LoadSave(bool before, bool coLoad)
        {
            // Only after loading or saving: the largest horizontal and vertical subdivision sums
            // over all layers are copied into every layer, so all layers share one display scale.
            if (!before)
            {
                // Gemeinsame Z und Yffsets ausrechnen für optische Anzeige:
                double ymax = 0;
                double zmax = 0;
                double sum;
                foreach (d_ConstructionLayer CL in ListConstructionLayer)
                {
                    sum = CL.ListDivY_.SumDist();
                    if (sum > ymax) ymax = sum;
                    sum = CL.ListDivZ_.SumDist();
                    if (sum > zmax) zmax = sum;
                }
                foreach (d_ConstructionLayer CL in ListConstructionLayer)
                {
                    CL.maxDimY = ymax;
                    CL.maxDimZ = zmax;                   
                }
            }
        }
    }
}
