/*
 * Converts monthly radiation on the main compass directions into electricity yields for each entry
 * in PhotovoltaicModules, then derives annual primary energy and CO2 figures per floor area for
 * it. calc_pv_radiation picks one of three paths by CalculationType. Type 1 computes radiation on
 * the tilted, rotated surface from RadiationGlobal, RadiationNorth/South/East/West, Groundalbedo
 * and AmbientTemperature_degreeC. Type 2 sums given monthly gains. Any other type starts from
 * AnnualEnergyGain_kWh_a scaled by UseFractionOFAnnualEnergyGain. calc_ForUtilization sets that
 * fraction for type 4 entries, so it must run before calc_pv_radiation if the results are to use
 * it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Data.SqlTypes;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Rewrites the result fields of every module on each call, reading the shared inputs
        /// TreatedFloorArea_m2, PrimaryEnergyFactor_kWh_kWh and CO2EmissionsFactor_g_kWh. No
        /// per-module value carries over from one module to the next.
        /// </summary>
        public void calc_pv_radiation()
        {
            // Each module is handled on its own. The scratch arrays below are reallocated per
            // module and are only filled on the type 1 path.
            for (int c_PV = 0; c_PV < PhotovoltaicModules.Count; c_PV++)
            {
                double[] RAD4_tag =  new double[12]; //(30)
                double[] RAD3_tag =  new double[12]; //(31)
                double[] RAD2_tag =  new double[12]; //(32)
                double[] RAD1_tag =  new double[12]; //(33)
                double[] RAD0_tag =  new double[12]; //(34)
                double[] RAD_E =  new double[12]; //(35)
                double[] Roh_E =  new double[12]; //(36)
                double[] Bg =  new double[12]; //(38)
                double[] Cg =  new double[12]; //(39)
                double[] Dg =  new double[12]; //(40)
                double[] Eg =  new double[12]; //(41)
                double[] RW_DIR =  new double[12]; //(42)
                double[] RW =  new double[12]; //(43)
                double[] J_NG =  new double[12]; //(44)
                double[] J_OG =  new double[12]; //(45)
                double[] RAD_Surface = new double[12]; //(46)
                double[] RAD_Shading = new double[12];

                // Type 1 is the full radiation model. It first builds an east-west profile and a
                // north-south profile over inclination, then blends them over azimuth.
                if (PhotovoltaicModules[c_PV].CalculationType == 1)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // East-west coefficients for one month. Example: G=100, albedo 0.2 and
                        // W=E=50 give RAD4_tag=120, RAD3_tag=55, RAD2_tag=40, RAD1_tag=5 and
                        // RAD0_tag=0. At zero inclination, RW then equals 55+40+5=100, the global
                        // value.
                        RAD4_tag[i] = (RadiationGlobal[i] + (RadiationGlobal[i] * Groundalbedo));
                        RAD3_tag[i] = ((RAD4_tag[i] / 4) + ((RadiationWest[i] + RadiationEast[i]) / 4));
                        RAD2_tag[i] = ((RadiationGlobal[i] - (RadiationGlobal[i] * Groundalbedo)) / 2);
                        RAD1_tag[i] = ((RAD4_tag[i] / 4) - ((RadiationWest[i] + RadiationEast[i]) / 4));
                        RAD0_tag[i] = ((RadiationWest[i] - (RadiationEast[i])) / 2);


                        // RAD_E is the mean of the four north-south samples, with ground-reflected
                        // global radiation counted. Roh_E is an angle shift taken from the
                        // north-south imbalance. When G is zero it is forced to 0, because the
                        // arctangent's divisor would be zero.
                        RAD_E[i] =  0.25 * (RadiationNorth[i] + RadiationSouth[i] + RadiationGlobal[i] + (RadiationGlobal[i] * Groundalbedo));
                        if (RadiationGlobal[i] == 0.0)
                        {
                            Roh_E[i] = 0.0;
                        }
                        else
                        {
                            Roh_E[i] = Math.Atan((RadiationNorth[i] - RadiationSouth[i]) / (RadiationGlobal[i] - (RadiationGlobal[i] * Groundalbedo)));
                        }

                        // Eg blends the two parts of Dg. A larger Exponent_Radiaton_RAD with a
                        // nonzero Roh_E lowers Eg and moves weight to the fixed 0.295*Cg term.
                        Eg[i] = Math.Pow((Math.Cos(Roh_E[i])), PhotovoltaicModules[c_PV].Exponent_Radiaton_RAD);
                        Cg[i] = (0.5f * (RadiationGlobal[i] - (RadiationGlobal[i] * Groundalbedo)) / Math.Cos(Roh_E[i]));
                        Dg[i] = ((1.0f - Eg[i]) * 0.295 * Cg[i]) + Eg[i] * (RAD_E[i] - (0.5f * (RadiationSouth[i] + RadiationNorth[i])));

                        // Bg divides by sin(2*Roh_E), which is zero when Roh_E is zero, so that
                        // case is set to 0 directly. This happens whenever G is zero or North
                        // equals South.
                        if (Roh_E[i] == 0.0)
                        {
                            Bg[i] = 0.0;
                        }
                        else
                        {
                            Bg[i] = ((0.25f * (RadiationGlobal[i] + (RadiationGlobal[i] * Groundalbedo) - RadiationSouth[i] - RadiationNorth[i])) - Dg[i] * Math.Cos(2.0f * Roh_E[i])) / Math.Sin(2.0f * Roh_E[i]);
                        }

                        // RW_DIR and J_NG evaluate the same series at inclination plus and minus
                        // Roh_E, with the Bg term's sign flipped. Example: G=100, albedo 0.2,
                        // N=S=30 and zero inclination give RAD_E=45, Cg=40, Dg=15 and RW_DIR=100.
                        RW_DIR[i] = RAD_E[i] + Cg[i] * Math.Cos((PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0) + Roh_E[i]) + Bg[i] * Math.Sin(2.0f * ((PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0) + Roh_E[i])) + Dg[i] * Math.Cos(2.0f * ((PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0) + Roh_E[i]));//Richtung SÜD
                        J_NG[i] = RAD_E[i] + Cg[i] * Math.Cos((PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0) - Roh_E[i]) - Bg[i] * Math.Sin(2.0f * ((PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0) - Roh_E[i])) + Dg[i] * Math.Cos(2.0f * ((PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0) - Roh_E[i]));//Richtung NORD

                        RW[i] = RAD3_tag[i] + RAD2_tag[i] * Math.Cos(PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0) //Richtung OST
                                                        + RAD1_tag[i] * Math.Cos((2.0f * PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees) * (Math.PI / 180.0)) + RAD0_tag[i] * Math.Sin(PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0);
                        J_OG[i] = RAD3_tag[i] + RAD2_tag[i] * Math.Cos(PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0) //Richtung West
                                                        + RAD1_tag[i] * Math.Cos((2.0f * PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees) * (Math.PI / 180.0)) - RAD0_tag[i] * Math.Sin(PhotovoltaicModules[c_PV].InclinationFromHorizontal_degrees * Math.PI / 180.0);

                        // Blends the four profiles over DeviationFromNorth_degrees as a two-term
                        // cosine/sine series that meets each profile exactly at a quarter turn. 0°
                        // returns J_NG, 90° J_OG, 180° RW_DIR and 270° RW; angles in between mix
                        // neighbours.
                        RAD_Surface[i] = 0.25f * (RW_DIR[i] + J_NG[i] + RW[i] + J_OG[i]) + 0.5f * (J_NG[i] - RW_DIR[i]) * Math.Cos(PhotovoltaicModules[c_PV].DeviationFromNorth_degrees * Math.PI / 180.0)
                                                                     + 0.25f * (RW_DIR[i] + J_NG[i] - RW[i] - J_OG[i]) * Math.Cos(2.0f * (PhotovoltaicModules[c_PV].DeviationFromNorth_degrees * Math.PI / 180.0))
                                                                     + 0.5f * (J_OG[i] - RW[i]) * Math.Sin(PhotovoltaicModules[c_PV].DeviationFromNorth_degrees * Math.PI / 180.0);
                        //(46): Nachverschattung wird im nächsten Schritt mit berücksichtigt.

                        RAD_Shading[i] = RAD_Surface[i] * PhotovoltaicModules[c_PV].ReductFactor_Shading_Horizont_Winter * PhotovoltaicModules[c_PV].Additional_ShadingReductionFactor;

                        /****** Berechnung E,PV (47) ***************/
                        //Einfluss der Umgebungstemperatur wird auch berücksichtigt
                        PhotovoltaicModules[c_PV].Radiation_Gain_incl_Shading[i] = PhotovoltaicModules[c_PV].Quantity_Modules * PhotovoltaicModules[c_PV].Nominal_Electricity_A * PhotovoltaicModules[c_PV].Nominal_Voltage_V * RAD_Shading[i] * PhotovoltaicModules[c_PV].Efficiency_Inverter * PhotovoltaicModules[c_PV].Radiation_Constant_a
                        * (1 + PhotovoltaicModules[c_PV].Radiation_Constant_b * (PhotovoltaicModules[c_PV].Temp_coefficient_Short_Circuit_Current_Percent_K + PhotovoltaicModules[c_PV].Temp_coefficient_Open_Circuit_Voltage_Percent_K) * (AmbientTemperature_degreeC[i] - 25) + PhotovoltaicModules[c_PV].Radiation_Constant_c * PhotovoltaicModules[c_PV].Temp_coefficient_Short_Circuit_Current_Percent_K * PhotovoltaicModules[c_PV].Temp_coefficient_Open_Circuit_Voltage_Percent_K * Math.Pow(AmbientTemperature_degreeC[i] - 25, 2));

                        // Uses the same expression as the shaded gain but on unshaded RAD_Surface,
                        // so the two differ only by the shading factors. The temperature term is 1
                        // + b*(sum of coefficients)*(T-25) + c*(product)*(T-25)^2, which equals
                        // exactly 1 at 25 °C.
                        PhotovoltaicModules[c_PV].Radiation_Gain_wo_Shading[i] = PhotovoltaicModules[c_PV].Quantity_Modules * PhotovoltaicModules[c_PV].Nominal_Electricity_A * PhotovoltaicModules[c_PV].Nominal_Voltage_V * RAD_Surface[i] * PhotovoltaicModules[c_PV].Efficiency_Inverter * PhotovoltaicModules[c_PV].Radiation_Constant_a
                        * (1 + PhotovoltaicModules[c_PV].Radiation_Constant_b * (PhotovoltaicModules[c_PV].Temp_coefficient_Short_Circuit_Current_Percent_K + PhotovoltaicModules[c_PV].Temp_coefficient_Open_Circuit_Voltage_Percent_K) * (AmbientTemperature_degreeC[i] - 25) + PhotovoltaicModules[c_PV].Radiation_Constant_c * PhotovoltaicModules[c_PV].Temp_coefficient_Short_Circuit_Current_Percent_K * PhotovoltaicModules[c_PV].Temp_coefficient_Open_Circuit_Voltage_Percent_K * Math.Pow(AmbientTemperature_degreeC[i] - 25, 2));
                    }

                    // These annual fields live on the module and persist between calls, so they
                    // are reset before summing to avoid adding to last run's totals.
                    PhotovoltaicModules[c_PV].Annual_Gains_Inverter = 0.0;
                    PhotovoltaicModules[c_PV].Annual_Losses_Shading = 0.0;

                    // Sums every element of Radiation_Gain_incl_Shading. The loss loop below reads
                    // only the first twelve months of both arrays.
                    foreach (var el in PhotovoltaicModules[c_PV].Radiation_Gain_incl_Shading)
                    {
                        PhotovoltaicModules[c_PV].Annual_Gains_Inverter += el;
                    }
                    for (int j = 0; j < 12; j++)
                    {
                        // Each month adds the gain removed by shading. The result is positive as
                        // long as the combined shading factors are below 1.
                        PhotovoltaicModules[c_PV].Annual_Losses_Shading += PhotovoltaicModules[c_PV].Radiation_Gain_wo_Shading[j] - PhotovoltaicModules[c_PV].Radiation_Gain_incl_Shading[j];
                    }
                    // Power per single module. Quantity_Modules is applied separately in the
                    // factors below.
                    PhotovoltaicModules[c_PV].Nominal_Power_W = PhotovoltaicModules[c_PV].Nominal_Electricity_A * PhotovoltaicModules[c_PV].Nominal_Voltage_V;
                    // Spreads the embodied energy over lifetime output. Example: KEA 5, 250 W, 10
                    // modules, 20 years and 2500 kWh/a give 5*250*10/(20*2500)=0.25.
                    PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor = PhotovoltaicModules[c_PV].KEA_kWh_Wp * PhotovoltaicModules[c_PV].Nominal_Power_W * PhotovoltaicModules[c_PV].Quantity_Modules / (PhotovoltaicModules[c_PV].Lifespan_yrs * PhotovoltaicModules[c_PV].Annual_Gains_Inverter);
                    // Same lifetime spreading as the primary energy factor, scaled by 1000 to the
                    // g/kWh that Photovoltaik_CO2_Factor holds.
                    PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor = PhotovoltaicModules[c_PV].CO2_Equivalent_Photovoltaik_kg_Wp * PhotovoltaicModules[c_PV].Nominal_Power_W * PhotovoltaicModules[c_PV].Quantity_Modules * 1000 / (PhotovoltaicModules[c_PV].Lifespan_yrs * PhotovoltaicModules[c_PV].Annual_Gains_Inverter);

                    // Annual yield per square metre of treated floor area. The supply figures
                    // below scale it, and the CO2 one divides by 1000 to get back to kg.
                    PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a = PhotovoltaicModules[c_PV].Annual_Gains_Inverter / TreatedFloorArea_m2;
                    PhotovoltaicModules[c_PV].PE_AnnualEnergySupply_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor;
                    PhotovoltaicModules[c_PV].CO2_AnnualEnergySupply_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor / 1000.0;


                    // When the certification check is true, savings credit the full grid mix
                    // factor. Otherwise the module's own photovoltaic factor is subtracted, giving
                    // net savings.
                    if (Check_CertificationCriteria_PHIUS() == true)
                    {
                        PhotovoltaicModules[c_PV].PE_SavingsDueToSolarPower_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                        PhotovoltaicModules[c_PV].CO2_SavingsDueToSolarPower_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * (CO2EmissionsFactor_g_kWh.Electric_Mix * 1000) / 1000.0;
                    }
                    else
                    {
                        PhotovoltaicModules[c_PV].PE_SavingsDueToSolarPower_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * (PrimaryEnergyFactor_kWh_kWh.Electric_Mix - PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor);
                        PhotovoltaicModules[c_PV].CO2_SavingsDueToSolarPower_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * ((CO2EmissionsFactor_g_kWh.Electric_Mix * 1000) - PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor) / 1000.0;
                    }
                }
                else
                {
                    // Zeroed so the non-full branches start from a clean sum;
                    // Annual_Gains_Inverter is reset in the type 2 branch before it is summed.
                    PhotovoltaicModules[c_PV].Nominal_Power_W = 0.0;
                    PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor = 0.0;
                    PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor = 0.0;
                    PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a = 0.0;


                    // Type 2 takes monthly energy gains as given. Each month is weighted by its
                    // use fraction and by the module count.
                    if (PhotovoltaicModules[c_PV].CalculationType == 2)
                    {
                        PhotovoltaicModules[c_PV].Annual_Gains_Inverter = 0.0;
                        for (int i = 0; i < 12; i++)
                        {
                            // Nominal_Power_W collects the same monthly products as
                            // Annual_Gains_Inverter and is then divided by 12, so it holds their
                            // monthly mean. Example: 2 modules, 10 kWh and fraction 0.5 each month
                            // give 120 annual and 10 here.
                            PhotovoltaicModules[c_PV].Nominal_Power_W += PhotovoltaicModules[c_PV].Quantity_Modules * PhotovoltaicModules[c_PV].EnergyGain_kWh[i] * PhotovoltaicModules[c_PV].EnergyUseFraction[i];
                            PhotovoltaicModules[c_PV].Annual_Gains_Inverter += PhotovoltaicModules[c_PV].Quantity_Modules * PhotovoltaicModules[c_PV].EnergyGain_kWh[i] * PhotovoltaicModules[c_PV].EnergyUseFraction[i];
                        }
                        PhotovoltaicModules[c_PV].Nominal_Power_W /= 12.0;
                        PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a = PhotovoltaicModules[c_PV].Annual_Gains_Inverter / TreatedFloorArea_m2;

                        // A NaN embodied-energy value selects the default photovoltaic primary
                        // energy factor instead of the lifetime formula.
                        if (double.IsNaN(PhotovoltaicModules[c_PV].KEA_kWh_Wp) == true)
                        {
                            PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor = PrimaryEnergyFactor_kWh_kWh.Electric_Photovoltaics;
                        }
                        else
                        {
                            // Same lifetime formula as type 1, but fed with the monthly mean held
                            // in Nominal_Power_W.
                            PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor = PhotovoltaicModules[c_PV].KEA_kWh_Wp * PhotovoltaicModules[c_PV].Nominal_Power_W * PhotovoltaicModules[c_PV].Quantity_Modules / (PhotovoltaicModules[c_PV].Lifespan_yrs * PhotovoltaicModules[c_PV].Annual_Gains_Inverter);
                        }

                        // A NaN CO2 equivalent selects the default photovoltaic emissions factor,
                        // turned from kg/kWh into the g/kWh this factor holds.
                        if (double.IsNaN(PhotovoltaicModules[c_PV].CO2_Equivalent_Photovoltaik_kg_Wp) == true)
                        {
                            PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor = CO2EmissionsFactor_g_kWh.Electric_Photovoltaics * 1000;
                        }
                        else
                        {
                            PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor = PhotovoltaicModules[c_PV].CO2_Equivalent_Photovoltaik_kg_Wp * PhotovoltaicModules[c_PV].Nominal_Power_W * PhotovoltaicModules[c_PV].Quantity_Modules * 1000 / (PhotovoltaicModules[c_PV].Lifespan_yrs * PhotovoltaicModules[c_PV].Annual_Gains_Inverter);
                        }

                        // The supply figures use the already-weighted yield, so no further use
                        // fraction is applied here.
                        PhotovoltaicModules[c_PV].PE_AnnualEnergySupply_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor;
                        PhotovoltaicModules[c_PV].CO2_AnnualEnergySupply_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor / 1000.0;


                        // Same certification split as type 1: gross grid mix credit if true, net
                        // of the module's own factor otherwise.
                        if (Check_CertificationCriteria_PHIUS() == true)
                        {
                            PhotovoltaicModules[c_PV].PE_SavingsDueToSolarPower_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                            PhotovoltaicModules[c_PV].CO2_SavingsDueToSolarPower_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * (CO2EmissionsFactor_g_kWh.Electric_Mix * 1000) / 1000.0;
                        }
                        else
                        {
                            PhotovoltaicModules[c_PV].PE_SavingsDueToSolarPower_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * (PrimaryEnergyFactor_kWh_kWh.Electric_Mix - PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor);
                            PhotovoltaicModules[c_PV].CO2_SavingsDueToSolarPower_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * ((CO2EmissionsFactor_g_kWh.Electric_Mix * 1000) - PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor) / 1000.0;
                        }
                    }
                    else
                    {
                        // Derived from the annual gain by a fixed divisor, so 876 kWh/a gives 100.
                        PhotovoltaicModules[c_PV].Nominal_Power_W = PhotovoltaicModules[c_PV].AnnualEnergyGain_kWh_a / 8.76;
                        // A module given by its annual gain has no embodied data, so it takes the
                        // default photovoltaic factors; the CO2 factor is held in g/kWh here.
                        PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor = PrimaryEnergyFactor_kWh_kWh.Electric_Photovoltaics;
                        PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor = CO2EmissionsFactor_g_kWh.Electric_Photovoltaics * 1000;
                        // FinalEnergy_kWh_m2a stays the gross annual gain per area.
                        // UseFractionOFAnnualEnergyGain is applied separately in every supply and
                        // savings figure below.
                        PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a = PhotovoltaicModules[c_PV].AnnualEnergyGain_kWh_a / TreatedFloorArea_m2;
                        PhotovoltaicModules[c_PV].PE_AnnualEnergySupply_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].UseFractionOFAnnualEnergyGain * PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor;
                        PhotovoltaicModules[c_PV].CO2_AnnualEnergySupply_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].UseFractionOFAnnualEnergyGain * PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor / 1000.0;

                        // Same certification split as the other branches, each term scaled by the
                        // use fraction.
                        if (Check_CertificationCriteria_PHIUS() == true)
                        {
                            PhotovoltaicModules[c_PV].PE_SavingsDueToSolarPower_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].UseFractionOFAnnualEnergyGain * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                            PhotovoltaicModules[c_PV].CO2_SavingsDueToSolarPower_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].UseFractionOFAnnualEnergyGain * (CO2EmissionsFactor_g_kWh.Electric_Mix * 1000) / 1000.0;
                        }
                        else
                        {
                            PhotovoltaicModules[c_PV].PE_SavingsDueToSolarPower_kWh_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].UseFractionOFAnnualEnergyGain * (PrimaryEnergyFactor_kWh_kWh.Electric_Mix - PhotovoltaicModules[c_PV].Photovoltaik_PE_Factor);
                            PhotovoltaicModules[c_PV].CO2_SavingsDueToSolarPower_kg_m2a = PhotovoltaicModules[c_PV].FinalEnergy_kWh_m2a * PhotovoltaicModules[c_PV].UseFractionOFAnnualEnergyGain * ((CO2EmissionsFactor_g_kWh.Electric_Mix * 1000) - PhotovoltaicModules[c_PV].Photovoltaik_CO2_Factor) / 1000.0;
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Linear search by ID that returns the first match's fraction. An unknown ID returns 0.0,
        /// the same value as a module whose stored fraction is zero.
        /// </summary>
        public double Get_OnsiteUtilization(int ID__)
        {
            for(int i =0; i < PhotovoltaicModules.Count(); i++)
            {
                if(PhotovoltaicModules[i].ID == ID__)
                {
                    return PhotovoltaicModules[i].UseFractionOFAnnualEnergyGain;
                }
            }

            return 0.0;
        }

        /// <summary>
        /// Returns a fixed fraction by utilization code. Codes 1 to 3 give 0.75 when
        /// CertificationCriteria is 8 and 1.0 otherwise. Code 4 gives 0.2 either way, and any other
        /// code falls through to 0.0.
        /// </summary>
        public double Get_OnsiteUtilizationFromUtilization(int CertificationCriteria, int Utilization)
        {
            if(CertificationCriteria == 8)//PHIUS uses different utilization factors
            {
                if (Utilization == 1)
                {
                    return 75.0 / 100.0;
                }
                else if (Utilization == 2)
                {
                    return 75.0 / 100.0;
                }
                else if (Utilization == 3)
                {
                    return 75.0 / 100.0;
                }
                else if (Utilization == 4)
                {
                    return 20.0 / 100.0;
                }
            }
            else
            {
                if (Utilization == 1)
                {
                    return 1.0;
                }
                else if (Utilization == 2)
                {
                    return 1.0;
                }
                else if (Utilization == 3)
                {
                    return 1.0;
                }
                else if (Utilization == 4)
                {
                    return 20.0 / 100.0;
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Updates only type 4 modules. Each one gets the given climate zone and a use fraction
        /// computed from its annual gain relative to the site's electricity use.
        /// </summary>
        public void calc_ForUtilization(double ElectricityUsageSiteFromEnergyModel_kWh, int ClimateZone_, int This_Choice_CertificationCriteria) 
        {
            for (int i = 0; i < PhotovoltaicModules.Count; i++)
            {
                if(PhotovoltaicModules[i].CalculationType == 4)
                {
                    PhotovoltaicModules[i].SelectClimateZone = ClimateZone_;

                    // Three ten-entry coefficient tables, read at the same index chosen by the
                    // zone mapping below.
                    double[] FactorA = { 2.328, 2.293, 2.747, 3.463, 2.881, 5.28, 6.358, 7.05, 11.5, 19.35 };
                    double[] FactorB = { 1.498, 1.467, 1.741, 2.111, 1.809, 3.765, 4.71, 5.444, 9.158, 15.776 };
                    double[] FactorC = { 5.633, 5.607, 6.905, 8.757, 7.259, 12.999, 15.984, 17.227, 28.99, 73.295 };
                    int DefineClimateZone = 0;

                    // Maps climate zone codes to a table index. Unlisted codes fall back to index
                    // 0, the same index as code 11.
                    switch (PhotovoltaicModules[i].SelectClimateZone) //PV
                    {
                        case 11:
                            DefineClimateZone = 0; break;
                        case 12:
                            DefineClimateZone = 1; break;
                        case 13:
                            DefineClimateZone = 2; break;
                        case 131:
                            DefineClimateZone = 3; break;
                        case 14:
                            DefineClimateZone = 4; break;
                        case 141:
                            DefineClimateZone = 5; break;
                        case 15:
                            DefineClimateZone = 6; break;
                        case 16:
                            DefineClimateZone = 7; break;
                        case 17:
                            DefineClimateZone = 8; break;
                        case 18:
                            DefineClimateZone = 9; break;
                        default:
                            DefineClimateZone = 0; break;
                    }
                    // Copies the chosen coefficients onto the module so they can be read after the
                    // calculation.
                    PhotovoltaicModules[i].Debug_a0 = FactorA[DefineClimateZone];
                    PhotovoltaicModules[i].Debug_a1 = FactorB[DefineClimateZone];
                    PhotovoltaicModules[i].Debug_a2 = FactorC[DefineClimateZone];

                    // Ratio of annual photovoltaic gain to site electricity use. The fraction
                    // below falls as this ratio grows.
                    double DeliveredFactor =  PhotovoltaicModules[i].AnnualEnergyGain_kWh_a / ElectricityUsageSiteFromEnergyModel_kWh;

                    // Fraction = (1 + A*x) / (1 + B*x + C*x²), capped at 1. At x=0 it is exactly
                    // 1. With index 0 and x=1 it is 3.328/8.131≈0.41, and the squared C term
                    // drives it toward 0 for large x.
                    PhotovoltaicModules[i].UseFractionOFAnnualEnergyGain = Math.Min(1.0, (1.0 + FactorA[DefineClimateZone] * (DeliveredFactor)) / (1.0 + FactorB[DefineClimateZone] * DeliveredFactor + FactorC[DefineClimateZone] * Math.Pow(DeliveredFactor, 2.0)));
                }
            }
        }
    }
}
