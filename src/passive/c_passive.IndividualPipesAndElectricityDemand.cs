/*
 * Computes the heat capacity, water volume and annual heat loss of a hot-water pipe network from
 * the IndividualPipe list, and appends appliance entries to electricityDemand. The pipe
 * calculation runs in a fixed order: first per-pipe capacity and volume, then trunks, then
 * branches, then twigs. The order matters because branches read the cumulative volume and
 * unit/floor count their trunk has just set, and twigs read the same values from their branch. The
 * public add_ElectricityDemand converts the norm demand according to its unit code and delegates
 * to the private overload, which appends one entry, or two for clothes drying.
 */
using System;

namespace passive {
public partial class c_passive {

#pragma warning disable 0169, 0219

	/// <summary>
	/// Fills pd's trunk, branch and twig subtotals, network heat capacity and annual losses, and
	/// writes per-pipe capacity, volume, cumulative volume, time-to-hot and the 64 oz flag back
	/// into IndividualPipe; subtotals are reset first so repeated calls do not accumulate.
	/// </summary>
	void calc_sub_IndividualPipeList(c_HotWaterPipingDesign pd){
		// Calculate heat capacity for individual pipes

		pd.SubtotalTrunkHeatCapacity_Btu_F = 0;
		pd.SubtotalBranchHeatCapacity_Btu_F = 0;
		pd.SubtotalTwigHeatCapacity_Btu_F = 0;

		// The cooldown count per year depends only on whether every pipe is insulated and feeds
		// the annual loss below.
		if (pd.AreAllPipesInsulated) {
			pd.NetworkCooldownsPerYear = 1300;
		} else {
			pd.NetworkCooldownsPerYear = 1664;
		}

		for (int i = 0; i < IndividualPipe.Count; i++) {
			// Table values are used only when both material and diameter are standard choices; if
			// either is userDefined, the user-entered capacity and volume are copied instead.
			if (IndividualPipe[i].Choice_PipeMaterial != e_Choice_PipeMaterial.userDefined && IndividualPipe[i].Choice_PipingDiameter != e_Choice_PipeNominalDiameter.userDefined) {
				IndividualPipe[i].HeatCapacity_btu_F = IndividualPipe[i].PipingLength_ft * c_ConstPipeParameter.PipeAndWaterHeatCapacity_Btu_ftF(IndividualPipe[i].Choice_PipeMaterial,IndividualPipe[i].Choice_PipingDiameter);
				// A NaN from the capacity table is replaced by 0 so it cannot poison the network
				// subtotal.
				if(double.IsNaN(IndividualPipe[i].HeatCapacity_btu_F)){
					IndividualPipe[i].HeatCapacity_btu_F = 0;
				}
				IndividualPipe[i].Volume_oz = IndividualPipe[i].PipingLength_ft *
				c_ConstPipeParameter.OuncesOfWaterPerFootOfHotWaterTubing(
												IndividualPipe[i].Choice_PipeMaterial, 
												IndividualPipe[i].Choice_PipingDiameter
												);
			} else {
				IndividualPipe[i].HeatCapacity_btu_F = IndividualPipe[i].HeatCapacity_btu_F_Input;
				IndividualPipe[i].Volume_oz = IndividualPipe[i].Volume_oz_Input;
			}
		}

		// calculate trunk heat loss
		for (int i = 0; i < IndividualPipe.Count; i++) {
			// Trunks are handled before branches and twigs because those pipes look up the trunk's
			// CumulativeVolume_oz and countUnitOrFloor.
			if (IndividualPipe[i].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.trunk) {
				// reset cumulative volumes for trunks with recirculation
				if(
				  IndividualPipe[i].CheckDemandRecirculation
				){
					// A recirculated trunk contributes no volume downstream, so its branches and
					// twigs count only their own water; for example, with a recirculated 40 oz
					// trunk, a 20 oz branch and a 10 oz twig give the twig 30 oz rather than 70
					// oz.
					IndividualPipe[i].CumulativeVolume_oz = 0;
				} else {
				  IndividualPipe[i].CumulativeVolume_oz = IndividualPipe[i].Volume_oz;
				}

				// Only a negative count is replaced; zero or positive counts already stored on the
				// pipe are kept as they are.
				if (IndividualPipe[i].countUnitOrFloor < 0) { //already set by buildingtype for recirculation individual unit systems
														//zero (0) means no information was provided to the individual pipe (using unit/floor method)
														//so assume for trunk a whole building / crossmain recirculation
														//set negative number to avoid overriding anything
					if (pd.Choice_HotWaterPipingCalculationMethod ==e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorUnitMethod) {
						IndividualPipe[i].countUnitOrFloor = (int)pd.NumberOfDwellingUnits;
					} else if (pd.Choice_HotWaterPipingCalculationMethod == e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorFloorMethod) {
						IndividualPipe[i].countUnitOrFloor = (int)pd.NumberOfFloorsAboveGrade_;
					}
				}
				
				if (pd.Choice_HotWaterPipingCalculationMethod ==e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorUnitMethod ||
					pd.Choice_HotWaterPipingCalculationMethod ==e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorFloorMethod ) {
					// Under the unit or floor method each trunk's capacity is multiplied by its
					// count, e.g. 0.5 Btu/F across 12 units adds 6 Btu/F.
					pd.SubtotalTrunkHeatCapacity_Btu_F += IndividualPipe[i].HeatCapacity_btu_F *IndividualPipe[i].countUnitOrFloor;
				} else {
					pd.SubtotalTrunkHeatCapacity_Btu_F += IndividualPipe[i].HeatCapacity_btu_F;
				}

			}
		}
		// calculate branch heat loss
		for (int i = 0; i < IndividualPipe.Count; i++) {
			if (IndividualPipe[i].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.branch) {

				//calculate cumulative volume
				// walk through pipes to find fed by
				for (int j = 0; j < IndividualPipe.Count; j++) {
					// assume trunk that also feeds branch
					if (IndividualPipe[i].FedByTrunkIdentNr == IndividualPipe[j].IdentNrSegment && IndividualPipe[j].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.trunk) {
						// If several trunks share the IdentNr, the last match wins; if none
						// matches, UpstreamVolume_oz and countUnitOrFloor keep whatever value they
						// already held.
						IndividualPipe[i].UpstreamVolume_oz = IndividualPipe[j].CumulativeVolume_oz;
						IndividualPipe[i].countUnitOrFloor = IndividualPipe[j].countUnitOrFloor;
					}
				}
				IndividualPipe[i].CumulativeVolume_oz = IndividualPipe[i].Volume_oz + IndividualPipe[i].UpstreamVolume_oz;
				// Unlike CumulativeVolume_oz, this holds only the branch's own volume, without the
				// trunk's contribution.
				IndividualPipe[i].BranchCumulativeVolume_oz = IndividualPipe[i].Volume_oz;

				if (pd.Choice_HotWaterPipingCalculationMethod ==e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorUnitMethod ||
					pd.Choice_HotWaterPipingCalculationMethod ==e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorFloorMethod ) {
					pd.SubtotalBranchHeatCapacity_Btu_F += IndividualPipe[i].HeatCapacity_btu_F *IndividualPipe[i].countUnitOrFloor;
				} else {
					pd.SubtotalBranchHeatCapacity_Btu_F += IndividualPipe[i].HeatCapacity_btu_F;
				}
			}
		}
		// calculate twig heat loss
		for (int i = 0; i < IndividualPipe.Count; i++) {
			if (IndividualPipe[i].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.twig) {
				// walk through pipes to find fed by
				for (int j = 0; j < IndividualPipe.Count; j++) {
					// assume branch that also feeds twig
					if (
						IndividualPipe[i].FedByBranchIdentNr == IndividualPipe[j].IdentNrSegment &&
						IndividualPipe[j].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.branch &&
						IndividualPipe[i].FedByTrunkIdentNr == IndividualPipe[j].FedByTrunkIdentNr
					){
						IndividualPipe[i].UpstreamVolume_oz = IndividualPipe[j].CumulativeVolume_oz;
						IndividualPipe[i].countUnitOrFloor = IndividualPipe[j].countUnitOrFloor;
					}
				}
				IndividualPipe[i].CumulativeVolume_oz = IndividualPipe[i].Volume_oz + IndividualPipe[i].UpstreamVolume_oz;

				// The limit is inclusive: exactly 64 oz still sets the flag.
				if (IndividualPipe[i].CumulativeVolume_oz <= 64) {
					IndividualPipe[i].WatersenseNewHomeSpec = true;
				} else {
					IndividualPipe[i].WatersenseNewHomeSpec = false;
				}
				// Ounces divided by 128 give gallons, and each gallon counts as 120 seconds; 64 oz
				// gives 0.5 gal and 60 s.
				IndividualPipe[i].TimeToHot_sec = Math.Round(IndividualPipe[i].CumulativeVolume_oz / 128 * 60 * 2, 0);

				if (pd.Choice_HotWaterPipingCalculationMethod ==e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorUnitMethod ||
					pd.Choice_HotWaterPipingCalculationMethod ==e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorFloorMethod
				){
					pd.SubtotalTwigHeatCapacity_Btu_F += IndividualPipe[i].HeatCapacity_btu_F*IndividualPipe[i].countUnitOrFloor;
				} else {
					pd.SubtotalTwigHeatCapacity_Btu_F += IndividualPipe[i].HeatCapacity_btu_F;
				}
			}
		}

		pd.NetworkHeatCapacity_Btu_F = pd.SubtotalTrunkHeatCapacity_Btu_F + pd.SubtotalBranchHeatCapacity_Btu_F + pd.SubtotalTwigHeatCapacity_Btu_F;

		// Capacity times the setpoint-to-interior difference times cooldowns gives Btu, divided by
		// 1000 for kBtu; 2 Btu/F, 140 F vs 70 F and 1300 cooldowns give 2 × 70 × 1300 / 1000 = 182
		// kBtu.
		pd.AnnualHeatLossIndividualPipes_kBtu = pd.NetworkHeatCapacity_Btu_F * (pd.HotWaterTemperatureSet_F - pd.InteriorTemperature_F) * pd.NetworkCooldownsPerYear * 1 / 1000;

		if (pd.InteriorTemperature_F >= pd.InteriorTemperature_F - 3.6) {
			// The factor is the heating season's share of the year times the marginal
			// utilizability; the unit loss below keeps only the part not credited as useful heat.
			pd.IndividualPipeUtilizationFactor = (pd.LengthOfHeatingPeriod / 365) * pd.MarginalUtilizabilityOfAdditionalHeatGains;
		} else {
			pd.IndividualPipeUtilizationFactor = 0;
		}
		pd.UnitAnnualHeatLossFromIndividualPiping_kBtu = pd.AnnualHeatLossIndividualPipes_kBtu * (1 - pd.IndividualPipeUtilizationFactor);

		// The unit, floor and simplified methods all pass the unit loss through unchanged; any
		// other method yields zero building loss.
		if (pd.Choice_HotWaterPipingCalculationMethod ==e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorUnitMethod) {
			pd.BuildingAnnualHeatLossFromIndividualPiping_kBtu = pd.UnitAnnualHeatLossFromIndividualPiping_kBtu;
		} else if (pd.Choice_HotWaterPipingCalculationMethod == e_Choice_HotWaterPipingCalculationMethod.HotWaterPipingCalculatorFloorMethod) {
			pd.BuildingAnnualHeatLossFromIndividualPiping_kBtu = pd.UnitAnnualHeatLossFromIndividualPiping_kBtu;
		} else if (pd.Choice_HotWaterPipingCalculationMethod == e_Choice_HotWaterPipingCalculationMethod.SimplifiedHotWaterPipingCalculator) {
			pd.BuildingAnnualHeatLossFromIndividualPiping_kBtu = pd.UnitAnnualHeatLossFromIndividualPiping_kBtu;
		} else {
			pd.BuildingAnnualHeatLossFromIndividualPiping_kBtu = 0;
		}
	}

	/// <summary>
	/// Appends a new entry and then sets its fields through the last list index, so nothing else
	/// may add to electricityDemand between these steps; which fields Parameter1_, Parameter2_ and
	/// Choice_ fill depends on ApplicationType_.
	/// </summary>
	void add_ElectricityDemand(int ApplicationType_, int Check_Used_, int Check_InThermalEnvelope_, double NormDemand_, int Choice_, double Parameter1_, double Parameter2_, int Choice_Quantity, double ZoneFloorArea_m2_, double ZoneOccupancyQuantity_, double NormDemandInput_, int NormDemandUnit_ ) {
		electricityDemand.Add(new c_ElectricDemand(ApplicationType_, Check_Used_, Check_InThermalEnvelope_, NormDemand_));
			electricityDemand[electricityDemand.Count-1].Parameter1 = Parameter1_;
			electricityDemand[electricityDemand.Count-1].Parameter2 = Parameter2_;
			electricityDemand[electricityDemand.Count-1].ZoneFloorArea_m2 = ZoneFloorArea_m2_;
			electricityDemand[electricityDemand.Count-1].ZoneOccupancyQuantity = ZoneOccupancyQuantity_;
			electricityDemand[electricityDemand.Count-1].ReferenceQuantityTypeChoice = Choice_Quantity;
			electricityDemand[electricityDemand.Count-1].NormDemandUnit = NormDemandUnit_;
			electricityDemand[electricityDemand.Count-1].NormDemandInput = NormDemandInput_;

			// Only application types 1 and 2 store Choice_ as a connection choice.
			if(ApplicationType_ == 1 || ApplicationType_ == 2){
				electricityDemand[electricityDemand.Count-1].Choice_Connection = Choice_;
			}
			if (ApplicationType_ == 1) { //dishwasher
				electricityDemand[electricityDemand.Count-1].DishwasherPlaceCapacity = Parameter1_;
			}
			if (ApplicationType_ == 2) { //clothes washing
				electricityDemand[electricityDemand.Count-1].CapacityOfClothesWasher_m3 = Parameter1_;
				electricityDemand[electricityDemand.Count-1].ModifiedEnergyFactor = Parameter2_;
			}
			if (ApplicationType_ == 3) { //clothes drying
				electricityDemand[electricityDemand.Count-1].Choice_DryingWith= Choice_;
			}
			if (ApplicationType_ == 7) { //cooking
				electricityDemand[electricityDemand.Count-1].Choice_CookingWith= Choice_;
			}
			if (ApplicationType_ == 2) {
				// For type 2, Parameter1_ is stored both as washer capacity above and as the
				// utilization factor; NaN falls back to 1.
				electricityDemand[electricityDemand.Count-1].UtilizationFactor = Parameter1_;
				if (double.IsNaN(electricityDemand[electricityDemand.Count-1].UtilizationFactor)){
					electricityDemand[electricityDemand.Count-1].UtilizationFactor = 1;
				}
			}
			if (ApplicationType_ == 3) { //clothes drying
				// A value above 1 is read as a percentage, scaled to a fraction and logged as
				// error 901, e.g. 60 becomes 0.6; NaN fails this comparison and is handled by the
				// check below.
				if (Parameter1_ > 1) {
					Parameter1_ = Parameter1_ / 100;
					errorCodes.Add(901);
				}
				if (double.IsNaN(Parameter1_)){
					// NaN dampness defaults to 0.6.
					electricityDemand[electricityDemand.Count-1].ResidualDampness = 0.6;//racks/rods/none hung
				} else {
					electricityDemand[electricityDemand.Count-1].ResidualDampness = Parameter1_;
				}
				electricityDemand[electricityDemand.Count-1].GasConsumption = Parameter2_; //in therms
			}
			if (ApplicationType_ == 8) {
				electricityDemand[electricityDemand.Count-1].PercentageCFLs = Parameter1_;
			}
			if (ApplicationType_ == 9) {
				electricityDemand[electricityDemand.Count-1].Frequency= Parameter1_;
			}
			if (ApplicationType_ == 3) { //clothes drying
				double NormDemandInput_temp;
				int Check_Used_temp;
				// The extra clothesline entry is marked unused when Choice_ is 4 and used
				// otherwise.
				if(Choice_ == 4){
					Check_Used_temp = 0;
				} else {
					Check_Used_temp = 1;
				}
				if(Check_InThermalEnvelope_ == 1){ //filler value for clothesline inside envelope http://www.energy.ca.gov/title24/2013standards/prerulemaking/M_Author_Reports.php
					// A nonzero clothesline demand is given only when the dryer is inside the
					// thermal envelope; outside it the demand is 0.
					NormDemandInput_temp = 3.13;
				} else {
					NormDemandInput_temp = 0;
				}
				// A second entry with application type 12 is appended right after the dryer entry,
				// so each clothes-drying call adds two entries.
				electricityDemand.Add(new c_ElectricDemand(12, Check_Used_temp, Check_InThermalEnvelope_, NormDemandInput_temp)); //clothesline consumption
				electricityDemand[electricityDemand.Count-1].Choice_DryingWith= Choice_;
				// Receives the possibly rescaled Parameter1_ but not the 0.6 NaN default applied
				// to the dryer entry.
				electricityDemand[electricityDemand.Count-1].ResidualDampness = Parameter1_;
				electricityDemand[electricityDemand.Count-1].ZoneFloorArea_m2 = ZoneFloorArea_m2_;
				electricityDemand[electricityDemand.Count-1].ZoneOccupancyQuantity = ZoneOccupancyQuantity_;
				electricityDemand[electricityDemand.Count-1].ReferenceQuantityTypeChoice = Choice_Quantity;
				electricityDemand[electricityDemand.Count-1].NormDemandUnit = NormDemandUnit_;
				electricityDemand[electricityDemand.Count-1].NormDemandInput = NormDemandInput_temp;
			}
	}

	//need function with output for unit conversion
	public void add_ElectricityDemand(int ApplicationType_, int Check_Used_, int Check_InThermalEnvelope_, double NormDemand_, int Choice_, double Parameter1_, double Parameter2_, int Choice_Quantity, double ZoneFloorArea_m2_, double ZoneOccupancyQuantity_, int Unit/*e_Choice_ConversionFactorDemandDemant*/) {
		
		// Unit codes above 1 convert NormDemand_ before storing it, while the raw value is still
		// passed on as NormDemandInput_ together with Unit.
		if (Unit > 1) {
			double NormDemand_temp = NormDemand_;
			if (ApplicationType_ == 1) { //kWh/cycle //no-dimensional index
				// Type 1 divides by 215, and type 2 below divides by 392.
				NormDemand_temp = NormDemand_ / 215.0;
			}
			if (ApplicationType_ == 2) { //kWh/cycle //no-dimensional index
				NormDemand_temp = NormDemand_ / 392.0;
			}
			if (ApplicationType_ == 3) { //therm/lb //no-dimensional index
				// Type 3 takes the reciprocal scaled by 11, e.g. 2 becomes 5.5; an input of 0
				// gives positive infinity under double division.
				NormDemand_temp = 11 / NormDemand_;
			}
			if (ApplicationType_ == 4) { //kWd //no-dimensional index
				// Types 4 to 6 divide by 365, e.g. 730 becomes 2; any type outside 1 to 6 passes
				// through unchanged even when Unit is above 1.
				NormDemand_temp = NormDemand_ / 365;
			}
			if (ApplicationType_ == 5) { //kWd //no-dimensional index
				NormDemand_temp =NormDemand_/365;
			}
			if (ApplicationType_ == 6) { //kWd //no-dimensional index
				NormDemand_temp = NormDemand_ / 365;
			}

			add_ElectricityDemand(ApplicationType_, Check_Used_, Check_InThermalEnvelope_, NormDemand_temp, Choice_, Parameter1_, Parameter2_, Choice_Quantity, ZoneFloorArea_m2_, ZoneOccupancyQuantity_, NormDemand_, Unit);
		} else {
			// For Unit 1 or less the same value is stored both as the norm demand and as the raw
			// input.
			add_ElectricityDemand(ApplicationType_, Check_Used_, Check_InThermalEnvelope_, NormDemand_, Choice_, Parameter1_, Parameter2_, Choice_Quantity, ZoneFloorArea_m2_, ZoneOccupancyQuantity_, NormDemand_, Unit);
		}
	}
}


}
