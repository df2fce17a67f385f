namespace BranoRia;

/// <summary>
/// 1. Element for Lisst of messages and 5. for selectable (for programm intern)
/// </summary>
public enum entext
{
	/// <summary>
	/// Positional values, so reordering changes the stored numbers.
	/// </summary>
	RequiredData,
	OptionalDataCalculated,
	OptionalDataAssumed,
	InformativeData,
	OptionalData,
	Error,
	Warning,
	Info,
	Question,

	/// <summary>
	/// Titles and headings the program asks for, appended so the stored numbers above stay.
	/// </summary>
	_data, Critical_Table, recommendedValue, recommendedValueHeated, Operational_data, Operational_voltage,
	Check_heating_device,
	MessageChangeLastResultsUC,
	DATAAFTERCALCVARCHANGED,
	UTILISATIONProfile,
	eOptionalDynamic,
	e001_UsageProfil,
	_5_Input_,
	CriticalError = Error, ProbablyContinue = Question, Air_flow_precalculated = Info
}
