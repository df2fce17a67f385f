using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using RS_Output;
using TallaNia;

namespace Building_3D
{
    /// <summary>
    /// A case of the project: building, climate, HVAC systems and passive house data, the
    /// settings of the hygrothermal calculation and its results. The project file holds the
    /// objects of getObjects; the results of the last calculation are in a temporary file
    /// (V[NrFileTmpResults].tmp) while the project is open and in the .res file beside it.
    /// </summary>
    public class d_Variant : C_Basic
    {
        #region Data
        public Int_N IdentNr = new Int_N(-1);
        public String_N Name = new String_N("", "Name", 100);
        public String_N Remarks = new String_N("", "Remarks", 0);
        public Bool_N RelativeVariant = new Bool_N("Related case", false);

        public DateTime_N CalcStart = new DateTime_N(new DateTime(DateTime.Now.Year, 1, 1), "Start");
        public DateTime_N CalcEnd = new DateTime_N(new DateTime(DateTime.Now.Year + 1, 1, 1), "End");
        public d_TimeStep ResultsTimeStep = new d_TimeStep(24);
        public Int_NV CalcAccuracy = new Int_NV("Calculation accuracy", 2, SC_ProgData.IndexList_CalculationAccuracy);
        public Int_NV CalcThermalHygrothermal = new Int_NV("Calculation", 2, SC_ProgData.IndexList_CalcThermalHygrothermal);
        public Int_NV NewContinueCalculation = new Int_NV("Start conditions", 1, SC_ProgData.indexList_CalculationNewContinue);
        public Int_NV InitializationPeriod = new Int_NV("Initialization", 1, SC_ProgData.IndexList_InitializationPeriode);
        public String_NV PreliminaryCalcTime = new String_NV("Preliminary calculation time", "d", "0", 6, 0.0, 3650.0);
        public Int_NV CopyDesignConditionsFrom = new Int_NV("Prepopulate design conditions", 1, SC_ProgData.IndexList_CopyDesignConditionsFrom);
        public Bool_N InterpolateClimateData = new Bool_N("Interpolate climate data", false);
        public Bool_N ExportAllOtherData = new Bool_N("Export all other data", false);

        public d_OpenGL openGL;
        public d_Graph Graph;
        public d_Climate Climate;
        public d_HVAC HVAC;
        public List_BoundaryConditionTo3DObjects ListBoundaryConditionTo3DObjects = new List_BoundaryConditionTo3DObjects();
        public d_Building Building;
        public dVariant_PH PH_Variant;
        public d_Variant_Results Results;
        public d_Variant_PlugIn PlugIn = new d_Variant_PlugIn();
        public LinkedTreeNode TN;

        // state of the last calculation
        public Int_NV LastCalculationScope = new Int_NV("Calculation scope", 0, SC_ProgData.IndexList_CalculationScope);
        public Int_N CountStepsTotalCalc = new Int_N(0);
        public Int_N CountStepsEffectivCalc = new Int_N(0);
        public Int_N IndexMonthCalc = new Int_N(-1);
        public Int_N CountCurvesTmpFileResult = new Int_N(0);
        public intLong_N StrartPosByteResFile = new intLong_N(0);
        public intLong_N LengthByteResFile = new intLong_N(0);
        public String_N ControlSumShading = new String_N("");
        public String_N ControlSumViewFactors = new String_N("");

        // not saved
        public int NrFileTmpResults = -1;
        public int index_;
        public int CalcMethod_Implicit_Explicit = 0;
        public bool InnerLongwaveExchange;
        public bool coPreprocessShading, coPreprocessViewFactors, coPreprocessShadingPH;
        public bool forceShadingPreCalc, forceViewFactorsPreCalc, forceShadingPreCalcPH;
        public string sControlSumShading = "", sControlSumViewFactors = "";
        private d_Graph Graph_PrevCalc;
        #endregion

        public d_Variant()
        {
            openGL = new d_OpenGL();
            Graph = new d_Graph(this, 1);
            Climate = new d_Climate(this);
            HVAC = new d_HVAC(this);
            ListBoundaryConditionTo3DObjects.SetMinUniqeIdentNr(1);
            // The tree nodes of the building name the passive house building part.
            PH_Variant = new dVariant_PH(this);
            Building = new d_Building(this);
            Building.openGL = openGL;
            Results = new d_Variant_Results(this);
            TN = new LinkedTreeNode(ToString(), this, 1, 1);
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
            {
                // The boundary conditions to 3D objects are in the building's list.
                getObjects(IdentNr, "IdentNr", Name, "Name", Remarks, "Remarks", RelativeVariant, "RelatedCase",
                    CalcStart, "StartCalculation", CalcEnd, "EndCalculation", ResultsTimeStep, "TimeStep",
                    CalcAccuracy, "CalculationAccuracy", CalcThermalHygrothermal, "ThermalHygrothermal",
                    NewContinueCalculation, "StartConditions", InitializationPeriod, "InitializationPeriod",
                    PreliminaryCalcTime, "PreliminaryCalculationTime", CopyDesignConditionsFrom, "CopyDesignConditionsFrom",
                    InterpolateClimateData, "InterpolateClimateData", ExportAllOtherData, "ExportAllOtherData",
                    openGL, "Geometry", Building, "Building", Climate, "Climate", HVAC, "HVAC", PH_Variant, "PassiveHouse",
                    PlugIn, "PlugIn", Results, "Results", LastCalculationScope, "LastCalculationScope",
                    ControlSumShading, "ControlSumShading", ControlSumViewFactors, "ControlSumViewFactors");
            }
            else
            {
                getObjects(IdentNr, Name, Remarks, RelativeVariant, CalcStart, CalcEnd, ResultsTimeStep, CalcAccuracy,
                    CalcThermalHygrothermal, NewContinueCalculation, InitializationPeriod, PreliminaryCalcTime,
                    CopyDesignConditionsFrom, InterpolateClimateData, ExportAllOtherData);
                getObjects(openGL, ListBoundaryConditionTo3DObjects, Building, Climate, HVAC, PH_Variant, PlugIn,
                    Graph, Results, LastCalculationScope, CountStepsTotalCalc, CountStepsEffectivCalc, IndexMonthCalc,
                    CountCurvesTmpFileResult, StrartPosByteResFile, LengthByteResFile, ControlSumShading, ControlSumViewFactors);
            }
        }

        #region Names, tree and form
        public string Case_Nr()
        {
            return SC_D.tr("Case") + " " + (index_ + 1).ToString();
        }

        public override string ToString()
        {
            if (Name.s == "") return Case_Nr();
            return Case_Nr() + ": " + Name.s;
        }

        public void setTreeNode(TreeNode tnp)
        {
            tnp.Nodes.Remove(TN);
            tnp.Nodes.Add(TN);
            setTreeNode();
        }

        public void setTreeNode()
        {
            TN.Text = ToString();
            TN.Nodes.Clear();
            if (!SC_ProgData.Scope_PassiveHouse() || !SC_ProgData.isWUFIplusCalculating) Climate.setTreeNode(TN);
            Building.setTreeNode(TN);
            HVAC.setTreeNode(TN);
        }

        public override void doDefault(Num_doDefault dodef)
        {
            SC_ProgData.doDefault_TreeNode(dodef, TN);
            switch (dodef)
            {
                case Num_doDefault.setForm:
                    SC_ProgData.setVariantAct(this);
                    setForm();
                    break;
                case Num_doDefault.ChildTreeNodeSelected:
                    // a node inside this case was selected: the case becomes the active one
                    SC_ProgData.setVariantAct(this);
                    break;
                case Num_doDefault.setTNtext:
                    TN.Text = ToString();
                    break;
                case Num_doDefault.setFormIndexesTab:
                    // the case dialog's pages, as Form_Variant.setData shows them (also when the open
                    // dialog takes another case)
                    if (SC_ProgData.isWUFIplusCalculating && !SC_ProgData.Scope_PassiveHouse()) Form_BaseIntDialog.SetTabIndexe(2);
                    else Form_BaseIntDialog.SetTabIndexe(0, 1);
                    break;
                case Num_doDefault.MainWindow_DoSomeWork:
                    NewCopyOrDelete(SC_ProgData.FormMainWindow.NrButtonLastClicked);
                    break;
            }
        }

        public void setForm()
        {
            if (SC_ProgData.coNewForm(this)) SC_ProgData.setForm(new Form_Variant(), this);
            SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
            SC_ProgData.FormMainWindow.ShowButtonsToolStripProject_(
                new Num_ButtonsToolStripProject[] { Num_ButtonsToolStripProject.NewCopy, Num_ButtonsToolStripProject.Delete },
                "New/Copy case", "Delete case");
        }

        /// <summary>
        /// The project toolbar's buttons (and the node's context menu) on a case: a copy of it after
        /// it, or it is deleted (the last case stays), as the cases table does.
        /// </summary>
        public void NewCopyOrDelete(Num_ButtonsToolStripProject button)
        {
            d_Data d = SC_ProgData.d;
            d_Variant select = this;
            if (button == Num_ButtonsToolStripProject.NewCopy)
            {
                select = (d_Variant)d.ListVariant.createObject();
                select.Assign(this);
                d.ListVariant.Insert(d.ListVariant.IndexOf(this) + 1, select);
                select.AfterAssigned();
            }
            else
            {
                if (d.ListVariant.Count < 2) return;
                SC_WUFIplus.CloseTmpFileAndNull();
                SC_WUFIplus.DeleteTmpFile(this);
                SC_WUFIplus.lastVariantIdNrRead = -99;
                d.ListVariant.Remove(this);
                SC_ProgData.setActVariant();
                select = SC_ProgData.VariantAct;
            }
            d.setIndexes_();
            d.UpdateTNnames();
            d.setTreeView_();
            select.TN.ExpandAll();
            SC_ProgData.setFontActVariant();
            SC_ProgData.Linked_TreeView.SelectedNode = select.TN;
            SC_ProgData.Data_Changed(this, select);
        }

        public void CreateOutput(C_OutputPredefined OutputPredefined)
        {
            if (SC_ProgData.Scope_PassiveHouse())
                PH_Variant.CreateOutput(OutputPredefined);
            else
                Results.createOutput_GainLostComponents(OutputPredefined);
        }
        #endregion

        #region After copy and load
        /// <summary>
        /// A copied or new case gets its own objects: no temporary results of the original, the
        /// graphics bound to its own objects, the analysis of its weather file (not copied, not saved).
        /// </summary>
        public void AfterAssigned()
        {
            NrFileTmpResults = -1;
            StrartPosByteResFile.Val = 0;
            LengthByteResFile.Val = 0;
            foreach (d_Zone dz in Building.ListZones) dz.setVariant(this);
            SetObjectsToGraphics();
            setTreeNode();
            TN.ExpandAll();
            Climate.LoadFromFile();
        }

        public void AfterLoad()
        {
            foreach (d_Zone dz in Building.ListZones) dz.setVariant(this);
            // points, polygons and components are linked by their numbers, the derived data made
            Building.AfterLoad();
            Graph.supplenent_d_Curve_IdentificationAfterLoad(IdentNr.Val);
            SetObjectsToGraphics();
            HVAC.AssignZones(false);
            Climate.LoadFromFile();
        }

        public void SetObjectsToGraphics()
        {
            foreach (d_Zone dz in Building.ListZones) dz.SetObjectsToGraphics();
            foreach (d_Component dc in Building.ListComponent) dc.SetObjectsToGraphics();
            foreach (d_HVACsys ds in HVAC.ListHVACsys) ds.SetObjectsToGraphics();
            foreach (d_3Dobject o3D in Building.Objects3D.List3Dobject) o3D.SetObjectsToGraphics();
        }

        /// <summary>
        /// The components and the geometry are removed, before a building is imported.
        /// </summary>
        public void ClearComponentsPolygons()
        {
            Building.ListComponent.Clear();
            openGL.ListPolygon.Clear();
            openGL.ListPoint.Clear();
            d_Point dP = new d_Point();
            dP.Validate(false);
            openGL.ListPoint.Add(dP);
            openGL.ListPolygon.coChanged = true;
        }

        /// <summary>
        /// A boundary condition for each orientation of the components to outdoor air, so that 3D
        /// objects can take the surface of the assembly they are placed on.
        /// </summary>
        public void CreateAssignAssemblies_ListBoundaryConditionTo3DObjects()
        {
            foreach (d_BoundaryConditionTo3DObjects bc in ListBoundaryConditionTo3DObjects)
            {
                bc.ComponentExists = false;
                bc.dc = null;
            }
            foreach (d_Component dc in Building.ListComponent)
            {
                if (!dc.is_DirectToOuterAir()) continue;
                double incl = dc.Inclination(), az = dc.Azimuth_N_Selected();
                d_BoundaryConditionTo3DObjects bc = ListBoundaryConditionTo3DObjects.getBC(dc.IdentNr.Val, incl, az);
                if (bc == null)
                {
                    bc = (d_BoundaryConditionTo3DObjects)ListBoundaryConditionTo3DObjects.createObject();
                    bc.IdentNrObject.Val = dc.IdentNr.Val;
                    bc.Inclination.setValue_SI(incl);
                    bc.AzimuthN.setValue_SI(az);
                    bc.Name.s = dc.ToString();
                    bc.kind.Val = 6;
                    ListBoundaryConditionTo3DObjects.Add(bc);
                }
                bc.ComponentExists = true;
                bc.dc = dc;
            }
        }
        #endregion

        #region Calculation period
        public double CalcStart_WJD { get { return SC_WUFIplus.DateTime_WJD(CalcStart.Val); } }
        public double CalcEnd_WJD { get { return SC_WUFIplus.DateTime_WJD(CalcEnd.Val); } }

        /// <summary>
        /// Start of the preliminary calculation (initialization 2) before the start of the results.
        /// </summary>
        public DateTime DT_CalcStartPreliminaryCalc
        {
            get
            {
                if (InitializationPeriod.Val == 2 && PreliminaryCalcTime.isOK())
                    return CalcStart.Val.AddDays(-PreliminaryCalcTime.Val);
                return CalcStart.Val;
            }
        }

        public double CalcStartPreliminary_WJD { get { return SC_WUFIplus.DateTime_WJD(DT_CalcStartPreliminaryCalc); } }

        public int TimeStepResults_sec { get { return (int)ResultsTimeStep.getTimeStep_sec(); } }
        public double TimeStepResults_h { get { return ResultsTimeStep.getTimeStep_h(); } }

        /// <summary>
        /// The periods of zones, components and HVAC systems take the period of the calculation.
        /// </summary>
        public void ActualizeStartEndDateTime()
        {
            Building.ActualizeStartEndDateTime(CalcStart.Val, CalcEnd.Val);
            HVAC.ActualizeStartEndDateTime(CalcStart.Val, CalcEnd.Val);
            Graph.CalcStart_WJD_.Val = CalcStart_WJD;
            Graph.CalcEnd_WJD.Val = CalcEnd_WJD;
        }

        public bool OnlyThermalCalculation()
        {
            return SC_ProgData.Scope_DIN4108_2() || CalcThermalHygrothermal.Val == 1;
        }
        #endregion

        #region Check
        /// <summary>
        /// Use counters of the case are set to 0 before each check.
        /// </summary>
        public void SetZeroCountUsed()
        {
            foreach (d_HVACsys ds in HVAC.ListHVACsys) ds.CountUsed = 0;
            foreach (d_Climate_Optional co in Climate.ListClimateOptional)
            {
                co.CountUsed_ = 0;
                co.BoundaryConditionTo3DObjects.CountUsed = 0;
            }
            Climate.BoundaryConditionTo3DObjects.CountUsed = 0;
            foreach (d_BoundaryConditionTo3DObjects bc in ListBoundaryConditionTo3DObjects) bc.CountUsed = 0;
            InnerLongwaveExchange = false;
        }

        public void CheckData_WUFIplus()
        {
            if (!SC_ProgData.Scope_DIN4108_2())
            {
                if (CalcEnd.Val <= CalcStart.Val)
                    SC_ProgData.addErrorText(SC_D.tr("End of calculation must be after its start"), this, 0);
                if (InitializationPeriod.Val == 2) SC_ProgData.CheckObject_Calc(PreliminaryCalcTime, this, 0);
                if (PlugIn.UsePlugIn.Val && !File.Exists(PlugIn.fn_dll.s))
                    SC_ProgData.addErrorText(SC_D.tr("Plug in") + ": " + PlugIn.fn_dll.s + " " + SC_D.tr("not found"), this, 0);
            }
            Building.Count_CountHeatedZonesAirFlowModel();
            Building.CheckData_WUFIplus();
            if (SC_ProgData.OKcalc)
            {
                HVAC.Calc_CountDetailedSystems();
                HVAC.CheckData_WUFIplus();
            }
            if (SC_ProgData.OKcalc) Climate.CheckData_WUFIplus();
        }

        /// <summary>
        /// The time step of the results must not be longer than the shortest time step of the
        /// files in use, nor than an hour.
        /// </summary>
        public void Set_MaxTimeStepCalculation()
        {
            if (SC_ProgData.Scope_DIN4108_2()) return;
            double max = 3600.0;
            if (SC_WUFIplus.minTimeStepFiles_sec < max) max = SC_WUFIplus.minTimeStepFiles_sec;
            ResultsTimeStep.CheckData_WUFIplus(max, SC_D.tr("Time step"), this);
        }

        /// <summary>
        /// Control sums of the geometry decide whether shading and view factors are calculated
        /// again before the calculation; the passive house shading only where the case uses the
        /// WUFI monthly mean shading factors (the only case that offers its calculation).
        /// </summary>
        public void CheckPreprocess()
        {
            forceShadingPreCalc = false;
            forceViewFactorsPreCalc = false;
            forceShadingPreCalcPH = false;
            double sumShading = 0, sumViewFactors = 0;
            foreach (d_Component dc in Building.ListComponent)
            {
                sumShading += dc.ControlSum(false, true);
                sumViewFactors += dc.ControlSum(true, false);
            }
            sControlSumShading = sumShading.ToString("R");
            sControlSumViewFactors = sumViewFactors.ToString("R");
            coPreprocessShading = Building.BuildingNumerics.ShadingCalculation.Val
                && (forceShadingPreCalc || sControlSumShading != ControlSumShading.s);
            coPreprocessViewFactors = InnerLongwaveExchange
                && (forceViewFactorsPreCalc || sControlSumViewFactors != ControlSumViewFactors.s);
            coPreprocessShadingPH = SC_ProgData.Scope_PassiveHouse() && PH_Variant.UseWUFIShadingMeanMonth.Val
                && (forceShadingPreCalcPH || sControlSumShading != PH_Variant.ControlSumShadingPH.s);
        }

        public bool CanStartCalculation()
        {
            SC_ProgData.CheckData();
            if (!SC_ProgData.OKcalc)
            {
                SC_D.ShowMessageTr("Data is not complete or not correct. See errors.", entext._data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (NewContinueCalculation.Val == 2 && NrFileTmpResults < 0)
            {
                SC_D.ShowMessageTr("No results of a last calculation to continue.", entext._data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A zone can give its data to others only if the case has further zones.
        /// </summary>
        public bool coCanCopyData(d_Zone dZ)
        {
            foreach (d_Zone z in Building.ListZones)
                if (z != dZ && z.isHeatedZone()) return true;
            return false;
        }
        #endregion

        #region Calculation
        /// <summary>
        /// Sends the case to the engine after the current results were put aside: case data,
        /// files, climate, building, air flow, HVAC; then the curves of the results are made.
        /// False if a file can not be used.
        /// </summary>
        public bool startWUFIplusCalc()
        {
            string ertext;
            ToggleResults(0);
            CalcMethod_Implicit_Explicit = Building.BuildingNumerics.ExplicitRadiationOuterSurfaces.Val ? 1 : 0;
            if (PlugIn.UsePlugIn.Val && PlugIn.getPrefferedExpliciExplicitDll() == 1) CalcMethod_Implicit_Explicit = 1;
            sendVariantDataToDLL();
            if (!SC_ProgData.d.FilesData.startWUFIplusCalc(out ertext))
            {
                SC_WUFIplus.ErrtextLastCalc = ertext;
                if (SC_ProgData.coBatchMode) SC_ProgData.FormMainWindow.fbm.setError(3, ertext);
                else MessageBox.Show(ertext, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Climate.sendDataToDLL();
            Climate.sendOptionalClimatesToDLL();
            Building.sendDataToDLL();
            if (Building.CountHeatedZonesAirFlowModel > 0) Building.BuildingAirFlow.sendDataToDLL(Building);
            HVAC.sendDataToDLL();

            Graph.ResetBeforeNewCalculateWUFIplus();
            foreach (d_Zone dz in Building.ListZones) dz.GenerateCurves();
            foreach (d_HVACsys ds in HVAC.ListHVACsys) if (ds.index_dll >= 0) ds.GenerateCurves();
            foreach (d_3Dobject o3D in Building.Objects3D.List3Dobject) if (o3D.O3DBasic.isRelevantCalc) o3D.GenerateCurves();
            return true;
        }

        /// <summary>
        /// Case data of the engine: preliminary start, start and end (WJD), time step (h),
        /// accuracy, only thermal, explicit, interpolation of climate data, continuation, inner
        /// longwave exchange and the numerics of the building.
        /// </summary>
        private void sendVariantDataToDLL()
        {
            d_BuildingNumerics bn = Building.BuildingNumerics;
            double[] vals = { CalcStartPreliminary_WJD, CalcStart_WJD, CalcEnd_WJD, TimeStepResults_h, CalcAccuracy.Val,
                SC_D.BoolDouble(OnlyThermalCalculation()), CalcMethod_Implicit_Explicit, SC_D.BoolDouble(InterpolateClimateData.Val),
                NewContinueCalculation.Val, SC_D.BoolDouble(InnerLongwaveExchange), SC_D.BoolDouble(bn.ShadingCalculation.Val),
                bn.ShadingDirect.Val, SC_D.BoolDouble(bn.ExplicitRadiationOuterSurfaces.Val), SC_D.BoolDouble(bn.HeatTransferWindDependent.Val),
                SC_D.BoolDouble(bn.RainLoad.Val), SC_D.BoolDouble(bn.MoistureBalanceThermalCalc.Val) };
            string fn = "";
            double[] param = null;
            if (PlugIn.UsePlugIn.Val)
            {
                fn = PlugIn.fn_dll.s;
                param = new double[PlugIn.listParams.Count];
                for (int i = 0; i < param.Length; i++) param[i] = ((d_Param_PlugIn)PlugIn.listParams[i]).ActVal_SI.Val;
            }
            SC_WUFIplus.setVariantData(SC_WUFIplus.idVar, 0, vals, fn, param == null ? 0 : param.Length, param);
        }

        /// <summary>
        /// Place of every curve in a step of the temporary result file, in the order the curves
        /// are written: curves of the case, then the curves of each component.
        /// </summary>
        public void set_indexTmpFileResults_Curves()
        {
            int n = 0;
            foreach (d_Curve dc in Graph.ListCurves) dc.indexTmpFileResults.Val = n++;
            foreach (d_Component c in Building.ListComponent)
                foreach (d_Curve dc in c.Results.Graph.ListCurves) dc.indexTmpFileResults.Val = n++;
            CountCurvesTmpFileResult.Val = n;
        }

        /// <summary>
        /// 0 puts the results aside for a new calculation, 1 takes them back, 2 drops the curves
        /// of the new calculation, 999 keeps the new results and forgets the old.
        /// </summary>
        public void ToggleResults(int nrAction)
        {
            if (nrAction == 0)
            {
                Graph_PrevCalc = Graph;
                Graph = new d_Graph(this, 1);
                Graph.ListPageTemplate.Assign(Graph_PrevCalc.ListPageTemplate);
            }
            else if (nrAction == 1)
            {
                if (Graph_PrevCalc != null) Graph = Graph_PrevCalc;
            }
            else if (nrAction == 2) Graph.ListCurves.Clear();
            else if (nrAction == 999) Graph_PrevCalc = null;
            Building.ToggleResults(nrAction);
        }

        /// <summary>
        /// Whether the results of the last calculation can be continued: every component and zone
        /// of the calculation has them.
        /// </summary>
        public bool LastCalculationNotComatibleWithActualData()
        {
            foreach (d_Component dc in Building.ListComponent)
            {
                if (!dc.coRelevantCalcWUFIplus) continue;
                if (dc.Results_PrevCalc == null) return true;
                if (dc.Results_PrevCalc.ListPartOrientationLastCalc.Count != dc.Results.ListPartOrientationAct.Count) return true;
                foreach (d_PartOrientationLastCalc pl in dc.Results_PrevCalc.ListPartOrientationLastCalc)
                    if (pl.LastProfile_T.CountVal() == 0) return true;
            }
            foreach (d_Zone dz in Building.ListZones)
                if (dz.isHeatedZone() && dz.ResDouble_Other.CountVal() < 3) return true;
            return false;
        }

        /// <summary>
        /// Before the engine ends: the states that a continued calculation starts with.
        /// </summary>
        public void BeforeEndWUFIplusCalc(bool coNewResults)
        {
            foreach (d_Zone dz in Building.ListZones) dz.BeforeEndWUFIplusCalc(coNewResults);
            foreach (d_Component dc in Building.ListComponent)
                if (dc.coRelevantCalcWUFIplus) dc.Results.BeforeEndWUFIplusCalc(coNewResults, InnerLongwaveExchange);
            HVAC.getResultFromDll();
        }

        /// <summary>
        /// After the calculation: means of the curves, results of zones, components, systems and
        /// 3D objects, the main results of the case.
        /// </summary>
        public void endWUFIplusCalc(bool coNewResults)
        {
            Graph.End_Calculate_WUFIplus();
            foreach (d_Component dc in Building.ListComponent)
                if (dc.coRelevantCalcWUFIplus) dc.Results.End_Calculate_WUFIplus();
            foreach (d_Zone dz in Building.ListZones) dz.endWUFIplusCalc(coNewResults);
            foreach (d_HVACsys ds in HVAC.ListHVACsys) ds.endWUFIplusCalc(coNewResults);
            foreach (d_3Dobject o3D in Building.Objects3D.List3Dobject) o3D.endWUFIplusCalc(coNewResults);
            if (coNewResults) setMainResults();
            Graph.coHasResults = coNewResults;
            ToggleResults(999);
            SetObjectsToGraphics();
        }

        private void setMainResults()
        {
            double h = 0, c = 0, hum = 0, dehum = 0, tMin = double.MaxValue, tMax = double.MinValue, rhMin = double.MaxValue, rhMax = double.MinValue;
            bool any = false;
            foreach (d_Zone dz in Building.ListZones)
            {
                if (!dz.isHeatedZone() || dz.ResDouble.CountVal() < 8) continue;
                double h1, c1, hu1, de1, tmi, tma, rmi, rma;
                dz.GetWufiResults(out h1, out c1, out hu1, out de1, out tmi, out tma, out rmi, out rma);
                h += h1; c += c1; hum += hu1; dehum += de1;
                tMin = Math.Min(tMin, tmi); tMax = Math.Max(tMax, tma);
                rhMin = Math.Min(rhMin, rmi); rhMax = Math.Max(rhMax, rma);
                any = true;
            }
            Results.WUFIplus_DateTimeCalc_.sValue_ = SC_WUFIplus.DateTime_String(DateTime.Now);
            Results.WUFIplus_DateTimeCalc_.OK = true;
            Results.WUFIplus_CalcPeriod.setErg_SI(SC_WUFIplus.CalcHoursAct, "#0.#");
            Results.PreliminaryCalcTime_days.Val = (CalcStart_WJD - CalcStartPreliminary_WJD);
            Results.MaxCountIterations.setErg_SI(SC_WUFIplus.maxCountIterations, "#0");
            Results.CountConvergenceErrors.setErg_SI(SC_WUFIplus.CountConvergenceErrors, "#0");
            Results.DateTimeLastConvError.sValue_ = SC_WUFIplus.sDateLastConvergenceError;
            Results.DateTimeLastConvError.OK = true;
            if (!any) return;
            // zone sums are in kWh, the main results in MJ
            Results.WUFIplus_HeatEnergy.setErg_SI(h * 3.6, "#0.#");
            Results.WUFIplus_CoolingEnergy.setErg_SI(c * 3.6, "#0.#");
            Results.WUFIplus_sumHumidification.setErg_SI(hum, "#0.###");
            Results.WUFIplus_sumDehumidification.setErg_SI(dehum, "#0.###");
            Results.WUFIplus_maxTi.setErg_SI(tMin, "#0.##");
            Results.WUFIplus_minTi.setErg_SI(tMax, "#0.##");
            Results.WUFIplus_minRHi.setErg_SI(rhMin, "#0.#");
            Results.WUFIplus_maxRHi.setErg_SI(rhMax, "#0.#");
        }

        /// <summary>
        /// The results of a calculation that ended with an error are not kept.
        /// </summary>
        public void discardResults()
        {
            ToggleResults(1);
            SC_WUFIplus.CloseTmpFileAndNull();
            SC_WUFIplus.DeleteTmpFile(this);
            Graph.CountStepsCalc.Val = 0;
            Graph.coHasResults = false;
        }

        /// <summary>
        /// Main results of the case as lines "value, name [unit]" for the batch protocol.
        /// </summary>
        public void ResultsBatch(List<string> ListS)
        {
            Results.objects_.Clear();
            Results.getObjects(Num_GetObjects.used_and_filled);
            foreach (object o in Results.objects_)
            {
                C_MainResult r = o as C_MainResult;
                if (r != null && r.OK) ListS.Add(r.sValue_ + "\t" + r.Name_Unit());
            }
            Results.objects_.Clear();
        }

        /// <summary>
        /// Monthly mean shading factors of the windows for the passive house calculation, from the
        /// engine.
        /// </summary>
        public void CalcPreprocessPHShading()
        {
            CheckPreprocess();
            int idOld = SC_WUFIplus.idVar;
            SC_WUFIplus.idVar = SC_WUFIplus.startWUFI_dll();
            try
            {
                dPH_Climate cl = Climate.PH_Climate;
                double[] vals = { SC_D.NaNifnotOK(cl.Latitude), SC_D.NaNifnotOK(cl.Longitude), SC_D.NaNifnotOK(cl.dUTC),
                    SC_D.NaNifnotOK(cl.HeightNN), PH_Variant.SelectionShadow_PH.Val };
                SC_WUFIplus.setDataPreProcessCalculationsPH_dll(SC_WUFIplus.idVar, vals.Length, vals);
                foreach (d_Component dc in Building.ListComponent)
                {
                    dc.Results.Copy_ActToLastCalc_PartOrientation();
                    dc.sendDataToDLLPreprocessPHShading();
                }
                SC_WUFIplus.PreProcessCalculationsPH_dll(SC_WUFIplus.idVar);
                bool coShading = coPreprocessShading, coViewFactors = coPreprocessViewFactors;
                coPreprocessShading = false;
                coPreprocessViewFactors = false;
                coPreprocessShadingPH = true;
                foreach (d_Component dc in Building.ListComponent) dc.Results.getResultsPreprocess();
                coPreprocessShading = coShading;
                coPreprocessViewFactors = coViewFactors;
                coPreprocessShadingPH = false;
                forceShadingPreCalcPH = false;
                PH_Variant.ControlSumShadingPH.s = sControlSumShading;
            }
            finally
            {
                SC_WUFIplus.endWUFI_dll(SC_WUFIplus.idVar);
                SC_WUFIplus.idVar = idOld;
            }
        }

        /// <summary>
        /// Air flow of the building at the start of a calculation, without running it; with coPT
        /// as the pressurization test (fan in a zone, envelope closed as set). Results 380 to 386
        /// of the engine go to the air flow results of the building.
        /// </summary>
        public void PressurizationTest_AirFlowPrecalculation(bool coPT, out bool coOKcalc)
        {
            coOKcalc = false;
            SC_ProgData.BeforeCheckData();
            Building.Count_CountHeatedZonesAirFlowModel();
            foreach (d_Zone dz in Building.ListZones)
            {
                dz.sumAreaPartitions_IndoorOutdoorClimate = 0;
                dz.coAttachedZoneAirFlowRelevant = false;
            }
            int countParts;
            foreach (d_Component dc in Building.ListComponent) dc.CheckAirFlowExtraCalc(out countParts);
            bool relevant = false, r;
            foreach (d_Zone dz in Building.ListZones)
            {
                dz.CheckAirFlowExtraCalc(out r);
                relevant |= r;
            }
            Building.CheckAirFlowExtraCalc(coPT);
            if (!relevant) SC_ProgData.addErrorText(SC_D.tr("No zone with air flow model"), Building, 0);
            SC_ProgData.FillErrorResults_Form_InfoInMainWindow();
            if (!SC_ProgData.OKcalc) return;

            Building.BuildingAirFlow.ResDouble.List.Clear();
            int idOld = SC_WUFIplus.idVar;
            SC_WUFIplus.idVar = SC_WUFIplus.startWUFI_dll();
            try
            {
                d_BuildingAirFlow baf = Building.BuildingAirFlow;
                sendVariantDataToDLL();
                Climate.sendDataToDLL();
                Building.sendDataToDLL();
                baf.sendDataToDLL(Building);
                double[] pt = { SC_D.BoolDouble(coPT), baf.FanInZone_PT.Val, baf.CloseEnvelopeWindows_PT.Val,
                    baf.CloseEnvelopeOpenings_PT.Val, baf.OpenInnerDoors_PT.Val, baf.OpenInnerOpenings_PT.Val,
                    SC_D.NaNifnotOK(baf.DeltaPressure_PT) };
                SC_WUFIplus.setVariantData(SC_WUFIplus.idVar, 2, pt, "", 0, null);
                coOKcalc = SC_D.IntBool(SC_WUFIplus.co_startCalc_dll(SC_WUFIplus.idVar, 0));
                if (coOKcalc)
                {
                    for (int i = 0; i < 7; i++) baf.ResDouble.Add(SC_WUFIplus.getResult_dll(380 + i, 0));
                    SC_WUFIplus.endCalc_dll(SC_WUFIplus.idVar);
                }
                coOKcalc = SC_WUFIplus.OK_dll(true) && coOKcalc;
            }
            finally
            {
                SC_WUFIplus.endWUFI_dll(SC_WUFIplus.idVar);
                SC_WUFIplus.idVar = idOld;
            }
        }

        /// <summary>
        /// Prepopulates the design conditions of the zones from the passive house data: minimal
        /// temperature the indoor temperature, maximal temperature the overheating limit.
        /// </summary>
        public void setPassiveHouse_Daten()
        {
            dBuildingPart_PH bp = PH_Variant.getPH_BuildingType(0);
            foreach (d_Zone dz in Building.ListZones)
            {
                if (!dz.isHeatedZone()) continue;
                d_ZoneConditions zc = dz.Conditions;
                if (bp.InteriorTemperature.isOK())
                {
                    zc.MinTemperature_File.Selection.Val = 1;
                    zc.MinTemperature.setdata("NewPeriod", "NewStd", 0.0, bp.InteriorTemperature.Val);
                }
                if (bp.OverheatingLimit.isOK())
                {
                    zc.MaxTemperature_File.Selection.Val = 1;
                    zc.MaxTemperature.setdata("NewPeriod", "NewStd", 0.0, bp.OverheatingLimit.Val);
                }
                zc.Unit_MinTemperature.Val = 14;
                zc.Unit_MaxTemperature.Val = 14;
                SC_WUFIplus.ActualizeStartEndDateTime_(CalcStart.Val, CalcEnd.Val, zc.MinTemperature, zc.MaxTemperature);
            }
            SC_ProgData.Data_Changed(null, this);
        }
        #endregion
    }
}
