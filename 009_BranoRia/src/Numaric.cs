namespace BranoRia;

#pragma warning disable 1591
/// <summary>
/// Similar to the DialogResult
/// </summary>
public enum enDialoResultEx
{
	/// <summary>
	/// None through No keep the order of the Windows Forms DialogResult, so their integer values
	/// match (None 0 to No 7). YesForAll, 8, has no counterpart.
	/// </summary>
	None,
	OK,
	Cancel,
	Abort,
	Retry,
	Ignore,
	Yes,
	No,

	/// <summary>
	/// Added after No so the values that match DialogResult stay unchanged.
	/// </summary>
	YesForAll
}

/// <summary>
/// All kind of simple arrays listed here
/// </summary>
public enum kindSimpleArrayList
{
	/// <summary>
	/// Positional values, so new kinds belong at the end.
	/// </summary>
	string_, integer_, double_, float_single, double_2, String_NV
}

/// <summary>
/// Kind of numaric data here
/// </summary>
public enum enum_Type_C_BaseData_N
{
	/// <summary>
	/// Explicitly starts at 0, so each value can index by position.
	/// </summary>
	String_NV = 0, Int_NV, Bool_N
}

/// <summary>
/// some constants to interpretation the numaric data here
/// </summary>
public enum Num_GetObjects
{
	/// <summary>
	/// The value tells a getObjects override why it is called. Positional, so new members belong at
	/// the end.
	/// </summary>
	NotSet, unitsChanged, LoadSaveBinary, LoadSaveXML, LoadSaveXMLDB, LoadSaveBinaryResults, Assign, AssignDB, Assign1, Assign2, Assign3, Assign4, Compare, CompareDB, Compare1, Compare2, Compare3, Compare4,
	DrawTable, DrawTable1, DrawTable2, DrawTable3, DrawTable4, EditTable, EditTable1, EditTable2, EditTable3, EditTable4, Special, Special1, Special2, Special3, Special4, CheckData, CheckData1, CheckData2, CheckData3, SaveDB, LoadDB,
	ObligatoryDB, OptionalDB, InformativeDB, DBSQlight, DBSQlight1, DBSQlight2, DBSQlight3, DBSQlight4, Obligatory, Optional, Optional1, Optional2, Informative, setHintNr
}

/// <summary>
/// some constants to interpretation the numaric data here
/// </summary>
public enum Num_Validation
{
	DataBase, Calc, Calc0, Calc1, Calc2, Calc3, Calc4, Calc5, 
	CalcAdd, CalcAdd0, CalcAdd1
}

/// <summary>
/// some constants to interpretation the numaric data here
/// </summary>
public enum Num_doDefault
{
	TreeNodeSelected, ChildTreeNodeSelected, SelectTreeNode, setFormIndexesTab, SetNameToErgErrorWindow, IsBeenSelectedOGL,
	IsBeenGenerated, IsBeenDeleted, DataChanged, ZonesChanged, IsBeenSelectedOGLNotRelevant, MainWindow_DoSomeWork, UpdateTreeNodeText,
	UserDef1, UserDef2, UserDef3, UserDef4, none
}

/// <summary>
/// List of all possible physical quantities
/// </summary>
public enum PQid
{
	/// <summary>
	/// Positional like UNITid. Each tableX member is followed later by a tableY member in the same
	/// order.
	/// </summary>
	not_defined_, thermal_conductivity, bulk_density, specific_heat_capacity, porosity, water_vapour_diffusion_resistance_factor, diffusion_resistance_factor,
	reference_water_content, free_water_saturation,
	water_absorption_coefficient,
	thermal_conductivity_supplement_moisturedependend, thermal_conductivity_supplement_temperaturedependend,
	sd_value, relative_humidity_absolute, relative_humidity_percent, water_content, liquid_transport_coefficient,
	temperature, specific_enthalpy, normalized_water_content,
	typicalbBuiltIn_moisture,
	function_moisture_storage,
	function_liquid_transport_coefficient_suction,
	function_liquid_transport_coefficient_redistribution,
	function_thermal_conductivity_moisturedependend,
	function_water_vapour_diffusion_resistance_moisturedependend,
	function_enthalpy_temperature_dependend,
	function_thermal_conductivity_temperaturedependend,
	function_moisture_storage_tableX,
	function_liquid_transport_coefficient_suction_tableX,
	function_liquid_transport_coefficient_redistribution_tableX,
	function_thermal_conductivity_moisturedependend_tableX,
	function_water_vapour_diffusion_resistance_moisturedependend_tableX,
	function_enthalpy_temperature_dependend_tableX,
	function_thermal_conductivity_temperaturedependend_tableX,
	function_moisture_storage_tableY,
	function_liquid_transport_coefficient_suction_tableY,
	function_liquid_transport_coefficient_redistribution_tableY,
	function_thermal_conductivity_moisturedependend_tableY,
	function_water_vapour_diffusion_resistance_moisturedependend_tableY,
	function_enthalpy_temperature_dependend_tableY,
	function_thermal_conductivity_temperaturedependend_tableY,

	/// <summary>
	/// Must stay last so it equals the number of quantities.
	/// </summary>
	CountPhysicalQuantities
}

/// <summary>
/// Receives a number and returns a new object.
/// </summary>
public delegate object TcreaeObject(int Nr);

/// <summary>
/// Number format to express the double map in string
/// </summary>
public enum enum_SF
{
	/// <summary>
	/// Positional values 0 to 6.
	/// </summary>
	sf0,
	sf1,
	sf2,
	sf3,
	sf4,
	sf5,
	sf6
}

#pragma warning restore 1591
