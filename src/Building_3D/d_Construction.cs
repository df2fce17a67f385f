/*
 * Models one building assembly, either a stack of material layers or a frame construction,
 * selected by IsFrameConstr. setErgData derives its results: thickness, thermal resistance, the EN
 * ISO 6946 resistance and the WUFI check state. setErgData is skipped while SC_LS.coLoadingReading
 * is set, so ReadFromDB and ValidateData call it again once data is present. Layered assemblies
 * also feed initial moisture conditions, material-usage totals, the simulation DLL and printed
 * output; each of these reads ConstrLayers.ListConstructionLayer in list order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BranoRia;
using JALLELIO;
using TallaNia;
using RS_Output;


namespace Building_3D
{
     /// <summary>
     /// Most layered-only methods return without effect when IsFrameConstr is true, so a frame
     /// assembly keeps whatever results it last had.
     /// </summary>
     public class d_Construction : C_Basic
     {
          /// <summary>
          /// Created in the constructor before setErgData runs. ReadFromDB reads it only when
          /// IsFrameConstr is true.
          /// </summary>
          public d_Construction_Frame ConstrFrame;

          /// <summary>
          /// Starts at -1 until assigned. ToString prints it, and sendDataToDLL passes it to the
          /// DLL.
          /// </summary>
          public Int_N IdentNr = new Int_N(-1);
          public Int_N IDNr_DB = new Int_N(0);
          public String_N Name = new String_N(SC_D.tr("New"), "Name", 70);
          public Bool_N IsFrameConstr = new Bool_N("Frame construction", false);
          public d_Construction_Layers ConstrLayers = new d_Construction_Layers();
          /// <summary>
          /// Resistance from ConstrLayers.Calc_R, without surface resistances. It is the gate for
          /// computing ThermalResistance_EN6946.
          /// </summary>
          public C_Erg ThermalResistance_ = new C_Erg("Thermal resistance", UNITid.ThermResistance);
          /// <summary>
          /// Filled by Calc_R_Frame; getThermalRes returns it in Passive House scope.
          /// </summary>
          public C_Erg ThermalResistance_EN6946 = new C_Erg("Thermal resistance", UNITid.ThermResistance);
          public C_Erg ThermalCap10cm_i = new C_Erg("Thermal capacity 10 cm, inner side", UNITid.ThermCapArea);
          public C_Erg ThermalCap10cm_e = new C_Erg("Thermal capacity 10 cm, external side", UNITid.ThermCapArea);
          public C_Erg ThermalCap3cm_i = new C_Erg("Thermal capacity 3 cm, inner side", UNITid.ThermCapArea);
          public C_Erg ThermalCap3cm_e = new C_Erg("Thermal capacity 3 cm, external side", UNITid.ThermCapArea);
          public C_Erg Thickness_m = new C_Erg("Thickness", UNITid.Length);
          public Bool_N Rsi_equals_Rse = new Bool_N(false);
          public C_OK wufiOK = new C_OK();
          /// <summary>
          /// Holds boxed doubles added through Add_suRsiRse, which drops near-duplicates.
          /// CreateOutput sorts it in place and turns each entry into one U-value.
          /// </summary>
          public ArrayList list_suRsiRse = new ArrayList();


          /// <summary>
          /// sendDataToDLL does nothing while this is zero or negative.
          /// </summary>
          public int CountUsed = 0;

          /// <summary>
          /// Slot passed with every DLL call for this assembly, for layers, materials and sources
          /// alike.
          /// </summary>
          public int index_dll;

          /// <summary>
          /// The frame object exists before setErgData runs. The derived values are then computed
          /// at once unless a load is in progress.
          /// </summary>
          public d_Construction()
          {
               ConstrFrame = new d_Construction_Frame();
               setErgData();
               SC_ProgData.setHintNrs(this);
          }

          //-------------------------------------------------
          public void setInitialConditions(int Kind, bool AssignTypicalM, String_NV RH, List_Layer_InitialCondition ListExtern)
          {
               // Frame assemblies leave ListExtern untouched. Otherwise ListExtern is rebuilt with
               // one entry per layer, in layer order.
               if (IsFrameConstr.Val == false)
               {
                    d_Layer_InitialCondition IC, ICExtern;
                    d_ConstructionLayer Layer;
                    List_Layer_InitialCondition ListNew = new List_Layer_InitialCondition();
                    for (int i = 0; i < ConstrLayers.ListConstructionLayer.Count; i++)
                    {
                         Layer = (d_ConstructionLayer)ConstrLayers.ListConstructionLayer[i];
                         IC = new d_Layer_InitialCondition();
                         // Typical moisture overrides Kind. Kind 1 derives water content from the
                         // layer's sorption curve at RH and blanks it when RH or the lookup fails.
                         // Kind 2 copies the entry whose position equals the layer's IndexLayer.
                         // Any other Kind leaves a fresh default condition.
                         if (AssignTypicalM)
                              IC.WC.Assign(Layer.Material.TypicalMoisture);
                         else if (Kind == 1)
                         {
                              if (RH.isOK())
                              {
                                   double wc;
                                   if (Layer.Material.GetWaterContentFromSorption(RH.Val, out wc))
                                        IC.WC.setValue_SI(wc, "#0.##");
                                   else
                                        IC.WC.s = "";
                              }
                              else
                                   IC.WC.s = "";
                         }
                         else if (Kind == 2)
                         {
                              // The match relies on IndexLayer as set by set_IndexLayer. A layer
                              // whose index has no entry in ListExtern keeps the default
                              // condition.
                              for (int k = 0; k < ListExtern.Count; k++)
                              {
                                   if (k == Layer.IndexLayer.Val)
                                   {
                                        ICExtern = (d_Layer_InitialCondition)ListExtern[k];
                                        IC.WC.Assign(ICExtern.WC);
                                   }
                              }
                         }
                         ListNew.Add(IC);
                    }
                    // ListExtern is cleared only after the loop, because Kind 2 reads its old
                    // entries while ListNew is being built.
                    ListExtern.Clear();
                    foreach (d_Layer_InitialCondition D in ListNew)
                         ListExtern.Add(D);
               }
          }

          //-------------------------------------------------
          public void set_IndexLayer()
          {
               // Numbers layers 0, 1, 2 … by list position. setInitialConditions uses these
               // numbers to line up external initial conditions.
               for (int i = 0; i < ConstrLayers.ListConstructionLayer.Count; i++)
                    ((d_ConstructionLayer)ConstrLayers.ListConstructionLayer[i]).IndexLayer.Val = i;
          }

          //-------------------------------------------------
          public void sendDataToDLL()
          {
               // Only assemblies in use and not frame constructions are sent.
               if (CountUsed > 0)
               {
                    if (IsFrameConstr.Val == false)
                    {
                         // The first pass refreshes each material's functions, collects
                         // thicknesses in layer order, and counts scope-relevant sources. The DLL
                         // needs that count before any single source is sent.
                         int countSources = 0;
                         d_ConstructionLayer Layer;
                         double[] thicknesses = new double[ConstrLayers.ListConstructionLayer.Count];
                         for (int i = 0; i < ConstrLayers.ListConstructionLayer.Count; i++)
                         {
                              Layer = (d_ConstructionLayer)ConstrLayers.ListConstructionLayer[i];
                              Layer.Material.ActualizeFuncions();
                              thicknesses[i] = Layer.Thickness.Val;
                              Layer.Material.GenerateFunctions_();
                              foreach (d_CL_Source S in Layer.Sources.List_Sources)
                              {
                                   if (S.IsRelevantToScope_())
                                        countSources += 1;
                              }
                         }
                         // Layer geometry is registered first. Material data then follows, using
                         // the same layer position i as its index.
                         SC_WUFIplus.setConstructionLayers_dll(SC_WUFIplus.idVar, index_dll, IdentNr.Val, ConstrLayers.ListConstructionLayer.Count, ConstrLayers.KindGrid.Val, thicknesses);

                         for (int i = 0; i < ConstrLayers.ListConstructionLayer.Count; i++)
                         {
                              Layer = (d_ConstructionLayer)ConstrLayers.ListConstructionLayer[i];
                              Layer.Material.sendDataToDLL(0, 0, index_dll, i);
                         }

                         // The count and the later sends use the same IsRelevantToScope_ test, so
                         // indexSource runs from 0 to countSources-1.
                         if (countSources > 0)
                         {
                              d_CL_Source Source = null;
                              int indexSource = 0;
                              double posX = 0;
                              SC_WUFIplus.setConstructionSources_dll(SC_WUFIplus.idVar, index_dll, countSources);
                              for (int i = 0; i < ConstrLayers.ListConstructionLayer.Count; i++)
                              {
                                   Layer = (d_ConstructionLayer)ConstrLayers.ListConstructionLayer[i];
                                   for (int k = 0; k < Layer.Sources.List_Sources.Count; k++)
                                   {
                                        Source = (d_CL_Source)Layer.Sources.List_Sources[k];
                                        if (Source.IsRelevantToScope_())
                                        {
                                             // posX is the summed thickness of the preceding
                                             // layers, so it is where this layer starts. For
                                             // example, with layers of 0.10 m and 0.20 m, a source
                                             // in the second layer gets posX 0.10 and length 0.20.
                                             Source.sendDataToDLL(index_dll, indexSource, posX, Layer.Thickness.Val);
                                             indexSource += 1;
                                        }
                                   }
                                   // Advances after every layer, even one without sources, so
                                   // later positions stay true.
                                   posX += Layer.Thickness.Val;
                              }
                         }
                    }
               }
          }

          //-------------------------------------------------
          public static void CreateOutput_Materials(C_OutputPredefined OutputPredefined, ArrayList listMat)
          {
               // With an empty list no topic heading is produced at all.
               if (listMat.Count > 0)
               {
                    OutputPredefined.NewOutputTopic(SC_D.tr("Material data"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
                    d_Material Mat;
                    for (int i = 0; i < listMat.Count; i++)
                    {
                         Mat = (d_Material)listMat[i];
                         Mat.CreateOutput_WUFIplus(OutputPredefined);
                    }
               }
          }

          //-------------------------------------------------
          public void Retrieve_Mat(ArrayList listMat, d_Component dc)
          {
               // Merges this assembly's materials into listMat, one entry per distinct material by
               // IdenticalAs. If dc is given, it also totals volume and weight per material.
               bool coAdd = true;
               double volume = 0;
               double weight = 0;
               d_Material MatFound = null;
               foreach (d_ConstructionLayer Layer in ConstrLayers.ListConstructionLayer)
               {
                    if (dc != null)
                    {
                         if (Layer.Thickness.isOK())
                         {
                              // Volume is area times layer thickness, and weight is volume times
                              // density. For example, 10 m² × 0.2 m gives 2 m³, and at 1000 kg/m³
                              // that is 2000 kg. Neither variable is reset between layers.
                              volume = dc.Area * Layer.Thickness.Val;
                              if (Layer.Material.Density.isOK())
                                   weight = volume * Layer.Material.Density.Val;
                         }
                    }
                    coAdd = true;
                    // The loop goes through the whole list, so if several entries match, the last
                    // one receives the totals.
                    foreach (d_Material Mat in listMat)
                    {
                         if (Layer.Material.IdenticalAs(Mat))
                         {
                              MatFound = Mat;
                              coAdd = false;
                         }
                    }
                    // A newly added material starts its totals from this layer, overwriting any
                    // sums it already held. A material already in the list accumulates onto the
                    // matched entry instead.
                    if (coAdd)
                    {
                         if (dc != null)
                         {
                              Layer.Material.sumVolume_m3 = volume;
                              Layer.Material.sumWeight_kg = weight;
                         }
                         listMat.Add(Layer.Material);
                    }
                    else
                    {
                         if (dc != null)
                         {
                              MatFound.sumVolume_m3 += volume;
                              MatFound.sumWeight_kg += weight;
                         }
                    }
               }
          }

          /// <summary>
          /// Clone copies identity, name and layer data under explicit tag names. Client mode, and
          /// the database editor's compare (testCalculated: its snapshot holds no results, C_Erg
          /// has no Assign), leave out all calculated results. Every other mode also carries the
          /// results and check state.
          /// </summary>
          public override void getObjects(Num_GetObjects NumGetObjects)
          {
               if (NumGetObjects == Num_GetObjects.Clone || NumGetObjects == Num_GetObjects.CloneNew)
               {
                    base.getObjects(IdentNr, "IdentNr",
                                   IDNr_DB, "IDNr_DB",
                                   Name, "Name",
                                   ConstrLayers.OrderLayers, "Order_Layers",
                                   ConstrLayers.KindGrid, "Grid_Kind",
                                   ConstrLayers.List3Dmaterial, "ExchangeMaterials", "ExchangeMaterial",
                                   ConstrLayers.ListConstructionLayer, "Layers", "Layer");
               }
               else if (NumGetObjects == Num_GetObjects.Client || NumGetObjects == Num_GetObjects.testCalculated)  // für Scope_Passive
                    base.getObjects(IdentNr, IDNr_DB, Name,
                                   IsFrameConstr, ConstrLayers,
                                   ConstrFrame);
               else
                    base.getObjects(IdentNr, IDNr_DB, Name,
                                   IsFrameConstr, ConstrLayers,
                                   ConstrFrame,
                                   ThermalResistance_,
                                   ThermalCap10cm_i, ThermalCap10cm_e, ThermalCap3cm_i, ThermalCap3cm_e,
                                   Thickness_m, Rsi_equals_Rse, wufiOK, ThermalResistance_EN6946);
          }

          public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
          {
               // Objects and column names pair by position. The ID goes into the
               // "a.Construction_Nr" column and the stored resistance into the "RT_Value" column.
               oo = new object[] { IDNr_DB, Name, IsFrameConstr, ThermalResistance_ };
               FieldNames = new string[] { "a.Construction_Nr", "Name", "Frame_Construction", "RT_Value" };
          }

          public override string getSQLcommand_ReadDataFromDB(int Nr, out bool NextAvailable)
          {
               // A single query covers both the Construction and Construction_Language tables, so
               // no further read step follows.
               NextAvailable = false;
               return SC_ADO.getSQLcommand("Construction", "Construction_Language", "Construction_Nr", "Language_Nr", IDNr_DB.Val);
          }

          public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
          {
               switch (Nr)
               {
                    // Insertion runs in two steps. Step 1 writes the main row and sets
                    // NextAvailable, so step 2 writes the language-dependent name under the same
                    // Construction_Nr.
                    case 1:
                         sTable = "Construction";
                         Int_N DataSource_Nr = new Int_N(SC_ADO.DataSource_Nr);
                         oo = new object[] { IDNr_DB, ThermalResistance_, IsFrameConstr, DataSource_Nr };
                         FieldNames = new string[] { "Construction_Nr", "d RT_Value", "Frame_Construction", "DataSource_Nr" };
                         NextAvailable = true;
                         break;
                    // Step 2 ends the sequence. Any other step number falls back to the base
                    // class.
                    case 2:
                         sTable = "Construction_Language";
                         oo = new object[] { IDNr_DB, Name };
                         FieldNames = new string[] { "Construction_Nr", "Name" };
                         NextAvailable = false;
                         break;
                    default:
                         base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
                         break;
               }
          }

          public override void ReadFromDB()
          {
               // The base read fills the scalar fields first. IsFrameConstr and IDNr_DB must be
               // loaded before the branch and child reads below.
               base.ReadFromDB();

               // The current database number is placed in shared state before any child read runs.
               SC_DBActParams.IDNrDB = IDNr_DB.Val;
               if (IsFrameConstr.Val == true)
                    ConstrFrame.ReadFromDB();
               else
               {
                    ConstrLayers.ReadFromDB();
                    ConstrLayers.ListConstructionLayer.ReadFromDB_Frame(IDNr_DB.Val);
                    ConstrLayers.List3Dmaterial.ReadWriteToDB_(true, IDNr_DB.Val);
               }
               // Results are recomputed from the freshly loaded layers, unless a load is still
               // flagged as in progress.
               setErgData();
          }

          //----------------------------------------
          public void Calc_Thickness()
          {
               // Writes the summed layer thickness into Thickness_m.
               if (IsFrameConstr.Val == false) 
                    ConstrLayers.Calc_Thickness(Thickness_m);
          }

          //--------------------------------
          public void Calc_ThermalCapacity(bool coInner, double d_cm, BranoRia.C_Erg cerg)
          {
               if (IsFrameConstr.Val == false)        // bewusst hier
               {
                    // Without a valid thickness, the target result is set invalid and carries the
                    // thickness error text.
                    if (Thickness_m.OK)
                         ConstrLayers.Calc_ThermalCapacity(coInner, d_cm, Thickness_m.Value, cerg);
                    else
                         cerg.setData_SI(false, 0, Thickness_m.sError);
               }
          }

          //-------------------------------------------------
          public void Calc_R(int heatDirection)
          {
               // Reset first, so a frame construction always reports false.
               Rsi_equals_Rse.Val = false;
               if (IsFrameConstr.Val == false)        // bewusst hier
               {
                    ConstrLayers.Calc_R(this.ThermalResistance_, heatDirection);
                    Rsi_equals_Rse.Val = ConstrLayers.Rsi_equals_Rse.Val;
               }
          }

          //-------------------------------------------------
          public void Calc_R_Frame()
          {
               // The EN ISO 6946 value is computed only when the layered resistance is valid.
               // Otherwise it inherits that resistance's error text. The result is stored with the
               // trailing argument 3.
               if(ThermalResistance_.OK)
               {
                    bool thOK;
                    double thErg;
                    string sError;
                    ConstrLayers.Calc_R_Frame(0, 0, out thOK, out thErg, out sError);
                    ThermalResistance_EN6946.setData_SI(thOK, thErg, sError, 3);
               }
               else
               {
                    ThermalResistance_EN6946.setData_SI(false, 0, ThermalResistance_.sError);
               }
          }

          //-------------------------------------------------
          public void setErgData()   // ist in Objektliste --> wird angezeigt
          {
               // The order matters: CheckData_WUFI reads Thickness_m.OK, and Calc_R_Frame reads
               // ThermalResistance_.OK, so both must be computed before those calls.
               if (SC_LS.coLoadingReading == false)
               {
                    Calc_Thickness();
                    Calc_R(2);
                    Calc_R_Frame();
                    CheckData_WUFI();
               }
          }

     //-------------------------------------------------
          public bool Check_ErgData(out string ertext)
          {
               ertext = "";
               bool retval = false;
               // Errors are reported in a fixed order: thickness, then resistance. Only the first
               // failure's text is returned.
               if (Thickness_m.OK == false)
                    ertext = Thickness_m.sError;
               else if (ThermalResistance_.OK == false)
                    ertext = ThermalResistance_.sError;
               else
               {
                    // Only Passive House scope also requires a valid EN ISO 6946 resistance. Other
                    // scopes pass once thickness and resistance are valid.
                    if (SC_ProgData.Scope_PassiveHouse())
                    {
                         retval = ThermalResistance_EN6946.OK;
                         if (retval == false) ertext = ThermalResistance_EN6946.sError;
                    }
                    else
                         retval = true;
               }
               return retval;
          }
          //-------------------------------------------------
          public override bool ValidateData(Num_Validation NumValidation, out string ertext)
          {
               ertext = "";
               bool retval = true;
               // Recomputes before checking, so validation never uses stale results.
               setErgData();

               // Activate first checks the name against the Construction_Language table and then
               // the results. LinkGraphVar checks results only. Any other mode returns true with
               // empty text.
               if (NumValidation == Num_Validation.Activate)
               {
                    retval = SC_D.isValid_Name(ref ertext, Name, "Construction_Language", "Name", IDNr_DB.Val, "Construction_Nr", "Language_Nr");
                    if (retval)
                         retval = Check_ErgData(out ertext);
               }
               else if (NumValidation == Num_Validation.LinkGraphVar)
               {
                    retval = Check_ErgData(out ertext);
               }

               return retval;
          }
          //-------------------------------------------------
          public void CheckData_WUFI()
          {
               // Frame constructions leave wufiOK unchanged. A layered one with an invalid
               // thickness gets that thickness error instead of a layer check.
               if (IsFrameConstr.Val == false)
               {
                    if (Thickness_m.OK)
                    {
                         ConstrLayers.CheckData_WUFI(wufiOK);
                    }
                    else
                         wufiOK.setData(false, Thickness_m.sError);
               }
          }

          //-------------------------------------------------
          public C_Erg getThermalRes()
          {
               // WUFI plus and DIN 4108-2 scopes use the layered resistance, and Passive House
               // uses the EN ISO 6946 one. For any other scope the method returns null.
               C_Erg retval = null;
               if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                    retval = ThermalResistance_;
               else if (SC_ProgData.Scope_PassiveHouse())
                    retval = ThermalResistance_EN6946;
               return retval;
          }

          //---------------------------------
          public override string ToString()
          {
               // For example, IdentNr 5 named "Wall" gives "Assembly (Id.5): Wall" (with
               // "Assembly" translated). With an empty name the colon part is left out.
               string retval = SC_D.tr("Assembly") + " (Id." + IdentNr.Val.ToString() + ")";
               if (Name.s.Length > 0)
                    retval += ": " + Name.s;
               return retval;
          }
          
          
          public void Add_suRsiRse(double Val)
          {
               // A value within 0.00001 of an existing entry is treated as already present and not
               // added again.
               bool coAdd = true;
               foreach (double R in list_suRsiRse)
               {
                    if (Math.Abs(R - Val) < 0.00001)
                         coAdd = false;
               }
               if(coAdd) list_suRsiRse.Add(Val);
          }

          //-------------------------------------------------
          public void CreateOutput(C_OutputPredefined OutputPredefined, bool coName)
          {
               if (OutputPredefined == null)
                    OutputPredefined = SC_Output.OP;

               setErgData();
               // The box height is 3.8 by default, and 5.7 in Passive House scope. It falls back
               // to 3.8 when the chosen resistance is invalid, so the extra lines are not drawn.
               double constrHeight = 3.8;
               double actDocWidth = 1;
               bool coHomLayer;
               List<int> List = new List<int>();

               // coHomogeneLayers fills List; its count sizes the exchange-material block. WUFI
               // plus and DIN 4108-2 scopes then force homogeneous output no matter what it
               // returned.
               coHomLayer = this.ConstrLayers.coHomogeneLayers(List);

               if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                    coHomLayer = true;

               if (SC_ProgData.Scope_PassiveHouse())
               {
                    constrHeight = 5.7;
               }

               C_Erg th = getThermalRes();
               if (th.OK == false)
               {
                    constrHeight = 3.8;
               }

               double SkipY = 0.6;
               double PosY = 0.0;


               double hExchangeLayers_4 = 0;
               double hExchangeMaterials = 0;

               if (IsFrameConstr.Val)
                    hExchangeLayers_4 = 0;
               else
               {
                    hExchangeLayers_4 = this.ConstrLayers.HeightTableLayers_();
                    // An empty list means there is nothing to exchange, so the assembly is printed
                    // as homogeneous.
                    if (List.Count == 0)      // bei Passive muss es auch bei inhomogenen immer eine R-Berechnung geben .. ist bei Frame Problem
                         coHomLayer = true;
                    if (coHomLayer == false)
                    {
                         // 0.8 plus 0.65 per listed entry. For example, 2 entries give 0.8 + 1.3 =
                         // 2.1.
                         hExchangeMaterials = 0.8 + List.Count * 0.65;
                    }
               }
               if (coName)
                    OutputPredefined.NewText(0, 0, 0.4, ToString(), enumFont.Normal_Bold, true);

               actDocWidth = constrHeight + hExchangeLayers_4 + hExchangeMaterials;
              
               OutputPredefined.NewGroup(0, 0, true);
               //--------------------------
               if (IsFrameConstr.Val == false)
                    OutputPredefined.NewRectangle(0, PosY, 17, constrHeight);


               double StartPosY = PosY;


               // Text rows start 0.25 below the top and step by SkipY 0.6. The title is at 0.25,
               // the resistance at 0.85, the U-values at 1.45, and the thickness at 0.85 + 2.4 =
               // 3.25, which stays inside the 3.8 box.
               PosY += 0.25;
               if (coHomLayer)
               {
                    OutputPredefined.NewText(0.2, PosY, SC_D.tr("Homogenous layers"));
                    OutputPredefined.NewText(0.2, PosY + SkipY, th.Name_Value_Unit() + " (" + SC_D.tr("without Rsi, Rse") + ")").dYTop = 0;
               }
               else
               {
                    OutputPredefined.NewText(0.2, PosY, SC_D.tr("Inhomogenous layers"));
                    string OutStr = th.Name_() + ": " + th.sValue + " / " + this.ThermalResistance_.sValue + " " + th.Unit_(false) + " (" + SC_D.tr("EN ISO 6946 / homogenous layers") + ")";
                    OutputPredefined.NewText(0.2, PosY + SkipY, OutStr).dYTop = 0;
               }
               // Sorting puts the U-values in ascending order of surface resistance, so they print
               // in descending order.
               this.list_suRsiRse.Sort();
               string subOut = "";
               PosY += SkipY;
               if (th.OK)
               {
                    for (int i = 0; i < this.list_suRsiRse.Count; i++)
                    {
                         // U = 1 / (R + surface resistance sum). For example, R 3.0 with 0.17
                         // gives 1/3.17 ≈ 0.315 before any IP conversion. Sums at or below 1e-08
                         // are skipped to avoid division by zero.
                         double R = th.Value + (double)(this.list_suRsiRse[i]);
                         if (R > 1e-08)
                         {
                              R = 1.0 / R;
                              R = SC_D.ConvertToIPifNecessary(R, UNITid.HeatTranCoeffArea);
                              if (i > 0) subOut += " / ";
                              subOut += R.ToString("#0.###");
                         }
                    }
                    if (subOut != "")
                    {
                         OutputPredefined.NewText(0.2, PosY + SkipY, SC_D.tr("Heat transfer coefficient") + " (" + SC_D.tr("U-value") + "): " + subOut + " " + SC_D.sUnit(UNITid.HeatTranCoeffArea)).dYTop = 0;
                    }
               }
               OutputPredefined.NewText(0.2, PosY + 4 * SkipY, this.Thickness_m.Name_Value_Unit());


               if (IsFrameConstr.Val == false)
               {
                    // Layer drawing starts at the box's top, StartPosY. The two exchange-material
                    // blocks are added only for inhomogeneous output.
                    ConstrLayers.CreateOutPut(th, StartPosY, constrHeight, OutputPredefined);
                    if (coHomLayer == false)
                         ConstrLayers.CreateOutPut_ExchangeMaterials(hExchangeLayers_4, List, OutputPredefined);
                    if (coHomLayer == false)
                         ConstrLayers.CreateOutPut_ExchangeMaterials_Layers(ToString(), List, OutputPredefined);
               }
          }

     }
}
