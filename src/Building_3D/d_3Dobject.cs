/*
 * Holds one 3D object of a building variant, with its persisted settings and monitor positions,
 * and links it to the project tree, its edit form, the calculation DLL and the result graphs. The
 * calculation path runs in a fixed order. CheckData_WUFIplus_ decides whether the object takes
 * part and gives it index_dll. sendDataToDLL passes geometry and monitors under that index.
 * GenerateCurves adds four result curves per monitor and records their range. endWUFIplusCalc
 * reads that range to build a temperature page. Tree position, IdentNr and pVar are state shared
 * by the display, data-transfer and graph-linking methods.
 */
using BranoRia;
using TallaNia;
using System;
using System.Windows.Forms;

namespace Building_3D
{
    public class d_3Dobject : C_Basic
    {
        /// <summary>
        /// Geometry and material/boundary blocks; it is built in the constructor and is refreshed
        /// against the global 3D material list after Assign and AfterLoad.
        /// </summary>
        public d_3DobjectBasic O3DBasic;
        public String_N Name = new String_N("", "Name", 40);
        public String_NV InitialTemperature = new String_NV("Initial temperature", UNITid.temperature, "12", 5, -50, 50);
        public String_NV InitialRH = new String_NV("Initial relative humidity", UNITid.nondimens, "0.5", 5, 0, 100);
        /// <summary>
        /// Extent in the third direction when Dim is 2; in sendDataToDLL it scales Quantity, and
        /// the check validates it only for 2D objects.
        /// </summary>
        public String_NV LengthTB2Dim_ = new String_NV("Length", UNITid.Length, 1.0, 6, 0.01, 9999.9);
        public String_NV LengthTB2DimVisual = new String_NV("Length (only visualisation)", UNITid.Length, 0.1, 6, 0.01, 9999.9);
        public Int_NV KindGrid_ = new Int_NV("Grid", 2, SC_ProgData.indexListGridKind, null);
        public Int_NV Dim = new Int_NV("Dimension", 3, SC_ProgData.indexListDimThermalBridge, null);
        public Int_NV Quantity = new Int_NV("Quantity", default(UNITid), 1, 1, 1000000);
        public Int_NV CalcThermalHygrothermal = new Int_NV("Calculation mode", 1, SC_ProgData.IndexList_CalcThermalHygrothermal, null);
        public Int_NV CalcMethod = new Int_NV("Calculation method", 1, SC_ProgData.indexListExplicitImplicitThermalBridge, null);

        public Bool_N ShowFineDivision = new Bool_N(false);
        public Bool_N ShowBoundaryCond3D = new Bool_N(true);
        public Bool_N SmoothGraphics = new Bool_N(false);
        public Bool_N SynchronizeSimView = new Bool_N(true);
        public Bool_N CalcOnlyThermalNU = new Bool_N("Only thermal calculation", true);
        public Int_N indexXtable = new Int_N(0);
        public Int_N indexYtable = new Int_N(0);
        public Int_N indexZtable = new Int_N(0);
        public Int_N indexAxis = new Int_N(0);
        public Int_N indexViewAxis = new Int_N(0);
        /// <summary>
        /// Stays -1 until the owning List_3Dobject assigns an ID through setIdentNrToObject; graph
        /// curves, pages and diagrams find this object by this value.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
 
        public d_TempratureScaleTo3DObjects TempratureScaleTo3DObjects = new d_TempratureScaleTo3DObjects();
        public List_MonitorPos3Dobject Monitors = new List_MonitorPos3Dobject();
        public d_3DObject_Results Results = new d_3DObject_Results();
        public d_ExportAVICalc ExportAVICalc = new d_ExportAVICalc();
        public LinkedTreeNode TN;
        public d_Variant pVar;

        /// <summary>
        /// Position of this object among the objects sent to the DLL; it remains -1 unless
        /// CheckData_WUFIplus_ passes all its checks.
        /// </summary>
        public int index_dll=-1;
        /// <summary>
        /// Range of this object's monitor curves in pVar.Graph.ListCurves. GenerateCurves sets it
        /// and endWUFIplusCalc reads it. -1 means no curves.
        /// </summary>
        public int IndexFirstCurveMonPos = -1;
        public int IndexLastCurveMonPos = -1;

        /// <summary>
        /// The tree node is created with this object attached, so tree selection can reach it; pVar
        /// is stored before O3DBasic is built because both use it.
        /// </summary>
        public d_3Dobject(d_Variant pVar)
        {
            TN = new LinkedTreeNode("", this, 42, 42);
            this.pVar = pVar;
            O3DBasic = new d_3DobjectBasic(false,pVar);
            SC_ProgData.setHintNrs(this);
        }

        /// <summary>
        /// Chooses which members take part in each load/copy/convert pass. Load and Copy use named
        /// tags. The other passes touch only the members they need.
        /// </summary>
        public override void getObjects(BranoRia.Num_GetObjects NumGetObjects)
        {
            if ((NumGetObjects == Num_GetObjects.Load) || (NumGetObjects == Num_GetObjects.Copy))
            {
                getObjects(Name, "Name",
                    IdentNr, "IdentNr", Quantity,"Quantity",Dim, "Dimension",
                    O3DBasic, "",
                    KindGrid_, "TypeGrid", 
                    InitialTemperature, "InitialTemperature", 
                    InitialRH, "InitialRH",
                    ShowFineDivision, "ShowFineDivision",
                    ShowBoundaryCond3D, "Show3D_BoundaryConditions", 
                    indexAxis, "LastDivision",
                    indexXtable, "LastXdivision",
                    indexYtable, "LastYdivision",
                    indexZtable, "LastZdivision",
                    TempratureScaleTo3DObjects, "TemperatureScale",
                    SmoothGraphics, "SmoothIsoSurface",
                    indexViewAxis,"LastViewAxis",
                    CalcThermalHygrothermal,"CalculationMode",
                    CalcMethod,"CalcMethod",
                    SynchronizeSimView, "SynchronizeViewDimension",
                    LengthTB2Dim_,"LengthObject2Dim",
                    LengthTB2DimVisual,"LengthObject2DimVisual",
                    Monitors,"MonitorPositions","MonitorPosition");
                // Results are included in a load/copy only when the global load flag is set, so a
                // plain copy leaves them out.
                if (SC_LS.coLoad) 
                    getObjects(Results,"Results");
            }
            else if (NumGetObjects == Num_GetObjects.AfterLoad)
            {                
                getObjects(Results);
            }
            else if (NumGetObjects == Num_GetObjects.DifferentsVariants)
            {
                getObjects(Monitors); 
            }
            else if (NumGetObjects == Num_GetObjects.ProjectGUS)
            {
                getObjects(CalcThermalHygrothermal,Dim, CalcMethod, InitialTemperature, InitialRH);
            }
            else if (NumGetObjects == Num_GetObjects.ConvertArchives)
            {
                // Archive conversion forces calculation mode 1 and restricts its valid list to 1
                // before collecting it, so converted data can only hold that mode.
                CalcThermalHygrothermal.Val = 1;
                CalcThermalHygrothermal.Change_ValidListNumbers(1);
                getObjects(Dim, CalcThermalHygrothermal);
                getObjects(InitialTemperature);
            }
            else 
                getObjects(Name, O3DBasic, 
                    KindGrid_, ShowFineDivision,InitialTemperature,ShowBoundaryCond3D,Monitors,
                    indexXtable, indexYtable, indexZtable, indexAxis, TempratureScaleTo3DObjects,
                    SmoothGraphics, Results,IdentNr,Dim,indexViewAxis, SynchronizeSimView, Quantity, 
                    LengthTB2Dim_, LengthTB2DimVisual, CalcOnlyThermalNU, InitialRH,
                    CalcThermalHygrothermal, CalcMethod); 
        }

        /// <summary>
        /// After the base assignment, the geometry is re-linked to the global 3D material list, so
        /// materials resolve against the current project.
        /// </summary>
        public override void Assign(object oe, Num_GetObjects Assign_)
        {
            base.Assign(oe, Assign_);
            O3DBasic.AfterLoad(SC_ProgData.d.List3Dmaterial);
        }

        /// <summary>
        /// Numbering follows the tree position, e.g. index 1 gives "3D-Object 2". During a
        /// calculation it uses the consecutive number instead. The name is appended only when the
        /// flag is set and the name is non-empty, e.g. "3D-Object 2: Wall".
        /// </summary>
        public override string ToString()
        {
            int i = TN.Index + 1;
            if (SC_ProgData.isWUFIplusCalculating)
                i = TN.NrConsecutive;
            string s = SC_D.tr("3D-Object")+" " + i.ToString();
            if (SC_ProgData.coToStringWithName)
            {
                if (Name.s!="") s = s+ ": " + Name.s;
            }
            return s;
        }
        /// <summary>
        /// Same number as ToString but never with the name or the consecutive number.
        /// </summary>
        public string O_Nr()
        {
            return SC_D.tr("3D-Object") + " " + (TN.Index + 1).ToString();
        }

        /// <summary>
        /// Removing before adding moves the node to the end of tnp without duplicating it; the text
        /// is refreshed afterwards because the index can change.
        /// </summary>
        public void setTreeNode( TreeNode tnp)
        {
            tnp.Nodes.Remove(TN);
            tnp.Nodes.Add(TN);
            TN.Text = this.ToString();
        }

        /// <summary>
        /// The tree-node default runs for every mode, but only the Form mode goes on to open the
        /// form and select the building in the 3D view.
        /// </summary>
        public override void doDefault(Num_doDefault dodef)
        {
            SC_ProgData.doDefault_TreeNode(dodef, TN);
            if (dodef != Num_doDefault.Form) return;
            setForm();
            SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, pVar.Building);
        }

        /// <summary>
        /// Returns true every time, so every caller passes "thermal only" to the DLL and material
        /// checks.
        /// </summary>
        public bool CalcOnlyThermal()
        {
            return true;
        }

        /// <summary>
        /// Reuses the current form when it is a Form_3Dobject, no calculation is running and a new
        /// form is not forced; otherwise it opens a new form.
        /// </summary>
        public void setForm()
        {
            SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
            if ((SC_ProgData.ActForm is Form_3Dobject) && (!SC_ProgData.isWUFIplusCalculating) && SC_ProgData.coNotForceNewForm)
                ((Form_3Dobject)SC_ProgData.ActForm).setData(this);
            else
                SC_ProgData.setForm(new Form_3Dobject(true,false),this);
        }

        public void AfterLoad()
        {
			O3DBasic.AfterLoad(SC_ProgData.d.List3Dmaterial);
        }

        /// <summary>
        /// Re-attaches graph items to this object by IdentNr, e.g. after loading. Only items
        /// created by a 3D view with a matching ID get o = this, but every curve draw gets its
        /// graph set.
        /// </summary>
        public void SetObjectsToGraphics()
        {
            foreach (d_Curve cv in pVar.Graph.ListCurves)
            {
                if (cv.Identity.TypeObject.Val == Num_TypeObject.View3D)
                {
                    if (cv.Identity.Object_IdNr.Val == IdentNr.Val) cv.o = this;
                }
            }
            foreach (d_Page pg in pVar.Graph.ListPage)
            {
                if (pg.Type_ObjectCreated.Val == Num_TypeObject.View3D)
                {
                    if (pg.IdentNr_ObjectCreated.Val == IdentNr.Val) pg.o = this;
                }
                foreach (d_Diagram di in pg.ListDiagram)
                {
                    if (di.Type_ObjectCreated.Val == Num_TypeObject.View3D)
                    {
                        if (di.IdentNr_ObjectCreated.Val == IdentNr.Val) di.o = this;
                    }
                    foreach (d_CurveDraw cd in di.ListCurveDraw)
                    {
                        if (cd.Type_ObjectCreated.Val == Num_TypeObject.View3D)
                        {
                            if (cd.IdentNr_ObjectCreated.Val == IdentNr.Val) cd.o = this;
                        }
                        cd.graph = pVar.Graph;
                    }
                }
            }
        }


/************************************************************************************************************/
        public void CheckData_WUFIplus_()
        {
            // Runs only while no earlier check has failed. Each block's getMatBoundaryCond may set
            // isRelevantCalc through the ref argument, so the flag is reset first.
            if (SC_ProgData.OKcalc)
            {
                O3DBasic.isRelevantCalc = false;
                foreach (d_3DqauaderBasic qb in O3DBasic.List3DqauaderBasic)
                {
                    qb.getMatBoundaryCond(SC_ProgData.d.List3Dmaterial, pVar,true, ref O3DBasic.isRelevantCalc);
                }
                if (O3DBasic.isRelevantCalc)
                {
                    // A geometry error is reported with O3DBasic's own text instead of checking
                    // the initial temperature.
                    if (O3DBasic.ok.Val) SC_ProgData.CheckObject_Calc(InitialTemperature, this); else SC_ProgData.addErrorText(O3DBasic.erText.s, this);
                    if (SC_ProgData.OKcalc)
                    {
                        SC_ProgData.CheckObject_Calc(Quantity, pVar.Building.Objects3D);
                        if (Dim.Val == 2)
                        {
                            SC_ProgData.CheckObject_Calc(LengthTB2DimVisual, this);
                            SC_ProgData.CheckObject_Calc(LengthTB2Dim_, pVar.Building.Objects3D);
                        }
                        // A shared counter gives the objects that pass consecutive DLL indices,
                        // e.g. 0, 1, 2, in check order.
                        this.index_dll = SC_ProgData.ActIndex3Dobject;
                        SC_ProgData.ActIndex3Dobject++;
                    }
                    if (SC_ProgData.OKcalc)
                    {
                        // Builds error suffixes such as " (Monitor positions, row 3)." that name
                        // the failing monitor row, counting from 1.
                        string s = " ("+SC_D.tr("Monitor positions, row")+" ";
                        for (int i = 0; i < Monitors.Count; i++)
                        {
                            d_MonitorPos3Dobject mp = (d_MonitorPos3Dobject)Monitors[i];
                            if (Dim.Val == 2)
                            {
                                // 2D objects check only X and Y of each monitor, because the Z
                                // coordinate is replaced by 0.5 when sent to the DLL.
                                SC_ProgData.CheckObject_Calc(new object[] {mp.X,mp.Y},this,s + (i + 1).ToString() + ").", false);
                            }
                            else
                            {
                                SC_ProgData.CheckObject_Calc(new object[] { mp.X,mp.Y,mp.Z}, this, s + (i + 1).ToString() + ").", false);
                            }
                        }
                    }
                    // Runs even when an earlier check failed, as long as the object is relevant.
                    O3DBasic.set_AreaToZones();
                    string s1 = SC_D.tr("Boundary conditions") + ", ";
                    string s2 = SC_D.tr("Materials") + ", ";
                    foreach (d_3DqauaderBasic qb in O3DBasic.List3DqauaderBasic)
                    {
                        switch (qb.kind.Val)
                        {
                            // Material blocks with a negative kind are set to kind 1; only kind-1
                            // materials are checked further, each with a "Materials, <name>"
                            // context.
                            case 1: //Material
                                if (qb.o != null)
                                {
                                    d_3Dmaterial m3 = qb.dm3D;
                                    if (m3.Material.KindMat.Val < 0) m3.Material.KindMat.Val = 1;
                                    if (m3.Material.KindMat.Val == 1)
                                    {
                                        m3.CheckData_WUFIplus(CalcOnlyThermal(), this,s2+ m3.Material.Name.s);
                                    }
                                }
                                break;
                            case 2: //Zone
                                if (qb.o != null)
                                {
                                    d_Zone z = (d_Zone)qb.o;
                                    z.BoundaryConditionTo3DObjects.CheckData_WUFIplus(this, s1 + z + ", ");
                                }
                                break;
                            // The climate case uses the variant's climate directly and does not
                            // look at qb.o. Block kinds not listed here are skipped.
                            case 4: //Climate
                                pVar.Climate.BoundaryConditionTo3DObjects.CheckData_WUFIplus(this, s1 + pVar.Climate + ", ");
                                break;
                            case 5: //ClimateOptional
                                if (qb.o != null)
                                {
                                    d_Climate_Optional co = (d_Climate_Optional)qb.o;
                                    co.BoundaryConditionTo3DObjects.CheckData_WUFIplus(this, s1 + co + ", ");
                                }
                                break;
                            case 6:
                                if (qb.o != null)
                                {
                                    d_BoundaryConditionTo3DObjects b = (d_BoundaryConditionTo3DObjects)qb.o;
                                    b.CheckData_WUFIplus(this, s1 + b.Name.s + ", ");
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for objects that the check marked as not relevant. CheckData_WUFIplus_ must
        /// run first, so that index_dll is set.
        /// </summary>
        public void sendDataToDLL()
        {
            if (O3DBasic.isRelevantCalc)
            {
                double d0 = 1;
                double ii;
                bool b = (Dim.Val == 3);
                // Calculation method, mode and display choice are all forced to 1, and their valid
                // lists are restricted to 1, before the data is sent.
                this.CalcMethod.Val = 1;
                this.TempratureScaleTo3DObjects.DisplaySelect.Change_ValidListNumbers(1);
                this.CalcThermalHygrothermal.Change_ValidListNumbers(1);
                this.CalcThermalHygrothermal.Val = 1;
                TempratureScaleTo3DObjects.DisplaySelect.Val = 1;

                // For 2D objects the quantity is multiplied by the length, e.g. Quantity 3 with
                // length 2.5 is sent as 7.5; 3D objects send Quantity times 1.
                if (Dim.Val == 2) d0 = this.LengthTB2Dim_.Val;
                O3DBasic.sendDataToDLL(IdentNr.Val, TN.Index + 1, index_dll, Quantity.Val * d0, Dim.Val,
                    KindGrid_.Val, InitialTemperature.Val, InitialRH.Val, CalcOnlyThermal(),CalcMethod.Val);
                // The monitor count is sent first; each monitor then follows under its list
                // position i.
                SC_WUFIplus.set3DObjectMonitors_dll(SC_WUFIplus.idVar, index_dll, Monitors.Count);
                for (int i = 0; i < Monitors.Count; i++)
                {
                    d_MonitorPos3Dobject mp = (d_MonitorPos3Dobject)Monitors[i];
                    // 3D objects send the monitor's Z; 2D objects send 0.5 in its place.
                    if (b)
                        ii = mp.Z.Val;
                    else ii = 0.5;
                    SC_WUFIplus.set3DObjectMonitor_dll(SC_WUFIplus.idVar, index_dll, i, mp.X.Val, mp.Y.Val, ii);
                }
             }
        }
        /// <summary>
        /// Sends the object with quantity 1 and the stored calculation mode, without the relevance
        /// check, forced values or monitors.
        /// </summary>
        public void sendDataToDLLNoCalculation()
        {
            O3DBasic.sendDataToDLL(IdentNr.Val, TN.Index + 1, index_dll, 1.0, Dim.Val,
                    KindGrid_.Val, InitialTemperature.Val,InitialRH.Val, CalcOnlyThermal(),CalcThermalHygrothermal.Val);
        }

        /// <summary>
        /// Both indices are reset first, so an object that is not relevant keeps -1/-1 and
        /// endWUFIplusCalc skips it.
        /// </summary>
        public void GenerateCurves()
        {
            IndexFirstCurveMonPos = -1;
            IndexLastCurveMonPos = -1;

            if (O3DBasic.isRelevantCalc)
            {
                // Curves are appended, so the first new curve sits at the list's current count.
                IndexFirstCurveMonPos = pVar.Graph.ListCurves.Count;
                string sMP = SC_D.tr("Monitor position");
                string t = ", " + SC_D.tr("heat flux") + " ";
                for (int j = 0, i = 0; i < Monitors.Count; i++)
                {
                    j++;
                    d_MonitorPos3Dobject mp = (d_MonitorPos3Dobject)Monitors[i];
                    // Each monitor gets four consecutive curves: temperature, then heat flux X, Y
                    // and Z. The numbering j starts at 1.
                    pVar.Graph.NewCurve_(Num_TypeObject.View3D, UNITid.temperature, sMP + " " + j.ToString() + ", " + SC_D.tr("temperature"), 650, false, index_dll, i, 0.0, this.IdentNr.Val, i);
                    pVar.Graph.NewCurve_(Num_TypeObject.View3D, UNITid.heatflux, sMP + " " + j.ToString() + t + "X", 651, false, index_dll, i, 0.0, this.IdentNr.Val, i);
                    pVar.Graph.NewCurve_(Num_TypeObject.View3D, UNITid.heatflux, sMP + " " + j.ToString() + t + "Y", 652, false, index_dll, i, 0.0, this.IdentNr.Val, i);
                    pVar.Graph.NewCurve_(Num_TypeObject.View3D, UNITid.heatflux, sMP + " " + j.ToString() + t + "Z", 653, false, index_dll, i, 0.0, this.IdentNr.Val, i);
                }
                // Example: 2 monitors appended after 10 existing curves give First 10 and Last 17.
                // With no monitors Last is First - 1.
                IndexLastCurveMonPos = pVar.Graph.ListCurves.Count - 1;
            }
        }
        public void endWUFIplusCalc(bool coNewResults)
        {
            if (coNewResults)
            {
                // Last > First holds whenever there is at least one monitor, since one monitor
                // already gives First + 3.
                if (IndexLastCurveMonPos > IndexFirstCurveMonPos)
                {
                    d_Graph gr = pVar.Graph;
                    string s00 = SC_D.tr("Temperature at monitor positions"); string sMP = SC_D.tr("Monitor position");
                    d_Page pg = gr.NewPage(s00, this.IdentNr.Val, 1, Num_TypeObject.View3D);
                    d_Diagram dg = gr.makeDiagram(s00, 0, UNITid.temperature, UNITid.time, "Temperature", Num_TypeObject.View3D, this.IdentNr.Val, -1);
                    pg.AddDiagram(dg);
                    // A step of 4 visits only the first curve of each group of four, which is the
                    // temperature curve, e.g. 10 and 14 for two monitors.
                    for (int j = 0, i = this.IndexFirstCurveMonPos; i <= this.IndexLastCurveMonPos; i += 4)
                    {
                        j++;
                        dg.AddCurvedraw(1, sMP + " " + j.ToString(), sMP + " " + j.ToString(), d_Graph.getColor(j), new int[] { -1, i });
                    }
                }
            }
        }
    }
    /// <summary>
    /// List of 3D objects; each object it creates is bound to the list's variant.
    /// </summary>
    public class List_3Dobject : C_BasicArrayList
    {
        public d_Variant pVar;
        public List_3Dobject(d_Variant pVar)
        {
             this.pVar = pVar;
        }
        public override object createObject() 
        {
            return new d_3Dobject(pVar);
        }
        public override int getIdentNrOfObject(object o)
        {
            return ((d_3Dobject)o).IdentNr.Val;
        }
        /// <summary>
        /// The list uses this to store the ID that graph items later look up in
        /// SetObjectsToGraphics.
        /// </summary>
        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_3Dobject)o).IdentNr.Val = IdentNr;
        }
    }
}
