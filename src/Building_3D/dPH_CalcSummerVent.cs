/*
 * Computes, for each column of a summer ventilation table, the air change contribution of one or
 * two groups of opened windows in a zone. CheckCalc clears Result and checks the zone volume, the
 * shared inputs and then the group 1 inputs. It passes everything to the calculation case and
 * divides the returned value by the volume. ListPH_CalcSummerVen runs CheckCalc over its rows
 * marked relevant and adds up their results, stopping at the first row that fails.
 */
using passive;
using BranoRia;

namespace Building_3D;

public class dPH_CalcSummerVent : C_Basic
{
	public Int_N CountWindows1 = new Int_N("Count", 1);
	public Int_N CountWindows2 = new Int_N("Count", 1);

	public String_NV FractionOpeningDuration = new String_NV("Fraction of opening duration", UNITid.Fraction, "", 6, 0, 1);
	public String_NV TemperatureDifference = new String_NV("Temperature difference interior - exterior", UNITid.Kelvin, "", 6, 0.1, 50);
	public String_NV WindVelocity = new String_NV("Wind velocity", UNITid.m_per_s, "", 5, 0, 100);

	public String_NV ClearWidth1 = new String_NV("Clear width", UNITid.length, "", 6, 0.001, 1000);
	public String_NV ClearHeight1 = new String_NV("Clear height", UNITid.length, "", 6, 0.001, 1000);
	public String_NV OpeningWidth1 = new String_NV("Opening width", UNITid.length, "", 6, 0.001, 1000);

	public String_NV ClearWidth2 = new String_NV("Clear width", UNITid.length, "", 6, 0.001, 1000);
	public String_NV ClearHeight2 = new String_NV("Clear height", UNITid.length, "", 6, 0.001, 1000);
	public String_NV OpeningWidth2 = new String_NV("Opening width", UNITid.length, "", 6, 0.001, 1000);
	public String_NV DifferenceHeightWindowGroup = new String_NV("Difference in height to window group 1", UNITid.length, "", 6, 0, 1000);

	public Bool_N TiltingWindows1 = new Bool_N("Tilting windows", false);
	public Bool_N TiltingWindows2 = new Bool_N("Tilting windows", false);


	public Bool_N RelevantColumn = new Bool_N("Column relevant for calculation", false);
	public C_Erg Result = new C_Erg("Contribution to air change rate", UNITid.ach);

	public dPH_CalcSummerVent()
	{
		// Each field is paired with a hint number, and matching fields of the two window groups
		// share one number; for example, both tilting flags use 261.
		setHintNr(FractionOpeningDuration, 258, TemperatureDifference, 259, WindVelocity, 260, TiltingWindows1, 261, TiltingWindows2, 261,CountWindows1,262,CountWindows2,262, ClearWidth1, 263,ClearWidth2, 263,ClearHeight1, 264,ClearHeight2, 264,OpeningWidth1, 265, OpeningWidth2, 265,DifferenceHeightWindowGroup,266);
		SC_ProgData.setHintNrs(this);
	}

	public override void getObjects(Num_GetObjects NumGetObjects)
	{
		// The keyed form is used for query and XML reading. DifferenceHeightWindowGroup is stored
		// under "DifferenceHeightToWindowGroup" and RelevantColumn under "RelevantForCalc"; the
		// positional list below keeps the same member order.
		if (NumGetObjects == Num_GetObjects.query || NumGetObjects == Num_GetObjects.xml_read)
			base.getObjects(FractionOpeningDuration, "FractionOpeningDuration", TemperatureDifference, "TemperatureDifference", WindVelocity, "WindVelocity", TiltingWindows1, "TiltingWindows1", CountWindows1, "CountWindows1", ClearWidth1, "ClearWidth1", ClearHeight1, "ClearHeight1", OpeningWidth1, "OpeningWidth1", TiltingWindows2, "TiltingWindows2", CountWindows2, "CountWindows2", ClearWidth2, "ClearWidth2", ClearHeight2, "ClearHeight2", OpeningWidth2, "OpeningWidth2", DifferenceHeightWindowGroup, "DifferenceHeightToWindowGroup",Result,"Result",RelevantColumn,"RelevantForCalc");
		else base.getObjects(FractionOpeningDuration, TemperatureDifference, WindVelocity, TiltingWindows1,CountWindows1, ClearWidth1, ClearHeight1, OpeningWidth1, TiltingWindows2, CountWindows2, ClearWidth2, ClearHeight2, OpeningWidth2, DifferenceHeightWindowGroup, Result, RelevantColumn);
	}

	public void CheckCalc(double NetVolume_m3, c_passive phpp_case)
	{
		// Result starts cleared, so every early exit below leaves it not OK with only an error
		// text set.
		Result.setData_SI(false, 0, "");

		// A volume at or below 1e-7 counts as undefined, which also keeps the division further
		// down away from zero.
		if (NetVolume_m3 > 0.0000001) {
			string sertext;
			if (SC_D.isOK(out sertext, FractionOpeningDuration, TemperatureDifference, WindVelocity)) {
				// Only group 1 is required. Group 2 fields that are not valid reach the
				// calculation as NaN, and its window count as 0.
				if (SC_D.isOK(SC_D.tr("Window group") + "1, ", out sertext, ClearWidth1, ClearHeight1, OpeningWidth1)) {
					double custom_phpp_var = double.NaN;
					if (CountWindows2.isOK()) custom_phpp_var = CountWindows2.Val;
					else custom_phpp_var = 0;


					double Result_value = phpp_case.calc_SummerVentilation(NetVolume_m3, FractionOpeningDuration.Val, TemperatureDifference.Val, WindVelocity.Val, CountWindows1.Val, ClearWidth1.Val, ClearHeight1.Val, TiltingWindows1.ToInt(), OpeningWidth1.Val, custom_phpp_var, SC_D.NaNifnotOK(ClearWidth2), SC_D.NaNifnotOK(ClearHeight2), TiltingWindows2.ToInt(), SC_D.NaNifnotOK(OpeningWidth2), SC_D.NaNifnotOK(DifferenceHeightWindowGroup));

					// For example, a returned value of 150 with a net volume of 300 gives a stored
					// contribution of 0.5.
					Result_value /= NetVolume_m3;

					Result.setErg_SI(Result_value, "#0.###");
				} else Result.sError = sertext;
			} else Result.sError = sertext;
		} else Result.sError = SC_D.tr("Zone volume not defined");
	}
}

public class ListPH_CalcSummerVen : C_BasicArrayList
{
	public bool OK = false;
	public string ertext = "";

	public double val = 0;

	public override object createObject() => new dPH_CalcSummerVent();

	/// <summary>
	/// Each call resets OK, ertext and val, and rows whose RelevantColumn is false are neither
	/// recalculated nor counted. Once a row fails, its error text is kept, later rows are skipped,
	/// val holds only the sum of the earlier rows and OK ends false. Example: results 0.3 and 0.2
	/// give val 0.5, but if the second row fails, val is 0.3 and OK is false.
	/// </summary>
	public void ValCalculate(double ZoneVol,c_passive phpp_case)
	{
		bool coOK = true;
		ertext = "";
		OK = false;
		val = 0;
		for (int i = 0; i < Count; i++) {
			if (coOK) {
				dPH_CalcSummerVent c = (dPH_CalcSummerVent)this[i];
				if (c.RelevantColumn.Val) {
					c.CheckCalc(ZoneVol, phpp_case);
					if (!c.Result.isOK()) {
						coOK = false;
						ertext = c.Result.sError;
					}
					if (coOK) val += c.Result.Value;
				}
			}
		}
		OK = coOK;
	}
}
