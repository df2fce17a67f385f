namespace Building_3D
{
#pragma warning disable 1591
    /// <summary>
    /// Setting ways of a VariantData_NV (its CI, lists indexList_SettingNetvolumeArea and
    /// indexListPH_TypeSetting): 1 input of the value, 6 the calculator, as d_Zone reads them.
    /// </summary>
    public enum PH_TypeSetting { nominalValueInput = 1 }
    public enum UseOfSetting { perimeterMethod = 1, slabsOnGradeMethod = 6 }
    public enum CInr { equationSub = 6 }
    public enum SetCI { Eingabe = 6 }

    /// <summary>
    /// Passive house building category (BuildingType_PH, list indexListPH_BuildingType_).
    /// </summary>
    public enum PH_BuildingType { Residential = 1, nonResidential }
    public enum enumPH_BuildingType { Residential = 1 }
    public enum PH_UtilizationResidential { Passive_house = 1 }
    public enum PH_UtilizationNonResidential { Offices_Service_residential = 4 }

    /// <summary>
    /// Certificate criteria (CertificateCriteria_PH, list indexListPH_CertificationCriteria); 4 is the
    /// one SC_ProgData.isPHItalianMethod tests.
    /// </summary>
    public enum PH_CertificateCriteria { verificationOfRegulatoryCompliance = 4 }

    /// <summary>
    /// Wind exposure of the building (ExpositionVentilation_, list indexListPH_ExpositionVentilation_);
    /// with 3 the coefficients e, f and the shield factor are given by the user.
    /// </summary>
    public enum PH_ExpositionVentilation { Individual = 3 }
    public enum en_Exposition_Ventilation_EVnatural { e_wind = PH_ExpositionVentilation.Individual }

    /// <summary>
    /// Reference quantity of a home device (dPH_HomeDevice.ReferenceQuantity, list
    /// indexListPH_ReferenceQuantity), numbered as c_passive's e_ReferenceQuantityTypeChoice; 5 is the entered quantity.
    /// </summary>
    public enum PH_ZoneQuantityReference
    {
        NumberOfOccupants = 1, HeatedZonesNumberOfOccupants = 2, NumberOfBedrooms = 3, HeatedFloorAreaTimesUnits = 4,
        HeatedZonesArea = 6, area = 7, NoReference = 8
    }

    /// <summary>
    /// Occupancy setting method (SettingNumberOfOccupants_PH, list indexListPH_TypNumberOccupants);
    /// with 1 ("User defined") each zone gives its own count, with 2 the occupants are the floor area / 35 m².
    /// </summary>
    public enum PH_TypMethod { typical35_occupancy = 2, Own_calculation = 1 }
    public enum PH_TypPlannedNumberOccupants { inactive }

    /// <summary>
    /// Type of attached zone (d_Zone.KindAttachedZone_, list IndexList_KindAttachedZone). The
    /// unheated cellar (2) goes with the ground calculation and the small unheated room (6) is
    /// interior: neither takes a temperature reduction factor (dPH_Zone.IsreductionFactorRelevantPH).
    /// </summary>
    public enum SetKindAttachedZone { Ohne_Berechnung = 1, Ground = 2, Interior_Other = 6 }
    public enum TBconstAttachment { none }

    /// <summary>
    /// Design flow of a room (dPH_Room.getVolumeVent_m3_h): 1 supply, 2 extract.
    /// </summary>
    public static class DaPA
    {
        public const int supply = 1, extract = 2;
    }

    /// <summary>
    /// Units of the user-defined primary energy and CO2 factors.
    /// </summary>
    public static class Common
    {
        public const UNITid UnitID_Portion = UNITid.kWh_kWh__Btu_Btu, UnitID_Factor = UNITid.g_kWh__g_kBtu;
    }
#pragma warning restore 1591
}
