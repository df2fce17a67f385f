/*
 * Writes a plain-text report of the calculation state to the given path, one StreamWriter line at
 * a time, from a header with the run time through fixed sections to an END OF FILE marker. The
 * method only reads the fields and collections of c_phpp. Apart from a few inline per-area
 * divisions, conductance sums and one product, it computes nothing, so the report shows whatever
 * those members hold when it is called. Single values and arrays are formatted by the helpers ov,
 * ovarr and ovstrFIRSTLOSS. Each list is written as a tab-separated table whose header line is
 * typed by hand, so its column order must be kept in step with the loop that builds the rows.
 */
using System;

/*
 * Version 1.1.1.5
 */
namespace phpp {
  public partial class c_phpp  {
    
    /// <summary>
    /// Every section after the header is written in one straight pass with no branching except the
    /// warning and error lists, two building-type switches and a few per-row choice columns. A
    /// maintainer adding a value only needs to add a WriteLine in the right section. Adding a table
    /// column means editing both the header string and the row loop. Each collection here is read
    /// through .Count before it is indexed, so a null list stops the report with an exception at
    /// that point.
    /// </summary>
    public void reportToFile(string filename) {
        
      // The StreamWriter(string) constructor creates the file or truncates an existing one, so
      // every call replaces the previous report rather than appending to it. It writes UTF-8 text
      // and holds the file open until Close at the end of the method. A relative filename is
      // resolved against the process's current directory, not against any project folder.
      System.IO.StreamWriter tw = new System.IO.StreamWriter(filename);
      // Every section opens with the same three-line banner: a row of dashes, a spaced-out title,
      // and another row of dashes. The spaced titles such as "V E R I F I C A T I O N" are the
      // easiest anchors when searching or splitting the report by section, because value labels
      // never use spaced letters.
      tw.WriteLine("---------------------------------------------------------------------------------------------------------");
      tw.WriteLine("W U F I   P A S S I V E   R E P O R T ");
      tw.WriteLine("  ");
      // DateTime.Now is local time. In the custom format, "hh" is the 12-hour clock and no AM/PM
      // designator is written, so a run at 14:05 and one at 02:05 print the same time. The ':' in
      // a custom format is replaced by the current culture's time separator, and the literal " - "
      // pieces pass through unchanged, giving for example "2020 - 03 - 07 - 02:05".
      tw.WriteLine(System.DateTime.Now.ToString("yyyy - MM - dd - hh:mm"));
      tw.WriteLine("---------------------------------------------------------------------------------------------------------");
     
      tw.WriteLine("  ");
      // The version choice comes first, before warnings and errors, so a reader can tell which
      // rule set produced the results that follow. Like every ov call in this method, the helper's
      // returned string is written as exactly one line.
      tw.WriteLine(ov("Version", Choice_Version));
      tw.WriteLine("  ");
      
      // An empty warning list still produces an explicit "No Warnings!" line. A reader can
      // therefore tell "checked and clean" apart from a report that stopped before this point. The
      // loop writes the list in index order and does not sort or remove duplicates, so a warning
      // added twice appears twice.
      if (warningCodes.Count > 0) {
            for (int i = 0; i < warningCodes.Count; i++) {
                // Each warning line is built from the element's id and text. For example, an entry
                // with id 12 and text "glazing too large" prints as "Warning 12 - glazing too
                // large". Convert.ToString turns the id into text first, so the line is always one
                // string concatenation whatever numeric type id has.
                tw.WriteLine("Warning " + Convert.ToString(warningCodes[i].id) + " - " + warningCodes[i].text);
            }
        }
        else {
            tw.WriteLine("No Warnings!");
        }

        tw.WriteLine("  ");

        // Errors
        if (errorCodes.Count > 0) {
            // Each error element is used twice on the line: passed to getErrorDescription for the
            // readable part, and appended raw after " Code: ". The element's own ToString
            // therefore decides how the code itself appears. As with warnings, order and
            // duplicates are kept exactly as in errorCodes.
            for (int i = 0; i < errorCodes.Count; i++) {
                tw.WriteLine("Adjustment / Error in " + getErrorDescription(errorCodes[i]) + " Code: " + errorCodes[i]);
            }
        }
        else {
            // The else branch mirrors the warning block, so the two lists always yield at least
            // one line each and the section has a predictable shape even when both are empty.
            tw.WriteLine("No Errors!");
        }

        tw.WriteLine(" ");
        tw.WriteLine(" ");
      // ----------------------------------------
      
      tw.WriteLine("---------------------------------------------------------------------------------------------------------");
      // Each verification row passes ovarr a three-element array in a fixed order: the achieved
      // value, its requirement, then the verification result field. Keeping that order the same in
      // all eight rows lets the columns be read as achieved / required / outcome down the whole
      // block.
      tw.WriteLine("V E R I F I C A T I O N");
      tw.WriteLine("---------------------------------------------------------------------------------------------------------");
      tw.WriteLine(" ");
      
      // The heating-demand row passes stored per-area values directly. The two load rows below
      // differ: they divide on the spot instead of reading a stored specific value.
      tw.WriteLine(ovarr("Test_SpecificHeatingDemand_kWh_m2a", new double[] {SpecificHeatingDemand_kWh_m2a, SpecificHeatingDemand_Requirement_kWh_m2a, Verification_HeatingDemand}));
      // The achieved heating load is derived here as HeatingLoad_W / TreatedFloorArea_m2 rather
      // than taken from SpecificHeatingLoad_W_m2, which is printed in the heating-load section.
      // For example, 3000 W over 150 m² gives 20 W/m² in the first slot, next to
      // SpecificHeatingLoad_Requirement_W_m2. If the two results ever differ, the division here is
      // what this row shows.
      tw.WriteLine(ovarr("Test_HeatingLoad_W_m2",new double[] {HeatingLoad_W / TreatedFloorArea_m2, SpecificHeatingLoad_Requirement_W_m2,Verification_HeatingLoad}));
      tw.WriteLine(ovarr("Test_SpecificAnnualCoolingDemand_kWh_m2a",new double[]  {SpecificAnnualCoolingDemand_kWh_m2a, SpecificAnnualCoolingDemand_Requirement_kWh_m2a,Verification_CoolingDemand}));
      // The cooling row follows the same pattern: CoolingLoad_Total_W divided by the treated floor
      // area, for example 1800 W over 150 m² giving 12 W/m². The stored
      // SpecificMaximumCoolingLoad_W_m2 is written separately in the summer and cooling-load
      // sections and is not used here.
      tw.WriteLine(ovarr("Test_CoolingLoad_Total_W_m2",new double[]  {CoolingLoad_Total_W / TreatedFloorArea_m2,SpecificCoolingLoad_Requirement_W_m2,Verification_CoolingLoad}));
      tw.WriteLine(ovarr("Test_PE_Value_Total_kWh_m2a",new double[]  {PE_Value_Total_kWh_m2a,PE_Value_Total_Requirement_kWh_m2a,Verification_PE_Value_Total}));
      // The infiltration, heat-recovery and overheating rows pass stored fields only. The
      // Verification_* values must be convertible to double, because they are placed in a double[]
      // alongside the numeric results.
      tw.WriteLine(ovarr("Test_InfiltrationPressureTest_1_h",new double[]  {InfiltrationPressureTest_1_h,InfiltrationPressureTest_Requirement_1_h,Verification_Infiltration}));
      tw.WriteLine(ovarr("Test_EffectiveHeatRecoveryEfficiency",new double[] {EffectiveHeatRecoveryEfficiency,EffectiveHeatRecoveryEfficiency_Requirement,Verification_EffectiveHeatRecoveryEfficiency}));
      tw.WriteLine(ovarr("Test_FrequencyOfOverheating",new double[]  {FrequencyOfOverheating,FrequencyOfOverheating_Requirement,Verification_FrequencyOfOverheating}));
      tw.WriteLine(" ");
      tw.WriteLine(" ");
      // The four DebugUnit fields are written with their field names as labels directly after the
      // verification rows. Their content is whatever the calculation last stored in them.
      tw.WriteLine(ov("DebugUnit1", DebugUnit1));
      tw.WriteLine(ov("DebugUnit2", DebugUnit2));
      tw.WriteLine(ov("DebugUnit3", DebugUnit3));
      tw.WriteLine(ov("DebugUnit4", DebugUnit4));
      tw.WriteLine(" ");
      
      // ----------------------------------------

      tw.WriteLine("---------------------------------------------------------------------------------------------------------");
      // General settings are class-level inputs and choices, written once each in a fixed order.
      // None of them is derived here, so this block is the place to confirm which inputs a run
      // used before reading any result further down.
      tw.WriteLine("G E N E R A L   S E T T I N G S");
      tw.WriteLine("---------------------------------------------------------------------------------------------------------");
      tw.WriteLine(" ");
      tw.WriteLine(" ");
   
      tw.WriteLine(ov("TreatedFloorArea_m2", TreatedFloorArea_m2));
      tw.WriteLine(ov("ClearRoomHeight_m", ClearRoomHeight_m));
      tw.WriteLine(ov("Choice_BuildingType", Choice_BuildingType));
      tw.WriteLine(ov("Choice_TypeOfValuesUsed", Choice_TypeOfValuesUsed));
      tw.WriteLine(ov("Choice_UtilisationPattern", Choice_UtilisationPattern));
      tw.WriteLine(ov("Choice_PlanedNumberOfOccupants", Choice_PlanedNumberOfOccupants));
      tw.WriteLine(ov("NumberOfOccupantsInput", NumberOfOccupantsInput));
      // c_Wert_Luft is written again in the cooling-load section. Both lines read the same field,
      // so they always agree in one report.
      tw.WriteLine(ov("c_Wert_Luft", c_Wert_Luft));
      tw.WriteLine(ov("NumberOfHouseholds", NumberOfHouseholds));
      tw.WriteLine(ov("Choice_Verification", Choice_Verification));
      tw.WriteLine(ov("InteriorTemperature_degreeC", InteriorTemperature_degreeC));
      tw.WriteLine(ov("SpecificCapacity_Wh_m2K", SpecificCapacity_Wh_m2K));
      tw.WriteLine(ov("Enclosed_Volumen_Ve_m3", Enclosed_Volumen_Ve_m3));
      tw.WriteLine(ov("PlannedAnnualElectricityGeneration_kWh_a", PlannedAnnualElectricityGeneration_kWh_a));
      tw.WriteLine(" ");
      tw.WriteLine(" ");

      
      // ----------------------------------------

      tw.WriteLine("---------------------------------------------------------------------------------------------------------");
      // The ground section has three parts: the class-level ground parameters, then one block per
      // element of the ground list, then a few optional ground-climate values after the loop. The
      // loop blocks repeat the same labels for every element, so an element is identified only by
      // the "-- Ground - Nr." line written at the start of each block.
      tw.WriteLine("G R O U N D");
      tw.WriteLine("---------------------------------------------------------------------------------------------------------");

      tw.WriteLine(ov("HeatCapacity_MJ_m3K", HeatCapacity_MJ_m3K));
      tw.WriteLine(ov("ThermalConductivity_W_mK", ThermalConductivity_W_mK));
      tw.WriteLine(ov("AverageIndoorTemperatureWinter_degreeC", AverageIndoorTemperatureWinter_degreeC));
      tw.WriteLine(ov("OverheatingLimitIndoorTemperature_Summer_degreeC", OverheatingLimitIndoorTemperature_Summer_degreeC));
      tw.WriteLine(ov("AverageGroundSurfaceTemperature_degreeC", AverageGroundSurfaceTemperature_degreeC));
      tw.WriteLine(ov("AmplitudeOfGroundSurfaceTemperature_degreesC", AmplitudeOfGroundSurfaceTemperature_degreesC));
      // The label here is "WindShieldFactor", but the value comes from WindShieldFactor_Input.
      // Labels in this method are free text and need not match field names, so searching the
      // source for a label from the report can miss the field it prints.
      tw.WriteLine(ov("WindShieldFactor", WindShieldFactor_Input));
      tw.WriteLine(ov("LengthOfTheHeatingPeriod_months", LengthOfTheHeatingPeriod_months));
      tw.WriteLine(ov("HeatingDegreeHours_Exterior_kKh_a", HeatingDegreeHours_Exterior_kKh_a));
      tw.WriteLine(" ");

      
      // At the start of each block the loop writes "-- Ground - Nr. " followed by the zero-based
      // list index, so the first element is Nr. 0. An empty ground list skips straight to the
      // values after the loop, and no ground block or marker line is written at all.
      for (int i = 0; i < ground.Count; i++) {
                //loop groundLoop
                tw.WriteLine("-- Ground - Nr. " + i);
                tw.WriteLine(ov("FloorSlabArea_m2", ground[i].FloorSlabArea_m2));
                // The label text "FloorSlapPerimeter_m" differs from the field
                // FloorSlabPerimeter_m that is read. Anyone matching report labels back to members
                // has to allow for that spelling.
                tw.WriteLine(ov("FloorSlapPerimeter_m", ground[i].FloorSlabPerimeter_m));
                tw.WriteLine("  ");
                tw.WriteLine(ov("Choice_FloorSlabType", ground[i].Choice_FloorSlabType));
                tw.WriteLine("  ");
                tw.WriteLine(ov("BasementDepth_m", ground[i].BasementDepth_m));
                tw.WriteLine("  ");
                tw.WriteLine(ov("U_Value_Basement_FloorSlab_W_m2K", ground[i].U_Value_Basement_FloorSlab_W_m2K));
                tw.WriteLine(ov("U_Value_FloorSlab_BasementCeiling_W_m2K", ground[i].U_Value_FloorSlab_BasementCeiling_W_m2K));
                tw.WriteLine(ov("U_Value_Basement_FloorSlab_i_W_m2K", ground[i].U_Value_Basement_FloorSlab_i_W_m2K));
                tw.WriteLine(ov("U_Value_FloorSlab_BasementCeiling_i_W_m2K", ground[i].U_Value_FloorSlab_BasementCeiling_i_W_m2K));
                tw.WriteLine("  ");

                // The unheated-basement, slab-on-grade, suspended-floor and basement sub-blocks
                // are written for every ground element, with no test on Choice_FloorSlabType. Each
                // element therefore lists all four variants' fields, and the reader must use the
                // choice printed above to know which sub-block applies.
                tw.WriteLine("-- unheated basement");
                tw.WriteLine(ov("AirChangeUnheatedBasement_1_h", ground[i].AirChangeUnheatedBasement_1_h));
                tw.WriteLine(ov("BasementVolume_m3", ground[i].BasementVolume_m3));
                tw.WriteLine(ov("U_Value_WallBelowGround_W_m2K", ground[i].U_Value_WallBelowGround_W_m2K));
                tw.WriteLine(ov("HeightBasementWallAboveGround_m", ground[i].HeightBasementWallAboveGround_m));
                tw.WriteLine(ov("U_Value_WallAboveGround_W_m2K", ground[i].U_Value_WallAboveGround_W_m2K));
                tw.WriteLine("  ");
                tw.WriteLine(ov("SteadyStateConductance2_W_K", ground[i].SteadyStateConductance2_W_K));
                tw.WriteLine(ov("PhaseShift2_months", ground[i].PhaseShift2_months));
                tw.WriteLine(ov("ExteriorPeriodicConductance2_W_K", ground[i].ExteriorPeriodicConductance2_W_K));
                tw.WriteLine("  ");

                // The slab-on-grade sub-block lists its perimeter-insulation inputs first and the
                // derived values after the blank line. EqInsulationThicknessPerimeterInsulation_m
                // printed here is written again near the end of the block.
                tw.WriteLine("-- slab on grade");
                tw.WriteLine(ov("PerimeterInsulationWidthDepth_m", ground[i].PerimeterInsulationWidthDepth_m));
                tw.WriteLine(ov("PerimeterInsulationThickness_m", ground[i].PerimeterInsulationThickness_m));
                tw.WriteLine(ov("ConductivityPerimeterInsulation_W_mK", ground[i].ConductivityPerimeterInsulation_W_mK));
                tw.WriteLine(ov("Choice_PositionOfThePerimeterInsulation", ground[i].Choice_PositionOfThePerimeterInsulation));
                tw.WriteLine("  ");
                tw.WriteLine(ov("HeatTransferCoefficient_W_m2K", ground[i].HeatTransferCoefficient_W_m2K));
                tw.WriteLine(ov("EqInsulationThicknessPerimeterInsulation_m", ground[i].EqInsulationThicknessPerimeterInsulation_m));
                tw.WriteLine(ov("PerimeterInsulationCorrection_W_mK", ground[i].PerimeterInsulationCorrection_W_mK));
                tw.WriteLine(ov("SteadyStateConductance3_W_K", ground[i].SteadyStateConductance3_W_K));
                tw.WriteLine(ov("PhaseShift3_months", ground[i].PhaseShift3_months));
                tw.WriteLine(ov("ExteriorPeriodicConductance3_W_K", ground[i].ExteriorPeriodicConductance3_W_K));
                tw.WriteLine("  ");

                // The suspended-floor sub-block also ends with its own steady-state conductance,
                // phase shift and periodic conductance, numbered 4. The other variants use 2
                // (unheated basement), 3 (slab on grade) and 1 (basement), so the numbering
                // follows the fields, not the order in which blocks appear.
                tw.WriteLine("-- suspended floor");
                tw.WriteLine(ov("U_Value_CrawlSpace_W_m2_K", ground[i].U_Value_CrawlSpace_W_m2_K));
                tw.WriteLine(ov("HeightOfCrawlSpaceWall_m", ground[i].HeightOfCrawlSpaceWall_m));
                tw.WriteLine(ov("AverageU_Value_CrawlSpaceWall_W_m2_K", ground[i].AverageU_Value_CrawlSpaceWall_W_m2_K));
                tw.WriteLine(ov("AreaOfVentilationOpeningsCrawlSpace_m2", ground[i].AreaOfVentilationOpeningsCrawlSpace_m2));
                // The label drops the "_intern" part of AverageWindVelocityAt10mHeight_intern_m_s,
                // so the report and the source name differ for this value.
                tw.WriteLine(ov("AverageWindVelocityAt10mHeight_m_s", ground[i].AverageWindVelocityAt10mHeight_intern_m_s));
                tw.WriteLine(ov("WindShieldFactor_factor", ground[i].WindShieldFactor_factor));
                tw.WriteLine("  ");
                tw.WriteLine(ov("EqInsulationThicknessCrawlSpace_m", ground[i].EqInsulationThicknessCrawlSpace_m));
                tw.WriteLine(ov("AverageU_Value_CrawlSpace_W_m2_K", ground[i].AverageU_Value_CrawlSpace_W_m2_K));
                tw.WriteLine(ov("AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K", ground[i].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K));
                tw.WriteLine(ov("SteadyStateConductance4_W_K", ground[i].SteadyStateConductance4_W_K));
                tw.WriteLine(ov("PhaseShift4_months", ground[i].PhaseShift4_months));
                tw.WriteLine(ov("ExteriorPeriodicConductance4_W_K", ground[i].ExteriorPeriodicConductance4_W_K));
                tw.WriteLine("  ");

                tw.WriteLine("-- Basement or Underground Floor Slab");
                tw.WriteLine(ov("EqualThicknessFloorSlab_m", ground[i].EqualThicknessFloorSlab_m));
                tw.WriteLine(ov("AverageU_Value_FloorSlab_Calc_W_m2K", ground[i].AverageU_Value_FloorSlab_Calc_W_m2K));
                tw.WriteLine(ov("EqualThicknessBasementWall_m", ground[i].EqualThicknessBasementWall_m));
                tw.WriteLine(ov("AverageU_Value_BasementWall_Calc_W_m2K", ground[i].AverageU_Value_BasementWall_Calc_W_m2K));
                tw.WriteLine(ov("SteadyStateConductance1_W_K", ground[i].SteadyStateConductance1_W_K));
                tw.WriteLine(ov("PhaseShift1_months", ground[i].PhaseShift1_months));
                tw.WriteLine(ov("ExteriorPeriodicConductance1_W_K", ground[i].ExteriorPeriodicConductance1_W_K));
                tw.WriteLine(" ");
                tw.WriteLine("-- Interim Results");
                // The interim results mix per-element fields with groundwater inputs that are read
                // from the same ground element, so each block shows its own groundwater depth and
                // flow rate.
                tw.WriteLine(ov("PhaseShiftMonths", ground[i].PhaseShiftMonths));
                tw.WriteLine(ov("DepthOfTheGroundwaterTable_m",ground[i].DepthOfTheGroundwaterTable_m));
                tw.WriteLine(ov("GroundwaterFlowRate_m_d", ground[i].GroundwaterFlowRate_m_d));
                tw.WriteLine(" ");
                tw.WriteLine(ov("ConductanceOfComponentsWithGroundContact_W_K",ground[i].ConductanceOfComponentsWithGroundContact_W_K));
                tw.WriteLine(ov("RelativeInsulationStandard",ground[i].RelativeInsulationStandard));
                tw.WriteLine(ov("RelativeGroundwaterDepth",ground[i].RelativeGroundwaterDepth));
                tw.WriteLine(ov("RelativeGroundwaterVelocity",ground[i].RelativeGroundwaterVelocity));
                tw.WriteLine(ov("GroundwaterCorrectionFactor",ground[i].GroundwaterCorrectionFactor));
                tw.WriteLine(" ");
                tw.WriteLine(ov("PeriodicPenetrationDepth_m", ground[i].PeriodicPenetrationDepth_m));
                tw.WriteLine(ov("CharactDimensionOfFloorSlab_m", ground[i].CharactDimensionOfFloorSlab_m));
                tw.WriteLine(ov("ThermalBridgeFloorSlab_BasementCeiling_W_K", ground[i].ThermalBridgeFloorSlab_BasementCeiling_W_K));
                
                tw.WriteLine(" ");
                // These four equal-thickness lines repeat values already written in the
                // slab-on-grade and basement sub-blocks of the same element. They read the same
                // fields, so the duplicates always agree, and renaming any of those fields means
                // editing both places.
                tw.WriteLine(ov("EqualThicknessFloor_m", ground[i].EqualThicknessFloor_m));
                tw.WriteLine(ov("EqualThicknessFloorSlab_m", ground[i].EqualThicknessFloorSlab_m));
                tw.WriteLine(ov("EqualThicknessBasementWall_m", ground[i].EqualThicknessBasementWall_m));
                tw.WriteLine(ov("EqInsulationThicknessPerimeterInsulation_m", ground[i].EqInsulationThicknessPerimeterInsulation_m));
                tw.WriteLine(" ");
                tw.WriteLine(ov("SteadyStateConductance_W_K", ground[i].SteadyStateConductance_W_K));
                // SteadyStateFraction_W_K is a class-level field, not a member of ground[i]. The
                // same value is printed in every ground block, while its neighbours above and
                // below change per element.
                tw.WriteLine(ov("SteadyStateFraction_W_K", SteadyStateFraction_W_K));
                tw.WriteLine(ov("HarmonicFraction_W_K", ground[i].HarmonicFraction_W_K));
                tw.WriteLine(" ");
                tw.WriteLine(ov("ExteriorPeriodicConductance_W_K", ground[i].ExteriorPeriodicConductance_W_K));
                tw.WriteLine(ov("SteadyStateHeatFlow_W", ground[i].SteadyStateHeatFlow_W));
                tw.WriteLine(ov("PeriodicHeatFlow_W",ground[i].PeriodicHeatFlow_W));
                tw.WriteLine(ov("HeatLossesDuringHeatingPeriod_kWh", ground[i].HeatLossesDuringHeatingPeriod_kWh));
                
                
                tw.WriteLine("-- Results ");
                // ovstrFIRSTLOSS is used only for these two monthly ground-temperature series,
                // while every other series in the report goes through ovarr. A change to how
                // monthly arrays look in the report must treat these two lines separately.
                tw.WriteLine(ovstrFIRSTLOSS("MonthlyAverageGroundTemperaturesWinter_degreeC",ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC));
                tw.WriteLine(ovstrFIRSTLOSS("MonthlyAverageGroundTemperaturesSummer_degreeC",ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC));
                tw.WriteLine(ov("DesignGroundTemperatureForHeatingLoad_degreeC",ground[i].DesignGroundTemperatureForHeatingLoad_degreeC));
                tw.WriteLine(ov("DesignGroundTemperatureForCoolingLoad_degreeC",ground[i].DesignGroundTemperatureForCoolingLoad_degreeC));
                tw.WriteLine(ov("GroundReductionFactor",ground[i].GroundReductionFactor));

                tw.WriteLine(" ");
                // These three reduction factors are class-level fields written inside the loop, so
                // each ground block ends with the same three lines. With two ground elements they
                // appear twice with identical values.
                tw.WriteLine(ov("TemperatureUserDefinedReductionFactor_Ground_Climate",TemperatureUserDefinedReductionFactor_Ground_Climate));
                tw.WriteLine(ov("TemperatureReductionFactor_GroundCalculated",TemperatureReductionFactor_GroundCalculated));
                tw.WriteLine(ov("TemperatureUserDefinedReductionFactor_Ground",TemperatureUserDefinedReductionFactor_Ground));
                tw.WriteLine(" ");
        

        }

      tw.WriteLine(" ");
      // The optional ground-climate values are written once after the loop, whatever the number of
      // ground elements. An empty ground list still produces these lines.
      tw.WriteLine(ov("choice_verification_ground",choice_verification_ground));
      tw.WriteLine(ov("OptionalGroundClimateDayOfMaximum_h",OptionalGroundClimateDayOfMaximum_h));
      tw.WriteLine(ov("OptionalGroundClimateAmplitude_K",OptionalGroundClimateAmplitude_K));
      tw.WriteLine(ov("OptionalGroundClimateMeanValue_degreeC",OptionalGroundClimateMeanValue_degreeC));
      tw.WriteLine(" ");
                    
      // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("A R E A S");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       // The area header names 19 columns, from "AREA - Nr." to TransmissionLosses_Cooling_kWh_a,
       // and the loop below appends the index plus 18 fields in the same order. Header cells carry
       // a leading space after each tab while data cells do not, so a parser should trim when
       // matching names.
       tw.WriteLine("AREA - Nr.\t InputArea_m_2\t AreaGroup\t AverageU_Value_W_m3_K\t AbsorptionCoefficient\t EmissionCoefficient\t DeviationFromNorth_grad\t InclinationFromHorizontal_grad\t ReductionFactorShading\t TemperatureUserDefinedReductionFactor\t SolarApertures\t ViewFactorSky\t AlphaSky_W_m2_K\t AlphaAir_W_m2_K\t CorrectionConductanceSky\t CorrectionConductanceAir\t TransmissionLosses_kWh_a\t TransmissionLosses_Monatsv_kWh_a\t TransmissionLosses_Cooling_kWh_a\t");
                
       // Each row is built by string concatenation. Numeric values use their ToString under the
       // current culture, so on a decimal-comma culture 0.5 appears as "0,5". The tab separators
       // keep such commas from splitting columns. Every row ends with a tab, which yields one
       // empty trailing field when split.
       for (int i = 0; i < area.Count; i++) {
                // loop: areaLoop
                string txt;
                // The first cell is the list index, not a stored ID. It lines up with the index
                // column of the monthly table written right after this one.
                txt = i + "\t";
                txt = txt + area[i].InputArea_m_2 + "\t";
                txt = txt + area[i].AreaGroup + "\t";
                txt = txt + area[i].AverageU_Value_W_m3_K + "\t";
                txt = txt + area[i].AbsorptionCoefficient + "\t";
                txt = txt + area[i].EmissionCoefficient + "\t";
                txt = txt + area[i].DeviationFromNorth_grad + "\t";
                txt = txt + area[i].InclinationFromHorizontal_grad + "\t";
                txt = txt + area[i].ReductionFactorShading + "\t";
                txt = txt + area[i].TemperatureUserDefinedReductionFactor + "\t";
                txt = txt + area[i].SolarApertures + "\t";
                txt = txt + area[i].ViewFactorSky + "\t";
                txt = txt + area[i].AlphaSky_W_m2_K + "\t";
                txt = txt + area[i].AlphaAir_W_m2_K + "\t";
                txt = txt + area[i].CorrectionConductanceSky + "\t";
                txt = txt + area[i].CorrectionConductanceAir + "\t";
                txt = txt + area[i].TransmissionLosses_kWh_a + "\t";
                txt = txt + area[i].TransmissionLosses_Monatsv_kWh_a + "\t";
                txt = txt + area[i].TransmissionLosses_Cooling_kWh_a + "\t";
                tw.WriteLine(txt);
                // loop: areaLoop
            }
                tw.WriteLine("  ");
                tw.WriteLine("  ");
                
                
                // The second area table has no header line. Row i holds the index followed by
                // twelve values of area[i].MonthlyMethod_Result, and the index ties each row back
                // to the same-numbered row of the table above.
                for (int i = 0; i < area.Count; i++) {
                string txt = i + "\t";
                // The inner loop always reads indices 0 through 11. An area whose
                // MonthlyMethod_Result has fewer than twelve entries throws
                // IndexOutOfRangeException here, ending the report before the rest of the file is
                // written.
                for (int x = 0; x < 12; x++) {
                    txt = txt + area[i].MonthlyMethod_Result[x] + "\t";
                    }
                tw.WriteLine(txt);
                
            }
                
            tw.WriteLine("  ");
            // This single opaque-radiation total is written after both area tables, not per area.
            tw.WriteLine(ov("Total_Radiation_Surface_Opaque",Total_Radiation_Surface_Opaque));
            tw.WriteLine("  ");
            tw.WriteLine("  ");
    
      // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("T H E R M A L   B R I D G E S");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       // The thermal-bridge header names seven columns, and the loop writes the index and six
       // fields in the same order. An empty list leaves only this header line.
       tw.WriteLine("Thermal Bridge - Nr.\t ThermalBridgeGroup\t Input_Length\t Input_PsiValue\t TransmissionLosses_kWh_a\t TransmissionLosses_Monatsv_kWh_a\t TransmissionLosses_Cooling_kWh_a\t");
           
       for (int i = 0; i < thermalBridge.Count; i++) {
                String txt;
                txt = i + "\t";
                txt = txt + thermalBridge[i].ThermalBridgeGroup + "\t";
                txt = txt + thermalBridge[i].Input_Length + "\t";
                txt = txt + thermalBridge[i].Input_PsiValue + "\t";
                txt = txt + thermalBridge[i].TransmissionLosses_kWh_a + "\t";
                txt = txt + thermalBridge[i].TransmissionLosses_Monatsv_kWh_a + "\t";
                txt = txt + thermalBridge[i].TransmissionLosses_Cooling_kWh_a + "\t";
                tw.WriteLine(txt);
            }
            // This reduction factor for area group extension 3 is written once after the
            // thermal-bridge rows, outside the loop, so it appears whether or not any bridges
            // exist.
            tw.WriteLine(ov("TemperatureUserDefinedReductionFactor_GroupExtention3",TemperatureUserDefinedReductionFactor_GroupExtention3));
            tw.WriteLine(" ");
            tw.WriteLine(" ");
        
     
     
      // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("W I N D O W S - DEBUG");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       // The debug window table names eleven columns, and each row writes the index plus ten
       // fields in header order. The same index i numbers the rows of the two window tables that
       // follow, so the three tables join on it.
       tw.WriteLine("WindowNr.\t Check_Installation_Left\t Check_Installation_Right\t Check_Installation_Top\t Check_Installation_Bottom\tAverage_Psi_Frame_W_mK\t AveragePsiGlazing_W_mK\t GlazingBorderTotal_m\t FittingLengthTotal_m\t FittingLengthGlazing_m\t FittingLengthFrame_m\t");
                    
       for (int i = 0; i < window.Count; i++) {
                // loop: windowLoop
                string txt = i + "\t";
                txt = txt + window[i].Check_Installation_Left + "\t";
                txt = txt + window[i].Check_Installation_Right + "\t";
                txt = txt + window[i].Check_Installation_Top + "\t";
                txt = txt + window[i].Check_Installation_Bottom + "\t";
                txt = txt + window[i].Average_Psi_Frame_W_mK + "\t";
                txt = txt + window[i].AveragePsiGlazing_W_mK + "\t";
                txt = txt + window[i].GlazingBorderTotal_m + "\t";
                txt = txt + window[i].FittingLengthTotal_m + "\t";
                txt = txt + window[i].FittingLengthGlazing_m + "\t";
                txt = txt + window[i].FittingLengthFrame_m + "\t";
                tw.WriteLine(txt);
                // loop: windowLoop
            }
            tw.WriteLine(" ");
            tw.WriteLine(" ");
        
        
        // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("W I N D O W S");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       // The main window header ends with 36 column names, including an empty name between
       // AverageU_Value_Glazing_W_m2K and HeightOfTheShadingObject_m ("\t \t"). The row loop
       // mirrors that gap with a blank cell, so removing either one alone would shift every
       // shading column by one.
       tw.WriteLine("WindowNr.\t QuantityWindwos\t DeviationFromNorth_grad\t Orientation\t InclinationFromHorizontal_grad\t WindowRoughOpening_Width_m\t WindowRoughOpening_Height_m\t  FrameWidthLeft_m\t FrameWidthRight_m\t FrameWidthTop_m\t FrameWidthBottom_m\t U_Value_Frame_Left_W_m2K\t U_Value_Frame_Right_W_m2K\t U_Value_Frame_Top_W_m2K\t U_Value_Frame_Bottom_W_m2K\t AverageU_Value_Frame_W_m2K\t Psi_Frame_Left_W_mK\t Psi_Frame_Right_W_mK\t Psi_Frame_Top_W_mK\t Psi_Frame_Bottom_W_mK\t Psi_Glazing_Left_W_mK\t Psi_Glazing_Right_W_mK\t Psi_Glazing_Top_W_mK\t Psi_Glazing_Bottom_W_mK\t G_Value_prependicular\t AverageU_Value_Glazing_W_m2K\t \t HeightOfTheShadingObject_m\t HorizontalDistanceOfShadingObject_m\t WindowRevealDepth_m\t DistanceFromGlazingEdgeToReveal_m\t OverhangDepth_m\t DistanceFromUpperGlazingEdgeToOverhang_m\t AdditionalShadingReductionFactor\t AdditionalShadingReductionFactorSummer\t ReductionFactorZforTemporarySunProtection\t ");
                    
       for (int i = 0; i < window.Count; i++) {
                // loop: windowLoop
                string txt = i + "\t";
                txt = txt + window[i].QuantityWindwos + "\t";
                txt = txt + window[i].DeviationFromNorth_grad + "\t";
                txt = txt + window[i].Orientation + "\t";
                txt = txt + window[i].InclinationFromHorizontal_grad + "\t";
                txt = txt + window[i].WindowRoughOpening_Width_m + "\t";
                txt = txt + window[i].WindowRoughOpening_Height_m + "\t";
                txt = txt + window[i].FrameWidthLeft_m + "\t";
                txt = txt + window[i].FrameWidthRight_m + "\t";
                txt = txt + window[i].FrameWidthTop_m + "\t";
                txt = txt + window[i].FrameWidthBottom_m + "\t";
                txt = txt + window[i].U_Value_Frame_Left_W_m2K + "\t";
                txt = txt + window[i].U_Value_Frame_Right_W_m2K + "\t";
                txt = txt + window[i].U_Value_Frame_Top_W_m2K + "\t";
                txt = txt + window[i].U_Value_Frame_Bottom_W_m2K + "\t";
                txt = txt + window[i].AverageU_Value_Frame_W_m2K + "\t";
                txt = txt + window[i].Psi_Frame_Left_W_mK + "\t";
                txt = txt + window[i].Psi_Frame_Right_W_mK + "\t";
                txt = txt + window[i].Psi_Frame_Top_W_mK + "\t";
                txt = txt + window[i].Psi_Frame_Bottom_W_mK + "\t";
                txt = txt + window[i].Psi_Glazing_Left_W_mK + "\t";
                txt = txt + window[i].Psi_Glazing_Right_W_mK + "\t";
                txt = txt + window[i].Psi_Glazing_Top_W_mK + "\t";
                txt = txt + window[i].Psi_Glazing_Bottom_W_mK + "\t";
                txt = txt + window[i].G_Value_prependicular + "\t";
                txt = txt + window[i].AverageU_Value_Glazing_W_m2K + "\t";
                // This blank cell matches the empty header column. It is what keeps the shading
                // values under their headers.
                txt = txt + " \t";
                txt = txt + window[i].HeightOfTheShadingObject_m + "\t";
                txt = txt + window[i].HorizontalDistanceOfShadingObject_m + "\t";
                txt = txt + window[i].WindowRevealDepth_m + "\t";
                txt = txt + window[i].DistanceFromGlazingEdgeToReveal_m + "\t";
                txt = txt + window[i].OverhangDepth_m + "\t";
                txt = txt + window[i].DistanceFromUpperGlazingEdgeToOverhang_m + "\t";
                txt = txt + window[i].AdditionalShadingReductionFactor + "\t";
                txt = txt + window[i].AdditionalShadingReductionFactorSummer + "\t";
                txt = txt + window[i].ReductionFactorZforTemporarySunProtection + "\t";
                tw.WriteLine(txt);
                // loop: windowLoop
            }
                
       tw.WriteLine(" ");
       // The result header lists ReductionFactors_Shading_Total_Summer twice, at positions 13 and
       // 16, and the row loop writes that field twice in the same positions. Both columns
       // therefore always hold the same value, and the header and row counts stay equal at 19.
       tw.WriteLine("WindowNr.\t WindowArea_m2\t GlazingArea_m2\t AverageU_Value_Window_W_m2K\t GlazedFractionPerWindow\t  HorizontalShadingReductionFactor\t ReductionFactorShading_Reveal\t ReductionFactorShading_Overhang\t ReductionFactorSolarRadiation_Shading_Total\t HorizontalShadingReductionFactorSummer\t RevealShadingReductionFactorSummer\t OverhangShadingReductionFactorSummer\t ReductionFactors_Shading_Total_Summer\t SolarGain_Summer_kWh_a\t SolarGainWithoutShading_Summer_kWh_a\t ReductionFactors_Shading_Total_Summer\t TransmissionLosses_kWh_a\t TransmissionLosses_Monatsv_kWh_a\t TransmissionLosses_Cooling_kWh_a\t");
                    
       for (int i = 0; i < window.Count; i++) {
                // loop: windowLoop
                string txt = i + "\t";
                txt = txt + window[i].WindowArea_m2 + "\t";
                txt = txt + window[i].GlazingArea_m2 + "\t";
                txt = txt + window[i].AverageU_Value_Window_W_m2K + "\t";
                txt = txt + window[i].GlazedFractionPerWindow + "\t";
                txt = txt + window[i].HorizontalShadingReductionFactor + "\t";
                txt = txt + window[i].ReductionFactorShading_Reveal + "\t";
                txt = txt + window[i].ReductionFactorShading_Overhang + "\t";
                txt = txt + window[i].ReductionFactorSolarRadiation_Shading_Total + "\t";
                txt = txt + window[i].HorizontalShadingReductionFactorSummer + "\t";
                txt = txt + window[i].RevealShadingReductionFactorSummer + "\t";
                txt = txt + window[i].OverhangShadingReductionFactorSummer + "\t"; 
                txt = txt + window[i].ReductionFactors_Shading_Total_Summer + "\t";
                txt = txt + window[i].SolarGain_Summer_kWh_a + "\t";
                txt = txt + window[i].SolarGainWithoutShading_Summer_kWh_a + "\t";
                // This second write of ReductionFactors_Shading_Total_Summer fills the repeated
                // header column described above.
                txt = txt + window[i].ReductionFactors_Shading_Total_Summer + "\t";
                txt = txt + window[i].TransmissionLosses_kWh_a + "\t";
                txt = txt + window[i].TransmissionLosses_Monatsv_kWh_a + "\t";
                txt = txt + window[i].TransmissionLosses_Cooling_kWh_a + "\t";
                tw.WriteLine(txt);
                // loop: windowLoop
            }
             tw.WriteLine("  ");

             
             // Glazing areas, window areas and average U-values are each written per orientation:
             // north, east, south, west and horizontal. The U-value block adds a sixth total line.
             // These are class-level aggregates and are not recomputed from the window rows above.
             tw.WriteLine(ov("GlazingAreaNorth_m2", GlazingAreaNorth_m2));
             tw.WriteLine(ov("GlazingAreaEast_m2", GlazingAreaEast_m2));
             tw.WriteLine(ov("GlazingAreaSouth_m2", GlazingAreaSouth_m2));
             tw.WriteLine(ov("GlazingAreaWest_m2", GlazingAreaWest_m2));
             tw.WriteLine(ov("GlazingAreaHorizontal_m2", GlazingAreaHorizontal_m2));
             tw.WriteLine("  ");
             
             tw.WriteLine(ov("WindowAreaNorth_m2", WindowAreaNorth_m2));
             tw.WriteLine(ov("WindowAreaEast_m2", WindowAreaEast_m2));
             tw.WriteLine(ov("WindowAreaSouth_m2", WindowAreaSouth_m2));
             tw.WriteLine(ov("WindowAreaWest_m2", WindowAreaWest_m2));
             tw.WriteLine(ov("WindowAreaHorizontal_m2", WindowAreaHorizontal_m2));
             tw.WriteLine("  ");
             
             tw.WriteLine(ov("AverageU_Value_WindowNorth_W_m2K", AverageU_Value_WindowNorth_W_m2K));
             tw.WriteLine(ov("AverageU_Value_WindowEast_W_m2K", AverageU_Value_WindowEast_W_m2K));
             tw.WriteLine(ov("AverageU_Value_WindowSouth_W_m2K", AverageU_Value_WindowSouth_W_m2K));
             tw.WriteLine(ov("AverageU_Value_WindowWest_W_m2K", AverageU_Value_WindowWest_W_m2K));
             tw.WriteLine(ov("AverageU_Value_WindowHorizontal_W_m2K", AverageU_Value_WindowHorizontal_W_m2K));
             tw.WriteLine(ov("AverageU_Value_WindowTotal_W_m2K", AverageU_Value_WindowTotal_W_m2K));    
             tw.WriteLine("  ");
    
      // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("C L I M A T E");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");       

       // The climate section writes the location scalars first and then the monthly and design-day
       // series. Latitude, longitude and the three altitudes come straight from the fields.
       tw.WriteLine(ov("Latitude_degree",Latitude_degree));
       tw.WriteLine(ov("LongitudeEast_degree",LongitudeEast_degree));
       tw.WriteLine(ov("AltitudeMeasuredDate_m",AltitudeMeasuredDate_m));
       tw.WriteLine(ov("AltitudeWeatherStation_m",AltitudeWeatherStation_m));
       tw.WriteLine(ov("DailyTemperatureSwingSummer_K",DailyTemperatureSwingSummer_K));
       tw.WriteLine(ov("AltitudeBuildingSite_m",AltitudeBuildingSite_m));
       tw.WriteLine(" "); 
       

       // The ambient temperature and four orientation radiation series plus the global one go
       // through ovarr. The verification rows show that ovarr accepts a double[], and these fields
       // are passed the same way.
       tw.WriteLine(ovarr("AmbientTemperature_Input_degreeC",AmbientTemperature_Input_degreeC));
       tw.WriteLine(ovarr("RadiationNorth",RadiationNorth));
       tw.WriteLine(ovarr("RadiationEast",RadiationEast));
       tw.WriteLine(ovarr("RadiationSouth",RadiationSouth));
       tw.WriteLine(ovarr("RadiationWest",RadiationWest));
       tw.WriteLine(ovarr("RadiationGlobal",RadiationGlobal));
       tw.WriteLine(" ");
       // TemperatureHeightCorrection is a single value written with ov. The corrected ambient
       // temperatures, dew point, sky and ground temperatures that follow are series written with
       // ovarr.
       tw.WriteLine(ov("TemperatureHeightCorrection",TemperatureHeightCorrection));
       tw.WriteLine(ovarr("AmbientTemperature",AmbientTemperature_degreeC));
       tw.WriteLine(ovarr("DewPoint",DewPoint));
       tw.WriteLine(ovarr("SkyTemperature",SkyTemperature));
       tw.WriteLine(ovarr("GroundTemperature_degreeC",GroundTemperature_degreeC));
       tw.WriteLine(ovarr("GroundTemperatureCalculated",GroundTemperatureCalculated));
       tw.WriteLine(" ");
       // The heating-load design values are written with ovarr, except
       // HeatingLoad_GroundTemperature, which uses ov. The cooling-load design values below are
       // all written with ov, so the heating and cooling blocks take different helpers even where
       // the labels match.
       tw.WriteLine(ovarr("HeatingLoad_AmbientTemperature_Input_degreeC",HeatingLoad_AmbientTemperature_Input_degreeC));
       tw.WriteLine(ovarr("HeatingLoad_AmbientTemperature_degreeC",HeatingLoad_AmbientTemperature_degreeC));
       tw.WriteLine(ovarr("HeatingLoad_RadiationNorth_Input_W_m2",HeatingLoad_RadiationNorth_Input_W_m2));
       tw.WriteLine(ovarr("HeatingLoad_RadiationEast_Input_W_m2",HeatingLoad_RadiationEast_Input_W_m2));
       tw.WriteLine(ovarr("HeatingLoad_RadiationSouth_Input_W_m2",HeatingLoad_RadiationSouth_Input_W_m2));
       tw.WriteLine(ovarr("HeatingLoad_RadiationWest_Input_W_m2",HeatingLoad_RadiationWest_Input_W_m2));
       tw.WriteLine(ovarr("HeatingLoad_RadiationGlobal_Input_W_m2",HeatingLoad_RadiationGlobal_Input_W_m2));
       // The heating-load and cooling-load dew-point labels keep the spelling "DrewPoint" of their
       // fields.
       tw.WriteLine(ovarr("HeatingLoad_DrewPoint",HeatingLoad_DrewPoint));
       tw.WriteLine(ovarr("HeatingLoad_SkyTemperature",HeatingLoad_SkyTemperature));
       tw.WriteLine(ov("HeatingLoad_GroundTemperature",HeatingLoad_GroundTemperature));
       tw.WriteLine(" ");
       tw.WriteLine(ov("CoolingLoad_AmbientTemperature_Input_degreeC",CoolingLoad_AmbientTemperature_Input_degreeC));
       tw.WriteLine(ov("CoolingLoad_AmbientTemperature_degreeC",CoolingLoad_AmbientTemperature_degreeC));
       tw.WriteLine(ov("CoolingLoad_RadiationNorth_Input_W_m2",CoolingLoad_RadiationNorth_Input_W_m2));
       tw.WriteLine(ov("CoolingLoad_RadiationEast_Input_W_m2",CoolingLoad_RadiationEast_Input_W_m2));
       tw.WriteLine(ov("CoolingLoad_RadiationSouth_Input_W_m2",CoolingLoad_RadiationSouth_Input_W_m2));
       tw.WriteLine(ov("CoolingLoad_RadiationWest_Input_W_m2",CoolingLoad_RadiationWest_Input_W_m2));
       tw.WriteLine(ov("CoolingLoad_RadiationGlobal_Input_W_m2",CoolingLoad_RadiationGlobal_Input_W_m2));
       tw.WriteLine(ov("CoolingLoad_DrewPoint",CoolingLoad_DrewPoint));
       tw.WriteLine(ov("CoolingLoad_SkyTemperature",CoolingLoad_SkyTemperature));
       tw.WriteLine(ov("CoolingLoad_GroundTemperature",CoolingLoad_GroundTemperature));
       
       tw.WriteLine(" ");
       // HeatingDays and HeatingDegreeHours are written again in the mechanical-ventilation and
       // annual-method sections. The radiation totals that follow appear only here.
       tw.WriteLine(ov("HeatingDays",HeatingDays));
       tw.WriteLine(ov("HeatingDegreeHours",HeatingDegreeHours));
       tw.WriteLine(ov("RadiationNorthTotal",RadiationNorthTotal));
       tw.WriteLine(ov("RadiationEastTotal",RadiationEastTotal));
       tw.WriteLine(ov("RadiationSouthTotal",RadiationSouthTotal));
       tw.WriteLine(ov("RadiationWestTotal",RadiationWestTotal));
       tw.WriteLine(ov("RadiationGlobalTotal",RadiationGlobalTotal));
       tw.WriteLine("  ");
       tw.WriteLine("  ");

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("S H A D I N G");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        // The shading labels end with a trailing space, which is passed to ov as part of the
        // label. Whatever ov does with it, a search for the exact label text must include or trim
        // that space.
        tw.WriteLine(ov("ShadingReducedGlazingAreaNorth_m2 ", ShadingReducedGlazingAreaNorth_m2));
        tw.WriteLine(ov("ShadingReducedGlazingAreaEast_m2 ", ShadingReducedGlazingAreaEast_m2));
        tw.WriteLine(ov("ShadingReducedGlazingAreaSouth_m2 ", ShadingReducedGlazingAreaSouth_m2));
        tw.WriteLine(ov("ShadingReducedGlazingAreaWest_m2 ", ShadingReducedGlazingAreaWest_m2));
        tw.WriteLine(ov("ShadingReducedGlazingAreaHorizontal_m2 ", ShadingReducedGlazingAreaHorizontal_m2));
        tw.WriteLine(" ");
        // The five ReductionFactorWindowShading values here are class-level and carry no _Summer
        // suffix. Their _Summer counterparts are written in the cooling-load section.
        tw.WriteLine(ov("ReductionFactorWindowShadingNorth ", ReductionFactorWindowShadingNorth));
        tw.WriteLine(ov("ReductionFactorWindowShadingEast ", ReductionFactorWindowShadingEast));
        tw.WriteLine(ov("ReductionFactorWindowShadingSouth ", ReductionFactorWindowShadingSouth));
        tw.WriteLine(ov("ReductionFactorWindowShadingWest ", ReductionFactorWindowShadingWest));
        tw.WriteLine(ov("ReductionFactorWindowShadingHorizontal ", ReductionFactorWindowShadingHorizontal));
        tw.WriteLine(" ");
        tw.WriteLine(" ");
        
      // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("S U M M E R");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        // The summer section lists night-ventilation, natural, and mechanical summer air-change
        // inputs, then the overheating frequency. FrequencyOfOverheating is the same field the
        // verification block compares with its requirement.
        tw.WriteLine(ov("CorrespondingAirChangeRateNightVentilation_1_h", CorrespondingAirChangeRateNightVentilation_1_h));
        tw.WriteLine(ov("AirChangeRateByNatural_1_h_summer", AirChangeRateByNatural_1_h_summer));
        tw.WriteLine(ov("MechanicalVentilationSummer_1_h", MechanicalVentilationSummer_1_h));
        tw.WriteLine(ov("Check_MechanicalVentilationSummer_withHR", Check_MechanicalVentilationSummer_withHR));
        tw.WriteLine(ov("Choice_WindowNightVentilation", Choice_WindowNightVentilation));
        tw.WriteLine(ov("MinimumAcceptableIndoorTemperature_degreeC", MinimumAcceptableIndoorTemperature_degreeC));
        tw.WriteLine("  ");
        tw.WriteLine(ov("FrequencyOfOverheating", FrequencyOfOverheating));
        tw.WriteLine(ov("DailyTemperatureSwingDueToSolarLoad_K ", DailyTemperatureSwingDueToSolarLoad_K));
        tw.WriteLine(" ");
        tw.WriteLine(" ");
        
        // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("H V A C   S Y S T E M S");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        // The coverage fractions come in seven pairs, one space-heating and one DHW line for each
        // of Electricity, HeatPump, CompactHeatPumpUnit, Combination, Boiler, DistrictHeat and
        // Other. The space-heating fields keep the spelling "Covererd", so a rename must match it
        // exactly.
        tw.WriteLine(ov("CovererdFractionOfSpaceHeatingDemand_Electricity", CovererdFractionOfSpaceHeatingDemand_Electricity));
        tw.WriteLine(ov("CoveredFractionOfDHWDemand_Electricity", CoveredFractionOfDHWDemand_Electricity));
        tw.WriteLine(ov("CovererdFractionOfSpaceHeatingDemand_HeatPump", CovererdFractionOfSpaceHeatingDemand_HeatPump));
        tw.WriteLine(ov("CoveredFractionOfDHWDemand_HeatPump", CoveredFractionOfDHWDemand_HeatPump));
        tw.WriteLine(ov("CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit", CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit));
        tw.WriteLine(ov("CoveredFractionOfDHWDemand_CompactHeatPumpUnit", CoveredFractionOfDHWDemand_CompactHeatPumpUnit));
        tw.WriteLine(ov("CovererdFractionOfSpaceHeatingDemand_Combination", CovererdFractionOfSpaceHeatingDemand_Combination));
        tw.WriteLine(ov("CoveredFractionOfDHWDemand_Combination", CoveredFractionOfDHWDemand_Combination));
        tw.WriteLine(ov("CovererdFractionOfSpaceHeatingDemand_Boiler", CovererdFractionOfSpaceHeatingDemand_Boiler));
        tw.WriteLine(ov("CoveredFractionOfDHWDemand_Boiler", CoveredFractionOfDHWDemand_Boiler));
        tw.WriteLine(ov("CovererdFractionOfSpaceHeatingDemand_DistrictHeat", CovererdFractionOfSpaceHeatingDemand_DistrictHeat));
        tw.WriteLine(ov("CoveredFractionOfDHWDemand_DistrictHeat", CoveredFractionOfDHWDemand_DistrictHeat));
        tw.WriteLine(ov("CovererdFractionOfSpaceHeatingDemand_Other", CovererdFractionOfSpaceHeatingDemand_Other));
        tw.WriteLine(ov("CoveredFractionOfDHWDemand_Other", CoveredFractionOfDHWDemand_Other));
        tw.WriteLine("  ");
        
        // The system count is written as its own line before the table, so a reader can check the
        // number of data rows below without counting them.
        tw.WriteLine("Count HVAC Systems: " + Convert.ToString(hvacSystem.Count));
        tw.WriteLine(" ");
        // The HVAC header names 13 columns. The "Name" column is filled from TypeName. The row
        // loop writes the index plus twelve fields in this order.
        tw.WriteLine("HVAC System - Nr.\t Name\t TypeNr\t CoveredFractionOfDHWDemand\t EstimatedSolarFractionOfDHWProduction\t FinalEnergyDemandDHW_kWh_a\t PerformanceRatioOfHeatGenerator_DHW_withWashAndDish\t CoveredFractionOfSpaceHeatingDemand\t SolarFractionForSpaceHeating\t FinalEnergyDemandHeatGeneratrion_kWh_a\t PerformanceRatioOfHeatGenerator_Heating\t AnnualCO2EquivalentEmissions_withWashAndDish_kg_a\t AnnualPrimaryEnergyDemand_kWh_a\t");
            
        // Rows follow hvacSystem list order, and the first cell is the zero-based index, not
        // TypeNr. TypeNr is the third cell.
        for (int i = 0; i < hvacSystem.Count; i++) {
            string txt = i + "\t";
            txt = txt + hvacSystem[i].TypeName + "\t";
            txt = txt + hvacSystem[i].TypeNr + "\t";
            txt = txt + hvacSystem[i].CoveredFractionOfDHWDemand + "\t";
            txt = txt + hvacSystem[i].EstimatedSolarFractionOfDHWProduction + "\t";
            txt = txt + hvacSystem[i].FinalEnergyDemandDHW_kWh_a + "\t";
            txt = txt + hvacSystem[i].PerformanceRatioOfHeatGenerator_DHW_withWashAndDish + "\t";
            txt = txt + hvacSystem[i].CoveredFractionOfSpaceHeatingDemand + "\t";
            txt = txt + hvacSystem[i].SolarFractionForSpaceHeating + "\t";
            txt = txt + hvacSystem[i].FinalEnergyDemandHeatGeneratrion_kWh_a + "\t";
            txt = txt + hvacSystem[i].PerformanceRatioOfHeatGenerator_Heating + "\t";
            txt = txt + hvacSystem[i].AnnualCO2EquivalentEmissions_withWashAndDish_kg_a + "\t";
            txt = txt + hvacSystem[i].AnnualPrimaryEnergyDemand_kWh_a + "\t";
            tw.WriteLine(txt);
        }
        tw.WriteLine("  ");
        tw.WriteLine("  ");
        
      // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("C O O L I N G   U N I T");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine(ov("AnnualCoolingCOP", AnnualCoolingCOP));
        tw.WriteLine("  ");
        // Each cooling distribution writes nine labelled lines, with no index or separator between
        // elements. With two distributions the same nine labels appear twice in a row, and only
        // their order tells them apart.
        for (int i = 0; i < CoolingDistributions.Count; i++) {
            tw.WriteLine(ov("Check_SupplyAirCooling", CoolingDistributions[i].Check_SupplyAirCooling));
            tw.WriteLine(ov("Check_SupplyAirCoolingOnOff", CoolingDistributions[i].Check_SupplyAirCoolingOnOff));
            tw.WriteLine(ov("MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC", CoolingDistributions[i].MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC));
            tw.WriteLine(ov("Check_RecirculationCooling", CoolingDistributions[i].Check_RecirculationCooling));
            tw.WriteLine(ov("Check_RecirculatingAirOnOff", CoolingDistributions[i].Check_RecirculatingAirOnOff));
            tw.WriteLine(ov("MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC", CoolingDistributions[i].MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC));
            tw.WriteLine(ov("VolumeFlowRate_RecirculatingAir_m3_h", CoolingDistributions[i].VolumeFlowRate_RecirculatingAir_m3_h));
            tw.WriteLine(ov("Check_AdditionalDehumidification", CoolingDistributions[i].Check_AdditionalDehumidification));
            tw.WriteLine(ov("Check_PanelCooling", CoolingDistributions[i].Check_PanelCooling));
        }
        tw.WriteLine("  ");
        // The humidity-recovery and dehumidification values after the loop are class-level and
        // printed once, however many cooling distributions exist.
        tw.WriteLine(ov("EfficiencyHumidityRec", EfficiencyHumidityRec));
        tw.WriteLine(ov("MaxHumidityRatio_Dehumidification_g_kg", MaxHumidityRatio_Dehumidification_g_kg));
        tw.WriteLine(ov("HumiditySources_g_m2h", HumiditySources_g_m2h));
        tw.WriteLine(ov("HumidityCapacityBuilding_g_g_kg_m3", HumidityCapacityBuilding_g_g_kg_m3));
        tw.WriteLine(ov("HumidityAtBeginningOfCoolingPeriod_g_kg", HumidityAtBeginningOfCoolingPeriod_g_kg));
        tw.WriteLine("  ");
        tw.WriteLine(ov("OverheatingLimit_degreeC", OverheatingLimit_degreeC));
        tw.WriteLine(" ");
        tw.WriteLine(ov("HygricallyEffectiveMechAirChangeRate_Summer_1_h", HygricallyEffectiveMechAirChangeRate_Summer_1_h));
        tw.WriteLine(ov("DirectAmbientAirChangeRate_Summer_1_h", DirectAmbientAirChangeRate_Summer_1_h));
        tw.WriteLine(ov("AmbientAirChangeRate_Summer_1_h", AmbientAirChangeRate_Summer_1_h));   
        tw.WriteLine(" ");
        tw.WriteLine(ov("Conductance_Ground_W_K", Conductance_Ground_W_K));
        tw.WriteLine(ov("VentilationConductanceGround1_W_K", VentilationConductanceGround1_W_K));
        tw.WriteLine(ov("VentilationConductanceAmbient_W_K", VentilationConductanceAmbient_W_K));
        tw.WriteLine(ov("Conductance_Exterior_Summer_W_K", Conductance_Exterior_Summer_W_K));
        tw.WriteLine(ov("CorrectionConductanceAir", CorrectionConductanceAir));
        tw.WriteLine(ov("CorrectionConductanceSky", CorrectionConductanceSky));
        tw.WriteLine(" ");
        // The ambient total is computed inline as VentilationConductanceAmbient_W_K +
        // Conductance_Exterior_Summer_W_K + LengthThermalBridgePerimeter_m ×
        // TBLossCoefficientPerimeter. For example, with a 40 m perimeter and a coefficient of
        // 0.05, 2 W/K is added here.
        tw.WriteLine(ov("Conductance_Total_Ambient_W_K",VentilationConductanceAmbient_W_K + Conductance_Exterior_Summer_W_K + LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter));
        // The ground total subtracts the same perimeter product that the line above adds. The two
        // printed totals therefore shift that amount from ground to ambient, and their sum equals
        // VentilationConductanceAmbient_W_K + Conductance_Exterior_Summer_W_K +
        // Conductance_Ground_W_K. Changing the perimeter term in one line without the other breaks
        // that balance.
        tw.WriteLine(ov("Conductance_Total_Ground_W_K",Conductance_Ground_W_K - LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter));
        tw.WriteLine(" ");
        // The two dehumidification series carry "_debug" in their field names and labels and are
        // written with ovarr like the monthly humidity series that follow.
        tw.WriteLine(ovarr("AverageDehumidification_AmbientAir_kg_h_debug", AverageDehumidification_AmbientAir_kg_h_debug));
        tw.WriteLine(ovarr("AverageDehumidification_CirculatingAir_kg_h_debug", AverageDehumidification_CirculatingAir_kg_h_debug));
        tw.WriteLine(" ");
        tw.WriteLine(ovarr("AbsHumidity_BeginningOfTheMonth", AbsHumidity_BeginningOfTheMonth));
        tw.WriteLine(ovarr("PointOfTargetTransgression_h", PointOfTargetTransgression_h));
        tw.WriteLine(ovarr("GG_Moisture_kg_kg", GG_Moisture_kg_kg));
        tw.WriteLine(ovarr("AbsHumidity_EndOfMonth", AbsHumidity_EndOfMonth));
        tw.WriteLine(ovarr("AmbientAirAmound_Summer_Total_kg_h", AmbientAirAmound_Summer_Total_kg_h));
        tw.WriteLine(" ");
        tw.WriteLine(ovarr("AdditionalEnergyDemandDehumidification_kWh", AdditionalEnergyDemandDehumidification_kWh));
        tw.WriteLine(" ");
        // TotalAng_Monthly_Cooling, UtilisationFactorLosses_CoolingIntern and
        // TotalLoss_Monthly_Cooling are monthly series. The block then narrows from monthly useful
        // cooling demand to per-area annual figures split into sensible and latent parts.
        tw.WriteLine(ovarr("TotalAng_Monthly_Cooling", TotalAng_Monthly_Cooling));
        tw.WriteLine(ovarr("UtilisationFactorLosses_CoolingIntern", UtilisationFactorLosses_CoolingIntern));
        tw.WriteLine(" ");
        tw.WriteLine(ovarr("TotalLoss_Monthly_Cooling", TotalLoss_Monthly_Cooling));
        tw.WriteLine(" ");
        tw.WriteLine(ovarr("UsefullCoolingDemand_kWh", UsefullCoolingDemand_kWh));
        tw.WriteLine(" ");
        tw.WriteLine(ovarr("AverageCoolingPerformance_sensibel_CirculatingAir_W", AverageCoolingPerformance_sensibel_CirculatingAir_W));
        tw.WriteLine(ovarr("AverageCoolingPerformance_latent_CirculatingAir_W", AverageCoolingPerformance_latent_CirculatingAir_W));
        tw.WriteLine(" ");
        tw.WriteLine(ovarr("UsefullCoolingEnergyDemand_Intern_kWh",UsefullCoolingEnergyDemand_Intern_kWh));
       tw.WriteLine(" ");
        // The sensible and latent per-area demands come first, then the parts assigned to
        // supply-air, recirculating-air, dehumidification and panel cooling. After those come the
        // totals and the unsatisfied remainder.
        tw.WriteLine(ov("UsefullCoolingDemand_sensibel_kWh_m2a", UsefullCoolingDemand_sensibel_kWh_m2a));
        tw.WriteLine(ov("UsefullCoolingDemand_latent_kWh_m2a", UsefullCoolingDemand_latent_kWh_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("UCD_SupplyAirCooling_sensibel_kWh_m2a", UCD_SupplyAirCooling_sensibel_kWh_m2a));
        tw.WriteLine(ov("UCD_SupplyAirCooling_latent_kWh_m2a", UCD_SupplyAirCooling_latent_kWh_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("UCD_ReCirculatingAirCooling_sensibel_kWh_m2a", UCD_ReCirculatingAirCooling_sensibel_kWh_m2a));
        tw.WriteLine(ov("UCD_ReCirculatingAirCooling_latent_kWh_m2a", UCD_ReCirculatingAirCooling_latent_kWh_m2a));
        tw.WriteLine(" ");        
        tw.WriteLine(ov("UCD_Dehumidification_kWh_m2a", UCD_Dehumidification_kWh_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("UCD_RemainingFor_PanelCooling_kWh_m2a", UCD_RemainingFor_PanelCooling_kWh_m2a));
        tw.WriteLine(" ");  
        tw.WriteLine(ov("UsefullCoolingDemand_Total_sensibel_kWh_m2a", UsefullCoolingDemand_Total_sensibel_kWh_m2a));
        tw.WriteLine(ov("UsefullCoolingDemand_Total_latent_kWh_m2a",UsefullCoolingDemand_Total_latent_kWh_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("UnsatisfiedCoolingDemand_sensibel_kWh_m2a", UnsatisfiedCoolingDemand_sensibel_kWh_m2a));
        tw.WriteLine(ov("UnsatisfiedCoolingDemand_latent_kWh_m2a", UnsatisfiedCoolingDemand_latent_kWh_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("SpecificCoolingDemand_kWh_m2a", SpecificCoolingDemand_kWh_m2a));
        tw.WriteLine(ov("UsefullCoolingDemand_kWh_m2a", UsefullCoolingDemand_kWh_m2a));
        tw.WriteLine(ov("SpecificMaximumCoolingLoad_W_m2", SpecificMaximumCoolingLoad_W_m2));
        tw.WriteLine(" ");
        // SpecificAnnualCoolingDemand_kWh_m2a is the same field the verification block uses as the
        // achieved cooling demand.
        tw.WriteLine(ov("SpecificAnnualCoolingDemand_kWh_m2a", SpecificAnnualCoolingDemand_kWh_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("AverageAmbientAirTemperature", AverageAmbientAirTemperature));
        tw.WriteLine(ov("HVAC_heating_kKh", HVAC_heating_kKh));
        // The label spells "Dmenad" while the field is
        // SpecificAnnualCoolingDemand_Requirement_kWh_m2a. This is the requirement value from the
        // verification row.
        tw.WriteLine(ov("SpecificAnnualCoolingDmenad_Requirement_kWh_m2a", SpecificAnnualCoolingDemand_Requirement_kWh_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(" ");
        
      // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("M E C H A N I C A L   V E N T I L A T I O N ");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        // Only four values are read from HeatRecoveryUnit. The rest of the section is class-level
        // fields, and several of them appear more than once in this section so they sit next to
        // related values.
        tw.WriteLine(ov("HeatRecoveryUnit.HeatRecoveryEfficiency", HeatRecoveryUnit.HeatRecoveryEfficiency));
        tw.WriteLine(ov("ElectricEfficiency_Wh_m3", HeatRecoveryUnit.ElectricEfficiency_Wh_m3));
        tw.WriteLine(ov("Check_FrostProtectionRequired", HeatRecoveryUnit.Check_FrostProtectionRequired));
        tw.WriteLine(ov("SHX_Efficiency_SubsoilHeatExchanger", HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger));
        tw.WriteLine(" ");
        tw.WriteLine(ov("InputMaxSupplyAirTemperature_degreeC", InputMaxSupplyAirTemperature_degreeC));
        tw.WriteLine(ov("Max_SupplyAirTemperature_degreeC", Max_SupplyAirTemperature_degreeC));
        tw.WriteLine(ov("TotalExtractAirDemand_m3_h", TotalExtractAirDemand_m3_h));
        // The daily operation durations and the factors referenced to maximum are the only two
        // series in this section, so they go through ovarr.
        tw.WriteLine(ovarr("VS_DailyOperationDuration_h_d", VS_DailyOperationDuration_h_d));
        tw.WriteLine(ovarr("VS_FactorsReferencedToMaximum", VS_FactorsReferencedToMaximum));
        tw.WriteLine(ov("Check_VentilationSystemWithinThermalEnvelope", Check_VentilationSystemWithinThermalEnvelope));
        tw.WriteLine(ov("TemperatureOfMechanicalServicesRoom_degreeC", TemperatureOfMechanicalServicesRoom_degreeC));
        tw.WriteLine(ov("Check_TypeOfVentilationSystem_PureExtractAir", Check_TypeOfVentilationSystem_PureExtractAir));
        tw.WriteLine(ov("SupplyAirPerPerson_m3_Ph", SupplyAirPerPerson_m3_Ph));
        tw.WriteLine(ov("AverageAirFlowRate_m3_h", AverageAirFlowRate_m3_h));
        tw.WriteLine(ov("AverageAirChangeRate_1_h", AverageAirChangeRate_1_h));
        tw.WriteLine(" ");
        // InteriorTemperature_degreeC and AverageGroundSurfaceTemperature_degreeC were already
        // written in the general and ground sections. The repeats read the same fields and always
        // match.
        tw.WriteLine(ov("InteriorTemperature_degreeC", InteriorTemperature_degreeC));
        tw.WriteLine(ov("AverageAmbientTemperatureHeating_degreeC", AverageAmbientTemperatureHeating_degreeC));
        tw.WriteLine(ov("AverageGroundSurfaceTemperature_degreeC", AverageGroundSurfaceTemperature_degreeC));
        tw.WriteLine(" ");
        tw.WriteLine(" ");     
        // HeatingDegreeHours and HeatingDays repeat the climate section's lines in reverse order.
        tw.WriteLine(ov("HeatingDegreeHours", HeatingDegreeHours));
        tw.WriteLine(ov("HeatingDays", HeatingDays));
        tw.WriteLine(" ");
        tw.WriteLine(ov("SupplyAirDemand_m3_h", SupplyAirDemand_m3_h));
        // TotalExtractAirDemand_m3_h was written a few lines above, and
        // NetAirVolumePressureTest_m3 is repeated after InfiltrationPressureTest_1_h. Each value
        // appears twice in this section.
        tw.WriteLine(ov("TotalExtractAirDemand_m3_h", TotalExtractAirDemand_m3_h));
        tw.WriteLine(ov("NetAirVolumePressureTest_m3", NetAirVolumePressureTest_m3));
        tw.WriteLine(ov("DesignAirFlowRate_Max_m3_h", DesignAirFlowRate_Max_m3_h));
        tw.WriteLine(ov("RoomVentilationVolume_m3", RoomVentilationVolume_m3));
        tw.WriteLine(" ");
        tw.WriteLine(ov("InfiltrationPressureTest_1_h", InfiltrationPressureTest_1_h));
        tw.WriteLine(ov("NetAirVolumePressureTest_m3", NetAirVolumePressureTest_m3));        
        tw.WriteLine(ov("WindProtectionCoefficient_e", WindProtectionCoefficient_e));
        tw.WriteLine(ov("WindProtectionCoefficient_e_HeatingLoad", WindProtectionCoefficient_e_HeatingLoad)); 
        tw.WriteLine(ov("WindProtectionCoefficient_f", WindProtectionCoefficient_f));
        tw.WriteLine(" ");
        // HeatRecoveryUnit.HeatRecoveryEfficiency is written a second time here, under the same
        // label as the section's first line, next to the frost-protection reduction factor.
        tw.WriteLine(ov("HeatRecoveryUnit.HeatRecoveryEfficiency", HeatRecoveryUnit.HeatRecoveryEfficiency));
        tw.WriteLine(ov("ReductionFactorFrostProtection", ReductionFactorFrostProtection));
        tw.WriteLine(" ");
        tw.WriteLine(ov("SurfaceTemperatureDifference_Approx", SurfaceTemperatureDifference_Approx));
        tw.WriteLine(ov("TemperatureDifferenceDuct_K", TemperatureDifferenceDuct_K));
        tw.WriteLine(" ");
        // The ambient-air duct and exhaust-air duct blocks have the same shape: size, insulation,
        // reflective flag, conductivity, length, surface temperature difference, two alpha values,
        // Var_w, Nusselt, and conductance. In each, conductivity and insulation thickness are
        // written twice.
        tw.WriteLine(ov("NominalWidth_SupplyOrAmbientAirDuct_mm", NominalWidth_SupplyOrAmbientAirDuct_mm));
        // The label keeps the field's spelling "Insulting", and the exhaust block below does the
        // same, so report text and source stay searchable with one spelling.
        tw.WriteLine(ov("InsultingThickness_SupplyOrAmbientAirDuct_mm", InsultingThickness_SupplyOrAmbientAirDuct_mm));
        tw.WriteLine(ov("Check_Reflective_SupplyOrAmbientAirDuct", Check_Reflective_SupplyOrAmbientAirDuct));
        tw.WriteLine(ov("ThermalConductivity_SupplyOrAmbientAirDuct_W_mK", ThermalConductivity_SupplyOrAmbientAirDuct_W_mK));
        tw.WriteLine(ov("Lenght_SupplyOrAmbientAirDuct_m", Lenght_SupplyOrAmbientAirDuct_m));
        tw.WriteLine(ov("SurfaceTemperatureDifference_Approx_Ambient_Used", SurfaceTemperatureDifference_Approx_Ambient_Used));
        tw.WriteLine(ov("Alpha_Surface_AmbientAirDuct", Alpha_Surface_AmbientAirDuct));
        tw.WriteLine(ov("Alpha_Interior_AmbientAirDuct", Alpha_Interior_AmbientAirDuct));
        tw.WriteLine(ov("Var_w_AmbientAirDuct", Var_w_AmbientAirDuct));
        tw.WriteLine(ov("Nusselt_AmbientAirDuct", Nusselt_AmbientAirDuct));
        tw.WriteLine(ov("ThermalConductivity_SupplyOrAmbientAirDuct_W_mK", ThermalConductivity_SupplyOrAmbientAirDuct_W_mK));
        tw.WriteLine(ov("InsultingThickness_SupplyOrAmbientAirDuct_mm", InsultingThickness_SupplyOrAmbientAirDuct_mm));
        tw.WriteLine(ov("ConductanceAmbientAirDuct_W_mK", ConductanceAmbientAirDuct_W_mK));
        tw.WriteLine(" ");
        tw.WriteLine(ov("NominalWidth_ExtractOrExhaustAirDuct_mm", NominalWidth_ExtractOrExhaustAirDuct_mm));
        tw.WriteLine(ov("Insulting_Thickness_ExtractOrExhaustAirDuct_mm", Insulting_Thickness_ExtractOrExhaustAirDuct_mm));
        tw.WriteLine(ov("Check_Reflective_ExtractOrExhaustAirDuct", Check_Reflective_ExtractOrExhaustAirDuct));
        tw.WriteLine(ov("ThermalConductivity_ExtractOrExhaustAirDuct_W_mK", ThermalConductivity_ExtractOrExhaustAirDuct_W_mK));
        tw.WriteLine(ov("Lenght_ExtractOrExhaustAirDuct_m", Lenght_ExtractOrExhaustAirDuct_m));
        // The field name is spelled "Suffface" here, unlike the ambient block's "Surface", and the
        // label matches the field.
        tw.WriteLine(ov("SuffaceTemperatureDifference_Approx_Exhaust_Used", SuffaceTemperatureDifference_Approx_Exhaust_Used));
        tw.WriteLine(ov("Alpha_Surface_ExhaustAirDuct", Alpha_Surface_ExhaustAirDuct));
        tw.WriteLine(ov("Alpha_Interior_ExhaustAirDuct", Alpha_Interior_ExhaustAirDuct));
        tw.WriteLine(ov("Var_w_ExhaustAirDuct", Var_w_ExhaustAirDuct));
        tw.WriteLine(ov("Nusselt_ExhaustAirDuct", Nusselt_ExhaustAirDuct));
        tw.WriteLine(ov("ThermalConductivity_ExtractOrExhaustAirDuct_W_mK", ThermalConductivity_ExtractOrExhaustAirDuct_W_mK));
        tw.WriteLine(ov("Insulting_Thickness_ExtractOrExhaustAirDuct_mm", Insulting_Thickness_ExtractOrExhaustAirDuct_mm));
        tw.WriteLine(ov("ConductanceExhaustAirDuct_W_mK", ConductanceExhaustAirDuct_W_mK));
        tw.WriteLine(" ");
        tw.WriteLine(ov("SpecificElectricEfficiency_Wh_m3", SpecificElectricEfficiency_Wh_m3));
        tw.WriteLine(ov("TemperatureOfMechanicalServicesRoom_degreeC", TemperatureOfMechanicalServicesRoom_degreeC));
        tw.WriteLine(" ");
        // These seven values are written under their raw field names. The short names are kept as
        // they stand in the source.
        tw.WriteLine(ov("Temp_ab", Temp_ab));
        tw.WriteLine(ov("Temp_zu", Temp_zu));
        tw.WriteLine(ov("Temp_zu_Strich", Temp_zu_Strich));
        tw.WriteLine(ov("Pel", Pel));
        tw.WriteLine(ov("Temp_au_InteriorAir", Temp_au_InteriorAir));
        tw.WriteLine(ov("Temp_fo", Temp_fo));
        tw.WriteLine(ov("Temp_fo_Strich", Temp_fo_Strich));
        tw.WriteLine(" ");
        tw.WriteLine(ov("InfiltrationAirChangeRate_AnnualDemand_1_h", InfiltrationAirChangeRate_AnnualDemand_1_h));
        tw.WriteLine(ov("InfiltrationAirChangeRate_HeatingLoad_1_h", InfiltrationAirChangeRate_HeatingLoad_1_h));
        tw.WriteLine(" ");
        tw.WriteLine(ov("EffectiveAirChangeRateAmbient_Monatsv_1_h", EffectiveAirChangeRateAmbient_Monatsv_1_h));
        tw.WriteLine(ov("EffectiveAirChangeRateGround_Montasv_1_h", EffectiveAirChangeRateGround_Montasv_1_h));
        tw.WriteLine(ov("HeatingDegreeHoursExterior_Monatsv_kKh", HeatingDegreeHoursExterior_Monatsv_kKh));
        tw.WriteLine(ov("HeatingDegreeHoursGround_Monatsv_kKh", HeatingDegreeHoursGround_Monatsv_kKh));
        tw.WriteLine(" ");
        tw.WriteLine(ov("EffectiveHeatRecoveryEfficiency", EffectiveHeatRecoveryEfficiency));
        // The label "Omega_HR" does not match the field it prints,
        // TotalEffectiveHeatRecoveryMechVent. A search for the label in the source will not find
        // this line.
        tw.WriteLine(ov("Omega_HR", TotalEffectiveHeatRecoveryMechVent));
        tw.WriteLine(ov("HeatRecoveryEfficiencySHX", HeatRecoveryEfficiencySHX));
        tw.WriteLine(ov("EnergeticallyEffectiveAirExchange_1_h", EnergeticallyEffectiveAirExchange_1_h));
        tw.WriteLine(ov("VentilationHeatLosses_kWh_a", VentilationHeatLosses_kWh_a));
        tw.WriteLine(" ");
        tw.WriteLine(" ");

        
        // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("D O M E S T I C   H O T   W A T E R");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");

        // The three counts let a reader check the row numbers of the two tables below.
        // count_Parts_DHW is a separate field and is not derived from the two list counts here.
        tw.WriteLine(ov("hydronicHeating.Count",hydronicHeating.Count));
        tw.WriteLine(ov("dhwDistribution.Count",dhwDistribution.Count));
        tw.WriteLine(ov("count_Parts_DHW", count_Parts_DHW));
        tw.WriteLine("  ");
        
        
        // The header names 14 columns, and each hydronicHeating row writes the index plus 13
        // fields in that order. Despite the header prefix "DisPipe", the loop reads
        // hydronicHeating.
        tw.WriteLine("DisPipe - Nr.\t Type\t LenghtOfDistributionPipes_m\t HeatLossCoefficientPerMeterDisPipe_W_mK\t TemperatureOfTheRoomPipesDisPass_degreeC\t DesignFlowTemperatureDisPipes_degreeC\t DesignSystemHeatingLoadDisPipes_kW\t Check_FlowTemperatureControl\t DesignReturnTemperatureDisPipes_degreeC\t AverageSystemLoad\t AverageDisPipeTemperature_degreeC\t AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma\t PossibleUtilizationFactorOfReleasedHeatDisPipes\t  AnnualLossesDisPipes_kWh_a\t");
                     
        // Rows are in list order, numbered from zero. An empty list leaves only the header line,
        // and the next table follows after one blank line.
        for (int i = 0; i < hydronicHeating.Count; i++) {
                string txt = i + "\t";
                txt = txt + hydronicHeating[i].Type + "\t";
                txt = txt + hydronicHeating[i].LenghtOfDistributionPipes_m + "\t";
                txt = txt + hydronicHeating[i].HeatLossCoefficientPerMeterDisPipe_W_mK + "\t";
                txt = txt + hydronicHeating[i].TemperatureOfTheRoomPipesDisPass_degreeC + "\t";
                txt = txt + hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC + "\t";
                txt = txt + hydronicHeating[i].DesignSystemHeatingLoadDisPipes_kW + "\t";
                txt = txt + hydronicHeating[i].Check_FlowTemperatureControl + "\t";
                txt = txt + hydronicHeating[i].DesignReturnTemperatureDisPipes_degreeC + "\t";
                txt = txt + hydronicHeating[i].AverageSystemLoad + "\t";
                txt = txt + hydronicHeating[i].AverageDisPipeTemperature_degreeC + "\t";
                txt = txt + hydronicHeating[i].AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma + "\t";
                txt = txt + hydronicHeating[i].PossibleUtilizationFactorOfReleasedHeatDisPipes + "\t";
                txt = txt + hydronicHeating[i].AnnualLossesDisPipes_kWh_a + "\t";
                tw.WriteLine(txt);
            }
            
            tw.WriteLine(" ");
            // The DHW distribution header names 24 columns, including the untranslated
            // mittlere_Leitungstemperatur_Zirkleitungen. The loop writes the index and 23 fields
            // to match.
            tw.WriteLine("DHWDistribuion- Nr.\t Type\t LenghtOfCirculationPipes_m\t HeatLossCoefficientPerMeterCircPipe_W_m_K\t TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC\t DesignFlowTemperatureCircPipes_degreeC\t DailyRunningHoursOfTheCirculation_h_d\t DesignReturnTemperatureCircPipes_degreeC\t mittlere_Leitungstemperatur_Zirkleitungen\t AnnualRunningHoursOfTheCirculation_h_a\t AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a\t PossibleUtilizationFactorOfReleasedHeatDisPipes\t  PossibleUtilizationFactorOfReleasedHeatCircPipes\t  TotalLengthOfIndividualPipes\t  ExteriorIndividualPipeDiameter_m\t InteriorIndPipeDiameter_m\t  WaterContentIndPipes_m3\t WithalHeatedIndPipeVolume_m3\t  HeatLossPerTabOpening_kWh_tabopening\t OccupancyCoefficientTabOpeningsPerYear\t  AnnualHeatLossTabOpening_kWh_a\t PossibleUtilizationFactorOfReleasedHeatIndPipes\t  AverageHeatReleaseFromStorage_W\t PossibleUtilizationFactorOfReleasedHeatStorage\t");

            for (int i = 0; i < dhwDistribution.Count; i++) {
                string txt = i + "\t";
                txt = txt + dhwDistribution[i].Type + "\t";
                txt = txt + dhwDistribution[i].LenghtOfCirculationPipes_m + "\t";
                txt = txt + dhwDistribution[i].HeatLossCoefficientPerMeterCircPipe_W_m_K + "\t";
                txt = txt + dhwDistribution[i].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC + "\t";
                txt = txt + dhwDistribution[i].DesignFlowTemperatureCircPipes_degreeC + "\t";
                txt = txt + dhwDistribution[i].DailyRunningHoursOfTheCirculation_h_d + "\t";
                txt = txt + dhwDistribution[i].DesignReturnTemperatureCircPipes_degreeC + "\t";
                txt = txt + dhwDistribution[i].mittlere_Leitungstemperatur_Zirkleitungen + "\t";
                txt = txt + dhwDistribution[i].AnnualRunningHoursOfTheCirculation_h_a + "\t";
                txt = txt + dhwDistribution[i].AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a + "\t";
                txt = txt + dhwDistribution[i].PossibleUtilizationFactorOfReleasedHeatDisPipes + "\t";
                txt = txt + dhwDistribution[i].PossibleUtilizationFactorOfReleasedHeatCircPipes + "\t";
                txt = txt + dhwDistribution[i].TotalLengthOfIndividualPipes + "\t";
                txt = txt + dhwDistribution[i].ExteriorIndividualPipeDiameter_m + "\t";
                txt = txt + dhwDistribution[i].InteriorIndPipeDiameter_m + "\t";
                txt = txt + dhwDistribution[i].WaterContentIndPipes_m3 + "\t";
                txt = txt + dhwDistribution[i].WithalHeatedIndPipeVolume_m3 + "\t";
                txt = txt + dhwDistribution[i].HeatLossPerTabOpening_kWh_tabopening + "\t";
                txt = txt + dhwDistribution[i].OccupancyCoefficientTabOpeningsPerYear + "\t";
                txt = txt + dhwDistribution[i].AnnualHeatLossTabOpening_kWh_a + "\t";
                txt = txt + dhwDistribution[i].PossibleUtilizationFactorOfReleasedHeatIndPipes + "\t";
                txt = txt + dhwDistribution[i].AverageHeatReleaseFromStorage_W + "\t";
                txt = txt + dhwDistribution[i].PossibleUtilizationFactorOfReleasedHeatStorage + "\t";
                tw.WriteLine(txt);
            }
            
            tw.WriteLine("  ");
            // The consumption, cold-water temperature and storage values here are class-level
            // inputs printed once after the per-distribution rows.
            tw.WriteLine(ov("DHWconsumptionPerPersonAndDay_l_personday",DHWconsumptionPerPersonAndDay_l_personday));
            tw.WriteLine(ov("AverageColdWaterTemperatureOfTheSupply_degreeC",AverageColdWaterTemperatureOfTheSupply_degreeC));
            tw.WriteLine(ov("SpecificHeatLossesStorageTotal_W_K",SpecificHeatLossesStorageTotal_W_K));
            tw.WriteLine(ov("StorageRoomTemperature_degreeC",StorageRoomTemperature_degreeC));
            tw.WriteLine("  ");

            // The annual heating demand and average heating load are written in this section so
            // that they sit next to the distribution losses that depend on them.
            tw.WriteLine(ov("AnnualHeatingDemand_kWh_a", AnnualHeatingDemand_kWh_a));
            tw.WriteLine(ov("AverageHeatingLoad_kW", AverageHeatingLoad_kW));
            tw.WriteLine(" ");
            
            //Hydronic
            tw.WriteLine(ov("AnnualLossesDisPipesSum_kWh_a", AnnualLossesDisPipesSum_kWh_a)); 
            // The hydronic results are the per-list sum, its per-area form and a performance
            // ratio. They are class-level and printed once.
            tw.WriteLine(ov("SpecificLossesDisPipes_kWh_m2a", SpecificLossesDisPipes_kWh_m2a));    
            tw.WriteLine(ov("PerformanceRatioOfHeatDistribution", PerformanceRatioOfHeatDistribution));    
            tw.WriteLine(" ");

            tw.WriteLine(ov("UsefulHeatDHW_kWh_a",UsefulHeatDHW_kWh_a));
            tw.WriteLine(ov("SpecificUsefulHeatDHW_kWh_m2a",SpecificUsefulHeatDHW_kWh_m2a));
            tw.WriteLine(" ");
            
            // CirclPipe
            tw.WriteLine(ov("AnnualHeatLossFromCirculationLines_kWh_a", AnnualHeatLossFromCirculationLines_kWh_a));  
            tw.WriteLine(" ");
            
            // IndividualPipe
            tw.WriteLine(ov("RatioOfFreeHeatToLosses", RatioOfFreeHeatToLosses));
            tw.WriteLine(ov("MarginalUtilisabilityOfAdditionalHeatGains", MarginalUtilisabilityOfAdditionalHeatGains));
            tw.WriteLine(" ");
            tw.WriteLine(ov("AnnualHeatLossOfIndividualPipesSum_kWh_a", AnnualHeatLossOfIndividualPipesSum_kWh_a));
            tw.WriteLine(" ");
            
            // storage
            tw.WriteLine(ov("AnnualHeatLossesFromStorage_kWh_a", AnnualHeatLossesFromStorage_kWh_a));    
            tw.WriteLine(" ");

            // The DHW totals come last: losses, specific losses, performance and utilization
            // ratios, then total and specific heat demand.
            tw.WriteLine(ov("TotalHeatLossesOfTheDHWSystem_kWh_a", TotalHeatLossesOfTheDHWSystem_kWh_a));
            tw.WriteLine(ov("SpecificLossesOfTheDHWSystem_kWh_m2a", SpecificLossesOfTheDHWSystem_kWh_m2a));
            tw.WriteLine(ov("PerformanceRatioDHWDistributionSystemAndStorage", PerformanceRatioDHWDistributionSystemAndStorage));
            tw.WriteLine(ov("UtilizationRatioDHWDistributionSystemAndStorage", UtilizationRatioDHWDistributionSystemAndStorage));
            tw.WriteLine(ov("TotalHeatDemandOfDHWSystem_kWh_a", TotalHeatDemandOfDHWSystem_kWh_a));
            tw.WriteLine(ov("TotalSpecificHeatDemandOfDHWSystem_kWh_m2a", TotalSpecificHeatDemandOfDHWSystem_kWh_m2a));
            tw.WriteLine(" ");
            tw.WriteLine(" ");
       
       // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("S O L A R   D O M E S T I C   H O T   W A T E R");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       // Both counts come straight from the list counts and are written before any storage or
       // collector line.
       tw.WriteLine(ov("Count_WaterStorages", Waterstorages.Count));
       tw.WriteLine(ov("Count_SolarCollectors", Solarcollectors.Count));
       tw.WriteLine(" ");
       // The storage header names 13 columns, but each row can be longer: after the 13 values the
       // loop adds the number of assigned collectors and then one "CollectorID: n" cell per
       // collector. The "StorageVolume" column holds TotalStorageVolume_litre and
       // "SpecificTotalLosses_W_K" holds TotalLosses_W_K.
       tw.WriteLine("StorageID\tCheck_InThermalEnvelope\tCheck_AnnualLossesOnlyFromStandby\tUsedForDHW\tUsedForHeating\tStorageVolume\tLossesStandbyPartOnly_W_K\tSpecificTotalLosses_W_K\tRoomTemperatureSolarStorage_degreeC\tAverageHeatReleaseFromStorage_W\tAverageHeatReleaseFromStorageStandbyPartOnly_W\tPossibleUtilizationFactorOfReleasedHeatStorage\tAnnualHeatLossStorage_kWh_a");
       for (int i = 0; i < Waterstorages.Count; i++) {
        // Unlike the other tables, the first cell is the storage's own ID rather than the list
        // index. Rows therefore join to collector assignments by ID, not by position.
        string txt = Waterstorages[i].ID + "\t";
        txt = txt + Waterstorages[i].Check_InThermalEnvelope + "\t";
        txt = txt + Waterstorages[i].Check_AnnualLossesOnlyFromStandby + "\t";
        txt = txt + Waterstorages[i].UsedForDHW + "\t";
        txt = txt + Waterstorages[i].UsedForHeating + "\t";
        txt = txt + Waterstorages[i].TotalStorageVolume_litre + "\t";
        txt = txt + Waterstorages[i].LossesStandbyPartOnly_W_K + "\t";
        txt = txt + Waterstorages[i].TotalLosses_W_K + "\t";
        txt = txt + Waterstorages[i].RoomTemperatureSolarStorage_degreeC + "\t";
        txt = txt + Waterstorages[i].AverageHeatReleaseFromStorage_W + "\t";
        txt = txt + Waterstorages[i].AverageHeatReleaseFromStorageStandbyPartOnly_W + "\t";
        txt = txt + Waterstorages[i].PossibleUtilizationFactorOfReleasedHeatStorage + "\t";
        txt = txt + Waterstorages[i].AnnualHeatLossStorage_kWh_a + "\t";
        // For example, a storage linked to collectors 3 and 5 ends its row with "2", then
        // "CollectorID: 3", then "CollectorID: 5", each followed by a tab. A storage with no
        // collectors ends with "0" and nothing more.
        txt = txt + Waterstorages[i].AssignedCollectors.Count + "\t";
        for (int x = 0; x < Waterstorages[i].AssignedCollectors.Count; x++) {
            txt = txt + "CollectorID: " + Waterstorages[i].AssignedCollectors[x].CollectorID + "\t";
        }

        tw.WriteLine(txt);
    }
    tw.WriteLine(" ");
    // Each solar collector prints a labelled block with no index line. Blocks are separated only
    // by blank lines and begin with the SolarCollectorID line, which is the way to tell them
    // apart.
    for (int i = 0; i < Solarcollectors.Count; i++) {
            tw.WriteLine(ov("SolarCollectorID",Solarcollectors[i].ID));
            tw.WriteLine(ov("SolarCollectorArea_m2",Solarcollectors[i].SolarCollectorArea_m2));
            tw.WriteLine(ov("DeviationFromNorth_degrees",Solarcollectors[i].DeviationFromNorth_degrees));
            tw.WriteLine(ov("AngleOfInclinationFromTheHorizontal_degrees",Solarcollectors[i].AngleOfInclinationFromTheHorizontal_degrees));
            tw.WriteLine(ov("HeightOfTheCollectorField_m",Solarcollectors[i].HeightOfTheCollectorField_m));
            tw.WriteLine(ov("HeightOfShadingObject_m",Solarcollectors[i].HeightOfShadingObject_m));
            tw.WriteLine(ov("HorizontalDistanceToTheShadingObject_m",Solarcollectors[i].HorizontalDistanceToTheShadingObject_m));
            tw.WriteLine(ov("Additional_ShadingReductionFactor",Solarcollectors[i].Additional_ShadingReductionFactor));
            // RoomTemperatureSolarStorage_degreeC here is the class-level field, not a collector
            // member, so every collector block shows the same value. The storage table's
            // per-storage column of the same name reads Waterstorages[i] instead.
            tw.WriteLine(ov("RoomTemperatureSolarStorage_degreeC",RoomTemperatureSolarStorage_degreeC));
            tw.WriteLine(ov("TypicalTemperatureDHW_Solar_degreeC",Solarcollectors[i].TypicalTemperatureDHW_Solar_degreeC));
            tw.WriteLine(" ");
            // The label "Solarcollector.ho" prints the member h0. The next six values are printed
            // under their member names as they stand.
            tw.WriteLine(ov("Solarcollector.ho",Solarcollectors[i].h0));
            tw.WriteLine(ov("k1_W_m2K",Solarcollectors[i].k1_W_m2K));
            tw.WriteLine(ov("k2_W_m2K2",Solarcollectors[i].k2_W_m2K2));
            tw.WriteLine(ov("C_kJ_m2K",Solarcollectors[i].C_kJ_m2K));
            tw.WriteLine(ov("Kdir",Solarcollectors[i].Kdir));
            tw.WriteLine(ov("Kdfu",Solarcollectors[i].Kdfu));
            tw.WriteLine(ov("Output_kWh_m2a",Solarcollectors[i].Output_kWh_m2a));
            
            tw.WriteLine(ov("ModuleAreaAperature_m2",Solarcollectors[i].ModuleAreaAperature_m2));
            tw.WriteLine(ov("Check_CollectorType_VTC_FPC",Solarcollectors[i].Check_CollectorType_VTC_FPC));
            
            tw.WriteLine(" ");
            tw.WriteLine(ov("Solarstorage.TotalStorageVolume_litre",Solarcollectors[i].TotalStorageVolume_litre));
            tw.WriteLine(" ");
            // TotalHeatDemandOfDHWSystem_kWh_a and NumberOfOccupants are class-level and repeat
            // unchanged in every collector block, while SpecificCollectorArea_m2_Pers beside them
            // is per collector.
            tw.WriteLine(ov("TotalHeatDemandOfDHWSystem_kWh_a",TotalHeatDemandOfDHWSystem_kWh_a));
            tw.WriteLine(ov("NumberOfOccupants",NumberOfOccupants));
            tw.WriteLine(ov("SpecificCollectorArea_m2_Pers",Solarcollectors[i].SpecificCollectorArea_m2_Pers));
            tw.WriteLine(" ");
            tw.WriteLine(ov("optimal_StorageVolume_Bottom_litre",Solarcollectors[i].optimal_StorageVolume_Bottom_litre));
            tw.WriteLine(ov("actual_StorageVolume_Bottom_litre",Solarcollectors[i].actual_StorageVolume_Bottom_litre));
            tw.WriteLine(ov("CorrectionForStorage",Solarcollectors[i].CorrectionForStorage));
            
            tw.WriteLine(" ");
            tw.WriteLine(ov("SolarVar_eta0",Solarcollectors[i].SolarVar_eta0));
            tw.WriteLine(ov("SolarVar_Fr_k1",Solarcollectors[i].SolarVar_Fr_k1));
            tw.WriteLine(ov("SolarVar_Kdir50",Solarcollectors[i].SolarVar_Kdir50));
            tw.WriteLine(ov("SolarVar_TW",Solarcollectors[i].SolarVar_TW));
            tw.WriteLine(ov("SolarVar_Tm",Solarcollectors[i].SolarVar_Tm));
            tw.WriteLine(ov("SolarVar_Tref_DHW",Solarcollectors[i].SolarVar_Tref_DHW));
            
            tw.WriteLine(" ");
            // The monthly collector series go through ovarr, in groups: angle terms, radiation on
            // the inclined plane, the four SolarVar X/Y series, then radiation, solar fraction and
            // covered load.
            tw.WriteLine(ovarr("SolarAlphaOutput",Solarcollectors[i].SolarAlphaOutput));
            tw.WriteLine(ovarr("SolarCos_n_Alpha",Solarcollectors[i].SolarCos_n_Alpha));
            
            tw.WriteLine(" ");
            tw.WriteLine(ovarr("RadiationOnInclinedPlane_Solar_kWh_m2_month",Solarcollectors[i].RadiationOnInclinedPlane_Solar_kWh_m2_month));
            
            tw.WriteLine(" ");
            tw.WriteLine(ovarr("SolarVar_Xc_1",Solarcollectors[i].SolarVar_Xc_1));
            tw.WriteLine(ovarr("SolarVar_Y_1",Solarcollectors[i].SolarVar_Y_1));
            tw.WriteLine(ovarr("SolarVar_Xc_2",Solarcollectors[i].SolarVar_Xc_2));
            tw.WriteLine(ovarr("SolarVar_Y_2",Solarcollectors[i].SolarVar_Y_2));
            
            tw.WriteLine(" ");
            tw.WriteLine(ovarr("RadiationOnTitedCollectorSurface_kWh_month",Solarcollectors[i].RadiationOnTitedCollectorSurface_kWh_month));
            tw.WriteLine(ovarr("MonthlySolarFraction",Solarcollectors[i].MonthlySolarFraction));
            tw.WriteLine(ov("MonthlyHeatLoadDHWProduction_kWh_month",Solarcollectors[i].MonthlyHeatLoadDHWProduction_kWh_month));
            tw.WriteLine(ovarr("MonthlyHeatingLoadCoveredBySolar_kWh_month",Solarcollectors[i].MonthlyHeatingLoadCoveredBySolar_kWh_month));
            
            tw.WriteLine(" ");
            tw.WriteLine(ov("ReductFactor_Shading_Horizont_Winter",Solarcollectors[i].ReductFactor_Shading_Horizont_Winter));
            tw.WriteLine(ov("ReductFactor_Shading_Horizont_Summer",Solarcollectors[i].ReductFactor_Shading_Horizont_Summer));
            
            tw.WriteLine(" ");
            // These two lines are per collector. The same labels appear again after the loop for
            // the class-level totals, so a reader has to use position to tell a per-collector
            // value from a total.
            tw.WriteLine(ov("EstimatedSolarFractionOfDHWProduction",Solarcollectors[i].EstimatedSolarFractionOfDHWProduction));
            tw.WriteLine(ov("SpecificSolarContributionToUsefullHeat_kWh_m2a",Solarcollectors[i].SpecificSolarContributionToUsefullHeat_kWh_m2a));
            
            tw.WriteLine(" ");
            
        }
        // total results         
            tw.WriteLine(ov("EstimatedSolarFractionOfDHWProduction",EstimatedSolarFractionOfDHWProduction));
            // The solar totals after the loop are printed once. Together with the
            // EstimatedSolarFractionOfDHWProduction line just before it, they are the class-level
            // results, unlike the same-named lines inside each collector block.
            tw.WriteLine(ov("SolarContributionToUsefullHeat_kWh_a",SolarContributionToUsefullHeat_kWh_a));
            tw.WriteLine(ov("SpecificSolarContributionToUsefullHeat_kWh_m2a",SpecificSolarContributionToUsefullHeat_kWh_m2a));
            tw.WriteLine(ov("SpecificUsefulHeatDHW_kWh_m2a",SpecificUsefulHeatDHW_kWh_m2a));
            tw.WriteLine(" ");
            
            // The values without laundry and dish are grouped here.
            // BoundarySolarContribution_WithoutLaundryDish_kWh_a is written again in the
            // electricity results section.
            tw.WriteLine(ov("AnnualSolarFractionOfDHWProduction_WithoutLaundryDish",AnnualSolarFractionOfDHWProduction_WithoutLaundryDish));
            tw.WriteLine(ov("SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a",SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a));
            tw.WriteLine(ov("BoundarySolarContribution_WithoutLaundryDish_kWh_a",BoundarySolarContribution_WithoutLaundryDish_kWh_a));
            tw.WriteLine(" "); 
            
            tw.WriteLine(ov("SolarStorageHeatLosses_StandbyPartOnly_W",SolarStorageHeatLosses_StandbyPartOnly_W));
            tw.WriteLine(ov("SolarStorageHeatLosses_Total_W",SolarStorageHeatLosses_Total_W));
            tw.WriteLine(" ");
            tw.WriteLine(" ");
        
        // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("O T H E R   U S E R  D E F I N E D  S Y S T E M ");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       // The user-defined "other" system has only three class-level values: performance ratio,
       // primary energy factor and CO2 factor.
       tw.WriteLine(ov("PerformanceRatioOfHeatGenerator_Other",PerformanceRatioOfHeatGenerator_Other));
       tw.WriteLine(ov("PrimaryEnergyFactor_Other_kWh_kWh",PrimaryEnergyFactor_Other_kWh_kWh));
       tw.WriteLine(ov("CO2_Emissionsfactor_Other_g_kWh",CO2_Emissionsfactor_Other_g_kWh));
       tw.WriteLine("  ");
       
       // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("H E A T   P U M P ");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        // The heat-pump section has three parts, each marked by a spaced sub-title line:
        // calculation inputs, compact-unit results, and combined results. Only the calculation
        // part reads from the CompactUnit object.
        tw.WriteLine(ov("AnnualCoefficientOfPerformance_HeatPump",AnnualCoefficientOfPerformance_HeatPump));
        tw.WriteLine(ov("TotalSystemPerformanceRatioOfHeatGenerator_HeatPump",TotalSystemPerformanceRatioOfHeatGenerator_HeatPump));
        tw.WriteLine("  ");
        tw.WriteLine("-- H E A T   P U M P   C A L C U L A T I O N ------------------------------------------------------------");
        tw.WriteLine(ov("Count_TestPointsIntern",Count_TestPointsIntern));
        tw.WriteLine(ov("Count_StandbyPointsIntern",Count_StandbyPointsIntern));
        tw.WriteLine(" ");
        tw.WriteLine(ov("SolarFractionForSpaceHeating_CompactUnit",SolarFractionForSpaceHeating_CompactUnit));
        tw.WriteLine(ov("EfficiencySHXExhaustAirMixing",EfficiencySHXExhaustAirMixing));
        tw.WriteLine(" ");
        tw.WriteLine(ov("EffectiveHeatRecoveryEfficiency",CompactUnit.EffectiveHeatRecoveryEfficiency));
        tw.WriteLine(ov("ElectricEfficiency_Wh_m3",CompactUnit.ElectricEfficiency_Wh_m3));
        // The measured temperature, power and COP series for heating, DHW heat-up, DHW reload and
        // standby come from CompactUnit and are written with ovarr. Each temperature series is
        // followed by the power and COP series for the same mode.
        tw.WriteLine(ovarr("AmbientAirTemperature_degreeC",CompactUnit.AmbientAirTemperature_degreeC));
        tw.WriteLine(ovarr("MeasuredThermalPowerHeatPumpHeating_kW",CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW));
        tw.WriteLine(ovarr("MeasuredCOPHeating",CompactUnit.MeasuredCOPHeating));
        tw.WriteLine(ovarr("AmbientAirTemperatureDHW_degreeC",CompactUnit.AmbientAirTemperatureDHW_degreeC));
        tw.WriteLine(ovarr("MeasuredThermalPowerDHWStorageHeatingUp_kW",CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW));
        tw.WriteLine(ovarr("MeasuredThermalPowerDHWStorageReload_kW",CompactUnit.MeasuredThermalPowerDHWStorageReload_kW));
        tw.WriteLine(ovarr("MeasuredCOPDHWStorageHeatingUp",CompactUnit.MeasuredCOPDHWStorageHeatingUp));
        tw.WriteLine(ovarr("MeasuredCOPDHWStorageReload",CompactUnit.MeasuredCOPDHWStorageReload));
        tw.WriteLine(ovarr("AmbientAirTemperatureStandby_degreeC",CompactUnit.AmbientAirTemperatureStandby_degreeC));
        tw.WriteLine(ovarr("MeasuredThermalPowerHeatPumpStandby_kW",CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW));
        tw.WriteLine(ovarr("MeasuredCOPStandby",CompactUnit.MeasuredCOPStandby));
        tw.WriteLine(ov("SpecificHeatLossStorageInclConnections_kW",CompactUnit.SpecificHeatLossStorageInclConnections_kW));
        tw.WriteLine(ov("AverageStorageTemperatureInStandbyMode_degreeC",CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC));
        tw.WriteLine(ov("Check_HeatPumpPriorityDHW",CompactUnit.Check_HeatPumpPriorityDHW));
        tw.WriteLine(ov("VolumeFlowRateOfAddedExhaustAir_m3_h",CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h));
        tw.WriteLine("  ");
        tw.WriteLine("-- H E A T   P U M P   C O M P A C T   U N I T ----------------------------------------------------------");
        tw.WriteLine(" ");
        // EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing is written in both the compact-unit
        // and the combined sub-sections, from the same field.
        tw.WriteLine(ov("EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing",EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing));
        tw.WriteLine(" ");
        // The compact-unit supply lines come in two groups of six with the same labels, the second
        // group's fields carrying "_WD". Each group splits supply into direct electricity, space
        // heat, and winter and summer DHW and standby heat.
        tw.WriteLine(ov("HeatSupplyByDirectElectricity_CompactUnit_kWh_a",HeatSupplyByDirectElectricity_CompactUnit_kWh_a));
        tw.WriteLine(ov("SpaceHeatSupplyByHP_CompactUnit_kWh_a",SpaceHeatSupplyByHP_CompactUnit_kWh_a));
        tw.WriteLine(ov("WinterDHWSuppliedByHP_CompactUnit_kWh_a",WinterDHWSuppliedByHP_CompactUnit_kWh_a));
        tw.WriteLine(ov("WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a",WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a));
        tw.WriteLine(ov("SummerDHWSuppliedByHP_CompactUnit_kWh_a",SummerDHWSuppliedByHP_CompactUnit_kWh_a));
        tw.WriteLine(ov("SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a",SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a",HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a));
        tw.WriteLine(ov("SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a",SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a));
        tw.WriteLine(ov("WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a",WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a));
        tw.WriteLine(ov("WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a",WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a));
        tw.WriteLine(ov("SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a",SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a));
        tw.WriteLine(ov("SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a",SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a));
        tw.WriteLine(" ");
        // Final energy, performance ratio, primary energy and CO2 are written first without and
        // then with wash and dish. The combined sub-section below repeats that pattern for the
        // HPcombination fields.
        tw.WriteLine(ov("FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a",FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a));
        tw.WriteLine(ov("PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit",PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit));
        tw.WriteLine(ov("AnnualPrimaryEnergyDemand_CompactUnit_kWh_a",AnnualPrimaryEnergyDemand_CompactUnit_kWh_a));
        tw.WriteLine(ov("AnnualCO2EquivalentEmissions_CompactUnit_kg_a",AnnualCO2EquivalentEmissions_CompactUnit_kg_a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a",FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a));
        tw.WriteLine(ov("PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish",PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish));
        tw.WriteLine(ov("AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a",AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a));
        tw.WriteLine(ov("AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a",AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a));
        tw.WriteLine(" ");
        tw.WriteLine("-- H E A T   P U M P   C O M P A C T   U N I T   ( C O M B I N E D ) ------------------------------------");
        tw.WriteLine(" ");
        tw.WriteLine(ov("EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing",EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing));
        tw.WriteLine(" ");
        tw.WriteLine(ov("FinalEnergyDemandHeatGeneration_HPcombination_kWh_a",FinalEnergyDemandHeatGeneration_HPcombination_kWh_a));
        tw.WriteLine(ov("PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination",PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination));
        tw.WriteLine(ov("AnnualPrimaryEnergyDemand_HPcombination_kWh_a",AnnualPrimaryEnergyDemand_HPcombination_kWh_a));
        tw.WriteLine(ov("AnnualCO2EquivalentEmissions_HPcombination_kg_a",AnnualCO2EquivalentEmissions_HPcombination_kg_a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a",FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a));
        tw.WriteLine(ov("PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination_withWashAndDish",PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination_withWashAndDish));
        tw.WriteLine(ov("AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a",AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a));
        tw.WriteLine(ov("AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a",AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a));
        tw.WriteLine(" ");
        tw.WriteLine(" ");


        // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("B O I L E R");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        // The boiler section writes the type ID and the flags first, then gas-boiler inputs,
        // wood-boiler inputs, and results. All blocks are written whichever boiler flag is set, so
        // the flags tell which block applies.
        tw.WriteLine(ov("BoilerTypeID",BoilerTypeID));
        tw.WriteLine(ov("SolarFractionForSpaceHeating",SolarFractionForSpaceHeating));
        tw.WriteLine(ov("Check_InEnvelopeBoiler",Check_InEnvelopeBoiler));
        tw.WriteLine(ov("DesignOutput_Boiler_kW_Input",DesignOutput_Boiler_kW_Input));
        tw.WriteLine(" ");
        tw.WriteLine(ov("Check_Boiler_Oil",Check_Boiler_Oil));
        tw.WriteLine(ov("Check_Boiler_Gas",Check_Boiler_Gas));
        tw.WriteLine(ov("Check_Boiler_Pellet",Check_Boiler_Pellet));
        // The label "Check_Boiler_NT" prints Check_Boiler_Condensing.
        tw.WriteLine(ov("Check_Boiler_NT",Check_Boiler_Condensing));
        tw.WriteLine(" ");
        tw.WriteLine("-- G A S   B O I L E R ---------------------------------");
        // DesignOutput_Boiler_kW_Input and Check_InEnvelopeBoiler repeat the two lines above, so
        // the gas block reads complete on its own.
        tw.WriteLine(ov("DesignOutput_Boiler_kW_Input",DesignOutput_Boiler_kW_Input));
        tw.WriteLine(ov("Check_InEnvelopeBoiler",Check_InEnvelopeBoiler));
        tw.WriteLine(ov("BoilerEfficiencyAt30Load_Input",BoilerEfficiencyAt30Load_Input));
        tw.WriteLine(ov("BoilerEfficiencyAtNormalOutput_Input",BoilerEfficiencyAtNormalOutput_Input));
        tw.WriteLine(ov("StandbyHeatLossBoilerAt70C_Input",StandbyHeatLossBoilerAt70C_Input));
        tw.WriteLine(ov("AverangeReturnTemperatureMeasuredAd30Load_Input",AverangeReturnTemperatureMeasuredAd30Load_Input));
        tw.WriteLine("  ");
        tw.WriteLine("-- W O O D   B O I L E R ---------------------------------");
        tw.WriteLine(ov("EfficiencyOfHeatGeneratorInBasicCycle_Input",EfficiencyOfHeatGeneratorInBasicCycle_Input));
        tw.WriteLine(ov("EfficiencyOfHeatGeneratorInConstantOperation_Input",EfficiencyOfHeatGeneratorInConstantOperation_Input));
        tw.WriteLine(ov("AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input",AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input));
        tw.WriteLine(ov("TemperatureDifferenceBetweenPowerOnOff_K_Input",TemperatureDifferenceBetweenPowerOnOff_K_Input));
        tw.WriteLine(ov("AreaOfMechanicalRoom_m2_Input",AreaOfMechanicalRoom_m2_Input));
        tw.WriteLine(ov("UsefulHeatOutputPerBasicCycle_Input",UsefulHeatOutputPerBasicCycle_Input));
        tw.WriteLine(ov("AveragePowerOutputOfTheHeatGenerator_Input",AveragePowerOutputOfTheHeatGenerator_Input));
        // HE_DemandBasicCycle and PowerConsumptionStatRun are each written twice, as the _Input
        // field and the field without that suffix. This puts the input value and the value used
        // side by side.
        tw.WriteLine(ov("HE_DemandBasicCycle_Input",HE_DemandBasicCycle_Input));
        tw.WriteLine(ov("HE_DemandBasicCycle",HE_DemandBasicCycle));
        tw.WriteLine(ov("PowerConsumptionStatRun_Input",PowerConsumptionStatRun_Input));
        tw.WriteLine(ov("PowerConsumptionStatRun",PowerConsumptionStatRun));
        tw.WriteLine(ov("AuxElectricityDemandPelletBoilerStatRun_kWh_a",AuxElectricityDemandPelletBoilerStatRun_kWh_a));
        tw.WriteLine(" ");
        tw.WriteLine("-- R E S U L T S ---------------------------------");
        // The boiler results open with temperatures, water volumes and cycle factors, then design
        // and floor-area values. TreatedFloorArea_m2 is repeated here from the general section.
        tw.WriteLine(ov("AverageBoilerTemperatureSpaceHeating_degreeC",AverageBoilerTemperatureSpaceHeating_degreeC));
        tw.WriteLine(ov("PowerFactor",PowerFactor));
        tw.WriteLine(ov("HeatingCircuitWaterVolumeInStorage",HeatingCircuitWaterVolumeInStorage));
        tw.WriteLine(ov("HeatingSystemWaterVolume",HeatingSystemWaterVolume));
        tw.WriteLine(ov("NumberOfBasicCyclesPerDay",NumberOfBasicCyclesPerDay));
        tw.WriteLine(ov("NotUsefulDirectHeatOutputOfTheHeatGenerator",NotUsefulDirectHeatOutputOfTheHeatGenerator));
        tw.WriteLine(ov("OverheatingFactor",OverheatingFactor));
        tw.WriteLine(ov("HeatFractionOfBasicCycle",HeatFractionOfBasicCycle));
        tw.WriteLine(ov("HeatFractionOfBasicCycleDuringSummer",HeatFractionOfBasicCycleDuringSummer));
        tw.WriteLine(ov("FractionOfHeatForDHWHeatingDuringSummer",FractionOfHeatForDHWHeatingDuringSummer));
        tw.WriteLine(ov("PerformanceRatioHGforDHWinSummer",PerformanceRatioHGforDHWinSummer));
        tw.WriteLine(" ");
        tw.WriteLine(ov("SpaceHeatingDemandWithoutDistributionLosses_kWh",SpaceHeatingDemandWithoutDistributionLosses_kWh));
        tw.WriteLine(ov("DesignOutput_Boiler_kW",DesignOutput_Boiler_kW));
        tw.WriteLine(ov("AverageFractionOfHeatOutputReleasedToHeatingCircuit",AverageFractionOfHeatOutputReleasedToHeatingCircuit));
        tw.WriteLine(ov("MaxHeatingPowerRequiredForHeatingTheBuilding_kW",MaxHeatingPowerRequiredForHeatingTheBuilding_kW));
        tw.WriteLine(ov("AreaOfMechanicalRoom_m2",AreaOfMechanicalRoom_m2));
        tw.WriteLine(ov("TreatedFloorArea_m2",TreatedFloorArea_m2));
        tw.WriteLine(" ");
        tw.WriteLine(ov("LenghtOfTheHeatingPeriod_h",LenghtOfTheHeatingPeriod_h));
        tw.WriteLine(" ");
        tw.WriteLine(ov("StandbyHeatLossAtAverageBoilerTemperatureHeating",StandbyHeatLossAtAverageBoilerTemperatureHeating));
        tw.WriteLine(" ");
        // The load fractions and factors for heating and DHW come first, then the performance
        // ratios, then effective demands, then the non-input efficiency values that pair with the
        // _Input lines above.
        tw.WriteLine(ov("LoadFractionBoilerHeating",LoadFractionBoilerHeating));
        tw.WriteLine(ov("LoadFractionBoilerDHW",LoadFractionBoilerDHW));
        tw.WriteLine(ov("BoilerEfficiencyHeating_CondensationAllowance",BoilerEfficiencyHeating_CondensationAllowance));
        tw.WriteLine(ov("LoadFactorBoilerHeating_UseAndOperatingTemp",LoadFactorBoilerHeating_UseAndOperatingTemp));
        tw.WriteLine(ov("FractionOfStandbyLossesOutsideOfTheHeatingPeriod",FractionOfStandbyLossesOutsideOfTheHeatingPeriod));
        tw.WriteLine(ov("LoadFactorBoilerDHW",LoadFactorBoilerDHW));
        tw.WriteLine(ov("PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler",PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler));
        tw.WriteLine(ov("PerformanceRatioOfHeatGeneratorDHW_Boiler",PerformanceRatioOfHeatGeneratorDHW_Boiler));
        tw.WriteLine(ov("BoundaryPerformanceRatioOfHeatGenerator",BoundaryPerformanceRatioOfHeatGenerator));
        tw.WriteLine(" ");
        tw.WriteLine(ov("EffectiveAnnualHeatingDemand_Boiler_kWh",EffectiveAnnualHeatingDemand_Boiler_kWh));
        tw.WriteLine(ov("EffectiveDHWDemand_boiler_kWh",EffectiveDHWDemand_boiler_kWh));
        tw.WriteLine(" ");
        tw.WriteLine(ov("BoilerEfficiencyAt30Load",BoilerEfficiencyAt30Load));
        tw.WriteLine(ov("BoilerEfficiencyAtNormalOutput",BoilerEfficiencyAtNormalOutput));
        tw.WriteLine(ov("StandbyHeatLossBoilerAt70C",StandbyHeatLossBoilerAt70C));
        tw.WriteLine(ov("AverangeReturnTemperatureMeasuredAd30Load",AverangeReturnTemperatureMeasuredAd30Load));
        tw.WriteLine(" ");
        tw.WriteLine(ov("AnnualPrimaryEnergyDemand_Boiler_kWh_a",AnnualPrimaryEnergyDemand_Boiler_kWh_a));
        tw.WriteLine(ov("AnnualCO2EquivalentEmissions_Boiler_kg_a",AnnualCO2EquivalentEmissions_Boiler_kg_a));
        tw.WriteLine(ov("UtilizationRatioBoilerHeating_kWh_m2a",UtilizationRatioBoilerHeating_kWh_m2a));
        tw.WriteLine(ov("UtilizationRatioBoilerDHW_kWh_m2a",UtilizationRatioBoilerDHW_kWh_m2a));
        tw.WriteLine(ov("UtilizationRatioBoilerHeatingDHW_kWh_m2a",UtilizationRatioBoilerHeatingDHW_kWh_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("PerformanceRatioOfHeatGeneratorDHWandSpaceHeating",PerformanceRatioOfHeatGeneratorDHWandSpaceHeating));
        tw.WriteLine(" ");
        // The three final-energy lines close the boiler section: total, DHW and space heating.
        tw.WriteLine(ov("TotalFinalEnergyDemand_kWh_a",TotalFinalEnergyDemand_kWh_a));
        tw.WriteLine(ov("FinalEnergyDemandDHW_kWh_a",FinalEnergyDemandDHW_kWh_a));
        tw.WriteLine(ov("FinalEnergyDemandSpaceHeating_kWh_a",FinalEnergyDemandSpaceHeating_kWh_a));
        
        tw.WriteLine("  ");
        tw.WriteLine("  ");
        
      // ----------------------------------------
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("D I S T R I C T   H E A T I N G");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        // The district-heating section writes solar fraction, heat source and transfer-station
        // factor, then its primary energy and CO2 factors, final energy, and the resulting primary
        // energy and CO2.
        tw.WriteLine(ov("SolarFractionForSpaceHeating_DistrictHeat",SolarFractionForSpaceHeating_DistrictHeat));
        tw.WriteLine(ov("HeatSource_DistrictHeating",HeatSource_DistrictHeating));
        tw.WriteLine(ov("UtilisationFactorOfHeatTransferStation",UtilisationFactorOfHeatTransferStation));
        tw.WriteLine(" ");
        tw.WriteLine( ov("PrimaryEnergyFactor_DistrictHeat_kWh_kWh",PrimaryEnergyFactor_DistrictHeat_kWh_kWh));
        tw.WriteLine(ov("CO2_Emissionsfactor_DistrictHeat_g_kWh",CO2_Emissionsfactor_DistrictHeat_g_kWh));
        tw.WriteLine( ov("FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a",FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a));
        tw.WriteLine(" ");
        tw.WriteLine(ov("AnnualPrimaryEnergyDemand_DistrictHeat_kWh_a",AnnualPrimaryEnergyDemand_DistrictHeat_kWh_a));
        tw.WriteLine(ov("AnnualCO2EquivalentEmissions_DistrictHeat_kg_a",AnnualCO2EquivalentEmissions_DistrictHeat_kg_a));
        tw.WriteLine(" ");
        tw.WriteLine(" ");
        
        // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("P H O T O V O L T A I K   M O D U L E S");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        // The module count is written before the table, so the number of rows below can be
        // checked.
        tw.WriteLine(ov("PhotovoltaikModules.Count",PhotovoltaikModules.Count));
        tw.WriteLine(" ");
        // The PV header names 14 columns, and each row writes the index plus 13 fields in that
        // order. The index comes first and the module's own ID second.
        tw.WriteLine("Nr.\tID\t ReductFactor_Shading_Horizont_Summer\t ReductFactor_Shading_Horizont_Winter\tPhotovoltaik_CO2_Factor\tPhotovoltaik_PE_Factor\tNominal_Power_W\tAnnual_Gains_Inverter\tAnnual_Losses_Shading\tFinalEnergy_kWh_m2a\tPE_AnnualEnergySupply_kWh_m2a\tCO2_AnnualEnergySupply_kg_m2a\tPE_SavingsDueToSolarPower_kWh_m2a\tCO2_SavingsDueToSolarPower_kg_m2a");

        for (int i = 0; i < PhotovoltaikModules.Count; i++) {
        string txt = i + "\t";
        txt = txt + PhotovoltaikModules[i].ID + "\t";
        txt = txt + PhotovoltaikModules[i].ReductFactor_Shading_Horizont_Summer + "\t";
        txt = txt + PhotovoltaikModules[i].ReductFactor_Shading_Horizont_Winter + "\t";
        txt = txt + PhotovoltaikModules[i].Photovoltaik_CO2_Factor + "\t";
        txt = txt + PhotovoltaikModules[i].Photovoltaik_PE_Factor + "\t";
        txt = txt + PhotovoltaikModules[i].Nominal_Power_W + "\t";
        txt = txt + PhotovoltaikModules[i].Annual_Gains_Inverter + "\t";
        txt = txt + PhotovoltaikModules[i].Annual_Losses_Shading + "\t";
        txt = txt + PhotovoltaikModules[i].FinalEnergy_kWh_m2a + "\t";
        txt = txt + PhotovoltaikModules[i].PE_AnnualEnergySupply_kWh_m2a + "\t";
        txt = txt + PhotovoltaikModules[i].CO2_AnnualEnergySupply_kg_m2a + "\t";
        txt = txt + PhotovoltaikModules[i].PE_SavingsDueToSolarPower_kWh_m2a + "\t";
        txt = txt + PhotovoltaikModules[i].CO2_SavingsDueToSolarPower_kg_m2a + "\t";
        tw.WriteLine(txt);
        }
     
        tw.WriteLine(" ");
        // The two savings totals after the table are class-level and are not summed here from the
        // per-module savings columns.
        tw.WriteLine(ov("PE_SavingsDueToSolarPower_kWh_m2a",PE_SavingsDueToSolarPower_kWh_m2a));
        tw.WriteLine(ov("CO2_SavingsDueToSolarPower_kg_m2a",CO2_SavingsDueToSolarPower_kg_m2a));
        tw.WriteLine(" ");
        tw.WriteLine(" ");
      
      // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("E L E C T R I C I T Y   D E M A N D");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine(" ");
        tw.WriteLine("-- E L E C T R I C I T Y   D E M A N D  -  A U X I L I A R Y   E L E C T R I C I T Y --------------------");
        tw.WriteLine(" ");
        // The auxiliary-electricity defaults and the defrosting temperature are class-level values
        // written before the table.
        tw.WriteLine(ov("DefaultValuesAuxiliaryEnergy",DefaultValuesAuxiliaryEnergy));
        tw.WriteLine(ov("DefaultValuesAuxiliaryEnergy_InThermalEnvelope",DefaultValuesAuxiliaryEnergy_InThermalEnvelope));
        tw.WriteLine(ov("DefrostingHXfrom_degreeC",DefrostingHXfrom_degreeC));
        tw.WriteLine(" ");
        // The header names 15 columns. The "Choice" column has a value only for some application
        // types; all other rows fill it with "---- ", so every row keeps 15 cells.
        tw.WriteLine("ID\t Type\t Name\tChoice\tCount\tIndoor\tNormDemand\tUtilization\tPeriod\tReferenceSize\tElectricDemand\tAvailable\tUsedduringTime\tInternalHeatSource\tPE");
        
        for (int i = 0; i < electricAuxiliary.Count; i++) {
            String txt = i + "\t";
            txt = txt + electricAuxiliary[i].ApplicationType + "\t";
            txt = txt + electricAuxiliary[i].TypeName + "\t";
            // Only application type 4 has a choice value here, Check_PumpControlled. Every other
            // type writes the "---- " placeholder so the following columns stay aligned with the
            // header.
            if (electricAuxiliary[i].ApplicationType == 4) {
                txt = txt + electricAuxiliary[i].Check_PumpControlled + "\t";
            }
            else {
                txt = txt + "---- " + "\t";
            }
            txt = txt + electricAuxiliary[i].Count + "\t";
            txt = txt + electricAuxiliary[i].Check_InThermalEnvelope + "\t";
            txt = txt + electricAuxiliary[i].NormDemand + "\t";
            txt = txt + electricAuxiliary[i].UtilizationFactor + "\t";
            txt = txt + electricAuxiliary[i].PeriodOfOperation_kh_a + "\t";
            txt = txt + electricAuxiliary[i].ReferenceSize + "\t";
            txt = txt + electricAuxiliary[i].ElectricityDemand_kWh_a + "\t";
            txt = txt + electricAuxiliary[i].AvailableAsInteriorHeat + "\t";
            txt = txt + electricAuxiliary[i].UsedDuringTimePeriod_kh_a + "\t";
            txt = txt + electricAuxiliary[i].InternalHeatSource_W + "\t";
            txt = txt + electricAuxiliary[i].PrimaryEnergyDemand_kWh_a + "\t";
            tw.WriteLine(txt);
        }
            tw.WriteLine(" ");
            // The auxiliary-electricity total is a class-level field written after the rows and is
            // not recomputed from the ElectricDemand column.
            tw.WriteLine(ov("ElectricityDemand_AuxElectricity_kWh_a",ElectricityDemand_AuxElectricity_kWh_a));
         
            tw.WriteLine(" ");
        tw.WriteLine("-- E L E C T R I C I T Y   D E M A N D    R E S I D E N T I A L   B U I L D I N G -----------------------");
         tw.WriteLine(" ");

         // The residential table is written only when Choice_BuildingType is 1. Any other value
         // prints "not used". The non-residential block below uses the opposite test, so exactly
         // one of the two gets data in a given report.
         if (Choice_BuildingType == 1) {
            tw.WriteLine(" ");
            // The residential header names 18 columns. As in the auxiliary table, the Choice
            // column is filled per application type, with "---- " for types that have no choice.
            tw.WriteLine("ID\t Type\t Name\tChoice\tUsed\tIndoor\tNormDemand\tUtilization\tFrequency\tReferenceQuantity\tUsefullEnergy\tElecticFraction\tNonEleFraction\tElectricDemand\tNonEleDemand\tPE1\tPE2\tInternalHeatSource");
            
            for (int i = 0; i < electricityDemand.Count; i++) {
            
                String txt = i + "\t";
                txt = txt + electricityDemand[i].ApplicationType + "\t";
                txt = txt + electricityDemand[i].TypeName + "\t";
                // The Choice cell depends on the application type. Types 1 and 2 show
                // Choice_Connection, type 3 shows Choice_DryingWith, type 7 shows
                // Choice_CookingWith, and every other type writes "---- ". For example, a type 5
                // row gets the placeholder.
                if (electricityDemand[i].ApplicationType == 1) {
                    txt = txt + electricityDemand[i].Choice_Connection + "\t";
                }
                else if (electricityDemand[i].ApplicationType == 2) {
                    txt = txt + electricityDemand[i].Choice_Connection + "\t";
                }
                else if (electricityDemand[i].ApplicationType == 3) {
                    txt = txt + electricityDemand[i].Choice_DryingWith + "\t";
                }
                else if (electricityDemand[i].ApplicationType == 7) {
                    txt = txt + electricityDemand[i].Choice_CookingWith + "\t";
                }
                else {
                    txt = txt + "---- " + "\t";
                }
                txt = txt + electricityDemand[i].Check_Used + "\t";
                txt = txt + electricityDemand[i].Check_InThermalEnvelope + "\t";
                txt = txt + electricityDemand[i].NormDemand + "\t";
                txt = txt + electricityDemand[i].UtilizationFactor + "\t";
                txt = txt + electricityDemand[i].Frequency + "\t";
                txt = txt + electricityDemand[i].ReferenceQuantity + "\t";
                txt = txt + electricityDemand[i].UsefulEnergy_kWh_a + "\t";
                txt = txt + electricityDemand[i].ElectricFraction + "\t";
                txt = txt + electricityDemand[i].NonElectricFraction + "\t";
                txt = txt + electricityDemand[i].ElectricityDemand_kWh_a + "\t";
                txt = txt + electricityDemand[i].NonElectricDemand_kWh_a + "\t";
                txt = txt + electricityDemand[i].PrimaryEnergyDemand1_kWh_a + "\t";
                txt = txt + electricityDemand[i].PrimaryEnergyDemand2_kWh_a + "\t";
                txt = txt + electricityDemand[i].InternalHeatSource_W + "\t";
                tw.WriteLine(txt);
                
            }
             tw.WriteLine(" ");
                    // This second pass over the same list writes ResidualDampness for every type-3
                    // row and PercentageCFLs for every type-8 row. Neither line carries an index,
                    // so two rows of the same type give two identical labels, and a list without
                    // those types writes nothing here.
                    for (int i = 0; i < electricityDemand.Count; i++) {
                        if (electricityDemand[i].ApplicationType == 3) {
                            tw.WriteLine(ov("ResidualDampness", electricityDemand[i].ResidualDampness));
                            
                        }
                        if (electricityDemand[i].ApplicationType == 8) {
                            tw.WriteLine(ov("PercentageCFLs", electricityDemand[i].PercentageCFLs));
                        }
                    }
                    tw.WriteLine(" ");
                    // The two CO2 equivalents for drying and cooking are written only in the
                    // residential branch.
                    tw.WriteLine(ov("CO2_Equivalent_ClothesDrying_kg_kWh",CO2_Equivalent_ClothesDrying_kg_kWh));
                    tw.WriteLine(ov("CO2_Equivalent_Cooking_kg_kWh",CO2_Equivalent_Cooking_kg_kWh));
        }
        else {
                    
                    tw.WriteLine("not used ");
                }
                tw.WriteLine(" ");
                tw.WriteLine(" ");
        
        
        tw.WriteLine("--- E L E C T R I C I T Y   D E M A N D    N O N - R E S I D E N T I A L   B U I L D I N G --------------");
        tw.WriteLine(" ");
        // This is the inverse of the residential test: building type 1 writes "not used" here. Any
        // other value writes the utilisation patterns, office equipment, non-domestic auxiliaries,
        // lighting zones, persons and cold-water values.
        if (Choice_BuildingType == 1) {
            tw.WriteLine("not used ");
        }
        else {
            // The label spells "utilisationPaterns" while the count comes from utilisationPattern.
            tw.WriteLine(ov("utilisationPaterns.Count ",utilisationPattern.Count));
            tw.WriteLine(" ");
            // The utilisation-pattern header names 19 columns, and the loop writes the index plus
            // 18 fields in header order. The header's "ID" column is filled from ID_RoomCategory.
            tw.WriteLine("Nr\t ID\t BeginUtilization\t EndUtilization\t AnnualUtilizationDays\t IlluminationLevel\t HeightOfUtilizationLevel\t RelativeAbseneeism\t PartUse\t AverageOccupancy\t RoomSetpointTemperature\t HeatingTemperatureReduction\t DailyUtilisationHours\t AnnualUtilizationHours\t AnnualUtilizationHoursDayTime\t AnnualUtilizationHoursNighttime\t DailyHeatingOperationHours\t DailyVentilationOperatingHours\t NumberOfMaxTabsPerDay\t");
            
            for (int i = 0; i < utilisationPattern.Count; i++) {
                String txt = i + "\t";
                txt = txt + utilisationPattern[i].ID_RoomCategory + "\t";
                txt = txt + utilisationPattern[i].BeginUtilization_h + "\t";
                txt = txt + utilisationPattern[i].EndUtilization_h + "\t";
                txt = txt + utilisationPattern[i].AnnualUtilizationDays_day_a + "\t";
                txt = txt + utilisationPattern[i].IlluminationLevel_lux + "\t";
                txt = txt + utilisationPattern[i].HeightOfUtilizationLevel_1_m + "\t";
                txt = txt + utilisationPattern[i].RelativeAbsenteeism + "\t";
                txt = txt + utilisationPattern[i].PartUseFactorOfBuildingOperatingPeriodForLighting + "\t";
                txt = txt + utilisationPattern[i].AverageOccupancy_m2_Pers + "\t";
                txt = txt + utilisationPattern[i].RoomSetpointTemperature_degreeC + "\t";
                txt = txt + utilisationPattern[i].HeatingTemperatureReduction_K + "\t";
                txt = txt + utilisationPattern[i].DailyUtilizationHours_h_day + "\t";
                txt = txt + utilisationPattern[i].AnnualUtilizationHours_h_a + "\t";
                txt = txt + utilisationPattern[i].AnnualUtilizationHoursDaytime_h_a + "\t";
                txt = txt + utilisationPattern[i].AnnualUtilizationHoursNighttime_h_a + "\t";
                txt = txt + utilisationPattern[i].DailyHeatingOperationHours_h_day + "\t";
                txt = txt + utilisationPattern[i].DailyVentilationOperatingHours_h_day + "\t";
                txt = txt + utilisationPattern[i].NumberOfMaxTabsPerDay + "\t";
                tw.WriteLine(txt);
            }
            tw.WriteLine("---------------------------------------------------------------------------------------------------------");
            tw.WriteLine(ov("officeEquipment.Count ",officeEquipment.Count));
            tw.WriteLine(" ");
            // The office-equipment header names 13 columns. Each row writes the index,
            // ApplicationType as "Type", and eleven more fields, each energy value followed by its
            // energy-saving-mode counterpart.
            tw.WriteLine("Nr\t Type\t RoomCategory\t Check_Used\t Check_InThermalEnvelope\t PowerRating_W\t PowerRating_EnergySavingMode_W\t UtilizationHoursPerYear_h_a\t UtilizationHoursPerYear_EnergySavingMode_h_a\t UsefulEnergy_kWh_a\t UsefulEnergy_EnergySavingMode_kWh_a\t PrimaryEnergyDemand_kWh_a\t PrimaryEnergyDemand_EnergySavingMode_kWh_a\t");
            
            for (int i = 0; i < officeEquipment.Count; i++) {
                String txt = i + "\t";
                txt = txt + officeEquipment[i].ApplicationType + "\t";
                txt = txt + officeEquipment[i].RoomCategory + "\t";
                txt = txt + officeEquipment[i].Check_Used + "\t";
                txt = txt + officeEquipment[i].Check_InThermalEnvelope + "\t";
                txt = txt + officeEquipment[i].PowerRating_W + "\t";
                txt = txt + officeEquipment[i].PowerRating_EnergySavingMode_W + "\t";
                txt = txt + officeEquipment[i].UtilizationHoursPerYear_h_a + "\t";
                txt = txt + officeEquipment[i].UtilizationHoursPerYear_EnergySavingMode_h_a + "\t";
                txt = txt + officeEquipment[i].UsefulEnergy_kWh_a + "\t";
                txt = txt + officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a + "\t";
                txt = txt + officeEquipment[i].PrimaryEnergyDemand_kWh_a + "\t";
                txt = txt + officeEquipment[i].PrimaryEnergyDemand_EnergySavingMode_kWh_a + "\t";
                tw.WriteLine(txt);
            }
            // The office-equipment useful-energy total is a class-level field written after the
            // rows.
            tw.WriteLine(ov("OfficeEquipment_Total_UsefullEnergy_kWh_a",OfficeEquipment_Total_UsefullEnergy_kWh_a));
            tw.WriteLine("---------------------------------------------------------------------------------------------------------");
            tw.WriteLine(ov("nonDomAuxElectricity.Count ",nonDomAuxElectricity.Count));
            tw.WriteLine(ov("EstimatedDHWProductionPEFactor",EstimatedDHWProductionPEFactor));
            tw.WriteLine(" ");
            // The non-domestic table names 16 columns. Unlike the residential table,
            // Choice_CookingWith and Choice_Connection are both written for every row, with no
            // placeholder.
            tw.WriteLine("Nr\t Type\t RoomCategory\t Check_Used\t Check_InThermalEnvelope\t Choice_CookingWith\t Choice_Connection\t NumberOfMealsPerUtilisationDay\t NormDemand\t UtilizationDaysPerYear_d_a\t ElectricFraction\t NonElectricFraction\t ElectricityDemand_kWh_a\t NonElectricDemand_kWh_a\t PrimaryEnergyDemand1_kWh_a\t PrimaryEnergyDemand2_kWh_a\t");
            
            for (int i = 0; i < nonDomAuxElectricity.Count; i++) {
                string txt = i + "\t";
                txt = txt + nonDomAuxElectricity[i].ApplicationType + "\t";
                txt = txt + nonDomAuxElectricity[i].RoomCategory + "\t";
                txt = txt + nonDomAuxElectricity[i].Check_Used + "\t";
                txt = txt + nonDomAuxElectricity[i].Check_InThermalEnvelope + "\t";
                txt = txt + nonDomAuxElectricity[i].Choice_CookingWith + "\t";
                txt = txt + nonDomAuxElectricity[i].Choice_Connection + "\t";
                txt = txt + nonDomAuxElectricity[i].NumberOfMealsPerUtilisationDay + "\t";
                txt = txt + nonDomAuxElectricity[i].NormDemand + "\t";
                txt = txt + nonDomAuxElectricity[i].UtilizationDaysPerYear_d_a + "\t";
                txt = txt + nonDomAuxElectricity[i].ElectricFraction + "\t";
                txt = txt + nonDomAuxElectricity[i].NonElectricFraction + "\t";
                txt = txt + nonDomAuxElectricity[i].ElectricityDemand_kWh_a + "\t";
                txt = txt + nonDomAuxElectricity[i].NonElectricDemand_kWh_a + "\t";
                txt = txt + nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a + "\t";
                txt = txt + nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a + "\t";
                tw.WriteLine(txt);
            }
            tw.WriteLine("---------------------------------------------------------------------------------------------------------");      
            tw.WriteLine(ov("lightingZone.Count ",lightingZone.Count));
            tw.WriteLine(" ");
            // The lighting header names 36 columns, with a "--" column separating the inputs and
            // main results from the intermediate daylight factors. The row loop writes a literal
            // "-- " cell at the same position, so adding a field on either side must keep that
            // separator in place.
            tw.WriteLine("Nr\t RoomCategoryID\t NominalIlluminanceLevel_Lux\t FractionOfTreatedFloorArea\t DeviationFromNorth_degree\t LightTransmissionGlazing\t Windows_Used\t RoomDepth_m\t RoomWidth_m\t RoomHeight_m\t LintelHeight_m\t ParapetHeight_m\t WindowWidth_m\t LightingControl_Choice\t MonitorDetector_With_Without_Check\t InstalledLightningPower_W_m2\t LightingFullLoadHours_UserInput_h_a\t FullLoadHoursOfLighting_h_a\t DaylightUtilisation\t ElectricityDemand_kWh_a\t Specific_ElectricityDemand_kWh_m2a\t PrimaryEnergyDemand_kWh_a\t-- \t LightingGlazingFraction\t EffectiveLightTransmissionLevel \t TransparenceIndex \t RoomDepthIndexDaylightScope \t RoomDepthIndexWholeRoom\t LightingReductionFactorShading\t TQ_Scope\t TQ_Star_Scope\t DaylightSupplyFactor_CTL\t LightingFactor_CTL\t PartOperatingFactor_CTL\t FullLoadHours_DaylightRange \t FullLoadHours_Not_DaylightRange \t ");
            
            for (int i = 0; i < lightingZone.Count; i++) {
                string txt = i + "\t";
                txt = txt + lightingZone[i].RoomCategory + "\t";
                txt = txt + lightingZone[i].NominalIlluminanceLevel_Lux + "\t";
                txt = txt + lightingZone[i].FractionOfTreatedFloorArea + "\t";
                txt = txt + lightingZone[i].DeviationFromNorth_degree + "\t";
                txt = txt + lightingZone[i].LightTransmissionGlazing + "\t";
                txt = txt + lightingZone[i].Windows_Used + "\t";
                txt = txt + lightingZone[i].RoomDepth_m + "\t";
                txt = txt + lightingZone[i].RoomWidth_m + "\t";
                txt = txt + lightingZone[i].RoomHeight_m + "\t";
                txt = txt + lightingZone[i].LintelHeight_m + "\t";
                txt = txt + lightingZone[i].ParapetHeight_m + "\t";
                txt = txt + lightingZone[i].WindowWidth_m + "\t";
                txt = txt + lightingZone[i].LightingControl_Choice + "\t";
                txt = txt + lightingZone[i].MonitorDetector_With_Without_Check + "\t";
                txt = txt + lightingZone[i].InstalledLightningPower_W_m2 + "\t";
                txt = txt + lightingZone[i].LightingFullLoadHours_UserInput_h_a + "\t";
                txt = txt + lightingZone[i].FullLoadHoursOfLighting_h_a + "\t";
                // The "DaylightUtilisation" column reads DaylightUtilisation_DIN_V_18599. The
                // header name is shorter than the field name.
                txt = txt + lightingZone[i].DaylightUtilisation_DIN_V_18599 + "\t";
                txt = txt + lightingZone[i].ElectricityDemand_kWh_a + "\t";
                txt = txt + lightingZone[i].Specific_ElectricityDemand_kWh_m2a + "\t";
                txt = txt + lightingZone[i].PrimaryEnergyDemand_kWh_a + "\t";
                // This literal cell fills the "--" header column. It carries no data but keeps the
                // intermediate-factor columns aligned.
                txt = txt + "-- " + "\t";
                txt = txt + lightingZone[i].LightingGlazingFraction + "\t";
                txt = txt + lightingZone[i].EffectiveLightTransmissionLevel + "\t";
                txt = txt + lightingZone[i].TransparenceIndex + "\t";
                txt = txt + lightingZone[i].RoomDepthIndexDaylightScope + "\t";
                txt = txt + lightingZone[i].RoomDepthIndexWholeRoom + "\t";
                txt = txt + lightingZone[i].LightingReductionFactorShading + "\t";
                txt = txt + lightingZone[i].TQ_Scope + "\t";
                txt = txt + lightingZone[i].TQ_Star_Scope + "\t";
                txt = txt + lightingZone[i].DaylightSupplyFactor_CTL + "\t";
                txt = txt + lightingZone[i].LightingFactor_CTL + "\t";
                txt = txt + lightingZone[i].PartOperatingFactor_CTL + "\t";
                txt = txt + lightingZone[i].FullLoadHours_DaylightRange + "\t";
                txt = txt + lightingZone[i].FullLoadHours_Not_DaylightRange + "\t";
                tw.WriteLine(txt);
            }
            tw.WriteLine("---------------------------------------------------------------------------------------------------------");          
            tw.WriteLine(ov("persons.Count ",persons.Count));
            tw.WriteLine(" ");
            // The persons header names nine columns. Each row writes the index, ID_RoomCategory as
            // "RoomCategoryID", and seven more fields in order.
            tw.WriteLine("Nr\t RoomCategoryID\t Choice_ActivityOfPersons\t NumberOfOccupants\t FloorAreaOfUtilisationZone\t HeatEmittedPerPerson_W\t UtilisationHoursPerYear_h_a\t RelativePresence\t AverageHeatEmittedByPersons_W\t");
            
            for (int i = 0; i < persons.Count; i++) {
                string txt = i + "\t";
                txt = txt + persons[i].ID_RoomCategory + "\t";
                txt = txt + persons[i].Choice_ActivityOfPersons + "\t";
                txt = txt + persons[i].NumberOfOccupants + "\t";
                txt = txt + persons[i].FloorAreaOfUtilisationZone + "\t";
                txt = txt + persons[i].HeatEmittedPerPerson_W + "\t";
                txt = txt + persons[i].UtilisationHoursPerYear_h_a + "\t";
                txt = txt + persons[i].RelativePresence + "\t";
                txt = txt + persons[i].AverageHeatEmittedByPersons_W + "\t";
                tw.WriteLine(txt);
            }
            tw.WriteLine(" ");
            // The evaporation and cold-water values after the persons table are class-level and
            // are written only in the non-residential branch.
            tw.WriteLine(ov("Evaporation_HeatEmittedByPersons_W ",Evaporation_HeatEmittedByPersons_W));
            tw.WriteLine(ov("ColdWater_Check_Used ",ColdWater_Check_Used));
            tw.WriteLine(ov("ColdWater_NumberOfWCs ",ColdWater_NumberOfWCs));
            tw.WriteLine(ov("ColdWater_RoomCategory ",ColdWater_RoomCategory));
            tw.WriteLine(ov("Coldwater_Check_DefaultSchool ",Coldwater_Check_DefaultSchool));
            tw.WriteLine(ov("OccupiedDaysPerYear_Coldwater_d_a ",OccupiedDaysPerYear_Coldwater_d_a));
            tw.WriteLine(ov("Diff_ColdWaterTemp_RoomTemp_K ",Diff_ColdWaterTemp_RoomTemp_K));
            tw.WriteLine(ov("HeatLossToiletTank_W_Kcount ",HeatLossToiletTank_W_Kcount));
            tw.WriteLine(ov("Count_Toilet_SchoolUtilization ",Count_Toilet_SchoolUtilization));
            tw.WriteLine(ov("LengthToiletColdwaterPipe_m ",LengthToiletColdwaterPipe_m));
            tw.WriteLine(ov("WaterVolumeColdwater_Pipe_ToiletTank_m3 ",WaterVolumeColdwater_Pipe_ToiletTank_m3));
            // The label reads "UtilizationHours_UtilizationDay_Coldwater", while the field is
            // UtilizationHours_Per_UtilizationDay_Coldwater.
            tw.WriteLine(ov("UtilizationHours_UtilizationDay_Coldwater ",UtilizationHours_Per_UtilizationDay_Coldwater));
            tw.WriteLine(ov("Count_ToiletTanks ",Count_ToiletTanks));
            tw.WriteLine(ov("HeatLossColdWaterNight_W ",HeatLossColdWaterNight_W));
            tw.WriteLine(ov("HeatLossColdWaterDay_W ",HeatLossColdWaterDay_W));
            tw.WriteLine(ov("Availability_ColdWater ",Availability_ColdWater));
            tw.WriteLine(ov("UsedInPeriod_coldwater ",UsedInPeriod_coldwater));
        }
        tw.WriteLine(" ");
        tw.WriteLine(" ");
        
        tw.WriteLine("--- E L E C T R I C I T Y   D E M A N D    R E S U L T S ------------------------------------------------");
        tw.WriteLine(" ");
        // The electricity results section is written for every building type, after whichever of
        // the two branches ran.
        tw.WriteLine(ov("MarginalPerformanceRatio_DHW",MarginalPerformanceRatio_DHW));
        tw.WriteLine(ov("MarginalPerformanceRatio_Heating",MarginalPerformanceRatio_Heating));
        tw.WriteLine(ov("BoundarySolarContribution_WithoutLaundryDish_kWh_a",BoundarySolarContribution_WithoutLaundryDish_kWh_a));
        tw.WriteLine(ov("Additional_Reduced_Demand_Humidification",Additional_Reduced_Demand_Humidification));
        tw.WriteLine(ov("SolarFraction_Humidification",SolarFraction_Humidification));
        tw.WriteLine(" ");
        
        tw.WriteLine(ov("NumberOfOccupants", NumberOfOccupants));
        tw.WriteLine(ov("ElectricityDemand_Total_kWh", ElectricityDemand_Total_kWh_a));
        tw.WriteLine(ov("NonElectricDemand_Total_kWh", NonElectricDemand_Total_kWh_a));
        tw.WriteLine(ov("PrimaryEnergyDemand_Electricity_Total_kWh_a", PrimaryEnergyDemand_Electricity_Total_kWh_a));
        tw.WriteLine(ov("Specific_ElectricityDemand_Total_kWh_m2a", Specific_ElectricityDemand_Total_kWh_m2a));
        tw.WriteLine(ov("Specific_NonElectricityDemand_Total_kWh_m2a", Specific_NonElectricityDemand_Total_kWh_m2a));
        tw.WriteLine(ov("Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a", Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a));
        tw.WriteLine(" ");
        // The internal heat gain values come in two groups. IHG_ColdWater_W and
        // IHG_AuxElectricity_Total_W appear in both, so each group reads complete; the repeats
        // read the same fields.
        tw.WriteLine(ov("IHG_Electricity_Total_W", IHG_Electricity_Total_W));
        tw.WriteLine(ov("IHG_AuxElectricity_Total_W", IHG_AuxElectricity_Total_W));
        tw.WriteLine(ov("IHG_Persons_W", IHG_Persons_W));
        tw.WriteLine(ov("IHG_ColdWater_W", IHG_ColdWater_W));
        tw.WriteLine(ov("IHG_EvaporationPersons_W", IHG_EvaporationPersons_W));
        tw.WriteLine(" ");
        tw.WriteLine(ov("IHG_Persons_Total_W", IHG_Persons_Total_W));
        tw.WriteLine(ov("IHG_OfficeEquipment_Total_W", IHG_OfficeEquipment_Total_W));
        tw.WriteLine(ov("IHG_Lighting_Total_W", IHG_Lighting_Total_W));
        tw.WriteLine(ov("IHG_NonDomCooking_Total_W", IHG_NonDomCooking_Total_W));
        tw.WriteLine(ov("IHG_NonDomCooling_Total_W", IHG_NonDomCooling_Total_W));
        tw.WriteLine(ov("IHG_NonDomDishwashing_Total_W", IHG_NonDomDishwashing_Total_W));
        tw.WriteLine(ov("IHG_NonDomOther_Total_W", IHG_NonDomOther_Total_W));
        tw.WriteLine(ov("IHG_ColdWater_W", IHG_ColdWater_W));
        tw.WriteLine(ov("IHG_AuxElectricity_Total_W", IHG_AuxElectricity_Total_W));
        tw.WriteLine(" ");
        // IHG_Total_W is printed from its field and is not summed here from the lines above.
        tw.WriteLine(ov("IHG_Total_W",IHG_Total_W));
        tw.WriteLine(" ");
        tw.WriteLine(ov("SpecificPowerInternal_W_m2",SpecificPowerInternal_W_m2));
        tw.WriteLine(" ");
        tw.WriteLine(" ");
        
        // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");       
       // The PE section writes the heating demand with and without distribution, then the
       // electricity primary energy. After that come the final-energy parts between dashed rule
       // lines and the per-system PE values.
       tw.WriteLine("P E   V A L U E S");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       tw.WriteLine(ov("SpaceHeatingDemandInclusiveDistribution_kWh_m2a",SpaceHeatingDemandInclusiveDistribution_kWh_m2a));
       tw.WriteLine(ov("SpecificHeatingDemand_kWh_m2a",SpecificHeatingDemand_kWh_m2a));
       tw.WriteLine(" ");
       tw.WriteLine(ov("PrimaryEnergyDemand_Electricity_Total_kWh_a",PrimaryEnergyDemand_Electricity_Total_kWh_a));
       tw.WriteLine(" ");
       tw.WriteLine(ov("FinalEnergy_Cooling_kWh_m2a",FinalEnergy_Cooling_kWh_m2a));
       tw.WriteLine(ov("DHWnonelectricLaundryAndDishwashing_kWh_a",DHWnonelectricLaundryAndDishwashing_kWh_a));
       tw.WriteLine("--------------------------------------------------------------------");
       tw.WriteLine(ov("DirectElectricHeating_kWh_m2a",DirectElectricHeating_kWh_m2a));
       tw.WriteLine(ov("ElectricPostheatingDHWLaundryandDish_kWh_m2a",ElectricPostheatingDHWLaundryandDish_kWh_m2a));
       tw.WriteLine(ov("DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a",DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a));
       tw.WriteLine(ov("ElectricityDemand_HouseholdAppliances_kWh_m2a",ElectricityDemand_HouseholdAppliances_kWh_m2a));
       tw.WriteLine(ov("ElectricityDemand_AuxiliaryElectricity_kWh_m2a",ElectricityDemand_AuxiliaryElectricity_kWh_m2a));
       tw.WriteLine("--------------------------------------------------------------------");
       tw.WriteLine(" ");
       // This line is a free-text heading for the four PE_*_Other values that follow. It is not
       // passed through ov and holds no value.
       tw.WriteLine("--PE_Other = ");
       tw.WriteLine(ov("PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a",PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a));
       tw.WriteLine(ov("PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a",PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a));
       tw.WriteLine(ov("PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a",PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a));
       tw.WriteLine(ov("PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a",PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a));
       tw.WriteLine(" ");
       // The per-system PE values are listed in the same system order as the coverage-fraction
       // pairs of the HVAC section, with cooling added at the end.
       tw.WriteLine(ov("PE_Electricity_kWh_m2a",PE_Electricity_kWh_m2a));
       tw.WriteLine(ov("PE_HeatPump_kWh_m2a",PE_HeatPump_kWh_m2a));
       tw.WriteLine(ov("PE_CompactUnit_kWh_m2a",PE_CompactUnit_kWh_m2a));
       tw.WriteLine(ov("PE_Combination_kWh_m2a",PE_Combination_kWh_m2a));
       tw.WriteLine(ov("PE_Boiler_kWh_m2a",PE_Boiler_kWh_m2a));
       tw.WriteLine(ov("PE_DistrictHeat_kWh_m2a",PE_DistrictHeat_kWh_m2a));
       tw.WriteLine(ov("PE_Other_kWh_m2a",PE_Other_kWh_m2a));
       tw.WriteLine(ov("PE_Cooling_kWh_m2a",PE_Cooling_kWh_m2a));
       tw.WriteLine(" ");
       tw.WriteLine(ov("FinalEnergy_WithoutAuxElectricity_kWh_m2a",FinalEnergy_WithoutAuxElectricity_kWh_m2a));
       tw.WriteLine(ov("PE_Value_WithoutAuxElectricity_kWh_kWh",PE_Value_WithoutAuxElectricity_kWh_kWh));
       tw.WriteLine(ov("CO2_Equivalent_WithoutAuxElectricity_g_kWh",CO2_Equivalent_WithoutAuxElectricity_g_kWh));
       tw.WriteLine(ov("PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh",PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh));
       // PE_Value_Total_kWh_m2a is the same field the verification block uses as its achieved
       // primary-energy value.
       tw.WriteLine(ov("PE_Value_Total_kWh_m2a",PE_Value_Total_kWh_m2a));
       tw.WriteLine(ov("CO2_Equivalent_Total_kg_m2a",CO2_Equivalent_Total_kg_m2a));
       tw.WriteLine(" ");
       tw.WriteLine(" ");
       
      // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("H E A T I N G   D E M A N D  -  M O N T H L Y  M E T H O D");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       // The monthly-method section starts with the five monthly radiation series, then the
       // monthly loss amounts and degree-hour series. Sum_AmoundOfMaximalLosses is written twice
       // in this section.
       tw.WriteLine(ovarr("RadiationNorthMonthly",RadiationNorthMonthly));
       tw.WriteLine(ovarr("RadiationEastMonthly",RadiationEastMonthly));
       tw.WriteLine(ovarr("RadiationSouthMonthly",RadiationSouthMonthly));
       tw.WriteLine(ovarr("RadiationWestMonthly",RadiationWestMonthly));
       tw.WriteLine(ovarr("RadiationHorizontalMonthly",RadiationHorizontalMonthly));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("AmoundOfMaximalLosses",AmoundOfMaximalLosses));
       tw.WriteLine(ov("Sum_AmoundOfMaximalLosses",Sum_AmoundOfMaximalLosses));
       tw.WriteLine(ovarr("HeatingDegreeHoursExterior_kKh",HeatingDegreeHoursExterior_kKh));
       tw.WriteLine(ovarr("HeatingDegreeHoursSky_kKh",HeatingDegreeHoursSky_kKh));
       tw.WriteLine(ovarr("HeatingDegreeHoursGround_kKh",HeatingDegreeHoursGround_kKh));
       tw.WriteLine(ovarr("HeatingDegreeHoursSHX_kKh",HeatingDegreeHoursSHX_kKh));
       tw.WriteLine(ov("LenghtHeatPeriod_Monatsv_d_a",LenghtHeatPeriod_Monatsv_d_a));
       tw.WriteLine("----------------------------------------------------------------------");
       // The label "ConductanceAmbient" prints ConductanceAmbient_monthly, and "Conductance_SHX"
       // prints Conductance_SHX_monthly. The lines between them repeat the correction conductances
       // and ground conductance from the summer section.
       tw.WriteLine(ov("ConductanceAmbient",ConductanceAmbient_monthly));
       tw.WriteLine(ov("CorrectionConductanceAir",CorrectionConductanceAir));
       tw.WriteLine(ov("CorrectionConductanceSky",CorrectionConductanceSky));
       tw.WriteLine(ov("Conductance_Ground_W_K",Conductance_Ground_W_K));
       tw.WriteLine(ov("Conductance_SHX",Conductance_SHX_monthly));
       tw.WriteLine(ov("Sum_AmoundOfMaximalLosses",Sum_AmoundOfMaximalLosses));
       tw.WriteLine("----------------------------------------------------------------------");
       // The monthly balance series are written in order: loss sum, gain sum, their ratio,
       // utilisation ratio, monthly demand, and the heating-month series.
       tw.WriteLine(ovarr("Intern_Sum_Losses",Intern_Sum_Losses));
       tw.WriteLine(ovarr("Intern_Sum_Gains",Intern_Sum_Gains));
       tw.WriteLine(ovarr("Intern_Ration_Losse_Gain",Intern_Ration_Losse_Gain));
       tw.WriteLine(ovarr("UtilisationRatio_Monthly",UtilisationRatio_Monthly));
       tw.WriteLine(ovarr("ThermalHeatDemand_Monthly_kWh",ThermalHeatDemand_Monthly_kWh));
       tw.WriteLine(ovarr("HeatingMonth",HeatingMonth));
       tw.WriteLine("----------------------------------------------------------------------");
       // The two "Monatsv" degree-hour values repeat lines from the mechanical-ventilation
       // section. The SHX value appears only here.
       tw.WriteLine(ov("HeatingDegreeHoursExterior_Monatsv_kKh",HeatingDegreeHoursExterior_Monatsv_kKh));
       tw.WriteLine(ov("HeatingDegreeHoursGround_Monatsv_kKh",HeatingDegreeHoursGround_Monatsv_kKh));
       tw.WriteLine(ov("HeatingDegreeHoursSHX_Monatsv_kKh",HeatingDegreeHoursSHX_Monatsv_kKh));
       tw.WriteLine("----------------------------------------------------------------------");
       // The monthly losses and the solar gains per orientation, opaque areas and interior gains
       // are all series written with ovarr.
       tw.WriteLine(ovarr("LossesGround_kWh",LossesGround_kWh));   
       tw.WriteLine(ovarr("LossesExterior_kWh",LossesExterior_kWh));
       tw.WriteLine(ovarr("SolarHeatGain_North_Monthly_kWh",SolarHeatGain_North_Monthly_kWh));
       tw.WriteLine(ovarr("SolarHeatGain_East_Monthly_kWh",SolarHeatGain_East_Monthly_kWh));
       tw.WriteLine(ovarr("SolarHeatGain_South_Monthly_kWh",SolarHeatGain_South_Monthly_kWh));
       tw.WriteLine(ovarr("SolarHeatGain_West_Monthly_kWh",SolarHeatGain_West_Monthly_kWh));
       tw.WriteLine(ovarr("SolarHeatGain_Horizontal_Monthly_kWh",SolarHeatGain_Horizontal_Monthly_kWh));
       tw.WriteLine(ovarr("SolarHeatGain_OpaqueArea_Monthly_kWh",SolarHeatGain_OpaqueArea_Monthly_kWh));
       tw.WriteLine(ovarr("InteriorHeatGains_Monthly_kWh",InteriorHeatGains_Monthly_kWh));
       tw.WriteLine("----------------------------------------------------------------------");
       // These areas, thermal-bridge lengths and average U-values are written again in the
       // heating-load section, which adds the extension groups and the wall to the neighbour.
       tw.WriteLine(ov("AreaExteriorWallAmbient_m2",AreaExteriorWallAmbient_m2));
       tw.WriteLine(ov("AreaExteriorWallGround_m2",AreaExteriorWallGround_m2));
       tw.WriteLine(ov("AreaRoofCeilingAmbient_m2",AreaRoofCeilingAmbient_m2));
       tw.WriteLine(ov("AreaFloorSlabBasementCeiling_m2",AreaFloorSlabBasementCeiling_m2));
       tw.WriteLine(ov("WindowAreaTotal_m2",WindowAreaTotal_m2));
       tw.WriteLine(ov("AreaExteriorDoor_m2",AreaExteriorDoor_m2));
       tw.WriteLine(ov("LengthThermalBridgeAmbient_m",LengthThermalBridgeAmbient_m));
       tw.WriteLine(ov("LengthThermalBridgePerimeter_m",LengthThermalBridgePerimeter_m));
       tw.WriteLine(ov("LengthThermalBridgeFloorSlap_m",LengthThermalBridgeFloorSlap_m));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("AverageU_Value_ExteriorWallAmbient_W_m2K",AverageU_Value_ExteriorWallAmbient_W_m2K));
       tw.WriteLine(ov("AverageU_Value_ExteriorWallGround_W_m2K",AverageU_Value_ExteriorWallGround_W_m2K));
       tw.WriteLine(ov("AverageU_Value_RoofCeilingAmbient_W_m2K",AverageU_Value_RoofCeilingAmbient_W_m2K));
       tw.WriteLine(ov("AverageU_Value_FloorSlapBasementCeiling_W_m2K",AverageU_Value_FloorSlapBasementCeiling_W_m2K));
       tw.WriteLine(ov("AverageU_Value_WindowTotal_W_m2K",AverageU_Value_WindowTotal_W_m2K));
       tw.WriteLine(ov("AverageU_Value_ExteriorDoor_W_m2_K",AverageU_Value_ExteriorDoor_W_m2_K));
       tw.WriteLine("----------------------------------------------------------------------");
       // The "Monatsv" transmission lines, like the rest of this section's scalar labels, end with
       // a trailing space. Extension 3 and the total are set apart by rule lines.
       tw.WriteLine(ov("TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a ",TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a ",TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a ",TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a ",TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_Windows_Monatsv_kWh_a ",TransmissionLosses_Windows_Monatsv_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_ExteriorDoor_Monatsv_kWh_a ",TransmissionLosses_ExteriorDoor_Monatsv_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Exterior_Monatsv_kWh_a ",TransmissionLosses_TB_Exterior_Monatsv_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Perimeter_Monatsv_kWh_a ",TransmissionLosses_TB_Perimeter_Monatsv_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Ground_Monatsv_kWh_a ",TransmissionLosses_TB_Ground_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionLosses_Extention3_Monatsv_kWh_a ",TransmissionLosses_Extention3_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionLosses_Total_Monatsv_kWh_a ",TransmissionLosses_Total_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("VentilationLossesAmbient_Monatsv_kWh_a ",VentilationLossesAmbient_Monatsv_kWh_a));
       tw.WriteLine(ov("VentilationLossesGround_Monatsv_kWh_a ",VentilationLossesGround_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("VentilationLosses_Monatsv_kWh_a ",VentilationLosses_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TotalHeatLosses_Monatsv_kWh_a ",TotalHeatLosses_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("SolarHeatGains_North_Monatsv_kWh_a ",SolarHeatGains_North_Monatsv_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_East_Monatsv_kWh_a ",SolarHeatGains_East_Monatsv_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_South_Monatsv_kWh_a ",SolarHeatGains_South_Monatsv_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_West_Monatsv_kWh_a ",SolarHeatGains_West_Monatsv_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_Horizontal_Monatsv_kWh_a ",SolarHeatGains_Horizontal_Monatsv_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_OpaqueAreas_Monatsv_kWh_a ",SolarHeatGains_OpaqueAreas_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("SolarHeatGains_Total_Monatsv_kWh_a ",SolarHeatGains_Total_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("InternalHeatGains_Monatsv_kWh_a ",InternalHeatGains_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       // The utilisation factor and the free heat are written just before the total gains. Annual
       // and specific heat demand close the section.
       tw.WriteLine(ov("UtilisationFactorHeatGains_Monatsv ",UtilisationFactorHeatGains_Monatsv));
       tw.WriteLine(ov("FreeHeat_Monatsv_kWh_a ",FreeHeat_Monatsv_kWh_a));
       tw.WriteLine(" ");
       tw.WriteLine(ov("HeatGains_Total_Monatsv_kWh_a ",HeatGains_Total_Monatsv_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("AnnualHeatDemand_Monatsv_kWh_a ",AnnualHeatDemand_Monatsv_kWh_a));
       tw.WriteLine(ov("SpecificAnnualHeatDemand_Monatsv_kWh_m2a ",SpecificAnnualHeatDemand_Monatsv_kWh_m2a));
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       tw.WriteLine(" ");
       
      // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("H E A T I N G   D E M A N D  -  A N N U A L  M E T H O D E");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       // The annual-method section has the same layout as the monthly one. It opens with the
       // ambient reduction factor and the degree hours, which are written here a third time.
       tw.WriteLine(ov("TemperatureUserDefinedReductionFactor_Ambient ",TemperatureUserDefinedReductionFactor_Ambient));
       tw.WriteLine(ov("HeatingDegreeHours ",HeatingDegreeHours));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionLosses_ExteriorWall_AmbientAir_kWh_a ",TransmissionLosses_ExteriorWall_AmbientAir_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_ExteriorWall_Ground_kWh_a ",TransmissionLosses_ExteriorWall_Ground_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_RoofCeiling_AmbientAir_kWh_a ",TransmissionLosses_RoofCeiling_AmbientAir_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_FloorSlab_BasementCeiling_kWh_a ",TransmissionLosses_FloorSlab_BasementCeiling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_Windows_kWh_a ",TransmissionLosses_Windows_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_ExteriorDoor_kWh_a ",TransmissionLosses_ExteriorDoor_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Exterior_kWh_a ",TransmissionLosses_TB_Exterior_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Perimeter_kWh_a ",TransmissionLosses_TB_Perimeter_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Ground_kWh_a ",TransmissionLosses_TB_Ground_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionLosses_Extention3_kWh_a ",TransmissionLosses_Extention3_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionLosses_Total_kWh_a ",TransmissionLosses_Total_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       // VentilationHeatLosses_kWh_a is the same field already written in the
       // mechanical-ventilation section.
       tw.WriteLine(ov("VentilationHeatLosses_kWh_a ",VentilationHeatLosses_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TotalHeatLosses_kWh_a ",TotalHeatLosses_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       // The per-orientation solar gains and window transmission losses are written in the same
       // north, east, south, west, horizontal order as the window aggregates earlier in the
       // report.
       tw.WriteLine(ov("HeatGainsSolarRadiationWindowsNorth_kWh_a ",HeatGainsSolarRadiationWindowsNorth_kWh_a));
       tw.WriteLine(ov("HeatGainsSolarRadiationWindowsEast_kWh_a ",HeatGainsSolarRadiationWindowsEast_kWh_a));
       tw.WriteLine(ov("HeatGainsSolarRadiationWindowsSouth_kWh_a ",HeatGainsSolarRadiationWindowsSouth_kWh_a));
       tw.WriteLine(ov("HeatGainsSolarRadiationWindowsWest_kWh_a ",HeatGainsSolarRadiationWindowsWest_kWh_a));
       tw.WriteLine(ov("HeatGainsSolarRadiationWindowsHorizontal_kWh_a ",HeatGainsSolarRadiationWindowsHorizontal_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionLossesWindowsNorth_kWh_a ",TransmissionLossesWindowsNorth_kWh_a));
       tw.WriteLine(ov("TransmissionLossesWindowsEast_kWh_a ",TransmissionLossesWindowsEast_kWh_a));
       tw.WriteLine(ov("TransmissionLossesWindowsSouth_kWh_a ",TransmissionLossesWindowsSouth_kWh_a));
       tw.WriteLine(ov("TransmissionLossesWindowsWest_kWh_a ",TransmissionLossesWindowsWest_kWh_a));
       tw.WriteLine(ov("TransmissionLossesWindowsHorizontal_kWh_a ",TransmissionLossesWindowsHorizontal_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("AvailableSolarHeatGains_Total_kWh_a ",AvailableSolarHeatGains_Total_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("InternalHeatGains_kWh_a ",InternalHeatGains_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("FreeHeat_kWh_a ",FreeHeat_kWh_a));
       tw.WriteLine(ov("HeatGains_Total_kWh_a ",HeatGains_Total_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       // The annual-method heating demand and its specific form close the section. The monthly
       // method's equivalents are the SpecificAnnualHeatDemand_Monatsv lines above.
       tw.WriteLine(ov("AnnualHeatingDemand_HD_kWh_a ",AnnualHeatingDemand_HD_kWh_a));
       tw.WriteLine(ov("SpecificAnnualHeatingDemand_HD_kWh_m2a ",SpecificAnnualHeatingDemand_HD_kWh_m2a));
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       tw.WriteLine(" ");
       
      // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("C O O L I N G   D E M A N D  -  M O N T H L Y   M E T H O D");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       // The cooling monthly section writes degree-hour series, then internal and additional loss
       // series. After the Net_WindowVentilation series come the final exterior, ground and
       // summer-ventilation loss series.
       tw.WriteLine(ovarr("HeatingDegreeHoursExterior_Cooling_kKh",HeatingDegreeHoursExterior_Cooling_kKh));
       tw.WriteLine(ovarr("HeatingDegreeHoursSky_Cooling_kKh",HeatingDegreeHoursSky_Cooling_kKh));
       tw.WriteLine(ovarr("HeatingDegreeHoursGround_Cooling_kKh",HeatingDegreeHoursGround_Cooling_kKh));
       tw.WriteLine(ovarr("HeatingDegreeHoursSHX_Cooling_kKh",HeatingDegreeHoursSHX_Cooling_kKh));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("LossesExterior_Intern_Cooling_kWh",LossesExterior_Intern_Cooling_kWh));
       tw.WriteLine(ovarr("LossesGround_Intern_Cooling_kWh",LossesGround_Intern_Cooling_kWh));   
       tw.WriteLine(ovarr("LossesSHX_Cooling_kWh",LossesSHX_Cooling_kWh));       
       tw.WriteLine(ovarr("LossesAdditionalAmbientConvective_Cooling_kWh",LossesAdditionalAmbientConvective_Cooling_kWh));
       tw.WriteLine(ovarr("LossesAdditionalAmbientRadiative_Cooling_kWh",LossesAdditionalAmbientRadiative_Cooling_kWh));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("Net_WindowVentilation_kWh",Net_WindowVentilation_kWh));
       tw.WriteLine(ovarr("LossesExterior_Cooling_kWh",LossesExterior_Cooling_kWh));   
       tw.WriteLine(ovarr("LossesGround_Cooling_kWh",LossesGround_Cooling_kWh));   
       tw.WriteLine(ovarr("LossesSummerVentilation_Cooling_kWh",LossesSummerVentilation_Cooling_kWh));
       tw.WriteLine("----------------------------------------------------------------------");
       // The cooling solar loads per orientation and opaque areas, and the monthly internal gains,
       // are series. The Sub_* degree-hour values after them are single values written with ov.
       tw.WriteLine(ovarr("SolarLoad_North_Cooling_kWh",SolarLoad_North_Cooling_kWh));
       tw.WriteLine(ovarr("SolarLoad_East_Cooling_kWh",SolarLoad_East_Cooling_kWh));
       tw.WriteLine(ovarr("SolarLoad_South_Cooling_kWh",SolarLoad_South_Cooling_kWh));
       tw.WriteLine(ovarr("SolarLoad_West_Cooling_kWh",SolarLoad_West_Cooling_kWh));
       tw.WriteLine(ovarr("SolarLoad_Horizontal_Cooling_kWh",SolarLoad_Horizontal_Cooling_kWh));
       tw.WriteLine(ovarr("SolarLoad_OpaqueAreas_Cooling_kWh",SolarLoad_OpaqueAreas_Cooling_kWh));
       tw.WriteLine(ovarr("InternalHeatGains_Monthly_Cooling_kWh",InternalHeatGains_Monthly_Cooling_kWh));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("Sub_HeatingDegreeHoursAmbient_Cooling ",Sub_HeatingDegreeHoursAmbient_Cooling));
       tw.WriteLine(ov("Sub_HeatingDegreeHoursGround_Cooling ",Sub_HeatingDegreeHoursGround_Cooling));
       tw.WriteLine(ov("Sub_HeatingDegreeHoursSHX_Cooling ",Sub_HeatingDegreeHoursSHX_Cooling));
       tw.WriteLine("----------------------------------------------------------------------");
       // The annual cooling transmission lines follow the heating layout. The extension-group line
       // uses TransmissionLosses_Additional_3 rather than Extention3.
       tw.WriteLine(ov("TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a ",TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a ",TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a ",TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a ",TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_Windows_Cooling_kWh_a ",TransmissionLosses_Windows_Cooling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_ExteriorDoor_Cooling_kWh_a ",TransmissionLosses_ExteriorDoor_Cooling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Exterior_Cooling_kWh_a ",TransmissionLosses_TB_Exterior_Cooling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Perimeter_Cooling_kWh_a ",TransmissionLosses_TB_Perimeter_Cooling_kWh_a));
       tw.WriteLine(ov("TransmissionLosses_TB_Ground_Cooling_kWh_a ",TransmissionLosses_TB_Ground_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionLosses_Additional_3_Cooling_kWh_a ",TransmissionLosses_Additional_3_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionLosses_Total_Cooling_kWh_a ",TransmissionLosses_Total_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("VentilationLosses_Ambient_Cooling_kWh_a ",VentilationLosses_Ambient_Cooling_kWh_a));
       tw.WriteLine(ov("VentilationLosses_Ground_Cooling_kWh_a ",VentilationLosses_Ground_Cooling_kWh_a));
       tw.WriteLine(ov("VentilationLosses_SummerVentilation_kWh_a ",VentilationLosses_SummerVentilation_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("VentilationHeatLosses_Total_Cooling_kWh_a ",VentilationHeatLosses_Total_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TotalHeatLosses_Cooling_kWh_a ",TotalHeatLosses_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("SolarHeatGains_North_Cooling_kWh_a ",SolarHeatGains_North_Cooling_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_East_Cooling_kWh_a ",SolarHeatGains_East_Cooling_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_South_Cooling_kWh_a ",SolarHeatGains_South_Cooling_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_West_Cooling_kWh_a ",SolarHeatGains_West_Cooling_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_Horizontal_Cooling_kWh_a ",SolarHeatGains_Horizontal_Cooling_kWh_a));
       tw.WriteLine(ov("SolarHeatGains_OpaqueAreas_Cooling_kWh_a ",SolarHeatGains_OpaqueAreas_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("AvailableSolarHeatGains_Cooling_kWh_a ",AvailableSolarHeatGains_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("InternalHeatGains_Cooling_kWh_a ",InternalHeatGains_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       // SumHeatLoads_Cooling_kWh_a is written both before and after the utilisation factor, from
       // the same field.
       tw.WriteLine(ov("SumHeatLoads_Cooling_kWh_a ",SumHeatLoads_Cooling_kWh_a));
       tw.WriteLine(ov("UtilisationFactorHeatLosses_Cooling ",UtilisationFactorHeatLosses_Cooling));
       tw.WriteLine(ov("SumHeatLoads_Cooling_kWh_a ",SumHeatLoads_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("UsefulHeatLosses_Cooling_kWh_a ",UsefulHeatLosses_Cooling_kWh_a));
       tw.WriteLine("----------------------------------------------------------------------");
       // The useful cooling demand and its specific form close the section.
       // SpecificCoolingDemand_kWh_m2a was also written in the summer section.
       tw.WriteLine(ov("UsefulCoolingDemand_kWh_a ",UsefulCoolingDemand_kWh_a));
       tw.WriteLine(ov("SpecificCoolingDemand_kWh_m2a ",SpecificCoolingDemand_kWh_m2a));
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       tw.WriteLine(" ");
       
        // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("H E A T I N G   L O A D");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       // The heating-load inputs start with areas and lengths that mostly repeat the monthly
       // section. The extension groups and AreaWallToNeighbour_m2 are added here.
       tw.WriteLine(ov("AreaExteriorWallAmbient_m2 ",AreaExteriorWallAmbient_m2));
       tw.WriteLine(ov("AreaExteriorWallGround_m2 ",AreaExteriorWallGround_m2));
       tw.WriteLine(ov("AreaRoofCeilingAmbient_m2 ",AreaRoofCeilingAmbient_m2));
       tw.WriteLine(ov("AreaFloorSlabBasementCeiling_m2 ",AreaFloorSlabBasementCeiling_m2));
       tw.WriteLine(ov("AreaGroupExtention1_m2 ",AreaGroupExtention1_m2));
       tw.WriteLine(ov("AreaGroupExtention2_m2 ",AreaGroupExtention2_m2));
       tw.WriteLine(ov("AreaGroupExtention3_m2 ",AreaGroupExtention3_m2));
       tw.WriteLine(ov("AreaExteriorDoor_m2 ",AreaExteriorDoor_m2));
       tw.WriteLine(ov("LengthThermalBridgeAmbient_m ",LengthThermalBridgeAmbient_m));
       tw.WriteLine(ov("LengthThermalBridgePerimeter_m ",LengthThermalBridgePerimeter_m));
       tw.WriteLine(ov("LengthThermalBridgeFloorSlap_m ",LengthThermalBridgeFloorSlap_m));
       tw.WriteLine(ov("AreaWallToNeighbour_m2 ",AreaWallToNeighbour_m2));
       tw.WriteLine("----------------------------------------------------------------------");
       // The two temperature-difference fields are passed to ovarr, as are all per-case
       // heating-load results below. The _1_2 suffix on these and on HeatingLoad_1_2_W is kept as
       // it stands.
       tw.WriteLine(ovarr("TempDiff_Ambient_1_2_K ",TempDiff_Ambient_1_2_K));
       tw.WriteLine(ovarr("TempDiff_Gound_1_2_K ",TempDiff_Gound_1_2_K));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("AverageU_Value_ExteriorWallAmbient_W_m2K ",AverageU_Value_ExteriorWallAmbient_W_m2K));
       tw.WriteLine(ov("AverageU_Value_ExteriorWallGround_W_m2K ",AverageU_Value_ExteriorWallGround_W_m2K));
       tw.WriteLine(ov("AverageU_Value_RoofCeilingAmbient_W_m2K ",AverageU_Value_RoofCeilingAmbient_W_m2K));
       tw.WriteLine(ov("AverageU_Value_FloorSlapBasementCeiling_W_m2K ",AverageU_Value_FloorSlapBasementCeiling_W_m2K));
       tw.WriteLine(ov("AverageU_Value_GroupExtention1_W_m2K ",AverageU_Value_GroupExtention1_W_m2K));
       tw.WriteLine(ov("AverageU_Value_GroupExtention2_W_m2K ",AverageU_Value_GroupExtention2_W_m2K));
       tw.WriteLine(ov("AverageU_Value_GroupExtention3_W_m2K ",AverageU_Value_GroupExtention3_W_m2K));
       // The U-value and coefficient block also lists the window transmission total and the degree
       // hours. TBLossCoefficientFloorSlap is written twice, before and after
       // AverageU_Value_WallToNeighbour_W_m2K.
       tw.WriteLine(ov("TransmissionLossesWindowsTotal_kWh_a ",TransmissionLossesWindowsTotal_kWh_a));
       tw.WriteLine(ov("HeatingDegreeHours ",HeatingDegreeHours));
       tw.WriteLine(ov("AverageU_Value_ExteriorDoor_W_m2_K ",AverageU_Value_ExteriorDoor_W_m2_K));
       tw.WriteLine(ov("TBLossCoefficientAmbient ",TBLossCoefficientAmbient));
       tw.WriteLine(ov("TBLossCoefficientPerimeter ",TBLossCoefficientPerimeter));
       tw.WriteLine(ov("TBLossCoefficientFloorSlap ",TBLossCoefficientFloorSlap));
       tw.WriteLine(ov("AverageU_Value_WallToNeighbour_W_m2K ",AverageU_Value_WallToNeighbour_W_m2K));
       tw.WriteLine(ov("TBLossCoefficientFloorSlap ",TBLossCoefficientFloorSlap));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(" ");
       // Each transmission loss component is a series written with ovarr, from the exterior wall
       // through the wall to the neighbour. Extension 3 is set apart, then the total, the
       // ventilation losses and the total heat loss.
       tw.WriteLine(ovarr("TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W ",TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_ExteriorWall_Ground_Heating_W ",TransmissionHeatLosses_ExteriorWall_Ground_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W ",TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W ",TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_Windows_Heating_W ",TransmissionHeatLosses_Windows_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_ExteriorDoor_Heating_W ",TransmissionHeatLosses_ExteriorDoor_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_TB_Exterior_Heating_W ",TransmissionHeatLosses_TB_Exterior_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_TB_Perimeter_Heating_W ",TransmissionHeatLosses_TB_Perimeter_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_TB_Ground_Heating_W ",TransmissionHeatLosses_TB_Ground_Heating_W));
       tw.WriteLine(ovarr("TransmissionHeatLosses_Wall_Neigbour_Heating_W ",TransmissionHeatLosses_Wall_Neigbour_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("TransmissionHeatLosses_Additional_3_Heating_W ",TransmissionHeatLosses_Additional_3_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("TransmissionHeatLosses_Total_Heating_W ",TransmissionHeatLosses_Total_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("VentilationHeatLosses_Heating_W ",VentilationHeatLosses_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("TotalHeatLoss_Heating_W ",TotalHeatLoss_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       // The radiation averages and reduction factors per orientation are single values, while the
       // solar loads built from them are series. The internal heat load in between is a single
       // value.
       tw.WriteLine(ov("AverageGlobalRadiationWindowNorth_kWh_m2a ",AverageGlobalRadiationWindowNorth_kWh_m2a));
       tw.WriteLine(ov("AverageGlobalRadiationWindowEast_kWh_m2a ",AverageGlobalRadiationWindowEast_kWh_m2a));
       tw.WriteLine(ov("AverageGlobalRadiationWindowSouth_kWh_m2a ",AverageGlobalRadiationWindowSouth_kWh_m2a));
       tw.WriteLine(ov("AverageGlobalRadiationWindowWest_kWh_m2a ",AverageGlobalRadiationWindowWest_kWh_m2a));
       tw.WriteLine(ov("AverageGlobalRadiationWindowHorizontal_kWh_m2a ",AverageGlobalRadiationWindowHorizontal_kWh_m2a));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_North ",ReductionFactorSolarRadiation_Window_North));
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_East ",ReductionFactorSolarRadiation_Window_East));
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_South ",ReductionFactorSolarRadiation_Window_South));
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_West ",ReductionFactorSolarRadiation_Window_West));
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_Horizontal ",ReductionFactorSolarRadiation_Window_Horizontal));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("SolarHeatLoadNorth_Heating_W ",SolarHeatLoadNorth_Heating_W));
       tw.WriteLine(ovarr("SolarHeatLoadEast_Heating_W ",SolarHeatLoadEast_Heating_W));
       tw.WriteLine(ovarr("SolarHeatLoadSouth_Heating_W ",SolarHeatLoadSouth_Heating_W));
       tw.WriteLine(ovarr("SolarHeatLoadWest_Heating_W ",SolarHeatLoadWest_Heating_W));
       tw.WriteLine(ovarr("SolarHeatLoadHorizontal_Heating_W ",SolarHeatLoadHorizontal_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("SolarHeatLoad_Heating_W ",SolarHeatLoad_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("InternalHeatLoad_Heating_W ",InternalHeatLoad_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("HeatGains_Heating_W ",HeatGains_Heating_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ovarr("HeatingLoad_1_2_W ",HeatingLoad_1_2_W));
       tw.WriteLine("----------------------------------------------------------------------");
       // HeatingLoad_W here is the same field the verification block divides by the treated floor
       // area.
       tw.WriteLine(ov("HeatingLoad_W ",HeatingLoad_W));
       // The label "SpecificHeatingLoad_Heating_W_m2" prints SpecificHeatingLoad_W_m2, which is
       // not the expression used in the verification row. Comparing the two lines shows whether
       // they agree.
       tw.WriteLine(ov("SpecificHeatingLoad_Heating_W_m2 ",SpecificHeatingLoad_W_m2));
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
                   
      // ----------------------------------------
        
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("C O O L I N G   L O A D");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       
       // Unlike the heating load, all cooling-load values are single values written with ov. The
       // component order matches the heating-load list, with a radiation correction added before
       // the total.
       tw.WriteLine(ov("TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W ",TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W ",TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W ",TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W ",TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_Windows_Cooling_W ",TransmissionHeatLosses_Windows_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_ExteriorDoor_Cooling_W ",TransmissionHeatLosses_ExteriorDoor_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_TB_Exterior_Cooling_W ",TransmissionHeatLosses_TB_Exterior_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_TB_Perimeter_Cooling_W ",TransmissionHeatLosses_TB_Perimeter_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_TB_Ground_Cooling_W ",TransmissionHeatLosses_TB_Ground_Cooling_W));
       tw.WriteLine(ov("TransmissionHeatLosses_Wall_Neigbour_Cooling_W ",TransmissionHeatLosses_Wall_Neigbour_Cooling_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionHeatLosses_Additional_3_Cooling_W ",TransmissionHeatLosses_Additional_3_Cooling_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("RadiationCorrection_Cooling_W ",RadiationCorrection_Cooling_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("TransmissionHeatLosses_Total_Cooling_W ",TransmissionHeatLosses_Total_Cooling_W));
       tw.WriteLine("----------------------------------------------------------------------");
       // The ventilation inputs repeat lines from the summer, mechanical-ventilation and general
       // sections: volume, the two summer air-change rates, SHX and effective recovery efficiency,
       // and c_Wert_Luft.
       tw.WriteLine(ov("RoomVentilationVolume_m3 ",RoomVentilationVolume_m3));
       tw.WriteLine(ov("AirChangeRateByNatural_1_h_summer ",AirChangeRateByNatural_1_h_summer));
       tw.WriteLine(ov("MechanicalVentilationSummer_1_h ",MechanicalVentilationSummer_1_h));
       tw.WriteLine(ov("SHXEfficiency ",SHXEfficiency));
       tw.WriteLine(ov("EffectiveHeatRecoveryEfficiency ",EffectiveHeatRecoveryEfficiency));
       tw.WriteLine(ov("AdditionalAirChangeRateSummer_1_h ",AdditionalAirChangeRateSummer_1_h));
       tw.WriteLine(ov("c_Wert_Luft ",c_Wert_Luft));
       tw.WriteLine("----------------------------------------------------------------------");
       // The ventilation load terms pair each conductance with its temperature difference, then
       // the window and night ventilation heat removal, then the total.
       tw.WriteLine(ov("VentilationConductanceAmbient_W_K ",VentilationConductanceAmbient_W_K));
       tw.WriteLine(ov("TempDiff_Ambient_Cooling_K ",TempDiff_Ambient_Cooling_K));
       tw.WriteLine(ov("VentilationConductanceGround1_W_K ",VentilationConductanceGround1_W_K));
       tw.WriteLine(ov("TempDiff_Ground_Cooling_K ",TempDiff_Ground_Cooling_K));
       tw.WriteLine(ov("HeatRemoval_WindowVentilation_W ",HeatRemoval_WindowVentilation_W));
       tw.WriteLine(ov("HeatRemoval_NightVentilation_W ",HeatRemoval_NightVentilation_W));
       tw.WriteLine(ov("VentilationHeatLoad_Total_Cooling_W ",VentilationHeatLoad_Total_Cooling_W));
       tw.WriteLine("----------------------------------------------------------------------");
       // The summer shading factors, glazing fractions and solar reduction factors per orientation
       // feed the five solar gain lines, which are followed by their sum, the internal load and
       // the total cooling load.
       tw.WriteLine(ov("ReductionFactorWindowShadingNorth_Summer ",ReductionFactorWindowShadingNorth_Summer));
       tw.WriteLine(ov("ReductionFactorWindowShadingEast_Summer ",ReductionFactorWindowShadingEast_Summer));
       tw.WriteLine(ov("ReductionFactorWindowShadingSouth_Summer ",ReductionFactorWindowShadingSouth_Summer));
       tw.WriteLine(ov("ReductionFactorWindowShadingWest_Summer ",ReductionFactorWindowShadingWest_Summer));
       tw.WriteLine(ov("ReductionFactorWindowShadingHorizontal_Summer ",ReductionFactorWindowShadingHorizontal_Summer));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("GlazingFractionWindowNorth ",GlazingFractionWindowNorth));
       tw.WriteLine(ov("GlazingFractionWindowEast ",GlazingFractionWindowEast));
       tw.WriteLine(ov("GlazingFractionWindowSouth ",GlazingFractionWindowSouth));
       tw.WriteLine(ov("GlazingFractionWindowWest ",GlazingFractionWindowWest));
       tw.WriteLine(ov("GlazingFractionWindowHorizontal ",GlazingFractionWindowHorizontal));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_North_Cooling ",ReductionFactorSolarRadiation_Window_North_Cooling));
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_East_Cooling ",ReductionFactorSolarRadiation_Window_East_Cooling));
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_South_Cooling ",ReductionFactorSolarRadiation_Window_South_Cooling));
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_West_Cooling ",ReductionFactorSolarRadiation_Window_West_Cooling));
       tw.WriteLine(ov("ReductionFactorSolarRadiation_Window_Horizontal_Cooling ",ReductionFactorSolarRadiation_Window_Horizontal_Cooling));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(" ");
       tw.WriteLine(ov("SolarHeatGain_North_Cooling_W ",SolarHeatGain_North_Cooling_W));
       tw.WriteLine(ov("SolarHeatGain_East_Cooling_W ",SolarHeatGain_East_Cooling_W));
       tw.WriteLine(ov("SolarHeatGain_South_Cooling_W ",SolarHeatGain_South_Cooling_W));
       tw.WriteLine(ov("SolarHeatGain_West_Cooling_W ",SolarHeatGain_West_Cooling_W));
       tw.WriteLine(ov("SolarHeatGain_Horizontal_Cooling_W ",SolarHeatGain_Horizontal_Cooling_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("HeatGain_SolarHeatLoad_W ",HeatGain_SolarHeatLoad_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("InternalHeatLoad_Cooling_W ",InternalHeatLoad_Cooling_W));
       tw.WriteLine("----------------------------------------------------------------------");
       // CoolingLoad_Total_W is the field the verification block divides by the treated floor
       // area. The specific maximum and the daily temperature swing below repeat lines from the
       // summer section.
       tw.WriteLine(ov("CoolingLoad_Total_W ",CoolingLoad_Total_W));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("SpecificMaximumCoolingLoad_W_m2 ",SpecificMaximumCoolingLoad_W_m2));
       tw.WriteLine("----------------------------------------------------------------------");
       tw.WriteLine(ov("DailyTemperatureSwingDueToSolarLoad_K ",DailyTemperatureSwingDueToSolarLoad_K));
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(" ");
       tw.WriteLine(" ");
       
      // ----------------------------------------

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine("A D D I T I O N A L   V E N T I L A T I O N");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       // The three checks and two counts after this choice are written as plain fields, so the
       // section shows the ventilation mode first and then the inputs it uses.
       tw.WriteLine(ov("Choice_Ventilation (1=old;2=addvent)",Choice_Ventilation));
       tw.WriteLine(ov("Check_MinimalAirFlowPerPerson",Check_MinimalAirFlowPerPerson));
       tw.WriteLine(ov("Check_MinimalAirFlowVolume",Check_MinimalAirFlowVolume));
       tw.WriteLine(ov("Check_SupplyEqualExhaust",Check_SupplyEqualExhaust));
       tw.WriteLine(ov("Count_SupplyVolumeFlowZero",Count_SupplyVolumeFlowZero));
       tw.WriteLine(ov("Count_SupplyVolumeFlowNotZero",Count_SupplyVolumeFlowNotZero));
       tw.WriteLine(" ");
       tw.WriteLine(ov("InputSumDesignRoomVolumeFlowRate_m2_h",InputSumDesignRoomVolumeFlowRate_m2_h));
       tw.WriteLine(ov("SupplyAirDemand_m3_h",SupplyAirDemand_m3_h));
       // This value is computed inline as RoomVentilationVolume_m3 × 0.3 × 1.3, which is 0.39 ×
       // the volume. For example, 250 m³ gives 97.5. It is printed right below
       // SupplyAirDemand_m3_h for comparison.
       tw.WriteLine(ov("RoomVentilationVolume_m3 * 0.3 * 1.3",RoomVentilationVolume_m3 * 0.3 * 1.3));
       tw.WriteLine(" ");
       tw.WriteLine(ov("TermperatureVentilationUnitRoom_degreeC",TermperatureVentilationUnitRoom_degreeC));
       tw.WriteLine(" ");
       tw.WriteLine(ov("VentilationUtilisationPattern.Count ",VentilationUtilisationPattern.Count));
       tw.WriteLine(" ");
       // The pattern header names eight columns: the index and ID, then three reduction factors
       // and three durations. The row loop writes them in that grouped order.
       tw.WriteLine("Nr\t ID\t ReductionFaktor1\t ReductionFaktor2\t ReductionFaktor3\t ReductionOperationDuration1\t ReductionOperationDuration2\t ReductionOperationDuration3\t");
       
       for (int i = 0; i < VentilationUtilisationPattern.Count; i++) {
        string txt = i + "\t";
        txt = txt + VentilationUtilisationPattern[i].ID + "\t";
        txt = txt + VentilationUtilisationPattern[i].ReductionFaktor1 + "\t";
        txt = txt + VentilationUtilisationPattern[i].ReductionFaktor2 + "\t";
        txt = txt + VentilationUtilisationPattern[i].ReductionFaktor3 + "\t";
        txt = txt + VentilationUtilisationPattern[i].ReductionOperationDuration1 + "\t";
        txt = txt + VentilationUtilisationPattern[i].ReductionOperationDuration2 + "\t";
        txt = txt + VentilationUtilisationPattern[i].ReductionOperationDuration3 + "\t";
        tw.WriteLine(txt);
       }
       tw.WriteLine(" ");
       
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(ov("VentilationRoom.Count ",VentilationRoom.Count));
       tw.WriteLine(" ");
       // The room header names 28 columns. In this table the reduction factors and durations
       // alternate (factor 1, duration 1, factor 2, and so on), unlike the grouped order of the
       // pattern table above. The loop follows this alternating order.
       tw.WriteLine("Nr\t ID_Ventilation_Unit\t ID_VentilationPattern\t Quantity\t RoomArea_m2\t ClearRoomHeight_m\t VolumeFlowRateSupplyAir_m3_h\t VolumeFlowRateExhaustAir_m3_h\t VolumeFLowRateBetweenRooms_m3_h\t UtilisationHoursPerDay_h\t UtilisationDaysPerWeek_d\t UtilisationWeeksPerYear_Weeks\t ReductionFaktor1\t ReductionOperationDuration1\t ReductionFaktor2\t ReductionOperationDuration2\t ReductionFaktor3\t ReductionOperationDuration3\t --\t UtilisationFactor\t AverageVolumeFlowOperatingSupplyAir_m3_h\t AverageVolumeFlowExhaustAir_m3_h\t AverageVolumeFlowBetweenRooms_m3_h\t AverageAirChangeRate_1_h\t TotalRoomArea_m2\t TotalRoomVolume_m3\t DesignVolumeFlowRateSupplyAir_m3_h\t DesignVolumeFlowRateExhaustAir_m3_h\t");
       
       for (int i = 0; i < VentilationRoom.Count; i++) {
        string txt = i + "\t";
        txt = txt + VentilationRoom[i].Assigned_ID_Ventilation_Unit + "\t";
        txt = txt + VentilationRoom[i].Assigned_ID_VentilationPattern + "\t";
        txt = txt + VentilationRoom[i].Quantity + "\t";
        txt = txt + VentilationRoom[i].RoomArea_m2 + "\t";
        txt = txt + VentilationRoom[i].ClearRoomHeight_m + "\t";
        txt = txt + VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h + "\t";
        txt = txt + VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h + "\t";
        txt = txt + VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h + "\t";
        txt = txt + VentilationRoom[i].UtilisationHoursPerDay_h + "\t";
        txt = txt + VentilationRoom[i].UtilisationDaysPerWeek_d + "\t";
        txt = txt + VentilationRoom[i].UtilisationWeeksPerYear_Weeks + "\t";
        txt = txt + VentilationRoom[i].ReductionFaktor1 + "\t";
        txt = txt + VentilationRoom[i].ReductionOperationDuration1 + "\t";
        txt = txt + VentilationRoom[i].ReductionFaktor2 + "\t";
        txt = txt + VentilationRoom[i].ReductionOperationDuration2 + "\t";
        txt = txt + VentilationRoom[i].ReductionFaktor3 + "\t";
        txt = txt + VentilationRoom[i].ReductionOperationDuration3 + "\t";
        // This literal "-- " cell fills the header's "--" column between the inputs and the
        // derived averages.
        txt = txt + "-- " + "\t";
        txt = txt + VentilationRoom[i].UtilisationFactor + "\t";
        txt = txt + VentilationRoom[i].AverageVolumeFlowOperatingSupplyAir_m3_h + "\t";
        txt = txt + VentilationRoom[i].AverageVolumeFlowExhaustAir_m3_h + "\t";
        txt = txt + VentilationRoom[i].AverageVolumeFlowBetweenRooms_m3_h + "\t";
        txt = txt + VentilationRoom[i].AverageAirChangeRate_1_h + "\t";
        txt = txt + VentilationRoom[i].TotalRoomArea_m2 + "\t";
        txt = txt + VentilationRoom[i].TotalRoomVolume_m3 + "\t";
        txt = txt + VentilationRoom[i].DesignVolumeFlowRateSupplyAir_m3_h + "\t";
        txt = txt + VentilationRoom[i].DesignVolumeFlowRateExhaustAir_m3_h + "\t";
        tw.WriteLine(txt);
       }
       tw.WriteLine(" ");
       
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(ov("VentilationUnit.Count ",VentilationUnit.Count));
       tw.WriteLine(" ");
       // The first unit table's header names seven columns, but each row writes fifteen values.
       // After the named ones come the frost-protection factor, three duct coefficients, the Ab,
       // Zu and ZuStar temperatures, and TimePart, the last four of which the second unit table
       // also lists under their own names.
       tw.WriteLine("Nr\t ID\t HeatRecoveryEfficiency\t ExteriorLocationTemperatureAb\t AverageAmbientTemperatureHeating_degreeC\t ExteriorLocationTemperatureZu\t Pel\t");
       
       for (int i = 0; i < VentilationUnit.Count; i++) {
        string txt = i + "\t";
        txt = txt + VentilationUnit[i].ID + "\t";
        txt = txt + VentilationUnit[i].HeatRecoveryEfficiency + "\t";
        txt = txt + VentilationUnit[i].ExteriorLocationTemperatureAb + "\t";
        // AverageAmbientTemperatureHeating_degreeC is class-level, so this column holds the same
        // value in every unit row.
        txt = txt + AverageAmbientTemperatureHeating_degreeC + "\t";
        txt = txt + VentilationUnit[i].ExteriorLocationTemperatureZu + "\t";
        txt = txt + VentilationUnit[i].Pel + "\t";
        txt = txt + VentilationUnit[i].ReductionFactor_FrostProtection + "\t";
        txt = txt + VentilationUnit[i].DuctCoefficient1 + "\t";
        txt = txt + VentilationUnit[i].DuctCoefficient2 + "\t";
        txt = txt + VentilationUnit[i].DuctCoefficient3 + "\t";
        txt = txt + VentilationUnit[i].ExteriorLocationTemperatureAb + "\t";
        txt = txt + VentilationUnit[i].ExteriorLocationTemperatureZu + "\t";
        txt = txt + VentilationUnit[i].ExteriorLocationTemperatureZuStar + "\t";
        txt = txt + VentilationUnit[i].TimePart + "\t";
        tw.WriteLine(txt);
       }
       tw.WriteLine(" ");
       // The second unit table's header names 36 columns, with three "--" separator columns. The
       // row loop writes literal "-- " cells at the same three positions, so the index plus 35
       // cells match the header exactly.
       tw.WriteLine("Nr\t ID\t Quantity\t PressureLoss_ODA_SUP_Pa\t PressureLoss_ETA_EHA_Pa\t PressureLoss_Additional_Pa\t WithinThermalEnvelope\t NotInThermalEnvelope\t SHX_Efficiency_SubsoilHeatExchanger\t EntryAreaForVolumeFlowRateFrom_m3_h\t EntryAreaForVolumeFlowRateTo_m3_h\t EntryAreaPerLine_Pa\t EntryAreaSubtraction_Pa\t ElectricEfficiency_Wh_m3\t HeatRecoveryEfficiency\t Check_FrostProtectionRequired\t --\t DesignVolumeFlowRateSupplyAirPerYear_m3_h\t DesignVolumeFlowRateExhaustAirPerYear_m3_h\t AverageVolumeFlowRateSupplyAirPerYear_m3_h\t AverageVolumeFlowRateExhaustAirPerYear_m3_h\t AverageVolumeFlowRateDuringOperation_m3_h\tDesignVolumeFlowRatePerUnit_m3_h\tAverageVolumeFlowRateDuringOperationPerUnit_m3_h\t--\tEffectiveHeatRecoveryEfficiency\t Effective_SHX_Efficiency_SubsoilHeatExchanger\t --\t DuctCoefficient1\t DuctCoefficient2\t DuctCoefficient3\t ExteriorLocationTemperatureAb\t ExteriorLocationTemperatureZu\t ExteriorLocationTemperatureZuStar\t TimePart\t ReductionFactor_FrostProtection\t ");
       
       for (int i = 0; i < VentilationUnit.Count; i++) {
        String txt = i + "\t";
        txt = txt + VentilationUnit[i].ID + "\t";
        txt = txt + VentilationUnit[i].Quantity + "\t";
        txt = txt + VentilationUnit[i].PressureLoss_ODA_SUP_Pa + "\t";
        txt = txt + VentilationUnit[i].PressureLoss_ETA_EHA_Pa + "\t";
        txt = txt + VentilationUnit[i].PressureLoss_Additional_Pa + "\t";
        txt = txt + VentilationUnit[i].WithinThermalEnvelope + "\t";
        txt = txt + VentilationUnit[i].NotInThermalEnvelope + "\t";
        txt = txt + VentilationUnit[i].SHX_Efficiency_SubsoilHeatExchanger + "\t";
        txt = txt + VentilationUnit[i].EntryAreaForVolumeFlowRateFrom_m3_h + "\t";
        txt = txt + VentilationUnit[i].EntryAreaForVolumeFlowRateTo_m3_h + "\t";
        txt = txt + VentilationUnit[i].EntryAreaPerLine_Pa + "\t";
        txt = txt + VentilationUnit[i].EntryAreaSubtraction_Pa + "\t";
        txt = txt + VentilationUnit[i].ElectricEfficiency_Wh_m3 + "\t";
        txt = txt + VentilationUnit[i].HeatRecoveryEfficiency + "\t";
        txt = txt + VentilationUnit[i].Check_FrostProtectionRequired + "\t";
        txt = txt + "-- " + "\t";
        txt = txt + VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h + "\t";
        txt = txt + VentilationUnit[i].DesignVolumeFlowRateExhaustAirPerYear_m3_h + "\t";
        txt = txt + VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h + "\t";
        txt = txt + VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h + "\t";
        txt = txt + VentilationUnit[i].AverageVolumeFlowRateDuringOperation_m3_h + "\t";
        txt = txt + VentilationUnit[i].DesignVolumeFlowRatePerUnit_m3_h + "\t";
        txt = txt + VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h + "\t";
        txt = txt + "-- " + "\t";
        txt = txt + VentilationUnit[i].EffectiveHeatRecoveryEfficiency + "\t";
        txt = txt + VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger + "\t";
        txt = txt + "-- " + "\t";
        txt = txt + VentilationUnit[i].DuctCoefficient1 + "\t";
        txt = txt + VentilationUnit[i].DuctCoefficient2 + "\t";
        txt = txt + VentilationUnit[i].DuctCoefficient3 + "\t";
        txt = txt + VentilationUnit[i].ExteriorLocationTemperatureAb + "\t";
        txt = txt + VentilationUnit[i].ExteriorLocationTemperatureZu + "\t";
        txt = txt + VentilationUnit[i].ExteriorLocationTemperatureZuStar + "\t";
        txt = txt + VentilationUnit[i].TimePart + "\t";
        txt = txt + VentilationUnit[i].ReductionFactor_FrostProtection + "\t";
        tw.WriteLine(txt);
       }

       tw.WriteLine(" ");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       tw.WriteLine(ov("VentilationDuctSection.Count ",VentilationDuctSection.Count));
       tw.WriteLine(" ");
       // The first duct table names 17 columns, with a "--" separator before the derived flow, air
       // type, cross-section and conductance. The loop writes the matching literal cell.
       tw.WriteLine("Nr\t ID\t Quantity\t DuctShape\t DuctType\t RoundDuctDiameter_mm\t RectangularDuctWidth_mm\t RectangularDuctHeight_mm\t InsulationThickness_mm\t ThermalConductivity_W_mK\t IsReflective\t LenghtOfDuct_m\t --\t AverageVolumeFlowRateOperatingInDuct_m3_h\t StreamingAirType\tDuctCrossSectionalArea_m2\tConductanceDuct_W_mK\t");
       
       for (int i = 0; i < VentilationDuctSection.Count; i++) {
        String txt = i + "\t";
        txt = txt + VentilationDuctSection[i].ID + "\t";
        txt = txt + VentilationDuctSection[i].Quantity + "\t";
        txt = txt + VentilationDuctSection[i].DuctShape + "\t";
        txt = txt + VentilationDuctSection[i].DuctType + "\t";
        txt = txt + VentilationDuctSection[i].RoundDuctDiameter_mm + "\t";
        txt = txt + VentilationDuctSection[i].RectangularDuctWidth_mm + "\t";
        txt = txt + VentilationDuctSection[i].RectangularDuctHeight_mm + "\t";
        txt = txt + VentilationDuctSection[i].InsulationThickness_mm + "\t";
        txt = txt + VentilationDuctSection[i].ThermalConductivity_W_mK + "\t";
        txt = txt + VentilationDuctSection[i].IsReflective + "\t";
        txt = txt + VentilationDuctSection[i].LenghtOfDuct_m + "\t";
        txt = txt + "-- " + "\t";
        txt = txt + VentilationDuctSection[i].AverageVolumeFlowRateOperatingInDuct_m3_h + "\t";
        txt = txt + VentilationDuctSection[i].StreamingAirType + "\t";
        txt = txt + VentilationDuctSection[i].DuctCrossSectionalArea_m2 + "\t";
        txt = txt + VentilationDuctSection[i].ConductanceDuct_W_mK + "\t";
        tw.WriteLine(txt);
       }
       tw.WriteLine(" ");
       // The second duct table has 15 columns of derived values and no ID column. Its rows join to
       // the first duct table by the shared index, so row 2 here belongs to row 2 above.
       tw.WriteLine("Nr\t AverageVolumeFlowRateOperating_m3_h\t SurfaceTemperatureDifference\t UsedDiameter_mm\t w\t Re\t Nusselt\t InfiltrationHeatLoss_kWh_a\t Infiltration_m3_h\t DuctUndefValue1\t DuctUndefValue2\t DuctOuterDiameter_m\t DuctOuterDiameterWithoutInsulation_m\t DeltaT\t aSurface\t");
       
       for (int i = 0; i < VentilationDuctSection.Count; i++) {
        String txt = i + "\t";
        txt = txt + VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h + "\t";
        txt = txt + VentilationDuctSection[i].SurfaceTemperatureDifference + "\t";
        txt = txt + VentilationDuctSection[i].UsedDiameter_mm + "\t";
        txt = txt + VentilationDuctSection[i].w + "\t";
        txt = txt + VentilationDuctSection[i].Re + "\t";
        txt = txt + VentilationDuctSection[i].Nusselt + "\t";
        txt = txt + VentilationDuctSection[i].InfiltrationHeatLoss_kWh_a + "\t";
        txt = txt + VentilationDuctSection[i].Infiltration_m3_h + "\t";
        txt = txt + VentilationDuctSection[i].DuctUndefValue1 + "\t";
        txt = txt + VentilationDuctSection[i].DuctUndefValue2 + "\t";
        txt = txt + VentilationDuctSection[i].DuctOuterDiameter_m + "\t";
        txt = txt + VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m + "\t";
        txt = txt + VentilationDuctSection[i].DeltaT + "\t";
        txt = txt + VentilationDuctSection[i].aSurface + "\t";
        tw.WriteLine(txt);
       }
       tw.WriteLine(" ");

       tw.WriteLine("---------------------------------------------------------------------------------------------------------");    
       // For each duct this writes one line per assigned ventilation unit, giving the duct ID, the
       // assigned unit ID and its count. A duct with no assignments writes nothing. With three
       // ducts of two assignments each, six lines appear.
       for (int i = 0; i < VentilationDuctSection.Count; i++) {
        for (int x = 0; x < VentilationDuctSection[i].Assigned_ID_VentilationUnits.Count; x++) {
        tw.WriteLine("DuctID: " + VentilationDuctSection[i].ID + " AssignedUnitID: " + VentilationDuctSection[i].Assigned_ID_VentilationUnits[x].AssignedVentilationUnit + " Count: " + VentilationDuctSection[i].Assigned_ID_VentilationUnits[x].CountOfAssignedVentilationUnit);
        }
       }
       tw.WriteLine(" ");
       tw.WriteLine(" ");
       tw.WriteLine("---------------------------------------------------------------------------------------------------------");
       // The add-vent infiltration loss and design and average flow rates are class-level totals,
       // written once after the unit and duct tables.
       tw.WriteLine(ov("InfiltrationHeatLossAddVentUnits_kWh_a ",InfiltrationHeatLossAddVentUnits_kWh_a));
       tw.WriteLine(ov("SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a ",SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a));
       tw.WriteLine(ov("AddVentDesignVolumeFlowRate_SupplyAir_m3_h ",AddVentDesignVolumeFlowRate_SupplyAir_m3_h));
       tw.WriteLine(ov("AddVentDesignVolumeFlowRate_ExhaustAir_m3_h ",AddVentDesignVolumeFlowRate_ExhaustAir_m3_h));
       tw.WriteLine(ov("AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h ",AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h));
       tw.WriteLine(ov("AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h ",AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h));
       tw.WriteLine(" ");
       // Each ovarr line here gets a two-element array: the add-vent value first, then the
       // matching value of the main ventilation model. The pairs can therefore be compared side by
       // side. The first and last lines pair the same two fields and print identical results.
       tw.WriteLine(ovarr("AddVentDesignAirChangeRate_1_h ",new double []{AddVentDesignAirChangeRate_1_h,AverageAirChangeRate_1_h}));
       tw.WriteLine(ovarr("AddVentEffectiveHeatRecoveryEfficiency ",new double []{AddVentEffectiveHeatRecoveryEfficiency,EffectiveHeatRecoveryEfficiency}));
       tw.WriteLine(ovarr("AddVentElectricEfficiency_Wh_m3 ",new double []{AddVentElectricEfficiency_Wh_m3,SpecificElectricEfficiency_Wh_m3}));
       tw.WriteLine(ovarr("AddVentEffectiveSHXEfficiency ",new double []{AddVentEffectiveSHXEfficiency,HeatRecoveryEfficiencySHX}));
       tw.WriteLine(ovarr("AddVentSHXEfficiency ",new double []{AddVentSHXEfficiency,SHXEfficiency}));
       tw.WriteLine(ovarr("AddVentDesignAirFlowRate_m3_h ",new double []{AddVentDesignAirFlowRate_m3_h,AverageAirFlowRate_m3_h}));
       tw.WriteLine(ovarr("AddVentDesignAirChangeRate_1_h ",new double []{AddVentDesignAirChangeRate_1_h,AverageAirChangeRate_1_h}));
       tw.WriteLine(" ");
       tw.WriteLine(" ");
       
        // ----------------------------------------

        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine("E T C ...");
        tw.WriteLine("---------------------------------------------------------------------------------------------------------");
        tw.WriteLine(" ");
        tw.WriteLine("Primary Energy Factors ");
        // The seventeen primary energy factors are written by name in a fixed order. The CO2 block
        // below uses the same seventeen names in the same order, so the two blocks line up entry
        // by entry.
        tw.WriteLine(ov("none",PrimaryEnergyFactor_kWh_kWh.none));
        tw.WriteLine(ov("Oil",PrimaryEnergyFactor_kWh_kWh.Oil));
        tw.WriteLine(ov("NaturalGas",PrimaryEnergyFactor_kWh_kWh.NaturalGas));
        tw.WriteLine(ov("LPG",PrimaryEnergyFactor_kWh_kWh.LPG));
        tw.WriteLine(ov("HardCoal",PrimaryEnergyFactor_kWh_kWh.HardCoal));
        tw.WriteLine(ov("Wood",PrimaryEnergyFactor_kWh_kWh.Wood));
        tw.WriteLine(ov("Electric_Mix",PrimaryEnergyFactor_kWh_kWh.Electric_Mix));
        tw.WriteLine(ov("Electric_Photovoltaics",PrimaryEnergyFactor_kWh_kWh.Electric_Photovoltaics));
        tw.WriteLine(ov("a9_DistrictHeatHardCoalCGS70PHC",PrimaryEnergyFactor_kWh_kWh.a9_DistrictHeatHardCoalCGS70PHC));
        tw.WriteLine(ov("a10_DistrictHeatHardCoalCGS30PHC",PrimaryEnergyFactor_kWh_kWh.a10_DistrictHeatHardCoalCGS30PHC));
        tw.WriteLine(ov("a11_DistrictHeatHardCoalHS0PHC",PrimaryEnergyFactor_kWh_kWh.a11_DistrictHeatHardCoalHS0PHC));
        tw.WriteLine(ov("a12_GasCGSGasCGS70PHC",PrimaryEnergyFactor_kWh_kWh.a12_GasCGSGasCGS70PHC));
        tw.WriteLine(ov("a13_GasCGSGasCGS30PHC",PrimaryEnergyFactor_kWh_kWh.a13_GasCGSGasCGS30PHC));
        tw.WriteLine(ov("a14_GasCGSGasHS0PHC",PrimaryEnergyFactor_kWh_kWh.a14_GasCGSGasHS0PHC));
        tw.WriteLine(ov("a15_HeatingOilElCGSOilCGS70PHC",PrimaryEnergyFactor_kWh_kWh.a15_HeatingOilElCGSOilCGS70PHC));
        tw.WriteLine(ov("a16_HeatingOilElCGSOilCGS30PHC",PrimaryEnergyFactor_kWh_kWh.a16_HeatingOilElCGSOilCGS30PHC));
        tw.WriteLine(ov("a17_HeatingOilElCGSOilHS0PHC",PrimaryEnergyFactor_kWh_kWh.a17_HeatingOilElCGSOilHS0PHC));
        tw.WriteLine(" ");
        
        // The same name order is used as the primary energy factors above. Adding a fuel means
        // adding it to both blocks so the pairing by position holds.
        tw.WriteLine("CO2 Emmissions Factors ");
        tw.WriteLine(ov("none",CO2EmissionsFactor_g_kWh.none));
        tw.WriteLine(ov("Oil",CO2EmissionsFactor_g_kWh.Oil));
        tw.WriteLine(ov("NaturalGas",CO2EmissionsFactor_g_kWh.NaturalGas));
        tw.WriteLine(ov("LPG",CO2EmissionsFactor_g_kWh.LPG));
        tw.WriteLine(ov("HardCoal",CO2EmissionsFactor_g_kWh.HardCoal));
        tw.WriteLine(ov("Wood",CO2EmissionsFactor_g_kWh.Wood));
        tw.WriteLine(ov("Electric_Mix",CO2EmissionsFactor_g_kWh.Electric_Mix));
        tw.WriteLine(ov("Electric_Photovoltaics",CO2EmissionsFactor_g_kWh.Electric_Photovoltaics));
        tw.WriteLine(ov("a9_DistrictHeatHardCoalCGS70PHC",CO2EmissionsFactor_g_kWh.a9_DistrictHeatHardCoalCGS70PHC));
        tw.WriteLine(ov("a10_DistrictHeatHardCoalCGS30PHC",CO2EmissionsFactor_g_kWh.a10_DistrictHeatHardCoalCGS30PHC));
        tw.WriteLine(ov("a11_DistrictHeatHardCoalHS0PHC",CO2EmissionsFactor_g_kWh.a11_DistrictHeatHardCoalHS0PHC));
        tw.WriteLine(ov("a12_GasCGSGasCGS70PHC",CO2EmissionsFactor_g_kWh.a12_GasCGSGasCGS70PHC));
        tw.WriteLine(ov("a13_GasCGSGasCGS30PHC",CO2EmissionsFactor_g_kWh.a13_GasCGSGasCGS30PHC));
        tw.WriteLine(ov("a14_GasCGSGasHS0PHC",CO2EmissionsFactor_g_kWh.a14_GasCGSGasHS0PHC));
        tw.WriteLine(ov("a15_HeatingOilElCGSOilCGS70PHC",CO2EmissionsFactor_g_kWh.a15_HeatingOilElCGSOilCGS70PHC));
        tw.WriteLine(ov("a16_HeatingOilElCGSOilCGS30PHC",CO2EmissionsFactor_g_kWh.a16_HeatingOilElCGSOilCGS30PHC));
        tw.WriteLine(ov("a17_HeatingOilElCGSOilHS0PHC",CO2EmissionsFactor_g_kWh.a17_HeatingOilElCGSOilHS0PHC));
        tw.WriteLine(" ");
        
        tw.WriteLine(" ");
        // This marker is written only after every section above has been written without an
        // exception. A report that lacks it was cut short.
        tw.WriteLine("END OF FILE");
        tw.WriteLine(" ");

      // Close flushes the writer's buffer and releases the file. Until it runs, the last lines may
      // not be on disk and the file stays open to this process. An exception anywhere above skips
      // this call.
      tw.Close();
      
    }
  }
}
