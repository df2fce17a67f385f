/*
 * Holds a building model: its component and zone lists, 3D objects, the generator, dimensions
 * derived from the geometry, wind-profile settings, and air-flow and numerics settings. The
 * constructor builds the lists and tree nodes, and getObjects hands a mode-dependent set of
 * sub-objects to the inherited getObjects. After loading or assignment, AfterLoad or AfterAssigned
 * relinks points, polygons and components and then calls CalcAutomaticData to derive height and
 * facade widths. Before a calculation, Count_CountHeatedZonesAirFlowModel must run ahead of
 * CheckData_WUFIplus, which reads its count. sendDataToDLL then pushes constructions, window
 * types, zones, components and 3D objects in that order.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D {
    public class d_Building : C_Basic {
        public List_Component ListComponent;
        public List_Zones ListZones;

        /// <summary>
        /// After_Generated increments this on every generation and wraps back to 1 once it reaches
        /// Int32.MaxValue, so it never overflows.
        /// </summary>
        public Int_N CountGenerated = new Int_N(0);
        /// <summary>
        /// Both flags are written by After_Generated: HasBeenGenerated becomes true and
        /// HasBeenChangedSinceLastGeneration becomes false.
        /// </summary>
        public Bool_N HasBeenGenerated = new Bool_N(false);
        public Bool_N HasBeenChangedSinceLastGeneration = new Bool_N(false);

        public d_GenerateBuilding GenerateBuilding;

        public d_3Dobjects Objects3D;

        public d_Variant pVar;
        public d_OpenGL openGL;
        public TallaNia.LinkedTreeNode TN;
        public Universal_TreeNode Zones_Node;
        public Universal_TreeNode AttachedZones_Node;
        public Universal_TreeNode NotRelevant_Node;

        /// <summary>
        /// CheckData_WUFIplus resets this to false at its start and reads it at its end;
        /// BuildingHeight is checked only if it is true by then.
        /// </summary>
        public bool BuildingHeightNeeded;

        /// <summary>
        /// CalcAutomaticData clears this and then fills it with the highest zone point minus
        /// Z_Ground, but only when a ground surface exists and the result exceeds 0.01.
        /// </summary>
        public VariantData_NV BuildingHeight = new VariantData_NV(2, "Setting way",
            SC_ProgData.indexList_SettingNetvolumeArea,new int[] { 2, 6 }, "Building height", UNITid.Length,0.1,1.0e10,8);
        /// <summary>
        /// CalcAutomaticData derives this as the extent of the zone points along the facade axis
        /// after rotating them by the main facade azimuth.
        /// </summary>
        public VariantData_NV FacadeWidth_WestEast = new VariantData_NV(6, "Setting way",
            SC_ProgData.indexList_SettingNetvolumeArea,new int[] { 2, 6 }, "Facade width (west - east)", UNITid.Length,1.0E+0,1.0E+10,8);
        /// <summary>
        /// The extent of the zone points along the axis perpendicular to the one used for
        /// FacadeWidth_WestEast, derived in the same pass.
        /// </summary>
        public VariantData_NV FacadeWidth_NorthSouth = new VariantData_NV(6, "Setting way",
            SC_ProgData.indexList_SettingNetvolumeArea,new int[] { 2, 6 }, "Facade width (north - south)", UNITid.Length,1.0E+0,1.0E+10,8);

        /// <summary>
        /// The two user-defined wind values are copied, and checked for the calculation, only when
        /// Selection_BoundaryLayerThicknessExponent is 5; copying also includes them while loading.
        /// </summary>
        public String_NV WindBoundaryLayerThicknessUserDef = new String_NV("Wind boundary layer thickness", UNITid.Length, "", 6,0.0,600.0);
        public String_NV ExponentWindprofileUserDef = new String_NV("Exponent windprofile", UNITid.Dimensionless, "", 6, 0.1, 0.6);
        
        public Int_NV Selection_BoundaryLayerThicknessExponent = new Int_NV("Selection, category",3, SC_ProgData.indexList_BoundaryLayerThicknessExponent,null);

        public d_BuildingAirFlow BuildingAirFlow = new d_BuildingAirFlow();
        
        public d_BuildingNumerics BuildingNumerics = new d_BuildingNumerics();

        /// <summary>
        /// Set by Count_CountHeatedZonesAirFlowModel. CheckData_WUFIplus uses it to decide whether
        /// facade widths and wind data must be checked, so the count has to be computed first.
        /// </summary>
        public int CountHeatedZonesAirFlowModel;
        public int CountZonesLongwaveExchangeIntern;

        /// <summary>
        /// Area-weighted mean height of the visual ground components, set by Calc_ZGround_; it
        /// stays 0.0 while GroundSurfaceNotDefined is true.
        /// </summary>
        public double Z_Ground;
        public bool GroundSurfaceNotDefined = true;

        /// <summary>
        /// These are static, so every building shares the remembered tab position of its form;
        /// setForm passes tabIndex1 or tabIndex3 by scope.
        /// </summary>
        public static Int_N tabIndex1 = new Int_N(0);
        public static Int_N tabIndex2 = new Int_N(0);
        public static Int_N tabIndex3 = new Int_N(0);
        /// <summary>
        /// Creates the owned lists, the generator, the 3D objects and the tree nodes for the given
        /// variant, then links BuildingAirFlow back to this building.
        /// </summary>
        public d_Building(d_Variant pVar) {
            this.pVar = pVar;
            
            GenerateBuilding = new d_GenerateBuilding(pVar);
            
            ListComponent = new List_Component(pVar);
            // Identification numbers in both lists start at 1.
            ListComponent.SetMinUniqeIdentNr(1);
            ListZones = new List_Zones(pVar);
            ListZones.SetMinUniqeIdentNr(1);
            // While loading, no default zone is added, because the loaded data fills the zone
            // list.
            if (!SC_LS.coLoadingReading) ListZones.Add();  //new Building always with one zone
            Objects3D = new d_3Dobjects(pVar);
                        
            TN = new TallaNia.LinkedTreeNode(this.ToString(), this, 2, 2);
                                  
            Zones_Node = new Universal_TreeNode(1, pVar, null);
            AttachedZones_Node = new Universal_TreeNode(2, pVar, null);
            NotRelevant_Node = new Universal_TreeNode(3, pVar, null);

            // BuildingAirFlow receives its back reference here, after the field initializer has
            // created it.
            BuildingAirFlow.building = this;

            SC_ProgData.setHintNrs(this);

        }
        public override void getObjects(Num_GetObjects NumGetObjects) {
            // Both copy modes pass a tag name after each object, and for lists a collection name
            // and an element name as well.
            if ((NumGetObjects == Num_GetObjects.getCopy) || (NumGetObjects == Num_GetObjects.CopyInNewProject)) {                                
                getObjects(new object[] {
                    BuildingHeight, "BuildingHeight", FacadeWidth_WestEast,"FacadeWidth_WestEast", FacadeWidth_NorthSouth,"FacadeWidth_NorthSouth",
                    Selection_BoundaryLayerThicknessExponent, "ChoiceBoundaryLayerThickness",                    
                    BuildingNumerics,"Numerics",
                    BuildingAirFlow, "AirFlowModel"
                });
                // The user-defined wind values travel only with selection 5, or always while
                // loading.
                if ((Selection_BoundaryLayerThicknessExponent.Val == 5)||SC_LS.coLoad) {
                    getObjects(new object[] {
                        WindBoundaryLayerThicknessUserDef, "WindBoundaryLayerThicknessUserDef", ExponentWindprofileUserDef, "ExponentWindprofileUserDef"
                    });
                }
                getObjects(new object[] { ListComponent,"Components","Component", ListZones,"Zones","Zone", 
                    Objects3D.List3Dobject,"Objects3D","Object3D",
                    this.pVar.ListBoundaryConditionTo3DObjects, "BoundaryConditions", "BoundaryCondition" ,
                    GenerateBuilding, "BuildingGenerator",
                    CountGenerated, "CountGenerated",                    
                    HasBeenGenerated,"HasBeenGenerated",
                    HasBeenChangedSinceLastGeneration, "HasBeenChangedSinceLastGeneration"});
               
            }
            else if (NumGetObjects == Num_GetObjects.OnlyAirFlowModel) {
                // This mode carries only the geometry lists, the 3D objects and the air-flow
                // model.
                getObjects(new object[] { ListComponent, ListZones, Objects3D, BuildingAirFlow});
            }
            else {
                // Every other mode passes the full untagged set, including the wind values
                // regardless of the selection.
                getObjects(new object[] { ListComponent, ListZones, GenerateBuilding, CountGenerated, HasBeenGenerated, HasBeenChangedSinceLastGeneration, 
                    Objects3D,BuildingHeight, FacadeWidth_WestEast, FacadeWidth_NorthSouth,  WindBoundaryLayerThicknessUserDef, ExponentWindprofileUserDef,
                    Selection_BoundaryLayerThicknessExponent, BuildingAirFlow, BuildingNumerics});
            }
        }
        #region methods
        /// <summary>
        /// Removing before adding leaves TN exactly once under tnp, placed last, even if it was
        /// already attached there.
        /// </summary>
        public void setTreeNode(TreeNode tnp) {
            tnp.Nodes.Remove(TN);
            tnp.Nodes.Add(TN);
            setTreeNode(); //refreshes subnodes
        }
        /// <summary>
        /// Rebuilds the subnodes in a fixed order: zones, attached zones, 3D objects, not relevant.
        /// During a WUFIplus calculation only zones are shown, plus 3D objects when relevant ones
        /// exist.
        /// </summary>
        public void setTreeNode() {
            TN.Nodes.Clear();
            Zones_Node.setTreeNode(TN);
			if (!SC_ProgData.isWUFIplusCalculating) AttachedZones_Node.setTreeNode(TN);
			if (SC_ProgData.Scope_WUFIplus()) {
				bool ok = true;
				if (SC_ProgData.isWUFIplusCalculating) ok = pVar.Building.Objects3D.CountRelevantCalc3DObjects > 0;
				if (ok) Objects3D.setTreeNode(TN);
			}
            if (!SC_ProgData.isWUFIplusCalculating) NotRelevant_Node.setTreeNode(TN);
        }
        
        public override string ToString() {
            return SC_D.tr("Building");
        }

        /// <summary>
        /// Dispatches the requested default action. Actions not handled by a branch go to the
        /// generic tree-node handler.
        /// </summary>
        public override void doDefault(Num_doDefault dodef) {
            if (dodef == Num_doDefault.define) {
                setTreeNode();                              
                // Assigning SelectedNode requires TN to sit in a TreeView; otherwise TN.TreeView
                // is null and this throws.
                TN.TreeView.SelectedNode = TN;                    
                TN.ExpandAll();
                SC_ProgData.Data_Changed(GenerateBuilding, this);
                CalcAutomaticData();
            }
            else if (dodef == Num_doDefault.donew) {
                setTreeNode();
                TN.ExpandAll();
                // A new building assigns its zones to the HVAC data before the change is reported.
                pVar.HVAC.AssignZones(true);
                SC_ProgData.Data_Changed(this, this);
            }
            else if (dodef == Num_doDefault.UpdateNodes) NotRelevant_Node.doDefault(Num_doDefault.reload);
            else if (dodef == Num_doDefault.recalc) {
                // Recalculation refreshes every component label first, then recomputes the derived
                // dimensions.
                foreach (d_Component co in ListComponent)
                {
                    co.setTNtext();
                }
                CalcAutomaticData();
                SC_ProgData.Data_Changed(null, this);

            }
            else if (dodef == Num_doDefault.setTNtext) TN.Text = ToString();
            else if (dodef == Num_doDefault.UpdateTab) {
                // The dialog number chooses which tab indexes are set; during a calculation only
                // tab 0 is used.
                if (SC_ProgData.isWUFIplusCalculating) Form_BaseIntDialog.SetTabIndexe(0);
                else {
                    if (Form_BaseIntDialog.NrActDialog == 1) Form_BaseIntDialog.SetTabIndexe(0, 1, 2);
                    else if (Form_BaseIntDialog.NrActDialog == 2) {
                        if (BuildingNumerics.AirFlowCalculation.Val) Form_BaseIntDialog.SetTabIndexe(0, 1);
                        Form_BaseIntDialog.SetTabIndexe(0);
                    }
                    else if (Form_BaseIntDialog.NrActDialog == 3) Form_BaseIntDialog.SetTabIndexe(0);
                }
            }
            else {
                // The generic tree handling runs first; formShow then also opens the form and
                // reports this building as selected to the OpenGL form.
                SC_ProgData.doDefault_TreeNode(dodef, TN);
                switch (dodef) {
                    case Num_doDefault.formShow:
                        setForm();
                        SC_ProgData.formOGL.ObjectSelectedExtern(this, this);
                        break;
                    default:
                        break;

                }
            }
            
               
            
        }
        /// <summary>
        /// Builds tabs only when coNewForm returns true. The WUFIplus and DIN 4108-2 scopes get
        /// General and Numerics tabs on tabIndex1; other scopes get only General on tabIndex3.
        /// </summary>
        public void setForm() {
            if (SC_ProgData.coNewForm(this)) {
                if (SC_ProgData.Scope_WUFIplus()|| SC_ProgData.Scope_DIN4108_2()) {
                    SC_ProgData.setNewFormTabs(1, this, tabIndex1, new object[] {
                    "General", new Form_BuildingGeneral(),                    
                    "Numerics", new Form_Building_Numerics()});
                }
                else {
                    SC_ProgData.setNewFormTabs(3, this, tabIndex3, new object[] {"General", new Form_BuildingGeneral()});
                }
            }
        }
        /// <summary>
        /// Adds an error when the component list is empty; nothing else is checked here.
        /// </summary>
        public void CheckListComponent() {
            if (ListComponent.Count == 0) {
                SC_ProgData.addErrorText(SC_D.tr("No components defined."), this, new int[1]);
            }
        }
        public int getCountHeatedZones() {
            int Count = 0;
            foreach (d_Zone dz in ListZones) {
                if (dz.isHeatedZone()) Count++;
            }
            return Count;
        }
        /// <summary>
        /// Returns the IdentNr of the first heated zone in list order, or -1 if there is none. The
        /// loop runs to the end, but the IdNr &lt; 0 guard keeps the first match.
        /// </summary>
        public int getIdNrFirstHeatedZone() {
            int IdNr = -1;
            foreach (d_Zone dz in ListZones) {
                if (IdNr < 0) {
                    if (dz.isHeatedZone()) IdNr = dz.IdentNr.Val;

                }
            }
            return IdNr;
        }
        /// <summary>
        /// Reorders the zones stably: heated zones come first, and within each group the previous
        /// order is kept. For example, zones A(other), B(heated), C(heated) become B, C, A.
        /// </summary>
        public void setHeatedZonesFirst_in_ListZones() {
            var hzs = new ArrayList();
            var others = new ArrayList();
            foreach (d_Zone dz in ListZones) {
                if (dz.isHeatedZone()) {
                    hzs.Add(dz);
                }
                else {
                    others.Add(dz);
                }
            }
            // The unique-number setting is switched off while the same zone objects are re-added
            // and switched back on afterwards.
            ListZones.AllElements_UniqueIdentNr = false;
            ListZones.Clear();
            foreach (object o in hzs) ListZones.Add(o);
            foreach (object o in others) ListZones.Add(o);
            ListZones.AllElements_UniqueIdentNr = true;
            hzs.Clear();
            others.Clear();
        }
        /// <summary>
        /// Counts how many polygons in openGL.ListPolygon name each component as parent, then
        /// removes the visual components with a count of zero. openGL must be set before this is
        /// called.
        /// </summary>
        public void deleteUnusedComponents() {
            var list = new ArrayList();
            foreach (d_Component dc in ListComponent) dc.CountUsed = 0;
            foreach (d_Polygon dp in openGL.ListPolygon) {
                if (dp.ParentComponent != null) {
                    d_Component dc = dp.ParentComponent;
                    dc.CountUsed++;
                }
            }
            for (int i = 0; i < ListComponent.Count; i++) {
                d_Component dc = (d_Component)ListComponent[i];
                if (dc.Visual.Val && dc.CountUsed == 0) {
                    // The entry is nulled in place rather than removed, so the indexes stay valid
                    // during the loop; RemoveNullObjects compacts the list afterwards.
                    ListComponent[i] = null;
                    list.Add(dc);
                }
            }
            ListComponent.RemoveNullObjects();
            // Delete actions run only after the list is compacted, on the components collected in
            // list.
            foreach (d_Component dc in list) dc.doDefault(Num_doDefault.deleteWithoutConfirmation);
        }        
        /// <summary>
        /// coH marks components that have not yet been absorbed or visited. Each component in turn
        /// absorbs the polygons of every still-marked component with the same zone, target zone and
        /// Art and an inclination within 1.0. For example, with walls A at 90 and B at 90.5, A
        /// takes B's polygons.
        /// </summary>
        public void GroupComponensOfTheSameType() { //called after generation, with data of the equations
            foreach (d_Component dc in ListComponent) dc.coH = true;
            foreach (d_Component dc in ListComponent) {
                dc.coH = false;
                foreach (d_Component dcx in ListComponent) {
                    if (dcx.coH) {
                        if (dcx.IdentNrZone.Val == dc.IdentNrZone.Val && dcx.IdentNrZoneTo.Val == dc.IdentNrZoneTo.Val && dcx.Art.Val == dc.Art.Val
                            && Math.Abs(dcx.Inclination() - dc.Inclination()) < 1.0) {
                            foreach (d_ObjectNr dn in dcx.ListPolygonNr) dc.AddPolygon(dn.Polygon);
                            dcx.coH = false;
                        }
                    }
                }
            }
            // deleteUnusedComponents then removes the visual components that no polygon names as
            // parent any more.
            deleteUnusedComponents();
        }
        /// <summary>
        /// Every polygon is given drawKind 3; DrawOGL compares the first polygon's drawKind against
        /// 1.
        /// </summary>
        public void SetDrawKindOfPolygons() { //called after generation, with data of the equations
            foreach (d_Polygon dp in openGL.ListPolygon) dp.drawKind = 3;
        }
        /// <summary>
        /// The order matters: points are validated first, then each polygon is linked to the point
        /// and polygon lists, and triangulation runs only after all links are set. Components are
        /// refreshed before the 3D objects and the derived dimensions.
        /// </summary>
        public void AfterLoad() { //no drawing with OpenGL, otherwise crash during generation !!!
            foreach (d_Point dpx in openGL.ListPoint) dpx.Validate(false); ; //point must be first            
            foreach (d_Polygon dp in openGL.ListPolygon) {
                dp.setPoints(openGL.ListPoint);
                dp.setPolygons(openGL.ListPolygon);                
            }
            foreach (d_Polygon dp in openGL.ListPolygon) dp.BreakIntoTriangles_();
            foreach (d_Component dc in ListComponent) {
                dc.setPolygons(openGL.ListPolygon);
                dc.CalcArea();
                dc.getConstructionWindowType_(false);
                dc.setColors_();
                dc.SetUvalueName();
                dc.CalcActMeanGlassRevealDistance();                
            }
            Objects3D.AfterLoad();
            CalcAutomaticData();
            

            // Data saved before version 4 has the humidity unit codes 11, 33 and 36 replaced by 5
            // in both the minimum and the maximum setting.
            if (SC_LS.DataVersion < 4) {
                foreach (d_Zone dz in ListZones) {
                    if (dz.Conditions.Unit_MinRelHumidity.Val == 11 || dz.Conditions.Unit_MinRelHumidity.Val == 33 || dz.Conditions.Unit_MinRelHumidity.Val == 36) dz.Conditions.Unit_MinRelHumidity.Val = 5;
                    if (dz.Conditions.Unit_MaxRelHumidity.Val == 11 || dz.Conditions.Unit_MaxRelHumidity.Val == 33 || dz.Conditions.Unit_MaxRelHumidity.Val == 36) dz.Conditions.Unit_MaxRelHumidity.Val = 5;
                }
            }
        }        

        /// <summary>
        /// The first pass marks every polygon listed inside another polygon as inner. Each outer
        /// polygon then becomes its own parent, and its inner polygons get its IdentNr as parent.
        /// </summary>
        public void tesselateForShading() {
            foreach (d_Polygon dp in openGL.ListPolygon) dp.coIsInnerPolygon = false;

            foreach (d_Polygon dp in openGL.ListPolygon) {                
                dp.TrianglesShadingOtherPolygons.Clear();
                foreach (d_ObjectNr dn in dp.ListPolygonNrInside) {
                    if (dn.Polygon != null) {
                        dn.Polygon.coIsInnerPolygon = true;
                    }
                }
            }
            bool ok;
            foreach (d_Polygon dp in openGL.ListPolygon) {
                if (!dp.coIsInnerPolygon) {
                    dp.IdentNrParent = dp.IdentNr.Val;
                    ok = true;
                    foreach (d_ObjectNr dn in dp.ListPolygonNrInside) {
                        if (dn.Polygon != null) {
                            if (dn.Polygon.ParentComponent != null) {
                                // Any inner polygon whose component has Art 3 stops the outer
                                // polygon from being re-triangulated.
                                if (dn.Polygon.ParentComponent.Art.Val == 3) ok = false;
                            }
                            dn.Polygon.IdentNrParent = dp.IdentNr.Val;
                        }
                    }
                    if (ok) {
                        dp.BreakIntoTriangles_(true);
                    }
                    else {
                        // In that case the existing triangles are copied unchanged into the
                        // shading list; otherwise BreakIntoTriangles_(true) is used.
                        foreach (OGL_Vector vt in dp.Triangles) dp.TrianglesShadingOtherPolygons.Add(vt);
                    }
                }
            }

        }
        /// <summary>
        /// Follows the same relinking order as AfterLoad, but visualizes window overhangs instead
        /// of the construction, U-value and reveal steps. Icons are set last, after the dimensions
        /// are recalculated.
        /// </summary>
        public void AfterAssigned() { //no drawing with OpenGL, otherwise crash during generation !!!
            foreach (d_Point dpx in openGL.ListPoint) dpx.Validate(false); ; //point must be first            
            foreach (d_Polygon dp in openGL.ListPolygon) {
                dp.setPoints(openGL.ListPoint);
                dp.setPolygons(openGL.ListPolygon);
            }
            foreach (d_Polygon dp in openGL.ListPolygon) dp.BreakIntoTriangles_();
            foreach (d_Component dc in ListComponent) {
                dc.setPolygons(openGL.ListPolygon);
                dc.CalcArea();
                dc.VisualizeWindowOverhang();
                dc.setColors_();
            }
            Objects3D.AfterLoad();
            CalcAutomaticData();                                    
            foreach (d_Component dc in ListComponent) dc.setIconNr_();
        }
        public void After_Generated() {
            // Wraps back to 1 instead of overflowing past Int32.MaxValue.
            if (CountGenerated.Val < Int32.MaxValue) CountGenerated.Val++;
            else CountGenerated.Val = 1;            
            HasBeenGenerated.Val = true;
            HasBeenChangedSinceLastGeneration.Val = false;

            SC_ProgData.formOGL.OGL.AfterBuildingGenerationLoad(this);
            // External selection is blocked while define selects the building node, and restored
            // right after.
            SC_ProgData.formOGL.OGL.AcceptObjectSelectedExtern = false;
            doDefault(Num_doDefault.define);
            SC_ProgData.formOGL.OGL.AcceptObjectSelectedExtern = true;
            // Each zone is then defined; the component attachment list and the zone indexes are
            // rebuilt last.
            foreach (d_Zone dz in ListZones) dz.doDefault(Num_doDefault.define);
            SC_ProgData.setList_ComponentAttachement(this);
            SC_ProgData.d.setIndexes_(); //zone List and zone selctions            
        }
        /// <summary>
        /// Draws the overhangs of each visual component. ok is false when the component has no
        /// polygon or its first polygon has drawKind 1.
        /// </summary>
        public void DrawOGL() {
            foreach (d_Component co in pVar.Building.ListComponent) {
                if (co.Visual.Val) {
                    bool ok = false;
                    if (co.ListPolygonNr.Count > 0) ok = !(co.ListPolygonNr.Polygon(0).drawKind == 1);
                    foreach (d_PartOrientationAct pact in co.Results.ListPartOrientationAct) pact.OGLdrawOverhang.DrawOGL(ok);
                }
            }
        }
        /// <summary>
        /// Area-weighted mean of Z_middle over the visual ground components facing no zone on one
        /// side (IdentNr -1). For example, areas 10 at z 0 and 30 at z -1 give -30/40 = -0.75.
        /// </summary>
        public void Calc_ZGround_() {
            double SumArea = 0;
            double Sumzm = 0;
            foreach (d_Component dc in ListComponent) {
                if (dc.Visual.Val) {
                    if (dc.is_ToGround()) {
                        if (dc.IdentNrZone.Val == -1 || dc.IdentNrZoneTo.Val == -1) {
                            SumArea += dc.Area;
                            Sumzm += dc.Area * dc.Z_middle;
                        }
                    }
                }
            }
            GroundSurfaceNotDefined = true;
            // A total area of 0.01 or less counts as no ground surface: Z_Ground is set to 0.0 and
            // the flag stays true.
            if (SumArea > 0.01) {
                Z_Ground = Sumzm / SumArea;
                GroundSurfaceNotDefined = false;
            }
            else Z_Ground = 0.0;
        }
        /// <summary>
        /// Clears the derived values first, so they stay empty when they cannot be computed. Then
        /// it scans every point of every component at a zone, tracking the minimum and maximum of
        /// X, Y and Z and of two rotated coordinates.
        /// </summary>
        public void CalcAutomaticData() {
            BuildingHeight.setValue_SI(2, "");
            FacadeWidth_WestEast.setValue_SI(2, "");
            FacadeWidth_NorthSouth.setValue_SI(2, "");
            foreach (d_Zone dz in ListZones) {
                dz.FloorArea.setValue_SI(2, "");
                dz.HeightFloorAboveGround.setValue_SI(2, "");
            }
            double xm = 0; double xM = 0;
            double ym = 0; double yM = 0;
            double zm = 0; double zM = 0;
            double dmin = 0; double dmax = 0;
            double bmin = 0; double bmax = 0;
            bool hit = true;
            // Rotates the points by the main facade azimuth. For example, an azimuth of 180 gives
            // azi 0, so bi = X and di = Y; an azimuth of 90 gives bi = Y and di = -X.
            double azi = (180.0 - GenerateBuilding.AzimuthMainFacade_N.Val) * Math.PI / 180.0;
            double syin = Math.Sin(azi);
            double ca = Math.Cos(azi);
            Calc_ZGround_();            
            foreach (d_Component dc in ListComponent) {                
                if (dc.is_AtZone()) {
                    foreach (d_ObjectNr dn in dc.ListPolygonNr) {
                        foreach (d_ObjectNr dnP in dn.Polygon.ListPointNr) {
                            d_Point dp = dnP.Point;
                            double bi = dp.X.Val * ca + dp.Y.Val * syin;
                            double di = -dp.X.Val * syin + dp.Y.Val * ca;
                            // The first point seeds every minimum and maximum. If no point is
                            // found, all values stay 0 and the widths remain cleared.
                            if (hit) {
                                hit = false;
                                xm = dp.X.Val; xM = dp.X.Val;
                                ym = dp.Y.Val; yM = dp.Y.Val;
                                zm = dp.Z.Val; zM = dp.Z.Val;
                                dmin = di; dmax = di;
                                bmin = bi; bmax = bi;
                            }
                            else {
                                if (dp.X.Val < xm) xm = dp.X.Val;
                                if (dp.X.Val > xM) xM = dp.X.Val;
                                if (dp.Y.Val < ym) ym = dp.Y.Val;
                                if (dp.Y.Val > yM) yM = dp.Y.Val;
                                if (dp.Z.Val < zm) zm = dp.Z.Val;
                                if (dp.Z.Val > zM) zM = dp.Z.Val;
                                if (bmin > bi) bmin = bi;
                                if (bmax < bi) bmax = bi;
                                if (dmin > di) dmin = di;
                                if (dmax < di) dmax = di;
                            }
                        }
                    }
                }
            }
            // Uses the Z_Ground that Calc_ZGround_ computed above, so that call must come before
            // this line.
            double Height = zM - Z_Ground;
            if (!GroundSurfaceNotDefined) {
                if (Height > 0.01) {
                    BuildingHeight.setValue_SI(2, Height, "#0.##");
                }
            }
            // bmax and dmax are reused as the widths, and a width is written only when it is
            // positive.
            bmax -= bmin;
            dmax -= dmin;
            if (bmax > 0) FacadeWidth_WestEast.setValue_SI(2, bmax, "#0.##");
            if (dmax > 0) FacadeWidth_NorthSouth.setValue_SI(2, dmax, "#0.##");
            foreach (d_Zone dz in ListZones) {
                dz.CalcAutomaticdata(true);
            }
        }
        /// <summary>
        /// Counts the zones that use the air-flow model and are heated;
        /// CountZonesLongwaveExchangeIntern is only reset here.
        /// </summary>
        public void Count_CountHeatedZonesAirFlowModel() {
            CountHeatedZonesAirFlowModel = 0;
            CountZonesLongwaveExchangeIntern = 0;
            foreach (d_Zone dz in ListZones) {
                if (dz.UseAirFlowModel() && dz.isHeatedZone()) CountHeatedZonesAirFlowModel++;
            }
        }
        /// <summary>
        /// With PTtest set, the pressure difference is also checked; the facade widths and the
        /// air-flow data are checked every time.
        /// </summary>
        public void CheckAirFlowExtraCalc(bool PTtest) {
            if (PTtest) SC_ProgData.CheckObject_Calc(BuildingAirFlow.DeltaPressure_PT, this);
            SC_ProgData.CheckObject_Calc(new object[] {FacadeWidth_WestEast ,FacadeWidth_NorthSouth },this,new int[] {1,0 });
            if (Selection_BoundaryLayerThicknessExponent.Val == 5) {
                SC_ProgData.CheckObject_Calc(new object[] {WindBoundaryLayerThicknessUserDef ,ExponentWindprofileUserDef }, this, new int[] {1, 0});
            }
            BuildingAirFlow.CheckData_WUFIplus(this, new int[] { 1, 1 });
        }
        /// <summary>
        /// Resets the per-zone sums and flags first, so a repeated check starts from zero values.
        /// </summary>
        public void CheckData_WUFIplus() {            
            BuildingHeightNeeded = false;
            int Count1 = 0;
            foreach (d_Zone dz in ListZones) {
                if (dz.isHeatedZone()) Count1++;
                dz.TotalInnerPartitionsArea_ = 0;
                dz.TotalWindowsArea_m2 = 0;
                dz.sumSurface3DObjects = 0;
                dz.sumAreaPartitions_IndoorOutdoorClimate = 0;
                dz.sumPercentageSolarComponents = 0;
                dz.coAttachedZoneAirFlowRelevant = false;
                dz.coWindowVentilationRelevant = false;
            }
            

            // An error is reported only when both the component list and the 3D-object list are
            // empty.
            if (ListComponent.Count == 0 && Objects3D.List3Dobject.Count == 0) {
                SC_ProgData.addErrorText(SC_D.tr("No components and 3D-objects defined."), this, new int[1]);
            }
            if (Count1 == 0) SC_ProgData.addErrorText(SC_D.tr("No simulated zone(s) defined."), this, new int[1]);
            // The air-flow checks run only when Count_CountHeatedZonesAirFlowModel has found at
            // least one heated air-flow zone.
            if (CountHeatedZonesAirFlowModel > 0) {
                SC_ProgData.CheckObject_Calc(new object[] { FacadeWidth_WestEast, FacadeWidth_NorthSouth }, this, new int[] { 1, 0 });
                if (Selection_BoundaryLayerThicknessExponent.Val == 5) {
                    SC_ProgData.CheckObject_Calc(new object[] { WindBoundaryLayerThicknessUserDef, ExponentWindprofileUserDef }, this, new int[] { 1, 0 });
                }
                BuildingAirFlow.CheckData_WUFIplus(this, new int[] { 1, 1 });

                if (!SC_ProgData.Scope_DIN4108_2()) {
                    foreach (d_Component dco in ListComponent) {

                        // Outside DIN 4108-2 scope, a heated-zone component that leads to an
                        // attached zone and is air-flow relevant marks that attached zone as
                        // air-flow relevant.
                        if (dco.is_AtHeatedZone()) {
                            if (dco.is_ToAttachedZone() && dco.is_AirFlowRelevant()) {
                                dco.dZto.coAttachedZoneAirFlowRelevant = true;
                            }
                        }
                    }
                }

            }
            foreach (d_Component dco in ListComponent) dco.CheckData_WUFIplus();
            Objects3D.CheckData_WUFIplus_();
            // Solar gain shares and the zone checks run only if the earlier checks left
            // SC_ProgData.OKcalc set.
            if (SC_ProgData.OKcalc) {
                foreach (d_Component dc in ListComponent) dc.CalcPercentSolarGain();
                foreach (d_Zone dz in ListZones) {
                    dz.CheckData_WUFIplus();                    
                    
                }
            }



            if (BuildingHeightNeeded) SC_ProgData.CheckObject_Calc(BuildingHeight, this, new int[] { 1 });
        }
        /// <summary>
        /// Applies the same action to every zone and then to every component.
        /// </summary>
        public void ToggleResults(int nrAction) {
            foreach (d_Zone dz in ListZones) dz.ToggleResults(nrAction);
            foreach (d_Component dc in ListComponent) dc.ToggleResults(nrAction);
        }
        #region communication with WUFI@plus.dll       
        /// <summary>
        /// Each group first sends its count or index and then each element, in this order:
        /// constructions, window types, zones, components, 3D objects.
        /// </summary>
        public void sendDataToDLL() {            
            SC_WUFIplus.setConstructions_dll(SC_WUFIplus.idVar,SC_ProgData.ActIndexConstruction);
            
            foreach (d_Construction vp in SC_ProgData.d.ListConstruction) vp.sendDataToDLL();
            SC_WUFIplus.setWindowType_dll(SC_WUFIplus.idVar,SC_ProgData.ActIndexWindowType);

            foreach (d_WindowType wt in SC_ProgData.d.ListWindowType) wt.sendDataToDLL();

            d_Zone dz;
            SC_WUFIplus.setZones_dll(SC_WUFIplus.idVar, ListZones.Count);
            for (int i = 0; i < ListZones.Count; i++) {
                dz = (d_Zone)ListZones[i];
                dz.sendDataToDLL();
            }
            
            SC_WUFIplus.setComponents_dll(SC_WUFIplus.idVar,SC_ProgData.ActIndexComponent);
            foreach (d_Component dc in ListComponent) dc.sendDataToDLL();
            Objects3D.sendDataToDLL();                        
        }        

        #endregion


        #endregion

        /// <summary>
        /// Passes the period on to every zone and then to every component.
        /// </summary>
        public void ActualizeStartEndDateTime(DateTime start, DateTime end) {

            foreach (d_Zone dz in ListZones) dz.ActualizeStartEndDateTime(start, end);
            foreach (d_Component dc in ListComponent) dc.ActualizeStartEndDateTime(start, end);

        }
    }
}
