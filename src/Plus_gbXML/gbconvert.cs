/*
 * Converts a gbXML model gb into the project WP, filling Variant[0] in passes over gb.Items:
 * schedules, then per Campus the location, spaces turned into zones, and either zone shell loops
 * or surfaces and openings turned into components with polygons. Later passes over constructions,
 * layers, materials, Zone elements and window types find the zones, components and layers made
 * earlier by matching gbXML ids, so the order of passes matters. Points and polygons collect in
 * local arrays and reach Graphics_3D only at the end, where normals, shade containment, coordinate
 * shifting and an optional ground plane follow. The static currentgbXML supplies the model's
 * units.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Plus_gbXML
{
    public class gbconvert
    {
        /// <summary>
        /// Model of the conversion in progress. gbXML_to_wufiXML writes it at its start, and
        /// getlenght_m reads it, as do the area, volume and temperature conversions, which take the
        /// model's root-level units instead of a unit on each value. Being static, it is shared by
        /// all callers, and each new conversion replaces it.
        /// </summary>
        static gbXML currentgbXML;

        /// <summary>
        /// Converts a length in the model's root lengthUnit to metres through convertToSI.get_m.
        /// All polygon coordinates and the site elevation pass through here, so currentgbXML must
        /// be set first. If no conversion has started yet, currentgbXML is null and reading
        /// lengthUnit throws a NullReferenceException.
        /// </summary>
        public static double getlenght_m(double value)
        {
            lengthUnitEnum inUnit = currentgbXML.lengthUnit;
            return convertToSI.get_m(value, inUnit);
        }
        
        // ############### Placeholder code for Plus intern import
        public static void importPlanarGeometry()
        {
            
        }

        // ############### gbXML_to_wufiXML ############### gbXML_to_wufiXML ############### gbXML_to_wufiXML ######
        public static backToGUI gbXML_to_wufiXML(gbXML gb, WUFIplusProject WP, gbconvertOptions options)
        {
            bool done = false;
            // Set before anything reads units: the unit status checks just below and every
            // getlenght_m call during geometry import read the model through this field.
            currentgbXML = gb;

            backToGUI b = new backToGUI();

            // The vertex and polygon arrays start with one placeholder element rather than empty.
            // The first real vertex or polygon overwrites slot 0, later ones grow the array by
            // one, and _countVertix_all and _countPolygon_all tell the two cases apart. If nothing
            // is imported, the placeholder stays and is still handed to Graphics_3D at the end.
            Vertix _Vertix = new Vertix();
            Vertix[] _Vertix_array_all = { _Vertix };
            int _countVertix_all = 0;
            Polygon _Polygon = new Polygon();
            Polygon[] _Polygon_array_all = { _Polygon };
            int _countPolygon_all = 0;

            // Next vertex ident number, starting at 1 and rising by one per distinct point.
            // Polygon point lists treat a value of 0 as an unfilled slot, so an ident of 0 would
            // let the next point overwrite it instead of being appended.
            int _index_Vertix = 1;
            // Next polygon ident number, starting at 10000000 and rising by one per PolyLoop,
            // shared by shell, surface and opening polygons. Openings find their host polygon by
            // this number.
            int _index_all = 10000000;
            // Position counter into the parallel Items and ItemsElementName arrays of several
            // gbXML types, reset before each scan. The element kind at position n of
            // ItemsElementName describes the value at position n of Items, so the counter's value
            // when a wanted kind is met is the index of its value.
            int _location_count = 0;

            //testing unit
            if (currentgbXML.lengthUnit == lengthUnitEnum.Feet || currentgbXML.lengthUnit == lengthUnitEnum.Inches || currentgbXML.lengthUnit == lengthUnitEnum.Miles || currentgbXML.lengthUnit == lengthUnitEnum.Yards)
            {
                // Feet, inches, miles and yards count as imperial length, and any other lengthUnit
                // is reported as SI. Only the reported flag depends on this test; the conversions
                // read the unit again on their own.
                b.add_Status(BackToGUI.e_StType.LengthIP, true);
            }
            else 
            {
                b.add_Status(BackToGUI.e_StType.LengthSI, true);
            }
            // Same split for the root areaUnit: the four square imperial units are reported as IP,
            // every other value as SI.
            if (currentgbXML.areaUnit == areaUnitEnum.SquareFeet || currentgbXML.areaUnit == areaUnitEnum.SquareInches || currentgbXML.areaUnit == areaUnitEnum.SquareMiles || currentgbXML.areaUnit == areaUnitEnum.SquareYards)
            {
                b.add_Status(BackToGUI.e_StType.AreaIP, true);
            }
            else
            {
                b.add_Status(BackToGUI.e_StType.AreaSI, true);
            }

            // ######## Schedule #### Schedule #### Schedule #### 
            foreach (var rootitem in gb.Items)
            {
                // Schedules are taken before any zone exists, and each root item is tested against
                // all three schedule types.
                if (rootitem is Schedule)
                {
                    WP.add_Schedule((Schedule)rootitem);
                }
                if (rootitem is WeekSchedule)
                {
                    WP.add_WeekSchedule((WeekSchedule)rootitem);
                }
                if (rootitem is DaySchedule)
                {
                    // Only day schedules are converted on the way in, through
                    // convertToSI.get_DayProfile; Schedule and WeekSchedule objects are passed to
                    // WP in their gbXML form.
                    WP.add_DayProfile(convertToSI.get_DayProfile((DaySchedule)rootitem));
                }
            }
            // ######## Schedule #### End

            // ###### Campus ####### Campus ####### Campus ####### Campus ###### 
            foreach (var rootitem in gb.Items)
            {
                // Each Campus runs the full location, building and surface passes, all writing
                // into Variant[0]. With several campuses, a later one's location values overwrite
                // the earlier ones, and their zones and components continue one shared numbering.
                if (rootitem is Campus)
                {
                    Campus campus = (Campus)rootitem;
                    // ####### Location ######### Location ######## Location ###### 
                    foreach (var item1 in campus.Items)
                    {
                        if (item1 is Location)
                        {
                            _location_count = 0;
                            Location location = (Location)item1;
                            // Latitude and longitude are written twice, into the climate location
                            // and into its PH_ClimateLocation, so both carry the same coordinates.
                            WP.Variants.Variant[0].ClimateLocation.Latitude.value = (double)location.Latitude;
                            WP.Variants.Variant[0].ClimateLocation.PH_ClimateLocation.Latitude.value = (double)location.Latitude;
                            WP.Variants.Variant[0].ClimateLocation.Longitude.value = (double)location.Longitude;
                            WP.Variants.Variant[0].ClimateLocation.PH_ClimateLocation.Longitude.value = (double)location.Longitude;
                            
                            Elevation elevation = location.Elevation;
                            // Elevation is optional; when it is absent, HeightNN keeps its
                            // previous value. When present it is converted with the model's root
                            // length unit, not with a unit of its own, so it lands in metres like
                            // the geometry.
                            if (elevation != null)
                            {
                                WP.Variants.Variant[0].ClimateLocation.HeightNN.value = gbconvert.getlenght_m((double)elevation.Value);
                            }
                            // The postal code is copied as given, null included when the element
                            // is missing.
                            WP.ProjectData.Building_PostalCode = location.ZipcodeOrPostalCode;

                            // CADModelAzimuth becomes the main-facade azimuth as a plain number,
                            // with no unit conversion.
                            WP.Variants.Variant[0].Building.BuildingGenerator.AzimuthMainFacade_N.value = (double)location.CADModelAzimuth;

                            _location_count++;
                        }
                        // This runs for each campus item, Location or not, so the Location flag is
                        // set whenever the campus has any items.
                        b.add_Status(BackToGUI.e_StType.Location, true);
                    }
                    // ####### Location ######### End

                    // ####### Building ######### Building ######## Building ###### 
                    foreach (var item1 in campus.Items)
                    {
                        // Storeys, infiltration flows and spaces are read in one pass over
                        // building.Items. Their document order fixes zone numbering, since each
                        // new zone gets the ident CountZones + 1 at the moment it is made.
                        if (item1 is Building)
                        {
                            Building building = (Building)item1;

                            // ########## BuildingStorey ############## BuildingStorey ############## BuildingStorey ###############

                            foreach (var item_BuildingStorey in building.Items)
                            {
                                if (item_BuildingStorey is BuildingStorey)
                                {
                                    BuildingStorey buildingStorey = (BuildingStorey)item_BuildingStorey;
                                    // Storeys only set the Floors flag here; their ids reach the
                                    // zones through each space's buildingStoreyIdRef.
                                    b.add_Status(BackToGUI.e_StType.Floors, true);

                                }

                                // ######### InfiltrationFlow ######## InfiltrationFlow ######### Infiltration flow
                                if (item_BuildingStorey is InfiltrationFlow)
                                {
                                    InfiltrationFlow infiltrationFlow = (InfiltrationFlow)item_BuildingStorey;

                                    // Loose, Average and Tight give leakage classes 1, 2 and 3,
                                    // and any other type gives 4. Several InfiltrationFlow
                                    // elements overwrite one another, and the class is
                                    // building-wide, not per zone. The Zone pass reports missing
                                    // air changes only for classes 1 to 3.
                                    if (infiltrationFlow.type == infiltrationTypeEnum.Loose)
                                    {
                                        WP.Variants.Variant[0].Building.LeakageClass = 1;
                                    }
                                    else if (infiltrationFlow.type == infiltrationTypeEnum.Average)
                                    {
                                        WP.Variants.Variant[0].Building.LeakageClass = 2;
                                    }
                                    else if (infiltrationFlow.type == infiltrationTypeEnum.Tight)
                                    {
                                    	WP.Variants.Variant[0].Building.LeakageClass = 3;
                                    }else{
                                    	WP.Variants.Variant[0].Building.LeakageClass = 4;
                                    }
                                }

                                // ######### Space ################### Space ################ Space ######################
                                if (item_BuildingStorey is Space)
                                {
                                    Space space = (Space)item_BuildingStorey;

                                    // With importSpaces each space becomes its own zone; otherwise
                                    // the else branch merges spaces into shared zones. The option
                                    // is not changed during the call, so one run does not mix the
                                    // two modes.
                                    if (options.importSpaces)
                                    {
                                        // These flags record which load elements this space
                                        // supplied, so the derived loads after the item loop only
                                        // use data that was present.
                                        bool bc_area = false;
                                        bool bc_peopleNumber = false;
                                        bool bc_heatGainTotal = false;
                                        bool bc_heatGainLatent = false;
                                        // The ident is one more than the current count and the
                                        // array index equals that count, a pairing that holds
                                        // while add_Zone appends at the end. Example: with 3
                                        // zones, the new zone has IdentNr 4 at index 3.
                                        int newZoneIdNr = WP.Variants.Variant[0].Building.Zones.CountZones + 1;
                                        int new_indexZone = WP.Variants.Variant[0].Building.Zones.CountZones;
                                        // The space id is the default name. Unless importIDsAsName
                                        // is set, a Name element replaces it, its string found in
                                        // Items at the position where ItemsElementName holds the
                                        // Name kind. With several Name elements, the last one
                                        // wins.
                                        string nametoUse = space.id;
                                        if (!options.importIDsAsName)
                                        {
                                            _location_count = 0;
                                            foreach (var item1_Space in space.ItemsElementName)
                                            {
                                                if (item1_Space == ItemsChoiceType2.Name)
                                                {
                                                    nametoUse = (string)space.Items[_location_count];
                                                }
                                                _location_count++;
                                            }
                                        }

                                        WP.Variants.Variant[0].Building.Zones.add_Zone(newZoneIdNr, space.id, space.zoneIdRef, nametoUse);
                                        // Storey, schedule ids and condition type are copied onto
                                        // the new zone because the merge branch matches spaces
                                        // against exactly these fields and the schedule linking at
                                        // the end reads the three schedule ids.
                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_storeyIdRef = space.buildingStoreyIdRef;
                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_lightScheduleIdRef = space.lightScheduleIdRef;
                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_equipmentScheduleIdRef = space.equipmentScheduleIdRef;
                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_peopleScheduleIdRef = space.peopleScheduleIdRef;
                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_conditionType = space.conditionType;
                                        WP.Ok_Zones = true;
                                                                               
                                        // Only ClosedShell children of a ShellGeometry are read,
                                        // and from them only PolyLoops, which are stored on the
                                        // zone. They become components and polygons later, when
                                        // the campus's last item is reached. ShellGeometry has its
                                        // own parallel arrays, hence the separate counter
                                        // _location_count1.
                                        if (options.importShellGeometrie)
                                        {
                                            _location_count = 0;
                                            foreach (var item1_Space in space.ItemsElementName)
                                            {
                                                if (item1_Space == ItemsChoiceType2.ShellGeometry)
                                                {
                                                    // The cast relies on Items and ItemsElementName
                                                    // staying in step, as the XmlSerializer choice
                                                    // pattern keeps them.
                                                    ShellGeometry shellGeometry = (ShellGeometry)space.Items[_location_count];
                                                    int _location_count1 = 0;
                                                    foreach (var item_ShellGeometry in shellGeometry.ItemsElementName)
                                                    {
                                                        if (item_ShellGeometry == ItemsChoiceType.ClosedShell)
                                                        {
                                                            ClosedShell closedShell = (ClosedShell)shellGeometry.Items[_location_count1];
                                                            foreach (var item_ClosedShell in closedShell.Items)
                                                            {
                                                                if (item_ClosedShell is PolyLoop)
                                                                {
                                                                    PolyLoop polyLoop = (PolyLoop)item_ClosedShell;

                                                                    // Each loop is stored on the zone as given, still in
                                                                    // the model's length unit; conversion to metres
                                                                    // happens when the shell components are built.
                                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].add_ZoneShellPolyLoop(polyLoop);

                                                                }
                                                            }
                                                        }
                                                        _location_count1++;
                                                    }
                                                }
                                                _location_count++;
                                            }
                                        }

                                        if (options.importAreaVolume)
                                        {
                                            // Naturally vented or unconditioned spaces are
                                            // excluded from HVAC in the calculation; this is only
                                            // checked when area and volume are imported.
                                            if (space.conditionType == conditionTypeEnum.NaturallyVentedOnly || space.conditionType == conditionTypeEnum.Unconditioned)
                                            {
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].IncludeHVACinCalculation = false;
                                            }
                                            // Items are handled in document order. Clearance
                                            // height is derived only when Area comes before
                                            // Volume, because bc_area is still false if Volume is
                                            // met first. The powers and people gains after the
                                            // loop do not depend on that order.
                                            foreach (var item_Space in space.Items)
                                            {
                                                if (item_Space is Area)
                                                {
                                                    Area area = (Area)item_Space;
                                                    // Floor area uses the model's root areaUnit, while
                                                    // power densities and people gains below carry their
                                                    // own unit element.
                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea = new UnitValue(convertToSI.get_m2(area.Value, currentgbXML.areaUnit), "m²");

                                                    bc_area = true;
                                                }
                                                if (item_Space is Volume)
                                                {
                                                    Volume volume = (Volume)item_Space;
                                                        // Net volume is marked with the choice labelled User
                                                        // defined and then given the value converted to m³
                                                        // from the root volumeUnit.
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].NetVolume_Selection = new ChoiceValue(6, "User defined");
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].NetVolume = new UnitValue(convertToSI.get_m3(volume.Value, currentgbXML.volumeUnit), "m³");

                                                        if (bc_area)
                                                        {
                                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].ClearanceHeight_Selection = new ChoiceValue(6, "User defined");
                                                            // Clearance height is net volume over floor area.
                                                            // Example: 300 m³ and 100 m² give 3 m. With a floor
                                                            // area of 0 the double division gives infinity or
                                                            // NaN rather than an exception.
                                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].ClearanceHeight.value = WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].NetVolume.value / WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value;
                                                        }
                                                    
                                                    // The Volume flag is set for each Volume element
                                                    // read.
                                                    b.add_Status(BackToGUI.e_StType.Volume, true);
                                                }
                                                if (item_Space is EquipPowerPerArea)
                                                {
                                                    EquipPowerPerArea equipPowerPerArea = (EquipPowerPerArea)item_Space;
                                                    // Equipment and light densities are converted to
                                                    // W/m² with each element's own unit and only stored
                                                    // here; the absolute watts are worked out after the
                                                    // loop, once the floor area is known.
                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_EquipPowerPerArea = convertToSI.get_W_m2(equipPowerPerArea.Value, equipPowerPerArea.unit);
                                                    
                                                }
                                                if (item_Space is PeopleNumber)
                                                {
                                                    PeopleNumber peopleNumber = (PeopleNumber)item_Space;

                                                    // The PeopleNumber element is stored whole, value
                                                    // and unit, because the head count depends on its
                                                    // unit and on floor area and is worked out later by
                                                    // get_NumberOfPeople.
                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber = peopleNumber;
                                                    bc_peopleNumber = true;
                                                }
                                                if (item_Space is LightPowerPerArea)
                                                {
                                                    LightPowerPerArea lightPowerPerArea = (LightPowerPerArea)item_Space;

                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_LightPowerPerArea = convertToSI.get_W_m2(lightPowerPerArea.Value, lightPowerPerArea.unit);
                                                }
                                                if (item_Space is PeopleHeatGain)
                                                {
                                                    PeopleHeatGain peopleHeatGain = (PeopleHeatGain)item_Space;

                                                    // A Total gain sets bc_heatGainTotal. Sensible and
                                                    // Latent both set bc_heatGainLatent, so either alone
                                                    // selects the latent-plus-sensible sum below, and
                                                    // the part not given contributes whatever its field
                                                    // already holds.
                                                    if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Total)
                                                    {
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainTotal = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit);
                                                        bc_heatGainTotal = true;
                                                    }
                                                    if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Sensible)
                                                    {
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainSensible = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit); ;
                                                        bc_heatGainLatent = true;
                                                    }
                                                    if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Latent)
                                                    {
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainLatent = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit); ;
                                                        bc_heatGainLatent = true;
                                                    }
                                                }
                                            }
                                        }else
                                        {
                                            // Without area and volume import, the visualized
                                            // volume, gross and net volume and floor area
                                            // selections are set to fixed choice numbers instead
                                            // of receiving values.
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].VisualizedVolume_Selection.ChoiceNumber = 2;
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].GrossVolume_Selection.ChoiceNumber = 7;
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].NetVolume_Selection.ChoiceNumber = 7;
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea_Selection.ChoiceNumber = 2;
                                        }
                                        // Absolute equipment and light power are density times
                                        // floor area. Example: 10 W/m² on 50 m² gives 500 W. A
                                        // density this space did not give leaves its field as it
                                        // was, and that value is multiplied instead.
                                        if (bc_area)
                                        {
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_EquipPower_W = WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_EquipPowerPerArea * WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value;
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_LightPower_W = WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_LightPowerPerArea * WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value;
                                        }
                                        // A Total gain takes precedence, then the
                                        // latent-plus-sensible sum. With neither, the default from
                                        // options is used only when UseDefaultLoads is set;
                                        // otherwise wp_PeopleHeatGain_W is not written. The head
                                        // count comes from get_NumberOfPeople with the stored
                                        // value, its unit and the zone floor area. Example: if it
                                        // yields 4 persons at a total of 120 W each, the zone gets
                                        // 480 W.
                                        if (bc_peopleNumber)
                                        {
                                            if (bc_heatGainTotal)
                                            {
                                                // get_NumberOfPeople is given the zone's
                                                // FloorArea.value even when this space had no Area
                                                // element, and then that field holds whatever it had
                                                // before.
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_PeopleHeatGain_W = (WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainTotal * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.unit, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value));
                                            }else
                                            if (bc_heatGainLatent)
                                            {
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_PeopleHeatGain_W = (WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainLatent * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.unit, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value));
                                                // The latent and sensible parts are each multiplied
                                                // by the same head count and added. Example: latent
                                                // 45 W and sensible 75 W with 2 persons give 90 +
                                                // 150 = 240 W.
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_PeopleHeatGain_W += (WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainSensible * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.unit, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value));
                                            }else
                                            if (options.UseDefaultLoads)
                                            {
                                                // Example: People_Heat_Source of 100 with 3 persons
                                                // gives 300 W. The PeopleHeatGainDefault flag tells
                                                // the caller that the default was used.
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_PeopleHeatGain_W = (options.People_Heat_Source * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.unit, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value));
                                                b.add_Status(BackToGUI.e_StType.PeopleHeatGainDefault, true);
                                            }
                                            // The People flag is set whenever the space has a
                                            // PeopleNumber, even if no gain was applied.
                                            b.add_Status(BackToGUI.e_StType.People, true);
                                        }
                                        // The Spaces flag is set once per imported space.
                                        b.add_Status(BackToGUI.e_StType.Spaces, true);
            
                                    }else
                                    {
                                        bool _spaceisMerged = false;
                                        int zoneIDRef = 0;
                                        int zone_index = 0;
                                        int _index_zone_count1 = 0;
                                        // Merge key: the same zone reference. For a space without
                                        // one, it is the same storey when grouping by storeys, or
                                        // any zone when not grouping. In every case the light,
                                        // people and equipment schedules and the condition type
                                        // must also match, so spaces with different loads stay in
                                        // separate zones. The space joins the first zone that
                                        // matches.
                                        for (_index_zone_count1 = 0; _index_zone_count1 < WP.Variants.Variant[0].Building.Zones.CountZones; _index_zone_count1++)
                                        {
                                            // Null schedule ids compare equal with ==, so a space
                                            // naming no schedules merges with a zone that names
                                            // none. Zones are scanned in creation order.
                                            if (((WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_IdRef == space.zoneIdRef && space.zoneIdRef != null) || (WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_storeyIdRef == space.buildingStoreyIdRef && space.zoneIdRef == null && options.importGroupBuildingStories) || (space.zoneIdRef == null && !options.importGroupBuildingStories))
                                                && WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_infos.gb_lightScheduleIdRef == space.lightScheduleIdRef  && WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_infos.gb_peopleScheduleIdRef == space.peopleScheduleIdRef
                                                  && WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_infos.gb_conditionType == space.conditionType && WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_infos.gb_equipmentScheduleIdRef == space.equipmentScheduleIdRef)
                                            {
                                                bool bc_area = false;
                                                bool bc_peopleNumber = false;
                                                bool bc_heatGainTotal = false;
                                                bool bc_heatGainLatent = false;
                                                // Area of this space alone, 0 until an Area element
                                                // is read. For a space without Area it stays 0, so
                                                // the people gain added below is computed with 0 m².
                                                double space_m2 = 0.0;
                                                _spaceisMerged = true;
                                                // zoneIDRef records the matched zone's ident;
                                                // zone_index is the position used for every update
                                                // below.
                                                zoneIDRef = WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].IdentNr;
                                                zone_index = _index_zone_count1;
                                                // The space id is appended to the zone's gb_IdSpace
                                                // by growing the array one slot. The surface pass
                                                // resolves AdjacentSpaceId through these lists, so
                                                // surfaces of a merged space attach to this zone.
                                                Array.Resize(ref WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_IdSpace, WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_IdSpace.Length + 1);
                                                WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_IdSpace[WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_IdSpace.Length - 1] = space.id;
                                                if (options.importAreaVolume)
                                                {
                                                    foreach (var item_Space in space.Items)
                                                    {
                                                        if (item_Space is Area)
                                                        {
                                                            Area area = (Area)item_Space;
                                                            space_m2 = convertToSI.get_m2(area.Value, currentgbXML.areaUnit);
                                                            // Area and volume add to the zone's running totals.
                                                            // Example: a 40 m² zone plus a 25 m² space becomes
                                                            // 65 m², and clearance height is then recomputed
                                                            // from the summed volume and area.
                                                            WP.Variants.Variant[0].Building.Zones.Zone[zone_index].FloorArea.value += space_m2;

                                                            bc_area = true;
                                                        }
                                                        if (item_Space is Volume)
                                                        {
                                                            Volume volume = (Volume)item_Space;

                                                            // Unlike the branches that create a zone, this one
                                                            // adds to the existing value objects and leaves the
                                                            // volume and clearance-height selections as they
                                                            // were.
                                                            WP.Variants.Variant[0].Building.Zones.Zone[zone_index].NetVolume.value += convertToSI.get_m3(volume.Value, currentgbXML.volumeUnit);
                                                            if (bc_area)
                                                            {
                                                                WP.Variants.Variant[0].Building.Zones.Zone[zone_index].ClearanceHeight.value = WP.Variants.Variant[0].Building.Zones.Zone[zone_index].NetVolume.value / WP.Variants.Variant[0].Building.Zones.Zone[zone_index].FloorArea.value;
                                                            }
                                                            b.add_Status(BackToGUI.e_StType.Volume, true);
                                                        }
                                                        if (item_Space is EquipPowerPerArea)
                                                        {
                                                            EquipPowerPerArea equipPowerPerArea = (EquipPowerPerArea)item_Space;
                                                            // Densities, the PeopleNumber element and per-person
                                                            // gains overwrite the zone's values, so the zone
                                                            // keeps those of the last merged space that had
                                                            // them, while the absolute watts below accumulate.
                                                            WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_EquipPowerPerArea = convertToSI.get_W_m2(equipPowerPerArea.Value, equipPowerPerArea.unit);
                                                        }
                                                        if (item_Space is PeopleNumber)
                                                        {
                                                            PeopleNumber peopleNumber = (PeopleNumber)item_Space;
                                                            WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber = peopleNumber;
                                                            bc_peopleNumber = true;
                                                        }
                                                        if (item_Space is LightPowerPerArea)
                                                        {
                                                            LightPowerPerArea lightPowerPerArea = (LightPowerPerArea)item_Space;

                                                            WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_LightPowerPerArea = convertToSI.get_W_m2(lightPowerPerArea.Value, lightPowerPerArea.unit);
                                                        }
                                                        if (item_Space is PeopleHeatGain)
                                                        {
                                                            PeopleHeatGain peopleHeatGain = (PeopleHeatGain)item_Space;

                                                            if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Total)
                                                            {
                                                                // A gain element has one type, so this else-if chain
                                                                // gives the same result as the separate tests in the
                                                                // other two paths.
                                                                WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleHeatGainTotal = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit);
                                                                bc_heatGainTotal = true;
                                                            }else
                                                            if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Sensible)
                                                            {
                                                                WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleHeatGainSensible = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit);
                                                                bc_heatGainLatent = true;
                                                            }else
                                                            if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Latent)
                                                            {
                                                                WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleHeatGainLatent = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit);
                                                                bc_heatGainLatent = true;
                                                            }
                                                        }
                                                    }
                                                }else
                                                {

                                                }
                                                // Example: 8 W/m² of equipment on a 25 m² space adds
                                                // 200 W to wp_EquipPower_W.
                                                if (bc_area)
                                                {
                                                    WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.wp_EquipPower_W += WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_EquipPowerPerArea * space_m2;
                                                    WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.wp_LightPower_W += WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_LightPowerPerArea * space_m2;
                                                }
                                                // People gains are added with +=, so each merged
                                                // space contributes its gain on top of the zone
                                                // total. Powers and head count use the space's own
                                                // area, not the zone's running total.
                                                if (bc_peopleNumber)
                                                {
                                                    if (bc_heatGainTotal)
                                                    {
                                                        WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.wp_PeopleHeatGain_W += (WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleHeatGainTotal * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber.unit, space_m2));
                                                    }else
                                                    if (bc_heatGainLatent)
                                                    {
                                                        WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.wp_PeopleHeatGain_W += (WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleHeatGainLatent * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber.unit, space_m2));
                                                        WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.wp_PeopleHeatGain_W += (WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleHeatGainSensible * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber.unit, space_m2));
                                                    }else
                                                    if (options.UseDefaultLoads)
                                                    {
                                                        // Same default as in the importSpaces branch, but
                                                        // added onto the zone total with this space's own
                                                        // area.
                                                        WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.wp_PeopleHeatGain_W += (options.People_Heat_Source * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[zone_index].gb_infos.gb_PeopleNumber.unit, space_m2));
                                                        b.add_Status(BackToGUI.e_StType.PeopleHeatGainDefault, true);
                                                    }
                                                }
                                                // Ends the scan at the first matching zone, so the
                                                // space is recorded and summed in one zone only.
                                                break;
                                            }
                                        }
                                        // No zone matched, so a new zone is made much as in the
                                        // importSpaces branch, but named by the space's zoneIdRef,
                                        // not by a Name element or the id; a space without
                                        // zoneIdRef passes null as the name. The Zone pass may
                                        // later replace it with the Zone element's name.
                                        if (!_spaceisMerged)
                                        {
                                            bool bc_area = false;
                                            bool bc_peopleNumber = false;
                                            // Only bc_heatGainTotal is tracked here: when the
                                            // space has a PeopleNumber but no Total gain, the
                                            // latent-plus-sensible sum is used, with no
                                            // default-load fallback, even if the space gave
                                            // neither part.
                                            bool bc_heatGainTotal = false;

                                            // Same ident and index pairing as in the importSpaces
                                            // branch, valid while add_Zone appends.
                                            int newZoneIdNr = WP.Variants.Variant[0].Building.Zones.CountZones + 1;
                                            int new_indexZone = WP.Variants.Variant[0].Building.Zones.CountZones;

                                            WP.Variants.Variant[0].Building.Zones.add_Zone(newZoneIdNr, space.id, space.zoneIdRef, space.zoneIdRef);
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_storeyIdRef = space.buildingStoreyIdRef;
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_lightScheduleIdRef = space.lightScheduleIdRef;
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_equipmentScheduleIdRef = space.equipmentScheduleIdRef;
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_peopleScheduleIdRef = space.peopleScheduleIdRef;
                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_conditionType = space.conditionType;
                                            WP.Ok_Zones = true;
                                            if (options.importAreaVolume)
                                            {
                                                // Same HVAC exclusion rule as in the importSpaces
                                                // branch.
                                                if (space.conditionType == conditionTypeEnum.NaturallyVentedOnly || space.conditionType == conditionTypeEnum.Unconditioned)
                                                {
                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].IncludeHVACinCalculation = false;
                                                }
                                                foreach (var item_Space in space.Items)
                                                {
                                                    if (item_Space is Area)
                                                    {
                                                        Area area = (Area)item_Space;
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea = new UnitValue(convertToSI.get_m2(area.Value, currentgbXML.areaUnit), "m²");

                                                        bc_area = true;
                                                    }
                                                    if (item_Space is Volume)
                                                    {
                                                        Volume volume = (Volume)item_Space;
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].NetVolume_Selection = new ChoiceValue(6, "User defined");
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].NetVolume = new UnitValue(convertToSI.get_m3(volume.Value, currentgbXML.volumeUnit), "m³");

                                                        if (bc_area)
                                                        {
                                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].ClearanceHeight_Selection = new ChoiceValue(6, "User defined");
                                                            // Example: 150 m³ over 60 m² gives a clearance
                                                            // height of 2.5 m.
                                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].ClearanceHeight.value = WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].NetVolume.value / WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value;
                                                        }
                                                        b.add_Status(BackToGUI.e_StType.Volume, true);
                                                    }
                                                    if (item_Space is EquipPowerPerArea)
                                                    {
                                                        EquipPowerPerArea equipPowerPerArea = (EquipPowerPerArea)item_Space;
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_EquipPowerPerArea = convertToSI.get_W_m2(equipPowerPerArea.Value, equipPowerPerArea.unit);

                                                    }
                                                    if (item_Space is PeopleNumber)
                                                    {
                                                        PeopleNumber peopleNumber = (PeopleNumber)item_Space;
                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber = peopleNumber;
                                                        bc_peopleNumber = true;
                                                    }
                                                    if (item_Space is LightPowerPerArea)
                                                    {
                                                        LightPowerPerArea lightPowerPerArea = (LightPowerPerArea)item_Space;

                                                        WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_LightPowerPerArea = convertToSI.get_W_m2(lightPowerPerArea.Value, lightPowerPerArea.unit);
                                                    }
                                                    if (item_Space is PeopleHeatGain)
                                                    {
                                                        PeopleHeatGain peopleHeatGain = (PeopleHeatGain)item_Space;

                                                        if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Total)
                                                        {
                                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainTotal = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit);
                                                            bc_heatGainTotal = true;
                                                        }
                                                        if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Sensible)
                                                        {
                                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainSensible = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit); ;
                                                        }
                                                        if (peopleHeatGain.heatGainType == peopleHeatGainTypeEnum.Latent)
                                                        {
                                                            WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainLatent = convertToSI.get_W_Pers(peopleHeatGain.Value, peopleHeatGain.unit); ;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].VisualizedVolume_Selection.ChoiceNumber = 2;
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].GrossVolume_Selection.ChoiceNumber = 7;
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].NetVolume_Selection.ChoiceNumber = 7;
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea_Selection.ChoiceNumber = 2;
                                            }
                                            if (bc_area)
                                            {
                                                // The zone is new, so powers are assigned rather
                                                // than added; a later space merged into it adds to
                                                // these values with its own area.
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_EquipPower_W = WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_EquipPowerPerArea * WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value;
                                                WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_LightPower_W = WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_LightPowerPerArea * WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value;
                                            }
                                            if (bc_peopleNumber)
                                            {
                                                if (bc_heatGainTotal)
                                                {
                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_PeopleHeatGain_W = (WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainTotal * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.unit, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value));
                                                }else{
                                                    // Example: latent 45 W and sensible 75 W per person
                                                    // with 2 persons give 240 W in total.
                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_PeopleHeatGain_W = (WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainLatent * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.unit, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value));
                                                    WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.wp_PeopleHeatGain_W += (WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleHeatGainSensible * convertToSI.get_NumberOfPeople(WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.Value, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].gb_infos.gb_PeopleNumber.unit, WP.Variants.Variant[0].Building.Zones.Zone[new_indexZone].FloorArea.value));
                                                }
                                            }
                                        }
                                    }
                                   
                                }
                            }
                            // Set once per building after its items, whether or not it produced
                            // zones.
                            b.add_Status(BackToGUI.e_StType.Zones, true);
                        }
                        
                        // Every collected shell loop becomes its own component of type 3, the type
                        // the surface pass gives ordinary envelope surfaces. The zone is on the
                        // inside and outer air on the outside. This runs once, at the campus's last
                        // item, when the zones of all its buildings are in.
                        if (options.importShellGeometrie && item1 == campus.Items.Last())
                        {
                            // newCVO and newCVI are made once per zone, and the same two objects
                            // are assigned to each shell component of that zone. The loop covers
                            // all zones in Variant[0], not just those from this campus.
                            foreach (WPZone _currezone in WP.Variants.Variant[0].Building.Zones.Zone)
                            {
                                ChoiceValue newCVO = new ChoiceValue(-1, "Outer air");
                                ChoiceValue newCVI = new ChoiceValue(_currezone.IdentNr, _currezone.Name);

                                foreach (PolyLoop shell in _currezone.ZoneShell)
                                {
                                    // As with zones, ident count + 1 pairs with index count only
                                    // while add_Component appends.
                                    int newComponentIdNr = WP.Variants.Variant[0].Building.Components.ComponentCount + 1;
                                    int newcomponent_index = WP.Variants.Variant[0].Building.Components.ComponentCount;
                                    WP.Variants.Variant[0].Building.Components.add_Component(newComponentIdNr, "1", 3, "1", "BuildingShell");
                                    WP.Variants.Variant[0].Building.Components.Component[newcomponent_index].InnerAttachment = newCVI;
                                    WP.Variants.Variant[0].Building.Components.Component[newcomponent_index].OuterAttachment = newCVO;

                                    WP.Ok_Components = true;

                                    Polygon new_Polygon = new Polygon();
                                    // The point list starts with one IndexValue. The first point
                                    // fills it, which relies on its value reading 0 before use;
                                    // each later point appends a fresh slot.
                                    new_Polygon.IdentNrPoints = new IdentNrArray();
                                    IndexValue tmpIndValue = new IndexValue();
                                    IndexValue[] tmpIndValueArray = { tmpIndValue };
                                    new_Polygon.IdentNrPoints.IdentNr = tmpIndValueArray;
                                    int indval = 0;

                                    foreach (var CartPoint in shell.Items)
                                    {
                                        int index_coord = 0;
                                        Vertix _tmpNewVertix = new Vertix();
                                        // Coordinates are taken by position, the first as X, the
                                        // second as Y and the third as Z; further coordinates are
                                        // skipped, and a missing one leaves its field at the
                                        // Vertix default.
                                        foreach (var coord in CartPoint.Items)
                                        {
                                            if (index_coord == 0)
                                            {
                                                // Unlike the raw loops kept on the zone, these
                                                // coordinates are converted here, so the shared
                                                // vertex array holds metres only.
                                                _tmpNewVertix.X = gbconvert.getlenght_m(coord.Value);
                                            }
                                            else if (index_coord == 1)
                                            {
                                                _tmpNewVertix.Y = gbconvert.getlenght_m(coord.Value);
                                            }
                                            else if (index_coord == 2)
                                            {
                                                _tmpNewVertix.Z = gbconvert.getlenght_m(coord.Value);
                                            }
                                            index_coord += 1;
                                        }
                                        // Vertices are merged across the whole model by exact
                                        // double equality after unit conversion. Neighbouring
                                        // loops that repeat a corner therefore share one ident
                                        // number, but coordinates that differ only by rounding
                                        // become separate vertices. The seed element is no vertex
                                        // and is not compared while _countVertix_all is 0.
                                        bool _doubleVertix = false;
                                        //double
                                        foreach (Vertix _checkVertix in _Vertix_array_all)
                                        {
                                            // The scan does not stop at a hit. Points are appended
                                            // only when no hit is found, so the array holds no two
                                            // equal points and at most one entry can match.
                                            if (_countVertix_all > 0 && _checkVertix.X == _tmpNewVertix.X && _checkVertix.Y == _tmpNewVertix.Y && _checkVertix.Z == _tmpNewVertix.Z)
                                            {
                                                _tmpNewVertix.IdentNr = _checkVertix.IdentNr;
                                                _doubleVertix = true;
                                            }

                                        }
                                        if (_doubleVertix == false) {
                                            // The first distinct point fills the seed slot 0 and
                                            // later ones grow the array. Each vertex's index is
                                            // its array position and its IdentNr comes from
                                            // _index_Vertix, so IdentNr equals index + 1 for each
                                            // stored vertex. A repeated point only borrows the
                                            // existing ident.
                                            _tmpNewVertix.IdentNr = _index_Vertix;
                                            _index_Vertix++;
                                            if (_countVertix_all > 0)
                                            {
                                                Array.Resize(ref _Vertix_array_all, _Vertix_array_all.Length + 1);
                                                _tmpNewVertix.index = (_Vertix_array_all.Length - 1);
                                                _Vertix_array_all[_Vertix_array_all.Length - 1] = _tmpNewVertix;
                                            }
                                            else
                                            {
                                                _tmpNewVertix.index = (_Vertix_array_all.Length - 1);
                                                _Vertix_array_all[_Vertix_array_all.Length - 1] = _tmpNewVertix;
                                            }
                                            _countVertix_all++;
                                        }
                                        // Example: a four-point loop whose points get idents 5, 6,
                                        // 7 and 8 ends with four entries holding 5 to 8 at index 0
                                        // to 3; a repeated corner repeats its ident.
                                        if (new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value == 0)
                                        {
                                            new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value = _tmpNewVertix.IdentNr;
                                            new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].index = indval;
                                        }
                                        else
                                        {
                                            // Each later point grows the list by one fresh
                                            // IndexValue, so the list length equals the loop's
                                            // point count.
                                            Array.Resize(ref new_Polygon.IdentNrPoints.IdentNr, new_Polygon.IdentNrPoints.IdentNr.Length + 1);
                                            new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1] = new IndexValue();
                                            new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value = _tmpNewVertix.IdentNr;
                                            new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].index = indval;
                                        }
                                        indval++;
                                    }

                                    // The polygon is attached to its component by ident number and
                                    // also kept in the local array, the first one overwriting the
                                    // seed; its index field is its array position.
                                    new_Polygon.IdentNr = _index_all;
                                    WP.Variants.Variant[0].add_PolygonToComponent(new_Polygon, newComponentIdNr);
                                    if (_countPolygon_all > 0)
                                    {
                                        Array.Resize(ref _Polygon_array_all, _Polygon_array_all.Length + 1);
                                        new_Polygon.index = (_Polygon_array_all.Length - 1);
                                        _Polygon_array_all[_Polygon_array_all.Length - 1] = new_Polygon;
                                    }
                                    else
                                    {
                                        new_Polygon.index = (_Polygon_array_all.Length - 1);
                                        _Polygon_array_all[_Polygon_array_all.Length - 1] = new_Polygon;
                                    }
                                    _countPolygon_all++;
                                    // The ident counter advances after each polygon, whether or
                                    // not it replaced the seed.
                                    _index_all++;
                                }
                            }
                        }
                    }

                    // ######## Surface ######### Surface ######## Surface ############### 
                    foreach (var item1 in campus.Items)
                    {
                        // Surfaces and openings are read only when shell geometry is off: both
                        // sources feed the same vertex and polygon arrays and are alternatives.
                        // Surfaces are taken from campus.Items, not from a Building.
                        if (item1 is Surface && !options.importShellGeometrie)
                        {
                            Surface surface = (Surface)item1;
                           
                            // Shade surfaces are skipped unless importShadingComponents is set;
                            // every other surface type is imported.
                            if (surface.surfaceType != surfaceTypeEnum.Shade || options.importShadingComponents)
                            {
                                int _polygonIDRef = 0;
                                int new_componentIdNr = 1;
                                bool choice2_set = false;
                                bool choice1_set = false;
                                // wp_cvChoice2 becomes the component's inner side and wp_cvChoice1
                                // its outer side. The outer side starts as ground (-2) for
                                // underground slabs, walls, ceilings and slab-on-grade, and as
                                // outer air (-1) otherwise; either side may be replaced below by
                                // the zone of an adjacent space.
                                ChoiceValue wp_cvChoice2 = new ChoiceValue(-1, "Outer air");
                                ChoiceValue wp_cvChoice1 = new ChoiceValue(-1, "Outer air");
                                if (surface.surfaceType == surfaceTypeEnum.UndergroundSlab || surface.surfaceType == surfaceTypeEnum.UndergroundWall || surface.surfaceType == surfaceTypeEnum.SlabOnGrade || surface.surfaceType == surfaceTypeEnum.UndergroundCeiling )
                                {
                                    wp_cvChoice1 = new ChoiceValue(-2, "Ground");
                                }else
                                {
                                    wp_cvChoice1 = new ChoiceValue(-1, "Outer air");
                                }
                                foreach (var SuraceItem in surface.Items)
                                {
                                    if (SuraceItem is AdjacentSpaceId)
                                    {
                                        AdjacentSpaceId adjacentSpaceId = (AdjacentSpaceId)SuraceItem;
                                        // The first AdjacentSpaceId whose space id appears in some
                                        // zone's gb_IdSpace sets the inner side, and any later
                                        // match replaces the outer side. Example: space A in zone
                                        // 2, then space B in zone 5, gives inner 2 and outer 5. An
                                        // id found in no zone changes nothing.
                                        for (int _index_zone_count1 = 0; _index_zone_count1 < WP.Variants.Variant[0].Building.Zones.Zone.Length; _index_zone_count1++)
                                        {
                                            for (int _index_zone_count2 = 0; _index_zone_count2 < WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_IdSpace.Length; _index_zone_count2++)
                                            {
                                                if (WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].gb_IdSpace[_index_zone_count2] == adjacentSpaceId.spaceIdRef)
                                                {
                                                    if (!choice2_set)
                                                    {
                                                        wp_cvChoice2 = new ChoiceValue(WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].IdentNr, WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].Name);
                                                        choice2_set = true;
                                                    }
                                                    else
                                                    {
                                                        wp_cvChoice1 = new ChoiceValue(WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].IdentNr, WP.Variants.Variant[0].Building.Zones.Zone[_index_zone_count1].Name);
                                                        choice1_set = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                foreach (var SuraceItem in surface.Items)
                                {
                                    if (SuraceItem is PlanarGeometry)
                                    {
                                        bool _componentIsMerged = false;
                                        // Each PolyLoop is converted to metres into a throwaway
                                        // Vertices list just to compute its normal, and
                                        // surClinling keeps the inclination of the last loop.
                                        // These points do not enter the shared vertex array, which
                                        // only the second loop below fills.
                                        double surClinling = 0.0;
                                        PlanarGeometry planarGeometry = (PlanarGeometry)SuraceItem;
                                        foreach (var planarGeometryItem in planarGeometry.Items)
                                        {
                                            
                                            Polygon calcPolygon = new Polygon();
                                            Vertices testVertix = new Vertices();
                                            if (planarGeometryItem is PolyLoop)
                                            {
                                                PolyLoop polyLoop = (PolyLoop)planarGeometryItem;
                                                IndexValue tmpIndValue = new IndexValue();
                                                IndexValue[] tmpIndValueArray = { tmpIndValue };
                                                int indval= 0;
                                                foreach (var CartPoint in polyLoop.Items)
                                                {
                                                    int index_coord = 0;
                                                    Vertix _tmpNewVertix = new Vertix();
                                                    foreach (var coord in CartPoint.Items)
                                                    {
                                                        if (index_coord == 0)
                                                        {
                                                            _tmpNewVertix.X = gbconvert.getlenght_m(coord.Value);
                                                        }
                                                        else if (index_coord == 1)
                                                        {
                                                            _tmpNewVertix.Y = gbconvert.getlenght_m(coord.Value);
                                                        }
                                                        else if (index_coord == 2)
                                                        {
                                                            _tmpNewVertix.Z = gbconvert.getlenght_m(coord.Value);
                                                        }
                                                        index_coord += 1;
                                                    }
                                                    testVertix.add_Vertix(_tmpNewVertix.X, _tmpNewVertix.Y, _tmpNewVertix.Z);
                                                }
                                            }
                                            // Only the inclination is taken from this throwaway
                                            // polygon. For a PlanarGeometry item that is not a
                                            // PolyLoop, the vertex list is empty when this runs.
                                            calcPolygon.CalcNormalVector(testVertix);
                                            surClinling = calcPolygon.Inclination;
               
                                        }
                                        // When grouping, a surface joins an existing component
                                        // with a gb_Surface of the same type, construction, sun
                                        // exposure and shade schedule, the same attachments and
                                        // exactly equal inclination. The scan does not break, so
                                        // the last match wins. Inclination is compared with ==, so
                                        // near-equal doubles stay apart.
                                        if (options.importGroupedComponents)
                                        {
                                            for (int _index_comp_count1 = 0; _index_comp_count1 < WP.Variants.Variant[0].Building.Components.ComponentCount; _index_comp_count1++)
                                            {

                                                if (WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Surface != null)
                                                {                                                       
                                                    if (surface.surfaceType == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Surface.surfaceType && surface.constructionIdRef == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Surface.constructionIdRef && surface.exposedToSun == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Surface.exposedToSun && surface.scheduleShadeIdRef == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Surface.scheduleShadeIdRef && wp_cvChoice2.ChoiceNumber == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].InnerAttachment.ChoiceNumber && wp_cvChoice1.ChoiceNumber == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].OuterAttachment.ChoiceNumber  && surClinling == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].Inclination)
                                                    {
                                                        _componentIsMerged = true;
                                                        new_componentIdNr = WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].IdentNr;
                                                    }
                                                }
                                            }
                                        }else{
                                            _componentIsMerged = false;
                                        }
                                        if (!_componentIsMerged)
                                        {
                                            // The name is the surface type when grouping;
                                            // otherwise it is the type plus the Name element, so
                                            // an UndergroundWall named North gives
                                            // "UndergroundWall - North", or the id when
                                            // importIDsAsName is set. Without a Name element in
                                            // the middle case the name stays empty.
                                            String _new_name = "";
                                            if (options.importGroupedComponents)
                                            {
                                                _new_name = surface.surfaceType.ToString();
                                            }else{
                                                if (!options.importIDsAsName)
                                                {
                                                    _location_count = 0;
                                                    foreach (var item1_Surface in surface.ItemsElementName)
                                                    {
                                                        if (item1_Surface == ItemsChoiceType6.Name)
                                                        {
                                                            _new_name = surface.surfaceType.ToString() + " - " + (string)surface.Items[_location_count];
                                                        }
                                                        _location_count++;
                                                    }
                                                }else{
                                                    _new_name = surface.id;
                                                }
                                            }
                                            // A new component takes ident count + 1 and index
                                            // count. A merged surface instead keeps
                                            // new_componentIdNr from the matched component, and
                                            // its polygons go there.
                                            new_componentIdNr = WP.Variants.Variant[0].Building.Components.ComponentCount + 1;
                                            int new_index_Component = WP.Variants.Variant[0].Building.Components.ComponentCount;
                                            // The type number passed to add_Component is 6 for Air
                                            // surfaces, 1 for Shade and 3 for any other type. Type
                                            // 1 is the one the shade containment check near the
                                            // end looks for.
                                            if (surface.surfaceType == surfaceTypeEnum.Air)
                                            {
                                                WP.Variants.Variant[0].Building.Components.add_Component(new_componentIdNr, surface.id, 6, surface.constructionIdRef, surface, _new_name);
                                            }else if(surface.surfaceType == surfaceTypeEnum.Shade)
                                            {
                                                WP.Variants.Variant[0].Building.Components.add_Component(new_componentIdNr, surface.id, 1, surface.constructionIdRef, surface, _new_name);
                                            } else
                                            {
                                                WP.Variants.Variant[0].Building.Components.add_Component(new_componentIdNr, surface.id, 3, surface.constructionIdRef, surface, _new_name);
                                            }
                                            WP.Variants.Variant[0].Building.Components.Component[new_index_Component].InnerAttachment = wp_cvChoice2;
                                            WP.Variants.Variant[0].Building.Components.Component[new_index_Component].OuterAttachment = wp_cvChoice1;
                                            // Stored so later surfaces can be compared with this
                                            // component when grouping.
                                            WP.Variants.Variant[0].Building.Components.Component[new_index_Component].Inclination = surClinling;
                                            WP.Ok_Components = true;
                                        }
                                        // Every PolyLoop is added to the component chosen above,
                                        // new or merged, so a grouped component collects the
                                        // polygons of all surfaces that matched it.
                                        foreach (var planarGeometryItem in planarGeometry.Items)
                                        {
                                            if (planarGeometryItem is PolyLoop)
                                            {
                                                PolyLoop polyLoop = (PolyLoop)planarGeometryItem;
                                                Polygon new_Polygon = new Polygon();
                                                new_Polygon.IdentNrPoints = new IdentNrArray();
                                                IndexValue tmpIndValue = new IndexValue();
                                                IndexValue[] tmpIndValueArray = { tmpIndValue };
                                                new_Polygon.IdentNrPoints.IdentNr = tmpIndValueArray;
                                                int indval = 0;
                                                foreach (var CartPoint in polyLoop.Items)
                                                {
                                                    int index_coord = 0;
                                                    Vertix _tmpNewVertix = new Vertix();
                                                    foreach (var coord in CartPoint.Items)
                                                    {
                                                        if (index_coord == 0)
                                                        {
                                                            _tmpNewVertix.X = gbconvert.getlenght_m(coord.Value);
                                                        }
                                                        else if (index_coord == 1)
                                                        {
                                                            _tmpNewVertix.Y = gbconvert.getlenght_m(coord.Value);
                                                        }
                                                        else if (index_coord == 2)
                                                        {
                                                            _tmpNewVertix.Z = gbconvert.getlenght_m(coord.Value);
                                                        }
                                                        index_coord += 1;
                                                    }
                                                    // Deduplication and numbering follow the shell
                                                    // rules, so surface and opening polygons share
                                                    // corners with each other and with any earlier
                                                    // polygon.
                                                    bool _doubleVertix = false;
                                                    //double
                                                    foreach (Vertix _checkVertix in _Vertix_array_all)
                                                    {
                                                        if (_countVertix_all > 0 && _checkVertix.X == _tmpNewVertix.X && _checkVertix.Y == _tmpNewVertix.Y && _checkVertix.Z == _tmpNewVertix.Z)
                                                        {
                                                            _tmpNewVertix.IdentNr = _checkVertix.IdentNr;
                                                            _doubleVertix = true;
                                                        }

                                                    }
                                                    if (_doubleVertix == false)
                                                    {
                                                        _tmpNewVertix.IdentNr = _index_Vertix;
                                                        _index_Vertix++;
                                                        if (_countVertix_all > 0)
                                                        {
                                                            Array.Resize(ref _Vertix_array_all, _Vertix_array_all.Length + 1);
                                                            _tmpNewVertix.index = (_Vertix_array_all.Length - 1);
                                                            _Vertix_array_all[_Vertix_array_all.Length - 1] = _tmpNewVertix;
                                                        }
                                                        else
                                                        {
                                                            _tmpNewVertix.index = (_Vertix_array_all.Length - 1);
                                                            _Vertix_array_all[_Vertix_array_all.Length - 1] = _tmpNewVertix;
                                                        }
                                                        _countVertix_all++;
                                                    }
                                                    if (new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value == 0)
                                                    {
                                                        new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value = _tmpNewVertix.IdentNr;
                                                        new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].index = indval;
                                                    }
                                                    else
                                                    {
                                                        Array.Resize(ref new_Polygon.IdentNrPoints.IdentNr, new_Polygon.IdentNrPoints.IdentNr.Length + 1);
                                                        new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1] = new IndexValue();
                                                        new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value = _tmpNewVertix.IdentNr;
                                                        new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].index = indval;
                                                    }
                                                    indval++;
                                                }
                                                
                                                new_Polygon.IdentNr = _index_all;
                                                // The ident of the surface's latest polygon is kept
                                                // so its openings can register their polygons as
                                                // inside it.
                                                _polygonIDRef = new_Polygon.IdentNr;

                                                // add_PolygonToComponent links by component ident,
                                                // which is why new_componentIdNr must hold the new
                                                // or the matched component's ident at this point.
                                                WP.Variants.Variant[0].add_PolygonToComponent(new_Polygon, new_componentIdNr);

                                                if (_countPolygon_all > 0)
                                                {
                                                    Array.Resize(ref _Polygon_array_all, _Polygon_array_all.Length + 1);
                                                    new_Polygon.index = (_Polygon_array_all.Length - 1);
                                                    _Polygon_array_all[_Polygon_array_all.Length - 1] = new_Polygon;
                                                }
                                                else
                                                {
                                                    new_Polygon.index = (_Polygon_array_all.Length - 1);
                                                    _Polygon_array_all[_Polygon_array_all.Length - 1] = new_Polygon;
                                                }
                                                _countPolygon_all++;
                                                _index_all++;
                                            }
                                        }
                                    }
                                }

                                foreach (var SuraceItem in surface.Items)
                                {
                                    // Openings run after the surface's own polygons, so
                                    // _polygonIDRef already names the host polygon. They reuse the
                                    // surface's attachments, so each opening faces the same zones
                                    // or outer side as its host.
                                    if (SuraceItem is Opening)
                                    {
                                        Opening opening = (Opening)SuraceItem;
                                        bool _componentIsMerged = false;
                                        double surClinling = 0.0;
                                        // Inclination is computed as for surfaces, from a
                                        // throwaway vertex list, keeping the last loop's value.
                                        foreach(var openingItem in opening.Items){
                                            if (openingItem is PlanarGeometry)
                                            {
                                                PlanarGeometry planarGeometry = (PlanarGeometry)openingItem;
                                                foreach (var planarGeometryItem in planarGeometry.Items)
                                                {
                                                    Polygon calcPolygon = new Polygon();
                                                    Vertices testVertix = new Vertices();
                                                    if (planarGeometryItem is PolyLoop)
                                                    {
                                                        PolyLoop polyLoop = (PolyLoop)planarGeometryItem;
                                                        IndexValue tmpIndValue = new IndexValue();
                                                        IndexValue[] tmpIndValueArray = { tmpIndValue };
                                                        int indval = 0;
                                                        foreach (var CartPoint in polyLoop.Items)
                                                        {
                                                            int index_coord = 0;
                                                            Vertix _tmpNewVertix = new Vertix();
                                                            foreach (var coord in CartPoint.Items)
                                                            {
                                                                if (index_coord == 0)
                                                                {
                                                                    _tmpNewVertix.X = gbconvert.getlenght_m(coord.Value);
                                                                }
                                                                else if (index_coord == 1)
                                                                {
                                                                    _tmpNewVertix.Y = gbconvert.getlenght_m(coord.Value);
                                                                }
                                                                else if (index_coord == 2)
                                                                {
                                                                    _tmpNewVertix.Z = gbconvert.getlenght_m(coord.Value);
                                                                }
                                                                index_coord += 1;
                                                            }
                                                            testVertix.add_Vertix(_tmpNewVertix.X, _tmpNewVertix.Y, _tmpNewVertix.Z);
                                                        }
                                                    }
                                                    calcPolygon.CalcNormalVector(testVertix);
                                                    surClinling = calcPolygon.Inclination;
                                                }
                                            }
                                        }
                                        // Grouped openings merge on opening type, construction,
                                        // window type, interior and exterior shade types with
                                        // their Specified flags, attachments and exact
                                        // inclination; as with surfaces, the last match wins, and
                                        // components without gb_Opening are skipped.
                                        if (options.importGroupedComponents)
                                        {
                                            for (int _index_comp_count1 = 0; _index_comp_count1 < WP.Variants.Variant[0].Building.Components.ComponentCount; _index_comp_count1++)
                                            {

                                                if (WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening != null)
                                                {
                                                    if (opening.openingType == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening.openingType && opening.constructionIdRef == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening.constructionIdRef && opening.exteriorShadeType == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening.exteriorShadeType && opening.exteriorShadeTypeSpecified == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening.exteriorShadeTypeSpecified && opening.interiorShadeType == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening.interiorShadeType && opening.interiorShadeTypeSpecified == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening.interiorShadeTypeSpecified && opening.openingType == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening.openingType && opening.windowTypeIdRef == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].gb_Opening.windowTypeIdRef  && wp_cvChoice2.ChoiceNumber == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].InnerAttachment.ChoiceNumber && wp_cvChoice1.ChoiceNumber == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].OuterAttachment.ChoiceNumber && surClinling == WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].Inclination)
                                                    {
                                                        _componentIsMerged = true;
                                                        new_componentIdNr = WP.Variants.Variant[0].Building.Components.Component[_index_comp_count1].IdentNr;
                                                    }
                                                }
                                            }
                                        }else
                                        {
                                            _componentIsMerged = false;
                                        }
                                        if (!_componentIsMerged)
                                        {
                                            // Naming follows the surface rule, with openingType in
                                            // place of surfaceType.
                                            String _new_name = "";
                                            if (options.importGroupedComponents)
                                            {
                                                _new_name = opening.openingType.ToString();
                                            }else{
                                                if (!options.importIDsAsName)
                                                {
                                                    _location_count = 0;
                                                    foreach (var item1_Opening in opening.ItemsElementName)
                                                    {
                                                        if (item1_Opening == ItemsChoiceType5.Name)
                                                        {
                                                            _new_name = opening.openingType.ToString() + " - " + (string)opening.Items[_location_count];
                                                        }
                                                        _location_count++;
                                                    }
                                                }else{
                                                    _new_name = opening.id;
                                                }
                                            }
                                            new_componentIdNr = WP.Variants.Variant[0].Building.Components.ComponentCount + 1;
                                            int new_index_Component = WP.Variants.Variant[0].Building.Components.ComponentCount;
                                            // Air openings become type 6 and carry the window type
                                            // reference; sliding and non-sliding doors become type
                                            // 3 with the construction reference; any other opening
                                            // becomes type 4 with the window type reference.
                                            if (opening.openingType == openingTypeEnum.Air)
                                            {
                                                WP.Variants.Variant[0].Building.Components.add_Component(new_componentIdNr, opening.id, 6, opening.windowTypeIdRef, opening, _new_name);
                                            }else{
                                                if (opening.openingType == openingTypeEnum.SlidingDoor || opening.openingType == openingTypeEnum.NonSlidingDoor)
                                                {
                                                    WP.Variants.Variant[0].Building.Components.add_Component(new_componentIdNr, opening.id, 3, opening.constructionIdRef, opening, _new_name);
                                                }else{
                                                    WP.Variants.Variant[0].Building.Components.add_Component(new_componentIdNr, opening.id, 4, opening.windowTypeIdRef, opening, _new_name);
                                                }
                                            }
                                            WP.Variants.Variant[0].Building.Components.Component[new_index_Component].InnerAttachment = wp_cvChoice2;
                                            WP.Variants.Variant[0].Building.Components.Component[new_index_Component].OuterAttachment = wp_cvChoice1;
                                            // The inclination stored here is what later openings
                                            // are compared against when grouping.
                                            WP.Variants.Variant[0].Building.Components.Component[new_index_Component].Inclination = surClinling;
                                        }
                                        foreach (var openingItem in opening.Items)
                                        {
                                            if (openingItem is PlanarGeometry)
                                            {
                                                PlanarGeometry planarGeometry = (PlanarGeometry)openingItem;
                                                foreach (var planarGeometryItem in planarGeometry.Items)
                                                {
                                                    if (planarGeometryItem is PolyLoop)
                                                    {
                                                        PolyLoop polyLoop = (PolyLoop)planarGeometryItem;
                                                        Polygon new_Polygon = new Polygon();
                                                        new_Polygon.IdentNrPoints = new IdentNrArray();
                                                        IndexValue tmpIndValue = new IndexValue();
                                                        IndexValue[] tmpIndValueArray = { tmpIndValue };
                                                        new_Polygon.IdentNrPoints.IdentNr = tmpIndValueArray;
                                                        int indval = 0;
                                                        foreach (var CartPoint in polyLoop.Items)
                                                        {
                                                            int index_coord = 0;
                                                            Vertix _tmpNewVertix = new Vertix();
                                                            foreach (var coord in CartPoint.Items)
                                                            {
                                                                if (index_coord == 0)
                                                                {
                                                                    _tmpNewVertix.X = gbconvert.getlenght_m(coord.Value);
                                                                }
                                                                else if (index_coord == 1)
                                                                {
                                                                    _tmpNewVertix.Y = gbconvert.getlenght_m(coord.Value);
                                                                }
                                                                else if (index_coord == 2)
                                                                {
                                                                    _tmpNewVertix.Z = gbconvert.getlenght_m(coord.Value);
                                                                }
                                                                index_coord += 1;
                                                            }
                                                            bool _doubleVertix = false;
                                                            //double
                                                            foreach (Vertix _checkVertix in _Vertix_array_all)
                                                            {
                                                                if (_countVertix_all > 0 && _checkVertix.X == _tmpNewVertix.X && _checkVertix.Y == _tmpNewVertix.Y && _checkVertix.Z == _tmpNewVertix.Z)
                                                                {
                                                                    _tmpNewVertix.IdentNr = _checkVertix.IdentNr;
                                                                    _doubleVertix = true;
                                                                }

                                                            }
                                                            if (_doubleVertix == false)
                                                            {
                                                                _tmpNewVertix.IdentNr = _index_Vertix;
                                                                _index_Vertix++;
                                                                if (_countVertix_all > 0)
                                                                {
                                                                    Array.Resize(ref _Vertix_array_all, _Vertix_array_all.Length + 1);
                                                                    _tmpNewVertix.index = (_Vertix_array_all.Length - 1);
                                                                    _Vertix_array_all[_Vertix_array_all.Length - 1] = _tmpNewVertix;
                                                                }
                                                                else
                                                                {
                                                                    _tmpNewVertix.index = (_Vertix_array_all.Length - 1);
                                                                    _Vertix_array_all[_Vertix_array_all.Length - 1] = _tmpNewVertix;
                                                                }
                                                                _countVertix_all++;
                                                            }
                                                            if (new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value == 0)
                                                            {
                                                                new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value = _tmpNewVertix.IdentNr;
                                                                new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].index = indval;
                                                            }
                                                            else
                                                            {
                                                                Array.Resize(ref new_Polygon.IdentNrPoints.IdentNr, new_Polygon.IdentNrPoints.IdentNr.Length + 1);
                                                                new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1] = new IndexValue();
                                                                new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].value = _tmpNewVertix.IdentNr;
                                                                new_Polygon.IdentNrPoints.IdentNr[new_Polygon.IdentNrPoints.IdentNr.Length - 1].index = indval;
                                                            }
                                                            indval++;
                                                        }

                                                        new_Polygon.IdentNr = _index_all;

                                                        // The opening polygon goes to the opening's own
                                                        // component, not to the host surface's.
                                                        WP.Variants.Variant[0].add_PolygonToComponent(new_Polygon, new_componentIdNr);

                                                        if (_countPolygon_all > 0)
                                                        {
                                                            Array.Resize(ref _Polygon_array_all, _Polygon_array_all.Length + 1);
                                                            new_Polygon.index = (_Polygon_array_all.Length - 1);
                                                            _Polygon_array_all[_Polygon_array_all.Length - 1] = new_Polygon;
                                                        }
                                                        else
                                                        {
                                                            new_Polygon.index = (_Polygon_array_all.Length - 1);
                                                            _Polygon_array_all[_Polygon_array_all.Length - 1] = new_Polygon;
                                                        }
                                                        _countPolygon_all++;
                                                        _index_all++;
                                                        // Each opening polygon is registered inside the host
                                                        // surface polygon, found in the local array by
                                                        // _polygonIDRef. If the surface had no PolyLoop,
                                                        // _polygonIDRef is 0, and no polygon in the array
                                                        // carries that ident, since they start at 10000000
                                                        // and the seed is already replaced by now.
                                                        for (int _indexGeometry = 0; _indexGeometry < _Polygon_array_all.Length; _indexGeometry++)
                                                        {
                                                            if (_Polygon_array_all[_indexGeometry].IdentNr == _polygonIDRef)
                                                            {
                                                                _Polygon_array_all[_indexGeometry].add_PolygonInside(new_Polygon.IdentNr);
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The Geometry flag is set once per campus after its surfaces, even when none
                    // were imported.
                    b.add_Status(BackToGUI.e_StType.Geometry, true);

                }
                done = true;
            }
            // ###### Campus ####### End
            
            // ###### Construction ####### Construction ####### Construction ####### Construction ###### 
            foreach (var rootitem in gb.Items)
            {
                // Constructions are read after the campus so the components exist for linking.
                // Assemblies are created on first need, and the number returned by add_Assembly
                // minus one is used as the array index, which holds while assemblies are appended
                // in order.
                if (rootitem is Construction)
                {
                    Construction construction = (Construction)rootitem;
                    if (WP.Assemblies == null)
                    {
                        WP.add_Assemblies();
                    }
                    int new_assemblyIdNr = WP.Assemblies.add_Assembly(construction.id);
                    _location_count = 0;
                    // Unless importIDsAsName is set, a Name element replaces the assembly name;
                    // otherwise the name stays as add_Assembly left it.
                    foreach (var item1_Construction in construction.ItemsElementName)
                    {
                        if (!options.importIDsAsName)
                        {
                            if (item1_Construction == ItemsChoiceType10.Name)
                            {
                                // The name goes into the assembly just created, at index
                                // new_assemblyIdNr - 1.
                                WP.Assemblies.Assembly[new_assemblyIdNr - 1].Name = new myString((string)construction.Items[_location_count]);
                            }
                        }
                        _location_count++;
                    }
                    foreach (var item1 in construction.Items)
                    {
                        // Each LayerId becomes an assembly layer that holds only the gbXML layer
                        // id; the layer pass fills in materials.
                        if (item1 is LayerId)
                        {
                            LayerId layerId = (LayerId)item1;
                            WP.Assemblies.Assembly[new_assemblyIdNr - 1].Layers.add_Layer(layerId.layerIdRef);

                        }
                    }
                    //Check interclass
                    if (WP.Variants.Variant[0].Building.Components.Component != null)
                    {
                        // Components whose gb_IdRef equals the construction id are linked to this
                        // assembly by its ident number.
                        for (int i = 0; i < WP.Variants.Variant[0].Building.Components.Component.Length; i++)
                        {
                            if (construction.id == WP.Variants.Variant[0].Building.Components.Component[i].gb_IdRef)
                            {
                                foreach (var item1 in construction.Items)
                                {
                                    WP.Variants.Variant[0].Building.Components.Component[i].IdentNrAssembly = new myInt(new_assemblyIdNr);
                                }
                            }
                        }
                    }
                }
            }

            // ###### Layers ####### Layers ####### Layers ####### Layers ###### 
            foreach (var rootitem in gb.Items)
            {
                if (rootitem is Layer)
                {
                    // A gbXML layer may name several materials while an assembly layer here holds
                    // one; count_Layers counts this layer's MaterialId entries to pick the branch
                    // below.
                    int count_Layers = 0;
                    Layer layer = (Layer)rootitem;
                    foreach (var item1 in layer.Items)
                    {
                        if (item1 is MaterialId)
                        {
                            count_Layers++;
                        }
                    }
                    if (WP.Assemblies != null && count_Layers > 1)
                    {
                        // Expansion applies only to assemblies with one layer, where that layer
                        // refers to this gbXML layer, so constructions listing several LayerIds
                        // are not expanded. The first material fills layer 0 and each further one
                        // appends a layer. Example: materials M1, M2 and M3 give three layers
                        // referring to M1, M2 and M3.
                        for (int _index_family_count1 = 0; _index_family_count1 < WP.Assemblies.Assembly.Length; _index_family_count1++)
                        {
                            if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer.Length < 2) {
                                if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[0].gb_LayerIdRef == layer.id)
                                {
                                    int index_layer = 0;
                                    foreach (var item1 in layer.Items)
                                    {
                                        if (item1 is MaterialId)
                                        {
                                            MaterialId materialId = (MaterialId)item1;
                                            if (index_layer == 0)
                                            {
                                                WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[index_layer].Material.gb_MaterialIdRef = materialId.materialIdRef;
                                            }
                                            else
                                            {
                                                // add_Layer appends, so the new layer sits at
                                                // index_layer and receives the current material.
                                                WP.Assemblies.Assembly[_index_family_count1].Layers.add_Layer(layer.id);
                                                WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[index_layer].Material.gb_MaterialIdRef = materialId.materialIdRef;
                                            }
                                            index_layer++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (WP.Assemblies != null && count_Layers == 1)
                    {
                        // With one material, every layer in every assembly that refers to this
                        // gbXML layer gets its material id, at any position.
                        for (int _index_family_count1 = 0; _index_family_count1 < WP.Assemblies.Assembly.Length; _index_family_count1++)
                        {
                            for (int _index_family_count2 = 0; _index_family_count2 < WP.Assemblies.Assembly[_index_family_count1].Layers.Layer.Length; _index_family_count2++)
                            {
                                if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].gb_LayerIdRef == layer.id)
                                {
                                    foreach (var item1 in layer.Items)
                                    {
                                        if (item1 is MaterialId)
                                        {
                                            MaterialId materialId = (MaterialId)item1;
                                            // count_Layers is exactly 1 here, so a single material
                                            // id is written.
                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.gb_MaterialIdRef = materialId.materialIdRef;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            // ###### Materials ####### Materialss ####### Materials ####### Materials ###### 
            foreach (var rootitem in gb.Items)
            {
                // Each assembly layer whose gb_MaterialIdRef, set by the layer pass, equals this
                // material's id receives its properties, each converted to SI with its own unit
                // element.
                if (rootitem is Material)
                {
                    Material material = (Material)rootitem;
                    if (WP.Assemblies != null)
                    {
                        for (int _index_family_count1 = 0; _index_family_count1 < WP.Assemblies.Assembly.Length; _index_family_count1++)
                        {
                            for (int _index_family_count2 = 0; _index_family_count2 < WP.Assemblies.Assembly[_index_family_count1].Layers.Layer.Length; _index_family_count2++)
                            {
                                if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.gb_MaterialIdRef == material.id)
                                {
                                    _location_count = 0;
                                    bool bc_has_k_value = false;
                                    bool bc_has_thickness = false;
                                    bool bc_has_r_value = false;
                                    foreach (var  item_II in material.ItemsElementName)
                                    {
                                        if (item_II == ItemsChoiceType12.Name)
                                        {
                                            // The Name element is used whatever importIDsAsName
                                            // says.
                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.Name = (string)material.Items[_location_count];
                                        }
                                        _location_count++;
                                    }
                                    
                                    foreach (var item1 in material.Items)
                                    { 
                                        
                                        if (item1 is Thickness)
                                        {
                                            Thickness thickness = (Thickness)item1;
                                            // Thickness goes on the assembly layer and the other
                                            // properties on its material, each converted by its
                                            // matching get_ function from the element's own unit.
                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Thickness.value = convertToSI.get_m(thickness.Value, thickness.unit);
                                            bc_has_thickness = true;
                                        }
                                        if (item1 is Conductivity)
                                        {
                                            Conductivity conductivity = (Conductivity)item1;

                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.ThermalConductivity.value = convertToSI.get_W_mK(conductivity.Value, conductivity.unit);
                                            bc_has_k_value = true;
                                        }
                                        if (item1 is Density)
                                        {
                                            Density density = (Density)item1;

                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.BulkDensity.value = convertToSI.get_kg_m3(density.Value, density.unit);
                                        }
                                        if (item1 is SpecificHeat)
                                        {
                                            SpecificHeat specificHeat = (SpecificHeat)item1;

                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.HeatCapacity.value = convertToSI.get_J_kgK(specificHeat.Value, specificHeat.unit);
                                        }
                                        if (item1 is Rvalue)
                                        {
                                            Rvalue r_value = (Rvalue)item1;

                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.Rvalue = convertToSI.get_m2K_W(r_value.Value, r_value.unit);
                                            bc_has_r_value = true;
                                        }
                                        if (item1 is Porosity)
                                        {
                                            Porosity porosity = (Porosity)item1;
                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.Porosity.value = convertToSI.get_fraction(porosity.Value, porosity.unit);
                                        }
                                        
                                    }
                                    // When conductivity or thickness is missing and an R-value
                                    // exists, conductivity becomes thickness over R, with
                                    // thickness set to 0.1 m if none was given, and the name is
                                    // marked. Example: R = 2.5 m²K/W without thickness gives 0.1 /
                                    // 2.5 = 0.04 W/mK. A given conductivity is replaced too when
                                    // only thickness is missing.
                                    if (bc_has_k_value == false || bc_has_thickness == false)
                                    {
                                        if (bc_has_r_value)
                                        {
                                            if (bc_has_thickness == false)
                                            {
                                                WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Thickness.value = .1;
                                            }
                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.ThermalConductivity.value = WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Thickness.value / WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.Rvalue;
                                            WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.Name += " (generated from R-value)";
                                        }
                                    }
                                }
                                // This sits outside the id match, so when assemblies exist, each
                                // Material root item visits every layer of every assembly and
                                // fills any property still at 0 from options. A measured 0 cannot
                                // be told from a missing value, and a model with no Material
                                // element gets no defaults.
                                if (options.UseDefaultMaterialData)
                                {
                                    if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.BulkDensity.value == 0)
                                        WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.BulkDensity.value = options.BulkDensity;
                                    if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.HeatCapacity.value == 0)
                                        WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.HeatCapacity.value = options.SpecificHeatCapacity;
                                    if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.Porosity.value == 0)
                                        WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.Porosity.value = options.Porosity;
                                    if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.ThermalConductivity.value == 0)
                                        WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.ThermalConductivity.value = options.ThermalConductivity;
                                    if (WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.WaterVaporResistance.value == 0){
                                        WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.WaterVaporResistance.value = options.WaterVapour;
                                        // The default water vapour value is given the unit "-",
                                        // replacing any unit the field had.
                                        WP.Assemblies.Assembly[_index_family_count1].Layers.Layer[_index_family_count2].Material.WaterVaporResistance.unit = "-";
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }

            // ###### Zone Properties ####### Zone Properties ####### Zone Properties ####### Zone Properties ###### 
            foreach (var rootitem in gb.Items)
            {
                // Zone elements are matched to zones whose gb_IdRef equals their id; zones without
                // a match keep their values. Several zones can share one reference, and each of
                // them receives the values.
                if (rootitem is Zone)
                {
                    Zone zone = (Zone)rootitem;
                    if (WP.Variants.Variant[0].Building.Zones.CountZones > 0)
                    {
                        for (int _index_Zone_count1 = 0; _index_Zone_count1 < WP.Variants.Variant[0].Building.Zones.Zone.Length; _index_Zone_count1++)
                        {
                            if (zone.id == WP.Variants.Variant[0].Building.Zones.Zone[_index_Zone_count1].gb_IdRef)
                            {
                                _location_count = 0;
                                bool bc_has_airChanges = false;
                                foreach (var item1_Zone in zone.ItemsElementName)
                                {
                                    if (item1_Zone == ItemsChoiceType22.AirChangesPerHour)
                                    {
                                        // Air changes per hour are stored unconverted as the
                                        // infiltration factor.
                                        WP.Variants.Variant[0].Building.Zones.Zone[_index_Zone_count1].DesignConditions.InfiltrationFactor.value = (double)zone.Items[_location_count];
                                        bc_has_airChanges = true;
                                        b.add_Status(BackToGUI.e_StType.Infiltration, true);
                                    }
                                    // The Zone element's name replaces the zone name only in merge
                                    // mode and only when IDs are not used as names.
                                    if (!options.importIDsAsName && !options.importSpaces)
                                    {
                                        if (item1_Zone == ItemsChoiceType22.Name)
                                        {
                                            WP.Variants.Variant[0].Building.Zones.Zone[_index_Zone_count1].Name = (string)zone.Items[_location_count];
                                        }
                                    }
                                    _location_count++;
                                }
                                // A missing air-change value is reported as missing only when the
                                // building's leakage class is 1, 2 or 3.
                                if (!bc_has_airChanges && (WP.Variants.Variant[0].Building.LeakageClass > 0 && WP.Variants.Variant[0].Building.LeakageClass < 4))
                                {
                                    b.add_Status(BackToGUI.e_StType.Infiltration, false);
                                }
                                foreach (var item_IV in zone.Items)
                                {
                                    if (item_IV is DesignHeatT)
                                    {
                                        DesignHeatT designHeatT = (DesignHeatT)item_IV;
                                        // The heating design temperature goes to the first day
                                        // item of the first period of the minimum temperature
                                        // profile, and the cooling one to the maximum profile,
                                        // both converted with the root temperatureUnit. The
                                        // DesignTemperatures flag is set for each item of the
                                        // Zone, temperature or not.
                                        WP.Variants.Variant[0].Building.Zones.Zone[_index_Zone_count1].DesignConditions.TimeProfile_MinTemperature.Period[0].DayProfile.DayItem[0].Value.value = (double)convertToSI.get_C(designHeatT.Value, currentgbXML.temperatureUnit);
                                    }
                                    if (item_IV is DesignCoolT)
                                    {
                                        DesignCoolT designCoolT = (DesignCoolT)item_IV;
                                        WP.Variants.Variant[0].Building.Zones.Zone[_index_Zone_count1].DesignConditions.TimeProfile_MaxTemperature.Period[0].DayProfile.DayItem[0].Value.value = (double)convertToSI.get_C(designCoolT.Value, currentgbXML.temperatureUnit);
                                    }
                                    b.add_Status(BackToGUI.e_StType.DesignTemperatures, true);
                                }
                            }
                        }
                        
                    }

                }
            }

            // ###### WindowType ####### WindowType ####### WindowType ####### WindowType ###### 
            foreach (var rootitem in gb.Items)
            {
                // Window types are read like constructions: created on first need, the returned
                // number minus one used as the index, a Name element used unless IDs are names,
                // and components with a matching gb_IdRef linked afterwards.
                if (rootitem is WindowType)
                {
                    WindowType windowType = (WindowType)rootitem;
                    if (WP.WindowTypes == null)
                    {
                        WP.add_WindowTypes();
                    }
                    int new_windowTypeIdNr = WP.WindowTypes.add_WindowType(windowType.id);
                    _location_count = 0;
                    foreach (var item1_WindowType in windowType.ItemsElementName)
                    {
                        if (!options.importIDsAsName)
                        {
                            if (item1_WindowType == ItemsChoiceType17.Name)
                            {
                                WP.WindowTypes.WindowType[new_windowTypeIdNr - 1].Name = new myString((string)windowType.Items[_location_count]);
                            }
                        }
                        _location_count++;
                    }
                    foreach (var item1 in windowType.Items)
                    {
                        if (item1 is SolarHeatGainCoeff)
                        {
                            SolarHeatGainCoeff solarHeatGainCoeff = (SolarHeatGainCoeff)item1;
                            // An SHGC with an incidence angle switches the window to
                            // angle-dependent mode and then adds an angle and value pair; one
                            // without an angle sets both the hemispherical and the simple SHGC to
                            // the same value.
                            if (solarHeatGainCoeff.solarIncidentAngleSpecified)
                            {
                                if (WP.WindowTypes.WindowType[new_windowTypeIdNr - 1].SHGC_Detailed.setting == false)
                                {
                                    // The mode switch runs only while SHGC_Detailed.setting is
                                    // false, so further angled values just add pairs.
                                    WP.WindowTypes.WindowType[new_windowTypeIdNr - 1].SetWindowSHGCAngleDependend();
                                }
                                WP.WindowTypes.WindowType[new_windowTypeIdNr - 1].SHGC_AngleDependent.add_SHGC(solarHeatGainCoeff.solarIncidentAngle, convertToSI.get_fraction(solarHeatGainCoeff.Value, solarHeatGainCoeff.unit));
                            }else{
                                WP.WindowTypes.WindowType[new_windowTypeIdNr - 1].SHGC_Hemispherical = new UnitIDValue(convertToSI.get_fraction(solarHeatGainCoeff.Value, solarHeatGainCoeff.unit), UnitIDValue.UNIT_id.not_defined);
                                WP.WindowTypes.WindowType[new_windowTypeIdNr - 1].SHGC_Simple = new UnitIDValue(convertToSI.get_fraction(solarHeatGainCoeff.Value, solarHeatGainCoeff.unit), UnitIDValue.UNIT_id.not_defined);
                            }
                        }
                        if (item1 is Uvalue)
                        {
                            Uvalue u_value = (Uvalue)item1;
                            // The U-value is converted to W/m²K with the element's own unit.
                            WP.WindowTypes.WindowType[new_windowTypeIdNr - 1].U_Value  = new UnitIDValue(convertToSI.get_W_m2K(u_value.Value, u_value.unit), UnitIDValue.UNIT_id.W_m2K__Btu_hft2F); ;
                        }

                    }
                    //Check interclass
                    if (WP.Variants.Variant[0].Building.Components.Component != null)
                    {
                        for (int i = 0; i < WP.Variants.Variant[0].Building.Components.Component.Length; i++)
                        {
                            if (windowType.id == WP.Variants.Variant[0].Building.Components.Component[i].gb_IdRef)
                            {
                                foreach (var item1 in windowType.Items)
                                {
                                    WP.Variants.Variant[0].Building.Components.Component[i].IdentNrWindowType = new myInt(new_windowTypeIdNr);
                                }


                            }
                        }
                    }
               }
            }

            //######### Schedule ####### Schedule # Link #### Schedule #### Schedule ########

            for (int i = 0; i < WP.Variants.Variant[0].Building.Zones.Zone.Length; i++)
            {
                // For each zone three load periods are added in fixed order, people, equipment and
                // lighting for _index 0, 1 and 2. Each takes dates and a week schedule id from the
                // matching year schedule, a day profile through that week schedule, and is then
                // scaled by the zone's derived load.
                bool bc_cooler_zone = false;
                for (int _index = 0; _index < 3; _index++)
                {
                    // add_TimeProfile's return value addresses the new period in every write
                    // below; a zone with no matching schedule still gets its three periods.
                    int new_HeatLoadId = WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.add_TimeProfile(1);
                    // ######### Link WeekSchedule zu Day ############ Link WeekSchedule und Day ################ Link Day zu DayProfile ########## 
                    if (WP.gb_Schedules != null)
                    {

                        foreach (var schedul_item in WP.gb_Schedules)
                        {
                            // The schedule is picked by the zone's schedule id for the current
                            // _index; several YearSchedules in one schedule overwrite one another,
                            // the last one winning.
                            if (
                                 (
                                    (_index == 0 && schedul_item.id == WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.gb_peopleScheduleIdRef)
                                    || (_index == 1 && schedul_item.id == WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.gb_equipmentScheduleIdRef)
                                    || (_index == 2 && schedul_item.id == WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.gb_lightScheduleIdRef)
                                ))
                            {
                                foreach (var item1_sci in schedul_item.Items)
                                {
                                    if (item1_sci is YearSchedule)
                                    {
                                        YearSchedule yearSchedule = (YearSchedule)item1_sci;
                                        _location_count = 0;
                                        foreach (var item1_sch in yearSchedule.ItemsElementName)
                                        {
                                            if (item1_sch == ItemsChoiceType18.BeginDate)
                                            {
                                                // Dates come from the parallel arrays: the DateTime
                                                // at the same position as a BeginDate or EndDate
                                                // kind.
                                                WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].Begin = new DateAndTime((DateTime)yearSchedule.Items[_location_count]);
                                            }
                                            if (item1_sch == ItemsChoiceType18.EndDate)
                                            {
                                                WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].End = new DateAndTime((DateTime)yearSchedule.Items[_location_count]);
                                            }
                                            _location_count++;
                                        }

                                        foreach (var item2_sch in yearSchedule.Items)
                                        {
                                            if (item2_sch is WeekScheduleId)
                                            {
                                                WeekScheduleId weekScheduleID = (WeekScheduleId)item2_sch;
                                                // Only the week schedule id is stored here; the next
                                                // block resolves it.
                                                WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].gb_WeekScheduleIdRef = weekScheduleID.weekScheduleIdRef;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }



                    // ######### Link Wochenprfil ###################### Link Wochenprfil ############

                    if (WP.gb_WeekSchedules != null)
                    {

                        foreach (var schedul_item in WP.gb_WeekSchedules)
                        {

                            // Only Day entries of type All are applied: they set all seven
                            // weekdays and take the day profile whose gb_DayProfileId equals the
                            // day's schedule id. Other day types leave the weekdays and the
                            // profile unchanged.
                            if (schedul_item.id == WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].gb_WeekScheduleIdRef)
                            {
                                int count = 0;
                                foreach (var item1_sci in schedul_item.Items)
                                {
                                    if (item1_sci is Day)
                                    {
                                        count++;
                                        Day day = (Day)item1_sci;
                                        if (day.dayType == dayTypeEnum.All)
                                        {
                                            WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].Monday = true;
                                            WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].Tuesday = true;
                                            WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].Wednesday = true;
                                            WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].Thursday = true;
                                            WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].Friday = true;
                                            WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].Saturday = true;
                                            WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].Sunday = true;
                                            if (WP.gb_DaySchedules != null)
                                            {
                                                foreach (var day_item in WP.gb_DaySchedules)
                                                {
                                                    if (day_item.gb_DayProfileId == day.dayScheduleIdRef)
                                                    {
                                                        // A new DayProfile object is built from the stored
                                                        // day items for this period, so periods do not share
                                                        // one profile object.
                                                        WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].DayProfile = new DayProfile(day_item.DayItem);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Each load is split by Conv_Radiant_Factor r into r times the load and 1 - r
                    // times the load, passed between two zeros to set_ValuesPerfraction. Example:
                    // r = 0.3 and 500 W give 150 W and 350 W. A zone without a derived load passes
                    // whatever its wp_*_W field holds.
                    double _radia_r = options.Conv_Radiant_Factor;
                    if (_index == 0){
                        WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].DayProfile.set_ValuesPerfraction(0, (_radia_r * WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.wp_PeopleHeatGain_W), ((1 - _radia_r) * WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.wp_PeopleHeatGain_W), 0); ;
                    }else if (_index == 1){
                        WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].DayProfile.set_ValuesPerfraction(0, (_radia_r * WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.wp_EquipPower_W), ((1 - _radia_r) * WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.wp_EquipPower_W), 0); ;
                    }else if (_index == 2){
                        WP.Variants.Variant[0].Building.Zones.Zone[i].Loads.TimeProfile_Loads.Period[new_HeatLoadId].DayProfile.set_ValuesPerfraction(0, (_radia_r * WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.wp_LightPower_W), ((1 - _radia_r) * WP.Variants.Variant[0].Building.Zones.Zone[i].gb_infos.wp_LightPower_W), 0); ;
                    }
                }
                // The Loads flag is set once per zone.
                b.add_Status(BackToGUI.e_StType.Loads, true);
                
            }

            if (_Vertix_array_all.Length > 0)
                b.add_Status(BackToGUI.e_StType.Points, true);
            WP.Variants.Variant[0].Graphics_3D.Vertices = new Vertices();
            // The local vertex array, seed slot included, becomes the model's vertex list, keeping
            // the index fields set during import.
            WP.Variants.Variant[0].Graphics_3D.Vertices.Vertix = _Vertix_array_all;

            //PolygonVerticesIdentNr
            foreach (Polygon pg in _Polygon_array_all) {
                // Normals are computed only now because polygons store vertex ident numbers, and
                // these resolve to coordinates only once the full vertex list is in Graphics_3D.
                pg.CalcNormalVector(WP.Variants.Variant[0].Graphics_3D.Vertices, true);
            }
            
            if (_Polygon_array_all.Length > 0)
                b.add_Status(BackToGUI.e_StType.Polygons, true);
            WP.Variants.Variant[0].Graphics_3D.Polygons = new Polygons();
            // Graphics_3D.Polygons.Polygon is the same array object as _Polygon_array_all, so an
            // index below is valid in both.
            WP.Variants.Variant[0].Graphics_3D.Polygons.Polygon = _Polygon_array_all;
            int countShadeCalcs = 0;
            for (int _indexComponent = 0; _indexComponent < WP.Variants.Variant[0].Building.Components.Component.Length; _indexComponent++)
            {
                // Each polygon of a component of type 1, the type given to Shade surfaces, is
                // tested against every polygon in the model; a result other than -1 is stored as
                // inside the shade polygon. The work grows with shade polygons times all polygons,
                // and countShadeCalcs counts hits, not tests.
                if (WP.Variants.Variant[0].Building.Components.Component[_indexComponent].wp_Type == 1)
                {
                    bool _doit = false;
                    foreach (IndexValue _check12rt in WP.Variants.Variant[0].Building.Components.Component[_indexComponent].IdentNrPolygons.IdentNr)
                    {
                        // getPolygonIndexPerIdentNr turns the polygon ident stored on the
                        // component into an array index.
                        int _index121 = WP.Variants.Variant[0].Graphics_3D.Polygons.getPolygonIndexPerIdentNr((int)_check12rt.value);
                        foreach (Polygon _check122 in WP.Variants.Variant[0].Graphics_3D.Polygons.Polygon)
                        {
                            
                            // Each shade polygon is also tested against itself, since the inner
                            // loop covers the whole array.
                            int _otherPolygon = _Polygon_array_all[_index121].checkIfAnotherPolygonIsInside(_check122, WP.Variants.Variant[0].Graphics_3D.Vertices);
                            
                            
                            if (_otherPolygon != -1)
                            {   
                                countShadeCalcs += 1;
                                WP.Variants.Variant[0].Graphics_3D.Polygons.Polygon[_index121].add_PolygonInside(_otherPolygon);
                            }
                        }
                    }
                    
                    
                }
                
            }
            b.countShadeCalcs = countShadeCalcs;
                       
            
            //Adjust Coordiantes
            double minZ = WP.Variants.Variant[0].Graphics_3D.Vertices.getMinMax_Vertix(Vertices.direction.minZ);
            // Each axis whose minimum lies outside -10 to 10 m is shifted so its minimum becomes
            // 0, and the others stay. Example: minZ 120 moves every Z down by 120, while minZ 4
            // leaves Z alone. All three minima are read before any shift, and each axis is handled
            // on its own.
            double minX = WP.Variants.Variant[0].Graphics_3D.Vertices.getMinMax_Vertix(Vertices.direction.minX);
            double minY = WP.Variants.Variant[0].Graphics_3D.Vertices.getMinMax_Vertix(Vertices.direction.minY);
            if (minZ > 10 || minZ < -10) 
            {
                for (int _index = 0; _index < WP.Variants.Variant[0].Graphics_3D.Vertices.Vertix.Length; _index++)
                {
                    WP.Variants.Variant[0].Graphics_3D.Vertices.Vertix[_index].Z -= minZ;
                }
                b.add_Status(BackToGUI.e_StType.AdjustCoordiantes, true);
            }
            if (minX > 10 || minX < -10)
            {
                for (int _index = 0; _index < WP.Variants.Variant[0].Graphics_3D.Vertices.Vertix.Length; _index++)
                {
                    WP.Variants.Variant[0].Graphics_3D.Vertices.Vertix[_index].X -= minX;
                }
                b.add_Status(BackToGUI.e_StType.AdjustCoordiantes, true);
            }
            if (minY > 10 || minY < -10)
            {
                for (int _index = 0; _index < WP.Variants.Variant[0].Graphics_3D.Vertices.Vertix.Length; _index++)
                {
                    WP.Variants.Variant[0].Graphics_3D.Vertices.Vertix[_index].Y -= minY;
                }
                b.add_Status(BackToGUI.e_StType.AdjustCoordiantes, true);
            }
            // ##########  WP.BuildingHasBasement
            if (options.ImportGroundPlane)
            {
                // Without a basement, a rectangle 1 m beyond the footprint on each side is added
                // at the lowest Z, measured after the shift. Its corners run counter-clockwise
                // seen from above. Example: x 0..20 and y 0..12 give (-1,-1), (21,-1), (21,13),
                // (-1,13).
                if (WP.BuildingHasBasement == false)
                {
                    double minZ1 = WP.Variants.Variant[0].Graphics_3D.Vertices.getMinMax_Vertix(Vertices.direction.minZ);
                    double minY1 = WP.Variants.Variant[0].Graphics_3D.Vertices.getMinMax_Vertix(Vertices.direction.minY);
                    double maxY1 = WP.Variants.Variant[0].Graphics_3D.Vertices.getMinMax_Vertix(Vertices.direction.maxY);
                    double minX1 = WP.Variants.Variant[0].Graphics_3D.Vertices.getMinMax_Vertix(Vertices.direction.minX);
                    double maxX1 = WP.Variants.Variant[0].Graphics_3D.Vertices.getMinMax_Vertix(Vertices.direction.maxX);
                    // These vertices go straight into Graphics_3D through add_Vertix rather than
                    // through the local arrays, and the four returned numbers form the new
                    // polygon's point list.
                    int[] _coord = { WP.Variants.Variant[0].Graphics_3D.Vertices.add_Vertix(minX1 - 1, minY1 - 1, minZ1), WP.Variants.Variant[0].Graphics_3D.Vertices.add_Vertix(maxX1 + 1, minY1 - 1, minZ1), WP.Variants.Variant[0].Graphics_3D.Vertices.add_Vertix(maxX1 + 1, maxY1 + 1, minZ1), WP.Variants.Variant[0].Graphics_3D.Vertices.add_Vertix(minX1 - 1, maxY1 + 1, minZ1) };
                    int new_polygonIdNr = WP.Variants.Variant[0].Graphics_3D.Polygons.add_Polygon(_coord);
                    
                    // The new polygon is the last in the array, and its normal is set to +Z
                    // directly instead of computed.
                    WP.Variants.Variant[0].Graphics_3D.Polygons.Polygon[WP.Variants.Variant[0].Graphics_3D.Polygons.Polygon.Length - 1].NormalVectorZ = 1;
                    // The ground component's ident is the last ident + 1, not count + 1, and it
                    // gets type 5 with the name Ground Plane.
                    int new_componentIdNr = WP.Variants.Variant[0].Building.Components.getLastIdentNr() + 1;
                    WP.Variants.Variant[0].Building.Components.add_Component(new_componentIdNr, "", 5, "", "Ground Plane");
                    // add_Polygon's return value links the rectangle to the ground component.
                    WP.Variants.Variant[0].Building.Components.set_PolygonToComponent(new_componentIdNr, new_polygonIdNr);
                }
                for (int i = 0; i < WP.Variants.Variant[0].Building.Zones.Zone.Length; i++)
                {
                    // Every zone, and every component except type 5, gets height-above-ground
                    // selection choice 2, whether or not a ground plane was added.
                    WP.Variants.Variant[0].Building.Zones.Zone[i].HeightFloorAboveGround_Selection.ChoiceNumber = 2;
                }
                b.add_Status(BackToGUI.e_StType.Heightaboveground, true);
                for (int j = 0; j < WP.Variants.Variant[0].Building.Components.Component.Length; j++)
                {
                    if (WP.Variants.Variant[0].Building.Components.Component[j].wp_Type != 5)
                    {
                        WP.Variants.Variant[0].Building.Components.Component[j].HeightAboveGround_Selection.ChoiceNumber = 2;
                    }
                }
                b.add_Status(BackToGUI.e_StType.Heightaboveground, true);

            }


            // ############# Group Component by FamilyType ###############
            if (options.importAsseblyName)
            {
                // Appends the linked assembly and window type names in parentheses. Example:
                // "UndergroundWall - North" linked to assembly Concrete becomes "UndergroundWall -
                // North (Concrete)". Matching compares the setting values of the ident wrappers.
                if (WP.Variants.Variant[0].Building.Components != null)
                {
                    if (WP.Assemblies != null)
                    {
                        for (int j = 0; j < WP.Variants.Variant[0].Building.Components.Component.Length; j++)
                        {
                            for (int _index_asse = 0; _index_asse < WP.Assemblies.Assembly.Length; _index_asse++)
                            {
                                // IdentNrAssembly is null for components no construction was
                                // linked to, and the null test skips them.
                                if (WP.Variants.Variant[0].Building.Components.Component[j].IdentNrAssembly != null && WP.Variants.Variant[0].Building.Components.Component[j].IdentNrAssembly.setting == WP.Assemblies.Assembly[_index_asse].IdentNr.setting)
                                {
                                    WP.Variants.Variant[0].Building.Components.Component[j].Name += " (" + WP.Assemblies.Assembly[_index_asse].Name.setting + ")";
                                }
                            }
                        }
                    }

                    if (WP.WindowTypes != null)
                    {
                        for (int j = 0; j < WP.Variants.Variant[0].Building.Components.Component.Length; j++)
                        {
                            for (int _index_asse = 0; _index_asse < WP.WindowTypes.WindowType.Length; _index_asse++)
                            {
                                if (WP.Variants.Variant[0].Building.Components.Component[j].IdentNrWindowType != null && WP.Variants.Variant[0].Building.Components.Component[j].IdentNrWindowType.setting == WP.WindowTypes.WindowType[_index_asse].IdentNr.setting)
                                {
                                    WP.Variants.Variant[0].Building.Components.Component[j].Name += " (" + WP.WindowTypes.WindowType[_index_asse].Name.setting + ")";
                                }
                            }
                        }
                    }
                }
            }


            //Color
            for (int i = 0; i < WP.Variants.Variant[0].Building.Components.Component.Length; i++)
            {
                // Default colours are set last, after types and names are final.
                WP.Variants.Variant[0].Building.Components.Component[i].setDefaultColors_();
            }



            // The summary lists the point, polygon, zone and component counts, then one line per
            // zone with ident and name, then one per component with ident, inner and outer
            // attachment numbers, name and inclination.
            b.Info.Add("PointCount = " + WP.Variants.Variant[0].Graphics_3D.Vertices.Vertix.Length.ToString());
            b.Info.Add("PolygonCount = " + WP.Variants.Variant[0].Graphics_3D.Polygons.Polygon.Length.ToString());
            b.Info.Add("ZoneCount = " + WP.Variants.Variant[0].Building.Zones.count.ToString());
            b.Info.Add("ComponentCount = " + WP.Variants.Variant[0].Building.Components.count.ToString());
            b.Info.Add("------------------------------------------------------------");


            
            foreach (WPZone _currZone in WP.Variants.Variant[0].Building.Zones.Zone)
            {
                b.Info.Add("Set Zone: " + _currZone.IdentNr + " | " + _currZone.Name);
            }
            
            foreach (Component _currComp in WP.Variants.Variant[0].Building.Components.Component)
            {
                b.Info.Add("Set Component: " + _currComp.IdentNr + " | " + _currComp.InnerAttachment.ChoiceNumber + "|" + _currComp.OuterAttachment.ChoiceNumber + " | " + _currComp.Name + " |  | Incl=" + _currComp.Inclination);
            }


            return b;
        }
        // ############## EndgbXML_to_wufiXML ############## EndgbXML_to_wufiXML ############## EndgbXML_to_wufiXML ######

        
        //####################### get_Schedules ####### get_Schedules #### start ################## get_Schedules #### start ################## get_Schedules #### start #################
        public static int getSchedule()
        {
            // Returns 0 without reading any schedule.
            return 0;
        }
        //####################### get_Schedules #### End ################## get_Schedules #### End ####
        
    }
}
