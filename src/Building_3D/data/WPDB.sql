-- The program's database (the .mdb the config names), as schema and rows. The build makes it into an
-- SQLite file, which the OleDb stand-in (stubs/OleDb) opens. Column types follow what the readers take:
-- INT for Jet's Long Integer (read as Int32), DOUBLE for numbers, BOOLEAN for Yes/No, TEXT for text
-- (compared without case, as Jet does). Language_Nr 1 is English, 0 German.

CREATE TABLE AA_Info (Version_Nr INT, Stock_Nr INT, LastUpdate DATETIME);
INSERT INTO AA_Info VALUES (25, 1, '2025-01-15 00:00:00');

CREATE TABLE Language_ (Language_Nr INT);
INSERT INTO Language_ VALUES (0), (1);
CREATE TABLE Language_Language (Language_Nr INT, Language_Nr1 INT, Name TEXT COLLATE NOCASE);
INSERT INTO Language_Language VALUES (0, 1, 'German'), (1, 1, 'English'), (0, 0, 'Deutsch'), (1, 0, 'Englisch');

CREATE TABLE Datasource (Datasource_Nr INT);
INSERT INTO Datasource VALUES (1);
CREATE TABLE Datasource_Language (Datasource_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO Datasource_Language VALUES (1, 1, 'Generic values (EN ISO 10456)'), (1, 0, 'Allgemeine Werte (EN ISO 10456)');

-- surface lists of start-up: short-wave absorptivity A and long-wave emissivity E; ground reflectivity;
-- coatings with their sd-value [m]
CREATE TABLE Absorption_Emission (AE_Nr INT, A DOUBLE, E DOUBLE);
INSERT INTO Absorption_Emission VALUES (1, 0.68, 0.93), (2, 0.65, 0.9), (3, 0.3, 0.9), (4, 0.88, 0.9);
CREATE TABLE Absorption_Emission_Language (AE_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO Absorption_Emission_Language VALUES
 (1, 1, 'Brick, red'), (2, 1, 'Concrete'), (3, 1, 'Plaster, white'), (4, 1, 'Bitumen roofing, black'),
 (1, 0, 'Ziegel, rot'), (2, 0, 'Beton'), (3, 0, 'Putz, weiß'), (4, 0, 'Bitumendachbahn, schwarz');
CREATE TABLE Reflection (R_Nr INT, R DOUBLE);
INSERT INTO Reflection VALUES (1, 0.2), (2, 0.1), (3, 0.8);
CREATE TABLE Reflection_Language (R_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO Reflection_Language VALUES
 (1, 1, 'Standard (grass, soil)'), (2, 1, 'Asphalt'), (3, 1, 'Fresh snow'),
 (1, 0, 'Standard (Gras, Erde)'), (2, 0, 'Asphalt'), (3, 0, 'Neuschnee');
CREATE TABLE Surface_Sd (Surface_Nr INT, Sd_0 DOUBLE, for_inner BOOLEAN, for_outer BOOLEAN);
INSERT INTO Surface_Sd VALUES (1, 0.2, 1, 1), (2, 0.05, 0, 1), (3, 2.0, 1, 1), (4, 100.0, 1, 0);
CREATE TABLE Surface_Sd_Language (Surface_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO Surface_Sd_Language VALUES
 (1, 1, 'Emulsion paint'), (2, 1, 'Silicate paint'), (3, 1, 'Oil-based paint'), (4, 1, 'PE vapour retarder'),
 (1, 0, 'Dispersionsfarbe'), (2, 0, 'Silikatfarbe'), (3, 0, 'Ölfarbe'), (4, 0, 'PE-Dampfbremse');

-- materials; Color as Delphi colour (R | G << 8 | B << 16)
CREATE TABLE Material (Material_Nr INT, Color INT, Kind INT, Gener_F1 BOOLEAN, Gener_F2 BOOLEAN, Gener_F3 BOOLEAN,
 Gener_F4 BOOLEAN, Gener_F6 BOOLEAN, Ver_2 BOOLEAN, Wufi_Mat BOOLEAN, Datasource_Nr INT);
INSERT INTO Material VALUES
 (1, 10526880, 1, 1, 1, 1, 1, 1, 1, 1, 1), (2, 7923455, 1, 1, 1, 1, 1, 1, 1, 1, 1), (3, 2237106, 1, 0, 1, 1, 1, 1, 1, 1, 1),
 (4, 15134960, 1, 1, 1, 1, 1, 1, 1, 1, 1), (5, 13820390, 1, 1, 1, 1, 1, 1, 1, 1, 1), (6, 16770760, 1, 1, 1, 1, 1, 1, 1, 1, 1),
 (7, 7252685, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE Material_Language (Material_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE, Info_Text TEXT);
INSERT INTO Material_Language VALUES
 (1, 1, 'Concrete, normal weight', 'Cast concrete'), (2, 1, 'Mineral wool', 'Insulation, fibrous'),
 (3, 1, 'Solid brick', 'Clay brick'), (4, 1, 'Gypsum board', 'Plasterboard'),
 (5, 1, 'Lime plaster', 'Lime sand plaster'), (6, 1, 'Expanded polystyrene (EPS)', 'Insulation board'),
 (7, 1, 'Softwood (spruce)', 'Across the grain'),
 (1, 0, 'Normalbeton', 'Ortbeton'), (2, 0, 'Mineralwolle', 'Faserdämmstoff'), (3, 0, 'Vollziegel', 'Tonziegel'),
 (4, 0, 'Gipskartonplatte', 'Gipsplatte'), (5, 0, 'Kalkputz', 'Kalkmörtelputz'), (6, 0, 'Expandiertes Polystyrol (EPS)', 'Dämmplatte'),
 (7, 0, 'Nadelholz (Fichte)', 'Quer zur Faser');
CREATE TABLE Material_Quantity (Material_Nr INT, Thermal_Conductivity_Dry DOUBLE, Bulk_Density DOUBLE,
 Specific_Heat_Capacity_Dry DOUBLE, Porosity DOUBLE, Vapour_Diffusion_Resistance_Dry DOUBLE, Reference_Water_Content DOUBLE,
 Free_Water_Saturation DOUBLE, Water_Absorption_Coefficient DOUBLE, Thermal_Conductivity_Supplement DOUBLE,
 Typical_Water_Content DOUBLE, Thermal_Conductivity_Supplement_T DOUBLE);
INSERT INTO Material_Quantity VALUES
 (1, 2.0, 2300, 1000, 0.15, 130, 85, 150, 0.015, 8, 90, 0.0002),
 (2, 0.035, 40, 1030, 0.95, 1, 0.05, 950, 0.0001, 0, 0.05, 0.0002),
 (3, 0.6, 1800, 1000, 0.3, 10, 9, 250, 0.3, 15, 9, 0.0002),
 (4, 0.21, 700, 1000, 0.65, 10, 6, 400, 0.3, 8, 6, 0.0002),
 (5, 0.8, 1600, 1000, 0.3, 10, 30, 250, 0.05, 8, 30, 0.0002),
 (6, 0.035, 20, 1450, 0.98, 60, 0.1, 50, 0.00001, 0, 0.1, 0.0002),
 (7, 0.13, 500, 1600, 0.65, 50, 80, 600, 0.003, 1.3, 80, 0.0002);
CREATE TABLE Material_Datasource (Material_Nr INT, DataSource_Nr INT);
INSERT INTO Material_Datasource VALUES (1, 1), (2, 1), (3, 1), (4, 1), (5, 1), (6, 1), (7, 1);
CREATE TABLE Material_Thickness (Material_Nr INT, Thickness DOUBLE);
INSERT INTO Material_Thickness VALUES (2, 0.1), (2, 0.14), (2, 0.2), (3, 0.24), (3, 0.365), (4, 0.0125), (6, 0.1), (6, 0.2);
-- Function_Nr 1: moisture storage function, RH [-] to water content [kg/m3]
CREATE TABLE Material_Materialfunction (Material_Nr INT, Function_Nr INT, Value_X DOUBLE, Value_Y DOUBLE);
INSERT INTO Material_Materialfunction VALUES (3, 1, 0.0, 0.0), (3, 1, 0.8, 9), (3, 1, 1.0, 250);
CREATE TABLE MaterialCatalogue (Catalogue_Nr INT, Catalogue_Nr_Parent INT, Datasource_Nr INT);
INSERT INTO MaterialCatalogue VALUES (1, 0, 1), (2, 0, 1);
CREATE TABLE MaterialCatalogue_Language (Catalogue_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO MaterialCatalogue_Language VALUES (1, 1, 'Masonry and concrete'), (2, 1, 'Insulation'),
 (1, 0, 'Mauerwerk und Beton'), (2, 0, 'Dämmstoffe');
CREATE TABLE Material_MaterialCatalogue (Material_Nr INT, Catalogue_Nr INT);
INSERT INTO Material_MaterialCatalogue VALUES (1, 1), (3, 1), (5, 1), (2, 2), (6, 2);

-- assemblies: RT_Value = R of the layers (without Rsi and Rse), as d_Construction writes it; layers by Position_
CREATE TABLE Construction (Construction_Nr INT, RT_Value DOUBLE, Frame_Construction BOOLEAN, Datasource_Nr INT, Ver_2 BOOLEAN);
INSERT INTO Construction VALUES (1, 0.01 / 0.8 + 0.14 / 0.035 + 0.24 / 0.6 + 0.015 / 0.8, 0, 1, 1), (2, 0.2 / 2.0 + 0.2 / 0.035, 0, 1, 1),
 (3, 0.0125 / 0.21 + 0.05 / 0.035 + 0.0125 / 0.21, 0, 1, 1);
CREATE TABLE Construction_Language (Construction_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE, Info_Text TEXT);
INSERT INTO Construction_Language VALUES
 (1, 1, 'Brick wall with mineral wool', 'Plastered both sides'), (2, 1, 'Concrete roof slab with EPS', 'Flat roof'),
 (3, 1, 'Partition, gypsum board on studs', 'Interior wall'),
 (1, 0, 'Ziegelwand mit Mineralwolle', 'Beidseitig verputzt'), (2, 0, 'Betondecke mit EPS', 'Flachdach'),
 (3, 0, 'Trennwand, Gipskarton auf Ständern', 'Innenwand');
CREATE TABLE Construction_Material (Construction_Nr INT, Material_Nr INT, Thickness DOUBLE, Position_ INT);
INSERT INTO Construction_Material VALUES
 (1, 5, 0.01, 1), (1, 2, 0.14, 2), (1, 3, 0.24, 3), (1, 5, 0.015, 4),
 (2, 6, 0.2, 1), (2, 1, 0.2, 2),
 (3, 4, 0.0125, 1), (3, 2, 0.05, 2), (3, 4, 0.0125, 3);
CREATE TABLE WP_Construction_Material_Exchange (Construction_Nr INT, Layer_Index INT, Code_Value INT, Value_ DOUBLE, Index_Order INT);
CREATE TABLE ConstructionCatalogue (Catalogue_Nr INT, Catalogue_Nr_Parent INT, Datasource_Nr INT);
INSERT INTO ConstructionCatalogue VALUES (1, 0, 1);
CREATE TABLE ConstructionCatalogue_Language (Catalogue_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO ConstructionCatalogue_Language VALUES (1, 1, 'Walls and roofs'), (1, 0, 'Wände und Dächer');
CREATE TABLE Construction_Constructioncatalogue (Construction_Nr INT, Catalogue_Nr INT);
INSERT INTO Construction_Constructioncatalogue VALUES (1, 1), (2, 1), (3, 1);

-- window types; WP_Window_Data holds (Window_Nr, data number, value): 1 glazing U-value, 10001-10004 frame
-- widths, 10005-10008 frame U-values, 10009-10012 glazing edge psi, 10013-10016 installation psi
CREATE TABLE WP_Window (Window_Nr INT, U DOUBLE, Ff_red DOUBLE, Emissivity DOUBLE, SHGC_Simple DOUBLE,
 SHGC_Hemispherical DOUBLE, SHGC_detailled BOOLEAN, g DOUBLE, Datasource_Nr INT);
INSERT INTO WP_Window VALUES (1, 0.8, 0.7, 0.9, 0.5, 0.45, 0, 0.52, 1), (2, 2.7, 0.7, 0.9, 0.7, 0.68, 0, 0.75, 1);
CREATE TABLE WP_Window_Language (Window_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE, Info_Text TEXT);
INSERT INTO WP_Window_Language VALUES
 (1, 1, 'Triple glazing, low-e, argon, insulated frame', ''), (2, 1, 'Double glazing, air, wood frame', ''),
 (1, 0, 'Dreifachverglasung, low-e, Argon, gedämmter Rahmen', ''), (2, 0, 'Zweifachverglasung, Luft, Holzrahmen', '');
CREATE TABLE WP_Window_Data (Window_Nr INT, Data_Nr INT, Value_ DOUBLE);
INSERT INTO WP_Window_Data VALUES (1, 1, 0.6),
 (1, 10001, 0.12), (1, 10002, 0.12), (1, 10003, 0.12), (1, 10004, 0.12), (1, 10005, 0.75), (1, 10006, 0.75),
 (1, 10007, 0.75), (1, 10008, 0.75), (1, 10009, 0.03), (1, 10010, 0.03), (1, 10011, 0.03), (1, 10012, 0.03),
 (1, 10013, 0.04), (1, 10014, 0.04), (1, 10015, 0.04), (1, 10016, 0.04), (2, 1, 2.8),
 (2, 10001, 0.11), (2, 10002, 0.11), (2, 10003, 0.11), (2, 10004, 0.11), (2, 10005, 1.4), (2, 10006, 1.4),
 (2, 10007, 1.4), (2, 10008, 1.4), (2, 10009, 0.06), (2, 10010, 0.06), (2, 10011, 0.06), (2, 10012, 0.06),
 (2, 10013, 0.04), (2, 10014, 0.04), (2, 10015, 0.04), (2, 10016, 0.04);
CREATE TABLE WP_Window_AngleSHGC (Window_Nr INT, Incident_Angle DOUBLE, SHGC DOUBLE);
INSERT INTO WP_Window_AngleSHGC VALUES (1, 0, 0.52), (1, 30, 0.51), (1, 60, 0.43), (1, 90, 0),
 (2, 0, 0.75), (2, 30, 0.74), (2, 60, 0.64), (2, 90, 0);
-- typeLayer 1 pane, 2 gas fill (air: conductivity, viscosity, heat capacity, molar mass and their temperature slopes)
CREATE TABLE WP_Window_Layer (Window_Nr INT, Layer_Nr INT, Thickness DOUBLE, typeLayer INT, FillGas INT,
 Thermal_Conductivity DOUBLE, AbsorptionHemispherical DOUBLE, AbsorptionFromInside DOUBLE,
 AbsorptionHemisphericalWithShading DOUBLE, AbsorptionFromInsideWithShading DOUBLE, SurfaceEmisOuter DOUBLE,
 SurfaceEmisInner DOUBLE, ThermalConductivity_Fill DOUBLE, ThermalConductivitySupplement_Fill DOUBLE, Viscosity_Fill DOUBLE,
 ViscositySupplement_Fill DOUBLE, SpecificHeat_Fill DOUBLE, SpecificHeatSupplement_Fill DOUBLE, MolecularWeight_Fill DOUBLE, Color INT);
INSERT INTO WP_Window_Layer VALUES
 (2, 1, 0.004, 1, 1, 1.0, 0.09, 0.09, 0.09, 0.09, 0.84, 0.84, 0, 0, 0, 0, 0, 0, 0, 16777164),
 (2, 2, 0.016, 2, 1, 0, 0, 0, 0, 0, 0, 0, 0.0241, 0.000076, 0.0000171, 0.000000047, 1008, 0.0, 28.97, 16777215),
 (2, 3, 0.004, 1, 1, 1.0, 0.07, 0.07, 0.07, 0.07, 0.84, 0.84, 0, 0, 0, 0, 0, 0, 0, 16777164);
CREATE TABLE WP_Window_Pane_AngleAbsorption (Window_Nr INT, Layer_Nr INT, Incident_Angle DOUBLE, Absorption DOUBLE, AbsorptionWithShading DOUBLE);
INSERT INTO WP_Window_Pane_AngleAbsorption VALUES (2, 1, 0, 0.09, 0.09), (2, 1, 60, 0.11, 0.11), (2, 3, 0, 0.07, 0.07), (2, 3, 60, 0.08, 0.08);
CREATE TABLE WP_Windowcatalogue (Catalogue_Nr INT, Catalogue_Nr_Parent INT, Datasource_Nr INT);
INSERT INTO WP_Windowcatalogue VALUES (1, 0, 1);
CREATE TABLE WP_Windowcatalogue_Language (Catalogue_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO WP_Windowcatalogue_Language VALUES (1, 1, 'Windows'), (1, 0, 'Fenster');
CREATE TABLE WP_Window_Windowcatalogue (Window_Nr INT, Catalogue_Nr INT);
INSERT INTO WP_Window_Windowcatalogue VALUES (1, 1), (2, 1);

-- climates: posX/posY on the 826 x 1000 map
CREATE TABLE ClimateLocation (Loc_Nr INT, Latitude DOUBLE, Longitude DOUBLE, posX DOUBLE, posY DOUBLE, Height DOUBLE,
 dUTC DOUBLE, Map_Nr INT, Datasource_Nr INT);
INSERT INTO ClimateLocation VALUES (1, 47.88, 11.73, 440, 234, 680, 1, 1, 1), (2, 48.21, 16.37, 451, 232, 171, 1, 1, 1);
CREATE TABLE ClimateLocation_Lan (Loc_Nr INT, Lan_Nr INT, Name TEXT COLLATE NOCASE, Info TEXT);
INSERT INTO ClimateLocation_Lan VALUES (1, 1, 'Holzkirchen', 'Germany'), (2, 1, 'Vienna', 'Austria'),
 (1, 0, 'Holzkirchen', 'Deutschland'), (2, 0, 'Wien', 'Österreich');
CREATE TABLE ClimateFile (File_Nr INT, Loc_Nr INT, FileName TEXT, AreaCode TEXT, NameType_Nr INT);
INSERT INTO ClimateFile VALUES (1, 1, 'Holzkirchen.wac', 'DE', 1), (2, 2, 'Vienna.wac', 'AT', 1);
CREATE TABLE ClimateFile_Lan (File_Nr INT, Lan_Nr INT, Name TEXT COLLATE NOCASE, Comment TEXT);
INSERT INTO ClimateFile_Lan VALUES (1, 1, 'Hourly data', ''), (2, 1, 'Hourly data', ''), (1, 0, 'Stundenwerte', ''), (2, 0, 'Stundenwerte', '');
CREATE TABLE ClimateNameType_Lan (NameType_Nr INT, Lan_Nr INT, Name TEXT COLLATE NOCASE, Comment TEXT);
INSERT INTO ClimateNameType_Lan VALUES (1, 1, 'Hourly data (WAC)', ''), (1, 0, 'Stundenwerte (WAC)', '');
CREATE TABLE ClimateMap (Map_Nr INT);
INSERT INTO ClimateMap VALUES (1);
CREATE TABLE ClimateMap_Lan (Map_Nr INT, Lan_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO ClimateMap_Lan VALUES (1, 1, 'World'), (1, 0, 'Welt');
-- monthly data of the passive house calculation: Data_Nr 100 * row + column (row 1 ambient temperature [C],
-- columns 1-12 the months)
CREATE TABLE WP_ClimateDataset (Dataset_Nr INT, Loc_Nr INT);
INSERT INTO WP_ClimateDataset VALUES (1, 1);
CREATE TABLE WP_ClimateDatasetVals (Dataset_Nr INT, Data_Nr INT, Value_ DOUBLE);
INSERT INTO WP_ClimateDatasetVals VALUES (1, 101, -1.9), (1, 102, -0.9), (1, 103, 2.6), (1, 104, 6.6), (1, 105, 11.4),
 (1, 106, 14.5), (1, 107, 16.4), (1, 108, 16.0), (1, 109, 12.3), (1, 110, 7.9), (1, 111, 2.7), (1, 112, -0.9);
CREATE TABLE WP_Climatecatalogue (Catalogue_Nr INT, Catalogue_Nr_Parent INT, Datasource_Nr INT, rel_X DOUBLE, rel_Y DOUBLE, dX DOUBLE, dY DOUBLE);
INSERT INTO WP_Climatecatalogue VALUES (1, 0, 1, 0, 0, 1, 1);
CREATE TABLE WP_Climatecatalogue_Language (Catalogue_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO WP_Climatecatalogue_Language VALUES (1, 1, 'Europe'), (1, 0, 'Europa');
CREATE TABLE WP_Climate_Climatecatalogue (Loc_Nr INT, Catalogue_Nr INT);
INSERT INTO WP_Climate_Climatecatalogue VALUES (1, 1), (2, 1);

-- internal loads per person (Reference_Unit 1): moisture and CO2 [kg/s], heat [W], activity [W/m2]
CREATE TABLE WP_EmissionSources (Source_Nr INT, Moisture DOUBLE, Heat_convective DOUBLE, Heat_radiant DOUBLE, CO2 DOUBLE,
 HumanActivity DOUBLE, Reference_Unit INT, Datasource_Nr INT);
INSERT INTO WP_EmissionSources VALUES (1, 0.0000139, 45, 30, 0.0000089, 70, 1, 1), (2, 0.0000083, 30, 20, 0.000005, 46, 1, 1),
 (3, 0.0000194, 55, 35, 0.000012, 93, 1, 1);
CREATE TABLE WP_EmissionSources_Language (Source_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE, Info_Text TEXT);
INSERT INTO WP_EmissionSources_Language VALUES
 (1, 1, 'Person, seated (office work)', '1.2 met'), (2, 1, 'Person, sleeping', '0.8 met'), (3, 1, 'Person, standing (light work)', '1.6 met'),
 (1, 0, 'Person, sitzend (Büroarbeit)', '1,2 met'), (2, 0, 'Person, schlafend', '0,8 met'), (3, 0, 'Person, stehend (leichte Arbeit)', '1,6 met');
CREATE TABLE WP_EmissionSourcesCatalogue (Catalogue_Nr INT, Catalogue_Nr_Parent INT, Datasource_Nr INT);
INSERT INTO WP_EmissionSourcesCatalogue VALUES (1, 0, 1);
CREATE TABLE WP_EmissionSourcesCatalogue_Language (Catalogue_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO WP_EmissionSourcesCatalogue_Language VALUES (1, 1, 'Persons'), (1, 0, 'Personen');
CREATE TABLE WP_EmissionSources_EmissionSourcesCatalogue (Source_Nr INT, Catalogue_Nr INT);
INSERT INTO WP_EmissionSources_EmissionSourcesCatalogue VALUES (1, 1), (2, 1), (3, 1);

-- HVAC devices, Type 1 ventilation, 3 boiler, 5 heat pump; WP_HVAC_Device_Data (Device_Nr, data number, value):
-- 22 humidity recovery, 23 electric efficiency [Wh/m3], 44 heat recovery, 1 max. power [kW], 2/3 efficiency at
-- 30 %/nominal load, 4 standby loss, 5 return temperature [C], 46 condensing, 47-49 average boiler temperature at
-- design 70/55, 55/45, 35/28 [C], 41 heat pump type (2, the one the database takes), 16 specific heat loss
-- storage [W/K], 17 storage temperature in standby [C], 45 added exhaust air [m3/h], 20 heat recovery,
-- 19 electric efficiency [Wh/m3], 50 frost protection hydronic, 21 SHX efficiency, 10001-10032 test data
-- (10001 + 4 * row + test point - 1; rows: ambient temperature [C], thermal power [kW], COP for heating, then
-- ambient temperature, thermal power heating-up and reload [kW], COP heating-up and reload for DHW)
CREATE TABLE WP_HVAC_Device (Device_Nr INT, Datasource_Nr INT, Type INT, SI_IP INT);
INSERT INTO WP_HVAC_Device VALUES (1, 1, 1, 1), (2, 1, 3, 1), (3, 1, 5, 1);
CREATE TABLE WP_HVAC_Device_Language (Device_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE, Info_Text TEXT);
INSERT INTO WP_HVAC_Device_Language VALUES
 (1, 1, 'Ventilation unit with heat recovery', ''), (2, 1, 'Condensing gas boiler', ''), (3, 1, 'Air-to-water heat pump', ''),
 (1, 0, 'Lüftungsgerät mit Wärmerückgewinnung', ''), (2, 0, 'Gas-Brennwertkessel', ''), (3, 0, 'Luft-Wasser-Wärmepumpe', '');
CREATE TABLE WP_HVAC_Device_Data (Device_Nr INT, Data_Nr INT, Value_ DOUBLE);
INSERT INTO WP_HVAC_Device_Data VALUES (1, 22, 0), (1, 23, 0.45), (1, 44, 0.84),
 (2, 1, 20), (2, 2, 1.06), (2, 3, 0.98), (2, 4, 0.008), (2, 5, 30), (2, 46, 1), (2, 47, 60), (2, 48, 47), (2, 49, 30),
 (3, 41, 2), (3, 16, 2.1), (3, 17, 50), (3, 45, 0), (3, 20, 0), (3, 19, 0), (3, 50, 1), (3, 21, 0), (3, 10001, 7),
 (3, 10002, 2), (3, 10003, -7), (3, 10004, -15), (3, 10005, 8.2), (3, 10006, 6.9), (3, 10007, 5.7), (3, 10008, 4.6),
 (3, 10009, 4.4), (3, 10010, 3.6), (3, 10011, 2.8), (3, 10012, 2.2), (3, 10013, 7), (3, 10014, 2), (3, 10015, -7),
 (3, 10016, -15), (3, 10017, 7.6), (3, 10018, 6.5), (3, 10019, 5.3), (3, 10020, 4.3), (3, 10021, 7.2),
 (3, 10022, 6.1), (3, 10023, 5), (3, 10024, 4.1), (3, 10025, 3.1), (3, 10026, 2.7), (3, 10027, 2.2), (3, 10028, 1.8),
 (3, 10029, 2.8), (3, 10030, 2.4), (3, 10031, 2), (3, 10032, 1.6);
CREATE TABLE WP_HVAC_Devicecatalogue (Catalogue_Nr INT, Catalogue_Nr_Parent INT, Datasource_Nr INT);
INSERT INTO WP_HVAC_Devicecatalogue VALUES (1, 0, 1);
CREATE TABLE WP_HVAC_Devicecatalogue_Language (Catalogue_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO WP_HVAC_Devicecatalogue_Language VALUES (1, 1, 'Heating and ventilation'), (1, 0, 'Heizung und Lüftung');
CREATE TABLE WP_HVAC_Device_Devicecatalogue (Device_Nr INT, Catalogue_Nr INT);
INSERT INTO WP_HVAC_Device_Devicecatalogue VALUES (1, 1), (2, 1), (3, 1);

-- day profiles, Type_Nr as PeriodsNr (1 minimum, 2 maximum temperature), Reference_Unit 5
-- ("None" of IndexList_ReferenceUnitDayProfile: only loads are per person or area);
-- data rows: hour of day and value from then on
CREATE TABLE WP_DayProfile (Profile_Nr INT, Datasource_Nr INT, Type_Nr INT, Reference_Unit INT);
INSERT INTO WP_DayProfile VALUES (1, 1, 1, 5), (2, 1, 2, 5), (3, 1, 1, 5);
CREATE TABLE WP_DayProfile_Language (Profile_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE, Info_Text TEXT);
INSERT INTO WP_DayProfile_Language VALUES
 (1, 1, 'Heating setpoint 20 C', ''), (2, 1, 'Cooling setpoint 25 C', ''), (3, 1, 'Night setback 16 C', '22:00 - 6:00'),
 (1, 0, 'Heizsollwert 20 C', ''), (2, 0, 'Kühlsollwert 25 C', ''), (3, 0, 'Nachtabsenkung 16 C', '22:00 - 6:00');
CREATE TABLE WP_DayProfile_Data (Profile_Nr INT, Data_Nr INT, HourDay DOUBLE, ValueHour DOUBLE);
INSERT INTO WP_DayProfile_Data VALUES (1, 1, 0, 20), (2, 1, 0, 25), (3, 1, 0, 16), (3, 1, 6, 20), (3, 1, 22, 16);
CREATE TABLE WP_DayProfilecatalogue (Catalogue_Nr INT, Catalogue_Nr_Parent INT, Datasource_Nr INT);
INSERT INTO WP_DayProfilecatalogue VALUES (1, 0, 1);
CREATE TABLE WP_DayProfilecatalogue_Language (Catalogue_Nr INT, Language_Nr INT, Name TEXT COLLATE NOCASE);
INSERT INTO WP_DayProfilecatalogue_Language VALUES (1, 1, 'Setpoints'), (1, 0, 'Sollwerte');
CREATE TABLE WP_DayProfile_DayProfilecatalougue (Profile_Nr INT, Catalogue_Nr INT);
INSERT INTO WP_DayProfile_DayProfilecatalougue VALUES (1, 1), (2, 1), (3, 1);
