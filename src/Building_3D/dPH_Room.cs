/*
 * Holds the ventilation data of room entries: type, quantity, design supply and exhaust flows,
 * floor area and clear height. From these it derives a utilization factor and an average air
 * change rate through the calculation case. Calc_UtilFactor_AverageChangeRate clears the case,
 * sends the room's utilization pattern and asks the case for the factor. The average flows and the
 * air change rate then follow from that stored factor. ListPH_Room creates standard rooms, lists
 * the rooms that use a pattern and totals their flows for display.
 */
using BranoRia;
using passive;
using System;

// ReSharper disable once CheckNamespace
namespace Building_3D;

public class dPH_Room : C_Basic
{
	public String_N Name = new String_N("", "Name", 40);

	public Int_NV IdentNrVentPattern = new Int_NV("Utilization pattern", -1, SC_ProgData.indexListPH_UtilisationPatternVentDynamic, null);
	public Int_NV Type = new Int_NV("Type", 1, SC_ProgData.indexListPH_Room, null);
	public Int_N Count = new Int_N(1);
	/// <summary>
	/// A value below 0, as the initial -1, means no device is assigned, and CheckData_PH reports
	/// it.
	/// </summary>
	public Int_N IdentNrVentDevice = new Int_N(-1);

	public String_NV DesignFlowRateSupply = new String_NV("Design volume flow rate supply air", UNITid.m3_h, "", 6, 0, 1e+10);
	public String_NV DesignFlowRateExhaust = new String_NV("Design volume flow rate exhaust air", UNITid.m3_h, "", 6, 0, 1e+10);
	public String_NV Area = new String_NV("Area*", UNITid.AreaFloor, "", 6, 0.001, 1e+10);
	public String_NV RoomHeight = new String_NV("Clear room height*", UNITid.length, "", 6, 0.1, 1e+10);
	public String_NV VolumeFlowinterzonal = new String_NV("Design volume flow rate interzonal", UNITid.m3_h, "", 6, 0.01, 1e+10);

	public String_NV UtilisationFactor = new String_NV("Utilization factor", UNITid.Fraction, "", 6, 0, 1e+10);
	public String_NV AverageAirChange = new String_NV("Average air change rate", UNITid.ach, "", 6, 0, 1e+10);

	public dPH_Room()
	{
		setHintNr(Type, 66, Count, 67, IdentNrVentPattern, 68,DesignFlowRateSupply,69, DesignFlowRateExhaust, 70,
			VolumeFlowinterzonal, 71, Area, 72, RoomHeight, 73);
		SC_ProgData.setHintNrs(this);
	}

	public override void getObjects(Num_GetObjects NumGetObjects)
	{
		// There are three layouts. Query and XML reading use keys. Single or multiple edit gets a
		// shorter list in which both average flows are text already converted to display units
		// with one decimal. All other modes use a positional list in a fixed order.
		if (NumGetObjects == Num_GetObjects.query || NumGetObjects == Num_GetObjects.xml_read)
		{
			base.getObjects(Name, "Name", Type, "Type", IdentNrVentPattern, "IdentNrUtilizationPatternVent", IdentNrVentDevice, "IdentNrVentilationUnit", Count, "Quantity", Area, "AreaRoom", RoomHeight, "ClearRoomHeight", DesignFlowRateSupply, "DesignVolumeFlowRateSupply", DesignFlowRateExhaust, "DesignVolumeFlowRateExhaust");
			// The user-defined flow keys are exchanged only for the room type equal to
			// 99 (interzonal), or while SC_LS.coLoad is set.
			if (Type.Val == 99 || SC_LS.coLoad) base.getObjects(DesignFlowRateSupply, "SupplyFlowRateUserDef", DesignFlowRateExhaust, "ExhaustFlowRateUserDef", VolumeFlowinterzonal, "DesignFlowInterzonalUserDef");
		}
		else if (NumGetObjects == Num_GetObjects.getObject_to_CurList_4_SingleOrMultiEdit)
			base.getObjects(Name, Type, Count, IdentNrVentPattern, DesignFlowRateSupply, DesignFlowRateExhaust, getAverageVolumeFlowRate_m3_h(true,true).ToString("#0.#"), getAverageVolumeFlowRate_m3_h(false,true).ToString("#0.#"),AverageAirChange.s);
		else base.getObjects(Type, Count, DesignFlowRateSupply, IdentNrVentPattern, Area, RoomHeight, VolumeFlowinterzonal, UtilisationFactor, AverageAirChange, Name, DesignFlowRateExhaust, IdentNrVentDevice);
	}

	public string To_String(int nr)
	{
		// Produces "Room", the number, ", " and the type's text, followed by ": " and the name
		// only when the name is not empty.
		string s = SC_D.tr("Room") + " " + nr.ToString() + ", " + Type;
		if (Name.s != "") s += ": " + Name.s;

		return s;
	}


	public void CheckData_PH(object CalcObject, object CalcObject2, int nr)
	{
		string textBefore = SC_D.tr("Room") + " " + nr.ToString() + ", " + Type + ", ";
		if (!IdentNrVentPattern.OK) IdentNrVentPattern.validate();
		SC_ProgData.CheckObject_Calc(new object[] { IdentNrVentPattern }, CalcObject, textBefore,new[]{1});
		SC_ProgData.CheckObject_Calc(new object[] { DesignFlowRateSupply, DesignFlowRateExhaust }, CalcObject, textBefore,new[]{1});
		// A missing device is reported against CalcObject2 rather than CalcObject.
		if (IdentNrVentDevice.Val < 0) 
			SC_ProgData.addErrorText(textBefore + SC_D.tr("No ventilation device (unit) assigned"), CalcObject2,new[]{0});
	}

	public double getDefaltVolumeVent(bool convertUnit, bool coSet)
	{
		// The default exhaust flow is 60 for type 1, 40 for type 2 and 20 for any other type.
		double v = 20;
		if (Type.Val == 1) v = 60;
		else if (Type.Val == 2) v = 40;
		// With coSet, every room except type 99 gets supply 0 and exhaust v. The conversion below
		// happens after storing, so the stored values stay in SI units.
		if (coSet) {
			if(Type.Val != 99) {
				DesignFlowRateSupply.setValue_SI(0);
				DesignFlowRateExhaust.setValue_SI(v, "#0.#");
			}
		}
		if (convertUnit) v = SC_D.ConvertToIPifNecessary(v, UNITid.m3_h);
		return v;
	}

	/// <summary>
	/// Multiplies the utilization factor by the chosen design flow; for example, 0.5 × 60 gives 30.
	/// The result is 0 when either value is not valid.
	/// </summary>
	public double getAverageVolumeFlowRate_m3_h(bool coSupply, bool convertUnit)
	{
		double erg = 0;
		if (UtilisationFactor.isOK()) {
			String_NV sn;
			if (coSupply) sn = DesignFlowRateSupply;
			else sn = DesignFlowRateExhaust;
			if (sn.OK) erg = UtilisationFactor.Val * sn.Val;
		}
		if (convertUnit) erg = SC_D.ConvertToIPifNecessary(erg, UNITid.m3_h);
		return erg;
	}

	/// <summary>
	/// Interzonal flow is passed only for room type 99 (interzonal), otherwise NaN. When only
	/// adding the room to the case, 0 is returned.
	/// </summary>
	public double SendData_PH_orCalc(c_passive phpp_case, bool coCalc_AirFlowRateVentilationRoom)
	{
		double erg = double.NaN;
		double erg2 = 0;

		if (Type.Val == 99) {
			erg = SC_D.NaNifnotOK(VolumeFlowinterzonal); //	Volume flow rate interzonal air exchange	[m3 / h]
		}

		// In calculation mode, 0 takes the device position and the area and height are passed. In
		// add mode, the device number is passed and 0 is sent for area and height.
		if (coCalc_AirFlowRateVentilationRoom) erg2 = phpp_case.calc_AirChangeRateVentilationRoom(Count.Val, 0, Area.Val, RoomHeight.Val, DesignFlowRateSupply.Val, DesignFlowRateExhaust.Val, erg, IdentNrVentPattern.Val);
		else phpp_case.add_VentilationRoom(Count.Val, IdentNrVentDevice.Val, 0, 0, DesignFlowRateSupply.Val, DesignFlowRateExhaust.Val, erg, IdentNrVentPattern.Val);

		return erg2;
	}
	
	public void Calc_UtilFactor_AverageChangeRate(c_passive phpp_case)
	{
		// Both outputs are cleared first, so they stay empty whenever a check below fails.
		UtilisationFactor.s = "";
		AverageAirChange.s = "";
		dPH_UtilisationPatternVentilation ppvent = (dPH_UtilisationPatternVentilation)SC_ProgData.d.ListUtilisationPatternVentilation.getObjectWithNr(IdentNrVentPattern.Val);
		if (ppvent != null) {
			if (ppvent.CheckData_PH(null, 0, true)) {
				bool coINR = DesignFlowRateSupply.OK && DesignFlowRateExhaust.OK;
				double erg = double.NaN;

				if (Type.Val == 99) {
					erg = SC_D.NaNifnotOK(VolumeFlowinterzonal); //	Volume flow rate interzonal air exchange	[m3 / h]
				}

				// The calculation needs valid design flows, area and height, and a quantity above
				// 0.
				coINR = coINR && Area.OK && RoomHeight.OK && Count.Val > 0;

				if (coINR) {
					// The case is cleared and the pattern is sent before the room calculation, so
					// the case holds this room's pattern data when the factor is computed.
					phpp_case.clearAll();
					ppvent.SendData_PH(phpp_case);

					double VolFlowRateUtilizationFactor = SendData_PH_orCalc(phpp_case, true);

					// The factor must be stored before the next step, which reads
					// UtilisationFactor through getAverageVolumeFlowRate_m3_h.
					UtilisationFactor.setValue_SI(VolFlowRateUtilizationFactor, "#0.##");

					// berechne average air change rate
					double v3 = Area.Val * RoomHeight.Val;
					// The larger of the average supply and exhaust flows is divided by area ×
					// height, and the quantity is not used. Example: factor 0.5 with exhaust 60
					// and supply 0 gives 30, and 20 × 2.5 = 50 then gives 0.6.
					if (v3 > 0.0000000001) AverageAirChange.setValue_SI(Math.Max(getAverageVolumeFlowRate_m3_h(true,false), getAverageVolumeFlowRate_m3_h(false,false)) / v3, "#0.##");
				}
			}
		}
	}

	/// <summary>
	/// itype 1 and 2 select the design supply or exhaust flow, 3 and 4 the average supply or
	/// exhaust in SI, and any other value gives 0. The result is multiplied by the quantity; for
	/// example, exhaust 40 for 3 rooms gives 120.
	/// </summary>
	public double getVolumeVent_m3_h(int itype)
	{
		double erg = 0;
		if (itype == 1) {
			if (DesignFlowRateSupply.OK) erg = DesignFlowRateSupply.Val;
		} else if (itype == 2) {
			if (DesignFlowRateExhaust.OK) erg = DesignFlowRateExhaust.Val;
		}
		else if (itype == 3) erg = getAverageVolumeFlowRate_m3_h(true, false);
		else if (itype == 4) erg = getAverageVolumeFlowRate_m3_h(false, false);
		return erg * Count.Val;
	}

}

public class ListPH_Room : C_BasicArrayList
{
	public override object createObject() => new dPH_Room();

	/// <summary>
	/// Replaces the list with four rooms of types 1 to 4, each with supply 0 and a default exhaust
	/// of 60, 40, 20 and 20.
	/// </summary>
	public void FillWithStandard()
	{
		Clear();

		for (int i = 1; i < 5; i++) {

			dPH_Room room = new dPH_Room();
			room.Type.Val = i;
			room.getDefaltVolumeVent(false,true);

			Add(room);
		}
	}

	public void validateObjects()
	{
		foreach (dPH_Room r in this) r.IdentNrVentPattern.validate();
	}

	/// <summary>
	/// Rooms are numbered from 1 in list order. Each room using pattern idnr appends textBefore, ",
	/// " and its description to s.
	/// </summary>
	public void CheckUsed(int idnr, string textBefore, ref string s)
	{
		int nr = 0;
		foreach (dPH_Room r in this) {
			nr++;
			if (r.IdentNrVentPattern.Val == idnr) s += textBefore + ", " + r.To_String(nr);
		}
	}

	/// <summary>
	/// The four sums are design supply, design exhaust, average supply and average exhaust. The
	/// design sums use Val whether or not the field is valid. Only those two are converted below,
	/// because the averages are already requested in display units. Each sum is formatted with one
	/// decimal.
	/// </summary>
	public string[] getSumsFlow()
	{
		double[] sums = new double[4];
		string[] result = new string[4];

		for (int i = 0; i < sums.Length; i++) sums[i] = 0;

		foreach (dPH_Room r in this) {
			sums[0] += r.DesignFlowRateSupply.Val;
			sums[1] += r.DesignFlowRateExhaust.Val;
			sums[2] += r.getAverageVolumeFlowRate_m3_h(true,true);
			sums[3] += r.getAverageVolumeFlowRate_m3_h(false,true);
		}

		for (int i = 0; i < 2; i++) {
			sums[i] = SC_D.ConvertToIPifNecessary(sums[i], UNITid.m3_h);
		}

		for (int i = 0; i < sums.Length; i++) {
			result[i] = sums[i].ToString("#0.#");
		}

		return result;
	}
}
