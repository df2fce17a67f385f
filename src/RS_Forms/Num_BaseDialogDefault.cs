namespace RS_Forms
{
	/// <summary>
	/// What a dialog is asked to do through DoDefault. SC_ProgData sends Data_Changed after every
	/// edit and the other values from the dialogs that need a neighbour page to react; a tab dialog
	/// passes each value on to the pages it shows.
	/// </summary>
	public enum Num_BaseDialogDefault
	{
		DoDefault0, Data_Changed, DataChanged, GrafikDataError, Update, UpdateResults, listhaschanged, renewData, Refresh,
		Actualize, Apply, OK, Done, IsNew, IsClosing, Clear, Revert, RestoreFieldChanges, OriginalData, DefaultOriginal,
		DefaultEnd, _0_Reset, Load_from_Database, Startup, FirstView_Defaults, StandDerDaten, DefineClassProperties,
		NextFieldFocus, Listing, TableName, ShowResults, CHART, calculation, CalcDevices, CalcOk_Input_Changed,
		AnalyzeAndProzess, Passiv, TechnologyInPH, TestOptimizationHygrothermal, Zone_Geometry, Building_Geo,
		GeometryChanged, Num_BaseDialog_criges, Num_BaseDialogDefault_RedrawVariant, Num_BaseDialogDefault_DrawView,
		Num_BaseDialogDefault_CalcInitialValues, bd_ShowActivSelected, bdDefault, actual_time_show
	}
}
