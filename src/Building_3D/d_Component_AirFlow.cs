/*
 * Holds the air-flow model parameters of one building component and decides which of them apply,
 * based on the component's kind (dc.Art), its own Type and the building-wide air-flow settings.
 * getObjects returns a different subset of fields for each request: dialog display, required
 * checks, optional checks, copying to or from storage, or all fields. getAirFlowType, optionalData
 * and DistributionFactorRequired all read dc, so dc must be set before these or getObjects run;
 * the n52 request is the one exception. CheckData_WUFIplus validates the active fields.
 * ArrayAirFlowDataForDll packs them into a 41-slot array, which sendDataToDLL passes on together
 * with the opening-factor schedule. CreateOutputData_WUFIplus prints the same data, including a
 * fitted fan curve.
 */
using System;
using System.Windows.Forms;

using BranoRia;
using RS_Forms;
using TallaNia;
using RS_Output;
using JALLELIO;
using Logo_W;

namespace Building_3D
{
    /// <summary>
    /// Each field is a value object handed to the base class by getObjects; which ones count
    /// depends on the effective air-flow type, not on Type alone.
    /// </summary>
    public class d_Component_AirFlow : C_Basic
    {
        /// <summary>
        /// Read directly only for components whose dc.Art is not 1 or 2; getAirFlowType overrides
        /// it for those kinds and may replace it with Opening when dc.Art is 3.
        /// </summary>
        public Int_NV Type = new Int_NV("Type", 2, SC_ProgData.indexList_TypeOpeningAirFlowElements, null);
        /// <summary>
        /// Only read when Type is Fan; in that case its value replaces the air-flow type in the
        /// first slot of the array built for the calculation.
        /// </summary>
        public Int_NV FanType = new Int_NV("Fan type", 12, SC_ProgData.indexList_TypeFanAirFlowElements);
        public Int_NV FanDirection = new Int_NV("Fan direction", 1, SC_ProgData.indexList_TypeFanAirFlowDirection);

        public Int_NV AdditionalControl = new Int_NV("Additional control", 1, SC_ProgData.indexList_AirFlowAdditionalControl);

        /// <summary>
        /// Used by the Opening and LeakageSlitDimension types; when dc is transparent,
        /// DischargeCoefficientTransp is sent in its place.
        /// </summary>
        public String_NV DischargeCoefficient = new String_NV("Discharge coefficient", UNITid.Relation, 0.6, 6, 0, 1);
        /// <summary>
        /// Shown for DirectionDependent_Opening, but sent in the array for every type.
        /// </summary>
        public String_NV WidthO = new String_NV("Width (openable part)", UNITid.Length, "", 6, 0, 1000);
        public String_NV HeightO = new String_NV("Height (openable part)", UNITid.Length, "", 6, 0, 1000);
        /// <summary>
        /// The Calculated variants are shown next to the editable values and copied to storage, but
        /// they are not part of the array sent to the calculation.
        /// </summary>
        public String_NV FlowCoefficient = new String_NV("Flow coefficient", UNITid.FlowCoefficientOpeningAirFlow, "", 6, 0, 1);
        public String_NV FlowCoefficientCalculated = new String_NV("Flow coefficient calculated", UNITid.FlowCoefficientOpeningAirFlow, "", 6, 0, 1);

        
        /// <summary>
        /// Shared by the Opening and Duct types, so both store it under the one key
        /// "HydraulicDiameter".
        /// </summary>
        public String_NV HydraulicDiameter = new String_NV("Hydraulic diameter", UNITid.Length, "", 6, 1E-10, 200);
        public String_NV ReynoldsNumber = new String_NV("Reynolds number", UNITid.Relation, "", 6, 1E-10, 6000);
        public String_NV OpeningArea = new String_NV("Net area", UNITid.Area, "", 6, 0, 1E10);
        public String_NV Width = new String_NV("Width", UNITid.ContourArea, "", 6, 0, 1E10);
        public String_NV Length = new String_NV("Length", UNITid.Length, "", 6, 0, 1E10);
        public String_NV DuctLength = new String_NV("Duct length", UNITid.Length, "", 6, 0, 1E10);
        public String_NV CrosSectionalArea = new String_NV("Cross sectional area", UNITid.Area, "", 6, 0, 1E10);
        public String_NV SumDynamicLossCoefficients = new String_NV("Sum of dynamic loss coefficients", UNITid.Relation, "", 6, 0, 10);
        public String_NV RoughnessDimension = new String_NV("Roughness dimension", UNITid.ContourArea, "", 6, 0, 100);

        /// <summary>
        /// Shared by DirectionDependent, Opening and LeakageSlitDimension, so the copy branches
        /// store it under a single key.
        /// </summary>
        public String_NV FlowExponent = new String_NV("Flow exponent", UNITid.Relation, 0.65, 6, 0.5, 1);
        public String_NV FlowExponentCalculated = new String_NV("Flow exponent calculated", UNITid.Relation, "", 6, 0.5, 1);

        /// <summary>
        /// Both belong to the LeakageSlitDimension type.
        /// </summary>
        public String_NV ReferencePressureDifference = new String_NV("Reference pressure difference", UNITid.Pressure, 10, 6, 0, 1E10);
        public String_NV LeakageArea = new String_NV("Leakage area", UNITid.AirflowLeakage, "", 6, 0, 1E10);

        /// <summary>
        /// The dialog shows only one of the two flows, chosen by FanType, but both are always
        /// written to the array.
        /// </summary>
        public String_NV ConstantMassFlow = new String_NV("Maximal mass flow", UNITid.MassFlow, "", 6, 1E-10, 1E10);
        public String_NV ConstantVolumeFlow = new String_NV("Maximal volume flow", UNITid.Volume2, "", 6, 1E-10, 1E10);
        /// <summary>
        /// Used only for fans whose direction is ExtractAirOpposite, that do not sit between two
        /// heated zones, and whose target zone id is not -3; getObjects and ArrayAirFlowDataForDll
        /// repeat this same test.
        /// </summary>
        public String_NV HeatRecovery = new String_NV("Heat recovery efficiency", UNITid.Relation, "0", 6, 0, 1,1,0);
        public String_NV MoistureRecovery = new String_NV("Moisture recovery efficiency", UNITid.Relation, "0", 6, 0, 1,1,0);

        /// <summary>
        /// Schedule of the opening factor; Period_File.Selection chooses between this period list
        /// and a file column. It is checked and sent only when isTimeChangeAble is true.
        /// </summary>
        public List_Period ListPeriod = new List_Period(PeriodsNr.AirFlowModel_OpeningFacor);
        public Int_N Unit_Period = new Int_N("Unit", 5, SC_ProgData.indexList_Units, new int[] { (int)UNITid.Relation });
        public d_File_Data Period_File = new d_File_Data(UNITid.Relation);

        /// <summary>
        /// Used instead of FlowExponent and FlowCoefficient when dc is transparent, and as the
        /// editable pair for DirectionDependent_Opening.
        /// </summary>
        public String_NV FlowExponentTransp = new String_NV("Flow exponent (closed)", UNITid.Relation, 0.65, 6, 0.5, 1);
        public String_NV FlowCoefficientTransp = new String_NV("Flow coefficient (closed)", UNITid.Width, "", 6, 0, 5);

        public String_NV DischargeCoefficientTransp = new String_NV("Discharge coefficient (open)", UNITid.Relation, 0.6, 6, 0, 1);

        /// <summary>
        /// Read by canBeAirFlowRelevant of other components when the building setting is not above
        /// DataFromWUFIPro.
        /// </summary>
        public Bool_N Relevant = new Bool_N("Relevant for air flow", false);

        /// <summary>
        /// Shown only when DistributionFactorRequired holds and dc.Art is 1 or 2, yet it is always
        /// copied to storage and written to slot 38.
        /// </summary>
        public String_NV DistributionFactor = new String_NV("Air leakage distribution factor", UNITid.Relation, "", 5, 0, 1);


        /// <summary>
        /// Pressure-drop and flow points of a Predefined fan. ListFanPerformanceData_OK holds the
        /// result of the last curve fit; CreateOutputFanPerformanceDiagram sets it and
        /// CheckData_WUFIplus reads it.
        /// </summary>
        public List_FanPerformanceData ListFanPerformanceData = new List_FanPerformanceData();
        public Bool_N ListFanPerformanceData_OK = new Bool_N(false);

        /// <summary>
        /// The owning component; it is null until assigned, and almost every method below
        /// dereferences it.
        /// </summary>
        public d_Component dc = null;

        // Its hint numbers are set by d_Component once dc is set: getObjects reads dc.
        public d_Component_AirFlow()
        {
        }

       

        /// <summary>
        /// Offsets hint numbers by Type.Val so that each element type gets its own hint. For
        /// example, HintNrFirstFree 100 and Type 2 give FlowExponent 102 and HydraulicDiameter 122.
        /// The values reflect Type at call time only.
        /// </summary>
        public void setHintNrsAdd()
        {
            FlowExponent.HintNr = HintNrFirstFree + Type.Val;
            HydraulicDiameter.HintNr = (HintNrFirstFree + Type.Val) + 20;
        }




        /// <summary>
        /// Dispatches on the request and passes the fields that apply to base.getObjects; several
        /// branches call back into the n23 dialog branch.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            int typeAFE = -99;
            bool optData = false;
            bool distrFactor = false;
            bool isRef = false;

            // The n52 request skips these lookups, so dc is never read. Because typeAFE keeps -99
            // and the flags stay false, n52 falls through to the final branch and gets every
            // field.
            if (NumGetObjects != Num_GetObjects.n52_get_all_output_data_saveload)
            {
                typeAFE = getAirFlowType();
                optData = optionalData();
                distrFactor = DistributionFactorRequired();
                // Art 1 and 2 are the kinds that getAirFlowType forces to a direction-dependent
                // type.
                isRef = dc.Art.Val == 1 || dc.Art.Val == 2;
            }

            if (NumGetObjects == Num_GetObjects.n23_Get_Parameter_Dialog)
            {
                // The recommendation heading appears only when the optional-data path is active.
                if (optData && distrFactor && isRef)
                    base.getObjects(SC_D.enText(entext.recommendedValue));
                if (distrFactor && isRef)
                    base.getObjects(DistributionFactor);

                // Calculated values are shown beside the editable ones, preceded by a heated-zone
                // recommendation only when optional data applies.
                if (typeAFE == (int)TYP_AirFlow.DirectionDependent)
                {
                    if (optData)
                        base.getObjects(SC_D.enText(entext.recommendedValueHeated));
                    base.getObjects(FlowExponentCalculated, FlowExponent, FlowCoefficientCalculated, FlowCoefficient);
                }
                else if (typeAFE == (int)TYP_AirFlow.DirectionDependent_Opening)
                {
                    if (optData && distrFactor)
                        base.getObjects(SC_D.enText(entext.recommendedValue));
                    base.getObjects(DischargeCoefficientTransp, WidthO, HeightO);
                    if (optData)
                        base.getObjects(SC_D.enText(entext.recommendedValueHeated));
                    base.getObjects(FlowExponentCalculated, FlowExponentTransp, FlowCoefficientCalculated, FlowCoefficientTransp);
                }
                else if (typeAFE == (int)TYP_AirFlow.Opening)
                    base.getObjects(FlowExponent, DischargeCoefficient, OpeningArea, HydraulicDiameter, ReynoldsNumber);
                else if (typeAFE == (int)TYP_AirFlow.LeakageSlitDimension)
                    base.getObjects(FlowExponent, DischargeCoefficient, ReferencePressureDifference, LeakageArea);
                else if (typeAFE == (int)TYP_AirFlow.Slit)
                    base.getObjects(Width, Length);
                else if (typeAFE == (int)TYP_AirFlow.Duct)
                    base.getObjects(DuctLength, CrosSectionalArea, HydraulicDiameter, SumDynamicLossCoefficients, RoughnessDimension);
                else if (typeAFE == (int)TYP_AirFlow.Fan)
                {
                    // Recovery efficiencies are offered only under the same zone and direction
                    // test used when saving and when filling the array.
                    if (FanDirection.Val == (int)TYP_AF_FanDirection.ExtractAirOpposite && (dc.is_AtHeatedZone() == false || dc.is_ToHeatedZone() == false) && dc.IdentNrZoneTo.Val != -3)
                        base.getObjects(HeatRecovery, MoistureRecovery);

                    if (FanType.Val == (int)TYP_AirFlow_Fan.ConstantMassFlow)
                        base.getObjects(ConstantMassFlow);
                    else if (FanType.Val == (int)TYP_AirFlow_Fan.ConstantVolumeFlow)
                        base.getObjects(ConstantVolumeFlow);
                }
            }

            else if (NumGetObjects == Num_GetObjects.n18_new_Opening)
            {
                // Type is editable only for non-reference components, since getAirFlowType ignores
                // it when dc.Art is 1 or 2; the dialog fields are then added through recursion.
                if (isRef == false)
                    base.getObjects(Type);

                getObjects(Num_GetObjects.n23_Get_Parameter_Dialog);
            }

            else if (NumGetObjects == Num_GetObjects.n34_Control)
            {
                // Lists the fields that must be valid. For the two direction-dependent types,
                // exponent and coefficient are required only when optional data does not apply;
                // otherwise n35 checks them. All other types reuse the dialog set.
                if (distrFactor && isRef)
                    base.getObjects(DistributionFactor);

                if (typeAFE == (int)TYP_AirFlow.DirectionDependent)
                {
                    if (optData == false)
                        base.getObjects(FlowExponent, FlowCoefficient);
                }
                else if (typeAFE == (int)TYP_AirFlow.DirectionDependent_Opening)
                {
                    base.getObjects(DischargeCoefficientTransp, WidthO, HeightO);
                    if (optData == false)
                        base.getObjects(FlowExponentTransp, FlowCoefficientTransp);
                }

                else
                    getObjects(Num_GetObjects.n23_Get_Parameter_Dialog);
            }

            else if (NumGetObjects == Num_GetObjects.n35_Control_Optional)
            {
                // The counterpart of n34: exponent and coefficient are checked here, as optional
                // values, only on the optional-data path.
                if (typeAFE == (int)TYP_AirFlow.DirectionDependent)
                {
                    if (optData)
                        base.getObjects(FlowExponent, FlowCoefficient);
                }
                else if (typeAFE == (int)TYP_AirFlow.DirectionDependent_Opening)
                {
                    if (optData)
                        base.getObjects(FlowExponentTransp, FlowCoefficientTransp);
                }
            }

            else if (NumGetObjects == Num_GetObjects.n3_DBF_CopyFrom || NumGetObjects == Num_GetObjects.n4_DBF_CopyTo)
            {
                // Keys used by several branches are held in locals so each field is stored under
                // one name whatever the type.
                string n_flexp = "FlowExponent";
                string n_disco = "DischargeCoefficient";
                string n_hyddi = "HydraulicDiameter";

                base.getObjects(Type, "Type");

                base.getObjects(DistributionFactor, "DistributionFactor");

                // When SC_LS.coLoad is true every branch below runs and all type-specific fields
                // are copied; otherwise only the current type's fields are.
                if (typeAFE == (int)TYP_AirFlow.DirectionDependent || SC_LS.coLoad)
                    base.getObjects(FlowExponent, n_flexp, FlowCoefficient, "FlowCoefficient",
                        FlowExponentCalculated, "FlowExponentCalculated", FlowCoefficientCalculated, "FlowCoefficientCalculated");

                if (typeAFE == (int)TYP_AirFlow.DirectionDependent_Opening || SC_LS.coLoad)
                    base.getObjects(DischargeCoefficientTransp, "DischargeCoefficientOpen", FlowExponentTransp, "FlowExponentClosed",
                        FlowCoefficientTransp, "FlowCoefficientClosed", WidthO, "WidthOpenable", HeightO, "HeightOpenable");
                if (typeAFE == (int)TYP_AirFlow.Opening || SC_LS.coLoad)
                    base.getObjects(FlowExponent, n_flexp, DischargeCoefficient, n_disco, OpeningArea, "NetArea", HydraulicDiameter, n_hyddi
                        , ReynoldsNumber, "ReynoldsNumber");
                if (typeAFE == (int)TYP_AirFlow.LeakageSlitDimension || SC_LS.coLoad)
                    base.getObjects(FlowExponent, n_flexp, DischargeCoefficient, n_disco, ReferencePressureDifference, "ReferencePressureDifference", LeakageArea, "LeakageArea");
                if (typeAFE == (int)TYP_AirFlow.Slit || SC_LS.coLoad)
                    base.getObjects(Width, "Width", Length, "Length");
                if (typeAFE == (int)TYP_AirFlow.Duct || SC_LS.coLoad)
                    base.getObjects(DuctLength, "DuctLength", CrosSectionalArea, "CrosSectionalArea",
                        HydraulicDiameter, n_hyddi, SumDynamicLossCoefficients, "SumDynamicLossCoefficients", RoughnessDimension, "RoughnessDimension");
                if (typeAFE == (int)TYP_AirFlow.Fan || SC_LS.coLoad)
                {
                    base.getObjects(FanType, "FanType", FanDirection, "FunDirection");
                    if (FanType.Val == (int)TYP_AirFlow_Fan.ConstantMassFlow || SC_LS.coLoad)
                    {
                        base.getObjects(ConstantMassFlow, "MassFlow");
                    }
                    if (FanType.Val == (int)TYP_AirFlow_Fan.ConstantVolumeFlow || SC_LS.coLoad)
                    {
                        base.getObjects(ConstantVolumeFlow, "VolumeFlow");
                    }
                    // The same recovery condition as in the dialog, combined with coLoad so the
                    // values are copied whenever all branches run.
                    if ((dc.is_AtHeatedZone() && dc.is_ToHeatedZone()) == false && FanDirection.Val == (int)TYP_AF_FanDirection.ExtractAirOpposite && dc.IdentNrZoneTo.Val != -3 || SC_LS.coLoad)
                        base.getObjects(HeatRecovery, "HeatRecovery", MoistureRecovery, "MoistureRecovery");

                    if (FanType.Val == (int)TYP_AirFlow_Fan.Predefined || SC_LS.coLoad)
                    {
                        // The point list is stored together with the flag telling whether its fit
                        // succeeded.
                        base.getObjects(ListFanPerformanceData, "PerformanceCurve", "PressurDrop_Flow",
                            ListFanPerformanceData_OK, "DataOK");
                    }
                }
                // Schedule data is copied for the opening, direction-dependent opening, duct and
                // fan types.
                if (typeAFE == (int)TYP_AirFlow.Opening || typeAFE == (int)TYP_AirFlow.DirectionDependent_Opening || typeAFE == (int)TYP_AirFlow.Duct || typeAFE == (int)TYP_AirFlow.Fan || SC_LS.coLoad)
                {
                    SC_ProgData.getObjects_PeriodicData_XML(this, null, Period_File, ListPeriod);
                }

                base.getObjects(AdditionalControl, "AdditionalControl");
            }

            else if (NumGetObjects == Num_GetObjects.n12_Get_Indenture)
            {
            }
            else
                base.getObjects(Type, DischargeCoefficient, WidthO, HeightO, FlowCoefficient,
                    HydraulicDiameter, ReynoldsNumber, OpeningArea, Width, Length, DuctLength, CrosSectionalArea, SumDynamicLossCoefficients, RoughnessDimension, Relevant, FlowExponent,
                    ListPeriod, Unit_Period, Period_File, ReferencePressureDifference, LeakageArea, FanType, ConstantMassFlow, ConstantVolumeFlow, ListFanPerformanceData,
                    HeatRecovery, MoistureRecovery, ListFanPerformanceData_OK, FanDirection,
                    FlowExponentTransp, FlowCoefficientTransp, DischargeCoefficientTransp, DistributionFactor, FlowCoefficientCalculated, FlowExponentCalculated, AdditionalControl);
        }


        /// <summary>
        /// Returns the effective type. Art 1 forces DirectionDependent and Art 2 forces
        /// DirectionDependent_Opening. Art 3 keeps Type only if it is Fan, Opening, Slit, Duct or
        /// LeakageSlitDimension, and otherwise falls back to Opening; any other Art returns Type
        /// unchanged. For example, Art 3 with Type DirectionDependent yields Opening.
        /// </summary>
        public int getAirFlowType()
        {
            int typeAFE = Type.Val;

            if (dc.Art.Val == 1)
            {
                typeAFE = (int)TYP_AirFlow.DirectionDependent;
            }
            else if (dc.Art.Val == 2)
            {
                typeAFE = (int)TYP_AirFlow.DirectionDependent_Opening;
            }
            else if (dc.Art.Val == 3)
            {
                if (typeAFE != (int)TYP_AirFlow.Fan && Type.Val != (int)TYP_AirFlow.Opening && Type.Val != (int)TYP_AirFlow.Slit && Type.Val != (int)TYP_AirFlow.Duct
                    && Type.Val != (int)TYP_AirFlow.LeakageSlitDimension)
                    typeAFE = (int)TYP_AirFlow.Opening;
            }
            return typeAFE;
        }



        /// <summary>
        /// True only for Art 1 or 2 components that lead directly to outer air while the
        /// building-wide AFsettings is above DataFromWUFIPro; it moves exponent and coefficient
        /// from the required checks to the optional ones.
        /// </summary>
        public bool optionalData()
        {
            bool result = (dc.Art.Val == 1 || dc.Art.Val == 2) && dc.is_DirectToOuterAir();
            if (result)
            {

                result = dc.pVar.Building.BuildingAirFlow.AFsettings.Val > (int)AFbuildingSettings.DataFromWUFIPro;
            }

            return result;
        }

        /// <summary>
        /// Adds one condition to optionalData: the building must distribute leakage to components
        /// by a specific fraction.
        /// </summary>
        public bool DistributionFactorRequired()
        {
            bool result = optionalData();
            if (result)
            {
                result = dc.pVar.Building.BuildingAirFlow.DistributionToComponents.Val == (int)TYP_DistributionToComponents.SpecificFraction;
            }

            return result;
        }

        /// <summary>
        /// Types that take an opening-factor schedule; because of the &gt;= test, any type value at
        /// or above Fan counts.
        /// </summary>
        public bool isTimeChangeAble()
        {
            int typeAFE = getAirFlowType();
            return typeAFE == (int)TYP_AirFlow.DirectionDependent_Opening || typeAFE == (int)TYP_AirFlow.Opening
                || typeAFE == (int)TYP_AirFlow.Duct || typeAFE >= (int)TYP_AirFlow.Fan;
        }

        /// <summary>
        /// Decides whether this component may take part in the air-flow model, from its zone
        /// placement and the zones' settings.
        /// </summary>
        public bool canBeAirFlowRelevant()
        {
            if (SC_ProgData.Scope_DIN4108_2()) return false;

            bool result = dc.is_AtZone();
            if (result)
            {
                // Inner partitions, components touching ground and those with target zone id -3
                // are excluded.
                if (dc.is_InnerPartition() || dc.is_ToGround() || dc.IdentNrZoneTo.Val == -3)
                    result = false;
            }

            if (result)
            {
                // A component of a heated zone follows that zone's UseAirFlowModel.
                if (dc.is_AtHeatedZone())
                {
                    result = dc.dZ.UseAirFlowModel();
                }

                else if (dc.is_AtAttachedZone())
                {
                    // A component of an attached zone counts if at least one heated-zone component
                    // faces this zone and its zone uses the air-flow model. When the setting is at
                    // or below DataFromWUFIPro, that facing component must also be flagged
                    // Relevant.
                    int nrAtt = 0;
                    foreach (d_Component dCom in dc.pVar.Building.ListComponent)
                    {
                        if (dc.pVar.Building.BuildingAirFlow.AFsettings.Val > (int)AFbuildingSettings.DataFromWUFIPro)
                        {
                            if (dCom.is_AtHeatedZone() && dCom.IdentNrZoneTo.Val == dc.IdentNrZone.Val)
                            {
                                if (dCom.dZ.UseAirFlowModel())
                                    nrAtt++;
                            }
                        }
                        else
                        {
                            if (dCom.is_AtHeatedZone() && dCom.IdentNrZoneTo.Val == dc.IdentNrZone.Val && dCom.AirFlow.Relevant.Val)
                            {
                                if (dCom.dZ.UseAirFlowModel())
                                    nrAtt++;
                            }
                        }
                    }
                    result = nrAtt > 0;
                }
            }

            return result;
        }

        /// <summary>
        /// Checking is forced only above DataFromWUFIPro; below that it returns false even for
        /// components that could be relevant.
        /// </summary>
        public bool mustBeChecked()
        {
            bool result = false;

            if (dc.pVar.Building.BuildingAirFlow.AFsettings.Val > (int)AFbuildingSettings.DataFromWUFIPro)
            {
                result = canBeAirFlowRelevant();
            }

            return result;
        }

        /// <summary>
        /// Writes all pressures first, then all flows, starting at StartPos. With four points at
        /// StartPos 26, pressures fill 26 to 29 and flows fill 30 to 33. The caller's array needs
        /// room for twice the point count.
        /// </summary>
        public void SupplementPointsPerformanceCoeff(double[] dd, int StartPos)
        {
            int ip = 0;
            for (int i = 0; i < 2; i++)
            {
                foreach (d_FanPerformanceData fData in ListFanPerformanceData)
                {
                    if (i == 0) dd[StartPos + ip] = fData.Pressure.Val;
                    else dd[StartPos + ip] = fData.Flow.Val;
                    ip++;
                }
            }
        }

        /// <summary>
        /// Evaluates the fitted cubic as pressure drop for flow x; coefficients 0, 0, -2, 10 at x =
        /// 3 give 4.
        /// </summary>
        private double ValuePressureFanPerformance(double x, double coeff_a, double coeff_b, double coeff_c, double coeff_d)
        {
            return coeff_a * x * x * x + coeff_b * x * x + coeff_c * x + coeff_d;
        }

        /// <summary>
        /// Fits the cubic through getFanPerformanceCoeff_dll, where a negative return means
        /// failure, and stores the outcome in ListFanPerformanceData_OK. With a null
        /// OutputPredefined it only fits; otherwise it draws the curve or the error text.
        /// </summary>
        public bool CreateOutputFanPerformanceDiagram(C_OutputPredefined OutputPredefined, double HeightGrid)
        {
            bool OK2 = false;
            int nrPoints = 11;

            double calc_a, calc_b, calc_c, calc_d;

            // Eight slots hold four pressures followed by four flows.
            double[] dd = new double[8];
            SupplementPointsPerformanceCoeff(dd, 0);
            int errout = SC_WUFIplus.getFanPerformanceCoeff_dll(dd, out calc_a, out calc_b, out calc_c, out calc_d);

            if (errout >= 0)
            {
                OK2 = true;

                if (OutputPredefined != null)
                {
                    double xminAx = 0.0, yminAx = 0.0;
                    double lenghtX = 0.0, lenghtY = 0.0;
                    double sDX, sDY, sDXc, xcAxis, ycAxis;

                    double[] arrX = new double[nrPoints];
                    double[] arrY = new double[nrPoints];

                    foreach (d_FanPerformanceData fData1 in ListFanPerformanceData)
                    {
                        if (fData1.Flow.Val > lenghtX) lenghtX = fData1.Flow.Val;
                    }

                    // The pressure axis is scaled from the fitted pressure at zero flow.
                    yminAx = ValuePressureFanPerformance(0, calc_a, calc_b, calc_c, calc_d);

                    // Without a positive flow point nothing is drawn, yet the fit still counts as
                    // successful.
                    if (lenghtX > 0.0)
                    {
                        // Extends the flow range in steps of one fifth of the largest flow until
                        // the fitted pressure is no longer positive. With a largest flow of 100
                        // and positive pressure at 100 and 120 but not at 140, the range ends at
                        // 140.
                        sDX = lenghtX / 5;
                        while (ValuePressureFanPerformance(lenghtX, calc_a, calc_b, calc_c, calc_d) > 0.0) lenghtX += sDX;
                        SC_Output.Calc_Min_Max_dXY(xminAx, lenghtX, 5, UNITid.Volume2, false, out sDXc, out xcAxis, out sDX);
                        SC_Output.Calc_Min_Max_dXY(xminAx, yminAx, 5, UNITid.Pressure, false, out sDY, out ycAxis, out lenghtY);





                        Output_Diagram Diag =
                        OutputPredefined.NewDiagram(2.0, 0.5, 0, 12.3, HeightGrid,
                            sDXc, xcAxis, sDX,
                            sDY, ycAxis, lenghtY,
                            UNITid.Pressure, UNITid.Volume2, true);

                        // Samples eleven points evenly from 0 to xcAxis; an xcAxis of 150 gives a
                        // step of 15.
                        sDX = xcAxis / (nrPoints - 1);
                        arrX[0] = 0;
                        arrY[0] = yminAx;
                        for (int i = 1; i < nrPoints; i++)
                        {
                            arrX[i] = arrX[i - 1] + sDX;
                            arrY[i] = ValuePressureFanPerformance(arrX[i], calc_a, calc_b, calc_c, calc_d);
                        }

                        Diag.descrLeft = SC_D.tr("Pressure drop") + " " + SC_D.sUnit(UNITid.Pressure, true);
                        Diag.descrBottom = SC_D.tr("Volume flow") + " " + SC_D.sUnit(UNITid.Volume2, true);
                        Diag.distTextBottom = 0.5;

                        Diag.AddCurve(1, "", enumPen.thick, arrX, arrY);
                    }
                }
            }

            else if (OutputPredefined != null)
                OutputPredefined.NewText(0.3, 1, 0, ertextFanPerformance(), enumFont.normal, false);


            ListFanPerformanceData_OK.Val = OK2;

            return OK2;
        }



        /// <summary>
        /// Validates only while SC_ProgData.OKcalc is still true. Predefined fans check each point
        /// and then the fit flag; other types check the n34 fields as required and the n35 fields
        /// as optional, followed by the schedule.
        /// </summary>
        public void CheckData_WUFIplus(params int[] IndexPages)
        {
            if (SC_ProgData.Scope_DIN4108_2()) return;

            if (SC_ProgData.OKcalc)
            {

                if (Type.Val == (int)TYP_AirFlow.Fan && FanType.Val == (int)TYP_AirFlow_Fan.Predefined)
                {
                    string cname = ", " + SC_D.tr("Nr.");
                    for (int i = 0; i < ListFanPerformanceData.Count; i++)
                    {
                        d_FanPerformanceData fD = (d_FanPerformanceData)ListFanPerformanceData[i];
                        SC_ProgData.CheckObject_Calc(fD.Pressure, dc, cname + (i + 1).ToString(), IndexPages: IndexPages);
                        SC_ProgData.CheckObject_Calc(fD.Flow, dc, cname + (i + 1).ToString(), IndexPages: IndexPages);
                    }
                    // The fit flag is tested only after every point has passed, so bad points are
                    // not also reported as a failed fit.
                    if (SC_ProgData.OKcalc)
                    {
                        SC_ProgData.CheckCondition_Calc(ListFanPerformanceData_OK.Val, dc, ertextFanPerformance(), IndexPages);
                    }
                }

                else
                {
                    SC_ProgData.CheckObject_Calc(this, dc, Num_GetObjects.n34_Control, IndexPages: IndexPages);
                    SC_ProgData.CheckObjectOptional_Calc(this, dc, Num_GetObjects.n35_Control_Optional, IndexPages: IndexPages);
                }


                if (isTimeChangeAble() && SC_ProgData.OKcalc)
                {
                    string errortext = "";
                    bool OK;

                    // The schedule comes from a file column or from the period list; list warnings
                    // are added as warnings and do not fail the check.
                    if (Period_File.Selection.Val == (int)TYP_PeriodType.File)
                    {
                        OK = Period_File.FileFileColumn.OK_(out errortext, Unit_Period);
                    }
                    else
                    {
                        string warningtext;
                        OK = ListPeriod.OK(out errortext, out warningtext);
                        if (warningtext != "")
                            SC_ProgData.addWarning(warningtext, dc);
                    }
                    if (OK == false)
                    {
                        // Points the error to page 1 through the last entry of IndexPages, so at
                        // least one entry is required.
                        IndexPages[IndexPages.Length - 1] = 1;
                        SC_ProgData.addErrorText(SC_D.tr("Air flow") + ": " + errortext, dc, IndexPages);
                    }
                }
            }
        }




        /// <summary>
        /// Builds the 41-slot parameter array for one orientation part, using the
        /// transparent-component and fan substitutions below.
        /// </summary>
        public double[] ArrayAirFlowDataForDll(d_PartOrientationAct dpo)
        {
            int dArr_n = 41;

            int typeAFE = getAirFlowType();

            double Area = dpo.Area.Val;
            double FlowExponent_ = BranoRia.SC_D.getValue_ifNotOKAlternative(FlowExponent, -1);
            double FlowCoefficient_ = BranoRia.SC_D.getValue_ifNotOKAlternative(this.FlowCoefficient, -1);

            double DischargeCoefficient_ = DischargeCoefficient.Val;

            // Transparent components send their own exponent, coefficient and discharge values in
            // the same slots.
            if (dc.is_Transparent())
            {
                FlowExponent_ = BranoRia.SC_D.getValue_ifNotOKAlternative(FlowExponentTransp, -1);
                FlowCoefficient_ = BranoRia.SC_D.getValue_ifNotOKAlternative(FlowCoefficientTransp, -1);

                DischargeCoefficient_ = DischargeCoefficientTransp.Val;
            }

            // For the Opening type, the net area replaces the orientation part's area.
            if (getAirFlowType() == (int)TYP_AirFlow.Opening)
                Area = OpeningArea.Val;


            // For fans the type slot carries FanType instead of the air-flow type.
            if (Type.Val == (int)TYP_AirFlow.Fan)
            {
                typeAFE = FanType.Val;
            }

            double[] dArr = new double[dArr_n];
            for (int i = 0; i < dArr_n; i++)
                dArr[i] = 0.0;

            // The 26 values listed here occupy the first slots in this order; the writes at 26,
            // 34, 36 and 38 below continue that layout.
            SC_D.Fill_Array(dArr, 0, typeAFE, 0, 0,
                dpo.HeightAboveGround.Val, dpo.HeightAboveGround.Val, 0, dpo.Azimuth_N_.Val,
                FlowExponent_,
                DischargeCoefficient_,
                FlowCoefficient_, Area, WidthO.Val, HeightO.Val, Width.Val, Length.Val,
                DuctLength.Val, HydraulicDiameter.Val, ReynoldsNumber.Val,
                CrosSectionalArea.Val, SumDynamicLossCoefficients.Val, RoughnessDimension.Val,
                ReferencePressureDifference.Val, 1.0,
                LeakageArea.Val, ConstantMassFlow.Val, ConstantVolumeFlow.Val);

            // Slots 34 and 35 carry the fan direction and whether a schedule follows.
            SC_D.Fill_Array(dArr, 34, FanDirection.Val, SC_D.BoolDouble(isTimeChangeAble()));

            if (Type.Val == (int)TYP_AirFlow.Fan)
            {
                if (FanType.Val == (int)TYP_AirFlow_Fan.Predefined)
                    SupplementPointsPerformanceCoeff(dArr, 26);
                if ((dc.is_AtHeatedZone() && dc.is_ToHeatedZone()) == false && FanDirection.Val == (int)TYP_AF_FanDirection.ExtractAirOpposite && dc.IdentNrZoneTo.Val != -3)
                    SC_D.Fill_Array(dArr, 36, HeatRecovery.Val, MoistureRecovery.Val);
            }

            
            // The last three slots, 38 to 40, hold the distribution factor, the inclination and
            // the additional control.
            SC_D.Fill_Array(dArr, 38, DistributionFactor.Val, dc.Inclination(), AdditionalControl.Val);



            return dArr;
        }



        /// <summary>
        /// Sends the component array first, then the opening-factor schedule for this part's
        /// index_dll, either as a reference to a file column or as the period list.
        /// </summary>
        public void sendDataToDLL(d_PartOrientationAct dpo)
        {
            double[] dArr = ArrayAirFlowDataForDll(dpo);
            SC_WUFIplus.setComponentAirFlowData_dll(SC_WUFIplus.idVar, dpo.index_dll.Val, dArr);

            if (isTimeChangeAble())
            {
                if (Period_File.Selection.Val == (int)TYP_PeriodType.File)
                {
                    SC_WUFIplus.setPeriod_dll(SC_WUFIplus.idVar, (int)TYP_WUFI_Period.WUFI_AirflowFacDataSet, dpo.index_dll.Val, 0, 0,
                        1, -1, -1);
                    SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, (int)TYP_WUFI_Period.WUFI_AirflowFacDataSet, dpo.index_dll.Val, 0, 0,
                        Period_File.FileFileColumn.IdentNrFile.Val, Period_File.FileFileColumn.IdentNrFileColumn.Val, 1, 0);
                }
                else
                {
                    ListPeriod.sendDataToDLL_(5, dpo.index_dll.Val, 0, 0, 0, 1, Unit_Period);
                }
            }
        }

        /// <summary>
        /// The same text is used for the diagram output and for the data check.
        /// </summary>
        private string ertextFanPerformance()
        {
            return SC_D.tr("Not valid data or pressure drop is not monotonic");
        }







        /// <summary>
        /// Prints the n18 field set (Type when editable plus the dialog fields), the fan type for
        /// fans, the performance diagram for Predefined fans and the schedule when there is one.
        /// </summary>
        public void CreateOutputData_WUFIplus(string cname, C_OutputPredefined OutputPredefined)
        {
            string cC = cname + ": " + SC_D.tr("Air flow model data");
            Output_SmallTable OutputSmallTable = OutputPredefined.NewSmallTable(cC, this, Num_GetObjects.n18_new_Opening, new double[] { 9, 8 });

            if (Type.Val == (int)TYP_AirFlow.Fan)
                OutputSmallTable.AddRow_AddFirstColumn(FanType);

            if (Type.Val == (int)TYP_AirFlow.Fan && FanType.Val == (int)TYP_AirFlow_Fan.Predefined)
            {
                // The dummy row reserves space before the diagram is drawn at height 6; drawing it
                // also refreshes ListFanPerformanceData_OK.
                OutputSmallTable.AddRow_dummy(0.6);
                CreateOutputFanPerformanceDiagram(OutputPredefined, 6);
                OutputPredefined.NewText(0, 0, 0.7, " ");
            }

            if (isTimeChangeAble())
            {
                List_Period.CreateOutput_WUFIplus(OutputSmallTable, Period_File, ListPeriod, (UNITid)Unit_Period.Val
                    , SC_D.ConnectedStrings(": ", SC_D.tr("Schedule"), cname), -1, 9.0, 8.0, this);
            }
        }


    }
}
