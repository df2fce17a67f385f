/*
 * Models the emitter side of one HVAC system. A distribution object keeps four typed lists:
 * radiators, TABS, KlimaBrunnen units and indoor air distribution units. It also holds shared TABS
 * temperature and surface-humidity settings. Each item class exposes its fields through getObjects
 * in model, print-table and default modes. Validation runs from the distribution's
 * CheckData_WUFIplus into every list item, and each item's setDataInList flattens its values into
 * a List<double>, partly reading settings held by the parent distribution. Many branches switch on
 * whether the parent system's Definition is TABSdetailed_Cooling.
 */
using System;
using System.Collections.Generic;
using BranoRia;
using RS_Output;
using RS_Forms;
using TallaNia;
using Building_3D;

namespace Building_3D
{
	/// <summary>
	/// List of d_HVACsys entries identified by IdentNr.Val; new entries are built by createObject
	/// and receive pVar as it stands at that moment, so pVar has to be set before the list creates
	/// objects.
	/// </summary>
	public class List_HVACsys : C_BasicArrayList
	{
		public d_Variant pVar;

		public override object createObject()
		{
			return new d_HVACsys(pVar);
		}

		/// <summary>
		/// The cast means every object in this list must be a d_HVACsys, otherwise an
		/// InvalidCastException is thrown.
		/// </summary>
		public override int getIdentNrOfObject(object o)
		{
			return ((d_HVACsys)o).IdentNr.Val;
		}

		public override void setIdentNrToObject(int IdentNr, object o)
		{
			((d_HVACsys)o).IdentNr.Val = IdentNr;
		}

	}

	/// <summary>
	/// Container for all emitters of one d_HVACsys, plus distribution-wide settings that TABS items
	/// read when they write their data.
	/// </summary>
	public class d_HVACsysDistribution : C_Basic
	{
		/// <summary>
		/// The four lists share one class; the kind number passed in the constructor (0 to 3) alone
		/// decides what each list's createObject builds.
		/// </summary>
		public List_HVACsys_Radiator_Tab List_Radiator;
		public List_HVACsys_Radiator_Tab List_Tab;
		public List_HVACsys_Radiator_Tab List_TabKlimaBrunnen;
		public List_HVACsys_Radiator_Tab List_SplitDistributionUnit;
		public String_NV number_of_persons_residentialNOTUSED = new String_NV("Number of persons residential", UNITid.Integer, 0.0, 3, 0.0, 1000.0);
		public String_NV number_of_persons_non_residentialNOTUSED = new String_NV("Number of persons non-residential", UNITid.Integer, 0.0, 3, 0.0, 1000.0);
		/// <summary>
		/// Validated only when CheckData_WUFIplus is called with DHWrelevant true.
		/// </summary>
		public String_NV temperature_tap_water = new String_NV("Design temperature of tap water", UNITid.temperature, 45.0, 6, 0.0, 100.0);
		public d_HVACsys parentHVACsys;
		/// <summary>
		/// These five TABS temperatures are shared by every d_Tab: in non-cooling mode
		/// d_Tab.setDataInList copies all five into each TABS item's data row.
		/// </summary>
		public String_NV DesignSupplyTemperatureTABS  = new String_NV("Design supply temperature", UNITid.temperature, 35.0, 5, 0.0, 100.0);
		public String_NV SetpointReturnTemperatureLowTABS = new String_NV("Setpoint return temperature low", UNITid.temperature, 35.0, 5, 0.0, 100.0);
		public String_NV AverageOutdoorTemperatureLowTABS = new String_NV("Average outdoor temperature low", UNITid.temperature, -10.0, 5, -20.0, 100.0);
		public String_NV SetpointReturnTemperatureHighTABS = new String_NV("Setpoint return temperature high", UNITid.temperature, 35.0, 5, 0.0, 100.0);
		public String_NV AverageOutdoorTemperatureHighTABS = new String_NV("Average outdoor temperature high", UNITid.temperature, 20.0, 5, -20.0, 100.0);
		/// <summary>
		/// Together with the two flags below, appended to each d_Tab's data row when the system
		/// definition is TABSdetailed_Cooling.
		/// </summary>
		public String_NV LimitRHSurface = new String_NV("Relative humidity limit", UNITid.relhumidity, 65.0, 5, 0.0, 100.0);
		public Bool_N PreventSurfaceCondensationTABS = new Bool_N("Prevent surface condansation", true);
		public Bool_N LimitSurfaceHumidity = new Bool_N("Limit surface humidity", false);


		/// <summary>
		/// parentHVACsys is stored before the lists are built; lists of kind 2 and 3 later read
		/// parentDistribution.parentHVACsys when creating items.
		/// </summary>
		public d_HVACsysDistribution(d_HVACsys parentHVACsys)
		{
			this.parentHVACsys = parentHVACsys;
			List_Radiator = new List_HVACsys_Radiator_Tab(0, this);
			List_Tab = new List_HVACsys_Radiator_Tab(1, this);
			List_TabKlimaBrunnen = new List_HVACsys_Radiator_Tab(2, this);
			List_SplitDistributionUnit = new List_HVACsys_Radiator_Tab(3, this);
			
			SC_ProgData.setHintNrs(this);
		}

		/// <summary>
		/// In the two model modes every object is followed by its key string; the optional groups
		/// are included only under the conditions below, so their keys exist in the model only for
		/// those cases.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects == Num_GetObjects.toModel_ || NumGetObjects == Num_GetObjects.fromModel_)
			{
				getObjects(new object[] { List_Radiator, "Radiators", "Radiator", List_Tab, "Tabs", "Tab", List_TabKlimaBrunnen, "TabsKlimaBrunnen", "TabKlimaBrunnen", List_SplitDistributionUnit, "AirDistributionUnits", "AirDistributionUnit", temperature_tap_water, "TemperatureTapWater"});
				// The TABS temperature block is included for detailed TABS systems, or whenever
				// SC_LS.coLoad is true.
				if (parentHVACsys.hasTABSdetailed()
					|| SC_LS.coLoad)
					{
						getObjects(new object[] { DesignSupplyTemperatureTABS, "DesignSupplyTemperatureTABS",
							SetpointReturnTemperatureLowTABS, "SetpointReturnTemperatureLowTABS",
							AverageOutdoorTemperatureLowTABS, "AverageOutdoorTemperatureLowTABS",
							SetpointReturnTemperatureHighTABS, "SetpointReturnTemperatureHighTABS",
							AverageOutdoorTemperatureHighTABS, "AverageOutdoorTemperatureHighTABS"
							});
					}
				// The condensation and humidity group is tied to the cooling definition in the
				// same way, again also enabled by SC_LS.coLoad.
				if (parentHVACsys.Definition.Val == (int)HVACsys.Def.TABSdetailed_Cooling
					|| SC_LS.coLoad)
				{
					getObjects(new object[] { PreventSurfaceCondensationTABS, "PreventSurfaceCondensationTABS",
						LimitSurfaceHumidity, "LimitSurfaceHumidity",
						LimitRHSurface, "LimitRHSurface" });
				}
			}
			else
			{
				// Default mode lists objects without keys; this list names List_Radiator, List_Tab
				// and List_TabKlimaBrunnen but not List_SplitDistributionUnit.
				getObjects(new object[] { List_Radiator, List_Tab, 
					number_of_persons_residentialNOTUSED, number_of_persons_non_residentialNOTUSED,
					temperature_tap_water,
					DesignSupplyTemperatureTABS,
					SetpointReturnTemperatureLowTABS,
					AverageOutdoorTemperatureLowTABS,
					SetpointReturnTemperatureHighTABS,
					AverageOutdoorTemperatureHighTABS,
					List_TabKlimaBrunnen,
					PreventSurfaceCondensationTABS,
					LimitSurfaceHumidity,
					LimitRHSurface
				});
				
			}
		}

		/// <summary>
		/// Checks every item first, then this object's own fields; the tap water check depends on
		/// SC_ProgData.OKcalc as it stands after all item checks, while the TABS temperature check
		/// depends only on hasTABSdetailed.
		/// </summary>
		public void CheckData_WUFIplus(d_HVACsys calcObject, bool DHWrelevant)
		{
			// Radiators are numbered from 1 in list order for their messages; with three radiators
			// the prefixes read Radiator 1, Radiator 2, Radiator 3. Other item kinds get no number
			// here.
			int n = 1;
			// foreach casts each element to the list's item type, which matches what createObject
			// builds for that list's kind.
			foreach (d_Radiator r in List_Radiator)
			{
				r.CheckData_WUFIplus(calcObject, n, parentHVACsys.pVar);
				n++;
			}
			foreach (d_Tab ta in List_Tab)
				ta.CheckData_WUFIplus(calcObject, parentHVACsys.pVar);
			foreach (d_TabKlimaBrunnen tk in List_TabKlimaBrunnen)
				tk.CheckData_WUFIplus(calcObject, parentHVACsys.pVar);
			foreach (d_SplitDistributionUnit tk in List_SplitDistributionUnit)
				tk.CheckData_WUFIplus(calcObject, parentHVACsys.pVar);

			// Because OKcalc is read after the item loops, an error found in any item skips the
			// tap water check.
			if (SC_ProgData.OKcalc)
			{
				if (DHWrelevant)
				{
					SC_ProgData.CheckObject_Calc(new object[] { temperature_tap_water }, calcObject, new int[] { 1, 1, 2 });
				}
			}
			if (parentHVACsys.hasTABSdetailed())
			{
				SC_ProgData.CheckObject_Calc(new object[] { DesignSupplyTemperatureTABS, SetpointReturnTemperatureLowTABS, AverageOutdoorTemperatureLowTABS,
					SetpointReturnTemperatureHighTABS, AverageOutdoorTemperatureHighTABS }, calcObject, new int[] { 1, 0 });
			}
		}

		/// <summary>
		/// Rebuilds the emitter set: all four lists are cleared, then one default item is added per
		/// recognised type code in types. Unknown codes add nothing, and a repeated code adds
		/// another item with the same default name ending in 1. With types null, all lists end up
		/// empty.
		/// </summary>
		public void Set_Distributions(d_HVACsys p, params int[] types)
		{
			List_Radiator.Clear();
			List_Tab.Clear();
			List_TabKlimaBrunnen.Clear();
			List_SplitDistributionUnit.Clear();
			// Example: types {T_RadiatorSpecific, T_TabSpecific} leaves one radiator and one TABS
			// item, each assigned to the first heated zone of p's building.
			if (types != null)
				for (int i = 0, ii = types.Length; i < ii; i++)
				{
					if (types[i] == (int)EmitterTypes.T_RadiatorSpecific)
					{
						// Radiator and TABS items are parented to this distribution, while
						// KlimaBrunnen and split units below receive parentHVACsys, matching what
						// createObject in List_HVACsys_Radiator_Tab passes.
						d_Radiator r = new d_Radiator(this);
						r.IdentNrZone.Val = p.pVar.Building.getIdNrFirstHeatedZone();
						r.Name.s = SC_D.tr("Radiator") + " 1";
						List_Radiator.Add(r);
					}
					else if (types[i] == (int)EmitterTypes.T_TabSpecific)
					{
						d_Tab r = new d_Tab(this);
						r.IdentNrZone.Val = p.pVar.Building.getIdNrFirstHeatedZone();
						r.Name.s = SC_D.tr("TABS") + " 1";
						List_Tab.Add(r);
					}
					else if (types[i] == (int)EmitterTypes.T_KlimabrunnenSpecific)
					{
						d_TabKlimaBrunnen r = new d_TabKlimaBrunnen(parentHVACsys);
						r.IdentNrZone.Val = p.pVar.Building.getIdNrFirstHeatedZone();
						r.Name.s = SC_D.tr("Cooling fountain") + " 1";
						List_TabKlimaBrunnen.Add(r);
					}
					else if (types[i] == (int)EmitterTypes.T_SplitDistributionUnit)
					{
						d_SplitDistributionUnit r = new d_SplitDistributionUnit(parentHVACsys);
						r.IdentNrZone.Val = p.pVar.Building.getIdNrFirstHeatedZone();
						r.Name.s = SC_D.tr("Indoor air distribution unit") + " 1";
						List_SplitDistributionUnit.Add(r);
					}
				}
		}
	}
	


	/// <summary>
	/// Radiator in Zone.
	/// </summary>
	public class d_Radiator : C_Basic
	{
		public int indexDev;
		public d_HVACsysDistribution parentDistribution;						// Link to the parent object
		public C_FilmColorRect fcr=null;

		/// <summary>
		/// Starts at -1 until a zone is chosen from the heated-zone attachment list; ZoneNr turns
		/// it into the Location text of the print table.
		/// </summary>
		public Int_NV IdentNrZone = new Int_NV("Localization", -1, SC_ProgData.indexListHeatedZoneAttachment);
		public String_N Name = new String_N("", "Name", 30);
		/// <summary>
		/// setDataInList multiplies this value by 1000, so an entry of 1.5 is passed on as 1500.
		/// </summary>
		public String_NV NominalHeatPowerUsedEmitter = new String_NV("Nominal\u00A0heat\u00A0power\u00A0of\u00A0the\u00A0used\u00A0radiator (75/65/20°C)", UNITid.heat_power, "", 6, 0.01, 30000);
		public String_NV MassEmitterIncludingWater = new String_NV("Mass\u00A0of\u00A0radiator\u00A0including\u00A0water", UNITid.weight, 50.0, 5, 0.0, 30000.0);
		public String_NV Radiator_exponent = new String_NV("Radiator exponent", UNITid.Integer, 1.2831, 5, 1.0, 1.5);
		public String_NV MaxiamalEmitterMassflow = new String_NV("Maximal\u00A0radiator\u00A0mass flow", UNITid.kgh, 0.1, 6, 0.0, 999.0);
		public String_NV DesignSupplyTemperature = new String_NV("Design supply temperature", UNITid.temperature, 55.0, 5, 0.0, 100.0);
		public String_NV RadiantPart = new String_NV("Radiant part", UNITid.Integer, "", 5, 0.0, 1.0);

		public d_Radiator(d_HVACsysDistribution parentDistribution)
		{
			SC_ProgData.setHintNrs(this);
			this.parentDistribution = parentDistribution;
		}

		/// <summary>
		/// Model modes pair each field with its key. The print table always starts with a Location
		/// column, and adds the four sizing fields only when the definition is not
		/// TABSdetailed_Cooling.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects == Num_GetObjects.toModel_ || NumGetObjects == Num_GetObjects.fromModel_)
			{
				getObjects(new object[] { IdentNrZone, "LocalizationZone_IdentNr", Name, "Name", NominalHeatPowerUsedEmitter, "NominalHeatPower", MassEmitterIncludingWater, "MassIncludingWater", Radiator_exponent, "RadiatorExponent", MaxiamalEmitterMassflow, "MaximalMassflow", DesignSupplyTemperature, "SupplyTemperature", RadiantPart, "RadiantPart"});
			}
			else if (NumGetObjects == Num_GetObjects.toTableForCalcAndPrint)
			{
				// A fresh String_N is built on every call, so the Location text always follows the
				// current IdentNrZone.
				getObjects(new object[] { new String_N(SC_ProgData.ZoneNr(IdentNrZone.Val), "Location", 40) });
				if (parentDistribution.parentHVACsys.Definition.Val == (int)HVACsys.Def.TABSdetailed_Cooling)
				{
				}
				else
					getObjects(new object[] { NominalHeatPowerUsedEmitter, MassEmitterIncludingWater, Radiator_exponent, MaxiamalEmitterMassflow});
			}
			else
			{
				getObjects(new object[] { IdentNrZone, Name, NominalHeatPowerUsedEmitter, MassEmitterIncludingWater, Radiator_exponent, MaxiamalEmitterMassflow, DesignSupplyTemperature, RadiantPart});
			}
		}

		/// <summary>
		/// Builds the title as the SC_D.tr result for Radiator, two spaces and the number, plus ":
		/// " and the name when one is set; for nr 2 and name Kitchen the title ends in 2: Kitchen.
		/// </summary>
		public String getName(int nr)
		{
			String s = SC_D.tr("Radiator") + "  " + nr.ToString();
			if (Name.s != "")
				s += ": " + Name.s;
			return s;
		}

		/// <summary>
		/// ss prefixes the messages with the radiator number given by the caller. Nothing is
		/// checked if OKcalc is already false on entry; otherwise the zone assignment is checked,
		/// then one of two field sets depending on the definition.
		/// </summary>
		public void CheckData_WUFIplus(d_HVACsys calcObject, int nr, d_Variant pVar)
		{
			String ss = SC_D.tr("Radiator") + " " + nr.ToString() + ", ";
			if (SC_ProgData.OKcalc)
			{
				SC_ProgData.CheckData_WUFIplusTABSAssign(calcObject, pVar, this.IdentNrZone,null,null, false);
				if (parentDistribution.parentHVACsys.Definition.Val == (int)HVACsys.Def.TABSdetailed_Cooling)
					SC_ProgData.CheckObject_Calc(ss, new object[] { NominalHeatPowerUsedEmitter, RadiantPart }, calcObject, new int[] { 1, 0 });
				else
					SC_ProgData.CheckObject_Calc(ss, new object[] { NominalHeatPowerUsedEmitter, MassEmitterIncludingWater, Radiator_exponent, MaxiamalEmitterMassflow, IdentNrZone }, calcObject, new int[] { 1, 0 });
			}
		}

		/// <summary>
		/// The output row has a fixed position for each value and differs in length by mode.
		/// TABSdetailed_Cooling gives three values (scaled power, radiant part, zone id); otherwise
		/// six values, ending with supply temperature and zone id.
		/// </summary>
		public void setDataInList(List<double> ld)
		{
			if (parentDistribution.parentHVACsys.Definition.Val == (int)HVACsys.Def.TABSdetailed_Cooling)
				SC_D.Fill_List(ld, new double[] {NominalHeatPowerUsedEmitter.Val * 1000, RadiantPart.Val, IdentNrZone.Val});
			else
				SC_D.Fill_List(ld, new double[] { NominalHeatPowerUsedEmitter.Val * 1000, MassEmitterIncludingWater.Val, Radiator_exponent.Val, MaxiamalEmitterMassflow.Val, DesignSupplyTemperature.Val, IdentNrZone.Val });
		}

		/// <summary>
		/// Prints the print-table field set of getObjects under the title from getName(nr).
		/// </summary>
		public void CreateOutput_InputData(C_OutputPredefined OutputPredefined, int nr)
		{
			OutputPredefined.NewSmallTable(getName(nr), this, BranoRia.Num_GetObjects.toTableForCalcAndPrint, new double[] { 10, 7});
		}

	}


	/// <summary>
	/// TAB in Zone
	/// </summary>
	public class d_Tab : C_Basic
	{
		public d_HVACsysDistribution parentDistribution;
		public int indexDev;

		public String_N Name = new String_N("", "Name", 30);
		public String_NV EdgeAreaWidth = new String_NV("Edge area width", UNITid.length_m, 0.2, 6, 0.0, 1000.0);
		public String_NV distance_between_pipe = new String_NV("Distance between pipe", UNITid.length_m, 0.2, 6, 0.0, 1.0);
		public String_NV inner_pipe_diameter = new String_NV("Inner pipe diameter", UNITid.length_m, 0.050, 6, 0.0, 1.0);
		public String_NV pipe_wall_thickness = new String_NV("Pipe wall thickness", UNITid.length_m, 0.001, 6, 0.0, 0.1);
		public String_NV thermal_conductivity_of_pipewall = new String_NV("Thermal conductivity of pipewall", UNITid.length_m, 0.25, 6, 0.0, 1.0);

		public String_NV max_mass_flow = new String_NV("Maximal mass flow", UNITid.kgh, 0.1, 6, 0.0, 999.0);
		public String_NV DesignSupplyTemperatureNOTUSED = new String_NV("Design supply temperature", UNITid.temperature, 35.0, 5, 0.0, 100.0);
		public String_NV NominalHeatPower = new String_NV("Nominal\u00A0heat\u00A0power", UNITid.heat_power, "", 6, 0.00, 30000000.0);
		public String_NV NominalCoolingPower = new String_NV("Nominal\u00A0cooling\u00A0power", UNITid.heat_power, "", 6, 0.00, 30000000.0);

			
		/// <summary>
		/// The zone, component and component-layer ids all start at -1 and are passed together to
		/// the TABS assignment check.
		/// </summary>
		public Int_NV IdentNrZone = new Int_NV("Zone", -1, SC_ProgData.indexListHeatedZoneAttachment);
		public Int_NV IdentNrComponent = new Int_NV("Component", -1, SC_ProgData.indexListComponentZoneAttachment);
		public Int_NV IdentNrLayerComponent = new Int_NV("Component layer", -1, SC_ProgData.indexListComponentLayers);

		public int indexFirstCurve = 0;
		public int indexLastCurve = 0;

		public d_Tab(d_HVACsysDistribution parentDistribution)
		{
			SC_ProgData.setHintNrs(this);
			this.parentDistribution = parentDistribution;
		}
		/// <summary>
		/// In the print table, TABSdetailed_Cooling shows the two nominal powers; other definitions
		/// show the pipe and edge geometry instead.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects == Num_GetObjects.toModel_ || NumGetObjects == Num_GetObjects.fromModel_)
				getObjects(new object[] { IdentNrZone,"IdentNrZone",IdentNrComponent,"IdentNrComponent",IdentNrLayerComponent, "IdentNrComponentLayer", Name, "Name", EdgeAreaWidth, "EdgeAreaWidth", distance_between_pipe, "DistanceBetweenPipe", inner_pipe_diameter, "InnerPipeDiameter", pipe_wall_thickness, "PipeWallThickness", thermal_conductivity_of_pipewall, "ThermalConductivityPipeWall", max_mass_flow, "MaximalMassFlow", NominalHeatPower, "NominalHeatPower", NominalCoolingPower, "NominalCoolingPower" });
			else if (NumGetObjects == Num_GetObjects.toTableForCalcAndPrint)
			{
				getObjects(new object[] { new String_N(SC_ProgData.ZoneNr(IdentNrZone.Val), "Location", 40) });
				if (parentDistribution.parentHVACsys.Definition.Val == (int)HVACsys.Def.TABSdetailed_Cooling)
				{
					getObjects(new object[] { NominalHeatPower, NominalCoolingPower });
				}
				else
				getObjects(new object[] { EdgeAreaWidth, distance_between_pipe, inner_pipe_diameter, pipe_wall_thickness, thermal_conductivity_of_pipewall });
			}
			else
			{
				getObjects(new object[] { Name, EdgeAreaWidth, distance_between_pipe, inner_pipe_diameter, pipe_wall_thickness, thermal_conductivity_of_pipewall, IdentNrZone, IdentNrComponent, IdentNrLayerComponent, DesignSupplyTemperatureNOTUSED, max_mass_flow, NominalHeatPower, NominalCoolingPower });
			}
		}

		/// <summary>
		/// Looks up the assigned component in the building's component list by IdentNrComponent.
		/// </summary>
		private d_Component getComponent(d_Variant pVar)
		{
			return pVar.Building.ListComponent.getComponent(IdentNrComponent.Val);
		}

		/// <summary>
		/// The assignment check runs before OKcalc is read, so it runs even if an earlier item
		/// already failed. The field checks that follow depend on the outcome.
		/// </summary>
		public void CheckData_WUFIplus(object calcObject, d_Variant pVar)
		{
			SC_ProgData.CheckData_WUFIplusTABSAssign(calcObject, pVar, this.IdentNrZone, this.IdentNrComponent, this.IdentNrLayerComponent, false);
			if (SC_ProgData.OKcalc)
			{
				if (parentDistribution.parentHVACsys.Definition.Val == (int)HVACsys.Def.TABSdetailed_Cooling)
				SC_ProgData.CheckObject_Calc(new object[] { NominalHeatPower, NominalCoolingPower }, calcObject, new int[] { 1, 1 });
				else
					SC_ProgData.CheckObject_Calc(new object[] { EdgeAreaWidth, distance_between_pipe, inner_pipe_diameter, pipe_wall_thickness, thermal_conductivity_of_pipewall, max_mass_flow }, calcObject, new int[] { 1, 0 });
			}
		}

		/// <summary>
		/// Writes one row whose length and order depend on the definition. Cooling gives 8 values:
		/// both powers times 1000, the three ids, the parent's two flags as doubles and the RH
		/// limit. Otherwise 15 values: component area, seven pipe and flow values, the parent's
		/// five TABS temperatures, then the three ids.
		/// </summary>
		public void setDataInList(List<double> ld, d_Variant pVar)
		{
			if (parentDistribution.parentHVACsys.Definition.Val == (int)HVACsys.Def.TABSdetailed_Cooling)
				SC_D.Fill_List(ld, new double[] { NominalHeatPower.Val * 1000, NominalCoolingPower.Val * 1000, IdentNrZone.Val, IdentNrComponent.Val, IdentNrLayerComponent.Val
				, SC_D.BoolDouble(parentDistribution.PreventSurfaceCondensationTABS.Val), SC_D.BoolDouble(parentDistribution.LimitSurfaceHumidity.Val), parentDistribution.LimitRHSurface.Val});
			else
			{
				// The first value of the non-cooling row is the Area of the component found
				// through IdentNrComponent, so that id has to name an existing component when this
				// runs.
				d_Component comp = pVar.Building.ListComponent.getComponent(IdentNrComponent.Val);
				// Note the order: distance_between_pipe comes before EdgeAreaWidth here, unlike in
				// the field declarations and the print table.
				SC_D.Fill_List(ld, new double[] { comp.Area, distance_between_pipe.Val, EdgeAreaWidth.Val, inner_pipe_diameter.Val, pipe_wall_thickness.Val, thermal_conductivity_of_pipewall.Val, max_mass_flow.Val,
				 parentDistribution.DesignSupplyTemperatureTABS.Val,
					parentDistribution.SetpointReturnTemperatureLowTABS.Val, parentDistribution.AverageOutdoorTemperatureLowTABS.Val, parentDistribution.SetpointReturnTemperatureHighTABS.Val, parentDistribution.AverageOutdoorTemperatureHighTABS.Val,
					IdentNrZone.Val, IdentNrComponent.Val, IdentNrLayerComponent.Val});
			}
		}

		/// <summary>
		/// The table title is built by ConnectStringName from TABS, the item number and Name.s.
		/// </summary>
		public void CreateOutput_InputData(C_OutputPredefined OutputPredefined, int nr)
		{
			OutputPredefined.NewSmallTable(SC_D.ConnectStringName("TABS" ,nr, Name.s), this, BranoRia.Num_GetObjects.toTableForCalcAndPrint, new double[] { 10, 7 });
		}

	}

	/// <summary>
	/// Tab Klimabrunnen
	/// </summary>
	public class d_TabKlimaBrunnen : C_Basic
	{
		/// <summary>
		/// Time-period profile holding two columns, a flow in kgh and a temperature, defined in the
		/// constructor.
		/// </summary>
		public d_PeriodsProfilesUniversal periodsFlowTemperature;
		public String_N Name = new String_N("", "Name", 30);
		public Int_NV IdentNrZone = new Int_NV("Zone", -1, SC_ProgData.indexListHeatedZoneAttachment);
		public Int_NV IdentNrComponent = new Int_NV("Component", -1, SC_ProgData.indexListComponentZoneAttachment);
		/// <summary>
		/// Defaults to entry 1 of the KlimaBrunnen control list; setDataInList passes the stored
		/// value on as a double.
		/// </summary>
		public Int_NV Control = new Int_NV("Control", 1, SC_ProgData.indexList_ControlKlimabrunnen);
		public String_NV EmissionWater = new String_NV("Water long wave emissivity", UNITid.Integer, 0.95, 6, 0.0, 1.0);
		public String_NV HeightWall = new String_NV("Height", UNITid.length_m, 2.1, 6, 0.1, 9999.9);

		public String_NV AirVelocity = new String_NV("Air velocity in front of water surface", UNITid.m_per_s, 0.5, 6, 0.0, 1000.0);
		public Bool_N BothSides = new Bool_N("Water flows on both sides", false);

		public int indexDev;
		/// <summary>
		/// oparent is handed only to the profile; both Set_Distributions and
		/// List_HVACsys_Radiator_Tab pass the owning d_HVACsys.
		/// </summary>
		public d_TabKlimaBrunnen(object oparent)
		{
			SC_ProgData.setHintNrs(this);
			periodsFlowTemperature = new d_PeriodsProfilesUniversal("WaterSupply",
				PeriodsNr.KlimaBrunnen_WaterSupply, oparent);

			periodsFlowTemperature.newDataDefinition_String_NV(false,
				"Flow", "Flow", 0, 9999999, 8, double.NaN, 1,
					new UNITid[] { UNITid.kgh});
			periodsFlowTemperature.newDataDefinition_String_NV(true,
				"Temperature", "Temperature",0, 50, 8, double.NaN, 1,
					new UNITid[] { UNITid.temperature });

		}

		/// <summary>
		/// Lists and selectors that rely on ToString show the item's Name text.
		/// </summary>
		public override string ToString()
		{
			return Name.s;
		}
		
		/// <summary>
		/// The flow and temperature profile is written only in model and default modes, never in
		/// the print table.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects == Num_GetObjects.toModel_ || NumGetObjects == Num_GetObjects.fromModel_)
				getObjects(new object[] { Name, "Name", IdentNrZone, "IdentNrZone", IdentNrComponent,"IdentNrComponent", HeightWall, "HeightWall", EmissionWater, "LongwaveEmissionWater", BothSides, "FlowBothSides", AirVelocity, "AirVelocity",
				Control, "Control", periodsFlowTemperature, "WaterFlow" });
			else if (NumGetObjects == Num_GetObjects.toTableForCalcAndPrint)
				getObjects(new object[] {
					new String_N(SC_ProgData.ZoneNr(IdentNrZone.Val), "Location", 40),
					IdentNrComponent, HeightWall, EmissionWater, BothSides, AirVelocity, Control });
			else
				getObjects(new object[] { Name, IdentNrZone, IdentNrComponent, EmissionWater, BothSides, periodsFlowTemperature, HeightWall,  Control, AirVelocity });
		}

		private d_Component getComponent(d_Variant pVar)
		{
			return pVar.Building.ListComponent.getComponent(IdentNrComponent.Val);
		}
		/// <summary>
		/// The assignment check covers zone and component but no layer, and its last argument is
		/// true, unlike the other item types. Height and emissivity are checked next, then the
		/// profile.
		/// </summary>
		public void CheckData_WUFIplus(object calcObject, d_Variant pVar)
		{
			SC_ProgData.CheckData_WUFIplusTABSAssign(calcObject, pVar, this.IdentNrZone, this.IdentNrComponent, null, true);
			if (SC_ProgData.OKcalc)
			{
				SC_ProgData.CheckObject_Calc(new object[] { HeightWall, EmissionWater}, calcObject, new int[] { 1, 0 });
			}
			
				// OKcalc is read again, so a failed height or emissivity check skips the profile
				// validation.
				if (SC_ProgData.OKcalc)
				{
					string err;
					string wa = "";
					// A failed profile gives an error, and any warning text is added as well, even
					// when the profile itself passes.
					if (!periodsFlowTemperature.OK(out err, out wa))
					{
						SC_ProgData.addErrorText(err, calcObject, new int[] { 1, 1 });
					}
					if (wa != "")
						SC_ProgData.addWarning(wa, calcObject);
				}

			
		}

		/// <summary>
		/// Writes seven values in fixed order; profile values are not part of this row.
		/// </summary>
		public void setDataInList(List<double> ld, d_Variant pVar)
		{
			SC_D.Fill_List(ld, new double[] {
				HeightWall.Val, EmissionWater.Val,
				SC_D.BoolDouble(BothSides.Val), Control.Val, AirVelocity.Val,
				IdentNrZone.Val, IdentNrComponent.Val
			});
		}
		public void CreateOutput_InputData(RS_Output.C_OutputPredefined OutputPredefined, int nr)
		{
			OutputPredefined.NewSmallTable(
				SC_D.ConnectStringName("Klimabrunnen", nr, Name.s), 
				this, BranoRia.Num_GetObjects.toTableForCalcAndPrint, new double[] { 10, 7 });
		}
	}


	/// <summary>
	/// Indoor air distribution unit in Zone
	/// </summary>
	public class d_SplitDistributionUnit : C_Basic
	{
		/// <summary>
		/// Profile with a single air flow column in kgh, defined in the constructor.
		/// </summary>
		public d_PeriodsProfilesUniversal MaxRecirculationAirFlow;

		public String_N Name = new String_N("", "Name", 30);
		public Int_NV IdentNrZone = new Int_NV("Zone", -1, SC_ProgData.indexListHeatedZoneAttachment);
		public String_NV EvaporatorSurfaceArea = new String_NV("Evaporator surface area", UNITid.area, 30.0, 8, 0.001, 100000000.0);
		public String_NV EvaporatorHeatFlowCoefficient = new String_NV("Evaporator heat flow coefficient", UNITid.heat_transfer_coefficient, 80.0, 8, 0.001, 100000000.0);
		public String_NV IndoorAirDistributionFanPower = new String_NV("Indoor air distribution fan power", UNITid.power, 230, 8, 0.001, 1000000000.0);
		public String_NV MaximalLiquidMassflow = new String_NV("Maximal liquid massflow", UNITid.kgh, "", 8, 1e-06, 1000000000000);

		public int indexDev;
		public d_SplitDistributionUnit(object oparent)
		{
			SC_ProgData.setHintNrs(this);
			MaxRecirculationAirFlow = new d_PeriodsProfilesUniversal("MaxRecirculationAirFlow",
				PeriodsNr.SplitDistributionUnit_MaxRecirculationAirFlow, oparent);

			MaxRecirculationAirFlow.newDataDefinition_String_NV(true,
				"Air flow", "MaxAirFlow", 0, 9999999, 8, double.NaN, 1,
					new UNITid[] { UNITid.kgh});

		}

		public override string ToString()
		{
			return Name.s;
		}
		
		/// <summary>
		/// MaxRecirculationAirFlow is part of the model modes only; the print table and default
		/// mode list just the fixed fields.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects == Num_GetObjects.toModel_ || NumGetObjects == Num_GetObjects.fromModel_)
				getObjects(new object[] { Name, "Name", IdentNrZone, "IdentNrZone", EvaporatorSurfaceArea, "EvaporatorSurfaceArea", EvaporatorHeatFlowCoefficient, "EvaporatorHeatFlowCoefficient", IndoorAirDistributionFanPower, "IndoorAirDistributionFanPower", MaximalLiquidMassflow, "MaximalLiquidMassflow", MaxRecirculationAirFlow, "MaxRecirculationAirFlow" });
			else if (NumGetObjects == Num_GetObjects.toTableForCalcAndPrint)
				getObjects(new object[] {
							new String_N(SC_ProgData.ZoneNr(IdentNrZone.Val), "Location", 40), EvaporatorSurfaceArea, EvaporatorHeatFlowCoefficient,
					IndoorAirDistributionFanPower, MaximalLiquidMassflow});
			else
				getObjects(new object[] { Name, IdentNrZone, EvaporatorSurfaceArea, EvaporatorHeatFlowCoefficient, IndoorAirDistributionFanPower, MaximalLiquidMassflow });
		}

		/// <summary>
		/// Same sequence as for KlimaBrunnen: zone assignment, then the four evaporator and fan
		/// fields, then the profile. Each later step runs only while OKcalc is still true.
		/// </summary>
		public void CheckData_WUFIplus(object calcObject, d_Variant pVar)
		{
			SC_ProgData.CheckData_WUFIplusTABSAssign(calcObject, pVar, this.IdentNrZone, null, null, false);
			if (SC_ProgData.OKcalc)
			{
				SC_ProgData.CheckObject_Calc(new object[] { EvaporatorSurfaceArea,
					EvaporatorHeatFlowCoefficient, IndoorAirDistributionFanPower,
				   MaximalLiquidMassflow}, calcObject, new int[] { 1, 0 });
			}
			if (SC_ProgData.OKcalc)
			{
				string err;
				string wa = "";
				if (!MaxRecirculationAirFlow.OK(out err, out wa))
				{
					SC_ProgData.addErrorText(err, calcObject, new int[] { 1, 1 });
				}
				if (wa != "")
					SC_ProgData.addWarning(wa, calcObject);
			}
		}

		/// <summary>
		/// Writes five values in fixed order ending with the zone id; the air flow profile is not
		/// included.
		/// </summary>
		public void setDataInList(List<double> ld, d_Variant pVar)
		{
			SC_D.Fill_List(ld, new double[] {
				EvaporatorSurfaceArea.Val, EvaporatorHeatFlowCoefficient.Val, IndoorAirDistributionFanPower.Val,
				MaximalLiquidMassflow.Val, IdentNrZone.Val
			});
		}
		public void CreateOutput_InputData(RS_Output.C_OutputPredefined OutputPredefined, int nr)
		{
			OutputPredefined.NewSmallTable(
				SC_D.ConnectStringName("Indoor air distribution unit", nr, Name.s),
				this, BranoRia.Num_GetObjects.toTableForCalcAndPrint, new double[] { 10, 7 });
		}
	}


	/// <summary>
	/// Item list whose kind number picks the item class: 0 radiator, 1 TABS, 2 KlimaBrunnen, 3
	/// indoor air distribution unit.
	/// </summary>
	public class List_HVACsys_Radiator_Tab : C_BasicArrayList
	{
		private d_HVACsysDistribution parentDistribution=null;
		private int Radiator_Tab=0;
		public List_HVACsys_Radiator_Tab(int Radiator_Tab, d_HVACsysDistribution parentDistribution)
        {
			this.parentDistribution = parentDistribution;
			this.Radiator_Tab = Radiator_Tab;
        }
		/// <summary>
		/// Kinds 2 and 3 read parentDistribution.parentHVACsys, which d_HVACsysDistribution sets
		/// before creating its lists.
		/// </summary>
		public override object createObject()
		{
			if (Radiator_Tab == 0)
				return new d_Radiator(parentDistribution);
			else if (Radiator_Tab == 1)
				return new d_Tab(parentDistribution);
			else if (Radiator_Tab == 2)
				return new d_TabKlimaBrunnen(parentDistribution.parentHVACsys);
			else if (Radiator_Tab == 3)
				return new d_SplitDistributionUnit(parentDistribution.parentHVACsys);
			// Any kind number other than 0 to 3 makes createObject return null.
			return null;
		}
	}

}
