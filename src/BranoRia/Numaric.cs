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
	string_, integer_, double_, float_single, double_2, String_NV,

	/// <summary>
	/// A list of plain int values, such as the window bounds in d_OptionsView.AddInfo.
	/// </summary>
	Int_NV = integer_,

	/// <summary>
	/// Other names the program gives: lists of doubles (results), of ints (ids), and of distance-angle pairs.
	/// </summary>
	Double = double_, tDouble = double_, tInt = integer_, Val = integer_, distanceAndAngle_mm = double_2,

	/// <summary>
	/// The results' lists: kFloat lists are filled with doubles from the engine and read by dVal, so
	/// they are double_ lists like the others; DoubleArray holds the (gain, loss) pairs dVal(j, 0/1) reads.
	/// kDouble lists hold the polygon numbers of the last calculation, copied from tInt lists: integer_.
	/// </summary>
	String = string_, Int = integer_, Double_Native = double_, arrayDouble = double_, List_Double_ListDataMonth = double_,
	kDouble = integer_, kFloat = double_, DoubleArray = double_2,

	/// <summary>
	/// The HRV/ERV calculator's String_NV list shown in two columns.
	/// </summary>
	ASNVinCol2 = String_NV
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
	ObligatoryDB, OptionalDB, InformativeDB, DBSQlight, DBSQlight1, DBSQlight2, DBSQlight3, DBSQlight4, Obligatory, Optional, Optional1, Optional2, Informative, setHintNr,

	/// <summary>
	/// The reasons the other parts pass, in the order they are first used.
	/// </summary>
	forCopy, RSWUFILIGHTproject_, Batch, ExportOptions, edit_, HTMLtableRow_,
	GuiHandhabung, HandhabungLoeschen, Input_XmlWrite, doCompare, doWriteTree, doWriteTreeBrief,
	ObjectAttach, ObjectCopy, ObjectMove, ObjectNew, ObjectDelete, ToSaveData, get_GetObjectsDeep,
	set_Variables_of_ListWithResults, all, orientation, file_Material, file_all,
	Evaluation_MaterialComponent, checkDataConsitency, copyDBwindowType, calcReport_Frame_forWindowType,
	sendDataToFormular, getID_forComboBox, cReportOverall, getWindowTypeData, All, WriteToProject,
	PH_ParamsOfSlabInterface, LinesOfSlabInterface, PH, AllObjects, ProjectGUS, NumGetObjects_Data,
	gob_Base_Attr, gob_Key_Diff, gob_Sub_Attr_2, gob_Sub_Attr_1,
	frame_only, monitors, HeatSources, go_AirFlow_Basic,
	go_AirFlow_FanPerformanceData, getAllNum, WITHOUT_CALLBACKS, forWriteFile,
	forCycleCalcWithLegacyValues, forCycleCalcWithLegacyValues_humrec_droplet, UserInput, ForCopy,
	AcceptAll, IDF_OUT, LineList, printMaterialAll, ObjListArray, IDtrans, Save, Details,
	forXML_Saving, GO_10_Links, GO_11_DirectLinks,
	toModel_, toTableForCalcAndPrint, Report, MenuTab_PH_InputValues, BT_PH_Dynamic,
	MenuTab_PH_Ventilation, BT_PH_DynamicSummer, BT_PH_VENT_Static, BT_PH_HEAT_OPTIONS, ZoneDataPH,
	CalcModelInfoObjects, ResultValue, getDataPHPP, ExportDataFlags, DataBases,
	query, WriteBack, forXMLDBSaveOnly, fromDB_GetValue, forChecking_ifOK,
	forChecking_VarTab, forChecking_OK_OKobj, forChecking_OkObj_OKobjAll, forChecking_VarTab_OKobjAll,
	fromDB_getObjects, forOutput, forOutputExpanded, Create_f_Loc_N,
	CreateCopy, HVAC_R, forEditTable, forCritCalcList, forCriterion, AllNotDefault,
	g_ManualJ_if_Checkbox, g_ManualJ_IndoorTemp_extra, ShortOutput,
	getComments, getObject_to_CurList_4_SingleOrMultiEdit, OverView2_1,
	PH_Table, PH_Check, getObjectsForSaving, DescriptionInEditTable, DescriptionSummerVeward1,
	DescriptionSummerVeward2, SummaryOccupanyRelated, SummaryInnerLoads_or_Ventilation,
	Default, OIVariant, dialogVoll,
	getResult, Load, AfterLoad, DifferentsVariants, ConvertArchives, save,
	exactWF, getCopy, OnlyAirFlowModel, panelAirflowTypeNr, panelAirflowFramesNr,
	panelPressureDifferenceNr, onlyData, CopyData_bearb, ShowData_visible, getObjectsXML_Reserve,
	getObjects_Clipboard_CSV, XmlFile,
	ChangeIndexTo, Paste_SelectableObject, Copy_SelectableObject, IO_ExportChange, IO_InputChange, OutPutAll, ShortInfo,
	IO_MonitorPoints, Options_Grafik, RestWithChilds, getFromWinXMLnew, Database, Memory,
	n23_Get_Parameter_Dialog, n18_new_Opening, n34_Control, n35_Control_Optional,
	n3_DBF_CopyFrom, n12_Get_Indenture, Ges_003, Clone, Client, AfterRead_Import,
	AfterRead_ProjectNew, Dialog, Optimization, FromGui,
	calc_getConstructionIdentNrName, undo_redo, resultLoad, forXMLexport,
	Identifier, P_Load_before, GE3D_SQL,
	PiB, DBEdit, DLL_in, DLLin,
	ZwischenSpeichern, save_calc, objects, Excel_Output_Object, Excel_Output,
	_2b_xml_getObjectsGebaeudeDaten, _23_Other, XML_loadNew, XML_update, OutputReport,
	GetObjects, Readwrite_Values, dlg, kCalc_TopBottom_Results, kWriteHeatLoadResults,
	kWriteHeatLoadResultsU, kWriteHeatLoadResultsH, Export_Import, standard, file, report,
	coOXML, coXMLinput, coWUFIplus, coGEG, ToOutput, CheckStorage, oldfile,
	createProperty, GetFillGasProperties, Minimum, ExportToTxt, DreyTable,
	cVariant, Calc, Documentation, copycreateAttVar, copyFilm, copyVariantInCreateAttVar, useLists,
	SetConfigData, GetUserLicenceOnly, GetDirectoriesFilesOnly, TextAdd, Non, writeOut_Display,
	writeOut_refresh,

	/// <summary>
	/// A project is written and read with one reason in the binary form (.mwp), 3, which its kinds answer with their
	/// plain lists (the project itself under undo_redo), and with another in XML, 4, which they answer in their first
	/// branch with named fields, each kind under its own names; the results file holds the project's plain lists (6).
	/// </summary>
	Num_GetObjects3 = undo_redo, Num_GetObjects4 = LoadSaveXMLDB, Num_GetObjects6 = resultLoad,
	GO_LoadingOfComponent = Num_GetObjects3, GO_New = Num_GetObjects4,
	forMove = LoadSaveXMLDB, BatchCarry = LoadSaveXMLDB, oldToNew_ = LoadSaveXMLDB, GuiTable = LoadSaveXMLDB,
	ImportExportDBXML = LoadSaveXMLDB, // the database exchange file (Database menu) is XML as well
	doReport = LoadSaveXMLDB, ToExcel = LoadSaveXMLDB, get_GetObjectsShallow_ = LoadSaveXMLDB, user = LoadSaveXMLDB,
	IE3 = LoadSaveXMLDB, oGetObjects = LoadSaveXMLDB, Tree = LoadSaveXMLDB, ONLY_OBJECT_REFERNCES = LoadSaveXMLDB,
	forCycleCalc = LoadSaveXMLDB, LineList_form = LoadSaveXMLDB, forXML_Loading = LoadSaveXMLDB,
	fromModel_ = LoadSaveXMLDB, Repository = LoadSaveXMLDB, Debug = LoadSaveXMLDB,
	BatchModelInfoObjects = LoadSaveXMLDB, load = LoadSaveXMLDB, ImportDataFlags = LoadSaveXMLDB,
	xml_read = LoadSaveXMLDB, FillObjectEditor = LoadSaveXMLDB, coLoad = LoadSaveXMLDB, forPrint = LoadSaveXMLDB,
	OverView2_2 = LoadSaveXMLDB, SavingHomeDevice = LoadSaveXMLDB, OIPrevious = LoadSaveXMLDB,
	dialogVoll_allowAnzeigen = LoadSaveXMLDB, Undo = LoadSaveXMLDB, Copy = LoadSaveXMLDB, act = LoadSaveXMLDB,
	getLinkedObjects = LoadSaveXMLDB, eq_check = LoadSaveXMLDB, CopyInNewProject = LoadSaveXMLDB,
	CopyData_neu = LoadSaveXMLDB, getObjectsXML_Input = LoadSaveXMLDB, getObjects_Excel_1_3 = LoadSaveXMLDB,
	XmlReading = LoadSaveXMLDB, getFromWinXMLOnlycBaseData = LoadSaveXMLDB, n4_DBF_CopyTo = LoadSaveXMLDB,
	Ges_004 = LoadSaveXMLDB, CloneNew = LoadSaveXMLDB, CheckInput = LoadSaveXMLDB, FromGui_ValueOnly = LoadSaveXMLDB,
	forXMLimportToUnknownVersion = LoadSaveXMLDB, Smart = LoadSaveXMLDB, LD_LoadXML = LoadSaveXMLDB,
	P_Load_after = LoadSaveXMLDB, GE3D_JSON = LoadSaveXMLDB, PiC = LoadSaveXMLDB, DBWrite = LoadSaveXMLDB,
	Impex = LoadSaveXMLDB, _2c_xml_getObjectsVorlageDaten = LoadSaveXMLDB, AllNotDefaultLoad = LoadSaveXMLDB,
	GetObjectsDB = LoadSaveXMLDB, res = LoadSaveXMLDB, kWrite = LoadSaveXMLDB, Export__Import_new = LoadSaveXMLDB,
	coBXML = LoadSaveXMLDB, csvComma = LoadSaveXMLDB, General = LoadSaveXMLDB, copy = LoadSaveXMLDB,
	writeOut_screen = LoadSaveXMLDB, show = LoadSaveXMLDB, otherSteps = LoadSaveXMLDB,

	/// <summary>
	/// A single material is exported to and imported from its own XML file with the named fields of the project's XML;
	/// a window type's passive-house frame data are written in the project's XML under IDF_IN, an HVAC device in full
	/// under DBWrite (DBEdit is its database record: name and type) with its passive-house data under ForDB.
	/// </summary>
	thermal_and_moisture = LoadSaveXMLDB, IDF_IN = LoadSaveXMLDB, ForDB = LoadSaveXMLDB,

	/// <summary>
	/// The building's air-flow pages ask for the values of the chosen air-flow setting (Blower_Door), the air leakage
	/// distribution (Terrain) and the pressurization test (AirFlowPressurize); d_BuildingAirFlow answers them as its
	/// three panels.
	/// </summary>
	Blower_Door = panelAirflowTypeNr, Terrain = panelAirflowFramesNr, AirFlowPressurize = panelPressureDifferenceNr,

	/// <summary>
	/// The request for every field, as setHintNrs passes it (d_Component_AirFlow names it so: its
	/// constructor numbers its fields before it knows its component).
	/// </summary>
	n52_get_all_output_data_saveload = all,

	/// <summary>
	/// A change of the unit system (C_Basic.unitsChanged): the project answers it with the parts that hold values
	/// (project data, materials, assemblies, window and solar protection types, cases, files) as graphWindow.
	/// </summary>
	graphWindow = unitsChanged,

	/// <summary>
	/// The zone's geometry values (volumes, floor area): the zone dialog's table asks for them as
	/// Zone_Geo, d_Zone answers them as Calc.
	/// </summary>
	Zone_Geo = Calc,

	/// <summary>
	/// The main results shown in the main window and the report: the results answer ToOutput.
	/// </summary>
	used_and_filled = ToOutput, OutputToScreen = ToOutput,

	/// <summary>
	/// The ventilation utilization patterns' report row (name, days, weeks, additional data): the report asks
	/// for it as ListUPV, the pattern answers it as TextAdd.
	/// </summary>
	ListUPV = TextAdd,

	/// <summary>
	/// The PH zone report's tables of rooms, home devices and thermal bridges ask for their rows as OuputVentApplince,
	/// OuputHomeApplince and OuputThermalBridge; the room answers them as getObject_to_CurList_4_SingleOrMultiEdit (its
	/// nine columns), the device as forCriterion (for the zone in SC_ProgData.dzAct, which the report sets), the
	/// thermal bridge as PH_Table.
	/// </summary>
	OuputVentApplince = getObject_to_CurList_4_SingleOrMultiEdit, OuputHomeApplince = forCriterion, OuputThermalBridge = PH_Table,

	/// <summary>
	/// The assembly report's layer table asks for its rows (material, density, heat capacity, conductivity, thickness,
	/// colour) as Output_Report_SituationTable; the layer answers them as HTMLtableRow_.
	/// </summary>
	Output_Report_SituationTable = HTMLtableRow_,

	/// <summary>
	/// What a new calculation's results take over from the previous ones (d_Component.ToggleResults): the
	/// component's data, and of its graph only the export settings, which the graph answers as ExportOptions.
	/// </summary>
	ChangeMakeChange = ExportOptions,

	/// <summary>
	/// The database editor (Form_DB_Edit) takes its snapshot of an entry with (Num_GetObjects)7 and compares the
	/// entry with it as testID | testCalculated: the day profile answers both as its edit form's fields (LD_EditForm),
	/// the assembly without its results, the other kinds with all their fields.
	/// </summary>
	LD_EditForm = Assign1, testID = LD_EditForm, testCalculated = LD_EditForm,

	/// <summary>
	/// The general values of a 3D object (calculation mode, dimension, method, initial temperature and humidity):
	/// its page asks for them as get3Dobject, d_3Dobject answers them as ProjectGUS (which takes get3Dobject's place
	/// above, so that the members before gob_Sub_Attr_1 keep their values: Form_ComponentKind combines gob_* by |).
	/// </summary>
	get3Dobject = ProjectGUS,

	/// <summary>
	/// The HVAC device's three groups in the database editor (and its check before writing): the PH device
	/// answers them in the order its XML export lists them.
	/// </summary>
	DBEdit1 = fromDB_GetValue, DBEdit2 = forChecking_ifOK, DBEdit3 = forChecking_VarTab,

	/// <summary>
	/// The PH device's rows of the database's data table: written (SaveDB) as its export lists them, the three groups
	/// above with the type and a heat pump's test data; read (LoadDB) as every value of its kind, whatever its type.
	/// </summary>
	forXMLExport = SaveDB, forXML_AsIfOnlyForThisDevice = LoadDB,

	/// <summary>
	/// The device's page outside the database asks for its own values in three groups: the PH device answers them
	/// as the checks of the project's device do.
	/// </summary>
	DBRead1 = forChecking_OK_OKobj, DBRead2 = forChecking_OkObj_OKobjAll, DBRead3 = forChecking_VarTab_OKobjAll,

	/// <summary>
	/// The PH case's tabs: General (getObjectsEnd: building category and occupancy type first, the user's internal
	/// heat gains last), Additional data (Value_UserData5: the wind coefficients after the exposition); the PH
	/// climate's space conditioning target data (the rows its check asks for); Manual J's climate/ventilation table
	/// and its components table (its loads answer every field, their two columns); a window type's basic parameters.
	/// </summary>
	getObjectsEnd = MenuTab_PH_InputValues, Value_UserData5 = MenuTab_PH_Ventilation, enum_PHiusSpaceCondTargetData = OIVariant,
	ManualJradio_or_Airchange = AllObjects, ShortInfo_teplarny_most = AllObjects, labelAllg = cReportOverall,

	/// <summary>
	/// Pages of the PH data: the cooling distribution's switches (outside) and the values of the switched-on modes
	/// (outside2), the DHW piping's main table, a supportive device's additional data, a zone's occupancy and
	/// summer ventilation tables; the non-residential additional data in the zone's report, the supportive devices'
	/// report table, the foundation interface's values and the components by envelope in the results report; the
	/// check of a thermal bridge.
	/// </summary>
	outside = Excel_Output_Object, outside2 = Excel_Output, NotAdjustableCircPipes = _23_Other,
	PH_AddInfoDevice = HandhabungLoeschen, _25_dPH_EditZonePep_Object = SummaryOccupanyRelated,
	_24_dPH_EditZoneVentilationSummer_Object = DescriptionInEditTable, OutputAdditionalNonResi = getAllNum,
	None = Input_XmlWrite, Area = LinesOfSlabInterface, byEnvolope = ShortInfo, CalcPH = PH_Check,

	/// <summary>
	/// A window type's panes: in the layer table, the report and the consistency check; a pane's own data on its
	/// page, in the report (under the window type's frame values, getWindowTypeData) and when given to the panes
	/// of its type.
	/// </summary>
	cReportLayers = ExportToTxt, dD_CWindowLayerDataOnDocList = Minimum, ReadInTempaleList = checkDataConsitency,
	TestStationary = getWindowTypeData, dDWindowLayerPane = getWindowTypeData,

	/// <summary>
	/// The licence dialog's two tables, a case's main results (chosen for the main window, the calculation info
	/// film and the results' scope), the air-flow parameters of a component's page, the component results'
	/// numerical quality and supply/exhaust air tables, the case's materials by mass and volume.
	/// </summary>
	CHECKPW_Licence = GetUserLicenceOnly, CHECKPW_Settings = GetDirectoriesFilesOnly, CalcResults = ToOutput,
	go_AirFlow_AllParameters = n23_Get_Parameter_Dialog, getNumericalQuality = kWriteHeatLoadResults,
	getAirFlowSupply = kWriteHeatLoadResultsU, getAirFlowExhaust = kWriteHeatLoadResultsH,
	ToTable = Evaluation_MaterialComponent
}

/// <summary>
/// some constants to interpretation the numaric data here
/// </summary>
public enum Num_Validation
{
	DataBase, Calc, Calc0, Calc1, Calc2, Calc3, Calc4, Calc5, 
	CalcAdd, CalcAdd0, CalcAdd1,

	/// <summary>
	/// express: the check before a database entry is written (Form_DB_Edit); each kind's ValidateData
	/// names it in its own way. LinkGraphVar: a construction's results alone, without the name check.
	/// </summary>
	express, LinkGraphVar,
	BeforeWrite = express, saveToDB = express, Activate = express, Conclusive = express, UpdateDBBeginning = express,
	Full = express
}

/// <summary>
/// some constants to interpretation the numaric data here
/// </summary>
public enum Num_doDefault
{
	TreeNodeSelected, ChildTreeNodeSelected, SelectTreeNode, setFormIndexesTab, SetNameToErgErrorWindow, IsBeenSelectedOGL,
	IsBeenGenerated, IsBeenDeleted, DataChanged, ZonesChanged, IsBeenSelectedOGLNotRelevant, MainWindow_DoSomeWork, UpdateTreeNodeText,
	UserDef1, UserDef2, UserDef3, UserDef4,

	/// <summary>
	/// A name no caller passes (d_Component refreshes its dialog's 3D selection on it).
	/// </summary>
	doStateOrBehAftChange,

	/// <summary>
	/// The names under which the other parts pass the actions above, grouped by action: the tree's
	/// selection (LinkedTreeView passes none) opens the object's dialog, the parent hears of a
	/// selected child, a list's double click selects the object's node, an object picked in the 3D
	/// view selects its node, and so on (values 0 and 12 are named so in SC_ProgData, 2 and 9 are
	/// passed as numbers by Form_AttachedZones and Form_AllZones).
	/// </summary>
	none = TreeNodeSelected, setForm = TreeNodeSelected, SetForm = TreeNodeSelected, formShow = TreeNodeSelected,
	actualize = TreeNodeSelected, MouseClickActivateFormTN = TreeNodeSelected, click = TreeNodeSelected,
	selected = TreeNodeSelected, DoubleClick = TreeNodeSelected, forDisplayForm = TreeNodeSelected, Form = TreeNodeSelected,
	coModifyGeometry = TreeNodeSelected, doSelect = TreeNodeSelected, dd_OnException_Tree = TreeNodeSelected,
	InputChanged = TreeNodeSelected, TN_DoubleCLick = TreeNodeSelected,
	dd_OnAfterSelect_Tree = ChildTreeNodeSelected, TN_DataRefresh = ChildTreeNodeSelected,
	ToErrorObject = SelectTreeNode, Zone = SelectTreeNode, current = SelectTreeNode, Climate = SelectTreeNode,
	Dispose_Form = SelectTreeNode, climate_PEarth_noLongDialog = SelectTreeNode, eOptClimatesPath = SelectTreeNode,
	AfterDoubleClick_1 = SelectTreeNode, AusgabeStandortbeschreibung = SelectTreeNode,
	doToString = SetNameToErgErrorWindow,
	getTreeNodeSelected = IsBeenSelectedOGL, UserSelect = IsBeenSelectedOGL, OGL_SelectWhole = IsBeenSelectedOGL,
	reload = IsBeenSelectedOGL,
	define = IsBeenGenerated, New = IsBeenGenerated,
	doDelete = IsBeenDeleted, deleteObject = IsBeenDeleted, deleteWithoutConfirmation = IsBeenDeleted, DeleteFromList = IsBeenDeleted,
	doDataChanged = DataChanged, UserChange = DataChanged, recalc = DataChanged, UpdateNoReport = DataChanged, Delete = DataChanged,
	donew = ZonesChanged,
	UpdateNodes = IsBeenSelectedOGLNotRelevant, OGL_SelectWhole_RestOfObjects_without_IfCondNoVisible = IsBeenSelectedOGLNotRelevant,
	NewCopy = MainWindow_DoSomeWork,
	setTNtext = UpdateTreeNodeText, refreshTN = UpdateTreeNodeText, setText = UpdateTreeNodeText, text = UpdateTreeNodeText,
	nameObjectChanged = UpdateTreeNodeText, forRename = UpdateTreeNodeText, Action_DataToTree = UpdateTreeNodeText,
	RefreshNodeText = UpdateTreeNodeText, dd_SetTreeNodeKosClear = UpdateTreeNodeText, doOnlyName = UpdateTreeNodeText,
	unitsChanged = UpdateTreeNodeText,

	/// <summary>
	/// The names under which the data objects answer a tab dialog's question which pages to show
	/// (Form_BaseIntDialog.setDataTabs asks with setFormIndexesTab).
	/// </summary>
	dd_IntDialog_TabIndexeSetzen = setFormIndexesTab, UpdateTab = setFormIndexesTab, calcthread = setFormIndexesTab,
	setTabIndexes = setFormIndexesTab, setTabIndexe = setFormIndexesTab, getZF = setFormIndexesTab,

	/// <summary>
	/// Values 0 and 12 under the names some callers give them.
	/// </summary>
	Num_doDefault0 = TreeNodeSelected, doDefault_0 = TreeNodeSelected, Num_doDefault12 = UpdateTreeNodeText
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
	CountPhysicalQuantities,

	/// <summary>
	/// Other names the callers give to the quantities above. The function names follow the order of
	/// the material functions (storage, suction, redistribution, conductivity by moisture, diffusion
	/// resistance, enthalpy, conductivity by temperature), as MaterialFunction.NrIndex counts them.
	/// </summary>
	A_water = water_absorption_coefficient, HeatCapacity = specific_heat_capacity, density = bulk_density,
	factor = water_vapour_diffusion_resistance_factor, moisture_content = reference_water_content,
	moisture_content2 = free_water_saturation, MoistureSupplement = thermal_conductivity_supplement_moisturedependend,
	TypicalMoisture = typicalbBuiltIn_moisture, sd_Wert = sd_value, ParameterVapour = sd_value,
	MoistureCapacFunction = function_moisture_storage,
	MoistureTransmission = function_liquid_transport_coefficient_suction,
	MoistureTransfer = function_liquid_transport_coefficient_redistribution,
	HeatCapacFunction = function_thermal_conductivity_moisturedependend,
	MoistureResistance = function_water_vapour_diffusion_resistance_moisturedependend,
	VaporResistance = function_enthalpy_temperature_dependend,
	ThermalConductivityFunction = function_thermal_conductivity_temperaturedependend,
	MoistureCapacFunction_WC = function_moisture_storage_tableX,
	MoistureTransmission_WC = function_liquid_transport_coefficient_suction_tableX,
	MoistureTransfer_WC = function_liquid_transport_coefficient_redistribution_tableX,
	TMaterial_ = function_thermal_conductivity_moisturedependend_tableX,
	MoistureResistance_w = function_water_vapour_diffusion_resistance_moisturedependend_tableX,
	VaporResistance_phi = function_enthalpy_temperature_dependend_tableX,
	VaporResistance_rh = function_thermal_conductivity_temperaturedependend_tableX,
	MoistureCapacFunction_VWC = function_moisture_storage_tableY,
	MoistureTransmission_K = function_liquid_transport_coefficient_suction_tableY,
	MoistureTransfer_K = function_liquid_transport_coefficient_redistribution_tableY,
	c_p_ = function_thermal_conductivity_moisturedependend_tableY,
	MoistureResistance_R = function_water_vapour_diffusion_resistance_moisturedependend_tableY,
	VaporResistance_SD = function_enthalpy_temperature_dependend_tableY,
	VaporResistance_Sp = function_thermal_conductivity_temperaturedependend_tableY,
	WaterContent_ = function_moisture_storage_tableX, rh_ = function_enthalpy_temperature_dependend_tableX,
	MoistureTransportFunction_WC = function_liquid_transport_coefficient_suction_tableX,
	WaterContentVol_ = function_moisture_storage_tableY,
	LiquidTransportCoeff_ = function_liquid_transport_coefficient_suction_tableY,
	Alpha = function_water_vapour_diffusion_resistance_moisturedependend_tableY,
	SD = function_enthalpy_temperature_dependend_tableY, Dim = function_moisture_storage_tableX,
	MoistCapperM3 = function_moisture_storage_tableY, Relh = function_liquid_transport_coefficient_suction_tableY,
	Resistance = function_water_vapour_diffusion_resistance_moisturedependend_tableY,
	TempC = function_enthalpy_temperature_dependend_tableX,
	half_Azero_a = function_enthalpy_temperature_dependend_tableY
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
	sf6,

	/// <summary>
	/// Formats of the passive house result rows (dVariant_PH.getOutputPH): internal gains with 2
	/// places and occupants with 1, as the passive house reports show them; air flows and air
	/// change rates (s) with 2.
	/// </summary>
	f_sf3 = sf3,
	internGainDefUtd = sf2,
	auslastPersonenArt = sf1,
	s = sf2
}

#pragma warning restore 1591
