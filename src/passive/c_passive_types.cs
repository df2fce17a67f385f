namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Electricity demand application types; the numbers are those of
        /// c_ElectricDemand.e_ApplicationType, which dPH_HomeDevice sends as its device type.
        /// </summary>
        public static class c_Electicity
        {
            public enum etypes
            {
                Dishwasher = 1,
                ClotheWasher = 2,
                ClotheDryer = 3,
                Refrigerating = 4,
                Freezing = 5,
                CombinedUnit = 6,
                Cooking = 7,
                Lighting = 8,
                Electronic_Office = 9,                      // plug loads
                Small_Appliances = 10,
                Other_1 = 11,                               // user defined
                Humidification = 12,                        // energy consumed by evaporation (clothesline)
                Other_2 = 13,                               // PHIUS+ 2015 MELs
                Lighting_Residential = 14,                  // PHIUS+ 2015 interior lighting
                Lighting_Commercial = 15,                   // PHIUS+ 2015 exterior lighting
                External_Lighting = 16,                     // PHIUS+ 2015 garage lighting
                Lighting_Residential_non_HB_Phius2025 = 17, // user defined lighting
                ExternalCharger = 18,                       // user defined MELs
                Other_4 = 20                                // auxiliary energy
            }
        }

        /// <summary>
        /// Warning ids for addwarning; internal-load warnings use id 0 like the dishwasher
        /// warning in c_passive_hotWPdes_Calc.
        /// </summary>
        public enum e_warnings
        {
            InternalLoads = 0
        }

        public enum enum_BuildingType
        {
            Residential = 1,
            NonResidential = 2
        }

        /// <summary>
        /// US utilisation patterns; they follow e_Choice_UtilisationPattern (1-7), which holds none of them.
        /// </summary>
        public enum enum_UtilisationPattern
        {
            USA_apartment = 8,
            USA_multifamily = 9,
            USA_single_family = 10
        }

        /// <summary>
        /// Values of WUFIplusCalculation: 1 means the PH result stands (SC_ProgData reads == 1),
        /// 0 is the reset state before a calculation.
        /// </summary>
        public static class WUFIplusEvaluation
        {
            public const int WUFI_CALCULATION_OK = 1;
            public const int WUFI_CALCULATION_NEEDED = 2;
        }

        /// <summary>
        /// Error codes for errorCodes; the hundreds give the category in getErrorDescription (0 = general).
        /// </summary>
        public enum ERRORCODE
        {
            ERRORCODE_OUTSIDE_RANGE = 1
        }

        /// <summary>
        /// Report kinds for reportToString, whose argument is the number of digits the values are
        /// rounded to.
        /// </summary>
        public enum Reportversion
        {
            resultsTreatedFloorArea = 4
        }
    }
}
