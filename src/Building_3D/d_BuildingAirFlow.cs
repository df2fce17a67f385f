/*
 * Holds the building-wide air flow inputs and the air flow results. The inputs are the choice of
 * infiltration model with its parameters, the shares that spread leakage over component kinds, and
 * the pressure-test options. getObjects returns a different subset for each purpose: named pairs
 * for copy and move, the parameters of the model chosen in AFsettings for the type panel, fixed
 * groups for the frames and pressure panels, nothing for onlyData, and every field including
 * ResDouble otherwise. ArrayAirFlowDataForDll flattens the wind profile of the passed building and
 * these inputs into one double array, and sendDataToDLL hands that array to
 * SC_WUFIplus.setVariantData.
 */
using System;
using BranoRia;

namespace Building_3D
{
    public class d_BuildingAirFlow : C_Basic
    {
        public d_Building building;

        /// <summary>
        /// Chooses the infiltration model. Values 2, 3 and 4 decide which parameter group
        /// getObjects shows on the type panel, and the raw value also goes into the DLL array. The
        /// default 1 shows no parameters on that panel.
        /// </summary>
        public Int_NV AFsettings = new Int_NV("Settings",
            1, SC_ProgData.IndexList_AirFlowSettings);

        public Int_NV DistributionToComponents = new Int_NV("Secondary distribution to components",
            1, SC_ProgData.indexListSolarDistribution);

        public Int_NV FanInZone_PT = new Int_NV("Fan in Zone",
            -1, SC_ProgData.indexListZoneAttachment);
        public Int_NV CloseEnvelopeWindows_PT = new Int_NV("Close envelope windows",
            1, SC_ProgData.IndexList_YesNo);
        public Int_NV CloseEnvelopeOpenings_PT = new Int_NV("Close envelope openings",
            1, SC_ProgData.IndexList_YesNo);
        public Int_NV OpenInnerDoors_PT = new Int_NV("Open inner doors",
            1, SC_ProgData.IndexList_YesNo);
        public Int_NV OpenInnerOpenings_PT = new Int_NV("Open inner openings",
            1, SC_ProgData.IndexList_YesNo);

        public String_NV Infiltration = new String_NV("Infiltration (ACH50)",
            UNITid.nVal, "", 6, 0, 100);
        public String_NV InfiltrationExponent = new String_NV("Infiltration Exponent",
            UNITid.single, "", 6, 0, 100);

        public String_NV LeakageCoefficient = new String_NV("Leakage coefficient",
            UNITid.del, 0.7, 6, 0, 100);
        public String_NV LeakageExponent = new String_NV("Leakage exponent",
            UNITid.single, "", 6, 0, 100);

        public String_NV EffectiveLeakageArea = new String_NV("Effective leakage area (ELA)",
            UNITid.para, "", 6, 0, 100);
        public String_NV ReferencePressureDifference = new String_NV("Reference pressure difference",
            UNITid.press, "", 6, 0, 100);
        public String_NV ReferenceDischargeCoefficient = new String_NV("Reference discharge coefficient",
            UNITid.single, "", 6, 0, 100);
        public String_NV ReferenceFlowExponent = new String_NV("Reference flow exponent",
            UNITid.single, "", 6, 0, 100);

        /// <summary>
        /// Shares that spread leakage over exterior walls, windows and ceiling/roof. The defaults
        /// 0.70, 0.15 and 0.15 add up to 1.0.
        /// </summary>
        public String_NV OpaqueComponents = new String_NV("Opaque components (exterior walls)",
            UNITid.single, 0.70, 6, 0, 100);
        public String_NV TransparentComponents = new String_NV("Transparent components (windows)",
            UNITid.single, 0.15, 6, 0, 100);
        public String_NV CeilingRoof = new String_NV("Ceiling, Roof",
            UNITid.single, 0.15, 6, 0, 100);

        /// <summary>
        /// Default 50 in pressure units. Its lower bound of 1 is unlike the 0 used by the other
        /// values here.
        /// </summary>
        public String_NV DeltaPressure_PT = new String_NV("Delta Pressure",
            UNITid.press, 50, 6, 1, 1e5);

        public Bool_N OverwriteExistingParams = new Bool_N
            ("Overwrite existing parameters in components", false);

        /// <summary>
        /// Result values, read in the order getResults names them: air change rate first, total net
        /// volume seventh.
        /// </summary>
        public C_SimpleArrayList ResDouble = new C_SimpleArrayList (kindSimpleArrayList.Double);

        public d_BuildingAirFlow()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Copy and move pass name–object pairs, so values are matched by key. ResDouble is not
            // in this list.
            if (NumGetObjects == Num_GetObjects.forCopy || NumGetObjects == Num_GetObjects.forMove)
            {
                getObjects(AFsettings,"AirFlowSettings",
                    DistributionToComponents,"DistributionToComponents",
                    Infiltration, "Infiltration",
                    InfiltrationExponent, "InfiltrationExponent",
                    LeakageCoefficient, "LeakageCoefficient",
                    LeakageExponent, "LeakageExponent",
                    EffectiveLeakageArea, "EffectiveLeakageArea",
                    ReferencePressureDifference, "ReferencePressureDifference",
                    ReferenceDischargeCoefficient, "ReferenceDischargeCoefficient",
                    ReferenceFlowExponent, "ReferenceFlowExponent",
                    OpaqueComponents,"OpaqueComponents",
                    TransparentComponents,"TransparentComponents",
                    CeilingRoof, "CeilingRoof",
                    FanInZone_PT, "FanInZone_PT",
                    CloseEnvelopeWindows_PT, "CloseEnvelopeWindows_PT",
                    CloseEnvelopeOpenings_PT, "CloseEnvelopeOpenings_PT",
                    OpenInnerDoors_PT, "OpenInnerDoors_PT",
                    OpenInnerOpenings_PT, "OpenInnerOpenings_PT",
                    DeltaPressure_PT, "DeltaPressure_PT",
                    OverwriteExistingParams, "OverwriteExistingParams");
            } else if (NumGetObjects == Num_GetObjects.panelAirflowTypeNr)
            {
                // Model 2 shows ACH50 infiltration and its exponent, 3 shows leakage coefficient
                // and exponent, and 4 shows ELA with its three reference values. Any other value
                // leaves the type panel with no parameters.
                if (AFsettings.Val == 2)
                    getObjects(Infiltration, InfiltrationExponent);
                else if (AFsettings.Val == 3)
                    getObjects(LeakageCoefficient, LeakageExponent);
                else if (AFsettings.Val == 4)
                    getObjects(EffectiveLeakageArea, ReferencePressureDifference,
                        ReferenceDischargeCoefficient, ReferenceFlowExponent);
            } else if (NumGetObjects == Num_GetObjects.panelAirflowFramesNr) {
                getObjects(OpaqueComponents, TransparentComponents, CeilingRoof, DistributionToComponents);
            } else if (NumGetObjects == Num_GetObjects.panelPressureDifferenceNr) {
                getObjects(DeltaPressure_PT, CloseEnvelopeWindows_PT, CloseEnvelopeOpenings_PT, OpenInnerDoors_PT, OpenInnerOpenings_PT);
            }
			else if (NumGetObjects == Num_GetObjects.onlyData)
			{
			} else
                getObjects(AFsettings,
                    DistributionToComponents,
                    Infiltration, InfiltrationExponent, 
                    LeakageCoefficient, LeakageExponent,
                    EffectiveLeakageArea, ReferencePressureDifference,
                    ReferenceDischargeCoefficient,ReferenceFlowExponent,
                    OpaqueComponents, TransparentComponents, CeilingRoof,
                    FanInZone_PT, CloseEnvelopeWindows_PT, CloseEnvelopeOpenings_PT,
                    OpenInnerDoors_PT, OpenInnerOpenings_PT, DeltaPressure_PT,
                    ResDouble, OverwriteExistingParams);
        }
        public myArrayList getResults()
        {
            // Pairs the entries of ResDouble with seven result names and their units, in this
            // order.
            return  SC_D.getResultNameUnitValue(ResDouble,new object[] {
                "Air change rate", UNITid.nVal,
			    "Leakage coefficient",UNITid.del,
			    "Leakage exponent",UNITid.single,
                "Maximal pressure drop on envelope", UNITid.press,
                "Maximal interzonal pressure drop", UNITid.press,
                "Mean pressure drop on envelope", UNITid.press,
				"Total net volume", UNITid.volume
                });
        }
        public void CheckData_WUFIplus(object CalcObject, params int[] IndexPages)
        {
            // Under the DIN 4108-2 scope no air flow check is done at all. Otherwise, only when
            // OKcalc is set, the type and frames groups are checked. The pressure-difference group
            // is not part of this check.
            if (SC_ProgData.Scope_DIN4108_2()) return;
            if (SC_ProgData.OKcalc)
            {
                SC_ProgData.CheckObject_Calc(this, CalcObject, Num_GetObjects.panelAirflowTypeNr, IndexPages);
                SC_ProgData.CheckObject_Calc(this, CalcObject, Num_GetObjects.panelAirflowFramesNr, IndexPages);
            }
        }
        public double[] ArrayAirFlowDataForDll(d_Building bd)
        {
            // Starts from the user-defined boundary layer thickness and exponent. Selection 5
            // keeps them; any other selection replaces both with columns 2 and 3 of that entry in
            // the boundary-layer list.
            double BoundaryLayerThickness=bd.WindBoundaryLayerThicknessUserDef.Val;
            double ExponentBoundary = bd.ExponentWindprofileUserDef.Val;
            if (bd.Selection_BoundaryLayerThicknessExponent.Val != 5)
            {
                BoundaryLayerThickness=(double)SC_D.getListDatafromNr_Object
                    (SC_ProgData.indexList_BoundaryLayerThicknessExponent,bd.Selection_BoundaryLayerThicknessExponent.Val,2);
                ExponentBoundary = (double)SC_D.getListDatafromNr_Object
                    (SC_ProgData.indexList_BoundaryLayerThicknessExponent, bd.Selection_BoundaryLayerThicknessExponent.Val, 3); ;
            }
            // The position of each value is what the receiver reads, so inserting or reordering an
            // entry shifts every later one. The first seven numbers are constants passed as they
            // stand. After them come building height, boundary layer thickness and exponent, the
            // two facade widths, AFsettings and the thirteen model and distribution values, 25 in
            // all. Integer selections are passed as doubles.
            double[] buildingData = { 200,1e-5,1e-6,
                2, 10, 270, 0.14,
                bd.BuildingHeight.ActValue(),
                BoundaryLayerThickness, ExponentBoundary,
                bd.FacadeWidth_WestEast.ActValue(),
                bd.FacadeWidth_NorthSouth.ActValue(),
			    AFsettings.Val,
			    Infiltration.Val ,
                InfiltrationExponent.Val,
			    LeakageCoefficient.Val,
                LeakageExponent.Val ,
                EffectiveLeakageArea.Val ,
			    ReferencePressureDifference.Val ,
                ReferenceDischargeCoefficient.Val ,
                ReferenceFlowExponent.Val ,
			    OpaqueComponents.Val ,
                TransparentComponents.Val ,
                CeilingRoof.Val ,
                DistributionToComponents.Val
            };
            return buildingData;
        }
        /// <summary>
        /// send Data for calculation to DLL
        /// </summary>
        /// <param name="bd"></param>
        public void sendDataToDLL(d_Building bd)
        {
            // The array is rebuilt on every call, so it always reflects the current building and
            // air flow values.
            SC_WUFIplus.setVariantData(SC_WUFIplus.idVar, 1, ArrayAirFlowDataForDll(bd), "", 0, null);
        }
    }

}
