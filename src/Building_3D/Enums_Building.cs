namespace Building_3D
{
#pragma warning disable 1591
    /// <summary>
    /// Types of an air flow element (d_Component_AirFlow.Type, list
    /// indexList_TypeOpeningAirFlowElements) and of its fan (FanType, list
    /// indexList_TypeFanAirFlowElements).
    /// </summary>
    public enum TYP_AirFlow { DirectionDependent = 1, DirectionDependent_Opening, Opening, LeakageSlitDimension, Slit, Duct, Fan }
    public enum TYP_AirFlow_Fan { ConstantMassFlow = 10, ConstantVolumeFlow, Predefined }
    public enum TYP_AF_FanDirection { ExtractAirOpposite = 1 }

    /// <summary>
    /// Building air flow settings (AFsettings): above 1 the components take the recommended values.
    /// </summary>
    public enum AFbuildingSettings { DataFromWUFIPro = 1 }
    public enum TYP_DistributionToComponents { SpecificFraction = 1 }

    /// <summary>
    /// Selection of a d_File_Data: 2 is a file, 1 the periods (BeforeAfter_LoadSave turns old files
    /// so).
    /// </summary>
    public enum TYP_PeriodType { File = 2 }

    /// <summary>
    /// Period target of the engine for the factors of an air flow element; its periods go there too
    /// (sendDataToDLL_(5, ...)).
    /// </summary>
    public enum TYP_WUFI_Period { WUFI_AirflowFacDataSet = 5 }

    /// <summary>
    /// Figures of an opening (d_InnerFigure.KindNr, ValidNumbers 1 to 4).
    /// </summary>
    public enum KindInnerFigure { Rectangle = 1, Rectangle2, Circle, Rectangle4 }

    /// <summary>
    /// Initial moisture of a component (KindInitialCond): 1 from a constant relative humidity,
    /// 2 a water content per layer (d_Construction.setInitialConditions).
    /// </summary>
    public enum Num_WUFI_InitialCondKind { ConstantRH = 1, Constant_WC }

    /// <summary>
    /// Sine curve climate type: 1 to 4 are the engine's presets, 5 is user defined.
    /// </summary>
    public enum WUFIplus_SineType { User_defined = 5 }

    /// <summary>
    /// Type definition of orientation/azimuth (TypeOrientationAzimuth): 1 by orientation.
    /// </summary>
    public enum enumTypeOrientationAzimuth { enumOrient = 1 }
    public static class enumUnitSystem
    {
        public const int SI = (int)TUnitSystem.usSI;
    }

    /// <summary>
    /// Element kind of the engine's material calls (setMaterialData_dll's Layer_3D): a construction
    /// layer is 0 (d_Construction), a 3D object's cubic material the next, 1.
    /// </summary>
    public static class d_Element
    {
        public static class Layer_3D_Kind
        {
            public const int Material_3D_Cubic = 1;
        }
    }
#pragma warning restore 1591
}
