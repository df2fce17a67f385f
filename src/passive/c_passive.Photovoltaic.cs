using System;
using System.Linq;
 
namespace passive
{
    //passive_lib
    //first used in v3.8
    #region "User_Class declare"


    public partial class c_passive
    {
        /// <summary>
        /// Adds an entry from an annual energy gain, the used fraction of it and an optional array
        /// size. Whether ArraySize_kW_ is NaN picks the second constructor argument. NaN gives 3
        /// and a NaN last argument; any other value gives 4 and passes the size through. For
        /// example, ArraySize_kW_ = 5.2 yields (ID_, 4, 1, 99, ..., 0, 5.2), and NaN yields (ID_,
        /// 3, 1, 99, ..., 0, NaN).
        /// </summary>
        public void add_Photovoltaic(int ID_, double AnnualEnergyGain_kWh_a_, double UseFractionOFAnnualEnergyGain_, double ArraySize_kW_)
        {
            // Technology, lifespan and module quantity are fixed at 1. Every electrical,
            // geometric, shading and inverter value below is NaN, so this entry carries no
            // physical module description.
            int a_Choice_Technology_ = 1;

            double a_KEA_kWh_Wp_                          = Double.NaN;
            double a_CO2_Equivalent_Photovoltaik_kg_Wp_   = Double.NaN;

            int a_Lifespan_yrs_ = 1;

            double a_Nominal_Electricity_A_ = Double.NaN;
            double a_Nominal_Voltage_V_ = Double.NaN;
            double a_Temp_coefficient_Short_Circuit_Current_ = Double.NaN;
            double a_Temp_coefficient_Open_Circuit_Voltage_ = Double.NaN;
            int a_Quantity_Modules_ = 1;
            double a_DeviationFromNorth_degrees_            = Double.NaN;
            double a_InclinationFromHorizontal_degrees_ = Double.NaN;
            double a_HeightOfTheModuleField_m_ = Double.NaN;
            double a_HeightOfShadingObject_m_ = Double.NaN;
            double a_HorizontalDistanceToTheShadingObject_m_ = Double.NaN;
            double a_Additional_ShadingReductionFactor_ = Double.NaN;
            double a_Efficiency_Inverter_ = Double.NaN;

            // New C# arrays start as zeros, so both twelve-slot arguments reach the constructor
            // all zero.
            double[] old_4_ = new double[12];
            double[] old_5_ = new double[12];

            // Only NaN counts as a missing size. Zero, negative or infinite values take the else
            // branch and are passed on with second argument 4.
            if (Double.IsNaN(ArraySize_kW_) )
            { 
                this.PhotovoltaicModules.Add(new c_Photovoltaic(ID_, 3, 1, 99, a_Choice_Technology_, a_KEA_kWh_Wp_, a_CO2_Equivalent_Photovoltaik_kg_Wp_, a_Lifespan_yrs_, a_Nominal_Electricity_A_, a_Nominal_Voltage_V_, a_Temp_coefficient_Short_Circuit_Current_, a_Temp_coefficient_Open_Circuit_Voltage_, a_Quantity_Modules_, a_DeviationFromNorth_degrees_,
                                                           a_InclinationFromHorizontal_degrees_, a_HeightOfTheModuleField_m_, a_HeightOfShadingObject_m_, a_HorizontalDistanceToTheShadingObject_m_,
                                                           a_Additional_ShadingReductionFactor_, a_Efficiency_Inverter_,
                                                           AnnualEnergyGain_kWh_a_, UseFractionOFAnnualEnergyGain_, old_4_, old_5_,0, Double.NaN));
            }
            else
            {
                this.PhotovoltaicModules.Add(new c_Photovoltaic(ID_, 4, 1, 99, a_Choice_Technology_, a_KEA_kWh_Wp_, a_CO2_Equivalent_Photovoltaik_kg_Wp_, a_Lifespan_yrs_, a_Nominal_Electricity_A_, a_Nominal_Voltage_V_, a_Temp_coefficient_Short_Circuit_Current_, a_Temp_coefficient_Open_Circuit_Voltage_, a_Quantity_Modules_, a_DeviationFromNorth_degrees_,
                                                            a_InclinationFromHorizontal_degrees_, a_HeightOfTheModuleField_m_, a_HeightOfShadingObject_m_, a_HorizontalDistanceToTheShadingObject_m_,
                                                            a_Additional_ShadingReductionFactor_, a_Efficiency_Inverter_,
                                                            AnnualEnergyGain_kWh_a_, UseFractionOFAnnualEnergyGain_, old_4_, old_5_,0, ArraySize_kW_));
            }
        }

        /// <summary>
        /// Builds the same entry as the NaN branch of the four-parameter overload: second argument
        /// 3, third 1, fourth 99, NaN as the last argument, the same placeholders and two all-zero
        /// twelve-element arrays.
        /// </summary>
        public void add_Photovoltaic(int ID_, double AnnualEnergyGain_kWh_a_, double UseFractionOFAnnualEnergyGain_)
        {
            int a_Choice_Technology_ = 1;

            double a_KEA_kWh_Wp_                          = Double.NaN;
            double a_CO2_Equivalent_Photovoltaik_kg_Wp_   = Double.NaN;

            int a_Lifespan_yrs_ = 1;

            double a_Nominal_Electricity_A_ = Double.NaN;
            double a_Nominal_Voltage_V_ = Double.NaN;
            double a_Temp_coefficient_Short_Circuit_Current_ = Double.NaN;
            double a_Temp_coefficient_Open_Circuit_Voltage_ = Double.NaN;
            int a_Quantity_Modules_ = 1;
            double a_DeviationFromNorth_degrees_            = Double.NaN;
            double a_InclinationFromHorizontal_degrees_ = Double.NaN;
            double a_HeightOfTheModuleField_m_ = Double.NaN;
            double a_HeightOfShadingObject_m_ = Double.NaN;
            double a_HorizontalDistanceToTheShadingObject_m_ = Double.NaN;
            double a_Additional_ShadingReductionFactor_ = Double.NaN;
            double a_Efficiency_Inverter_ = Double.NaN;

            double[] old_4_ = new double[12];
            double[] old_5_ = new double[12];

            this.PhotovoltaicModules.Add(new c_Photovoltaic(ID_, 3, 1, 99, a_Choice_Technology_, a_KEA_kWh_Wp_, a_CO2_Equivalent_Photovoltaik_kg_Wp_, a_Lifespan_yrs_, a_Nominal_Electricity_A_, a_Nominal_Voltage_V_, a_Temp_coefficient_Short_Circuit_Current_, a_Temp_coefficient_Open_Circuit_Voltage_, a_Quantity_Modules_, a_DeviationFromNorth_degrees_,
                                                        a_InclinationFromHorizontal_degrees_, a_HeightOfTheModuleField_m_, a_HeightOfShadingObject_m_, a_HorizontalDistanceToTheShadingObject_m_,
                                                        a_Additional_ShadingReductionFactor_, a_Efficiency_Inverter_,
                                                        AnnualEnergyGain_kWh_a_, UseFractionOFAnnualEnergyGain_, old_4_, old_5_,0, Double.NaN));
        }

        /// <summary>
        /// Adds an annual-gain entry where the location and utilization choices decide what reaches
        /// the constructor. Location 1 forces the fourth argument to 99. Under location 1, only
        /// utilization 2 keeps the array size (second argument 4); any other utilization gives 3
        /// and replaces the size with NaN. Any other location forwards both choices and the size
        /// with second argument 3. Examples: (1, 2, 6 kW) gives (ID_, 4, 1, 99, ..., 6); (1, 1, 6)
        /// gives (ID_, 3, 1, 99, ..., NaN); (2, 5, 6) gives (ID_, 3, 2, 5, ..., 6).
        /// </summary>
        public void add_Photovoltaic(int ID_, int Choice_Location_, int Choice_Utilization_, double AnnualEnergyGain_kWh_a_, double UseFractionOfAnnualEnergyGain_, double ArraySize_kW_)
        {
            int a_Choice_Technology_ = 1;

            double a_KEA_kWh_Wp_ = Double.NaN;
            double a_CO2_Equivalent_Photovoltaik_kg_Wp_ = Double.NaN;

            int a_Lifespan_yrs_ = 1;

            double a_Nominal_Electricity_A_                  = Double.NaN;
            double a_Nominal_Voltage_V_                      = Double.NaN;
            double a_Temp_coefficient_Short_Circuit_Current_ = Double.NaN;
            double a_Temp_coefficient_Open_Circuit_Voltage_  = Double.NaN;

            int a_Quantity_Modules_                          = 1;
            double a_DeviationFromNorth_degrees_             = Double.NaN;
            double a_InclinationFromHorizontal_degrees_      = Double.NaN;
            double a_HeightOfTheModuleField_m_               = Double.NaN;
            double a_HeightOfShadingObject_m_                = Double.NaN;
            double a_HorizontalDistanceToTheShadingObject_m_ = Double.NaN;
            double a_Additional_ShadingReductionFactor_      = Double.NaN;
            double a_Efficiency_Inverter_                    = Double.NaN;

            double[] old_4_ = new double[12];
            double[] old_5_ = new double[12];



            // The tests compare exact integer values. Every location other than 1 goes to the else
            // path, and every utilization other than 2 under location 1 goes to the inner else
            // path.
            if (Choice_Location_ == 1)
            {
                if (Choice_Utilization_ == 2)
                {
                    this.PhotovoltaicModules.Add(new c_Photovoltaic(ID_, 4, Choice_Location_, 99, a_Choice_Technology_, a_KEA_kWh_Wp_, a_CO2_Equivalent_Photovoltaik_kg_Wp_, a_Lifespan_yrs_, a_Nominal_Electricity_A_, a_Nominal_Voltage_V_, a_Temp_coefficient_Short_Circuit_Current_, a_Temp_coefficient_Open_Circuit_Voltage_, a_Quantity_Modules_, a_DeviationFromNorth_degrees_,
                                                                a_InclinationFromHorizontal_degrees_, a_HeightOfTheModuleField_m_, a_HeightOfShadingObject_m_, a_HorizontalDistanceToTheShadingObject_m_,
                                                                a_Additional_ShadingReductionFactor_, a_Efficiency_Inverter_,
                                                                AnnualEnergyGain_kWh_a_, UseFractionOfAnnualEnergyGain_, old_4_, old_5_, 0, ArraySize_kW_));
                }
                else
                {
                    // ArraySize_kW_ is not forwarded here, so a size given together with location
                    // 1 and any utilization other than 2 does not reach the entry.
                    this.PhotovoltaicModules.Add(new c_Photovoltaic(ID_, 3, Choice_Location_, 99, a_Choice_Technology_, a_KEA_kWh_Wp_, a_CO2_Equivalent_Photovoltaik_kg_Wp_, a_Lifespan_yrs_, a_Nominal_Electricity_A_, a_Nominal_Voltage_V_, a_Temp_coefficient_Short_Circuit_Current_, a_Temp_coefficient_Open_Circuit_Voltage_, a_Quantity_Modules_, a_DeviationFromNorth_degrees_,
                                                                    a_InclinationFromHorizontal_degrees_, a_HeightOfTheModuleField_m_, a_HeightOfShadingObject_m_, a_HorizontalDistanceToTheShadingObject_m_,
                                                                    a_Additional_ShadingReductionFactor_, a_Efficiency_Inverter_,
                                                                    AnnualEnergyGain_kWh_a_, UseFractionOfAnnualEnergyGain_, old_4_, old_5_, 0, Double.NaN));
                }
            }
            else
            {
                // ArraySize_kW_ is forwarded as given, NaN included, and Choice_Utilization_
                // replaces the fixed 99 used under location 1.
                this.PhotovoltaicModules.Add(new c_Photovoltaic(ID_, 3, Choice_Location_, Choice_Utilization_, a_Choice_Technology_, a_KEA_kWh_Wp_, a_CO2_Equivalent_Photovoltaik_kg_Wp_, a_Lifespan_yrs_, a_Nominal_Electricity_A_, a_Nominal_Voltage_V_, a_Temp_coefficient_Short_Circuit_Current_, a_Temp_coefficient_Open_Circuit_Voltage_, a_Quantity_Modules_, a_DeviationFromNorth_degrees_,
                                                                a_InclinationFromHorizontal_degrees_, a_HeightOfTheModuleField_m_, a_HeightOfShadingObject_m_, a_HorizontalDistanceToTheShadingObject_m_,
                                                                a_Additional_ShadingReductionFactor_, a_Efficiency_Inverter_,
                                                                AnnualEnergyGain_kWh_a_, UseFractionOfAnnualEnergyGain_, old_4_, old_5_, 0, ArraySize_kW_));
            }
        }
        
        /// <summary>
        /// Adds an entry from caller-supplied energy-gain and use-fraction arrays plus technology
        /// choice, KEA and CO2 per Wp figures and lifespan. It passes 2 as the second constructor
        /// argument and 1 and 99 as the third and fourth. All electrical, geometric, inverter and
        /// array-size values are NaN. The two array references go straight to the constructor, and
        /// nothing here checks them for null or for a length of twelve.
        /// </summary>
        public void add_Photovoltaic(int ID_, int Choice_Technology_, double KEA_kWh_Wp_, double CO2_Equivalent_Photovoltaik_kg_Wp_, int Lifespan_yrs_, double[] EnergyGain_kWh_, double[] EnergyUseFraction_)
        {
            double a_Nominal_Electricity_A_ = Double.NaN;
            double a_Nominal_Voltage_V_ = Double.NaN;
            double a_Temp_coefficient_Short_Circuit_Current_ = Double.NaN;
            double a_Temp_coefficient_Open_Circuit_Voltage_ = Double.NaN;

            int a_Quantity_Modules_ = 1;
            double a_DeviationFromNorth_degrees_ = Double.NaN;
            double a_InclinationFromHorizontal_degrees_ = Double.NaN;
            double a_HeightOfTheModuleField_m_ = Double.NaN;
            double a_HeightOfShadingObject_m_ = Double.NaN;
            double a_HorizontalDistanceToTheShadingObject_m_ = Double.NaN;
            double a_Additional_ShadingReductionFactor_ = Double.NaN;
            double a_Efficiency_Inverter_ = Double.NaN;
            double a_Inverter_Power_ = Double.NaN;
            double a_ArraySize_kW_ = Double.NaN;

            this.PhotovoltaicModules.Add(new c_Photovoltaic(ID_, 2, 1, 99, Choice_Technology_, KEA_kWh_Wp_, CO2_Equivalent_Photovoltaik_kg_Wp_, Lifespan_yrs_, a_Nominal_Electricity_A_, a_Nominal_Voltage_V_, a_Temp_coefficient_Short_Circuit_Current_, a_Temp_coefficient_Open_Circuit_Voltage_, a_Quantity_Modules_, a_DeviationFromNorth_degrees_,
                                                       a_InclinationFromHorizontal_degrees_, a_HeightOfTheModuleField_m_, a_HeightOfShadingObject_m_, a_HorizontalDistanceToTheShadingObject_m_,
                                                       a_Additional_ShadingReductionFactor_, a_Efficiency_Inverter_, a_Inverter_Power_, a_ArraySize_kW_,
                                                       EnergyGain_kWh_, EnergyUseFraction_, 0, Double.NaN));
        }

        /// <summary>
        /// Adds a fully described module: electrical ratings with temperature coefficients, module
        /// count, azimuth, tilt, module-field and shading-object heights, distance to the shading
        /// object, an extra shading factor and inverter efficiency. It passes 1 as the second
        /// constructor argument and 0 as the fourth. This is the only overload that forwards caller
        /// values, not NaN, into the orientation, tilt and height positions, which are the kind of
        /// values calc_pv_shading reads from each module.
        /// </summary>
        public void add_Photovoltaic(int ID_, int Choice_Technology_, double KEA_kWh_Wp_, double CO2_Equivalent_Photovoltaik_kg_Wp_, int Lifespan_yrs_, double Nominal_Electricity_A_, double Nominal_Voltage_V_, double Temp_coefficient_Short_Circuit_Current_Percent_K_, double Temp_coefficient_Open_Circuit_Voltage_Percent_K_,
                                    int Quantity_Modules_, double DeviationFromNorth_degrees_, double InclinationFromHorizontal_degrees_, double HeightOfTheModuleField_m_, double HeightOfShadingObject_m_,
                                    double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_, double Efficiency_Inverter_)
        {
            // These stay all zero; they fill the two twelve-slot constructor positions, while
            // inverter power and array size below go in as NaN.
            double[] EnergyGainMonthly_kWh = new double[12];
            double[] EnergyUseFractionMonthly = new double[12];

            double a_Inverter_Power_  = Double.NaN;
            double a_ArraySize_kW_    = Double.NaN;

            this.PhotovoltaicModules.Add(new c_Photovoltaic(ID_, 1, 1, 0, Choice_Technology_, KEA_kWh_Wp_, CO2_Equivalent_Photovoltaik_kg_Wp_, Lifespan_yrs_, Nominal_Electricity_A_, Nominal_Voltage_V_, 
                                                            Temp_coefficient_Short_Circuit_Current_Percent_K_, Temp_coefficient_Open_Circuit_Voltage_Percent_K_, Quantity_Modules_, DeviationFromNorth_degrees_,
                                                            InclinationFromHorizontal_degrees_, HeightOfTheModuleField_m_, HeightOfShadingObject_m_, HorizontalDistanceToTheShadingObject_m_, Additional_ShadingReductionFactor_, Efficiency_Inverter_,
                                                            a_Inverter_Power_, a_ArraySize_kW_, EnergyGainMonthly_kWh, EnergyUseFractionMonthly,0, Double.NaN));
        }


        public void calc_pv_shading()
        {
            for (int i = 0; i < this.PhotovoltaicModules.Count(); i++)
            {
                // Modules of any other CalculationType keep whatever shading factors they already
                // had; nothing is reset for them.
                if (this.PhotovoltaicModules[i].CalculationType == 1)//use
                {
                    // Winter coefficients are fits in Latitude_degree and are recomputed for every
                    // qualifying module even though they depend only on latitude. For example,
                    // latitude 48 gives Var_r_South_Horizontal = 0.011953348 * 48 - 0.262 ≈ 0.312.
                    this.Var_r_South_Horizontal =           0.011953348           *  this.Latitude_degree    -   0.261997474816262;
                    this.Var_r_EastWest_Horizontal =        0.001476536           *  this.Latitude_degree    +   0.490848602110267;
                    this.Var_r_North_Horizontal =           -0.001307563          *  this.Latitude_degree    +   0.883715765313206;

                    
                    // Latitudes up to 90 use the squared form: 48 gives 0.000640228 * 2304 +
                    // 0.0998 ≈ 1.575. Negative latitudes also take this branch, so -48 gives the
                    // same value as 48.
                    if (this.Latitude_degree <= 90)
                    {
                        this.Var_a_South_Horizontal =       0.000640228 * Math.Pow(this.Latitude_degree, 2) + 0.099820235;
                    }
                    else
                    {
                        this.Var_a_South_Horizontal =       0.000640228           *  this.Latitude_degree    +   0.099820235;
                    }

                    this.Var_a_EastWest_Horizontal =        0.006396405           *  this.Latitude_degree    +   0.276192962929448;
                    this.Var_a_North_Horizontal =           0.000563534880266871  *  this.Latitude_degree    +   0.470439231377277;


                    // The Prependicular coefficients feed the second pair of factors, Zs_h2 and
                    // Zs_p2, below; the Horizontal coefficients feed Zs_h and Zs_p.
                    this.Var_r_South_Prependicular =        -0.00153201574512703  *  this.Latitude_degree    +   0.151057659808709;
                    this.Var_r_EastWest_Prependicular =     0.0010818             *  this.Latitude_degree    +   0.765554663395052;
                    this.Var_r_North_Prependicular =        0.001877231           *  this.Latitude_degree    +   0.534441295291319;

                    

                    // Latitudes up to 90 use the fourth power: 48 gives 2.5E-07 * 5308416 + 0.6627
                    // ≈ 1.990.
                    if (this.Latitude_degree <= 90)
                    {
                        this.Var_a_South_Prependicular =    2.5E-07 * Math.Pow(this.Latitude_degree, 4) + 0.662706637547369;
                    }
                    else
                    {
                        this.Var_a_South_Prependicular =    2.5E-07               *  this.Latitude_degree    +   0.662706637547369;
                    }

                    // At latitude 48 these exponents come out near -1.146 and -1.410. With a
                    // negative exponent, the exponential form r * e^(a h) + 1 - r falls from 1 as
                    // the horizon ratio h grows.
                    this.Var_a_EastWest_Prependicular =     -0.00957130780737305  *  this.Latitude_degree    -   0.686205976207173;
                    this.Var_a_North_Prependicular =        0.0050448489461194    *  this.Latitude_degree    -   1.65198750452646;

                    //Deviation of the PV module first in the range of 0 ° -360 °; then divided by 90 ° and read the whole; so there are 4 Scopes; the rounding down operation is in the Excel not intended
                    double deviationRange = Math.Floor((this.PhotovoltaicModules[i].DeviationFromNorth_degrees % 360) / 90)*90;

                    // The quadrant just computed maps the azimuth onto 0, 90, 180 or 270. For
                    // DeviationFromNorth_degrees = 200: 200 % 360 = 200, divided by 90 is 2.22,
                    // floored to 2, giving 180; an azimuth of 400 reduces to 40 and gives 0. C# %
                    // keeps the sign, so -45 gives floor(-0.5) * 90 = -90. That value, like a NaN
                    // azimuth, matches none of the named quadrants and falls to the East-West
                    // branches.
                    double upperHorizont;

                    // The ratio is NaN when either input is NaN or when both are zero, and those
                    // cases fall back to 1. A zero distance with a nonzero height gives infinity,
                    // which passes through unchanged.
                    if (Double.IsNaN(this.PhotovoltaicModules[i].HeightOfShadingObject_m / this.PhotovoltaicModules[i].HorizontalDistanceToTheShadingObject_m))
                    {
                        upperHorizont = 1;
                    }
                    else
                    {
                        upperHorizont = this.PhotovoltaicModules[i].HeightOfShadingObject_m / this.PhotovoltaicModules[i].HorizontalDistanceToTheShadingObject_m;
                    }

                    //  Reduction factor horizontal surface [-] (= South)
                    double Zs_h;
                    // The rational form r + (1 - r) / (1 + h^2)^a equals exactly 1 at h = 0. With
                    // r = 0.5, a = 0.5 and h = 1 it gives 0.5 + 0.5 / 1.414 ≈ 0.854. Quadrant 0
                    // uses the North coefficients, 180 the South ones, and everything else the
                    // East-West ones.
                    if (deviationRange == 0)
                    {
                        Zs_h = this.Var_r_North_Horizontal + (1 - this.Var_r_North_Horizontal) / Math.Pow(1 + Math.Pow(upperHorizont, 2), this.Var_a_North_Horizontal);
                    }
                    else if (deviationRange == 180)
                    {
                        Zs_h = this.Var_r_South_Horizontal + (1 - this.Var_r_South_Horizontal) / Math.Pow(1 + Math.Pow(upperHorizont, 2), this.Var_a_South_Horizontal);
                    }
                    else
                    {
                        Zs_h = this.Var_r_EastWest_Horizontal + (1 - this.Var_r_EastWest_Horizontal) / Math.Pow(1 + Math.Pow(upperHorizont, 2), this.Var_a_EastWest_Horizontal);
                    }

                    //  Reduction factor perpendicular to the solar beam (= East-West)
                    double Zs_p;
                    // The perpendicular factor keys on the other axis: 270 takes the North
                    // horizontal coefficients, 90 the South ones, and 0, 180 or any other value
                    // the East-West ones, all in the same rational form as Zs_h.
                    if (deviationRange == 270) //for East
                    {
                        Zs_p = this.Var_r_North_Horizontal + (1 - this.Var_r_North_Horizontal) / Math.Pow(1 + Math.Pow(upperHorizont, 2), this.Var_a_North_Horizontal);
                    }
                    else if (deviationRange == 90) // for West
                    {
                        Zs_p = this.Var_r_South_Horizontal + (1 - this.Var_r_South_Horizontal) / Math.Pow(1 + Math.Pow(upperHorizont, 2), this.Var_a_South_Horizontal);
                    }
                    else
                    {
                        Zs_p = this.Var_r_EastWest_Horizontal + (1 - this.Var_r_EastWest_Horizontal) / Math.Pow(1 + Math.Pow(upperHorizont, 2), this.Var_a_EastWest_Horizontal);
                    }

                    //  Reduction factor large surface horizontal and perpendicular next to each other at an orientation is SSO, East-West, NNW

                    double Zs_p1 = Zs_h + ((Zs_p - Zs_h) / 2) * (1 - Math.Cos(2 * (this.PhotovoltaicModules[i].DeviationFromNorth_degrees - deviationRange) * Math.PI / 180));

                    //  Reduction factor horizontal surface (= North)
                    double Zs_h2;
                    // Zs_p1 just above blends Zs_h toward Zs_p by the azimuth offset inside its
                    // quadrant. The weight (1 - cos 2θ) / 2 is 0 at offset 0, 0.5 at 45 and 1 at
                    // 90, so azimuth 180 returns Zs_h and 225 lies halfway. Zs_h2 uses the
                    // Prependicular coefficients: North and East-West take the exponential form r
                    // * e^(a h) + 1 - r, and South takes the rational form. Both forms equal 1 at
                    // h = 0.
                    if (deviationRange == 0)
                    {
                        Zs_h2 = this.Var_r_North_Prependicular * Math.Exp(this.Var_a_North_Prependicular * upperHorizont) + 1 - this.Var_r_North_Prependicular;
                    }
                    else if (deviationRange == 180)
                    {
                        Zs_h2 = this.Var_r_South_Prependicular + (1 - this.Var_r_South_Prependicular) / Math.Pow(1 + Math.Pow(upperHorizont, 2), this.Var_a_South_Prependicular);
                    }
                    else
                    {
                        Zs_h2 = this.Var_r_EastWest_Prependicular * Math.Exp(this.Var_a_EastWest_Prependicular * upperHorizont) + 1 - this.Var_r_EastWest_Prependicular;
                    }

                    //  Reduction factor vertical surface (= East-West)
                    double Zs_p2;

                    // The quadrant mapping matches Zs_p (270 North, 90 South, otherwise East-West)
                    // but uses the Prependicular coefficients. Zs_p3 right after this block blends
                    // Zs_h2 and Zs_p2 with the same azimuth weight as Zs_p1.
                    if (deviationRange == 270)
                    {
                        Zs_p2 = this.Var_r_North_Prependicular * Math.Exp(this.Var_a_North_Prependicular * upperHorizont) + 1 - this.Var_r_North_Prependicular;
                    }
                    else if (deviationRange == 90)
                    {
                        Zs_p2 = this.Var_r_South_Prependicular + (1 - this.Var_r_South_Prependicular) / Math.Pow(1 + Math.Pow(upperHorizont, 2), this.Var_a_South_Prependicular);
                    }
                    else
                    {
                        Zs_p2 = this.Var_r_EastWest_Prependicular * Math.Exp(this.Var_a_EastWest_Prependicular * upperHorizont) + 1 - this.Var_r_EastWest_Prependicular;
                    }

                    //  Reduction factor large surface horizontal and perpendicular next to each other at an orientation is SSO, East-West, NNW

                    double Zs_p3 = Zs_h2 + ((Zs_p2 - Zs_h2) / 2) * (1 - Math.Cos(2 * (this.PhotovoltaicModules[i].DeviationFromNorth_degrees - deviationRange) * Math.PI / 180));

                    //  Reduction factor for tilt angle unequal zero and vertical collection surface

                    double Zs_i;

                    // The tilt floor is 1 minus the shading-object height over the vertical rise
                    // of the module field, height * |sin(tilt)|, with tilt converted from degrees.
                    // Example: a 1 m object, a 4 m field and 30 degrees give 1 - 1 / (4 * 0.5) =
                    // 0.5. Zero tilt skips the division and uses 0.
                    if (this.PhotovoltaicModules[i].InclinationFromHorizontal_degrees != 0)
                    {
                        Zs_i = 1 - (this.PhotovoltaicModules[i].HeightOfShadingObject_m / (this.PhotovoltaicModules[i].HeightOfTheModuleField_m * Math.Abs(Math.Sin(this.PhotovoltaicModules[i].InclinationFromHorizontal_degrees * 2 * Math.PI / 360))));
                    }
                    else
                    {
                        Zs_i = 0;
                    }

                    // if no shading values were specified, the reduction factor is assumed to be 1
                    if (Double.IsNaN(this.PhotovoltaicModules[i].HorizontalDistanceToTheShadingObject_m) || Double.IsNaN(this.PhotovoltaicModules[i].HeightOfShadingObject_m))
                    {
                        this.PhotovoltaicModules[i].ReductFactor_Shading_Horizont_Winter = 1;
                    }
                    else
                    {
                        // The tilt weight (1 - cos 2·tilt) / 2 is 0 at 0 degrees, 0.25 at 30, 0.5
                        // at 45 and 1 at 90. A flat module therefore gets Zs_p1, a vertical one
                        // gets Zs_p3, and 30 degrees moves a quarter of the way between them. The
                        // result is then raised to Zs_i if that is larger.
                        this.PhotovoltaicModules[i].ReductFactor_Shading_Horizont_Winter = Math.Max(Zs_p1 + (((Zs_p3 - Zs_p1) / 2) * (1 - Math.Cos(2 * this.PhotovoltaicModules[i].InclinationFromHorizontal_degrees * Math.PI / 180))), Zs_i);
                    }
                    // Math.Max returns NaN if either argument is NaN, which happens when the
                    // module-field height is NaN and tilt is nonzero. That case, and a NaN field
                    // height with zero tilt, both reset the winter factor to 1.
                    if (Double.IsNaN(this.PhotovoltaicModules[i].ReductFactor_Shading_Horizont_Winter) || Double.IsNaN(this.PhotovoltaicModules[i].HeightOfTheModuleField_m))
                    {
                        this.PhotovoltaicModules[i].ReductFactor_Shading_Horizont_Winter = 1;
                    }


                    // Summer version ---------------------------------------------------------------------------------------------

                    this.Var_r_South_Horizontal = 0.0110873536572778 * this.Latitude_degree + 0.245266666355464;
                    // The summer fits replace the winter values in the same shared fields. Several
                    // are piecewise linear with a break at 15, 30 or 38 degrees, and the two lines
                    // of a pair can jump at the break.
                    this.Var_r_EastWest_Horizontal = -0.000357811003278755 * this.Latitude_degree + 0.439737536070938;

                    // At the break the first line applies (≤ 30). Latitude 30 gives -0.0218 * 30 +
                    // 0.814 ≈ 0.161, while 30.01 gives about 0.114 from the second line, a step of
                    // roughly 0.047.
                    if (this.Latitude_degree <= 30)
                    {
                        this.Var_r_North_Horizontal = -0.0217683753244382 * this.Latitude_degree + 0.81389146757532;
                    }
                    else
                    {
                        this.Var_r_North_Horizontal = 0.00177636382613443 * this.Latitude_degree + 0.0602652811978028;
                    }

                    // Latitude 48 takes the second line: -0.00672 * 48 + 0.0744 ≈ -0.248, a
                    // negative exponent for the summer South horizontal factor.
                    if (this.Latitude_degree <= 15)
                    {
                        this.Var_a_South_Horizontal = 0.0194206418397204 * this.Latitude_degree - 0.363311545616319;
                    }
                    else
                    {
                        this.Var_a_South_Horizontal = -0.00671881968146216 * this.Latitude_degree + 0.0743586757612838;
                    }

                    this.Var_a_EastWest_Horizontal = -0.00189231711636296 * this.Latitude_degree - 0.251478827862086;

                    // The break is again at 15; below it this exponent is also negative, for
                    // example about -0.112 at latitude 10.
                    if (this.Latitude_degree <= 15)
                    {
                        this.Var_a_North_Horizontal = 0.00711183552081858 * this.Latitude_degree - 0.183533648427493;
                    }
                    else
                    {
                        this.Var_a_North_Horizontal = -0.00651307619292834 * this.Latitude_degree + 0.038607143547555;
                    }

                    if (this.Latitude_degree <= 15)
                    {
                        this.Var_r_South_Prependicular = -0.00549745589559529 * this.Latitude_degree + 0.591562785837897;
                    }
                    else
                    {
                        this.Var_r_South_Prependicular = 0.00924585433946685 * this.Latitude_degree + 0.379954102273837;
                    }

                    this.Var_r_EastWest_Prependicular = 0.000687231233950874 * this.Latitude_degree + 0.76398000140844;

                    if (this.Latitude_degree <= 30)
                    {
                        this.Var_r_North_Prependicular = -0.0126908319307918 * this.Latitude_degree + 0.793262069922386;
                    }
                    else
                    {
                        this.Var_r_North_Prependicular = 0.00798208393424766 * this.Latitude_degree + 0.169870363203959;
                    }

                    if (this.Latitude_degree <= 30)
                    {
                        this.Var_a_South_Prependicular = 0.0343654186412471 * this.Latitude_degree - 1.49730239709787;
                    }
                    else
                    {
                        this.Var_a_South_Prependicular = -0.00799308416101539 * this.Latitude_degree - 0.036651194539835;
                    }

                    this.Var_a_EastWest_Prependicular = -0.00368761291451105 * this.Latitude_degree - 0.7143229893359;

                    // This exponent breaks at 38 instead of 15 or 30; latitude 48 gives 0.02508 *
                    // 48 - 2.726 ≈ -1.522.
                    if (this.Latitude_degree <= 38)
                    {
                        this.Var_a_North_Prependicular = -0.0416418530934685 * this.Latitude_degree - 0.309580706956679;
                    }
                    else
                    {
                        this.Var_a_North_Prependicular = 0.0250804891033011 * this.Latitude_degree - 2.72574541469875;
                    }

                    //Deviation of the PV module first in the range of 0 ° -360 °; then divided by 90 ° and read the whole; so there are 4 Scopes; the rounding down operation is in the Excel not intended
                    deviationRange = Math.Floor((this.PhotovoltaicModules[i].DeviationFromNorth_degrees % 360) / 90) * 90;
                    //  Height of the horizon / Base
                    
                    if (Double.IsNaN(this.PhotovoltaicModules[i].HeightOfShadingObject_m / this.PhotovoltaicModules[i].HorizontalDistanceToTheShadingObject_m))
                    {
                        // The azimuth quadrant and this ratio are recomputed from the same module
                        // fields as in winter, so they equal the winter values.
                        upperHorizont = 1;
                    }
                    else
                    {
                        upperHorizont = this.PhotovoltaicModules[i].HeightOfShadingObject_m / this.PhotovoltaicModules[i].HorizontalDistanceToTheShadingObject_m;
                    }

                    //  Reduction factor horizontal surface [-] (= South)
                    
                    if (deviationRange == 0)
                    {
                        // Every summer factor, horizontal and perpendicular alike, uses the
                        // exponential form r * e^(a h) + 1 - r, with the same
                        // quadrant-to-coefficient mapping as in winter.
                        Zs_h = this.Var_r_North_Horizontal * Math.Exp(this.Var_a_North_Horizontal * upperHorizont) + 1 - this.Var_r_North_Horizontal;
                    }
                    else if (deviationRange == 180)
                    {
                        // Example for latitude 48 in the South quadrant: r ≈ 0.777, a ≈ -0.248 and
                        // h = 1 give 0.777 * 0.780 + 0.223 ≈ 0.829.
                        Zs_h = this.Var_r_South_Horizontal * Math.Exp(this.Var_a_South_Horizontal * upperHorizont) + 1 - this.Var_r_South_Horizontal;
                    }
                    else
                    {
                        Zs_h = this.Var_r_EastWest_Horizontal * Math.Exp(this.Var_a_EastWest_Horizontal * upperHorizont) + 1 - this.Var_r_EastWest_Horizontal;
                    }

                    //  Reduction factor perpendicular to the solar beam (= East-West)
                    
                    if (deviationRange == 270)
                    {
                        // As in winter, 270 uses the North horizontal coefficients, 90 the South
                        // ones and anything else the East-West ones.
                        Zs_p = this.Var_r_North_Horizontal * Math.Exp(this.Var_a_North_Horizontal * upperHorizont) + 1 - this.Var_r_North_Horizontal;
                    }
                    else if (deviationRange == 90)
                    {
                        Zs_p = this.Var_r_South_Horizontal * Math.Exp(this.Var_a_South_Horizontal * upperHorizont) + 1 - this.Var_r_South_Horizontal;
                    }
                    else
                    {
                        Zs_p = this.Var_r_EastWest_Horizontal * Math.Exp(this.Var_a_EastWest_Horizontal * upperHorizont) + 1 - this.Var_r_EastWest_Horizontal;
                    }

                    //  Reduction factor large surface horizontal and perpendicular next to each other at an orientation is SSO, East-West, NNW
                     
                    Zs_p1 = Zs_h + ((Zs_p - Zs_h) / 2) * (1 - Math.Cos(2 * (this.PhotovoltaicModules[i].DeviationFromNorth_degrees - deviationRange) * Math.PI / 180));

                    //  Reduction factor horizontal surface (= North)
                    
                    if (deviationRange == 0)
                    {
                        // Zs_p1 above is blended exactly as in winter. The Prependicular factors
                        // differ from winter only in that South now uses the exponential form as
                        // well.
                        Zs_h2 = this.Var_r_North_Prependicular * Math.Exp(this.Var_a_North_Prependicular * upperHorizont) + 1 - this.Var_r_North_Prependicular;
                    }
                    else if (deviationRange == 180)
                    {
                        Zs_h2 = this.Var_r_South_Prependicular * Math.Exp(this.Var_a_South_Prependicular * upperHorizont) + 1 - this.Var_r_South_Prependicular;
                    }
                    else
                    {
                        Zs_h2 = this.Var_r_EastWest_Prependicular * Math.Exp(this.Var_a_EastWest_Prependicular * upperHorizont) + 1 - this.Var_r_EastWest_Prependicular;
                    }

                    //  Reduction factor vertical surface (= East-West)
                    
                    if (deviationRange == 270)
                    {
                        // Zs_p3 after this block blends Zs_h2 and Zs_p2 by the azimuth offset in
                        // the same way as Zs_p1.
                        Zs_p2 = this.Var_r_North_Prependicular * Math.Exp(this.Var_a_North_Prependicular * upperHorizont) + 1 - this.Var_r_North_Prependicular;
                    }
                    else if (deviationRange == 90)
                    {
                        Zs_p2 = this.Var_r_South_Prependicular * Math.Exp(this.Var_a_South_Prependicular * upperHorizont) + 1 - this.Var_r_South_Prependicular;
                    }
                    else
                    {
                        Zs_p2 = this.Var_r_EastWest_Prependicular * Math.Exp(this.Var_a_EastWest_Prependicular * upperHorizont) + 1 - this.Var_r_EastWest_Prependicular;
                    }

                    //  Reduction factor large surface horizontal and perpendicular next to each other at an orientation is SSO, East-West, NNW
                    
                    Zs_p3 = Zs_h2 + ((Zs_p2 - Zs_h2) / 2) * (1 - Math.Cos(2 * (this.PhotovoltaicModules[i].DeviationFromNorth_degrees - deviationRange) * Math.PI / 180));

                    //  Reduction factor for tilt angle unequal zero and vertical collection surface                    

                    if (this.PhotovoltaicModules[i].InclinationFromHorizontal_degrees != 0)
                    {
                        // This matches the winter tilt floor. With a NaN module-field height it is
                        // NaN, but the guard below already sends that case to 1.
                        Zs_i = 1 - (this.PhotovoltaicModules[i].HeightOfShadingObject_m / (this.PhotovoltaicModules[i].HeightOfTheModuleField_m * Math.Abs(Math.Sin(this.PhotovoltaicModules[i].InclinationFromHorizontal_degrees * 2 * Math.PI / 360))));
                    }
                    else
                    {
                        Zs_i = 0;
                    }


                    // Unlike winter, the module-field height is checked before blending, so a NaN
                    // height gives 1 here whatever the tilt.
                    if (Double.IsNaN(this.PhotovoltaicModules[i].HorizontalDistanceToTheShadingObject_m) || Double.IsNaN(this.PhotovoltaicModules[i].HeightOfShadingObject_m) || Double.IsNaN(this.PhotovoltaicModules[i].HeightOfTheModuleField_m))
                    {
                        this.PhotovoltaicModules[i].ReductFactor_Shading_Horizont_Summer = 1;
                    }
                    else
                    {
                        // This is the same tilt blend as in winter: a flat module takes Zs_p1 and
                        // a vertical one Zs_p3, and the result is raised to Zs_i when that is
                        // larger.
                        this.PhotovoltaicModules[i].ReductFactor_Shading_Horizont_Summer = Math.Max(Zs_p1 + ((Zs_p3 - Zs_p1) / 2) * (1 - Math.Cos(2 * this.PhotovoltaicModules[i].InclinationFromHorizontal_degrees * Math.PI / 180)), Zs_i);
                    }

                    // A NaN azimuth or tilt makes the cosine terms or Zs_i NaN, and Math.Max then
                    // returns NaN. This check resets that case to 1.
                    if (Double.IsNaN(this.PhotovoltaicModules[i].ReductFactor_Shading_Horizont_Summer))
                    {
                        this.PhotovoltaicModules[i].ReductFactor_Shading_Horizont_Summer = 1;
                    }
                    

                }
            }
        }
    }
    #endregion
}
