using System;
using System.Linq;

namespace phpp {
	public partial class c_phpp {
		private void calc_DHWdistribution_class() 
		{
			//Annual heating demand (kWh/a)
			AnnualHeatingDemand_kWh_a = SpecificHeatingDemand_kWh_m2a * TreatedFloorArea_m2;
			
			//Average heating load (kW)
			AverageHeatingLoad_kW = SpecificHeatingDemand_kWh_m2a * TreatedFloorArea_m2 / HeatingDays / 24;
			
			//Marginal utilisability of additional heat gains
			if (RatioOfFreeHeatToLosses == 1)
			{
				// At a ratio of exactly 1 the general formula below becomes 0/0. This branch
				// substitutes its limit value, 5/12 (about 0.417), so the result stays finite.
				MarginalUtilisabilityOfAdditionalHeatGains = 5.0 / 12;
			}
			else
			{
				// Marginal utilisability as a function of the free-heat-to-loss ratio r: (1 - 6r^5
				// + 5r^6) / (1 - r^6)^2. It is used further down as the fraction of pipe and
				// storage losses that still counts as useful heating.
				MarginalUtilisabilityOfAdditionalHeatGains = (1 - 6 * System.Math.Pow(RatioOfFreeHeatToLosses, 5) + 5 * System.Math.Pow(RatioOfFreeHeatToLosses, 6)) / System.Math.Pow(1 - System.Math.Pow(RatioOfFreeHeatToLosses, 6), 2);
			}
			
			// -------------------------------- Annual losses (kWh/a) ------------------------------
			AnnualLossesDisPipesSum_kWh_a = 0;
			for (int k = 0; k < hydronicHeating.Count; k++)
			{
				//Room temperature where the distribution lines are runing
				if (hydronicHeating[k].Type == (int)CDistribType.Heating)
				{
					hydronicHeating[k].TemperatureOfTheRoomPipesDisPass_degreeC = InteriorTemperature_degreeC;
				}
				
				//Flow and reurn temperature in distribution pipes
				hydronicHeating[k].DesignReturnTemperatureDisPipes_degreeC = 0.714 * (hydronicHeating[k].DesignFlowTemperatureDisPipes_degreeC - 20) + 20;
				
				// A pipe with no design load of its own falls back to the building heating load,
				// converted from W to kW.
				if(double.IsNaN(hydronicHeating[k].DesignSystemHeatingLoadDisPipes_kW))
				{
					hydronicHeating[k].DesignSystemHeatingLoadDisPipes_kW = HeatingLoad_W / 1000;
				}
				
				//Relative average load of the heating system
				if (hydronicHeating[k].DesignSystemHeatingLoadDisPipes_kW == 0)
				{
					// A zero design load would divide by zero, so the relative load is forced to
					// 0. The mean pipe temperature then drops to 20 °C in the controlled branch.
					hydronicHeating[k].AverageSystemLoad = 0;
				}
				else
				{
					hydronicHeating[k].AverageSystemLoad = AverageHeatingLoad_kW / hydronicHeating[k].DesignSystemHeatingLoadDisPipes_kW;
				}
				
				//At fixed flow temperature heating systems round the avarege temperature of distribution pipes from 55°Celsia to 20°celsia
				if (hydronicHeating[k].Check_FlowTemperatureControl == 1)
				{
					// With flow temperature control, the excess of the mean pipe temperature over
					// 20 °C scales with the average load to the power 0.75. Example: flow 55 °C
					// gives return 0.714*35+20 ≈ 45 °C and a mean of 50 °C. At load 0.5 this
					// becomes 30*0.595+20 ≈ 37.8 °C.
					hydronicHeating[k].AverageDisPipeTemperature_degreeC = ((hydronicHeating[k].DesignFlowTemperatureDisPipes_degreeC + hydronicHeating[k].DesignReturnTemperatureDisPipes_degreeC) / 2 - 20) * System.Math.Pow(hydronicHeating[k].AverageSystemLoad, 0.75) + 20;
				}
				else
				{
					hydronicHeating[k].AverageDisPipeTemperature_degreeC = (hydronicHeating[k].DesignFlowTemperatureDisPipes_degreeC + hydronicHeating[k].DesignReturnTemperatureDisPipes_degreeC) / 2;
				}
				
				//Annual heat release by distribution pipes (kWh/(m•a))
				hydronicHeating[k].AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma = (hydronicHeating[k].AverageDisPipeTemperature_degreeC - hydronicHeating[k].TemperatureOfTheRoomPipesDisPass_degreeC) * HeatingDays * 0.024 * hydronicHeating[k].HeatLossCoefficientPerMeterDisPipe_W_mK;
				
				//Possible utilization factor of released heat from distribution pipes for heating
				hydronicHeating[k].PossibleUtilizationFactorOfReleasedHeatDisPipes = hydronicHeating[k].TemperatureOfTheRoomPipesDisPass_degreeC;
				// The factor field first holds the room temperature only for this comparison.
				// Pipes count as utilisable only if their room equals the interior temperature
				// exactly. Any other value, or NaN, gives 0.
				if (hydronicHeating[k].PossibleUtilizationFactorOfReleasedHeatDisPipes != InteriorTemperature_degreeC)
				{
					hydronicHeating[k].PossibleUtilizationFactorOfReleasedHeatDisPipes = 0;
				}
				else
				{
					hydronicHeating[k].PossibleUtilizationFactorOfReleasedHeatDisPipes = MarginalUtilisabilityOfAdditionalHeatGains;
				}
				
				//Annual losses of distribution pipes (kWh/a)
				hydronicHeating[k].AnnualLossesDisPipes_kWh_a = hydronicHeating[k].LenghtOfDistributionPipes_m * hydronicHeating[k].AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma * (1 - hydronicHeating[k].PossibleUtilizationFactorOfReleasedHeatDisPipes);
				
				// A NaN pipe result is zeroed before summing, so one incomplete pipe entry does
				// not poison the total.
				if (double.IsNaN(hydronicHeating[k].AnnualLossesDisPipes_kWh_a))
				{
					hydronicHeating[k].AnnualLossesDisPipes_kWh_a = 0;
				}
				AnnualLossesDisPipesSum_kWh_a += hydronicHeating[k].AnnualLossesDisPipes_kWh_a;
			}
			if (double.IsNaN(AnnualLossesDisPipesSum_kWh_a))
			{
				AnnualLossesDisPipesSum_kWh_a = 0;
				// Code 705 marks that the heating-pipe loss total was reset to zero.
				errorCodes.Add(705);
			}
			
			//Specific losses of distribution pipes (kWh/(m²•a))
			SpecificLossesDisPipes_kWh_m2a = AnnualLossesDisPipesSum_kWh_a / TreatedFloorArea_m2;
			
			//Performance ratio of heat distribution
			PerformanceRatioOfHeatDistribution = (AnnualHeatingDemand_kWh_a + AnnualLossesDisPipesSum_kWh_a) / AnnualHeatingDemand_kWh_a;
			
			//Utilization ratio of heat distribution
			UtilizationRatioOfHeatDistribution = 1 / PerformanceRatioOfHeatDistribution;
			
			//If Average cold water temperature of the supply is not given it should be used the avarage ground temperature
			if (double.IsNaN(AverageColdWaterTemperatureOfTheSupply_degreeC))
			{
				AverageColdWaterTemperatureOfTheSupply_degreeC = AverageGroundSurfaceTemperature_degreeC;
			}
			
			//Energia demand for heating of water not electric (kWh/a)
			DHWnonelectricLaundryAndDishwashing_kWh_a = DHW_NonElectric_LaundryAndDish;
			
			//DHW heat demand (kWh/a)
			UsefulHeatDHW_kWh_a = DHWconsumptionPerPersonAndDay_l_personday * (60 - AverageColdWaterTemperatureOfTheSupply_degreeC) * 1.16 * 0.365 * NumberOfOccupants + DHWnonelectricLaundryAndDishwashing_kWh_a;
			
			//Specific DHW heat demand (kWh/(m²•a))
			SpecificUsefulHeatDHW_kWh_m2a = UsefulHeatDHW_kWh_a / TreatedFloorArea_m2;
			
			//Annual losses of circulation lines (kWh/a)
			AnnualHeatLossFromCirculationLines_kWh_a = 0;
			for (int k = 0; k < dhwDistribution.Count; k++)
			{
				//Room temperature where the distribution lines are runing
				if (dhwDistribution[k].Type == (int)CDistribType.Heating)
				{
					dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC = InteriorTemperature_degreeC;
				}
				
				//Supply temperature in circulation line
				dhwDistribution[k].DesignReturnTemperatureCircPipes_degreeC = 0.875 * (dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC - 20) + 20;
				
				//Average temprature of circulation line
				dhwDistribution[k].mittlere_Leitungstemperatur_Zirkleitungen = (dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC + dhwDistribution[k].DesignReturnTemperatureCircPipes_degreeC) / 2;
				
				//Annual Running Hours of the circulation (h/a)
				dhwDistribution[k].AnnualRunningHoursOfTheCirculation_h_a = 365 * dhwDistribution[k].DailyRunningHoursOfTheCirculation_h_d;
				
				//Annual heat release per meter of circ pipe (kWh/(m•a))
				dhwDistribution[k].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a = dhwDistribution[k].HeatLossCoefficientPerMeterCircPipe_W_m_K * (dhwDistribution[k].mittlere_Leitungstemperatur_Zirkleitungen - dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC) * dhwDistribution[k].AnnualRunningHoursOfTheCirculation_h_a / 1000;
				
				//Possible utilization factor of released heat from circulation line of DHW systems
				dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatDisPipes = dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC;
				// Circulation pipes in rooms within 2 K of the interior temperature count as
				// inside the heated zone. A NaN room temperature fails this comparison, so it is
				// caught by the next branch instead.
				if (dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatDisPipes < InteriorTemperature_degreeC - 2)
				{
					dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatDisPipes = 0;
				}
				else if (double.IsNaN(dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC))
				{
					dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatDisPipes = 0;
				}
				else
				{
					// Here the field acts as a 0/1 flag. It is multiplied into the circulation and
					// individual-pipe utilisation factors, and the room temperature it held before
					// is overwritten.
					dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatDisPipes = 1;
				}
				
				//Possible utilization factor of released heat from circulation line of DHW systems
				dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatCircPipes = HeatingDays / 365 * MarginalUtilisabilityOfAdditionalHeatGains * dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatDisPipes;
				
				// NaN inputs are zeroed one by one, so a missing length or temperature yields zero
				// loss for this line rather than NaN in the total.
				if (double.IsNaN(dhwDistribution[k].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a))
				{
					dhwDistribution[k].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a = 0;
				}
				if (double.IsNaN(dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatCircPipes))
				{
					dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatCircPipes = 0;
				}
				if (double.IsNaN(dhwDistribution[k].LenghtOfCirculationPipes_m))
				{
					dhwDistribution[k].LenghtOfCirculationPipes_m = 0;
				}
				
				//Annual heat loss of circulation pipes (kWh/a)
				dhwDistribution[k].AnnualHeatLossCirculationPipe_kWh_a = dhwDistribution[k].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a * dhwDistribution[k].LenghtOfCirculationPipes_m * (1 - dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatCircPipes);
				
				//Total annual heat loss of circulation pipes (kWh/a)
				AnnualHeatLossFromCirculationLines_kWh_a += (dhwDistribution[k].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a * dhwDistribution[k].LenghtOfCirculationPipes_m * (1 - dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatCircPipes));
			}
			if (double.IsNaN(AnnualHeatLossFromCirculationLines_kWh_a))
			{
				AnnualHeatLossFromCirculationLines_kWh_a = 0;
				// Code 702 marks that the circulation loss total was reset to zero.
				errorCodes.Add(702);
			}
			
			//Annual heat loss of pipes isoalted individually (kWh/a)
			AnnualHeatLossOfIndividualPipesSum_kWh_a = 0;
			for (int k = 0; k < dhwDistribution.Count; k++)
			{
				//Interior diameter of the individuality insulated pipe (m)
				dhwDistribution[k].InteriorIndPipeDiameter_m = dhwDistribution[k].ExteriorIndividualPipeDiameter_m - 0.0045;
				
				//Volume of the water content of individualy insulated pipes form the strart till the taps (m³)
				dhwDistribution[k].WaterContentIndPipes_m3 = System.Math.PI * dhwDistribution[k].InteriorIndPipeDiameter_m * dhwDistribution[k].InteriorIndPipeDiameter_m / 4 * dhwDistribution[k].TotalLengthOfIndividualPipes;
				
				//Volume of the heated metal part of the individually insulated pipes from the storage tank till the taps (m³)
				dhwDistribution[k].WithalHeatedIndPipeVolume_m3 = System.Math.PI * dhwDistribution[k].ExteriorIndividualPipeDiameter_m * dhwDistribution[k].ExteriorIndividualPipeDiameter_m / 4 * dhwDistribution[k].TotalLengthOfIndividualPipes - dhwDistribution[k].WaterContentIndPipes_m3;
				
				//Heat loss per tab opening (kWh/(tab-opening))
				if (double.IsNaN(dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC) || double.IsNaN(dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC))
				{
					// A missing flow temperature is treated as 0 °C, so the temperature difference
					// becomes the negative of the room temperature.
					if (double.IsNaN(dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC) && (double.IsNaN(dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC) == false))
					{
						dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening = (1.16 * dhwDistribution[k].WaterContentIndPipes_m3 + 0.555 * dhwDistribution[k].WithalHeatedIndPipeVolume_m3) * (0 - dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC);
					}
					else if (double.IsNaN(dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC) && (double.IsNaN(dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC) == false))
					{
						// A missing room temperature is treated as 0 °C, so the full flow
						// temperature counts as the temperature difference.
						dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening = (1.16 * dhwDistribution[k].WaterContentIndPipes_m3 + 0.555 * dhwDistribution[k].WithalHeatedIndPipeVolume_m3) * (dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC - 0);
					}
					else
					{
						// With both temperatures missing the loss per tap opening is 0.
						dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening = (1.16 * dhwDistribution[k].WaterContentIndPipes_m3 + 0.555 * dhwDistribution[k].WithalHeatedIndPipeVolume_m3) * 0;
					}
				}
				else
				{
					// 1.16 is applied per m³ of water content and 0.555 per m³ of pipe metal. Both
					// are multiplied by the flow-minus-room temperature difference.
					dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening = (1.16 * dhwDistribution[k].WaterContentIndPipes_m3 + 0.555 * dhwDistribution[k].WithalHeatedIndPipeVolume_m3) * (dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC - dhwDistribution[k].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC);
				}
				
				//Occupancy coefficient tab openings per year (Tab-openings/year)
				dhwDistribution[k].OccupancyCoefficientTabOpeningsPerYear = NumberOfOccupants * 3 * 365 / NumberOfHouseholds;
				
				//Annual heat loss of tap-openings for individually isolated pipes (kWh/a)
				dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a = dhwDistribution[k].HeatLossPerTabOpening_kWh_tabopening * dhwDistribution[k].OccupancyCoefficientTabOpeningsPerYear;
				
				//Possible utilization factor of released heat from individual isolated pipe
				dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatIndPipes = HeatingDays / 365 * MarginalUtilisabilityOfAdditionalHeatGains * dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatDisPipes;

				// Only the annual tap-opening loss is NaN-guarded. A NaN utilisation factor still
				// passes into the product below.
				if (double.IsNaN(dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a))
				{
					dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a = 0;
				}
				
				//Total annual heat loss of pipes isolated individual (kWh/a)
				dhwDistribution[k].AnnualHeatLossIndividualPipe_kWh_a = dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a * (1 - dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatIndPipes);
				//Sum of the total annual heat loss of pipes isolated individual (kWh/a)
				AnnualHeatLossOfIndividualPipesSum_kWh_a += (dhwDistribution[k].AnnualHeatLossTabOpening_kWh_a * (1 - dhwDistribution[k].PossibleUtilizationFactorOfReleasedHeatIndPipes));
			}
			if (double.IsNaN(AnnualHeatLossOfIndividualPipesSum_kWh_a))
			{
				AnnualHeatLossOfIndividualPipesSum_kWh_a = 0;
				// Code 703 marks that the individual-pipe loss total was reset to zero.
				errorCodes.Add(703);
			}
			
			//Annual heat losses from storages (kWh/a)
			AnnualHeatLossesFromStorage_kWh_a = 0;
			AnnualHeatLossesFromStorageHeating_kWh_a = 0;
			
			//Search for the storage that will operate with the highest temperature
			//Start with the most probable selecting the highest heating pipes temperature and highest temperature of the different water lines for the DHW system
			double ThanHeighestPossibleTemperature = -99;
			// -99 is a sentinel meaning "no candidate found". Only entries of the heating type
			// take part, and NaN flow temperatures never win the comparison.
			for (int k = 0; k < hydronicHeating.Count; k++)
			{
				if (ThanHeighestPossibleTemperature < hydronicHeating[k].DesignFlowTemperatureDisPipes_degreeC && hydronicHeating[k].Type == (int)CDistribType.Heating)
				{
					ThanHeighestPossibleTemperature = hydronicHeating[k].DesignFlowTemperatureDisPipes_degreeC;
				}
			}
			for (int k = 0; k < dhwDistribution.Count; k++)
			{
				if (ThanHeighestPossibleTemperature < dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC && dhwDistribution[k].Type == (int)CDistribType.Heating)
				{
					ThanHeighestPossibleTemperature = dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC;
				}
			}
			// If no heating-type pipe supplied a temperature, storages without their own typical
			// temperature are assumed to run at 60 °C.
			if (double.IsNaN(ThanHeighestPossibleTemperature) || ThanHeighestPossibleTemperature == -99)
			{
				ThanHeighestPossibleTemperature = 60;
			}
			
			//Heat losses of the storage (W)
			//Initial value adjustment
			SolarStorageHeatLosses_Total_W = 0;
			SolarStorageHeatLosses_StandbyPartOnly_W = 0;
			// Each tank is split 30 % standby volume at the top and 70 % solar volume at the
			// bottom. Example: a 300 l tank gives 90 l and 210 l.
			for (int k = 0; k < Waterstorages.Count; k++)
			{
				//Calculate the Volumes of the Standby part in the Top of the Tank and the Solar part in the Bottom of the Tank
				Waterstorages[k].VolumeStandbyPartTop_ltr = 0.3 * Waterstorages[k].TotalStorageVolume_litre;
				Waterstorages[k].VolumeSolarPartBottom_ltr = 0.7 * Waterstorages[k].TotalStorageVolume_litre;
				
				//If this storage is located in the thermal envelope, the room temperature for the suroundings of the storage stank is adjusted to the interior temperature
				if (Waterstorages[k].Check_InThermalEnvelope == 1)
				{
					//Room temperature surounding the storage tank
					Waterstorages[k].RoomTemperatureSolarStorage_degreeC = InteriorTemperature_degreeC;
				}
				
				// A storage without its own water temperature takes the highest heating-type flow
				// temperature found above.
				if (double.IsNaN(Waterstorages[k].TypicalStorageWaterTemperature_degreeC))
				{
					Waterstorages[k].TypicalStorageWaterTemperature_degreeC = ThanHeighestPossibleTemperature;
				}
				
				//Calc to provide an alternative: User input of Storage Losses
				//Calculate Heat losses of the storage (W/K)
				SolarStorageHeatLosses_StandbyPartOnly_W += Waterstorages[k].LossesStandbyPartOnly_W_K * (Waterstorages[k].TypicalStorageWaterTemperature_degreeC - Waterstorages[k].RoomTemperatureSolarStorage_degreeC);
				SolarStorageHeatLosses_Total_W += Waterstorages[k].TotalLosses_W_K * (Waterstorages[k].TypicalStorageWaterTemperature_degreeC - Waterstorages[k].RoomTemperatureSolarStorage_degreeC);
				
				//Calculate the Heat loss that is transfared in the ralated real room
				Waterstorages[k].AverageHeatReleaseFromStorageStandbyPartOnly_W = Waterstorages[k].LossesStandbyPartOnly_W_K * (Waterstorages[k].TypicalStorageWaterTemperature_degreeC - Waterstorages[k].RoomTemperatureSolarStorage_degreeC);
				
				// Only a NaN value is replaced, so a release value entered by the user is kept and
				// the W/K-based figure is a fallback.
				if (double.IsNaN(Waterstorages[k].AverageHeatReleaseFromStorage_W))
				{
					Waterstorages[k].AverageHeatReleaseFromStorage_W = Waterstorages[k].TotalLosses_W_K * (Waterstorages[k].TypicalStorageWaterTemperature_degreeC - Waterstorages[k].RoomTemperatureSolarStorage_degreeC);
				}
				
				//Possible Utilisation of free Heat that is transfared in the ralated real room of the storage tank
				if (Waterstorages[k].RoomTemperatureSolarStorage_degreeC >= InteriorTemperature_degreeC - 2)
				{
					// As with circulation lines, a tank room within 2 K of the interior
					// temperature counts as heated. Utilisation applies only for the
					// HeatingDays/365 share of the year.
					Waterstorages[k].PossibleUtilizationFactorOfReleasedHeatStorage = HeatingDays / 365 * MarginalUtilisabilityOfAdditionalHeatGains;
				}
				else
				{
					Waterstorages[k].PossibleUtilizationFactorOfReleasedHeatStorage = 0;
				}
				
				//Calculate the loss that is transfared from the Storage to his surroundings in the real rooms
				if (Waterstorages[k].Check_AnnualLossesOnlyFromStandby == 1)
				{
					// 8.76 converts a continuous W value to kWh/a (8760 h / 1000). Example: 50 W
					// with no utilisation gives 438 kWh/a.
					Waterstorages[k].AnnualHeatLossStorage_kWh_a = Waterstorages[k].AverageHeatReleaseFromStorageStandbyPartOnly_W * 8.76 * (1 - Waterstorages[k].PossibleUtilizationFactorOfReleasedHeatStorage);
				}
				else
				{
					Waterstorages[k].AnnualHeatLossStorage_kWh_a = Waterstorages[k].AverageHeatReleaseFromStorage_W * 8.76 * (1 - Waterstorages[k].PossibleUtilizationFactorOfReleasedHeatStorage);
				}
				
				//Sum of Losses of the storages in th DHW System and the Heating system
				//Needed to show the losses in the results table
				if (Waterstorages[k].UsedForDHW == 1)
				{
					// A storage flagged for both DHW and heating is counted only in the DHW total,
					// never in both.
					AnnualHeatLossesFromStorage_kWh_a += Waterstorages[k].AnnualHeatLossStorage_kWh_a;
				}
				else if (Waterstorages[k].UsedForHeating == 1)
				{
					AnnualHeatLossesFromStorageHeating_kWh_a += Waterstorages[k].AnnualHeatLossStorage_kWh_a;
				}
			}
			
			//Typical temperature of the DHW system (°celisus)
			TypicalTemperatureDHW_degreeC = 0;
			// The start value 0 means negative or NaN flow temperatures never win. Heating pipes
			// are included as well, regardless of their type.
			for (int k = 0; k < dhwDistribution.Count; k++)
			{
				if (dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC > TypicalTemperatureDHW_degreeC)
				{
					TypicalTemperatureDHW_degreeC = dhwDistribution[k].DesignFlowTemperatureCircPipes_degreeC;
				}
			}
			for (int k = 0; k < hydronicHeating.Count; k++)
			{
				if (hydronicHeating[k].DesignFlowTemperatureDisPipes_degreeC > TypicalTemperatureDHW_degreeC)
				{
					TypicalTemperatureDHW_degreeC = hydronicHeating[k].DesignFlowTemperatureDisPipes_degreeC;
				}
			}
			// Whole-system storage loss in W, computed from the highest flow temperature above and
			// the storage room temperature. It is independent of the per-tank loop.
			TotalStorageHeatLosses_Result_W = (TypicalTemperatureDHW_degreeC - StorageRoomTemperature_degreeC) * SpecificHeatLossesStorageTotal_W_K;
			
			if (double.IsNaN(AnnualHeatLossesFromStorage_kWh_a))
			{
				AnnualHeatLossesFromStorage_kWh_a = 0;
				// Code 704 marks that the DHW storage loss total was reset to zero. The
				// heating-storage total has no such guard.
				errorCodes.Add(704);
			}
			
			//Total heat loss of the DHW system
			//Total heat loss of DHW system (kWh/a)
			TotalHeatLossesOfTheDHWSystem_kWh_a = AnnualHeatLossFromCirculationLines_kWh_a + AnnualHeatLossOfIndividualPipesSum_kWh_a + AnnualHeatLossesFromStorage_kWh_a;
			
			//Specific heat losses of DHW system
			SpecificLossesOfTheDHWSystem_kWh_m2a = TotalHeatLossesOfTheDHWSystem_kWh_a / TreatedFloorArea_m2;
			// A zero treated floor area gives NaN or Infinity here. Only NaN is reset to 0.
			if (double.IsNaN(SpecificLossesOfTheDHWSystem_kWh_m2a))
			{
				SpecificLossesOfTheDHWSystem_kWh_m2a = 0;
			}
			
			//Total losses of the Heating system and the related Heating storage tank
			//Total heat loss of heating system (calculated with the additional variable AnnualHeatLossesFromStorageHeating_kWh_a) (kWh/a)
			TotalHeatLossesOfTheHeatingDistributionSystem_kWh_a = AnnualLossesDisPipesSum_kWh_a + AnnualHeatLossesFromStorageHeating_kWh_a;
			
			//Specific heat losses of heating system
			SpecificLossesOfTheHeatingDistributionSystem_kWh_m2a = TotalHeatLossesOfTheHeatingDistributionSystem_kWh_a / TreatedFloorArea_m2;
			if (double.IsNaN(SpecificLossesOfTheHeatingDistributionSystem_kWh_m2a))
			{
				SpecificLossesOfTheHeatingDistributionSystem_kWh_m2a = 0;
			}
			
			//Performance ratio of heat distribution
			PerformanceRatioOfHeatDistribution = (AnnualHeatingDemand_kWh_a + TotalHeatLossesOfTheHeatingDistributionSystem_kWh_a) / AnnualHeatingDemand_kWh_a;
			//Utilization ratio of heat distribution
			UtilizationRatioOfHeatDistribution = 1 / PerformanceRatioOfHeatDistribution;
			
			//Performance ratio of DHW distribution system and storage
			PerformanceRatioDHWDistributionSystemAndStorage = (SpecificUsefulHeatDHW_kWh_m2a + SpecificLossesOfTheDHWSystem_kWh_m2a) / SpecificUsefulHeatDHW_kWh_m2a;
			// Only an exact 0 is caught here. A zero useful DHW heat leaves the ratio non-finite
			// rather than 0.
			if (PerformanceRatioDHWDistributionSystemAndStorage == 0)
			{
			UtilizationRatioDHWDistributionSystemAndStorage = 0;
			}
			else
			{
			UtilizationRatioDHWDistributionSystemAndStorage = 1 / PerformanceRatioDHWDistributionSystemAndStorage;
			}

			//Total DHW heat demand (kWh/a)
			TotalHeatDemandOfDHWSystem_kWh_a = UsefulHeatDHW_kWh_a + TotalHeatLossesOfTheDHWSystem_kWh_a;
			
			//Total specific DHW heat demand (kWh/(m²•a))
			TotalSpecificHeatDemandOfDHWSystem_kWh_m2a = TotalHeatDemandOfDHWSystem_kWh_a / TreatedFloorArea_m2;
		}

		/// <summary>
		/// One auxiliary electrical consumer. The application type fixes the display name and the
		/// unit in which NormDemand is given.
		/// </summary>
		public class c_ElectricAuxiliary {
			public int ApplicationType;
			public string TypeName;
			public int Count;
			public int Check_InThermalEnvelope;
			public double NormDemand;
			public int NormDemandUnit;
			public double PeriodOfOperation_kh_a;
			public double ReferenceSize;
			public double ElectricityDemand_kWh_a;
			/// <summary>
			/// The float literal 1.0f is exactly representable, so the default is exactly 1.0.
			/// </summary>
			public double UtilizationFactor = 1.0f;
			public double AvailableAsInteriorHeat;
			public double UsedDuringTimePeriod_kh_a;
			public double PrimaryEnergyDemand_kWh_a;
			public double InternalHeatSource_W;
			public int Check_PumpControlled;
			public c_ElectricAuxiliary(int ApplicationType_, int Count_, int Check_InThermalEnvelope_, double NormDemand_, int Check_PumpControlled_, double PeriodOfOperation_kh_a_) {
				ApplicationType = ApplicationType_;
				Count = Count_;
				Check_InThermalEnvelope = Check_InThermalEnvelope_;
				NormDemand = NormDemand_;
				Check_PumpControlled = Check_PumpControlled_;
				PeriodOfOperation_kh_a = PeriodOfOperation_kh_a_;
				// The reference size starts at 1 and is not otherwise set in this constructor.
				ReferenceSize = 1;
				//*') Von irgendwoher immer eingelesen, d.h. hier nicht veränderbar ...
				if (ApplicationType == (int)CEqip_ks.un_vent_rate_air_flow_sypply_air) {
					// Both ventilation cases give NormDemand per m³/h of air flow. All other
					// types, including unknown ones, use the W_BGF unit.
					TypeName = "Ventilation winter";
					NormDemandUnit = (int)CREinhKenngr.W_m3_h;
				} else if (ApplicationType == (int)CEqip_ks.un_vent_rate_air_flow_exhaust_air) {
					TypeName = "Ventilation summer";
					NormDemandUnit = (int)CREinhKenngr.W_m3_h;
				} else if (ApplicationType == (int)CEqip_ks.b11_Defroster_of_HX) {
					TypeName = "Defroster HX";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.h2_heating_circulating_pump) {
					TypeName = "Heating circulating pump";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.h17_Boiler_Heating_auxiliary_energy) {
					TypeName = "Boiler Heating auxiliary energy";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.w4_DHW_circulating_pump) {
					TypeName = "DHW circulating pump";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.w5_DHW_storage_load_pump) {
					TypeName = "DHW storage load pump";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.w13_Boiler_DHW_system_auxiliary_energy) {
					TypeName = "Boiler DHW system auxiliary energy";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.w7_collector_auxiliary_energy) {
					TypeName = "Solarcollector auxiliary energy";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.x10_others) {
					TypeName = "Other";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.w10_hot_water_storage_auxiliary_energy) {
					TypeName = "Water storage auxiliary energy";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else if (ApplicationType == (int)CEqip_ks.w10_district_heating_auxiliary_energy) {
					TypeName = "District heating auxiliary energy";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				} else {
					TypeName = "not defined";
					NormDemandUnit = (int)CREinhKenngr.W_BGF;
				}
			}
		}

		/// <summary>
		/// Compact heat-pump unit with preset default characteristics. Each measurement table has
		/// four points, and NaN marks a point that is not filled.
		/// </summary>
		public class c_CompactUnit {
			public string Auswahl = "Kompaktgerät Typ 1";
			public double EffectiveHeatRecoveryEfficiency = 0.8;
			public double VolumeFlowRateOfAddedExhaustAir_m3_h;
			public double ElectricEfficiency_Wh_m3 = 0.43;
			/// <summary>
			/// The heating tables use three points, the third only 0.01 K from the second with
			/// identical values. The fourth point is NaN.
			/// </summary>
			public double[] AmbientAirTemperature_degreeC = new double[] { -5.90, 2.00, 2.01, double.NaN };
			public double[] MeasuredThermalPowerHeatPumpHeating_kW = new double[] { 1.02, 1.18, 1.18, double.NaN };
			public double[] MeasuredCOPHeating = new double[] { 1.52, 1.41, 1.41, double.NaN };
			public double[] AmbientAirTemperatureDHW_degreeC = new double[] { 2.00, 10.00, 10.10, 20.00 };
			public double[] MeasuredThermalPowerDHWStorageHeatingUp_kW = new double[] { 1.408, 1.758, 1.758, 2.048 };
			public double[] MeasuredThermalPowerDHWStorageReload_kW = new double[] { 1.171, 1.636, 1.636, 1.935 };
			public double[] MeasuredCOPDHWStorageHeatingUp = new double[] { 1.90, 2.30, 2.30, 2.70 };
			public double[] MeasuredCOPDHWStorageReload = new double[] { 1.45, 1.97, 1.97, 2.25 };
			/// <summary>
			/// Standby tables are entirely NaN by default, so any use must cope with missing data.
			/// </summary>
			public double[] AmbientAirTemperatureStandby_degreeC = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
			public double[] MeasuredThermalPowerHeatPumpStandby_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
			public double[] MeasuredCOPStandby = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
			public double SpecificHeatLossStorageInclConnections_kW = 2.00;
			public double AverageStorageTemperatureInStandbyMode_degreeC = 35.555;
			public int Check_HeatPumpPriorityDHW = 1;
			public int Check_FrostProtection_Hydraulic = 1;
		}

		/// <summary>
		/// One envelope area. The constructor chosen decides whether solar radiation is taken into
		/// account.
		/// </summary>
		public class c_area {
			public double InputArea_m_2;
			public int AreaGroup;
			public double AverageU_Value_W_m3_K;
			public int Orientation;
			public double SubtractionWindowAreas_m2;
			public bool RegardRadiation;
			public double AbsorptionCoefficient;
			public double EmissionCoefficient;
			public double DeviationFromNorth_grad;
			public double InclinationFromHorizontal_grad;
			public double ReductionFactorShading;
			public double TemperatureUserDefinedReductionFactor;
			public double SolarApertures;
			public double ViewFactorSky;
			public double AlphaSky_W_m2_K;
			public double AlphaAir_W_m2_K;
			public double CorrectionConductanceSky;
			public double CorrectionConductanceAir;
			public double MonthlyMethod_B2;
			public double MonthlyMethod_Esouth;
			public double MonthlyMethod_Enorth;
			public double MonthlyMethod_Ewest;
			public double MonthlyMethod_Eeast;
			public double[] MonthlyMethod_Result = new double[15];
			public double TransmissionLosses_Monatsv_kWh_a;
			public double TransmissionLosses_kWh_a;
			public double TransmissionLosses_Cooling_kWh_a;
			/// <summary>
			/// This constructor leaves radiation off, so absorption, emission, direction and
			/// shading keep their default zero values.
			/// </summary>
			public c_area(double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double TemperatureUserDefinedReductionFactor_) {
				RegardRadiation = false;
				InputArea_m_2 = InputArea_m_2_;
				AreaGroup = AreaGroup_;
				AverageU_Value_W_m3_K = AverageU_Value_W_m3_K_;
				TemperatureUserDefinedReductionFactor = TemperatureUserDefinedReductionFactor_;
			}
			/// <summary>
			/// This constructor switches radiation on and requires all surface and direction
			/// properties.
			/// </summary>
			public c_area(double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double AbsorptionCoefficient_, double EmissionCoefficient_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double ReductionFactorShading_, double TemperatureUserDefinedReductionFactor_) {
				RegardRadiation = true;
				InputArea_m_2 = InputArea_m_2_;
				AreaGroup = AreaGroup_;
				AverageU_Value_W_m3_K = AverageU_Value_W_m3_K_;
				AbsorptionCoefficient = AbsorptionCoefficient_;
				EmissionCoefficient = EmissionCoefficient_;
				DeviationFromNorth_grad = DeviationFromNorth_grad_;
				InclinationFromHorizontal_grad = InclinationFromHorizontal_grad_;
				ReductionFactorShading = ReductionFactorShading_;
				TemperatureUserDefinedReductionFactor = TemperatureUserDefinedReductionFactor_;
			}

			/// <summary>
			/// Classifies the area from its inclination and deviation from north. Up to 30° it
			/// counts as horizontal (0); above that, one of four wall sectors applies.
			/// </summary>
			public void calc_pre_Areas() {
				if (InclinationFromHorizontal_grad <= 30) {
					//'##### Definition Horizontal or Splined   0 = horizontal, 1 = steep
					Orientation = 0;
				} else {
					//'Definitions of an Wall orientated to North, East, South or West
					if ((Math.Sin(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0) && (Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0)) {
						// Adding 45° shifts the sector edges so each sector spans 90° around a
						// compass direction. 0.0174532925… is π/180. Deviation -45..45 gives
						// sector 1; for example, 0° maps to 45°, where sin and cos are both
						// positive.
						Orientation = 1;
					}
					if ((Math.Sin(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0) && (Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0)) {
						// Example: deviation 90° maps to 135°, where sin ≥ 0 and cos < 0, giving
						// sector 2.
						Orientation = 2;
					}
					if ((Math.Sin(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0) && (Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0)) {
						// Example: deviation 270° maps to 315°, where sin < 0 and cos ≥ 0, giving
						// sector 3.
						Orientation = 3;
					}
					if ((Math.Sin(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0) && (Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0)) {
						// Example: deviation 180° maps to 225°, where both are negative, giving
						// sector 4. The four tests are mutually exclusive, so exactly one sets the
						// value.
						Orientation = 4;
					}
				}
			}
		}

		/// <summary>
		/// One linear thermal bridge, given by its length, group and psi value.
		/// </summary>
		public class c_ThermalBridge {
			public double Input_Length;
			public int ThermalBridgeGroup;
			public double Input_PsiValue;
			public double TransmissionLosses_Monatsv_kWh_a;
			public double TransmissionLosses_kWh_a;
			public double TransmissionLosses_Cooling_kWh_a;
			public c_ThermalBridge(double Input_Length_, int ThermalBridgeGroup_, double Input_PsiValue_) {
				Input_Length = Input_Length_;
				ThermalBridgeGroup = ThermalBridgeGroup_;
				Input_PsiValue = Input_PsiValue_;
			}
		}
	}
}
