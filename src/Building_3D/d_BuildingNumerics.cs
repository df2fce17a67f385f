/*
 * Groups the switches that decide which physical effects the building calculation includes, plus
 * two shading selections, and exposes them through getObjects. For copy and move, seven switches
 * and ShadingDirect go out as name–object pairs. For every other purpose, all nine fields go out
 * without names.
 */
using BranoRia;

namespace Building_3D
{
    public class d_BuildingNumerics : C_Basic
    {
        /// <summary>
        /// Defaults: shading calculation and the moisture balance by thermal calculation start on,
        /// and the other switches start off.
        /// </summary>
        public Bool_N ShadingCalculation = new Bool_N("Include shading calculation", true);
        public Bool_N AirFlowCalculation = new Bool_N("Include air flow calculation", false);
        public Bool_N ExplicitRadiationOuterSurfaces = new Bool_N("Explicit radiation balance on extern surfaces", false);
        public Bool_N HeatTransferWindDependent = new Bool_N("Wind dependent heat transfer on extern surfaces", false);
        public Bool_N RainLoad = new Bool_N("Rain load on external surfaces (only hygrothermal calculation mode)", false);
        public Bool_N LongwaveInner = new Bool_N("Enable longwave radiation exchange on inner surfaces", false);
        public Bool_N MoistureBalanceThermalCalc = new Bool_N
            ("Include moisture balance and comfort by thermal calculation", true);

        /// <summary>
        /// Both shading selections index into program lists and start at entry 1.
        /// </summary>
        public Int_NV ShadingSetting_NU = new Int_NV("Settings",
            1, SC_ProgData.Index_ShadingSettings);
        public Int_NV ShadingDirect = new Int_NV("Shading",
            1, SC_ProgData.Index_ShadingDirect);

        public d_BuildingNumerics()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // ShadingSetting_NU is absent from the named copy/move list, while ShadingDirect is
            // included.
            if (NumGetObjects == Num_GetObjects.forCopy || NumGetObjects == Num_GetObjects.forMove)
            {
                getObjects(
                    ShadingCalculation,"IncludeShadingCalculation",
                    AirFlowCalculation, "IncludeAirFlowCalculation",
                    ExplicitRadiationOuterSurfaces, "ExplicitRadiationOuterSurfaces",
                    HeatTransferWindDependent, "HeatTransferWindDependent",
                    RainLoad,"RainLoad",
                    LongwaveInner, "EnableLongwaveInner",
                    MoistureBalanceThermalCalc, "MoistureBalancebyThermalCalc",
                    ShadingDirect,"ShadingDirect");
            }else
            getObjects(ShadingSetting_NU,ShadingDirect,ShadingCalculation, AirFlowCalculation, 
                ExplicitRadiationOuterSurfaces, HeatTransferWindDependent,
                RainLoad,LongwaveInner,MoistureBalanceThermalCalc);
        }
    }
}
