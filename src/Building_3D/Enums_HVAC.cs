namespace Building_3D
{
#pragma warning disable 1591
    /// <summary>
    /// The system types of d_HVACsys.Definition (list indexList_HVACsysDefinition), with the numbers
    /// the dialogs test: 3 has the coil results, 4 the simple radiator/TABS distribution, 103 and 104
    /// TABS, 1100 cooling fountains, 1200 air distribution units; 101 to 999 are the dynamic types.
    /// </summary>
    public enum i_SysDef
    {
        user = 1, oldStyle = 3, dynamicHeatingQuickStart_UseStart = 4,
        dynamicHeatingDetailed = 102, dynamicHeatingDetailedTABS2PipeSystem = 103,
        dynamicHeatingDetailedTABS2PipeSystemOneExternalThermalLoad = 104, dynamicHeatingDetailedTABS = 105,
        dynamicHeatingTABS_KlimaBrunnen = 1100, dynamicHeatingTABS_SplitDistributionUnit = 1200
    }

    /// <summary>
    /// The dynamic system type that W_Calc_HVACsysDistribution treats as TABS cooling; d_HVACsys gives
    /// it, as 108, a cold storage.
    /// </summary>
    public static class HVACsys
    {
        public enum Def { TABSdetailed_Cooling = 108 }
    }

    /// <summary>
    /// Device kinds of d_HVACdevice.kind (list indexListPH_TypeEquipment): 1 ventilation, 3 boiler
    /// (energy source, condensing flag), 5 heat pump, 6 solar collector, 7 general device, 8 water
    /// storage, 13 DHW heater, as d_HVACdevice branches on them.
    /// </summary>
    public enum i_D { ventilator = 1, heatGenerator = 3, heatPump = 5, solarCollector = 6, fictituousDevice = 7, waterstorage = 8 }
    public enum HVACdKind { ventilation = 1, storagetank = 8, DHW = 13 }
    public enum NumHVAC_Device { Solar = 6, Storage = 8 }
    public enum enumHVACdevice { boiler = 3, solarCollector = 6 }

    /// <summary>
    /// Energy source of a boiler (PH_device.EnergySourceType); with 1 the condensing flag applies.
    /// </summary>
    public enum i_Eny_HG { naturalGas = 1 }

    /// <summary>
    /// Usages of a device as d_HVACdevice.isUsed and List_HVACdevice.iUsed count them: 0 heating,
    /// 1 DHW, 2 cooling, 3 ventilation, 4 humidification, 5 dehumidification.
    /// </summary>
    public enum NumHVAC_Distribution { Heat, DHW, Cool, Vent }
    public enum i_unitNr { DHW = 1 }
    public static class enHVACdevice
    {
        public const int heatGenerator = 0, DHW_Generator = 1, coolingGenerator = 2, ventilationDevice = 3;
    }
    public static class H_DHW_C_V_D_H
    {
        public enum enum_H_DHW_C_V_D_H { Ventilation = 3 }
    }

    /// <summary>
    /// Emitters that Set_Distributions creates; the predefined systems pass 300 for radiators and 200
    /// for detailed TABS.
    /// </summary>
    public enum EmitterTypes { T_TabSpecific = 200, T_RadiatorSpecific = 300, T_KlimabrunnenSpecific = 400, T_SplitDistributionUnit = 500 }
    public enum i_HVACsysDistributionTyp
    {
        TABS_KlimaBrunnen = EmitterTypes.T_KlimabrunnenSpecific, SplitDistributionUnit = EmitterTypes.T_SplitDistributionUnit
    }

    /// <summary>
    /// What Form_HVACsysDistribution shows: 1 radiators, 2 TABS.
    /// </summary>
    public enum i_DistValue { radiators = 1, TABS }

    /// <summary>
    /// Type of water storage (d_HVACdevice.TypeWaterStorage, list indexList_TypeWaterStorage); a
    /// storage of type 2 can serve as heat source (d_HVACdevice.CanBeUsedFor).
    /// </summary>
    public enum i_WatStorTyp { coldStorage = 1, hotStorage }

    /// <summary>
    /// Kinds of result objects the engine reports for an HVAC system (d_HVACdeviceResults.kind_dll).
    /// </summary>
    public enum i_DLL_Obj { Radiator, TAB, TABunderFloorCooling, SplitDistributionUnit, DHW, HeatingKeepsFreshAir = SplitDistributionUnit }

    /// <summary>
    /// Result columns the engine gives per emitter, in the order d_HVACsys asks for them; the
    /// literals between them (4 and 5, the pre heating power) take their places in that count.
    /// </summary>
    public enum EnumDLLDataRadiator { heatflowUserSide, suUserTemp, reUserTemp, massflow, indexObjectZoneTemp = 5 }
    public enum EnumDLLDataTAB { heatflowUserSide, suUserTemp, reUserTemp, massflow, indexObjectZoneTemperature = 5, indexObjectMeanLayerTemperature }
    public enum EnumDLLDataDHW { heatflow, suUserTemp, reUserTemp, massflowUserSide, massflowSummerSide }
    public enum EnumDLL_TABklimaBrunnen
    {
        suWaterTemp, suWaterMassflow, HeatExchRadiant, HeatExchConvective, HeatExchLatent, MoistExch,
        HeatExchRadiant_ReverseSide, HeatExchConvective_ReverseSide, HeatExchTotal, MeanTemperatureComponent
    }
    public enum EnumDLL_SplitDistributionUnit { suTempReturnAir, suHumReturnAir, HeatExchangeZone, MoistExchangeZone, indexZonesTemp, indexZonesRelHum }
#pragma warning restore 1591
}
