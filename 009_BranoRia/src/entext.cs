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
	MessageChangeLastResultsUC,
	DATAAFTERCALCVARCHANGED,
	UTILISATIONProfile,
	eOptionalDynamic,
	e001_UsageProfil,
	_5_Input_
}
