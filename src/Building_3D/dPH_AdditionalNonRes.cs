/*
 * Holds the toilet, cold-water and evaporation settings of a non-residential case and copies them
 * into the c_passive calculation object. getObjects registers fields under storage names for the
 * getDataPHPP and load modes, a shorter set for getAllNum, and the full set otherwise.
 * CheckData_PH checks three of the fields and SendData_PH writes all six to phpp_case, turning the
 * booleans into integers with BoolInt.
 */
using passive;
using BranoRia;
using RS_Output;

namespace Building_3D
{
    public class dPH_AdditionalNonRes : C_Basic
    {
        public Int_NV IdentNrUtilisationPattern = new Int_NV("Toilet utilization pattern", -1, SC_ProgData.indexListPH_UtilisationPatternDynamic);
        public Int_NV QuantityWCs = new Int_NV("Number of flush toilets", UNITid.floorAreafraction, 1, MinVal: 1, MaxVal: 999999);
        public Bool_N HeatLossFluschingWC = new Bool_N("Heat loss due to flushing WC (coldwater)", true);
        public Bool_N UseDefaultValuesSchool = new Bool_N("Use default values for school", false);
        public String_NV EvaporationHeatPerson = new String_NV("Heat loss due to evaporation (per person)", UNITid.specificPower_WPerM2, 15, 6, MinVal: 0, MaxVal: 99999999);
        public String_NV MarginalPerformanceRatioDHW = new String_NV("Marginal performance ratio DHW",UNITid.floorAreafraction,"",6,0,1111);

        public dPH_AdditionalNonRes()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {

            // The pattern reference is stored under the name "RoomCategory", the same term
            // SendData_PH uses for ColdWater_RoomCategory.
            if (NumGetObjects == Num_GetObjects.getDataPHPP || NumGetObjects == Num_GetObjects.load) base.getObjects(EvaporationHeatPerson, "EvaporationHeatPerPerson", HeatLossFluschingWC, "HeatLossFluschingWC", QuantityWCs, "QuantityWCs", IdentNrUtilisationPattern, "RoomCategory", UseDefaultValuesSchool, "UseDefaultValuesSchool", MarginalPerformanceRatioDHW, "MarginalPerformanceRatioDHW");
            else if (NumGetObjects == Num_GetObjects.getAllNum) { objects_.Clear(); base.getObjects(EvaporationHeatPerson,   HeatLossFluschingWC, QuantityWCs, IdentNrUtilisationPattern, UseDefaultValuesSchool); }
            else base.getObjects(EvaporationHeatPerson,HeatLossFluschingWC, QuantityWCs, IdentNrUtilisationPattern, UseDefaultValuesSchool, MarginalPerformanceRatioDHW);
        }

        public void CheckData_PH(object CalcObject)
        {
            string s = SC_D.tr("Additional data,");

            // Only evaporation heat, pattern and toilet count are checked; the two flags and the
            // DHW ratio, which starts empty, are not.
            SC_ProgData.CheckObject_Calc(new object[] { EvaporationHeatPerson, IdentNrUtilisationPattern, QuantityWCs }, CalcObject, s, 1);
        }

        public void SendData_PH(c_passive phpp_case)
        {
            phpp_case.Evaporation_HeatEmittedByPersons_W = EvaporationHeatPerson.Val; 
            phpp_case.ColdWater_Check_Used = SC_D.BoolInt(HeatLossFluschingWC.Val);
            phpp_case.ColdWater_NumberOfWCs = QuantityWCs.Val;
            phpp_case.ColdWater_RoomCategory = IdentNrUtilisationPattern.Val;
            phpp_case.Coldwater_Check_DefaultSchool = SC_D.BoolInt(UseDefaultValuesSchool.Val);
            // The DHW ratio goes through NaNifnotOK, unlike the other values, which are sent
            // through Val.
            phpp_case.MarginalPerformanceRatioDHW_Input = SC_D.NaNifnotOK(MarginalPerformanceRatioDHW);
        }

    }
}
