using Newtonsoft.Json;
using passive;
using System;
using System.Linq;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Takes no parameters and returns nothing; every result is written into fields of this
        /// object and of each Solarcollectors element. It reads the storages, connections,
        /// radiation and temperature arrays, demand totals and distribution lists already held by
        /// the object, so those must be filled first. For each collector it builds monthly tilted
        /// radiation, then shading, then two coverage runs. After the collector loop it folds all
        /// collectors into the building-level totals.
        /// </summary>
        private void calc_solarDHW()
        {
            //Calculation of the total collector surface
            //1. Assignment of solar storage
            this.SolarcollectorsAreaSum_m2 = 0;
            // Every storage's AssignedCollectors list is emptied before the links are rebuilt. A
            // repeated call therefore starts from the current SolarStorageConnection entries
            // instead of adding to links left by an earlier call.
            if (this.Waterstorages.Count > 0)
            {
                for (int i = 0; i < this.Waterstorages.Count; i++)
                {
                    this.Waterstorages[i].AssignedCollectors.Clear();
                }
            }

            // Links are made only when both lists have entries. Each connection is compared with
            // every storage by ID. A connection whose StorageID matches no storage adds nothing,
            // and one that matches several storages sharing that ID is added to each of them.
            if (this.Solarcollectors.Count > 0 && this.Waterstorages.Count > 0)
            { //First place solarcollectors and storages must be placed
                for (int i = 0; i < this.SolarStorageConnection.Count; i++)
                {
                    for (int j = 0; j < this.Waterstorages.Count; j++)
                    {
                        if (this.SolarStorageConnection[i].StorageID == this.Waterstorages[j].ID)
                        {
                            // The connection's HeatGeneratorID is handed to the storage. The
                            // volume loop below then compares each storage's AssignedCollectors
                            // entries, by CollectorID, with each collector's ID.
                            this.Waterstorages[j].assignCollectorToThisStorage(this.SolarStorageConnection[i].HeatGeneratorID);
                        }
                    }
                }
            }

            // For every collector the three volume totals are reset and then summed over all
            // storages that list it. A collector linked to storages of 300 and 200 litres
            // therefore gets a TotalStorageVolume_litre of 500. The collector area is added to the
            // sum whether or not the collector has any storage.
            if (this.Solarcollectors.Count > 0)
            {
                for (int i = 0; i < this.Solarcollectors.Count; i++)
                {
                    // Resetting to zero first stops a repeated call from adding onto the previous
                    // totals. A collector with no linked storage keeps 0 litres, which later makes
                    // its storage correction ratio zero.
                    this.Solarcollectors[i].TotalStorageVolume_litre = 0;
                    this.Solarcollectors[i].VolumeStandbyPart_Top_litre = 0;
                    this.Solarcollectors[i].VolumeSolarPart_Bottom_litre = 0;
                    if (this.Waterstorages.Count > 0)
                    {
                        for (int j = 0; j < this.Waterstorages.Count; j++)
                        {
                            // Every entry of each storage's list is checked, so if the same
                            // collector appears twice in one storage's list, that storage's
                            // volumes are added twice.
                            for (int k = 0; k < this.Waterstorages[j].AssignedCollectors.Count; k++)
                            {
                                if (this.Waterstorages[j].AssignedCollectors[k].CollectorID == this.Solarcollectors[i].ID)
                                {
                                    this.Solarcollectors[i].TotalStorageVolume_litre += this.Waterstorages[j].TotalStorageVolume_litre;
                                    this.Solarcollectors[i].VolumeStandbyPart_Top_litre += this.Waterstorages[j].VolumeStandbyPartTop_ltr;
                                    // The bottom (solar) part volume summed here later becomes
                                    // actual_StorageVolume_Bottom_litre, which drives
                                    // CorrectionForStorage.
                                    this.Solarcollectors[i].VolumeSolarPart_Bottom_litre += this.Waterstorages[j].VolumeSolarPartBottom_ltr;
                                    //2023-03-10 assign value	
                                    this.Solarcollectors[i].SolarStorageHeatLosses_StandbyPartOnly_W = this.Waterstorages[j].AverageHeatReleaseFromStorageStandbyPartOnly_W;
                                    // Unlike the volumes, both heat loss values are assigned, not
                                    // summed. A collector linked to several storages therefore
                                    // keeps the losses of the last matching storage in list order.
                                    this.Solarcollectors[i].SolarStorageHeatLosses_Total_W = this.Waterstorages[j].AverageHeatReleaseFromStorage_W;
                                }
                            }
                        }
                    }
                    // SolarcollectorsAreaSum_m2 was reset to 0 at the top of the method, so after
                    // this loop it holds the total area of all collectors, for example 4 + 6 = 10
                    // m² for two collectors.
                    this.SolarcollectorsAreaSum_m2 += this.Solarcollectors[i].SolarCollectorArea_m2; //collector surface required for further calculations
                }
            }

            //2. Assignment of inputs
            if (this.Solarcollectors.Count > 0)
            {
                for (int i = 0; i < this.Solarcollectors.Count; i++)
                {
                    // Holds the unshaded monthly radiation on the collector plane for months 0 to
                    // 11. Its Length of 12 bounds the month loops further down.
                    double[] TempRadSolarMon = new double[12]; //not considering shading 
                    // Reduct_A_1 multiplies both loss coefficients, k1 and k2, when SolarVar_Fr_k1
                    // and SolarVar_Fr_k2 are formed below.
                    double Reduct_A_1 = 0.95; //Reduction factor for standard collectors for the 2nd order approximation
                    // Reduct_A_2 scales every X term (the loss side) and every Y term (the gain
                    // side) in both coverage runs.
                    double Reduct_A_2 = 0.8; //Reduction factor for standard collectors for the 2nd order approximation
                    // TempStand acts as a reference temperature of 100. It appears as (TempStand -
                    // ambient) in X and as the denominator of the temperature ratio that turns X
                    // into Xc; with an ambient temperature of 0 °C that difference is 100.
                    double TempStand = 100; //Temperature of hot water storage for dwelling hot water in °C

                    //Variables from dwellings
                    this.Solarcollectors[i].SolarVar_Tref_DHW = 123.7142279;  //Temperature base for the DHW tank calculation in °C -> this value is modified later in the calculation!!!!!!!!!!!

                    //Inputs regarding solar yield
                    //Existing Collector surface
                    this.Solarcollectors[i].SpecificCollectorArea_m2_Pers = this.Solarcollectors[i].SolarCollectorArea_m2 / this.NumberOfOccupants; // [m²/P] Specific collector surface per person

                    //Calculation of the radiation as if integrator code is exchanged
                    /// <summary>
                    /// K19 - Conversion of the direction of radiation from north, south, east and west. 

                    /// </summary>
                    double Calc_alpha, Calc_A_0, Calc_A_1, Calc_A_2, Calc_B_1, Calc_A_0_N, Calc_A_1_N, Calc_A_2_N;
                    // The _yearly variables are only array references, assigned below. Indexing
                    // them reads the class arrays and the collector's SolarAlphaOutput directly,
                    // since assigning an array variable copies the reference, not the elements.
                    double[] Calc_alpha_yearly, Calc_A_0_yearly, Calc_A_1_yearly, Calc_A_2_yearly, Calc_B_1_yearly, Calc_A_0_N_yearly, Calc_A_1_N_yearly, Calc_A_2_N_yearly;
                    {
                        // The twelve monthly coefficient sets depend only on the six directional
                        // radiation arrays, not on collector i. Every collector pass therefore
                        // writes the same values into the shared arrays.
                        for (int l = 0; l < 12; l++)
                        {
                            // alpha is the arctangent of (north - south) over (horizontal -
                            // bottom), so equal north and south radiation give alpha 0. If
                            // horizontal equals bottom, the ratio becomes infinite and Atan
                            // returns ±π/2; if north also equals south, the ratio is NaN.
                            this.alpha[l] = System.Math.Atan((this.GlobalRadiation_North[l] - this.GlobalRadiation_South[l]) / (this.GlobalRadiation_Horizontal[l] - this.GlobalRadiation_Bottom[l]));
                            // cos_alpha is cos(alpha) raised to the 20th power. It is 1 at alpha
                            // 0, about 0.50 at 15°, and falls quickly towards 0 as alpha grows; it
                            // weights the two forms blended in Var_A2_NorthSouth.
                            this.cos_alpha[l] = System.Math.Pow(System.Math.Cos(this.alpha[l]), 20);
                            // The four east-west coefficients describe radiation as a cosine
                            // series over the tilt angle. At tilt 0, A0 + A1 + A2 equals the
                            // horizontal value. At tilt 90°, A0 - A2 + B1 equals the west value
                            // and A0 - A2 - B1 the east value.
                            this.Var_A0_EastWest[l] = (this.GlobalRadiation_Horizontal[l] + this.GlobalRadiation_Bottom[l]) / 4 + (this.GlobalRadiation_West[l] + this.GlobalRadiation_East[l]) / 4;
                            this.Var_A1_EastWest[l] = ((this.GlobalRadiation_Horizontal[l] - this.GlobalRadiation_Bottom[l]) / 2);
                            this.Var_A2_EastWest[l] = (this.GlobalRadiation_Horizontal[l] + this.GlobalRadiation_Bottom[l]) / 4 - (this.GlobalRadiation_West[l] + this.GlobalRadiation_East[l]) / 4;
                            this.Var_B1_EastWest[l] = (this.GlobalRadiation_West[l] - this.GlobalRadiation_East[l]) / 2;
                            // The north-south set does the same with north and south radiation.
                            // With alpha 0, A1 becomes (H - B)/2 and A2 becomes (H + B - N - S)/4,
                            // so the south-facing series evaluated at tilt 0 returns the
                            // horizontal value H.
                            this.Var_A0_NorthSouth[l] = 0.25 * (this.GlobalRadiation_Horizontal[l] + this.GlobalRadiation_Bottom[l] + this.GlobalRadiation_North[l] + this.GlobalRadiation_South[l]);
                            // Dividing by cos(alpha) adjusts the first-order term to the rotated
                            // axis; at alpha 0 the divisor is 1.
                            this.Var_A1_NorthSouth[l] = 0.5 * (this.GlobalRadiation_Horizontal[l] - this.GlobalRadiation_Bottom[l]) / Math.Cos(this.alpha[l]);
                            // A2 is a blend weighted by cos_alpha. At alpha 0 the weight is 1 and
                            // only the second part remains; as alpha grows, the first part, 0.295
                            // times A1, takes over.
                            this.Var_A2_NorthSouth[l] = (1 - this.cos_alpha[l]) * 0.295 * this.Var_A1_NorthSouth[l] + this.cos_alpha[l] * (this.Var_A0_NorthSouth[l] - 0.5 * (this.GlobalRadiation_North[l] + this.GlobalRadiation_South[l]));

                            //passing only these values again as there was issue in model 'ohne W채rme체bergabe' model
                            this.Solarcollectors[i].SolarAlphaOutput[l] = this.alpha[l];
                            // Only alpha and the cos^20 weight are also copied per month onto the
                            // collector. SolarAlphaOutput is then used as the alpha source for the
                            // radiation loop below.
                            this.Solarcollectors[i].SolarCos_n_Alpha[l] = this.cos_alpha[l];
                        }
                        //Variable passing so that integrator code can be used
                        Calc_alpha_yearly = this.Solarcollectors[i].SolarAlphaOutput;
                        // From here on the Calc_*_yearly names are aliases. Calc_A_0_yearly is
                        // Var_A0_EastWest itself, so a write through one is seen through the
                        // other.
                        Calc_A_0_yearly = this.Var_A0_EastWest;
                        Calc_A_1_yearly = this.Var_A1_EastWest;
                        Calc_A_2_yearly = this.Var_A2_EastWest;
                        Calc_B_1_yearly = this.Var_B1_EastWest;
                        Calc_A_0_N_yearly = this.Var_A0_NorthSouth;
                        Calc_A_1_N_yearly = this.Var_A1_NorthSouth;
                        Calc_A_2_N_yearly = this.Var_A2_NorthSouth;

                        //for east_west
                        for (int j = 0; j < TempRadSolarMon.Length; j++)
                        {
                            // Each month's coefficients are unpacked into scalars so that the four
                            // plane formulas below read the same way for every month j.
                            Calc_alpha = Calc_alpha_yearly[j];
                            Calc_A_0 = Calc_A_0_yearly[j];
                            Calc_A_1 = Calc_A_1_yearly[j];
                            Calc_A_2 = Calc_A_2_yearly[j];
                            Calc_B_1 = Calc_B_1_yearly[j];
                            Calc_A_0_N = Calc_A_0_N_yearly[j];
                            Calc_A_1_N = Calc_A_1_N_yearly[j];
                            // The next four values are radiation on planes of the collector's
                            // tilt: the two north-south directions (SouthA with +alpha, SouthL
                            // with -alpha) and the two east-west directions (310r with +B1, 310L
                            // with -B1). The M89 line then mixes them by
                            // DeviationFromNorth_degrees. Up to rounding, a deviation of 0 returns
                            // SouthL, 90 returns 310L, 180 returns SouthA and 270 returns 310r;
                            // angles in between blend them through the cosine and sine terms.
                            Calc_A_2_N = Calc_A_2_N_yearly[j];
                            // M76 - Conversion on south-facing area

                            double v_Calc_K19_Radiation;
                            // The second-order sine coefficient divides by sin(2·alpha), which is
                            // zero at alpha 0, so that case is set to 0 instead. Any nonzero
                            // alpha, however small, goes through the division.
                            if (Calc_alpha != 0)
                            {
                                v_Calc_K19_Radiation = (0.25 * (this.GlobalRadiation_Horizontal[j] + this.GlobalRadiation_Bottom[j] - this.GlobalRadiation_North[j] - this.GlobalRadiation_South[j]) - Calc_A_2_N * System.Math.Cos(2 * Calc_alpha)) / System.Math.Sin(2 * Calc_alpha);
                            }
                            else
                            {
                                // With this coefficient at 0, the south-facing formulas reduce to
                                // A0_N + A1_N·cos(tilt ± alpha) + A2_N·cos(2(tilt ± alpha)).
                                v_Calc_K19_Radiation = 0;
                            }


                            // M74 - calc_south,a(j,h),r
                            double v_Calc_K19_SouthA = Calc_A_0_N + Calc_A_1_N * System.Math.Cos(this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180 + Calc_alpha) + v_Calc_K19_Radiation * System.Math.Sin(2 * (this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180 + Calc_alpha)) + Calc_A_2_N * System.Math.Cos(2 * (this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180 + Calc_alpha));


                            // M75 - calc_south,a(j,h),l
                            double v_Calc_K19_SouthL = Calc_A_0_N + Calc_A_1_N * System.Math.Cos(this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180 - Calc_alpha) - v_Calc_K19_Radiation * System.Math.Sin(2 * (this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180 - Calc_alpha)) + Calc_A_2_N * System.Math.Cos(2 * (this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180 - Calc_alpha));

                            // M80 - calc_south,f(j,h),r
                            double v_Calc_K19_310r = Calc_A_0 + Calc_A_1 * Math.Cos(this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180) + Calc_A_2 * System.Math.Cos(2 * this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * Math.PI / 180) + Calc_B_1 * System.Math.Sin(this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * Math.PI / 180);

                            // M81 - calc_south,f(j,h),l
                            double v_Calc_K19_310L = Calc_A_0 + Calc_A_1 * Math.Cos(this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180) + Calc_A_2 * System.Math.Cos(2 * this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * Math.PI / 180) - Calc_B_1 * System.Math.Sin(this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * Math.PI / 180);

                            //M89 Solar radiation intensity for tilted collectors
                            TempRadSolarMon[j] = 0.25 * (v_Calc_K19_SouthA + v_Calc_K19_SouthL + v_Calc_K19_310r + v_Calc_K19_310L) + 0.5 * (v_Calc_K19_SouthL - v_Calc_K19_SouthA) * Math.Cos(this.Solarcollectors[i].DeviationFromNorth_degrees * Math.PI / 180) + 0.25 * (v_Calc_K19_SouthA + v_Calc_K19_SouthL - v_Calc_K19_310r - v_Calc_K19_310L) * Math.Cos(2 * this.Solarcollectors[i].DeviationFromNorth_degrees * Math.PI / 180) + 0.5 * (v_Calc_K19_310L - v_Calc_K19_310r) * Math.Sin(this.Solarcollectors[i].DeviationFromNorth_degrees * Math.PI / 180);
                        }

                    }

                    /// <summary>
                    /// K22 - Determining the coefficients on a 1DG approximation curve for the parameter Ethd
                    /// R91 - Function of the coefficients for the strategies for determining the solar contribution
                    /// </summary>
                    {
                        // These are the winter shading coefficients; each r and a value is a fit
                        // in Latitude_degree. At latitude 50, r_South_Horizontal is 0.011953348·50
                        // - 0.2619975 ≈ 0.3357, and the next branch gives a_South_Horizontal =
                        // 0.000640228·2500 + 0.0998202 ≈ 1.7004. The summer set overwrites these
                        // fields further down, so this block must run before the winter factors
                        // are formed.
                        this.Var_r_South_Horizontal = 0.011953348 * this.Latitude_degree - 0.2619974748162620;
                        this.Var_r_EastWest_Horizontal = 0.001476536 * this.Latitude_degree + 0.4908486021102670;
                        this.Var_r_North_Horizontal = -0.001307563 * this.Latitude_degree + 0.8837157653132060;
                        //Changes suggested if latitude angle is higher than 90 degree
                        if (this.Latitude_degree <= 90)
                        {
                            // For latitudes up to 90, the south horizontal exponent uses the
                            // square of the latitude; the other branch uses the latitude linearly.
                            this.Var_a_South_Horizontal = 0.000640228 * System.Math.Pow(this.Latitude_degree, 2) + 0.099820235;
                        }
                        else
                        {
                            this.Var_a_South_Horizontal = 0.000640228 * this.Latitude_degree + 0.099820235;
                        }
                        this.Var_a_EastWest_Horizontal = 0.006396405 * this.Latitude_degree + 0.2761929629294480;
                        this.Var_a_North_Horizontal = 0.000563534880266871 * this.Latitude_degree + 0.4704392313772770;
                        this.Var_r_South_Prependicular = -0.00153201574512703 * this.Latitude_degree + 0.1510576598087090;
                        this.Var_r_EastWest_Prependicular = 0.0010818 * this.Latitude_degree + 0.7655546633950520;
                        this.Var_r_North_Prependicular = 0.001877231 * this.Latitude_degree + 0.5344412952913190;

                        if (this.Latitude_degree <= 90)
                        {
                            // The south perpendicular exponent uses the fourth power of the
                            // latitude: at 50° that is 0.00000025·6,250,000 = 1.5625, plus 0.6627,
                            // giving about 2.2252.
                            this.Var_a_South_Prependicular = 0.00000025 * System.Math.Pow(this.Latitude_degree, 4) + 0.6627066375473690;
                        }
                        else
                        {
                            this.Var_a_South_Prependicular = 0.00000025 * this.Latitude_degree + 0.6627066375473690;
                        }

                        // The east-west and north perpendicular exponents come out negative at
                        // ordinary latitudes; at 50° the east-west one is -0.4786 - 0.6862 ≈
                        // -1.1648. This makes the r·exp(a·q) terms below shrink as the shading
                        // ratio q grows.
                        this.Var_a_EastWest_Prependicular = -0.00957130780737305 * this.Latitude_degree - 0.6862059762071730;
                        this.Var_a_North_Prependicular = 0.00504484894611940 * this.Latitude_degree - 1.6519875045264600;

                        //K20 processing starts here for shading

                        //Checking the orientation in 90 degree intervals
                        double v_opt_surface = Math.Floor((this.Solarcollectors[i].DeviationFromNorth_degrees % 360) / 90) * 90;

                        //Converting the variables if height of the shading object is zero
                        double v_q;

                        // q is the height of the shading object divided by its horizontal
                        // distance, the tangent of the horizon angle. The ratio is NaN when either
                        // input is NaN or both are 0, and q then falls back to 1, the tangent of
                        // 45°. A zero distance with a positive height gives infinity instead.
                        if (double.IsNaN(this.Solarcollectors[i].HeightOfShadingObject_m / this.Solarcollectors[i].HorizontalDistanceToTheShadingObject_m))
                        {
                            v_q = 1;
                        }
                        else
                        {
                            v_q = (this.Solarcollectors[i].HeightOfShadingObject_m / this.Solarcollectors[i].HorizontalDistanceToTheShadingObject_m);
                        }

                        // M94 - Consideration of the orientation for F_irr,h_im,j
                        double dv_surface;
                        // v_opt_surface is DeviationFromNorth_degrees taken % 360 and rounded down
                        // to a multiple of 90, so 135 gives 90 and 200 gives 180. A negative
                        // deviation keeps its sign under %, so -45 gives -90, which matches none
                        // of the cases below and falls into the east-west branches. Case 0 uses
                        // the north fit for the first neighbour, 180 the south fit, and anything
                        // else the east-west fit.
                        if (v_opt_surface == 0)
                        {
                            // Horizontal shading form r + (1 - r)/(1 + q²)^a. With q = 0 it is
                            // exactly 1, meaning no reduction.
                            dv_surface = (this.Var_r_North_Horizontal + ((1 - this.Var_r_North_Horizontal) / (System.Math.Pow((1 + System.Math.Pow(v_q, 2)), this.Var_a_North_Horizontal))));
                        }
                        else
                        {
                            if (v_opt_surface == 180)
                            {
                                // Worked with the south values at latitude 50 and q = 1: 0.3357 +
                                // 0.6643 / 2^1.7004 ≈ 0.3357 + 0.2044 ≈ 0.540.
                                dv_surface = this.Var_r_South_Horizontal + (1 - this.Var_r_South_Horizontal) / (System.Math.Pow(1 + System.Math.Pow(v_q, 2), this.Var_a_South_Horizontal));
                            }
                            else
                            {
                                dv_surface = this.Var_r_EastWest_Horizontal + (1 - this.Var_r_EastWest_Horizontal) / (System.Math.Pow(1 + System.Math.Pow(v_q, 2), this.Var_a_EastWest_Horizontal));
                            }
                        }

                        // M95 - Consideration of the orientation for F_irr,h_l,j
                        double dv_surf2;

                        // The second neighbour is the next quarter turn: 270 uses the north fit,
                        // 90 the south fit, and 0 and 180 the east-west fit. dv_surface and
                        // dv_surf2 are then blended by the offset d = deviation - v_opt_surface,
                        // weighted by 0.5·(1 - cos 2d). An offset of 0 keeps dv_surface, 45 gives
                        // their average, and values approaching 90 approach dv_surf2.
                        if (v_opt_surface == 270)
                        {
                            dv_surf2 = this.Var_r_North_Horizontal + (1 - this.Var_r_North_Horizontal) / (System.Math.Pow(1 + System.Math.Pow(v_q, 2), this.Var_a_North_Horizontal));
                        }
                        else if (v_opt_surface == 90)
                        {
                            dv_surf2 = this.Var_r_South_Horizontal + (1 - this.Var_r_South_Horizontal) / (System.Math.Pow(1 + System.Math.Pow(v_q, 2), this.Var_a_South_Horizontal));
                        }
                        else
                        {
                            dv_surf2 = this.Var_r_EastWest_Horizontal + (1 - this.Var_r_EastWest_Horizontal) / (System.Math.Pow(1 + System.Math.Pow(v_q, 2), this.Var_a_EastWest_Horizontal));
                        }
                        // M96 - Add a variable for R_S,IM,j
                        double dv_shadow_rsim = dv_surface + 0.5 * (dv_surf2 - dv_surface) * (1 - System.Math.Cos(2 * (this.Solarcollectors[i].DeviationFromNorth_degrees - v_opt_surface) * System.Math.PI / 180));

                        // Function-Variables for diffuse radiation
                        // M99 - Consideration of the orientation
                        double dif_var_surface;
                        // The diffuse (perpendicular) coefficients use the same neighbour scheme.
                        // North and east-west use r·exp(a·q) + 1 - r, which also equals 1 at q =
                        // 0, while south keeps the power form.
                        if (v_opt_surface == 0)
                        {
                            dif_var_surface = Var_r_North_Prependicular * System.Math.Exp(Var_a_North_Prependicular * v_q) + 1 - Var_r_North_Prependicular;
                        }
                        else
                        {
                            if (v_opt_surface == 180)
                            {
                                dif_var_surface = (Var_r_South_Prependicular + ((1 - Var_r_South_Prependicular) / (System.Math.Pow((1 + System.Math.Pow(v_q, 2)), Var_a_South_Prependicular))));
                            }
                            else
                            {
                                dif_var_surface = Var_r_EastWest_Prependicular * System.Math.Exp(Var_a_EastWest_Prependicular * v_q) + 1 - Var_r_EastWest_Prependicular;
                            }
                        }

                        // M100 - Consideration of the orientation
                        double dif_var_surface_2;
                        if (v_opt_surface == 270)
                        {
                            dif_var_surface_2 = Var_r_North_Prependicular * System.Math.Exp(Var_a_North_Prependicular * v_q) + 1 - Var_r_North_Prependicular;
                        }
                        else
                        {
                            if (v_opt_surface == 90)
                            {
                                dif_var_surface_2 = (Var_r_South_Prependicular + ((1 - Var_r_South_Prependicular) / (System.Math.Pow((1 + System.Math.Pow(v_q, 2)), Var_a_South_Prependicular))));
                            }
                            else
                            {
                                dif_var_surface_2 = Var_r_EastWest_Prependicular * System.Math.Exp(Var_a_EastWest_Prependicular * v_q) + 1 - Var_r_EastWest_Prependicular;
                            }
                        }

                        // M101 - Add a variable for R_D,IM,j
                        double dif_var_shadow_rdim = dif_var_surface + 0.5 * (dif_var_surface_2 - dif_var_surface) * (1 - System.Math.Cos(2 * (this.Solarcollectors[i].DeviationFromNorth_degrees - v_opt_surface) * System.Math.PI / 180));


                        // M103 - Value for k
                        double dif_var_shadow_k;

                        // k is a floor for the shading factor, built from the shading height over
                        // the collector field height and the tilt. With a height of 0.5 m, a field
                        // height of 2 m and a tilt of 30° (sin 30° = 0.5), k = 1 - 0.5/2/0.5 =
                        // 0.5. A flat collector would divide by sin 0, so tilt 0 sets k to 0
                        // instead.
                        if (this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees != 0)
                        {
                            // The angle is converted with ·2π/360, which equals the ·π/180 used
                            // elsewhere.
                            dif_var_shadow_k = 1 - (this.Solarcollectors[i].HeightOfShadingObject_m / this.Solarcollectors[i].HeightOfTheCollectorField_m / System.Math.Abs(System.Math.Sin(this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * 2 * Math.PI / 360)));
                        }
                        else
                        {
                            dif_var_shadow_k = 0;
                        }


                        //Calculation of shading winter diffuse radiation
                        if (double.IsNaN(this.Solarcollectors[i].HorizontalDistanceToTheShadingObject_m) || double.IsNaN(this.Solarcollectors[i].HeightOfShadingObject_m))
                        {
                            // A missing distance or height means no horizon shading is applied, so
                            // the winter factor is 1.
                            this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter = 1;
                        }
                        else
                        {
                            // The direct-part value rsim and the diffuse-part value rdim are
                            // blended by tilt, weighted by 0.5·(1 - cos 2·tilt): tilt 0 gives
                            // rsim, 90° gives rdim, and 45° gives their average. The larger of
                            // that blend and k is kept, so k sets the floor.
                            this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter = (Math.Max(dv_shadow_rsim + 0.5 * (dif_var_shadow_rdim - dv_shadow_rsim) * (1 - System.Math.Cos(2 * this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180)), dif_var_shadow_k));
                        }


                        //Calculation of winter reduction factor
                        if (double.IsNaN(this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter) || double.IsNaN(this.Solarcollectors[i].HeightOfTheCollectorField_m))
                        {
                            // A missing collector field height, or a NaN factor from the steps
                            // above, also resets the winter factor to 1.
                            this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter = 1;
                        }




                        // This is the summer coefficient set. The same fields are overwritten with
                        // new latitude fits, several of which switch formula at 15°, 30° or 38°.
                        // After this block the Var_r_* and Var_a_* fields hold summer values until
                        // the next collector pass recomputes the winter set.
                        this.Var_r_South_Horizontal = 0.0110873536572778 * this.Latitude_degree + 0.245266666355464;
                        this.Var_r_EastWest_Horizontal = -0.000357811003278755 * this.Latitude_degree + 0.439737536070938;

                        // The branch limits compare with <=, so a latitude of exactly 30 takes the
                        // first fit. At 30 the two north fits give about 0.1608 and 0.1136.
                        if (this.Latitude_degree <= 30)
                        {
                            this.Var_r_North_Horizontal = -0.0217683753244382 * this.Latitude_degree + 0.813891467575320;
                        }
                        else
                        {
                            this.Var_r_North_Horizontal = 0.00177636382613443 * this.Latitude_degree + 0.0602652811978028;
                        }

                        //South horizontal
                        if (this.Latitude_degree <= 15)
                        {
                            // At 15° and below, the south horizontal exponent rises with latitude;
                            // above 15° it falls. At 50° it is -0.00671882·50 + 0.0743587 ≈
                            // -0.2616, negative, so r·exp(a·q) decreases as q grows.
                            this.Var_a_South_Horizontal = 0.0194206418397204 * this.Latitude_degree - 0.363311545616319;
                        }
                        else
                        {
                            this.Var_a_South_Horizontal = -0.00671881968146216 * this.Latitude_degree + 0.0743586757612838;
                        }

                        // The east-west horizontal exponent is negative at every non-negative
                        // latitude; at 50° it is about -0.3461.
                        this.Var_a_EastWest_Horizontal = -0.00189231711636296 * this.Latitude_degree - 0.251478827862086;

                        if (this.Latitude_degree <= 15)
                        {
                            this.Var_a_North_Horizontal = 0.00711183552081858 * this.Latitude_degree - 0.183533648427493;
                        }
                        else
                        {
                            this.Var_a_North_Horizontal = -0.00651307619292834 * this.Latitude_degree + 0.0386071435475550;
                        }

                        //South prependicular
                        if (this.Latitude_degree <= 15)
                        {
                            // At 50°, r_South_Prependicular is 0.0092459·50 + 0.3799541 ≈ 0.8422.
                            this.Var_r_South_Prependicular = -0.00549745589559529 * this.Latitude_degree + 0.591562785837897;
                        }
                        else
                        {
                            this.Var_r_South_Prependicular = 0.00924585433946685 * this.Latitude_degree + 0.379954102273837;
                        }

                        // Unlike the other perpendicular fits, the east-west r has a single fit
                        // for all latitudes: about 0.7983 at 50°.
                        this.Var_r_EastWest_Prependicular = 0.000687231233950874 * this.Latitude_degree + 0.76398000140844;

                        //North prependicular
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

                        // The north perpendicular exponent changes fit at 38°; at 50° it is
                        // 0.0250805·50 - 2.7257454 ≈ -1.4717.
                        if (this.Latitude_degree <= 38)
                        {
                            this.Var_a_North_Prependicular = -0.0416418530934685 * Latitude_degree - 0.309580706956679;
                        }
                        else
                        {
                            this.Var_a_North_Prependicular = 0.0250804891033011 * Latitude_degree - 2.72574541469875;
                        }

                        //Calculation of summer shading reduction factor

                        //Surface with optimal orientation
                        v_opt_surface = System.Math.Floor((this.Solarcollectors[i].DeviationFromNorth_degrees % 360) / 90) * 90;
                        // q and v_opt_surface are recomputed from the same collector inputs as in
                        // the winter step, so they come out the same.
                        if (double.IsNaN(this.Solarcollectors[i].HeightOfShadingObject_m / this.Solarcollectors[i].HorizontalDistanceToTheShadingObject_m))
                        {
                            v_q = 1;
                        }
                        else
                        {
                            v_q = (this.Solarcollectors[i].HeightOfShadingObject_m / this.Solarcollectors[i].HorizontalDistanceToTheShadingObject_m);
                        }


                        // The summer horizontal factors use the exponential form r·exp(a·q) + 1 -
                        // r for every orientation, which is 1 at q = 0. With the south values at
                        // latitude 50 (r 0.7996, a -0.2616) and q = 1, it gives 0.7996·0.7698 +
                        // 0.2004 ≈ 0.816.
                        if (v_opt_surface == 0)
                        {
                            dv_surface = (this.Var_r_North_Horizontal * System.Math.Exp(this.Var_a_North_Horizontal * v_q) + 1 - this.Var_r_North_Horizontal);

                        }
                        else
                        {
                            if (v_opt_surface == 180)
                            {
                                dv_surface = this.Var_r_South_Horizontal * System.Math.Exp(this.Var_a_South_Horizontal * v_q) + 1 - this.Var_r_South_Horizontal;
                            }
                            else
                            {
                                dv_surface = this.Var_r_EastWest_Horizontal * System.Math.Exp(this.Var_a_EastWest_Horizontal * v_q) + 1 - this.Var_r_EastWest_Horizontal;
                            }
                        }

                        if (v_opt_surface == 270)
                        {
                            dv_surf2 = this.Var_r_North_Horizontal * System.Math.Exp(this.Var_a_North_Horizontal * v_q) + 1 - this.Var_r_North_Horizontal;
                        }
                        else
                        {
                            if (v_opt_surface == 90)
                            {
                                dv_surf2 = this.Var_r_South_Horizontal * System.Math.Exp(this.Var_a_South_Horizontal * v_q) + 1 - this.Var_r_South_Horizontal;
                            }
                            else
                            {
                                dv_surf2 = this.Var_r_EastWest_Horizontal * System.Math.Exp(this.Var_a_EastWest_Horizontal * v_q) + 1 - this.Var_r_EastWest_Horizontal;
                            }
                        }

                        // As in winter, the first and second neighbours are blended by the offset
                        // from the quarter-turn orientation.
                        dv_shadow_rsim = dv_surface + 0.5 * (dv_surf2 - dv_surface) * (1 - System.Math.Cos(2 * (this.Solarcollectors[i].DeviationFromNorth_degrees - v_opt_surface) * System.Math.PI / 180));

                        // M98 - Consideration of the orientation
                        if (v_opt_surface == 0)
                        {
                            // The diffuse summer factors now use the exponential form for south as
                            // well, unlike the winter diffuse step, where south used the power
                            // form.
                            dif_var_surface = Var_r_North_Prependicular * System.Math.Exp(Var_a_North_Prependicular * v_q) + 1 - Var_r_North_Prependicular;
                        }
                        else
                        {
                            if (v_opt_surface == 180)
                            {
                                dif_var_surface = (Var_r_South_Prependicular * System.Math.Exp(Var_a_South_Prependicular * v_q) + 1 - Var_r_South_Prependicular);
                            }
                            else
                            {
                                dif_var_surface = Var_r_EastWest_Prependicular * System.Math.Exp(Var_a_EastWest_Prependicular * v_q) + 1 - Var_r_EastWest_Prependicular;
                            }
                        }

                        // M99 - Consideration of the orientation
                        if (v_opt_surface == 270)
                        {
                            dif_var_surface_2 = Var_r_North_Prependicular * System.Math.Exp(Var_a_North_Prependicular * v_q) + 1 - Var_r_North_Prependicular;
                        }
                        else
                        {
                            if (v_opt_surface == 90)
                            {
                                dif_var_surface_2 = (Var_r_South_Prependicular * System.Math.Exp(Var_a_South_Prependicular * v_q) + 1 - Var_r_South_Prependicular);
                            }
                            else
                            {
                                dif_var_surface_2 = Var_r_EastWest_Prependicular * System.Math.Exp(Var_a_EastWest_Prependicular * v_q) + 1 - Var_r_EastWest_Prependicular;
                            }
                        }

                        dif_var_shadow_rdim = dif_var_surface + 0.5 * (dif_var_surface_2 - dif_var_surface) * (1 - System.Math.Cos(2 * (this.Solarcollectors[i].DeviationFromNorth_degrees - v_opt_surface) * System.Math.PI / 180));

                        // This is the same k floor as in winter. It does not use the seasonal
                        // coefficients, so it yields the same value.
                        if (this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees != 0)
                        {
                            dif_var_shadow_k = 1 - (this.Solarcollectors[i].HeightOfShadingObject_m / this.Solarcollectors[i].HeightOfTheCollectorField_m / System.Math.Abs(System.Math.Sin(this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * 2 * System.Math.PI / 360)));
                        }
                        else
                        {
                            dif_var_shadow_k = 0;
                        }

                        //Calculation of shading summer diffuse radiation
                        if (double.IsNaN(this.Solarcollectors[i].HorizontalDistanceToTheShadingObject_m) || double.IsNaN(this.Solarcollectors[i].HeightOfShadingObject_m) || double.IsNaN(this.Solarcollectors[i].HeightOfTheCollectorField_m))
                        {
                            // Unlike the winter check, the summer check also tests
                            // HeightOfTheCollectorField_m here, before the factor is formed.
                            this.Solarcollectors[i].ReductFactor_Shading_Horizont_Summer = 1;
                        }
                        else
                        {
                            // The summer rsim and rdim are blended by tilt and floored by k, in
                            // the same way as for winter.
                            this.Solarcollectors[i].ReductFactor_Shading_Horizont_Summer = (Math.Max(dv_shadow_rsim + 0.5 * (dif_var_shadow_rdim - dv_shadow_rsim) * (1 - System.Math.Cos(2 * this.Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees * System.Math.PI / 180)), dif_var_shadow_k));
                        }

                        //Additional shading radiation
                        if (this.Solarcollectors[i].Additional_ShadingReductionFactor > 1)
                        {
                            //Assigning the value as fractional figure
                            this.Solarcollectors[i].Additional_ShadingReductionFactor = this.Solarcollectors[i].Additional_ShadingReductionFactor / 100;
                            // Values of Additional_ShadingReductionFactor above 1 are read as
                            // percentages: they are divided by 100 in place on the collector and
                            // flagged with error code 2201, so 80 becomes 0.8. Because the field
                            // itself changes, a later call sees 0.8 and does not divide again.
                            this.errorCodes.Add(2201);
                        }

                        //Multiplication with the reduction factor above
                        if (this.Choice_2015_SolarCollector)
                        {
                            // With the 2015 choice, months 3 to 8 (April to September) take the
                            // summer factor and the others the winter factor. A NaN additional
                            // factor means only the horizon factor is applied.
                            if (double.IsNaN(this.Solarcollectors[i].Additional_ShadingReductionFactor))
                            {
                                for (int j = 0; j < TempRadSolarMon.Length; j++)
                                {
                                    // ReductionFactorShading is rewritten every month, so after
                                    // the loop it holds the value from month 11, which takes the
                                    // winter branch.
                                    if (j == 3 || j == 4 || j == 5 || j == 6 || j == 7 || j == 8) //April to September (Monat variable is 0 till 11)
                                    {
                                        //Assignment to details of collector area
                                        this.Solarcollectors[i].ReductionFactorShading = this.Solarcollectors[i].ReductFactor_Shading_Horizont_Summer;
                                        // Radiation for month j is the unshaded plane value times
                                        // the horizon factor for its season.
                                        this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] = TempRadSolarMon[j] * this.Solarcollectors[i].ReductFactor_Shading_Horizont_Summer;
                                    }
                                    else
                                    {
                                        this.Solarcollectors[i].ReductionFactorShading = this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter;
                                        this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] = TempRadSolarMon[j] * this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter;
                                    }
                                }
                            }

                            else
                            {
                                // When an additional factor is present, the monthly radiation is
                                // the unshaded value times both factors, for example 100 kWh/m² ·
                                // 0.8 · 0.9 = 72 kWh/m².
                                for (int j = 0; j < TempRadSolarMon.Length; j++)
                                {
                                    if (j == 3 || j == 4 || j == 5 || j == 6 || j == 7 || j == 8) //April to September (Monat variable is 0 till 11)
                                    {
                                        //Assignment to details of collector area
                                        this.Solarcollectors[i].ReductionFactorShading = this.Solarcollectors[i].ReductFactor_Shading_Horizont_Summer * this.Solarcollectors[i].Additional_ShadingReductionFactor;
                                        this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] = TempRadSolarMon[j] * this.Solarcollectors[i].Additional_ShadingReductionFactor * this.Solarcollectors[i].ReductFactor_Shading_Horizont_Summer;
                                    }
                                    else
                                    {
                                        this.Solarcollectors[i].ReductionFactorShading = this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter * this.Solarcollectors[i].Additional_ShadingReductionFactor;
                                        this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] = TempRadSolarMon[j] * this.Solarcollectors[i].Additional_ShadingReductionFactor * this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter;
                                    }
                                }
                            }
                        }
                        else 
                        {
                            // Without the 2015 choice, every month uses the winter horizon factor,
                            // with or without the additional factor.
                            if (double.IsNaN(this.Solarcollectors[i].Additional_ShadingReductionFactor))
                            {
                                for (int j = 0; j < TempRadSolarMon.Length; j++)
                                {
                                    this.Solarcollectors[i].ReductionFactorShading = this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter;
                                    this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] = TempRadSolarMon[j] * this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter;
                                }
                            }

                            else
                            {
                                for (int j = 0; j < TempRadSolarMon.Length; j++)
                                {
                                    this.Solarcollectors[i].ReductionFactorShading = this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter * this.Solarcollectors[i].Additional_ShadingReductionFactor;
                                    this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] = TempRadSolarMon[j] * this.Solarcollectors[i].Additional_ShadingReductionFactor * this.Solarcollectors[i].ReductFactor_Shading_Horizont_Winter;
                                }
                            }
                        }
                        


                    }

                    //Defining variables for solar collectors (table no. 5)
                    if (this.Solarcollectors[i].h0 > 1)
                    {
                        //Assigning the value as fractional figure
                        this.Solarcollectors[i].h0 = this.Solarcollectors[i].h0 / 100;
                        // An h0 above 1 is likewise taken as a percentage: it is divided by 100 on
                        // the collector and flagged with 2202, so 78 becomes 0.78.
                        this.errorCodes.Add(2202);
                    }

                    //All subsequent steps are for the DHW demand --> It is same for DHW and Heating
                    this.Solarcollectors[i].SolarVar_Tref_DHW = 11.6 + 1.18 * this.Solarcollectors[i].SolarVar_TW + 3.86 * this.Solarcollectors[i].SolarVar_Tm - 2.32 * this.AmbientTemperature_degreeC[0]; //Monthly average DHW demand based on ISO 13790
                    // eta0 takes the collector's h0 after the percentage check above, so this line
                    // must stay after that check.
                    this.Solarcollectors[i].SolarVar_eta0 = this.Solarcollectors[i].h0; //Efficiency of the solar thermal system on the basis of the area of the glass pane (01/36e)
                    // Both loss coefficients are scaled by Reduct_A_1 (0.95): a k1 of 3.5 gives
                    // 3.325.
                    this.Solarcollectors[i].SolarVar_Fr_k1 = Reduct_A_1 * this.Solarcollectors[i].k1_W_m2K;
                    this.Solarcollectors[i].SolarVar_Fr_k2 = Reduct_A_1 * this.Solarcollectors[i].k2_W_m2K2;

                    // Kdir is used as given and multiplies every Y below.
                    this.Solarcollectors[i].SolarVar_Kdir50 = this.Solarcollectors[i].Kdir; //I_h_hell_fit, considering impact of the angle of inclination

                    //Initialising the flow temperature
                    this.Solarcollectors[i].SolarVar_TW = -99;

                    // The flow temperature starts from the sentinel -99. With the 2015 choice,
                    // only the first DHW distribution entry is read. Otherwise the highest design
                    // flow temperature among type 1 hydronic heating entries and type 1 DHW
                    // distribution entries wins, because each candidate replaces SolarVar_TW only
                    // when it is higher.
                    if (this.Choice_2015_SolarCollector) //For Germany version
                    {
                        //Calculation of flow temperature when heat is generated for DHW
                        if (this.dhwDistribution.Count > 0)
                        {
                            this.Solarcollectors[i].SolarVar_TW = this.dhwDistribution[0].DesignFlowTemperatureCircPipes_degreeC;
                        }
                    }
                    else //For italian version
                    {
                        //Calculation of flow temperature when heat is generated for heating
                        for (int j = 0; j < this.hydronicHeating.Count; j++)
                        {
                            // Only type 1 entries are considered; entries of other types are
                            // skipped whatever their temperature.
                            if (this.Solarcollectors[i].SolarVar_TW < this.hydronicHeating[j].DesignFlowTemperatureDisPipes_degreeC && this.hydronicHeating[j].Type == 1)
                            { // direct hydronic
                                this.Solarcollectors[i].SolarVar_TW = this.hydronicHeating[j].DesignFlowTemperatureDisPipes_degreeC;
                            }
                        }
                        for (int j = 0; j < this.dhwDistribution.Count; j++)
                        { //taking the variable from the DHW distribution, when district heating is given o temperature
                            if (this.Solarcollectors[i].SolarVar_TW < this.dhwDistribution[j].DesignFlowTemperatureCircPipes_degreeC && this.dhwDistribution[j].Type == 1)
                            { //District heating is typ 1                                
                                this.Solarcollectors[i].SolarVar_TW = this.dhwDistribution[j].DesignFlowTemperatureCircPipes_degreeC;
                            }
                        }
                    }
                    
                    // If nothing set a value (the sentinel is still -99), or the chosen entry
                    // carried NaN, 60 °C is used. This happens, for example, when the DHW
                    // distribution list is empty under the 2015 choice.
                    if (double.IsNaN(this.Solarcollectors[i].SolarVar_TW) || this.Solarcollectors[i].SolarVar_TW == -99)
                    { //Alternative calculation value if the flow temperature is not given
                        this.Solarcollectors[i].SolarVar_TW = 60; //alternative value    
                    }

                    // Tm comes from the building's average cold water temperature and enters the
                    // Tref terms as 3.86·Tm.
                    this.Solarcollectors[i].SolarVar_Tm = this.AverageColdWaterTemperatureOfTheSupply_degreeC; // * Average temperature of the uninfluenced ground water

                    //Total energy requirement of the hot water system
                    this.Solarcollectors[i].MonthlyHeatLoadDHWProduction_kWh_month = this.TotalHeatDemandOfDHWSystem_kWh_a / 12;

                    //Additional DHW heat demand according to new standard:
                    this.Solarcollectors[i].AnnualHeatLoadDHWProduction_kWh_a = this.TotalHeatDemandOfDHWSystem_kWh_a;

                    //Storage correction value considering the bottom storage
                    this.Solarcollectors[i].optimal_StorageVolume_Bottom_litre = this.Solarcollectors[i].SolarCollectorArea_m2 * 75;

                    //Actual Bottom storage volume
                    this.Solarcollectors[i].actual_StorageVolume_Bottom_litre = this.Solarcollectors[i].VolumeSolarPart_Bottom_litre;

                    /// <summary>
                    /// Filling in Val Q_building_DHW,m,j. Required for calculating the monthly distribution of the DHW demand. Here there is a change in standard as compared to the earlier one, as in earlier standard all the loads (DHW, heating, laundry, dishwasher) are considered. But in new standard as per ISO 52010, only the DHW and heating loads are considered. Hence the code for loading calculation below is changed
                    /// </summary>
                    double v_Q_building_DHW = 0, v_Q_building_Heating = 0, v_Q_building_sum = 0; //2022-08-24 heat loss of each month added to the monthly demand of heating
                    // The monthly DHW demand is split by days: 3650 kWh/a gives 31·3650/365 = 310
                    // kWh for January. The flat MonthlyHeatLoadDHWProduction_kWh_month set above
                    // (annual/12, about 304.2 kWh here) is what the non-2015 branch uses instead.
                    for (int j = 0; j < 12; j++)
                    {
                        this.Solarcollectors[i].MonthlyHeatDemandDHWproduction[j] = this.DaysInMonths[j] * this.Solarcollectors[i].AnnualHeatLoadDHWProduction_kWh_a / 365;
                        // Heating demand counts only when Check_SupportHeating is 1. Each month's
                        // thermal demand receives a share of the annual pipe losses in proportion
                        // to its share of the yearly total: 1000 of 10000 kWh with 500 kWh of
                        // losses gives 1000 + 50 = 1050 kWh.
                        if (this.Solarcollectors[i].Check_SupportHeating == 1) //2022-08-24 added to fit handbook pdf
                        {
                            this.Solarcollectors[i].MonthlyHeatDemandHeating[j] = this.ThermalHeatDemand_Monthly_kWh[j] + this.AnnualLossesDisPipesSum_kWh_a * this.ThermalHeatDemand_Monthly_kWh[j] / this.ThermalHeatDemand_Total_kWh;
                        }
                        else // Added on 2022-10-07 This variable is actually >1, when heating load is not covered by solar. Therefore this variable has explicitly defined as 0
                        {
                            // Otherwise heating demand is 0 in every month, and the heating X and
                            // Y below then divide by zero.
                            this.Solarcollectors[i].MonthlyHeatDemandHeating[j] = 0;
                        }

                        // The monthly sum demand feeds the combined DHW-and-heating coverage. The
                        // three running totals become the denominators of the annual fractions in
                        // the 2015 branch.
                        this.Solarcollectors[i].MonthlyHeatDemandSum[j] = this.Solarcollectors[i].MonthlyHeatDemandDHWproduction[j] +
                            this.Solarcollectors[i].MonthlyHeatDemandHeating[j]; //2022-08-09 Heating data of each month added
                        v_Q_building_DHW += this.Solarcollectors[i].MonthlyHeatDemandDHWproduction[j];
                        v_Q_building_Heating += this.Solarcollectors[i].MonthlyHeatDemandHeating[j]; //2022-08-17 added
                        v_Q_building_sum += this.Solarcollectors[i].MonthlyHeatDemandSum[j]; //2022-08-17 added
                    }

                    /// <summary>
                    /// Q453 - 01/12e/15f - Function is changed from here for India Standard
                    /// </summary>
                    Double[] v_DHW_X = new double[12]; //2022-08-17 added
                    double[] v_Heating_X = new double[12];
                    double[] v_DHWandHeating_X = new double[12]; //2022-08-17 added

                    // Holds the monthly temperature ratio (11.6 + 1.18·TW + 3.86·Tm -
                    // 2.32·Ta)/(100 - Ta), which scales X into Xc.
                    double[] v_Tref_Ratio = new double[12];

                    Double[] v_DHW_Xc = new double[12]; //2022-08-17 added
                    double[] v_Heating_Xc = new double[12];
                    double[] v_DHWandHeating_Xc = new double[12]; //2022-08-17 added

                    Double[] v_DHW_Y = new double[12]; //2022-08-17 added
                    double[] v_Heating_Y = new double[12];
                    double[] v_DHWandHeating_Y = new double[12]; //2022-08-17 added

                    Double[] v_DHW_solar_coverage = new double[12]; //2022-08-17 added
                    double[] v_Heating_solar_coverage = new double[12];
                    double[] v_DHWandHeating_solar_coverage = new double[12]; //2022-08-17 added

                    double[] v_fsol_month = new double[12];


                    // The storage correction is (actual/optimal)^-0.25, with optimal = 75 litres
                    // per m² of collector. For 4 m² the optimum is 300 litres, and a 150 litre
                    // bottom part gives 0.5^-0.25 ≈ 1.189, raising Xc; a larger store lowers it. A
                    // collector with no linked storage has an actual volume of 0, and Math.Pow(0,
                    // -0.25) is positive infinity.
                    this.Solarcollectors[i].CorrectionForStorage = Math.Pow((this.Solarcollectors[i].actual_StorageVolume_Bottom_litre / this.Solarcollectors[i].optimal_StorageVolume_Bottom_litre), -0.25); //Storage correction for bottom storage

                    if (this.Choice_2015_SolarCollector) //For Germany version
                    {
                        for (int j = 0; j < v_DHW_X.Length; j++)
                        {
                            this.Solarcollectors[i].SolarVar_Tref_DHW = (11.6 + 1.18 * this.Solarcollectors[i].SolarVar_TW + 3.86 * this.Solarcollectors[i].SolarVar_Tm - 2.32 * this.AmbientTemperature_degreeC[j]) / (TempStand - this.AmbientTemperature_degreeC[j]); //Monthly average DHW demand according to E DIN V 18599-9
                            // X compares collector losses with demand: (Fr_k1 + Fr_k2·(TW -
                            // Ta))·0.8·(100 - Ta)·hours·area/demand/1000, where the /1000 turns
                            // W·h into kWh. With Fr_k1 3.325, Fr_k2 0, Ta 0, 744 h, 4 m² and 310
                            // kWh: 3.325·0.8·100·744·4/310/1000 ≈ 2.55.
                            v_DHW_X[j] = (this.Solarcollectors[i].SolarVar_Fr_k1 + (this.Solarcollectors[i].SolarVar_Fr_k2) * (this.Solarcollectors[i].SolarVar_TW - this.AmbientTemperature_degreeC[j])) * Reduct_A_2 * (TempStand - this.AmbientTemperature_degreeC[j]) * this.MonthlyHours[j] * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatDemandDHWproduction[j] / 1000;
                            v_Heating_X[j] = (this.Solarcollectors[i].SolarVar_Fr_k1 + (this.Solarcollectors[i].SolarVar_Fr_k2) * (this.Solarcollectors[i].SolarVar_TW - this.AmbientTemperature_degreeC[j])) * Reduct_A_2 * (TempStand - this.AmbientTemperature_degreeC[j]) * this.MonthlyHours[j] * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatDemandHeating[j] / 1000;
                            v_DHWandHeating_X[j] = (this.Solarcollectors[i].SolarVar_Fr_k1 + (this.Solarcollectors[i].SolarVar_Fr_k2) * (this.Solarcollectors[i].SolarVar_TW - this.AmbientTemperature_degreeC[j])) * Reduct_A_2 * (TempStand - this.AmbientTemperature_degreeC[j]) * this.MonthlyHours[j] * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatDemandSum[j] / 1000; //2022-08-17 added

                            // X is capped at 16 each month. A positive numerator over a zero
                            // demand gives positive infinity, which this cap also turns into 16.
                            if (v_DHW_X[j] > 16) //Violation of upper bounds for EnEV calculation
                            {
                                v_DHW_X[j] = 16;
                            }

                            if (v_Heating_X[j] > 16) //Violation of upper bounds for EnEV calculation
                            {
                                v_Heating_X[j] = 16;
                            }
                            if (v_DHWandHeating_X[j] > 16) //Violation of upper bounds for EnEV calculation
                            {
                                v_DHWandHeating_X[j] = 16;
                            }

                            // With TW 60, Tm 10 and Ta 0, the ratio is (11.6 + 70.8 + 38.6)/100 =
                            // 1.21. An X of 2.55 with a correction of 1 then gives Xc ≈ 3.09.
                            v_Tref_Ratio[j] = (11.6 + 1.18 * this.Solarcollectors[i].SolarVar_TW + 3.86 * this.Solarcollectors[i].SolarVar_Tm - 2.32 * this.AmbientTemperature_degreeC[j]) / (TempStand - this.AmbientTemperature_degreeC[j]); //Monthly average DHW demand according to E DIN V 18599-9
                            v_DHW_Xc[j] = v_DHW_X[j] * v_Tref_Ratio[j] * this.Solarcollectors[i].CorrectionForStorage;
                            v_Heating_Xc[j] = v_Heating_X[j] * v_Tref_Ratio[j] * this.Solarcollectors[i].CorrectionForStorage;
                            v_DHWandHeating_Xc[j] = v_DHWandHeating_X[j] * v_Tref_Ratio[j] * this.Solarcollectors[i].CorrectionForStorage;
                            // Y compares usable gains with demand:
                            // eta0·radiation·0.8·Kdir·area/demand. With eta0 0.78, 60 kWh/m², Kdir
                            // 1, 4 m² and 310 kWh: 0.78·60·0.8·4/310 ≈ 0.483.
                            v_DHW_Y[j] = this.Solarcollectors[i].SolarVar_eta0 * this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * Reduct_A_2 * this.Solarcollectors[i].SolarVar_Kdir50 * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatDemandDHWproduction[j];
                            v_Heating_Y[j] = this.Solarcollectors[i].SolarVar_eta0 * this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * Reduct_A_2 * this.Solarcollectors[i].SolarVar_Kdir50 * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatDemandHeating[j];
                            v_DHWandHeating_Y[j] = this.Solarcollectors[i].SolarVar_eta0 * this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * Reduct_A_2 * this.Solarcollectors[i].SolarVar_Kdir50 * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatDemandSum[j];

                            //Passing values for export
                            this.Solarcollectors[i].SolarVar_Xc_2[j] = v_DHW_Xc[j];
                            // SolarVar_Xc_2 and SolarVar_Y_2 receive the DHW X and Y of this first
                            // run; the second 2015 run writes the same fields again.
                            this.Solarcollectors[i].SolarVar_Y_2[j] = v_DHW_Y[j];

                            // The monthly coverage is a polynomial in Y and Xc. With the example Y
                            // of 0.483 and Xc of 3.09: 0.497 - 0.201 - 0.057 + 0.017 + 0.002 ≈
                            // 0.259. The results are clamped to 0..1 next; a NaN passes both
                            // clamps unchanged because every comparison with NaN is false.
                            v_DHW_solar_coverage[j] = 1.029 * v_DHW_Y[j] - 0.065 * v_DHW_Xc[j] - 0.245 * v_DHW_Y[j] * v_DHW_Y[j] + 0.0018 * v_DHW_Xc[j] * v_DHW_Xc[j] + 0.0215 * v_DHW_Y[j] * v_DHW_Y[j] * v_DHW_Y[j];
                            v_Heating_solar_coverage[j] = 1.029 * v_Heating_Y[j] - 0.065 * v_Heating_Xc[j] - 0.245 * v_Heating_Y[j] * v_Heating_Y[j] + 0.0018 * v_Heating_Xc[j] * v_Heating_Xc[j] + 0.0215 * v_Heating_Y[j] * v_Heating_Y[j] * v_Heating_Y[j];
                            v_DHWandHeating_solar_coverage[j] = 1.029 * v_DHWandHeating_Y[j] - 0.065 * v_DHWandHeating_Xc[j] - 0.245 * v_DHWandHeating_Y[j] * v_DHWandHeating_Y[j] + 0.0018 * v_DHWandHeating_Xc[j] * v_DHWandHeating_Xc[j] + 0.0215 * v_DHWandHeating_Y[j] * v_DHWandHeating_Y[j] * v_DHWandHeating_Y[j];

                            if (v_DHW_solar_coverage[j] > 1)
                            {
                                v_DHW_solar_coverage[j] = 1;
                            }

                            if (v_Heating_solar_coverage[j] > 1)
                            {
                                v_Heating_solar_coverage[j] = 1;
                            }

                            if (v_DHWandHeating_solar_coverage[j] > 1)
                            {
                                v_DHWandHeating_solar_coverage[j] = 1;
                            }

                            if (v_DHW_solar_coverage[j] < 0)
                            {
                                v_DHW_solar_coverage[j] = 0;
                            }

                            if (v_Heating_solar_coverage[j] < 0)
                            {
                                v_Heating_solar_coverage[j] = 0;
                            }

                            if (v_DHWandHeating_solar_coverage[j] < 0)
                            {
                                v_DHWandHeating_solar_coverage[j] = 0;
                            }

                            // v_fsol_month repeats the clamp on the combined coverage, which is
                            // already within 0..1 here. It therefore equals that coverage, and a
                            // NaN stays NaN.
                            if (v_DHWandHeating_solar_coverage[j] <= 0)
                            {
                                v_fsol_month[j] = 0;
                            }
                            else
                            {
                                if (v_DHWandHeating_solar_coverage[j] >= 1)
                                {
                                    v_fsol_month[j] = 1;
                                }
                                else
                                {
                                    v_fsol_month[j] = v_DHWandHeating_solar_coverage[j];
                                }
                            }


                            //Passing values for export
                            //Standard relevant for Germany
                            this.Solarcollectors[i].X_DHW[j] = v_DHW_X[j];
                            // X (after the cap), Xc, Y and the clamped coverages for all three
                            // demand cases are exported for each month.
                            this.Solarcollectors[i].X_Heating[j] = v_Heating_X[j];
                            this.Solarcollectors[i].X_DHWandHeating[j] = v_DHWandHeating_X[j];

                            this.Solarcollectors[i].Xc_DHW[j] = v_DHW_Xc[j];
                            this.Solarcollectors[i].Xc_Heating[j] = v_Heating_Xc[j];
                            this.Solarcollectors[i].Xc_DHWandHeating[j] = v_DHWandHeating_Xc[j];

                            this.Solarcollectors[i].Y_DHW[j] = v_DHW_Y[j];
                            this.Solarcollectors[i].Y_Heating[j] = v_Heating_Y[j];
                            this.Solarcollectors[i].Y_DHWandHeating[j] = v_DHWandHeating_Y[j];

                            this.Solarcollectors[i].MonthlySolarCoverageDegreeDHW[j] = v_DHW_solar_coverage[j]; //monthly solar coverage
                            this.Solarcollectors[i].MonthlySolarCoverageDegreeHeating[j] = v_Heating_solar_coverage[j]; //monthly solar coverage
                            this.Solarcollectors[i].MonthlySolarCoverageDegreeDHWandHeating[j] = v_DHWandHeating_solar_coverage[j]; //monthly solar coverage

                            // This splits the energy per month. The sum covered is the combined
                            // coverage × the sum demand; DHW and heating covered are each their
                            // own coverage × demand, but never more than the sum covered. With DHW
                            // 300 and heating 700 kWh, coverages of 0.9 and 0.2 and a combined
                            // 0.4, the sum is 400, DHW 270 and heating 140.
                            this.Solarcollectors[i].MOnthlyHeatingLoadSumCoveredBySolar_kWh_month[j] = v_DHWandHeating_solar_coverage[j] * this.Solarcollectors[i].MonthlyHeatDemandSum[j];
                            // Radiation per m² times the collector area gives the month's
                            // radiation on the whole collector field.
                            this.Solarcollectors[i].RadiationOnTitedCollectorSurface_kWh_month[j] = this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * this.Solarcollectors[i].SolarCollectorArea_m2; // Related to #337

                            this.Solarcollectors[i].MonthlySolarFraction[j] = v_fsol_month[j];
                            this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j] = Math.Min(v_DHW_solar_coverage[j] * this.Solarcollectors[i].MonthlyHeatDemandDHWproduction[j], this.Solarcollectors[i].MOnthlyHeatingLoadSumCoveredBySolar_kWh_month[j]);
                            this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j] = Math.Min(v_Heating_solar_coverage[j] * this.Solarcollectors[i].MonthlyHeatDemandHeating[j], this.Solarcollectors[i].MOnthlyHeatingLoadSumCoveredBySolar_kWh_month[j]);

                            // Math.Min returns NaN when either argument is NaN, which can happen
                            // when a zero demand produced NaN coverage. Such months are set to 0
                            // here.
                            if (double.IsNaN(this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j]))
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j] = 0;
                            }
                            if (double.IsNaN(this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j]))
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j] = 0;
                            }
                            // With DHW priority, heating gets whatever of the sum remains after
                            // DHW: 400 - 270 = 130 in the example. Otherwise, with support
                            // heating, DHW gets the remainder after heating: 400 - 140 = 260.
                            if (this.Solarcollectors[i].Check_DHW_Priority == 1)
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j] = this.Solarcollectors[i].MOnthlyHeatingLoadSumCoveredBySolar_kWh_month[j] - this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j];
                            }
                            else if (this.Solarcollectors[i].Check_SupportHeating == 1) //2022-12-05 added to include the support heating 
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j] = this.Solarcollectors[i].MOnthlyHeatingLoadSumCoveredBySolar_kWh_month[j] - this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j];
                            }

                            // An optional monthly gain on the collector replaces the computed DHW
                            // cover, limited to that month's DHW demand. Because it runs after the
                            // priority split, it overrides that split.
                            if (!double.IsNaN(this.Solarcollectors[i].OptionalSolarGainDHW[j])) //Optional solar gain for DHW event monthly
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j] = Math.Min(this.Solarcollectors[i].OptionalSolarGainDHW[j], this.Solarcollectors[i].MonthlyHeatDemandDHWproduction[j]); //Optional Solar gain for DHW
                            }

                            // The same override applies to heating, limited to the month's heating
                            // demand; with a heating demand of 0, a non-negative gain gives 0.
                            if (!double.IsNaN(this.Solarcollectors[i].OptionalSolarGainHeating[j])) //Optional solar gain for DHW event monthly
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j] = Math.Min(this.Solarcollectors[i].OptionalSolarGainHeating[j], this.Solarcollectors[i].MonthlyHeatDemandHeating[j]); //Optional Solar gain for Heating
                            }

                        }

                    }
                    /// Next code block for Italy version starts here /// 
                    else
                    {
                        //Calculation of monthly values for the fraction of the solar fraction
                        this.Solarcollectors[i].SolarVar_Tref_DHW = 11.6 + 1.18 * this.Solarcollectors[i].SolarVar_TW + 3.86 * this.Solarcollectors[i].SolarVar_Tm - 2.32 * this.AmbientTemperature_degreeC[0]; //Monthly average DHW demand according to ISO 13790;
                        // X here uses only Fr_k1 (no k2 term) and the flat monthly load,
                        // annual/12. With the same example numbers but 304.2 kWh, X ≈ 2.60; no cap
                        // at 16 is applied in this branch.
                        for (int j = 0; j < v_DHW_X.Length; j++)
                        {
                            //Calculation for the monthly values of the area-specific consumption
                            v_DHW_X[j] = (this.Solarcollectors[i].SolarVar_Fr_k1) * Reduct_A_2 * (TempStand - this.AmbientTemperature_degreeC[j]) * this.MonthlyHours[j] * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatLoadDHWProduction_kWh_month / 1000;
                            // Xc is built in two steps in the same array element: first Tref/(100
                            // - Ta), then that value times X and the storage correction.
                            v_DHW_Xc[j] = this.Solarcollectors[i].SolarVar_Tref_DHW / (TempStand - this.AmbientTemperature_degreeC[j]);
                            v_DHW_Xc[j] = v_DHW_X[j] * v_DHW_Xc[j] * this.Solarcollectors[i].CorrectionForStorage;
                            v_DHW_Y[j] = this.Solarcollectors[i].SolarVar_eta0 * this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * Reduct_A_2 * this.Solarcollectors[i].SolarVar_Kdir50 * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatLoadDHWProduction_kWh_month;

                            //Passing values for export
                            this.Solarcollectors[i].SolarVar_Xc_2[j] = v_DHW_Xc[j];
                            this.Solarcollectors[i].SolarVar_Y_2[j] = v_DHW_Y[j];

                            // The coverage array is not clamped here. v_fsol_month below holds the
                            // value limited to 0..1, and the covered energy uses that.
                            v_DHW_solar_coverage[j] = 1.029 * v_DHW_Y[j] - 0.065 * v_DHW_Xc[j] - 0.245 * v_DHW_Y[j] * v_DHW_Y[j] + 0.0018 * v_DHW_Xc[j] * v_DHW_Xc[j] + 0.0215 * v_DHW_Y[j] * v_DHW_Y[j] * v_DHW_Y[j];

                            if (v_DHW_solar_coverage[j] <= 0)
                            {
                                v_fsol_month[j] = 0;
                            }
                            else
                            {
                                if (v_DHW_solar_coverage[j] >= 1)
                                {
                                    v_fsol_month[j] = 1;
                                }
                                else
                                {
                                    v_fsol_month[j] = v_DHW_solar_coverage[j];
                                }
                            }

                            this.Solarcollectors[i].RadiationOnTitedCollectorSurface_kWh_month[j] = this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * this.Solarcollectors[i].SolarCollectorArea_m2; // Related to #337
                            this.Solarcollectors[i].MonthlySolarFraction[j] = v_fsol_month[j];
                            // The covered energy is the limited fraction times the flat monthly
                            // load: 0.5 × 304.2 ≈ 152 kWh.
                            this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j] = v_fsol_month[j] * this.Solarcollectors[i].MonthlyHeatLoadDHWProduction_kWh_month;
                        }
                    }



                    //Summation of collector-specific results
                    if (this.Choice_2015_SolarCollector) //For Germany version
                    {
                        // The 2015 annual results are summed from the monthly covered energies and
                        // divided by the matching demand totals from the first demand loop.
                        // SolarCoverage uses the sum total, the DHW fraction the DHW total, and
                        // the heating fraction the heating total.
                        this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction = 0;
                        this.Solarcollectors[i].EstimatedSolarFractionOfHeatingProduction = 0;
                        this.Solarcollectors[i].SolarContributionToUsefullHeat_kWh_a = 0;
                        this.Solarcollectors[i].SolarContributionToUsefullHeatHeating_kWh_a = 0;

                        this.Solarcollectors[i].SolarCoverage = 0;
                        for (int j = 0; j < v_fsol_month.Length; j++)
                        {
                            this.Solarcollectors[i].SolarCoverage += (this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j] + this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j]);
                            this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction += this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j];
                            this.Solarcollectors[i].EstimatedSolarFractionOfHeatingProduction += this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j];
                            this.Solarcollectors[i].SolarContributionToUsefullHeatHeating_kWh_a += this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month[j];
                            this.Solarcollectors[i].SolarContributionToUsefullHeat_kWh_a += this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month[j];
                        }
                        // A 0/0 here, for example a zero heating total with nothing covered, gives
                        // NaN, which the checks after both branches reset to 0.
                        this.Solarcollectors[i].SolarCoverage /= v_Q_building_sum;
                        this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction /= v_Q_building_DHW;
                        this.Solarcollectors[i].EstimatedSolarFractionOfHeatingProduction /= v_Q_building_Heating;
                    }
                    //For italian version
                    else
                    {
                        // For the non-2015 annual results, the DHW fraction and the contribution
                        // accumulate the same energy, fsol × the flat monthly load, and only the
                        // fraction is divided by the annual DHW total. With every month at 0.5,
                        // the fraction is 0.5.
                        this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction = 0;
                        this.Solarcollectors[i].EstimatedSolarFractionOfHeatingProduction = 0;
                        this.Solarcollectors[i].SolarContributionToUsefullHeat_kWh_a = 0;

                        this.Solarcollectors[i].SolarCoverage = 0;
                        for (int j = 0; j < v_fsol_month.Length; j++)
                        {
                            // SolarCoverage here adds the twelve monthly fractions without
                            // dividing, so its range is 0 to 12.
                            this.Solarcollectors[i].SolarCoverage += v_fsol_month[j];
                            this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction += v_fsol_month[j] * this.Solarcollectors[i].MonthlyHeatLoadDHWProduction_kWh_month;
                            this.Solarcollectors[i].SolarContributionToUsefullHeat_kWh_a += v_fsol_month[j] * this.Solarcollectors[i].MonthlyHeatLoadDHWProduction_kWh_month;
                        }
                        this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction /= this.TotalHeatDemandOfDHWSystem_kWh_a;
                    }

                    //Calculation for the final 57, 58d solar energy heat contribution
                    if (double.IsNaN(this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction))
                    {
                        this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction = 0;
                    }
                    if (double.IsNaN(this.Solarcollectors[i].EstimatedSolarFractionOfHeatingProduction))
                    {
                        this.Solarcollectors[i].EstimatedSolarFractionOfHeatingProduction = 0;
                    }
                    if (double.IsNaN(this.Solarcollectors[i].SolarContributionToUsefullHeat_kWh_a))
                    {
                        this.Solarcollectors[i].SolarContributionToUsefullHeat_kWh_a = 0;
                    }
                    if (double.IsNaN(this.Solarcollectors[i].SolarContributionToUsefullHeatHeating_kWh_a))
                    {
                        this.Solarcollectors[i].SolarContributionToUsefullHeatHeating_kWh_a = 0;
                    }



                    // The per-area values divide by TreatedFloorArea_m2. A zero area with zero
                    // contribution gives NaN, which is reset to 0 just below.
                    this.Solarcollectors[i].SpecificSolarContributionToUsefullHeat_kWh_m2a = this.Solarcollectors[i].SolarContributionToUsefullHeat_kWh_a / this.TreatedFloorArea_m2;
                    this.Solarcollectors[i].SpecificSolarContributionToUsefullHeatHeating_kWh_m2a = this.Solarcollectors[i].SolarContributionToUsefullHeatHeating_kWh_a / this.TreatedFloorArea_m2;

                    if (double.IsNaN(this.Solarcollectors[i].SolarCoverage))
                    {
                        this.Solarcollectors[i].SolarCoverage = 0;
                    }
                    if (double.IsNaN(this.Solarcollectors[i].SpecificSolarContributionToUsefullHeat_kWh_m2a))
                    {
                        this.Solarcollectors[i].SpecificSolarContributionToUsefullHeat_kWh_m2a = 0;
                    }

                    if (double.IsNaN(this.Solarcollectors[i].SpecificSolarContributionToUsefullHeatHeating_kWh_m2a))
                    {
                        this.Solarcollectors[i].SpecificSolarContributionToUsefullHeatHeating_kWh_m2a = 0;
                    }


                    /// <summary>
                    /// Functions of the standard ISO 13790 - Code for DHW only starts from here
                    /// </summary>
                    /// 
                    //Determining the actual monthly and annual hot water demand for the additional calculations in accordance with ISO 13790 
                    double TotalHeatDemand_DHW_Only_kWh_a;

                    // The second run uses a reduced demand: the annual DHW total minus
                    // DHW_NonElectric_LaundryAndDish. With 3000 and 500 kWh, 2500 kWh remain.
                    TotalHeatDemand_DHW_Only_kWh_a = this.TotalHeatDemandOfDHWSystem_kWh_a - this.DHW_NonElectric_LaundryAndDish; //Subtract the energy demand requirement from this (which is generated by heat)

                    // Initialising variables for fractional usage
                    double v_Frac_DHW_kWh_month;
                    // The non-2015 branch uses this flat monthly share of the reduced demand:
                    // 2500/12 ≈ 208.3 kWh.
                    v_Frac_DHW_kWh_month = TotalHeatDemand_DHW_Only_kWh_a / 12;

                    // The three demand totals are reset and refilled from the reduced demand, so
                    // the second run's fractions are divided by its own totals.
                    v_Q_building_DHW = 0;
                    v_Q_building_Heating = 0;
                    v_Q_building_sum = 0;
                    for (int j = 0; j < 12; j++)
                    {
                        // The reduced DHW demand is split by days: 2500 kWh/a gives 31·2500/365 ≈
                        // 212.3 kWh for January.
                        this.Solarcollectors[i].MonthlyHeatLoadWithoutLaundryDish_kWh_monthArr[j] = this.DaysInMonths[j] * TotalHeatDemand_DHW_Only_kWh_a / 365;
                        if (this.Solarcollectors[i].Check_SupportHeating == 1) //2022-12-05 added to fit handbook pdf
                        {
                            // Heating demand for the second run is formed exactly as in the first,
                            // so only the DHW part differs between the runs.
                            this.Solarcollectors[i].MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr[j] = this.ThermalHeatDemand_Monthly_kWh[j] + this.AnnualLossesDisPipesSum_kWh_a * this.ThermalHeatDemand_Monthly_kWh[j] / this.ThermalHeatDemand_Total_kWh;
                        }
                        else // Added on 2022-12-05 This variable is actually >1, when heating load is not covered by solar. Therefore this variable has explicitly defined as 0
                        {
                            this.Solarcollectors[i].MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr[j] = 0;
                        }

                        this.Solarcollectors[i].MonthlyHeatLoadSumWithoutLaundryDish_kWh_monthArr[j] = this.Solarcollectors[i].MonthlyHeatLoadWithoutLaundryDish_kWh_monthArr[j] +
                            this.Solarcollectors[i].MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr[j];

                        v_Q_building_DHW += this.Solarcollectors[i].MonthlyHeatLoadWithoutLaundryDish_kWh_monthArr[j];
                        v_Q_building_Heating += this.Solarcollectors[i].MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr[j];
                        v_Q_building_sum += this.Solarcollectors[i].MonthlyHeatLoadSumWithoutLaundryDish_kWh_monthArr[j];
                    }

                    /// <summary>
                    /// 01/36v - Function after modification
                    /// </summary>
                    this.Solarcollectors[i].CorrectionForStorage = Math.Pow((this.Solarcollectors[i].actual_StorageVolume_Bottom_litre / this.Solarcollectors[i].optimal_StorageVolume_Bottom_litre), -0.25); //Storage correction for bottom storage

                    //Calculation for variables 019 & 020/36v
                    //Added on 2022-08-17; Added variables v_DHW_X, CorrectionForStorage (It was not added earlier, as a result the Xc values were slightly higer than the original value, hence corrected now by adding the storage correction value). Similarly for y, it was also same case.


                    if (this.Choice_2015_SolarCollector) //For Germany version
                    {
                        for (int j = 0; j < v_DHW_X.Length; j++)
                        {
                            //Calculation of non-electric hot water fraction
                            this.Solarcollectors[i].SolarVar_Tref_DHW = (11.6 + 1.18 * this.Solarcollectors[i].SolarVar_TW + 3.86 * this.Solarcollectors[i].SolarVar_Tm - 2.32 * this.AmbientTemperature_degreeC[j]) / (TempStand - this.AmbientTemperature_degreeC[j]); //Monthly average DHW demand according to ISO 13790
                            // The 2015 second run repeats the first run's X, cap, Xc, Y and
                            // coverage steps with the reduced monthly demands. SolarVar_Tref_DHW
                            // is again set per month and ends with the December ratio.
                            v_DHW_X[j] = (this.Solarcollectors[i].SolarVar_Fr_k1 + (this.Solarcollectors[i].SolarVar_Fr_k2) * (this.Solarcollectors[i].SolarVar_TW - this.AmbientTemperature_degreeC[j])) * Reduct_A_2 * (TempStand - this.AmbientTemperature_degreeC[j]) * this.MonthlyHours[j] * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatLoadWithoutLaundryDish_kWh_monthArr[j] / 1000;
                            v_Heating_X[j] = (this.Solarcollectors[i].SolarVar_Fr_k1 + (this.Solarcollectors[i].SolarVar_Fr_k2) * (this.Solarcollectors[i].SolarVar_TW - this.AmbientTemperature_degreeC[j])) * Reduct_A_2 * (TempStand - this.AmbientTemperature_degreeC[j]) * this.MonthlyHours[j] * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr[j] / 1000;
                            v_DHWandHeating_X[j] = (this.Solarcollectors[i].SolarVar_Fr_k1 + (this.Solarcollectors[i].SolarVar_Fr_k2) * (this.Solarcollectors[i].SolarVar_TW - this.AmbientTemperature_degreeC[j])) * Reduct_A_2 * (TempStand - this.AmbientTemperature_degreeC[j]) * this.MonthlyHours[j] * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatLoadSumWithoutLaundryDish_kWh_monthArr[j] / 1000;

                            if (v_DHW_X[j] > 16) //Violation of upper bounds for EnEV calculation
                            {
                                v_DHW_X[j] = 16;
                            }

                            if (v_Heating_X[j] > 16)
                            {
                                v_Heating_X[j] = 16;
                            }

                            if (v_DHWandHeating_X[j] > 16)
                            {
                                v_DHWandHeating_X[j] = 16;
                            }

                            v_Tref_Ratio[j] = (11.6 + 1.18 * this.Solarcollectors[i].SolarVar_TW + 3.86 * this.Solarcollectors[i].SolarVar_Tm - 2.32 * this.AmbientTemperature_degreeC[j]) / (TempStand - this.AmbientTemperature_degreeC[j]); //Monthly average DHW demand according to ISO 13790
                            v_DHW_Xc[j] = v_DHW_X[j] * v_Tref_Ratio[j] * this.Solarcollectors[i].CorrectionForStorage;
                            v_Heating_Xc[j] = v_Heating_X[j] * v_Tref_Ratio[j] * this.Solarcollectors[i].CorrectionForStorage;
                            v_DHWandHeating_Xc[j] = v_DHWandHeating_X[j] * v_Tref_Ratio[j] * this.Solarcollectors[i].CorrectionForStorage;

                            v_DHW_Y[j] = this.Solarcollectors[i].SolarVar_eta0 * this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * Reduct_A_2 * this.Solarcollectors[i].SolarVar_Kdir50 * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatLoadWithoutLaundryDish_kWh_monthArr[j];
                            v_Heating_Y[j] = this.Solarcollectors[i].SolarVar_eta0 * this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * Reduct_A_2 * this.Solarcollectors[i].SolarVar_Kdir50 * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr[j];
                            v_DHWandHeating_Y[j] = this.Solarcollectors[i].SolarVar_eta0 * this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * Reduct_A_2 * this.Solarcollectors[i].SolarVar_Kdir50 * this.Solarcollectors[i].SolarCollectorArea_m2 / this.Solarcollectors[i].MonthlyHeatLoadSumWithoutLaundryDish_kWh_monthArr[j];

                            //Passing values for export
                            this.Solarcollectors[i].SolarVar_Xc_2[j] = v_DHW_Xc[j];
                            // These writes overwrite SolarVar_Xc_2 and SolarVar_Y_2, so with the
                            // 2015 choice they end holding the reduced-demand values.
                            this.Solarcollectors[i].SolarVar_Y_2[j] = v_DHW_Y[j];

                            v_DHW_solar_coverage[j] = 1.029 * v_DHW_Y[j] - 0.065 * v_DHW_Xc[j] - 0.245 * v_DHW_Y[j] * v_DHW_Y[j] + 0.0018 * v_DHW_Xc[j] * v_DHW_Xc[j] + 0.0215 * v_DHW_Y[j] * v_DHW_Y[j] * v_DHW_Y[j];
                            v_Heating_solar_coverage[j] = 1.029 * v_Heating_Y[j] - 0.065 * v_Heating_Xc[j] - 0.245 * v_Heating_Y[j] * v_Heating_Y[j] + 0.0018 * v_Heating_Xc[j] * v_Heating_Xc[j] + 0.0215 * v_Heating_Y[j] * v_Heating_Y[j] * v_Heating_Y[j];
                            v_DHWandHeating_solar_coverage[j] = 1.029 * v_DHWandHeating_Y[j] - 0.065 * v_DHWandHeating_Xc[j] - 0.245 * v_DHWandHeating_Y[j] * v_DHWandHeating_Y[j] + 0.0018 * v_DHWandHeating_Xc[j] * v_DHWandHeating_Xc[j] + 0.0215 * v_DHWandHeating_Y[j] * v_DHWandHeating_Y[j] * v_DHWandHeating_Y[j];

                            if (v_DHW_solar_coverage[j] > 1)
                            {
                                v_DHW_solar_coverage[j] = 1;
                            }

                            if (v_Heating_solar_coverage[j] > 1)
                            {
                                v_Heating_solar_coverage[j] = 1;
                            }

                            if (v_DHWandHeating_solar_coverage[j] > 1)
                            {
                                v_DHWandHeating_solar_coverage[j] = 1;
                            }

                            if (v_DHW_solar_coverage[j] < 0)
                            {
                                v_DHW_solar_coverage[j] = 0;
                            }

                            if (v_Heating_solar_coverage[j] < 0)
                            {
                                v_Heating_solar_coverage[j] = 0;
                            }

                            if (v_DHWandHeating_solar_coverage[j] < 0)
                            {
                                v_DHWandHeating_solar_coverage[j] = 0;
                            }

                            if (v_DHWandHeating_solar_coverage[j] <= 0)
                            {
                                v_fsol_month[j] = 0;
                            }
                            else
                            {
                                if (v_DHWandHeating_solar_coverage[j] >= 1)
                                {
                                    v_fsol_month[j] = 1;
                                }
                                else
                                {
                                    v_fsol_month[j] = v_DHWandHeating_solar_coverage[j];
                                }
                            }


                            //Passing values for export
                            this.Solarcollectors[i].MonthlyHeatingLoadSumCoveredBySolar_WithoutLaundryDish_kWh_month[j] = v_DHWandHeating_solar_coverage[j] * this.Solarcollectors[i].MonthlyHeatLoadSumWithoutLaundryDish_kWh_monthArr[j];
                            // The split and priority rules match the first run, now applied to the
                            // reduced monthly demands.
                            this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j] = Math.Min(v_DHW_solar_coverage[j] * this.Solarcollectors[i].MonthlyHeatLoadWithoutLaundryDish_kWh_monthArr[j], this.Solarcollectors[i].MonthlyHeatingLoadSumCoveredBySolar_WithoutLaundryDish_kWh_month[j]);
                            this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_WithoutLaundryDish_kWh_month[j] = Math.Min(v_Heating_solar_coverage[j] * this.Solarcollectors[i].MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr[j], this.Solarcollectors[i].MonthlyHeatingLoadSumCoveredBySolar_WithoutLaundryDish_kWh_month[j]);

                            if (double.IsNaN(this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j]))
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j] = 0;
                            }
                            if (double.IsNaN(this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_WithoutLaundryDish_kWh_month[j]))
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_WithoutLaundryDish_kWh_month[j] = 0;
                            }
                            if (this.Solarcollectors[i].Check_DHW_Priority == 1)
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_WithoutLaundryDish_kWh_month[j] = this.Solarcollectors[i].MonthlyHeatingLoadSumCoveredBySolar_WithoutLaundryDish_kWh_month[j] - this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j];
                            }
                            else if (this.Solarcollectors[i].Check_SupportHeating == 1) //2022-12-05 added to include the support heating 
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j] = this.Solarcollectors[i].MonthlyHeatingLoadSumCoveredBySolar_WithoutLaundryDish_kWh_month[j] - this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_WithoutLaundryDish_kWh_month[j];
                            }


                            // The optional gains again override the DHW and heating cover, now
                            // capped by the reduced demands.
                            if (!double.IsNaN(this.Solarcollectors[i].OptionalSolarGainDHW[j])) //Optional solar gain for DHW event monthly
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j] = Math.Min(this.Solarcollectors[i].OptionalSolarGainDHW[j], this.Solarcollectors[i].MonthlyHeatLoadWithoutLaundryDish_kWh_monthArr[j]); //Optional Solar gain for DHW
                            }

                            if (!double.IsNaN(this.Solarcollectors[i].OptionalSolarGainHeating[j])) //Optional solar gain for DHW event monthly
                            {
                                this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_WithoutLaundryDish_kWh_month[j] = Math.Min(this.Solarcollectors[i].OptionalSolarGainHeating[j], this.Solarcollectors[i].MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr[j]); //Optional Solar gain for Heating
                            }

                        }

                        // Only the coverage, the DHW fraction and the DHW contribution are summed
                        // for the second run; no heating total is formed.
                        this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish = 0;
                        this.Solarcollectors[i].SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a = 0;
                        this.Solarcollectors[i].SolarCoverage_WithoutLaundryDish = 0;

                        for (int j = 0; j < v_fsol_month.Length; j++)
                        {
                            this.Solarcollectors[i].SolarCoverage_WithoutLaundryDish += (this.Solarcollectors[i].MonthlyHeatingLoadHeatingCoveredBySolar_WithoutLaundryDish_kWh_month[j] + this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j]);
                            this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish += this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j];
                            this.Solarcollectors[i].SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a += this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j];
                        }
                        // These are divided by the second run's sum and DHW totals; NaN results
                        // are reset to 0 after the branches.
                        this.Solarcollectors[i].SolarCoverage_WithoutLaundryDish /= v_Q_building_sum;
                        this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish /= v_Q_building_DHW;


                    }
                    /// Next code block for Italy version starts here /// 
                    else
                    {
                        for (int j = 0; j < v_DHW_X.Length; j++)
                        {
                            // The non-2015 second run uses the same formulas as its first run,
                            // with the flat reduced load v_Frac_DHW_kWh_month as the demand. The
                            // January-based Tref is still the one set by the first non-2015
                            // branch.
                            v_DHW_X[j] = (this.Solarcollectors[i].SolarVar_Fr_k1) * Reduct_A_2 * (TempStand - this.AmbientTemperature_degreeC[j]) * this.MonthlyHours[j] * this.Solarcollectors[i].SolarCollectorArea_m2 / v_Frac_DHW_kWh_month / 1000;
                            v_DHW_Xc[j] = this.Solarcollectors[i].SolarVar_Tref_DHW / (TempStand - this.AmbientTemperature_degreeC[j]);
                            v_DHW_Xc[j] = v_DHW_X[j] * v_DHW_Xc[j] * this.Solarcollectors[i].CorrectionForStorage;
                            v_DHW_Y[j] = this.Solarcollectors[i].SolarVar_eta0 * this.Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month[j] * Reduct_A_2 * this.Solarcollectors[i].SolarVar_Kdir50 * this.Solarcollectors[i].SolarCollectorArea_m2 / v_Frac_DHW_kWh_month;

                            //Passing values for export
                            this.Solarcollectors[i].SolarVar_Xc_1[j] = v_DHW_Xc[j];
                            // This run exports to SolarVar_Xc_1 and SolarVar_Y_1, while the 2015
                            // path uses the _2 fields in both runs.
                            this.Solarcollectors[i].SolarVar_Y_1[j] = v_DHW_Y[j];

                            v_DHW_solar_coverage[j] = 1.029 * v_DHW_Y[j] - 0.065 * v_DHW_Xc[j] - 0.245 * v_DHW_Y[j] * v_DHW_Y[j] + 0.0018 * v_DHW_Xc[j] * v_DHW_Xc[j] + 0.0215 * v_DHW_Y[j] * v_DHW_Y[j] * v_DHW_Y[j];

                            if (v_DHW_solar_coverage[j] <= 0)
                            {
                                v_fsol_month[j] = 0;
                            }
                            else
                            {
                                if (v_DHW_solar_coverage[j] >= 1)
                                {
                                    v_fsol_month[j] = 1;
                                }
                                else
                                {
                                    v_fsol_month[j] = v_DHW_solar_coverage[j];
                                }
                            }

                            // The covered energy is fsol times the flat reduced load, for example
                            // 0.6 × 208.3 ≈ 125 kWh.
                            this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j] = v_fsol_month[j] * v_Frac_DHW_kWh_month;
                        }

                        this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish = 0;
                        this.Solarcollectors[i].SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a = 0;

                        for (int j = 0; j < v_fsol_month.Length; j++)
                        {
                            this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish += v_fsol_month[j] * v_Frac_DHW_kWh_month;
                            this.Solarcollectors[i].SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a += v_fsol_month[j] * v_Frac_DHW_kWh_month;
                        }
                        // The DHW fraction is divided by the reduced annual total, for example
                        // 1250/2500 = 0.5.
                        this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish /= TotalHeatDemand_DHW_Only_kWh_a;
                    }

                    //Calculation for the final 063 - 067d Function code
                    if (double.IsNaN(this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish))
                    {
                        this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish = 0;
                    }
                    if (double.IsNaN(this.Solarcollectors[i].SolarCoverage_WithoutLaundryDish))
                    {
                        this.Solarcollectors[i].SolarCoverage_WithoutLaundryDish = 0;
                    }

                    if (double.IsNaN(this.Solarcollectors[i].SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a))
                    {
                        this.Solarcollectors[i].SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a = 0;
                    }


                    //Solar energy contribution as a function of reduced storage
                    this.Solarcollectors[i].BoundarySolarContribution_WithoutLaundryDish_kWh_a = (this.TotalHeatDemandOfDHWSystem_kWh_a * this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction - TotalHeatDemand_DHW_Only_kWh_a * this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish) / (this.TotalHeatDemandOfDHWSystem_kWh_a - TotalHeatDemand_DHW_Only_kWh_a);

                    // The boundary value just above is (full total × full DHW fraction - reduced
                    // total × reduced fraction) / (full total - reduced total). With 3000·0.5 =
                    // 1500 and 2500·0.55 = 1375, it is 125/500 = 0.25. When
                    // DHW_NonElectric_LaundryAndDish is 0 the denominator is 0, and a 0/0 gives
                    // NaN, which is reset to 0 here.
                    if (double.IsNaN(this.Solarcollectors[i].BoundarySolarContribution_WithoutLaundryDish_kWh_a))
                    {
                        this.Solarcollectors[i].BoundarySolarContribution_WithoutLaundryDish_kWh_a = 0;
                    }
                }
            }

            //Calculation fractional values starts here
            this.EstimatedSolarFractionOfDHWProduction = 1;
            // The fraction totals start at 1 because they collect products of (1 - collector
            // fraction); the energy totals start at 0 because they collect sums.
            this.EstimatedSolarFractionOfHeatingProduction = 1;
            this.SolarContributionToUsefullHeat_kWh_a = 0;
            this.SolarContributionToUsefullHeatHeating_kWh_a = 0;
            this.SpecificSolarContributionToUsefullHeat_kWh_m2a = 0;
            this.SpecificSolarContributionToUsefullHeatHeating_kWh_m2a = 0;

            // Storage losses are summed over the collectors, so two collectors linked to the same
            // storage each add that storage's losses.
            this.SolarStorageHeatLosses_StandbyPartOnly_W = 0;
            this.SolarStorageHeatLosses_Total_W = 0;


            // The building's monthly array is zeroed over its own Length before the collectors add
            // into it.
            for (int i = 0; i < this.MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month.Length; i++)
            {
                this.MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[i] = 0;
            }

            this.AnnualSolarFractionOfDHWProduction_WithoutLaundryDish = 1;
            this.SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a = 0;
            this.BoundarySolarContribution_WithoutLaundryDish_kWh_a = 0;

            // Output_kWh_m2a is summed from each collector's own field, which this method reads
            // but does not set.
            this.Output_kWh_m2a = 0;

            if (this.Solarcollectors.Count > 0)
            {
                for (int i = 0; i < this.Solarcollectors.Count; i++)
                {
                    // The combined fraction is 1 - Π(1 - f_i), finished at the end of the method.
                    // Two collectors with 0.3 and 0.5 give 1 - 0.7·0.5 = 0.65; with no collectors
                    // the product stays 1 and the result is 0.
                    this.EstimatedSolarFractionOfDHWProduction *= (1 - this.Solarcollectors[i].EstimatedSolarFractionOfDHWProduction);
                    this.EstimatedSolarFractionOfHeatingProduction *= (1 - this.Solarcollectors[i].EstimatedSolarFractionOfHeatingProduction);
                    this.SolarContributionToUsefullHeat_kWh_a += this.Solarcollectors[i].SolarContributionToUsefullHeat_kWh_a;
                    this.SpecificSolarContributionToUsefullHeat_kWh_m2a += this.Solarcollectors[i].SpecificSolarContributionToUsefullHeat_kWh_m2a;
                    this.SolarContributionToUsefullHeatHeating_kWh_a += this.Solarcollectors[i].SolarContributionToUsefullHeatHeating_kWh_a;
                    this.SpecificSolarContributionToUsefullHeatHeating_kWh_m2a += this.Solarcollectors[i].SpecificSolarContributionToUsefullHeatHeating_kWh_m2a;

                    this.SolarStorageHeatLosses_StandbyPartOnly_W += this.Solarcollectors[i].SolarStorageHeatLosses_StandbyPartOnly_W;
                    this.SolarStorageHeatLosses_Total_W += this.Solarcollectors[i].SolarStorageHeatLosses_Total_W;

                    // Each collector's monthly array is read at every index of the building array,
                    // month by month.
                    for (int j = 0; j < this.MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month.Length; j++)
                    {
                        this.MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j] += this.Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month[j];
                    }
                    this.AnnualSolarFractionOfDHWProduction_WithoutLaundryDish *= (1 - this.Solarcollectors[i].AnnualSolarFractionOfDHWProduction_WithoutLaundryDish);
                    this.SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a += this.Solarcollectors[i].SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a;
                    this.BoundarySolarContribution_WithoutLaundryDish_kWh_a += this.Solarcollectors[i].BoundarySolarContribution_WithoutLaundryDish_kWh_a;
                    // Check_CollectorType_VTC_FPC is assigned rather than combined, so after the
                    // loop it holds the last collector's value.
                    this.Check_CollectorType_VTC_FPC = this.Solarcollectors[i].Check_CollectorType_VTC_FPC;
                    this.Output_kWh_m2a += this.Solarcollectors[i].Output_kWh_m2a;
                }
            }
            // These lines turn the products of complements into the combined fractions. They must
            // run exactly once, after every collector has been multiplied in.
            this.EstimatedSolarFractionOfDHWProduction = 1 - this.EstimatedSolarFractionOfDHWProduction;
            this.EstimatedSolarFractionOfHeatingProduction = 1 - this.EstimatedSolarFractionOfHeatingProduction;
            this.AnnualSolarFractionOfDHWProduction_WithoutLaundryDish = 1 - this.AnnualSolarFractionOfDHWProduction_WithoutLaundryDish;

            //Calculation fractional values ends here
        }
    }
}
