/*
 * Estimates yearly heat losses from space-heating distribution pipes, hot-water circulation pipes,
 * individual tap pipes and water storages. It turns those losses into per-floor-area figures and
 * performance ratios for the heating and hot-water systems. calc_DHWdistribution_class reads
 * building-level fields and the hydronicHeating, dhwDistribution and Waterstorages lists, writes
 * results back into both, and adds error codes when a sum turns NaN. Its stages must run in order,
 * because later ones reuse factors set by earlier ones. When HotWaterPipingIsUsed is set, it also
 * takes values from the first hotWaterPipingDesign entry, which the add_HotWaterPipingDesign
 * overloads append.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;

namespace passive
{
	public partial class c_passive
	{
		/// <summary>
		/// Returns π divided by a sum of three resistance terms: a fixed coefficient times
		/// ln(num3/num4), the insulation term 0.5/λ·ln(num5/num3), and the surface term 1/(num5·h).
		/// Math.Log with base 2.718… is the natural log. h starts at 5 for IsReflective == 1 and at
		/// 8 for any other value, and is then re-estimated five times. A zero ThermalConductivity
		/// or InsulationThickness makes the result NaN or zero rather than throwing.
		/// </summary>
		public double calc_HeatLossCoefficientPerMeterPipe(double NominalDiameter_mm, double InsulationThickness_mm, double ThermalConductivity_W_mK, int IsReflective)
		{
			double num;
			double num2 = 0.0;
			double num3 = NominalDiameter_mm;
			double num4 = NominalDiameter_mm / 1000.0;
			// Diameters are in metres: num4 is the nominal bore, num3 is 2.25 mm larger, and num5
			// adds the insulation on both sides. Example: 20 mm nominal and 20 mm insulation give
			// 0.02, 0.02225 and 0.06225 m.
			num3 = NominalDiameter_mm / 1000.0 + 0.00225;
			double num5 = num3 + 2.0 * InsulationThickness_mm / 1000.0;
			double num6 = 30.0;
			if (IsReflective == 1)
			{
				num2 = 5.0;
			}
			else
			{
				num2 = 8.0;
			}
			// First estimate, using the fixed starting surface coefficient.
			double num7 = 3.141592653589793 / (0.00909090909090909 * Math.Log(num3 / num4, 2.71828182845904) + 0.5 / ThermalConductivity_W_mK * Math.Log(num5 / num3, 2.71828182845904) + 1.0 / num5 / num2);
			// num8 is the same resistance sum without the surface term, times 1/π (0.3183…).
			// num8·num7 is therefore the share of total resistance inside the outer surface, and
			// num9 is the part of num6 left across the surface.
			double num8 = 0.3183098861837907 * (0.00909090909090909 * Math.Log(num3 / num4, 2.71828182845904) + 0.5 / ThermalConductivity_W_mK * Math.Log(num5 / num3, 2.71828182845904));
			double num9 = num6 - num8 * num7 * num6;
			// Fixed count of refinements with no convergence test. Each pass sets h = a +
			// 1.62·num9^0.333 (a = 0.48 reflective, 4.08 otherwise), recomputes the coefficient,
			// then updates num9; num8 stays constant.
			for (int i = 0; i < 4; i++)
			{
				if (IsReflective == 1)
				{
					num2 = 0.48 + 1.62 * Math.Pow(num9, 0.333);
				}
				else
				{
					num2 = 4.08 + 1.62 * Math.Pow(num9, 0.333);
				}
				num7 = 3.141592653589793 / (0.00909090909090909 * Math.Log(num3 / num4, 2.71828182845904) + 0.5 / ThermalConductivity_W_mK * Math.Log(num5 / num3, 2.71828182845904) + 1.0 / num5 / num2);
				num9 = num6 - num8 * num7 * num6;
			}
			if (IsReflective == 1)
			{
				num2 = 0.48 + 1.62 * Math.Pow(num9, 0.333);
			}
			else
			{
				num2 = 4.08 + 1.62 * Math.Pow(num9, 0.333);
			}
			// Final value uses the h taken from the last num9.
			num = 3.141592653589793 / (0.00909090909090909 * Math.Log(num3 / num4, 2.71828182845904) + 0.5 / ThermalConductivity_W_mK * Math.Log(num5 / num3, 2.71828182845904) + 1.0 / num5 / num2);
			return num;
		}

		/// <summary>
		/// Stages run in sequence: demand and gain utilisation, heating pipes, hot-water useful
		/// heat, circulation pipes, individual pipes, storages, the optional piping-design
		/// override, then totals. Accumulators are zeroed before each loop, so repeat calls do not
		/// pile up.
		/// </summary>
		private void calc_DHWdistribution_class()
		{
			double num = 0.0;
			this.AnnualHeatingDemand_kWh_a = this.SpecificHeatingDemand_kWh_m2a * this.TreatedFloorArea_m2;
			// Annual demand spread over heating days and 24 h gives kW. Example: 15 kWh/m²a × 100
			// m² = 1500 kWh over 200 days gives 0.3125 kW. Zero HeatingDays makes it infinite, or
			// NaN when demand is also zero.
			this.AverageHeatingLoad_kW = this.SpecificHeatingDemand_kWh_m2a * this.TreatedFloorArea_m2 / this.HeatingDays / 24.0;
			// The formula is 0/0 at a ratio of exactly 1, so that case takes 5/12. Example: ratio
			// 0.5 gives (1 − 0.1875 + 0.078125) / 0.984375² ≈ 0.919. This value uses the ratio
			// before the branch below may replace it, and only the heating-pipe loop reads it.
			if (this.RatioOfFreeHeatToLosses == 1.0)
			{
				num = 5.0 / 12.0;
			}
			else
			{
				num = (1.0 - 6.0 * Math.Pow(this.RatioOfFreeHeatToLosses, 5.0) + 5.0 * Math.Pow(this.RatioOfFreeHeatToLosses, 6.0)) / Math.Pow(1.0 - Math.Pow(this.RatioOfFreeHeatToLosses, 6.0), 2.0);
			}
			if (this.HotWaterPipingIsUsed)
			{
				// A 0/0 ratio is NaN and becomes 1.0. A positive value over zero losses is
				// infinite; the formula below then gives NaN, and the following check replaces it
				// with 3/7.
				this.RatioOfFreeHeatToLosses = this.FreeHeat_Monatsv_kWh_a / this.TotalHeatLosses_Monatsv_kWh_a;
				if (double.IsNaN(this.RatioOfFreeHeatToLosses))
				{
					this.RatioOfFreeHeatToLosses = 1.0;
				}
			}
			// The recomputed factor feeds the circulation-pipe, individual-pipe and storage
			// utilisation.
			if (this.RatioOfFreeHeatToLosses == 1.0)
			{
				this.MarginalUtilisabilityOfAdditionalHeatGains = 5.0 / 12.0;
			}
			else
			{
				this.MarginalUtilisabilityOfAdditionalHeatGains = (1.0 - 6.0 * Math.Pow(this.RatioOfFreeHeatToLosses, 5.0) + 5.0 * Math.Pow(this.RatioOfFreeHeatToLosses, 6.0)) / Math.Pow(1.0 - Math.Pow(this.RatioOfFreeHeatToLosses, 6.0), 2.0);
			}
			if (double.IsNaN(this.MarginalUtilisabilityOfAdditionalHeatGains))
			{
				this.MarginalUtilisabilityOfAdditionalHeatGains = 3.0 / 7.0;
			}
			this.AnnualLossesDisPipesSum_kWh_a = 0.0;
			for (int i = 0; i < this.hydronicHeating.Count; i++)
			{
				// Type 1 entries take the interior temperature as their surroundings; other types
				// keep their entered room temperature.
				if (this.hydronicHeating[i].Type == 1)
				{
					this.hydronicHeating[i].TemperatureOfTheRoomPipesDisPass_degreeC = this.InteriorTemperature_degreeC;
				}
				// Example: 55 °C flow gives 0.714 × 35 + 20 ≈ 45.0 °C return.
				this.hydronicHeating[i].DesignReturnTemperatureDisPipes_degreeC = 0.714 * (this.hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC - 20.0) + 20.0;
				// A NaN design load falls back to the building heating load in kW. A zero load
				// gives a system load of 0 instead of dividing by zero.
				if (double.IsNaN(this.hydronicHeating[i].DesignSystemHeatingLoadDisPipes_kW))
				{
					this.hydronicHeating[i].DesignSystemHeatingLoadDisPipes_kW = this.HeatingLoad_W / 1000.0;
				}
				if (this.hydronicHeating[i].DesignSystemHeatingLoadDisPipes_kW == 0.0)
				{
					this.hydronicHeating[i].AverageSystemLoad = 0.0;
				}
				else
				{
					this.hydronicHeating[i].AverageSystemLoad = this.AverageHeatingLoad_kW / this.hydronicHeating[i].DesignSystemHeatingLoadDisPipes_kW;
				}
				// With flow-temperature control, the mean excess over 20 °C scales with load^0.75.
				// Example: 55/45 °C at load 0.5 gives 30 × 0.595 + 20 ≈ 37.8 °C; without control
				// it stays at 50 °C.
				if (this.hydronicHeating[i].Check_FlowTemperatureControl == 1.0)
				{
					this.hydronicHeating[i].AverageDisPipeTemperature_degreeC = ((this.hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC + this.hydronicHeating[i].DesignReturnTemperatureDisPipes_degreeC) / 2.0 - 20.0) * Math.Pow(this.hydronicHeating[i].AverageSystemLoad, 0.75) + 20.0;
				}
				else
				{
					this.hydronicHeating[i].AverageDisPipeTemperature_degreeC = (this.hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC + this.hydronicHeating[i].DesignReturnTemperatureDisPipes_degreeC) / 2.0;
				}
				// Multiplying by 0.024 turns W/(m·K) × K × days into kWh per metre per year (24 h
				// / 1000).
				this.hydronicHeating[i].AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma = (this.hydronicHeating[i].AverageDisPipeTemperature_degreeC - this.hydronicHeating[i].TemperatureOfTheRoomPipesDisPass_degreeC) * this.HeatingDays * 0.024 * this.hydronicHeating[i].HeatLossCoefficientPerMeterDisPipe_W_mK;
				// The field first holds the room temperature. Only an exact match with the
				// interior temperature earns the utilisation factor num; any other value gets 0.
				this.hydronicHeating[i].PossibleUtilizationFactorOfReleasedHeatDisPipes = this.hydronicHeating[i].TemperatureOfTheRoomPipesDisPass_degreeC;
				if (this.hydronicHeating[i].PossibleUtilizationFactorOfReleasedHeatDisPipes != this.InteriorTemperature_degreeC)
				{
					this.hydronicHeating[i].PossibleUtilizationFactorOfReleasedHeatDisPipes = 0.0;
				}
				else
				{
					this.hydronicHeating[i].PossibleUtilizationFactorOfReleasedHeatDisPipes = num;
				}
				// A NaN entry is zeroed so it does not turn the whole sum NaN.
				this.hydronicHeating[i].AnnualLossesDisPipes_kWh_a = this.hydronicHeating[i].LenghtOfDistributionPipes_m * this.hydronicHeating[i].AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma * (1.0 - this.hydronicHeating[i].PossibleUtilizationFactorOfReleasedHeatDisPipes);
				if (double.IsNaN(this.hydronicHeating[i].AnnualLossesDisPipes_kWh_a))
				{
					this.hydronicHeating[i].AnnualLossesDisPipes_kWh_a = 0.0;
				}
				this.AnnualLossesDisPipesSum_kWh_a += this.hydronicHeating[i].AnnualLossesDisPipes_kWh_a;
			}
			if (double.IsNaN(this.AnnualLossesDisPipesSum_kWh_a))
			{
				this.AnnualLossesDisPipesSum_kWh_a = 0.0;
				this.errorCodes.Add(705);
			}
			this.SpecificLossesDisPipes_kWh_m2a = this.AnnualLossesDisPipesSum_kWh_a / this.TreatedFloorArea_m2;
			// Zero heating demand makes this 0/0 (NaN), which is recorded and set to 1.0. The
			// ratio is recomputed later with storage losses included.
			this.PerformanceRatioOfHeatDistribution = (this.AnnualHeatingDemand_kWh_a + this.AnnualLossesDisPipesSum_kWh_a) / this.AnnualHeatingDemand_kWh_a;
			if (double.IsNaN(this.PerformanceRatioOfHeatDistribution))
			{
				this.errorCodes.Add(715);
				this.PerformanceRatioOfHeatDistribution = 1.0;
			}
			this.UtilizationRatioOfHeatDistribution = 1.0 / this.PerformanceRatioOfHeatDistribution;
			// A missing cold-water temperature falls back to the average ground surface
			// temperature.
			if (double.IsNaN(this.AverageColdWaterTemperatureOfTheSupply_degreeC))
			{
				this.AverageColdWaterTemperatureOfTheSupply_degreeC = this.AverageGroundSurfaceTemperature_degreeC;
			}
			this.DHWnonelectricLaundryAndDishwashing_kWh_a = this.DHW_NonElectric_LaundryAndDish;
			// Example: 25 l per person-day, 10 °C cold water and 4 occupants give 25 × 50 × 1.16 ×
			// 0.365 × 4 ≈ 2117 kWh/a, plus the non-electric laundry and dish share.
			this.UsefulHeatDHW_kWh_a = this.DHWconsumptionPerPersonAndDay_l_personday * (60.0 - this.AverageColdWaterTemperatureOfTheSupply_degreeC) * 1.16 * 0.365 * this.NumberOfOccupants + this.DHWnonelectricLaundryAndDishwashing_kWh_a;
			this.SpecificUsefulHeatDHW_kWh_m2a = this.UsefulHeatDHW_kWh_a / this.TreatedFloorArea_m2;
			this.UsefulEnergy_HotWaterCirculation_kWh_a = 0.0;
			this.AnnualHeatLossFromCirculationLines_kWh_a = 0.0;
			for (int j = 0; j < this.dhwDistribution.Count; j++)
			{
				if (this.dhwDistribution[j].Type == 1)
				{
					this.dhwDistribution[j].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC = this.InteriorTemperature_degreeC;
				}
				// Example: 60 °C flow gives 0.875 × 40 + 20 = 55 °C return and a 57.5 °C mean.
				this.dhwDistribution[j].DesignReturnTemperatureCircPipes_degreeC = 0.875 * (this.dhwDistribution[j].DesignFlowTemperatureCircPipes_degreeC - 20.0) + 20.0;
				this.dhwDistribution[j].mittlere_Leitungstemperatur_Zirkleitungen = (this.dhwDistribution[j].DesignFlowTemperatureCircPipes_degreeC + this.dhwDistribution[j].DesignReturnTemperatureCircPipes_degreeC) / 2.0;
				this.dhwDistribution[j].AnnualRunningHoursOfTheCirculation_h_a = 365.0 * this.dhwDistribution[j].DailyRunningHoursOfTheCirculation_h_d;
				// W/(m·K) × K × hours / 1000 gives kWh per metre per year. Example: 0.2 × (57.5 −
				// 20) × 8760 / 1000 ≈ 65.7.
				this.dhwDistribution[j].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a = this.dhwDistribution[j].HeatLossCoefficientPerMeterCircPipe_W_m_K * (this.dhwDistribution[j].mittlere_Leitungstemperatur_Zirkleitungen - this.dhwDistribution[j].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC) * this.dhwDistribution[j].AnnualRunningHoursOfTheCirculation_h_a / 1000.0;
				// The field becomes a 0/1 flag. With 20 °C inside, a room at 18 °C gives 1 and one
				// at 17.9 °C gives 0. A NaN room temperature fails the first comparison and is
				// caught by the second branch. The individual-pipe loop reuses this flag, so it
				// must run after this one.
				this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatDisPipes = this.dhwDistribution[j].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC;
				if (this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatDisPipes < this.InteriorTemperature_degreeC - 2.0)
				{
					this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatDisPipes = 0.0;
				}
				else if (double.IsNaN(this.dhwDistribution[j].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC))
				{
					this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatDisPipes = 0.0;
				}
				else
				{
					this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatDisPipes = 1.0;
				}
				// With HotWaterPipingIsUsed, the monthly-method heat-period length replaces
				// HeatingDays.
				this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatCircPipes = this.HeatingDays / 365.0 * this.MarginalUtilisabilityOfAdditionalHeatGains * this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatDisPipes;
				if (this.HotWaterPipingIsUsed)
				{
					this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatCircPipes = this.LenghtHeatPeriod_Monatsv_d_a / 365.0 * this.MarginalUtilisabilityOfAdditionalHeatGains * this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatDisPipes;
				}
				if (double.IsNaN(this.dhwDistribution[j].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a))
				{
					this.dhwDistribution[j].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a = 0.0;
				}
				if (double.IsNaN(this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatCircPipes))
				{
					this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatCircPipes = 0.0;
				}
				if (double.IsNaN(this.dhwDistribution[j].LenghtOfCirculationPipes_m))
				{
					this.dhwDistribution[j].LenghtOfCirculationPipes_m = 0.0;
				}
				this.dhwDistribution[j].AnnualHeatLossCirculationPipe_kWh_a = this.dhwDistribution[j].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a * this.dhwDistribution[j].LenghtOfCirculationPipes_m * (1.0 - this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatCircPipes);
				// The useful-energy sum takes the gross release of Type 1 entries. The loss sum
				// takes the net of every entry, equal to that entry's
				// AnnualHeatLossCirculationPipe_kWh_a.
				if (this.dhwDistribution[j].Type == 1)
				{
					this.UsefulEnergy_HotWaterCirculation_kWh_a += this.dhwDistribution[j].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a * this.dhwDistribution[j].LenghtOfCirculationPipes_m;
				}
				this.AnnualHeatLossFromCirculationLines_kWh_a += this.dhwDistribution[j].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a * this.dhwDistribution[j].LenghtOfCirculationPipes_m * (1.0 - this.dhwDistribution[j].PossibleUtilizationFactorOfReleasedHeatCircPipes);
			}
			if (double.IsNaN(this.AnnualHeatLossFromCirculationLines_kWh_a))
			{
				this.AnnualHeatLossFromCirculationLines_kWh_a = 0.0;
				this.errorCodes.Add(702);
			}
			this.UsefulEnergy_IndividualPipes_kWh_a = 0.0;
			this.AnnualHeatLossOfIndividualPipesSum_kWh_a = 0.0;
			for (int k = 0; k < this.dhwDistribution.Count; k++)
			{
				// The interior diameter is the exterior less 4.5 mm. The water content uses the
				// interior cross-section, and the heated pipe volume is the ring between the two.
				// Example: 0.02 m outside gives 0.0155 m inside.
				this.dhwDistribution[k].InteriorIndPipeDiameter_m = this.dhwDistribution[k].ExteriorIndividualPipeDiameter_m - 0.0045;
				this.dhwDistribution[k].WaterContentIndPipes_m3 = 3.1415926535897931 * this.dhwDistribution[k].InteriorIndPipeDiameter_m * this.dhwDistribution[k].InteriorIndPipeDiameter_m / 4.0 * this.dhwDistribution[k].TotalLengthOfIndividualPipes;
				this.dhwDistribution[k].WithalHeatedIndPipeVolume_m3 = 3.1415926535897931 * this.dhwDistribution[k].ExteriorIndividualPipeDiameter_m * this.dhwDistribution[k].ExteriorIndividualPipeDiameter_m / 4.0 * this.dhwDistribution[k].TotalLengthOfIndividualPipes - this.dhwDistribution[k].WaterContentIndPipes_m3;
				if (double.IsNaN(this.dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC) || double.IsNaN(this.dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC))
				{
					// When exactly one temperature is NaN, it counts as 0 °C in the difference;
					// when both are NaN, the loss per opening is zero.
					if (double.IsNaN(this.dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC) && !double.IsNaN(this.dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC))
					{
						this.dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening = (1.16 * this.dhwDistribution[k].WaterContentIndPipes_m3 + 0.555 * this.dhwDistribution[k].WithalHeatedIndPipeVolume_m3) * (0.0 - this.dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC);
					}
					else if (double.IsNaN(this.dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC) && !double.IsNaN(this.dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC))
					{
						this.dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening = (1.16 * this.dhwDistribution[k].WaterContentIndPipes_m3 + 0.555 * this.dhwDistribution[k].WithalHeatedIndPipeVolume_m3) * (this.dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC - 0.0);
					}
					else
					{
						this.dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening = (1.16 * this.dhwDistribution[k].WaterContentIndPipes_m3 + 0.555 * this.dhwDistribution[k].WithalHeatedIndPipeVolume_m3) * 0.0;
					}
				}
				else
				{
					this.dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening = (1.16 * this.dhwDistribution[k].WaterContentIndPipes_m3 + 0.555 * this.dhwDistribution[k].WithalHeatedIndPipeVolume_m3) * (this.dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC - this.dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC);
				}
				// Tap openings per household per year. Example: 4 occupants × 3 openings × 365
				// days / 1 household = 4380. Zero households gives infinity or NaN; a NaN loss is
				// zeroed below.
				this.dhwDistribution[k].OccupancyCoefficientTabOpeningsPerYear = this.NumberOfOccupants * this.TapOpeningsPerPersonAndUtilisationDay * this.TapOpeningsUtilisationDaysPerYear / this.NumberOfHouseholds;
				this.dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a = this.dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening * this.dhwDistribution[k].OccupancyCoefficientTabOpeningsPerYear;
				// This reuses the 0/1 flag from the circulation loop and always uses HeatingDays,
				// even when HotWaterPipingIsUsed.
				this.dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatIndPipes = this.HeatingDays / 365.0 * this.MarginalUtilisabilityOfAdditionalHeatGains * this.dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatDisPipes;
				if (double.IsNaN(this.dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a))
				{
					this.dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a = 0.0;
				}
				this.dhwDistribution[k].AnnualHeatLossIndividualPipe_kWh_a = this.dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a * (1.0 - this.dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatIndPipes);
				if (this.dhwDistribution[k].Type == 1)
				{
					this.UsefulEnergy_IndividualPipes_kWh_a += this.dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a;
				}
				this.AnnualHeatLossOfIndividualPipesSum_kWh_a += this.dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a * (1.0 - this.dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatIndPipes);
			}
			if (double.IsNaN(this.AnnualHeatLossOfIndividualPipesSum_kWh_a))
			{
				this.AnnualHeatLossOfIndividualPipesSum_kWh_a = 0.0;
				this.errorCodes.Add(703);
			}
			this.AnnualHeatLossesFromStorage_kWh_a = 0.0;
			this.AnnualHeatLossesFromStorageHeating_kWh_a = 0.0;
			// num2 starts at −99 and becomes the highest flow temperature among Type 1 heating and
			// hot-water entries. NaN never wins because comparisons with NaN are false. If nothing
			// beats −99, it falls back to 60 °C.
			double num2 = -99.0;
			for (int l = 0; l < this.hydronicHeating.Count; l++)
			{
				if (num2 < this.hydronicHeating[l].DesignFlowTemperatureDisPipes_degreeC && this.hydronicHeating[l].Type == 1)
				{
					num2 = this.hydronicHeating[l].DesignFlowTemperatureDisPipes_degreeC;
				}
			}
			for (int m = 0; m < this.dhwDistribution.Count; m++)
			{
				if (num2 < this.dhwDistribution[m].DesignFlowTemperatureCircPipes_degreeC && this.dhwDistribution[m].Type == 1)
				{
					num2 = this.dhwDistribution[m].DesignFlowTemperatureCircPipes_degreeC;
				}
			}
			if (double.IsNaN(num2) || num2 == -99.0)
			{
				num2 = 60.0;
			}
			this.SolarStorageHeatLosses_Total_W = 0.0;
			this.SolarStorageHeatLosses_StandbyPartOnly_W = 0.0;
			this.NormConsumption_WaterStorage = 0.0;
			for (int n = 0; n < this.Waterstorages.Count; n++)
			{
				// A 30/70 split of the total volume; 200 l gives 60 l on top and 140 l below.
				// Neither part is read again here.
				this.Waterstorages[n].VolumeStandbyPartTop_ltr = 0.3 * this.Waterstorages[n].TotalStorageVolume_litre;
				this.Waterstorages[n].VolumeSolarPartBottom_ltr = 0.7 * this.Waterstorages[n].TotalStorageVolume_litre;
				if (this.Waterstorages[n].Check_InThermalEnvelope == 1)
				{
					this.Waterstorages[n].RoomTemperatureSolarStorage_degreeC = this.InteriorTemperature_degreeC;
				}
				if (double.IsNaN(this.Waterstorages[n].TypicalStorageWaterTemperature_degreeC))
				{
					this.Waterstorages[n].TypicalStorageWaterTemperature_degreeC = num2;
				}
				// A missing total loss rate falls back to the standby-only rate.
				if (double.IsNaN(this.Waterstorages[n].TotalLosses_W_K))
				{
					this.Waterstorages[n].TotalLosses_W_K = this.Waterstorages[n].LossesStandbyPartOnly_W_K;
				}
				// Building sums are multiplied by Quantity, while the per-storage fields stay per
				// unit.
				this.SolarStorageHeatLosses_StandbyPartOnly_W += this.Waterstorages[n].LossesStandbyPartOnly_W_K * (this.Waterstorages[n].TypicalStorageWaterTemperature_degreeC - this.Waterstorages[n].RoomTemperatureSolarStorage_degreeC) * this.Waterstorages[n].Quantity;
				this.SolarStorageHeatLosses_Total_W += this.Waterstorages[n].TotalLosses_W_K * (this.Waterstorages[n].TypicalStorageWaterTemperature_degreeC - this.Waterstorages[n].RoomTemperatureSolarStorage_degreeC) * this.Waterstorages[n].Quantity;
				this.Waterstorages[n].AverageHeatReleaseFromStorageStandbyPartOnly_W = this.Waterstorages[n].LossesStandbyPartOnly_W_K * (this.Waterstorages[n].TypicalStorageWaterTemperature_degreeC - this.Waterstorages[n].RoomTemperatureSolarStorage_degreeC);
				// An average release already entered is kept; only NaN is replaced by the computed
				// value.
				if (double.IsNaN(this.Waterstorages[n].AverageHeatReleaseFromStorage_W))
				{
					this.Waterstorages[n].AverageHeatReleaseFromStorage_W = this.Waterstorages[n].TotalLosses_W_K * (this.Waterstorages[n].TypicalStorageWaterTemperature_degreeC - this.Waterstorages[n].RoomTemperatureSolarStorage_degreeC);
				}
				// Storages in a room no colder than interior − 2 °C get partial credit for
				// released heat; colder rooms get none.
				if (this.Waterstorages[n].RoomTemperatureSolarStorage_degreeC >= this.InteriorTemperature_degreeC - 2.0)
				{
					this.Waterstorages[n].PossibleUtilizationFactorOfReleasedHeatStorage = this.HeatingDays / 365.0 * this.MarginalUtilisabilityOfAdditionalHeatGains;
					if (this.HotWaterPipingIsUsed)
					{
						this.Waterstorages[n].PossibleUtilizationFactorOfReleasedHeatStorage = this.LenghtHeatPeriod_Monatsv_d_a / 365.0 * this.MarginalUtilisabilityOfAdditionalHeatGains;
					}
				}
				else
				{
					this.Waterstorages[n].PossibleUtilizationFactorOfReleasedHeatStorage = 0.0;
				}
				// 8.76 turns watts into kWh per year. Example: 2 W/K × (60 − 20) K = 80 W gives
				// 700.8 kWh/a with zero utilisation.
				if (this.Waterstorages[n].Check_AnnualLossesOnlyFromStandby == 1)
				{
					this.Waterstorages[n].AnnualHeatLossStorage_kWh_a = this.Waterstorages[n].AverageHeatReleaseFromStorageStandbyPartOnly_W * 8.76 * (1.0 - this.Waterstorages[n].PossibleUtilizationFactorOfReleasedHeatStorage);
				}
				else
				{
					this.Waterstorages[n].AnnualHeatLossStorage_kWh_a = this.Waterstorages[n].AverageHeatReleaseFromStorage_W * 8.76 * (1.0 - this.Waterstorages[n].PossibleUtilizationFactorOfReleasedHeatStorage);
				}
				// A storage flagged for both hot water and heating counts only under hot water.
				if (this.Waterstorages[n].UsedForDHW == 1)
				{
					this.AnnualHeatLossesFromStorage_kWh_a += this.Waterstorages[n].AnnualHeatLossStorage_kWh_a * this.Waterstorages[n].Quantity;
				}
				else if (this.Waterstorages[n].UsedForHeating == 1)
				{
					this.AnnualHeatLossesFromStorageHeating_kWh_a += this.Waterstorages[n].AnnualHeatLossStorage_kWh_a * this.Waterstorages[n].Quantity;
				}
				if (this.Waterstorages[n].Check_InThermalEnvelope == 1)
				{
					this.NormConsumption_WaterStorage += this.Waterstorages[n].AverageHeatReleaseFromStorage_W * this.Waterstorages[n].Quantity;
				}
			}
			// The maximum starts at 0 and covers every entry of both lists, whatever the Type. A
			// NaN flow temperature never wins. Example: 60 °C, a 20 °C storage room and 2 W/K give
			// 80 W.
			this.TypicalTemperatureDHW_degreeC = 0.0;
			for (int num3 = 0; num3 < this.dhwDistribution.Count; num3++)
			{
				if (this.dhwDistribution[num3].DesignFlowTemperatureCircPipes_degreeC > this.TypicalTemperatureDHW_degreeC)
				{
					this.TypicalTemperatureDHW_degreeC = this.dhwDistribution[num3].DesignFlowTemperatureCircPipes_degreeC;
				}
			}
			for (int num4 = 0; num4 < this.hydronicHeating.Count; num4++)
			{
				if (this.hydronicHeating[num4].DesignFlowTemperatureDisPipes_degreeC > this.TypicalTemperatureDHW_degreeC)
				{
					this.TypicalTemperatureDHW_degreeC = this.hydronicHeating[num4].DesignFlowTemperatureDisPipes_degreeC;
				}
			}
			this.TotalStorageHeatLosses_Result_W = (this.TypicalTemperatureDHW_degreeC - this.StorageRoomTemperature_degreeC) * this.SpecificHeatLossesStorageTotal_W_K;
			if (double.IsNaN(this.AnnualHeatLossesFromStorage_kWh_a))
			{
				this.AnnualHeatLossesFromStorage_kWh_a = 0.0;
				this.errorCodes.Add(704);
			}
			// The override needs at least one hotWaterPipingDesign entry, since [0] is read. It
			// replaces only individual-pipe losses and useful heat, converted from kBtu values;
			// circulation and storage results stay as computed above.
			this.calc_HotWaterPipeingDesing();
			if (this.HotWaterPipingIsUsed)
			{
				this.AnnualHeatLossOfIndividualPipesSum_kWh_a = c_UNIT.convert(UNIT_id.kWh_a__kBtu_a, this.hotWaterPipingDesign[0].BuildingAnnualHeatLossFromIndividualPiping_kBtu, UNIT_SYSTEM.IP);
				this.UsefulHeatDHW_kWh_a = c_UNIT.convert(UNIT_id.kWh_a__kBtu_a, this.hotWaterPipingDesign[0].AnnualDHW_UsefulHeat_kBtu_yr, UNIT_SYSTEM.IP);
				this.SpecificUsefulHeatDHW_kWh_m2a = this.UsefulHeatDHW_kWh_a / this.TreatedFloorArea_m2;
			}
			this.TotalHeatLossesOfTheDHWSystem_kWh_a = this.AnnualHeatLossFromCirculationLines_kWh_a + this.AnnualHeatLossOfIndividualPipesSum_kWh_a + this.AnnualHeatLossesFromStorage_kWh_a;
			this.SpecificLossesOfTheDHWSystem_kWh_m2a = this.TotalHeatLossesOfTheDHWSystem_kWh_a / this.TreatedFloorArea_m2;
			if (double.IsNaN(this.SpecificLossesOfTheDHWSystem_kWh_m2a))
			{
				this.SpecificLossesOfTheDHWSystem_kWh_m2a = 0.0;
			}
			this.TotalHeatLossesOfTheHeatingDistributionSystem_kWh_a = this.AnnualLossesDisPipesSum_kWh_a + this.AnnualHeatLossesFromStorageHeating_kWh_a;
			this.SpecificLossesOfTheHeatingDistributionSystem_kWh_m2a = this.TotalHeatLossesOfTheHeatingDistributionSystem_kWh_a / this.TreatedFloorArea_m2;
			if (double.IsNaN(this.SpecificLossesOfTheHeatingDistributionSystem_kWh_m2a))
			{
				this.SpecificLossesOfTheHeatingDistributionSystem_kWh_m2a = 0.0;
			}
			// This overwrites the earlier ratio and its inverse, now adding storage losses for
			// heating. A NaN here is set to 1.0 without an error code.
			this.PerformanceRatioOfHeatDistribution = (this.AnnualHeatingDemand_kWh_a + this.TotalHeatLossesOfTheHeatingDistributionSystem_kWh_a) / this.AnnualHeatingDemand_kWh_a;
			if (double.IsNaN(this.PerformanceRatioOfHeatDistribution))
			{
				this.PerformanceRatioOfHeatDistribution = 1.0;
			}
			this.UtilizationRatioOfHeatDistribution = 1.0 / this.PerformanceRatioOfHeatDistribution;
			// Zero useful heat with zero losses is 0/0, so the ratio becomes 0 and the utilisation
			// ratio is set to 0 instead of infinity. Positive losses over zero useful heat give an
			// infinite ratio and a utilisation of 0.
			this.PerformanceRatioDHWDistributionSystemAndStorage = (this.SpecificUsefulHeatDHW_kWh_m2a + this.SpecificLossesOfTheDHWSystem_kWh_m2a) / this.SpecificUsefulHeatDHW_kWh_m2a;
			if (double.IsNaN(this.PerformanceRatioDHWDistributionSystemAndStorage))
			{
				this.PerformanceRatioDHWDistributionSystemAndStorage = 0.0;
			}
			this.UtilizationRatioDHWDistributionSystemAndStorage = ((this.PerformanceRatioDHWDistributionSystemAndStorage != 0.0) ? (1.0 / this.PerformanceRatioDHWDistributionSystemAndStorage) : 0.0);
			this.TotalHeatDemandOfDHWSystem_kWh_a = this.UsefulHeatDHW_kWh_a + this.TotalHeatLossesOfTheDHWSystem_kWh_a;
			// No NaN guard here: a zero floor area makes this infinite or NaN.
			this.TotalSpecificHeatDemandOfDHWSystem_kWh_m2a = this.TotalHeatDemandOfDHWSystem_kWh_a / this.TreatedFloorArea_m2;
		}

		/// <summary>
		/// Appends a design with AllPipesAreInsulated set to true and NumberOfBathrooms set to −1.
		/// Only the first entry in the list is read by the calculation above.
		/// </summary>
		public void add_HotWaterPipingDesign(int Choice_HotWaterPipingCalculationMethod_, double HotWaterFixtureEffectiveness_, bool DemandRecirculation_Bool_, int Choice_PipeMaterial_, int Choice_PipeDiameter_)
		{
			c_passive.c_HotWaterPipingDesign item = new c_passive.c_HotWaterPipingDesign(Choice_HotWaterPipingCalculationMethod_, HotWaterFixtureEffectiveness_, DemandRecirculation_Bool_, Choice_PipeMaterial_, Choice_PipeDiameter_, true, -1);
			this.hotWaterPipingDesign.Add(item);
		}
		/// <summary>
		/// Appends a design with every setting given explicitly. Repeated calls add further entries
		/// rather than replacing the first.
		/// </summary>
		public void add_HotWaterPipingDesign(int Choice_HotWaterPipingCalculationMethod_, double HotWaterFixtureEffectiveness_, bool DemandRecirculation_Bool_, int Choice_PipeMaterial_, int Choice_PipeDiameter_, bool AllPipesAreInsulated_, int NumberOfBathrooms_)
		{
			c_passive.c_HotWaterPipingDesign item = new c_passive.c_HotWaterPipingDesign(Choice_HotWaterPipingCalculationMethod_, HotWaterFixtureEffectiveness_, DemandRecirculation_Bool_, Choice_PipeMaterial_, Choice_PipeDiameter_, AllPipesAreInsulated_, NumberOfBathrooms_);
			this.hotWaterPipingDesign.Add(item);
		}
	}
}
