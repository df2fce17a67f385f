/*
 * Runs a whole-building simulation in the native RS_WUFI.dll and manages the binary scratch file
 * that holds its results. Start_and_Calculate_WUFIplus gets a handle from startWUFI_dll and keeps
 * it in idVar for every later native call. It prepares the variant, can run a modal preprocessing
 * dialog, and then starts the native calculation. Calculate_WUFIplus steps time forward until the
 * whole span is covered or a step fails, running either on a worker thread or on the UI thread
 * with DoEvents. End_CalcWUFIplus closes the scratch file, checks the native error state through
 * OK_dll, ends the calculation and gives the handle back. All run state sits in static fields
 * shared by these methods, and the scratch-file reader and writer share one stream.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using System.IO;
using BranoRia;
using MelmeLio;

namespace Building_3D
{
    /// <summary>
    /// Static holder of the P/Invoke declarations for RS_WUFI.dll and of the run state of the
    /// calculation in progress; it has no instance members, so every caller sees the same idVar,
    /// counters and file stream.
    /// </summary>
    public static class SC_WUFIplus
    {
        #region DLL_imports
        //Attention:    For bugfix every new release needs newly compiled dll. 
        //              When implementing a new dll: Description of functions may discribe another function input parameter and other orders of function input parameters. Therefore carefull check of implementated input is necessary.   
        [DllImport("RS_WUFI.dll", EntryPoint = "checkext_", CallingConvention = CallingConvention.Cdecl)]
        public static extern int checkext_(String sVer, String user, String company, String serial, out double remainingDays);
        [DllImport("RS_WUFI.dll", EntryPoint = "timeVersion", CallingConvention = CallingConvention.Cdecl)]
        public static extern void timeVersion(int idVar);
        /// <summary>
        /// Returns the integer handle that Start_and_Calculate_WUFIplus stores in idVar;
        /// End_CalcWUFIplus hands the same handle to endWUFI_dll as its last native call, so the
        /// two calls bracket one run.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "startWUFI_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int startWUFI_dll();
        [DllImport("RS_WUFI.dll", EntryPoint = "endWUFI_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void endWUFI_dll(int idVar);
        [DllImport("RS_WUFI.dll", EntryPoint = "setVariantData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setVariantData(int idVar, int what, double[] vals, String FileNamePlugIn, int CountPlugInParams, double[] PlugIn_Params);
        /// <summary>
        /// Calls that take a Count, like this one, pair with per-entry calls addressed by index_o,
        /// such as setFileBasicData_dll and setFileColumnValues_dll for files or setZones_dll and
        /// setZoneData_dll for zones.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "setFiles_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setFiles_dll(int idVar, int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "setFileBasicData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setFileBasicData_dll(int idVar, int index_o, int IdNr, int CountColumns, int CountValues, double timestep_sec);
        [DllImport("RS_WUFI.dll", EntryPoint = "setFileColumnValues_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setFileColumnValues_dll(int idVar, int index_o, int indexColumn, int IdNrColumn, double[] Vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "setClimateData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setClimateData_dll(int idVar, String FileName, double[] data_tab, int CountData);
        [DllImport("RS_WUFI.dll", EntryPoint = "getParamsClimate_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getParamsClimate_dll(int idVar, out double Latitude, out double Longitude, out double HeightNN, out double dUTC);
        [DllImport("RS_WUFI.dll", EntryPoint = "getResultsClimate_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getResultsClimate_dll(int idVar, double Azimuth_Radian, double Inclination_Radian, double R1_rain, double R2_Rain, out double Te, out double RHe,
                                                        out double RadiationShort, out double DrivingRain, out double WindSpeed, out double CloudIndex, out double SolarRadLongAtmospheric_w);
        /// <summary>
        /// Value is passed by ref, so the caller's current value goes in and the native side may
        /// overwrite it; ErrCode comes back separately through out.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "getParamExistClimate_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getParamExistClimate_dll(int idVar, int nrParam, out int ErrCode, ref double Value);
        /// <summary>
        /// Like co_startCalc_dll and co_CalcStep_dll, which this class turns into a bool through
        /// SC_D.IntBool, these climate stepping calls return an int status instead of a bool.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "co_Climate_StartCalc_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int co_Climate_StartCalc_dll(int idVar);
        [DllImport("RS_WUFI.dll", EntryPoint = "co_Climate_NextStep_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int co_Climate_NextStep_dll(int idVar);
        [DllImport("RS_WUFI.dll", EntryPoint = "Climate_EndCalc_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Climate_EndCalc_dll(int idVar);
        [DllImport("RS_WUFI.dll", EntryPoint = "setOptionalClimates_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setOptionalClimates_dll(int idVar, int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "setOptionalClimateData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setOptionalClimateData_dll(int idVar, int type, int index_o, int IdNr, double[] data_tab, int CountData);
        [DllImport("RS_WUFI.dll", EntryPoint = "setOptionalClimateFileData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setOptionalClimateFileData_dll(int idVar, int index_o, int UNITid, int IdNrFileData, int IdNrColumn, double Multiplication);
        [DllImport("RS_WUFI.dll", EntryPoint = "setZones_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setZones_dll(int idVar, int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "setZoneData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setZoneData_dll(int idVar, int index_o, int IdNr, int NrZoneTN, int coHeatedZone, int coAirFlowRelevant, params double[] vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "setZoneDataTB_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setZoneDataTB_dll(int idVar, int index_o, int indexTB, double H, int type, int IdNr_Climate);
        [DllImport("RS_WUFI.dll", EntryPoint = "setBoundaryConditions_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setBoundaryConditions_dll(int idVar, int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "setBoundaryConditionData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setBoundaryConditionData_dll(int idVar, int index_o, int IdNr, double[] vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "setConstructions_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setConstructions_dll(int idVar, int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "setConstructionLayers_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setConstructionLayers_dll(int idVar, int index_o, int IdNr, int CountLayers, int ArtGrid, double[] Thickness);
        [DllImport("RS_WUFI.dll", EntryPoint = "setMaterialData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setMaterialData_dll(int idVar, int Layer_3D, int index_o, int indexLayer, double[] Vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "setMaterialFunctionCountXY_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setMaterialFunctionCountXY_dll(int idVar, int Layer_3D, int index_o, int indexLayer, int indexf, int CountXY);
        [DllImport("RS_WUFI.dll", EntryPoint = "setMaterialFunctionXY_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setMaterialFunctionXY_dll(int idVar, int Layer_3D, int index_o, int indexLayer, int indexf, int indexXY, double X, double Y);
        [DllImport("RS_WUFI.dll", EntryPoint = "setConstructionSources_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setConstructionSources_dll(int idVar, int index_o, int CountSources);
        [DllImport("RS_WUFI.dll", EntryPoint = "setConstructionSource_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setConstructionSource_dll(int idVar, int index_o, int indexSource, double[] Vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "getConstruction_Grid_dll", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern double* getConstruction_Grid_dll(int idVar, int index_o, out int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "setWindowType_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setWindowType_dll(int idVar, int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "setWindowTypeData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setWindowTypeData_dll(int idVar, int index_o, int IdNr, int co_GlazingFrameDetailed, int CountSHGC, int countLayers, double[] Vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "setWindowTypeData_SHGC_Layer_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setWindowTypeData_SHGC_Layer_dll(int idVar, int index_o, int what, int index, double[] Vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "setComponents_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setComponents_dll(int idVar, int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "setComponentMainData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setComponentMainData_dll(int idVar, int index_o, int co_TRHCalcRelevant, int co_AirModelRelevant, int IdNr_ZoneInner, int IdNr_ZoneOuter, int IdNr);
        [DllImport("RS_WUFI.dll", EntryPoint = "setComponentData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setComponentData_dll(int idVar, int index_o, int co_isOpaque, int IdNr_ConstructionWindowType, int IdNr_OptClimate, double[] Vals);

        //passivehouse extra data:
        [DllImport("RS_WUFI.dll", EntryPoint = "setComponentDataPHShading_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setComponentDataPHShading_dll(int idVar, int index_o, int co_isOpaque, double[] Vals);

        [DllImport("RS_WUFI.dll", EntryPoint = "setComponentAirFlowData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setComponentAirFlowData_dll(int idVar, int index_o, double[] Vals);
        /// <summary>
        /// Takes no idVar handle; the four coefficients come back through out parameters, and the
        /// int result is passed to the caller unchanged.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "getFanPerformanceCoeff_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getFanPerformanceCoeff_dll(double[] Vals, out double coeff_a, out double coeff_b, out double coeff_c, out double coeff_d);
        [DllImport("RS_WUFI.dll", EntryPoint = "setInitialConditionsComponent_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setInitialConditionsComponent_dll(int idVar, int index_o, double InitTemperature, int CountLayers, double[] InitialWC);
        [DllImport("RS_WUFI.dll", EntryPoint = "setInitialConditionsComponentLastCalc_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setInitialConditionsComponentLastCalc_dll(int idVar, int index_o, int what, int CountVals, double[] Vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "setTrianglesComponent_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setTrianglesComponent_dll(int idVar, int index_o, int IdentNr_Polygon, int IdentNrParent, int IdentNr_Component, int iType, int CountPoints, double[] XYZ);
        /// <summary>
        /// Like every double* entry in this list, the result can only be used in unsafe code, and
        /// the caller may read only Count values from it.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "getTrianglesComponent_dll", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern double* getTrianglesComponent_dll(int idVar, int which, int index_o, out int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "getComponent_DynTable_dll", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern double* getComponent_DynTable_dll(int idVar, int what, int index_o, out int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "getComponent_Result_dll_", CallingConvention = CallingConvention.Cdecl)]
        public static extern double getComponent_Result_dll_(int idVar, int index_o, int KindResults, int index_);
        [DllImport("RS_WUFI.dll", EntryPoint = "getComponent_LayerLastIndex", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getComponent_LayerLastIndex(int idVar, int index_o, int indexLayer);
        [DllImport("RS_WUFI.dll", EntryPoint = "set3DObjects_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set3DObjects_dll(int idVar, int Count, int CountMaterials);
        [DllImport("RS_WUFI.dll", EntryPoint = "set3DObjectBasicData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set3DObjectBasicData_dll(int idVar, int id, int NrInTreeView, int index_o, double quantity, int dim, int CountX, int CountY, int CountZ, int GridKind, double initialTemp, double InitialRH, double CalcOnlyThermal, double ExplicitImplicit);
        [DllImport("RS_WUFI.dll", EntryPoint = "setDistance3DObject_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setDistance3DObject_dll(int idVar, int index_o, int ixyz, int index_tab, double dist, int ExpandingContracting);
        [DllImport("RS_WUFI.dll", EntryPoint = "setQuaderBasic3DObject_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setQuaderBasic3DObject_dll(int idVar, int index_o, int ix, int iy, int iz, int kind, int IdentNr_Object);
        [DllImport("RS_WUFI.dll", EntryPoint = "generateFineDivision3DObject_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void generateFineDivision3DObject_dll(int idVar, int index_o);
        [DllImport("RS_WUFI.dll", EntryPoint = "getTable_FineDivision3DObject_dll", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern double* getTable_FineDivision3DObject_dll(int idVar, int index_o, int ixyzAxis, out int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "getResults3DObject_dll", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern double* getResults3DObject_dll(int idVar, int T_RH_WC, int index_o, int ixyzAxis, int indexDivision, out int Count);
        [DllImport("RS_WUFI.dll", EntryPoint = "set3DObjectMonitors_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set3DObjectMonitors_dll(int idVar, int index_o, int CountMonitors);
        [DllImport("RS_WUFI.dll", EntryPoint = "set3DObjectMonitor_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set3DObjectMonitor_dll(int idVar, int index_o, int indexMonitor, double x, double y, double z);
        [DllImport("RS_WUFI.dll", EntryPoint = "set3DObjectInitialTemperature_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set3DObjectInitialTemperature_dll(int idVar, int index_o, int ix, int iy, int iz, double val);
        [DllImport("RS_WUFI.dll", EntryPoint = "getResultObject3DMonitor_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern double getResultObject3DMonitor_dll(int idVar, int index_o, int indexMonitor, int nr);
        [DllImport("RS_WUFI.dll", EntryPoint = "getResultObject3DXYZ_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern double getResultObject3DXYZ_dll(int idVar, int index_o, int iaxis, double x, double y, double z);
        [DllImport("RS_WUFI.dll", EntryPoint = "setHVAC_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setHVAC_dll(int idVar, int CountSystems);
        [DllImport("RS_WUFI.dll", EntryPoint = "setHVACsystemData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setHVACsystemData_dll(int idVar, int index_o, int SysDefinition, int CountZones, int CountHVACdevice);
        [DllImport("RS_WUFI.dll", EntryPoint = "setHVACdeviceUseIdeal_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setHVACdeviceUseIdeal_dll(int idVar, int index_o, int indexDevice, int kindUse);
        [DllImport("RS_WUFI.dll", EntryPoint = "setHVACZoneAssign_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setHVACZoneAssign_dll(int idVar, int index_o, int indexAssign, int indexZone, int IdNrZone, double Share);
        [DllImport("RS_WUFI.dll", EntryPoint = "setHVACdeviceDetailedParams", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setHVACdeviceDetailedParams(int idVar, int index_o, int indexDevice, int id_nr, int countvals, double[] val);
        [DllImport("RS_WUFI.dll", EntryPoint = "setPeriod_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setPeriod_dll(int idVar, int target, int index_o, int index_o1, int indexPeriods, int CountTimePeriods, int IdNrOptionalClimate, int nrAdd);
        [DllImport("RS_WUFI.dll", EntryPoint = "setPeriodValues_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setPeriodValues_dll(int idVar, int target, int index_o, int index_o1, int indexPeriods, int indexTimePeriod, int CountHourValues, double Begin_WJD, double End_WJD,
                                                    int co_dw0, int co_dw1, int co_dw2, int co_dw3, int co_dw4, int co_dw5, int co_dw6, int iUnit);
        [DllImport("RS_WUFI.dll", EntryPoint = "setPeriodHourValue_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setPeriodHourValue_dll(int idVar, int target, int index_o, int index_o1, int indexPeriods, int indexTimePeriod, int indexHourValue, double hour, double val);
        [DllImport("RS_WUFI.dll", EntryPoint = "setPeriodAdditionalValues_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setPeriodAdditionalValues_dll(int idVar, int target, int index_o, int index_o1, int indexPeriods, int indexTimePeriod, double[] data_tab, int CountData);
        /// <summary>
        /// DateTime_WJD and WJD_DateTime below wrap this pair and always pass SC_D.BoolInt(false)
        /// for co_leap.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "DatumtoWJD", CallingConvention = CallingConvention.Cdecl)]
        public static extern double DatumtoWJD(int Tag, int Monat, int Jahr, double Stunde, int co_leap);
        [DllImport("RS_WUFI.dll", EntryPoint = "WJDtoDatum", CallingConvention = CallingConvention.Cdecl)]
        public static extern void WJDtoDatum(double WJD, int co_leap, out int Tag, out int Monat, out int Jahr, out double Stunde);
        [DllImport("RS_WUFI.dll", EntryPoint = "Absolute_Humidity_kg_kg", CallingConvention = CallingConvention.Cdecl)]
        public static extern double Absolute_Humidity_kg_kg(double temperature_C, double relative_humidity__);
        /// <summary>
        /// Any number of trailing parameters may follow TypeFunc; params packs them into one double
        /// array for the native call.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "getResultFunction", CallingConvention = CallingConvention.Cdecl)]
        public static extern double getResultFunction(int idVar, int TypeFunc, params double[] parameters);
        [DllImport("RS_WUFI.dll", EntryPoint = "setCodedDataFileColumn_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setCodedDataFileColumn_dll(int idVar, int what, int index1, int index2, int index3, int iFile, int iColumn);
        [DllImport("RS_WUFI.dll", EntryPoint = "PreProcessCalculations_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void PreProcessCalculations_dll(int idVar, int icoPreprocessShading, int icoPreprocessViewFactors);
        [DllImport("RS_WUFI.dll", EntryPoint = "setDataPreProcessCalculationsPH_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setDataPreProcessCalculationsPH_dll(int idVar, int nparams, double[] vals);
        [DllImport("RS_WUFI.dll", EntryPoint = "PreProcessCalculationsPH_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void PreProcessCalculationsPH_dll(int idVar);
        [DllImport("RS_WUFI.dll", EntryPoint = "PreProcessCancell_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void PreProcessCancell_dll(int idVar);
        /// <summary>
        /// Receives CalcHoursAct, which is zero for a fresh run and the hours already computed for
        /// a continued one; its result goes through SC_D.IntBool, and only a true outcome leads on
        /// to stepping.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "co_startCalc_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int co_startCalc_dll(int idVar, double CalcHoursAct);
        /// <summary>
        /// Advances the native calculation by one step; Calculate_WUFIplus stops its loop as soon
        /// as this reports false.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "co_CalcStep_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int co_CalcStep_dll(int idVar);
        [DllImport("RS_WUFI.dll", EntryPoint = "endCalc_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void endCalc_dll(int idVar);
        [DllImport("RS_WUFI.dll", EntryPoint = "setData_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setData_dll(int idVar, int Kind, int index_o, int index1, int countvals, double[] vals);
        /// <summary>
        /// The two-argument overload further down fills in idVar and passes 0 for index1, which is
        /// the form the stepping loop uses to read its statistics.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "getResult_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern double getResult_dll(int idVar, int KindResult_, int index_o, int index1);
        /// <summary>
        /// d is passed by ref, so one call can both hand a value in and return one; vals carries
        /// any further values as an array.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "GetSetDataExt_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetSetDataExt_dll(int idVar, int KindData, int index_o, int index1, int index2, int index3, ref double d, double[] vals);
        /// <summary>
        /// OK_dll reads this status before endCalc_dll is called and uses it to decide between
        /// keeping and discarding results.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "coOK_dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int coOK_dll(int idVar);
        /// <summary>
        /// Returns a 1-based error number that LastErrorFrom_dll maps onto dllErTex; the out values
        /// identify the object type and identity numbers of the failing item and a result code.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "getLastErrorText_dll_", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getLastErrorText_dll_(int idVar, out int typeObject, out int Id_Nr, out int Id_Nr2, out int nrResult);
        [DllImport("RS_WUFI.dll", EntryPoint = "getPreprocessStatus_dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int getPreprocessStatus_dll(int idVar, out int iOK, out int isCalculating, out int NrAction, out int CountActions, out double Progress);

        /// <summary>
        /// The ExtTessalation_* entries take no idVar handle, unlike the calculation calls above;
        /// getTriangles returns its data through a raw pointer with a count and an area.
        /// </summary>
        [DllImport("RS_WUFI.dll", EntryPoint = "ExtTessalation_Start", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ExtTessalation_Start();
        [DllImport("RS_WUFI.dll", EntryPoint = "ExtTessalation_NewVertex", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ExtTessalation_NewVertex(double x, double y, double z);
        [DllImport("RS_WUFI.dll", EntryPoint = "ExtTessalation_NewPolygon", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ExtTessalation_NewPolygon(int ExteriorInterior);
        [DllImport("RS_WUFI.dll", EntryPoint = "ExtTessalation_Tesselate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ExtTessalation_Tesselate();
        [DllImport("RS_WUFI.dll", EntryPoint = "ExtTessalation_getTriangles", CallingConvention = CallingConvention.Cdecl)]
        public static unsafe extern double* ExtTessalation_getTriangles(out int Count, out double Area);
        [DllImport("RS_WUFI.dll", EntryPoint = "ExtTessalation_End", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ExtTessalation_End();
        [DllImport("RS_WUFI.dll", EntryPoint = "ExtTessalation_FreeMem", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ExtTessalation_FreeMem();
        #endregion





        #region Variables
        /// <summary>
        /// Handle returned by startWUFI_dll at the start of a run and passed as the first argument
        /// of every native call that takes idVar until endWUFI_dll receives it.
        /// </summary>
        public static int idVar;
        /// <summary>
        /// Variant being calculated; Start_and_Calculate_WUFIplus and every routine it calls read
        /// this field, so it must be set before a run starts.
        /// </summary>
        public static d_Variant VariantCalc;
        /// <summary>
        /// Length of the run in hours: 8760 in the DIN4108_2 scope, otherwise the span from the
        /// preliminary start to the calculation end.
        /// </summary>
        public static double CalcHoursTotal;
        /// <summary>
        /// Loop limit set to CalcHoursTotal minus 0.2 of a time step, so rounding drift in the
        /// summed hours neither adds nor drops a step.
        /// </summary>
        public static double CalcHoursMaxProof;
        /// <summary>
        /// Hours elapsed since the preliminary start; it grows by TimeStep_h for each step and
        /// starts from the resumed value when a run is continued.
        /// </summary>
        public static double CalcHoursAct;
        public static double TimeStep_h;
        /// <summary>
        /// Hours at which result collection begins: the preliminary period plus 0.2 of a step;
        /// steps ending after it count as effective.
        /// </summary>
        public static double CalcHoursStartRetrieveResultsProof;
        /// <summary>
        /// One time step below CalcHoursStartRetrieveResultsProof; together with it, this brackets
        /// the single loop pass that records initial conditions.
        /// </summary>
        public static double CalcHoursStartRetrieveResultsProof_m1;
        public static double ProgressPercent;
        /// <summary>
        /// Smallest positive time step found among the data files by CheckData_WUFIplus; it stays
        /// double.MaxValue when none reports a positive value.
        /// </summary>
        public static double minTimeStepFiles_sec;
        public static double minActCalcTimeStep_sec;
        /// <summary>
        /// Smallest native time step seen during the run, taken from result kind 504; it is reset
        /// to 999999999 just before stepping starts.
        /// </summary>
        public static double minCalcTimeStep_sec;
        /// <summary>
        /// Simulated date and time at the end of the current step; it is moved forward with each
        /// step and never rests on 29 February.
        /// </summary>
        public static DateTime Act_DateTime;
        /// <summary>
        /// When true, the loop runs on CalcThread; otherwise it runs on the calling thread, which
        /// must then pump window messages.
        /// </summary>
        public static bool coThread = false;
        /// <summary>
        /// Under Mono a control may be painted only by the thread that made it, and the calculation
        /// updates the window at every step; there the calculation runs in the window's thread,
        /// which the loop keeps alive (DoEvents), as for all cases and in batch mode.
        /// </summary>
        public static readonly bool coThreadPossible = Type.GetType("Mono.Runtime") == null;
        /// <summary>
        /// Set to the opposite of coThread when a run starts; the loop calls Application.DoEvents
        /// on each pass only while this is true.
        /// </summary>
        public static bool coNotThread;
        /// <summary>
        /// The stepping loop runs only while this is true; a failed step clears it, and after
        /// preprocessing it decides whether the native calculation is started at all.
        /// </summary>
        public static bool coContinue = false;
        /// <summary>
        /// Gates the work inside the loop: while it is false but coContinue stays true, the loop
        /// keeps turning without computing a step.
        /// </summary>
        public static bool coInnerLoopDo = false;
        /// <summary>
        /// When false, no result view is refreshed after a step unless batch mode is on; batch runs
        /// set it to false at start.
        /// </summary>
        public static bool coShowResults = true;
        public static bool coContinueCalcWUFICases = false;
        /// <summary>
        /// Read after the preprocessing dialog closes; when set, the variant's results are switched
        /// back with ToggleResults(1) and the preprocessing results are not taken over.
        /// </summary>
        public static bool coPreProcessAborted = false;
        /// <summary>
        /// Message texts indexed by native error number minus one; the //11 and //20 marks give the
        /// 1-based numbers of those entries.
        /// </summary>
        public static String[] dllErTex = new String[]{     "Error in zone air flow model",
                                                            "Air temperature out of range",
                                                            "Relative humidity out of range",
                                                            "Atmospheric pressure out of range",
                                                            "Calculating shading mean month for passivehouse calculations",
                                                            "Program not properly installed",
                                                            "Calculating view factors",
                                                            "Calculating shading",
                                                            "Program not properly installed",
                                                            "Error in PlugIn",
                                                            "Heat recovery value out of range",                     //11
                                                            "Moisture recovery value out of range",
                                                            "Parameter not found in climate file",
                                                            "Error occured when reading from climate file",
                                                            "Climate error",
                                                            "File (plug in) not found",
                                                            "No dll entry point(s) found (plug in)",
                                                            "HVAC detailed calculation error",
                                                            "Object 3D, Material error",
                                                            "Error in 3D Object",                                   //20
                                                            "Error in optional climate",
                                                            "Different air flows in neighbouring window layers/fillings when shading opens",
                                                            "Error in 3D Object",
                                                            "Unrealistic high inner temperature occured (> 100°C)",
                                                            "Unrealistic low inner temperature occured (< 100°C)",
                                                            "Air balance negative (air exhaust is greater than supply",
                                                            "View factors are inconsistent",
                                                            "Error in WUFI 1D kernel",
                                                            ""
                                                        };


        /// <summary>
        /// Steps counted from the preliminary start, including steps carried over from a continued
        /// run; it is stored in CountStepsTotalCalc at the end.
        /// </summary>
        public static int CountStepsCalculated = 0;
        /// <summary>
        /// Steps computed in this run only; it is reset to zero at each start and is not restored
        /// when a run is continued.
        /// </summary>
        public static int CountStepsRealCalculated = 0;
        /// <summary>
        /// Steps that ended after the preliminary period and so fed results; a nonzero value is
        /// what End_CalcWUFIplus treats as a real calculation.
        /// </summary>
        public static int CountStepsEffectiveCalculated_ = 0;
        public static int ErrCode = 0;
        /// <summary>
        /// Month of the last result step; -1 forces the next result retrieval to open a new month.
        /// </summary>
        public static int lastActMonth = 0;
        /// <summary>
        /// Weekday from 1 for Monday to 7 for Sunday, because DayOfWeek.Sunday (0) is mapped to 7.
        /// </summary>
        public static int ActDayWeek = 0;
        /// <summary>
        /// Running index of the months whose results have been collected; it starts at -1 so the
        /// first month gets index 0, and it is saved in IndexMonthCalc when a run ends.
        /// </summary>
        public static int indexMonthCalc = 0;
        /// <summary>
        /// Iteration count of the last step, read as result kind 501; maxCountIterations and
        /// sDateMaxCountIterations keep its peak and when it occurred.
        /// </summary>
        public static int CountIterations;
        public static int maxCountIterations = 0;
        /// <summary>
        /// Cumulative convergence error count read as result kind 502 after each step; each rise
        /// stamps sDateLastConvergenceError with the current date string.
        /// </summary>
        public static int CountConvergenceErrors;
        public static String sActDateTime;
        public static String sDateLastConvergenceError;
        public static String sDateMaxCountIterations;
        /// <summary>
        /// Bytes per value in the scratch file; it matches the float written by writeToTmpFile and
        /// is used for every position computed when reading.
        /// </summary>
        public static int SizeFloat = 4;
        /// <summary>
        /// Worker thread created only when coThread is set; it runs Calculate_WUFIplus, which also
        /// ends the run on that thread.
        /// </summary>
        public static Thread CalcThread = null;
        public static Form_WUFICalcProgress FormWUFICalcProgress = null;
        #endregion


        #region VAR_AVI
        /// <summary>
        /// Error text of the last failed run; OK_dll clears it on every call, so it never holds an
        /// older message.
        /// </summary>
        public static string ErrtextLastCalc = "";
        #endregion


        #region TmpResultsFileReader/Writer
        /// <summary>
        /// One stream shared by reader and writer: only one of them is open at a time, and
        /// CloseTmpFileAndNull releases both before either is opened again.
        /// </summary>
        public static Stream TmpResultsFileStream = null;
        public static BinaryReader TmpResultsBReader = null;
        public static BinaryWriter TmpResultsBWriter = null;

        /// <summary>
        /// Highest byte offset at which a complete float starts; reads beyond it return 0 instead
        /// of reading past the end.
        /// </summary>
        public static long MaxPosInTmpResultsFileStream = -1;
        /// <summary>
        /// Identity number of the variant whose file is open for reading; -99 means none, so the
        /// next read reopens the file.
        /// </summary>
        public static int lastVariantIdNrRead = -99;
        /// <summary>
        /// True only while the open scratch file may be used: after a successful open for writing,
        /// or for reading when the variant has computed steps.
        /// </summary>
        private static bool FileResOK = false;

        /// <summary>
        /// Makes sure the results directory from the configuration exists; returns false and shows
        /// an error box when it is still missing after the attempt or creation threw.
        /// </summary>
        public static bool CheckCreateTmpDirectory()
        {
            bool OK = true;
            String sDir = SC_ProgData.CFG.DirProgDataRes.s;
            if (!Directory.Exists(sDir))
            {
                // Any exception from CreateDirectory is swallowed here and reported only through
                // OK and the message below.
                try { Directory.CreateDirectory(sDir); OK = Directory.Exists(sDir); }
                catch { OK = false; }
                if (!OK) MessageBox.Show(BranoRia.SC_D.tr("Can not create directory") + ": \n" + sDir, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return OK;
        }

        /// <summary>
        /// Deletes the variant's scratch file, named V plus NrFileTmpResults plus .tmp (V3.tmp for
        /// 3), and sets the number to -1; a number of zero or less means no file, and nothing
        /// happens.
        /// </summary>
        public static void DeleteTmpFile(d_Variant pV)
        {
            if (pV.NrFileTmpResults > 0)
            {
                String sFileTmp = Path.Combine(SC_ProgData.CFG.DirProgDataRes.s, "V" + pV.NrFileTmpResults.ToString() + ".tmp");
                if (File.Exists(sFileTmp)) File.Delete(sFileTmp);
                pV.NrFileTmpResults = -1;
            }
        }

        /// <summary>
        /// Closes the shared stream first so that no scratch file is held open while it is deleted,
        /// then removes the file of every variant in the list.
        /// </summary>
        public static void DeleteTmpFiles(bool coAllTmps)
        {
            CloseTmpFileAndNull();
            foreach (d_Variant pV in SC_ProgData.d.ListVariant)
            {
                DeleteTmpFile(pV);
            }
            // With coAllTmps, every file with extension .tmp in any letter case is also removed
            // from the directory, but only when SC_D.IsApplicationAlreadyRunning() reports false.
            if (coAllTmps)
            {
                if (!SC_D.IsApplicationAlreadyRunning())
                {
                    String sDir = SC_ProgData.CFG.DirProgDataRes.s;
                    if (Directory.Exists(sDir))
                    {
                        DirectoryInfo di = new DirectoryInfo(sDir);
                        foreach (var f in di.GetFiles()) { if (f.Extension.ToUpper() == ".TMP") f.Delete(); }
                    }
                }
            }
            // Cleared so that no read uses a stream that has just been deleted.
            FileResOK = false;
        }

        /// <summary>
        /// Passes the results of the step just computed to the variant graph and every component.
        /// With coNotInitialCond false it records the state at the start of the evaluation period
        /// and never opens a new month.
        /// </summary>
        public static void Retriveresults_from_dll(bool coNotInitialCond)
        {
            if (coNotInitialCond)
            {
                // A month opens on the first call after lastActMonth was set to -1, or when the
                // month changed and the time is past midnight. A step ending at 00:00 on the 1st
                // still belongs to the previous month: steps ending 31 Jan 23:00, 1 Feb 00:00 and
                // 1 Feb 01:00 open February only at 01:00.
                if ((lastActMonth < 0) || ((lastActMonth != Act_DateTime.Month) && (Act_DateTime.TimeOfDay.TotalHours > 0.0001)))
                {
                    VariantCalc.Graph.NewMonth_CalcWUFIplus();
                    foreach (d_Component c in VariantCalc.Building.ListComponent) { c.Results.NewMonth_CalcWUFIplus(); }
                    lastActMonth = Act_DateTime.Month;
                    indexMonthCalc++;
                }
            }
            // Comes after the month switch, so a step that opens a month is handed on only after
            // the graph and components have started that month.
            VariantCalc.Graph.After_CalcStep_WUFIplus(coNotInitialCond);
            foreach (d_Component c in VariantCalc.Building.ListComponent) { c.Results.After_CalcStep_WUFIplus(coNotInitialCond); }
        }

        /// <summary>
        /// Writes the value as a 4-byte float, matching SizeFloat, so readers can address values in
        /// 4-byte slots; any precision beyond float is lost. TmpResultsBWriter must be open, which
        /// setFileCalcTmp arranges.
        /// </summary>
        public static void writeToTmpFile(double d)
        {
            TmpResultsBWriter.Write((float)d);
        }

        /// <summary>
        /// Closes writer, reader and stream in that order and resets the reader marker and
        /// FileResOK, so the next getValueFromTmpFileResults call reopens the file for its variant.
        /// </summary>
        public static void CloseTmpFileAndNull()
        {
            if (TmpResultsBWriter != null)
            {
                TmpResultsBWriter.Close();
                TmpResultsBWriter = null;
            }
            if (TmpResultsBReader != null)
            {
                TmpResultsBReader.Close();
                TmpResultsBReader = null;
            }
            if (TmpResultsFileStream != null)
            {
                TmpResultsFileStream.Close();
                TmpResultsFileStream.Dispose();
                TmpResultsFileStream = null;
            }
            lastVariantIdNrRead = -99;
            FileResOK = false;
        }

        /// <summary>
        /// Opens pV's scratch file for writing results and returns whether that worked; the outcome
        /// is also kept in FileResOK for later reads.
        /// </summary>
        public static bool setFileCalcTmp(bool startCalculation, d_Variant pV)
        {
            bool OK = true;
            CloseTmpFileAndNull();
            String sDir = SC_ProgData.CFG.DirProgDataRes.s;
            String sFileTmp;
            // Continuing a run (value 2 while starting) keeps the existing file and appends to it,
            // so the new steps follow the stored ones in the same per-step layout.
            if (startCalculation && (pV.NewContinueCalculation.Val == 2))         ///new UseLastCalcForContinueCalculation
            {
                sFileTmp = Path.Combine(sDir, "V" + pV.NrFileTmpResults.ToString() + ".tmp");
                OK = File.Exists(sFileTmp);
                if (OK)
                {
                    TmpResultsFileStream = new FileStream(sFileTmp, FileMode.Append, System.IO.FileAccess.Write);
                    TmpResultsBWriter = new BinaryWriter(TmpResultsFileStream);
                    OK = ((TmpResultsFileStream != null) && (TmpResultsBWriter != null));
                }
                // On failure the stream field is cleared and an error box names the file; the
                // method then returns false.
                if (!OK)
                {
                    MessageBox.Show(BranoRia.SC_D.tr("Can not access tmp-file") + ":\n" + sFileTmp, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TmpResultsFileStream = null;
                }
            }
            else
            {
                // A fresh run discards the old file. DeleteTmpFile leaves the number at -1
                // whenever it was positive, so the search below runs unless the number was exactly
                // 0.
                DeleteTmpFile(pV);
                if (pV.NrFileTmpResults < 0)
                {
                    // Takes the lowest unused number from 1 upward; with V1.tmp and V2.tmp
                    // present, the variant gets V3.tmp.
                    pV.NrFileTmpResults = 1;
                    while (File.Exists(Path.Combine(sDir, "V" + pV.NrFileTmpResults.ToString() + ".tmp"))) pV.NrFileTmpResults++;
                }
                sFileTmp = Path.Combine(sDir, "V" + pV.NrFileTmpResults.ToString() + ".tmp");
                // FileMode.Create truncates a file of that name if one still exists, so writing
                // always starts at byte 0.
                TmpResultsFileStream = new FileStream(sFileTmp, FileMode.Create, System.IO.FileAccess.Write);
                OK = File.Exists(sFileTmp);
                if (OK)
                {
                    TmpResultsBWriter = new BinaryWriter(TmpResultsFileStream);
                }
                else
                {
                    MessageBox.Show(BranoRia.SC_D.tr("Can not create tmp-file") + ":\n" + sFileTmp, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TmpResultsFileStream = null;
                }

            }
            FileResOK = OK;
            // The reader marker goes back to -99 after any switch to writing, so a later read
            // reopens the file instead of using the writer's stream.
            lastVariantIdNrRead = -99;
            return OK;
        }

        /// <summary>
        /// Opens pV's scratch file read-only for getValueFromTmpFileResults and records pV as the
        /// variant now open; when no file exists, the step counters are reset.
        /// </summary>
        public static void setReaderTmpFileResults(d_Variant pV, bool coSetCountSteps)
        {
            // While a calculation runs, the shared stream belongs to the writer, so this returns
            // without closing or replacing it.
            if (SC_ProgData.isWUFIplusCalculating) return;
            CloseTmpFileAndNull();
            lastVariantIdNrRead = pV.IdentNr.Val;
            MaxPosInTmpResultsFileStream = -1;
            if (pV.NrFileTmpResults > 0)
            {
                String sFileTmp = Path.Combine(SC_ProgData.CFG.DirProgDataRes.s, "V" + pV.NrFileTmpResults.ToString() + ".tmp");
                if (File.Exists(sFileTmp))
                {
                    TmpResultsFileStream = new FileStream(sFileTmp, FileMode.Open, System.IO.FileAccess.Read);
                    TmpResultsBReader = new BinaryReader(TmpResultsFileStream);
                    // With coSetCountSteps, CountStepsCalculated takes the step count stored in
                    // the variant's graph, so the result views match the file.
                    if (coSetCountSteps) CountStepsCalculated = pV.Graph.CountStepsCalc.Val;
                    // Last offset at which a full float still starts: a 40-byte file gives 36.
                    MaxPosInTmpResultsFileStream = TmpResultsFileStream.Length - SizeFloat;
                    // Reads are allowed only when the graph records at least one computed step,
                    // even if the file has content.
                    FileResOK = pV.Graph.CountStepsCalc.Val > 0;
                }
                else
                {
                    // A number that points to no file is cleared to -1, so the next calculation
                    // picks a fresh one, and all step counts drop to zero.
                    CountStepsCalculated = 0;
                    CountStepsEffectiveCalculated_ = 0;
                    pV.Graph.CountStepsCalc.Val = 0;
                    pV.NrFileTmpResults = -1;
                }
            }
            else
            {
                CountStepsCalculated = 0;
                CountStepsEffectiveCalculated_ = 0;
                pV.Graph.CountStepsCalc.Val = 0;
            }

        }

        /// <summary>
        /// Returns the stored value of curve dc at step indexVal times multplicate, or 0 when dc is
        /// null, the curve has no slot (index -1), the file cannot be read, or the position lies
        /// past the end.
        /// </summary>
        public static double getValueFromTmpFileResults(int indexVal, d_Curve dc, double multplicate)
        {
            float f = 0;
            if (dc == null) return 0;
            if (dc.indexTmpFileResults.Val > -1)
            {
                // Reopens the file when the curve belongs to a variant other than the one open;
                // the open call also sets CountStepsCalculated.
                if (lastVariantIdNrRead != dc.graph.pVar.IdentNr.Val) setReaderTmpFileResults(dc.graph.pVar, true);
                if (FileResOK && (TmpResultsBReader != null))
                {
                    // Each step is one row of CountCurvesTmpFileResult floats. With 10 curves,
                    // step 3 and curve slot 2, the value starts at (2 + 30) * 4 = byte 128. The
                    // long cast keeps large step counts from overflowing int.
                    long pos1 = (long)indexVal * dc.graph.pVar.CountCurvesTmpFileResult.Val;
                    long pos2 = (dc.indexTmpFileResults.Val + pos1) * SizeFloat;
                    // An offset past MaxPosInTmpResultsFileStream leaves f at 0, so asking for a
                    // step not yet written returns zero.
                    if (pos2 <= MaxPosInTmpResultsFileStream)
                    {
                        TmpResultsFileStream.Seek(pos2, SeekOrigin.Begin);
                        f = TmpResultsBReader.ReadSingle();
                    }
                }
            }
            return f * multplicate;
        }
        #endregion


        #region DateTIme
        /// <param name="dt">Date</param>
        /// <returns>WJD</returns>
        public static double DateTime_WJD(DateTime dt)
        {
            // Passes the day, month, year and fractional hour to the native converter with the
            // leap flag off.
            return (DatumtoWJD(dt.Day, dt.Month, dt.Year, dt.TimeOfDay.TotalHours, SC_D.BoolInt(false)));
        }
        /// <param name="WJD">WJD</param>
        /// <param name="correct">Korrektion der Rundungsfehler</param>
        public static DateTime WJD_DateTime(double WJD, bool correct)
        {
            // Splits the native fractional hour into hour, minute, second and millisecond by
            // truncation; with correct set, rounding leftovers are carried upward so a value just
            // under a full hour becomes that hour.
            int Tag, Monat, Jahr, mins, s, ms, hour;
            // February is fixed at 28 days, so with correct set any day past 28 February, a 29th
            // included, moves to 1 March.
            int[] monthdays = new int[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 }; //Monate: 1 Jan 2 Feb 3 mar usw
            double Stunde, hours_, seconds_;

            WJDtoDatum(WJD, SC_D.BoolInt(false), out Tag, out Monat, out Jahr, out Stunde);
            hour = (int)Math.Truncate(Stunde);
            hours_ = (Stunde - hour) * 60;
            mins = (int)Math.Truncate(hours_);
            seconds_ = (hours_ - mins) * 60;
            s = (int)Math.Truncate(seconds_);
            ms = (int)((seconds_ - s) * 1000);
            // Worked example: an hour value of 13.9999 gives 13 h, 59 min, 59 s and about 640 ms.
            // Since 640 is over 500, the carries run 60 s, then 60 min, then 14:00:00.000. Each
            // carry also checks the day, month and year limits.
            if (correct)
            {
                if (ms > 500)
                {
                    ms = 0;
                    s++;
                }
                if (s >= 60)
                {
                    s = 0;
                    mins++;
                }
                if (mins >= 60)
                {
                    mins = 0;
                    hour++;
                }
                if(hour >= 24)
                {
                    hour = 0;
                    Tag++;
                }
                if (Tag > monthdays[Monat - 1])
                {
                    Tag = 1;
                    Monat++;
                }
                if(Monat > 12)
                {
                    Monat = 1;
                    Jahr++;
                }
            }
            // Without correct, the truncated parts are used as they stand, so the example above
            // becomes 13:59:59.640.
            return new DateTime(Jahr, Monat, Tag, hour, mins, s, ms);
        }


        /// <summary>
        /// Short date in the current culture, then the hour of the day with at least two integer
        /// digits and up to two decimals: 6.5 h gives 06.5 and 13.25 h gives 13.25.
        /// </summary>
        public static String DateTime_String(DateTime dt)
        {
            return dt.ToString("d") + " : " + dt.TimeOfDay.TotalHours.ToString("0#.##");
        }

        public static String WJD_String(double WJD)
        {
            DateTime dt;
            dt = WJD_DateTime(WJD, true);
            return DateTime_String(dt);
        }

        /// <summary>
        /// Weekday from 1 to 7 for a count of hours after a start weekday. Example: 50 h from day 3
        /// gives floor(50/24) = 2, (2 + 3 + 7) % 7 = 5. 96 h from day 3 gives 14 % 7 = 0, which is
        /// mapped to 7.
        /// </summary>
        public static int DayOfWeek(double sumHoursGlob, int StartDayWeek)
        {
            int d = (int)((Math.Floor(sumHoursGlob / 24) + StartDayWeek + 7) % 7);
            if (d == 0) d = 7;
            return d;
        }

        /// <summary>
        /// Returns true and sets ertext for 29 February of any year; dates are handled without leap
        /// days, and the stepping loop also skips that date.
        /// </summary>
        public static bool is29February(DateTime dt, ref String ertext)
        {
            bool checkOK = false;
            if (dt.Month == 2 && dt.Day == 29)
            {
                checkOK = true;
                ertext = BranoRia.SC_D.tr("Leap year is not allowed");
            }
            return checkOK;
        }
        #endregion


        #region WUFI_DLL

        /// <summary>
        /// With coComponent, reads dynamic table 0 of a component; otherwise reads the grid of a
        /// construction. Either way the values are copied out of the native buffer at once, and
        /// Grid_Vals stays null when the count is zero or negative.
        /// </summary>
        unsafe public static void GetGrid_dll(bool coComponent, int index_dll, out double[] Grid_Vals)
        {
            Grid_Vals = null;
            int len_tabc = 0;
            void* p;
            if (coComponent) p = getComponent_DynTable_dll(idVar, 0, index_dll, out len_tabc);
            else p = getConstruction_Grid_dll(idVar, index_dll, out len_tabc);
            if (len_tabc > 0)
            {
                Grid_Vals = new double[len_tabc];
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)p, Grid_Vals, 0, len_tabc);
            }
        }

        /// <summary>
        /// Short form for results that need no second index: uses the current idVar and index1 = 0.
        /// </summary>
        public static double getResult_dll(int KindResult_, int index_o)
        {
            return getResult_dll(idVar, KindResult_, index_o, 0);
        }


        /// <summary>
        /// Get Error Message if no OK
        /// </summary>
        /// <param type="out int" name="typeObject_">1: Variant, 2: Zone, 3: Component(Storey), 4: Climate, 6: object_3D; 5: ClimateOptional</param>
        /// <param type="out int" name="Id_Nr_">0 or Id_nr of typeObject_, for type: 2:Zone, 3: Component(Storey), 5: Id nr optional climate</param>
        /// <param type="out int" name="Id_Nr_2">0 or Id_nr of typeObject_, for type: 3: Component(SubStorey), 6: object_3D</param>
        /// <returns>Error Text</returns>
        public static String LastErrorFrom_dll(out int typeObject_, out int Id_Nr_, out int Id_Nr_2, out int nrResult)
        {
            // The native call returns a 1-based error number, so error 1 is dllErTex[0]; the text
            // is translated before it is returned, and the out values are passed straight through.
            int i = getLastErrorText_dll_(idVar, out typeObject_, out Id_Nr_, out Id_Nr_2, out nrResult);
            return BranoRia.SC_D.tr(dllErTex[i - 1]);
        }

        /// <summary>
        /// Reads the native status for idVar. When GetMessage is set and the status is bad, builds
        /// ErrtextLastCalc naming the failing object, date and step, and shows it in a message box
        /// or in the batch box. The return value is the status alone, whatever GetMessage is.
        /// </summary>
        public static bool OK_dll(bool GetMessage)
        {
            ErrtextLastCalc = "";
            bool OK = SC_D.IntBool(coOK_dll(idVar));
            if (GetMessage)
            {
                if (!OK)
                {
                    int typ, nr, nr2, nrResult;
                    String ert = LastErrorFrom_dll(out typ, out nr, out nr2, out nrResult) + ".";
                    String zErr = "";
                    // typ follows the codes in LastErrorFrom_dll's doc comment: zones, components
                    // and optional climates are looked up by identity number, the climate gets a
                    // fixed label, and the variant or unknown codes add no object name.
                    switch (typ)
                    {
                        case 1:
                            break;
                        case 2:
                            d_Zone zonErr = (d_Zone)VariantCalc.Building.ListZones.getObjectWithNr(nr);
                            if (zonErr != null) zErr = zonErr.ToString() + ",\n";
                            break;
                        case 3:
                            d_Component cErr = (d_Component)VariantCalc.Building.ListComponent.getObjectWithNr(nr);
                            if (cErr != null)
                            {
                                zErr = cErr.ToString() + ",\n";
                                if (cErr.dZ != null) zErr = zErr + cErr.dZ.ToString() + ",\n";
                            }
                            break;
                        case 4:
                            zErr = "Climate,\n";
                            break;
                        case 5:
                            d_Climate_Optional cErr2 = (d_Climate_Optional)VariantCalc.Climate.ListClimateOptional.getObjectWithNr(nr);
                            if (cErr2 != null) zErr = "Climate optional: " + cErr2.ToString();
                            break;
                        case 6:
                            d_3Dobject o3DErr = null;
                            // 3D objects are matched by their index_dll, not by an identity
                            // number; if several share it, the last in the list wins.
                            foreach (d_3Dobject o3D in VariantCalc.Building.Objects3D.List3Dobject)
                            {
                                if (o3D.index_dll == nr) o3DErr = o3D;
                            }
                            if (o3DErr != null) zErr = o3DErr.ToString() + ",\n";
                            break;
                        default:
                            break;
                    }
                    // Date and step are added only when sActDateTime is not empty;
                    // Start_and_Calculate_WUFIplus sets it before the native calculation begins.
                    if (sActDateTime != "")
                    {
                        // Interactive runs get a multi-line text for the message box; batch runs
                        // get the same parts on one line for the batch list.
                        if (SC_ProgData.coNotBatchMode)
                        {
                            ErrtextLastCalc = BranoRia.SC_D.tr("Calculation cancelled because") + ":\n\n" + zErr + ert;
                            ErrtextLastCalc = ErrtextLastCalc + "\n\n" + BranoRia.SC_D.tr("Date/Time") + ": " + sActDateTime + "\n"
                                                + BranoRia.SC_D.tr("Step") + ": " + CountStepsCalculated.ToString() + ". ";
                        }
                        else
                        {
                            ErrtextLastCalc = BranoRia.SC_D.tr("Calculation cancelled because") + ": " + zErr + " " + ert;
                            ErrtextLastCalc = ErrtextLastCalc + " " + BranoRia.SC_D.tr("Date/Time") + ": " + sActDateTime + ", "
                                                + BranoRia.SC_D.tr("Step") + ": " + CountStepsCalculated.ToString() + ". ";
                        }
                    }
                    // Result code -7 adds a note on zones that have fewer than two air flow paths;
                    // it is appended even when the text above stayed empty.
                    if (nrResult == -7) ErrtextLastCalc += "\n\nThere are zones with less than 2 air flow paths. Air flow can't be calculated.";
                    if (SC_ProgData.coBatchMode) // Add to Batchbox
                    {
                        SC_ProgData.FormMainWindow.fbm.setText(ErrtextLastCalc);
                    }
                    else
                    {
                        if (ert != "") MessageBox.Show(ErrtextLastCalc, BranoRia.SC_D.tr("Error") + " ...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            return OK;
        }
        #endregion


        #region New Send Commands
        public static void SetDataIfCoded_dll(int what, int index1, int index2, int index3, object o)
        {
        }
        #endregion

        #region Periods
        /// <summary>
        /// Sends the schedule for one target to the native side in one of three ways chosen by
        /// dfp.Selection: 2 takes a file column, 1 lets the period list send itself, 3 names an
        /// optional climate. Any other selection sends nothing.
        /// </summary>
        public static void SetPeriods_dll(int target, int index_dll, int index_o1, int indexPeriods, List_Period lp, d_File_Data dfp, double Multiplication_1_h, int nrAdd, params Int_N[] DefUnit)
        {
            if (dfp.Selection.Val == 2) //day of File
            {
                int nrF;
                double mult = 1;
                // With an allowed and valid default value, no file is named (nrF = -1) and the
                // multiplier comes from DefUnit[0], which must then be present; otherwise the
                // multiplier follows the column's unit and any user-defined extra factor.
                if (dfp.FileFileColumn.DefaultValue_Allowed && dfp.FileFileColumn.DefaultValue.isOK())
                {
                    nrF = -1;
                    mult = SC_ProgData.MultiplicationData_Unit_1_h(true, DefUnit[0], Multiplication_1_h);
                }
                else
                {
                    nrF = dfp.FileFileColumn.IdentNrFile.Val;
                    mult = SC_ProgData.MultiplicationData_Unit_1_h(false, dfp.FileFileColumn.dfc.Unit, Multiplication_1_h);
                    if (dfp.FileFileColumn.MultiplicationAdditionalUserDef()) mult *= dfp.FileFileColumn.Multiplication_Additional.Val;
                    else {; }
                }
                // Declares zero explicit time periods and no optional climate (-1) before the file
                // reference is passed.
                setPeriod_dll(idVar, target, index_dll, index_o1, indexPeriods, 0, -1, nrAdd);          //index_o1 separates zone and component (heating/cooling transfer)
                // The hour-value call carries the file number, the column identity and the
                // multiplier in the indexTimePeriod, indexHourValue and hour positions, with val
                // 0.
                setPeriodHourValue_dll(idVar, target, index_dll, index_o1, indexPeriods, nrF, dfp.FileFileColumn.IdentNrFileColumn.Val, mult, 0);
            }
            else if (dfp.Selection.Val == 1) lp.sendDataToDLL_(target, index_dll, index_o1, indexPeriods, nrAdd, Multiplication_1_h, DefUnit);
            else if (dfp.Selection.Val == 3) setPeriod_dll(idVar, target, index_dll, index_o1, indexPeriods, 0, dfp.IdNr_OptionalClimte.Val, nrAdd);
        }
        #endregion

        #region Calculation WUFIplus
        /// <summary>
        /// Only switches the mouse cursor between wait and default; coEndCalc does not change what
        /// happens.
        /// </summary>
        public static void ShowHide_InfoWaitingCalcEnd(bool coShow, bool coEndCalc)
        {
            if (coShow)
            {
                Cursor.Current = Cursors.WaitCursor;
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwrites Begin and End of the first period in each list given; every list passed must
        /// hold at least one period, since index 0 is read without a check.
        /// </summary>
        public static void ActualizeStartEndDateTime_(DateTime start, DateTime end, params List_Period[] llpp)
        {
            d_Period p;
            foreach (List_Period lpp in llpp)
            {
                p = (d_Period)lpp[0];
                p.Begin.Val = start;
                p.End.Val = end;
            }
        }
        /// <summary>
        /// With sendAll, every 3D material is sent using its list position as native index;
        /// otherwise only materials with CountUsed above zero are sent, each with its own
        /// index_dll.
        /// </summary>
        public static void sendMaterials3DToDLL(bool sendAll)
        {
            d_3Dmaterial zm;
            int indexDLL;
            for (int i = 0; i < SC_ProgData.d.List3Dmaterial.Count; i++)
            {
                zm = (d_3Dmaterial)SC_ProgData.d.List3Dmaterial[i];
                if (zm.CountUsed > 0 | sendAll)
                {
                    if (sendAll) indexDLL = i;
                    else indexDLL = zm.index_dll;
                    zm.Material.sendDataToDLL(d_Element.Layer_3D_Kind.Material_3D_Cubic, zm.IdentNr.Val, indexDLL, 0);
                }
            }
        }
        #endregion

        /// <summary>
        /// Checks the variant, then, outside the DIN4108_2 scope and only when SC_ProgData.OKcalc
        /// holds, finds the smallest positive time step over all data files; the maximum
        /// calculation step is set last in every case.
        /// </summary>
        public static void CheckData_WUFIplus()
        {
            VariantCalc.CheckData_WUFIplus();
            if (!SC_ProgData.Scope_DIN4108_2())
            {
                if (SC_ProgData.OKcalc)
                {
                    minTimeStepFiles_sec = double.MaxValue;
                    double d;
                    foreach (d_File f in SC_ProgData.d.FilesData.ListFiles)
                    {
                        f.CheckData_WUFIplus(SC_ProgData.d.FilesData, out d);
                        // Files that report zero or less are ignored: with steps of 3600, 0 and
                        // 600 s, the result is 600.
                        if ((d > 0) && (d < minTimeStepFiles_sec)) minTimeStepFiles_sec = d;
                    }
                }
            }
            VariantCalc.Set_MaxTimeStepCalculation();
        }

        /// <summary>
        /// Prepares and starts a run for VariantCalc: it resets counters, works out the start date
        /// and total hours, gets a native handle, may run preprocessing, starts the native
        /// calculation, restores state for a continued run and finally runs or launches
        /// Calculate_WUFIplus. Every path that stops early goes through End_CalcWUFIplus.
        /// </summary>
        public static void Start_and_Calculate_WUFIplus()
        {
            // Batch runs never refresh result views per step; interactive runs instead block
            // system sleep and trigger the recovery save first.
            if (SC_ProgData.coBatchMode) coShowResults = false;
            else
            {
                BranoRia.SC_D.PreventFromSleeping();
                SC_ProgData.FormMainWindow.timerSaveRecovery_Tick(null, null);
            }
            foreach (d_Component c in VariantCalc.Building.ListComponent) c.setParametersBeforeWUFIplusCalculation();
            // Installs CanSelectObject so that the 3D view limits selection while the calculation
            // runs.
            if (SC_ProgData.coNotBatchMode) SC_ProgData.formOGL.OGL.CanSelectObject = CanSelectObject;

            CountStepsRealCalculated = 0;
            coNotThread = !coThread;
            coContinue = true;
            coInnerLoopDo = true;
            TimeStep_h = VariantCalc.TimeStepResults_h;
            CalcHoursAct = 0;
            CountStepsCalculated = 0;
            CountStepsEffectiveCalculated_ = 0;

            // The DIN4108_2 scope always starts on its fixed date, on weekday 1, and runs 365 * 24
            // = 8760 hours; the continue setting is not used there.
            if (SC_ProgData.Scope_DIN4108_2())
            {
                Act_DateTime = SC_ProgData.StartCalc_DIN4108_2;
                ActDayWeek = 1;
                CalcHoursTotal = 365 * 24;
            }
            else
            {
                // A continued run resumes from the stored step counts: 1000 steps of 0.5 h resume
                // at 500 h.
                if (VariantCalc.NewContinueCalculation.Val == 2)            ////new UseLastCalcForContinueCalculation
                {
                    CountStepsCalculated = VariantCalc.CountStepsTotalCalc.Val;
                    CountStepsEffectiveCalculated_ = VariantCalc.CountStepsEffectivCalc.Val;
                    CalcHoursAct = CountStepsCalculated * TimeStep_h;
                }
                // Current date is the preliminary start plus the hours already done; Sunday (0) is
                // mapped to 7 as for ActDayWeek.
                Act_DateTime = VariantCalc.DT_CalcStartPreliminaryCalc.AddHours(CalcHoursAct);
                ActDayWeek = (int)Act_DateTime.DayOfWeek;
                if (ActDayWeek == 0) ActDayWeek = 7;
                // Both values count days, so multiplying their difference by 24 gives hours in the
                // same unit as CalcHoursAct.
                CalcHoursTotal = (VariantCalc.CalcEnd_WJD - VariantCalc.CalcStartPreliminary_WJD) * 24;
            }
            sActDateTime = DateTime_String(Act_DateTime);
            CountConvergenceErrors = 0;
            CountIterations = 0;
            maxCountIterations = 0;
            sDateLastConvergenceError = "---";
            sDateMaxCountIterations = "---";
            // Starts above zero for a continued run: 500 of 8760 hours shows about 5.7 percent.
            ProgressPercent = CalcHoursAct * 100.0 / CalcHoursTotal;
            SC_ProgData.FormMainWindow.setProgress(ProgressPercent);


            // A new handle is taken for every run; all calls below, and End_CalcWUFIplus, use it
            // through idVar.
            idVar = startWUFI_dll();
            if (VariantCalc.startWUFIplusCalc())
            {
                #region PreProcess
                // Preprocessing runs in a modal dialog; this method continues only after the
                // dialog closes, and coPreProcessAborted tells how it ended.
                if (VariantCalc.coPreprocessViewFactors || VariantCalc.coPreprocessShading)
                {
                    Form_WUFICalcProgress f = new Form_WUFICalcProgress(enumForm_WUFICalcProgress.WufiPreprocess);
                    f.ShowDialog();
                    if (coPreProcessAborted)
                    {
                        VariantCalc.ToggleResults(1);
                    }
                    else
                    {
                        // The preprocessing results are copied into the components only for runs
                        // that are not continuations, which keep their stored state.
                        if (VariantCalc.NewContinueCalculation.Val != 2)        ////new UseLastCalcForContinueCalculation
                        {
                            foreach (d_Component dc in VariantCalc.Building.ListComponent) dc.Results.Copy_ActToLastCalc_PartOrientation();
                            foreach (d_Component dc in VariantCalc.Building.ListComponent) dc.Results.getResultsPreprocess();
                            if (VariantCalc.coPreprocessShading) VariantCalc.ControlSumShading.s = VariantCalc.sControlSumShading;
                            if (VariantCalc.coPreprocessViewFactors) VariantCalc.ControlSumViewFactors.s = VariantCalc.sControlSumViewFactors;
                        }
                    }
                }
                #endregion

                // Checked again after preprocessing; when false, the run ends without calculation
                // and without an error message.
                if (coContinue)
                {
                    if (SC_D.IntBool(co_startCalc_dll(idVar, CalcHoursAct)))
                    {
                        #region set Results / not OK condition
                        SC_ProgData.Linked_TreeView.set_NrConsecutive(VariantCalc.TN);
                        SC_ProgData.isWUFIplusCalculating = true;
                        SC_ProgData.setTreeView(true);
                        SC_ProgData.FormMainWindow.WUFIplusCalculationStartedEnded();
                        // From here the variant is marked as calculating and its old results as
                        // not OK, so views do not show stale values while steps arrive.
                        SC_ProgData.SetAllResultsNotOK_(VariantCalc);
                        foreach (d_Component dc in VariantCalc.Building.ListComponent)
                        {
                            dc.Results.isRelevantCalcWUFIplus.Val = dc.coRelevantCalcWUFIplus;
                            dc.Results.AirFlowRelevant.Val = dc.coAirFlowRelevant;
                            dc.Results.ShadingFromAllComponents.Val = dc.CalculateShadow();
                            dc.Results.ResDouble.List.Clear();

                            // Components that take part in the calculation or the air flow get
                            // result storage; the others only record whether they are opaque.
                            if (dc.coRelevantCalcWUFIplus || dc.coAirFlowRelevant)
                            {
                                dc.Results.Start_Calculate_WUFIplus();
                            }
                            else dc.Results.isOpaque.Val = dc.is_Opaque();

                            // Polygons of components outside the calculation get drawKind 1, which
                            // End_CalcWUFIplus undoes through SetDrawKindOfPolygons.
                            if (!dc.coRelevantCalcWUFIplus)
                            {
                                foreach (d_ObjectNr op in dc.ListPolygonNr)
                                {
                                    op.Polygon.drawKind = 1;
                                }
                            }
                        }
                        VariantCalc.set_indexTmpFileResults_Curves();
                        // Both are -1 so that the first retrieval with coNotInitialCond opens
                        // month 0; a continued run overrides them below.
                        lastActMonth = -1;
                        indexMonthCalc = -1;
                        #endregion

                        if (!SC_ProgData.Scope_DIN4108_2())
                        {
                            ////new UseLastCalcForContinueCalculation
                            if (VariantCalc.NewContinueCalculation.Val > 1)
                            {
                                if (VariantCalc.LastCalculationNotComatibleWithActualData())
                                {
                                    String cc = BranoRia.SC_D.tr("Actual data is not consistent with results of last calculation");
                                    String ch = BranoRia.SC_D.tr("Continuation of last calculation can not be applied") + " (" + BranoRia.SC_D.tr("see Case") + "/" + BranoRia.SC_D.tr("General") + ").";
                                    if (SC_ProgData.coBatchMode)
                                    {
                                        SC_ProgData.FormMainWindow.fbm.setError(3, cc + ",");
                                        SC_ProgData.FormMainWindow.fbm.setError(3, ch);
                                    }
                                    else MessageBox.Show(cc + ".\n\n" + ch, BranoRia.SC_D.tr("Error") + " ...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // The run is ended before results are toggled back, so the
                                    // scratch file is closed and the native handle released first.
                                    End_CalcWUFIplus(false, true);
                                    if (VariantCalc.NewContinueCalculation.Val == 2)
                                    {
                                        VariantCalc.ToggleResults(1);
                                        CountStepsCalculated = VariantCalc.Graph.CountStepsCalc.Val;
                                    }
                                    else VariantCalc.ToggleResults(2);
                                    return;
                                }
                                    // A continued run restores the month state, so month
                                    // bookkeeping carries on at the saved index.
                                    if (VariantCalc.NewContinueCalculation.Val == 2)
                                {
                                    VariantCalc.ToggleResults(1);
                                    lastActMonth = Act_DateTime.Month;
                                    indexMonthCalc = VariantCalc.IndexMonthCalc.Val;
                                }
                                // For every part orientation of a relevant component, the last
                                // profiles are sent as initial conditions: what 1 for temperature,
                                // 2 for relative humidity, 3 for water content.
                                foreach (d_Component dc in VariantCalc.Building.ListComponent)
                                {
                                    if (dc.coRelevantCalcWUFIplus)
                                    {

                                        d_PartOrientationAct paAct;
                                        d_PartOrientationLastCalc paLastCalc;
                                        for (int p = 0; p < dc.Results_PrevCalc.ListPartOrientationAct.Count; p++)
                                        {
                                            paAct = (d_PartOrientationAct)dc.Results.ListPartOrientationAct[p];
                                            paLastCalc = (d_PartOrientationLastCalc)dc.Results_PrevCalc.ListPartOrientationLastCalc[p];
                                            setInitialConditionsComponentLastCalc_dll(idVar, paAct.index_dll.Val, 1, paLastCalc.LastProfile_T.CountVal(), paLastCalc.LastProfile_T.ToDoubleArray());
                                            setInitialConditionsComponentLastCalc_dll(idVar, paAct.index_dll.Val, 2, paLastCalc.LastProfile_T.CountVal(), paLastCalc.LastProfile_RH.ToDoubleArray());
                                            setInitialConditionsComponentLastCalc_dll(idVar, paAct.index_dll.Val, 3, paLastCalc.LastProfile_T.CountVal(), paLastCalc.LastProfile_WC.ToDoubleArray());
                                        }
                                    }
                                }
                                foreach (d_3Dobject o3D in VariantCalc.Building.Objects3D.List3Dobject)
                                {
                                    if (o3D.O3DBasic.isRelevantCalc)
                                    {
                                        o3D.Results.sendInitialConditionsTo_dll(o3D.index_dll);
                                    }
                                }
                            }
                        }
                        if (VariantCalc.NewContinueCalculation.Val != 2)        ////new UseLastCalcForContinueCalculation
                        {
                            foreach (d_Component dc in VariantCalc.Building.ListComponent) dc.Results.Copy_ActToLastCalc_PartOrientation();		///To get back to the same results if no Calculation is done after start
                        }
                        // Example with 1 h steps over 8760 h: the limit is 8759.8, so the pass at
                        // 8759 runs and the one reaching 8760 is the last.
                        CalcHoursMaxProof = CalcHoursTotal - 0.2 * TimeStep_h;
                        // Example with a 30-day preliminary period and 1 h steps: 720 + 0.2 =
                        // 720.2, so only steps ending at 721 h or later count as effective.
                        CalcHoursStartRetrieveResultsProof = (VariantCalc.CalcStart_WJD - VariantCalc.CalcStartPreliminary_WJD) * 24 + 0.2 * TimeStep_h;
                        // With the numbers above this gives 719.2; the pass that starts at 720 h
                        // falls between the two limits and records the initial conditions.
                        CalcHoursStartRetrieveResultsProof_m1 = CalcHoursStartRetrieveResultsProof - TimeStep_h;

                        // The thread is created before data-change tracking is switched off and
                        // started only after, so that setup is done before the first step.
                        if (coThread) CalcThread = new Thread(Calculate_WUFIplus);
                        SC_ProgData.ActForm_DoDefault(RS_Forms.Num_BaseDialogDefault.listhaschanged);
                        SC_ProgData.IgnoreDataChanged();
                        // Large start value so the first step's native minimum always replaces it.
                        minCalcTimeStep_sec = 999999999;
                        if (coThread) CalcThread.Start();
                        else Calculate_WUFIplus();
                    }
                    else
                    {
                        // co_startCalc_dll failed: the run ends with hasCalculated set, and OK_dll
                        // then reports the native error.
                        End_CalcWUFIplus(true, true);
                    }
                }
                else End_CalcWUFIplus(false, false);
            }
            else End_CalcWUFIplus(false, true);
        }

        /// <summary>
        /// Steps the native calculation until CalcHoursMaxProof is reached or a step fails,
        /// collecting results and statistics after each step, then always calls End_CalcWUFIplus.
        /// It runs on CalcThread or on the UI thread, depending on coThread.
        /// </summary>
        public static void Calculate_WUFIplus()
        {
            if (SC_ProgData.coNotBatchMode)
            {
                // Interactive runs clear earlier AVI exports, lock the view's local menu and start
                // recording; End_CalcWUFIplus ends each export.
                listExportAviCalc.Clear();
                SC_ProgData.formOGL.OGL.CanActivateLocalMenue = false;
                SC_ProgData.formOGL.Refresh();
                SC_ProgData.formOGL.startExportAVI();
            }
            while (CalcHoursAct < CalcHoursMaxProof && coContinue)
            {
                // Without a worker thread, DoEvents keeps the window responsive and lets flags
                // such as coContinue be changed between steps.
                if (coNotThread) Application.DoEvents();
                if (coInnerLoopDo)//haupt loop WUFI calc.
                {
                    #region Retrieve dtat for next Step
                    // Before the counters move on, the pass whose start lies within one step below
                    // the evaluation start records the initial conditions; with no preliminary
                    // period that is the very first pass, at 0 h.
                    if (CalcHoursAct < CalcHoursStartRetrieveResultsProof)
                    {
                        if (CalcHoursAct > CalcHoursStartRetrieveResultsProof_m1)
                        {
                            Retriveresults_from_dll(false);
                        }
                    }
                    CountStepsRealCalculated++;
                    CountStepsCalculated++;
                    CalcHoursAct += TimeStep_h;
                    Act_DateTime = Act_DateTime.AddHours(TimeStep_h);
                    // Any step landing on 29 February is pushed one day on, so the simulated
                    // calendar has no leap days; the hour count itself is unchanged.
                    if(Act_DateTime.Month == 2 && Act_DateTime.Day == 29) Act_DateTime = Act_DateTime.AddDays(1); //set to day after every time set to feb.29
                    ActDayWeek = (int)Act_DateTime.DayOfWeek;
                    if (ActDayWeek == 0) ActDayWeek = 7;
                    sActDateTime = DateTime_String(Act_DateTime);

                    ProgressPercent = CalcHoursAct * 100.0 / CalcHoursTotal;
                    #endregion

                    // Only a successful step updates progress and statistics; a failure clears
                    // both loop flags, so the loop ends and End_CalcWUFIplus reads the error.
                    if (SC_D.IntBool(co_CalcStep_dll(idVar)))
                    {
                        #region Show Results
                        SC_ProgData.FormMainWindow.setProgress(ProgressPercent);
                        // Steps ending after the preliminary period count as effective and have
                        // their results collected as regular (non-initial) steps.
                        if (CalcHoursAct > CalcHoursStartRetrieveResultsProof)
                        {
                            CountStepsEffectiveCalculated_++;
                            Retriveresults_from_dll(true);
                        }
                        // Result kinds 501 and 504, read with index 0, give the iteration count
                        // and the smallest native time step of the step just computed.
                        CountIterations = (int)getResult_dll(501, 0);
                        minActCalcTimeStep_sec = getResult_dll(504, 0);
                        if (minActCalcTimeStep_sec < minCalcTimeStep_sec) minCalcTimeStep_sec = minActCalcTimeStep_sec;
                        if (maxCountIterations < CountIterations)
                        {
                            maxCountIterations = CountIterations;
                            sDateMaxCountIterations = sActDateTime;
                        }
                        // Kind 502 returns a running total, so a rise over the previous value
                        // means this step added convergence errors.
                        int old_CountIterationErrors = CountConvergenceErrors;
                        CountConvergenceErrors = (int)getResult_dll(502, 0);
                        if (CountConvergenceErrors > old_CountIterationErrors)
                        {
                            sDateLastConvergenceError = sActDateTime;
                        }
                        // With coShowResults the open form refreshes after each step, and the 3D
                        // view also updates when dynamic shading (value 2) is selected; batch runs
                        // refresh the form even with the flag off.
                        if (coShowResults)            //if shows results = true than show results, attention setting result in TreeView is (may be) extremly time cosuming:
                        {
                            SC_ProgData.ActForm_DoDefault(RS_Forms.Num_BaseDialogDefault.UpdateResults);
                            if (VariantCalc.Building.BuildingNumerics.ShadingDirect.Val == 2)      //Dynamic Shading
                            {
                                SC_ProgData.formOGL.afterTimeStepCalculated();
                            }

                        }
                        else if (SC_ProgData.coBatchMode) SC_ProgData.ActForm_DoDefault(RS_Forms.Num_BaseDialogDefault.UpdateResults);
                        #endregion
                    }
                    else
                    {
                        coInnerLoopDo = false;
                        coContinue = false;
                    }
                }
            }

            // After a normal finish the wait cursor is shown while End_CalcWUFIplus stores
            // results.
            if (coContinue)                                                         //Data can be shown
            {
                if (SC_ProgData.coNotBatchMode) ShowHide_InfoWaitingCalcEnd(true, true);
            }
            // Reached on success and on failure alike, so the scratch file is closed and the
            // native handle released in every case.
            End_CalcWUFIplus(true, true);
        }

        /// <summary>
        /// Ends a run: stops AVI exports, stores step counts and month index, closes the scratch
        /// file, then keeps or discards results depending on the native status. hasCalculated tells
        /// whether stepping began; showMessage controls whether a native error is reported.
        /// </summary>
        public static void End_CalcWUFIplus(bool hasCalculated, bool showMessage)
        {
            #region Export AVI
            if (SC_ProgData.coNotBatchMode)
            {
                foreach (d_ExportAVICalc ac in listExportAviCalc)
                    ac.EndExportAVI();
            }
            #endregion

            SC_ProgData.StopIgnoreDataChanged();
            // Results count as real only when at least one step ended after the preliminary
            // period.
            bool hasCalculatedReallyMessage = CountStepsEffectiveCalculated_ > 0;
            VariantCalc.CountStepsTotalCalc.Val = CountStepsCalculated;
            VariantCalc.CountStepsEffectivCalc.Val = CountStepsEffectiveCalculated_;
            // Scope value 4 leaves the stored scope of the last calculation unchanged.
            if (SC_ProgData.Options.CalculationScope.Val != 4)          ////new UseLastCalcForContinueCalculation
            {
                VariantCalc.LastCalculationScope.Val = SC_ProgData.Options.CalculationScope.Val;
            }
            SC_ProgData.coNotForceNewForm = false;
            #region File Calc_tmp
            // The writer is closed before any view reloads results, since setReaderTmpFileResults
            // reopens the same stream for reading.
            CloseTmpFileAndNull();
            #endregion
            if (hasCalculated)
            {
                VariantCalc.IndexMonthCalc.Val = indexMonthCalc;
            }
            bool OKe = false;
            if (SC_ProgData.coNotBatchMode) SC_ProgData.formOGL.OGL.endWUFIplusCalc();
            if (SC_ProgData.coNotBatchMode) SC_ProgData.formOGL.OGL.CanActivateLocalMenue = true;
            coInnerLoopDo = false;
            // The native status is read before endCalc_dll is called, so the error and its object
            // can still be queried.
            OKe = OK_dll(showMessage);
            if (OKe)
            {
   
                if (hasCalculated) VariantCalc.BeforeEndWUFIplusCalc(hasCalculatedReallyMessage);
                // A 3D object form left active is hidden and dropped before the results are
                // finalized.
                if (SC_ProgData.ActForm is Form_3Dobject)
                {
                    SC_ProgData.ActForm.Visible = false;
                    SC_ProgData.ActForm = null;
                }
                endCalc_dll(idVar);
                if (hasCalculated) VariantCalc.endWUFIplusCalc(hasCalculatedReallyMessage);
                SC_ProgData.isWUFIplusCalculating = false;
                foreach (d_Component dc in VariantCalc.Building.ListComponent) dc.SetDrawKindOfPolygons(VariantCalc.Building);
                SC_ProgData.ActForm_DoDefault(RS_Forms.Num_BaseDialogDefault.Update);
                SC_ProgData.FormMainWindow.CalculationEnded();

                if (SC_ProgData.coNotBatchMode)
                {
                    if (hasCalculated & hasCalculatedReallyMessage)
                    {
                        SC_ProgData.FormMainWindow.coShowResultsWarnings = true;
                        SC_ProgData.FormMainWindow.seTexttoolStripButtonShowwarningResults();
                        SC_ProgData.FillList_MainResultsInfoMainWindow();
                        SC_ProgData.FormInfoInMainWindow_.RefeshErrorResults();
                        SC_D.Data_Changed();
                    }
                    SC_ProgData.FormMainWindow.WUFIplusCalculationStartedEnded();
                }
            }
            else
            {
                endCalc_dll(idVar);
                SC_ProgData.isWUFIplusCalculating = false;
                VariantCalc.discardResults();                                //To Ergebnis damit zu verwerfen (entspricht WUFI-onlyCalculation, hier ist Endergebnis ebenfalls wertlos)
                SC_ProgData.ActForm_DoDefault(RS_Forms.Num_BaseDialogDefault.Update);
                if (SC_ProgData.coNotBatchMode)
                {
                    SC_ProgData.FormMainWindow.CalculationEnded();
                    SC_ProgData.FormInfoInMainWindow_.RefeshErrorResults();
                    SC_D.Data_Changed();
                    ShowHide_InfoWaitingCalcEnd(false, false);
                    SC_ProgData.FormMainWindow.WUFIplusCalculationStartedEnded();
                }
            }
            // Called in both branches, after endCalc_dll, as the last native call of the run.
            endWUFI_dll(idVar);
            if (SC_ProgData.coBatchMode)
            {
                // In batch mode the batch window learns whether this variant both calculated and
                // finished without error.
                SC_ProgData.FormMainWindow.fbm.batchCalcVariantEnded(hasCalculated & OKe, VariantCalc);
            }
            else
            {
                BranoRia.SC_D.StopPreventFromSleeping();
                if (SC_ProgData.coNotBatchMode) ShowHide_InfoWaitingCalcEnd(false, true);
            }

            // Restored here after being cleared at the start of this method, so normal form
            // handling resumes only once the run has ended completely.
            SC_ProgData.coNotForceNewForm = true;
        }


        #region Calc WUFIplus CallBacks
        /// <summary>
        /// While a calculation runs, only polygons whose parent component takes part in it can be
        /// selected; everything else, including polygons without a parent, is refused. Outside a
        /// calculation everything may be selected.
        /// </summary>
        private static bool CanSelectObject(object o)
        {
            bool co = true;
            if (SC_ProgData.isWUFIplusCalculating)
            {
                co = false;
                if (o is d_Polygon)
                {
                    d_Component c = ((d_Polygon)o).ParentComponent;
                    if (c != null)
                    {
                        co = c.coRelevantCalcWUFIplus;
                    }
                }
            }
            return co;
        }
        #endregion

        /// <summary>
        /// AVI exports of the current run: cleared when stepping starts, and each is ended in
        /// End_CalcWUFIplus for interactive runs.
        /// </summary>
        public static List<d_ExportAVICalc> listExportAviCalc = new List<d_ExportAVICalc>();
    }
}
