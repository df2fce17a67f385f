/*
 * Holds one project's whole data set and moves it between storage, the user interface and the
 * calculation. The fields hold the version and option values, the shared catalogues (materials,
 * assemblies, window types, solar protection, overhangs and the two utilisation pattern lists),
 * the variants, external files, pipe heat-loss data and form comments. getObjects chooses, for
 * each Num_GetObjects mode, which of these members go to the base class and under which names.
 * After a load, AfterLoad upgrades data from older SC_LS.DataVersion values in ascending version
 * order, runs every variant's own AfterLoad and reports notices. The remaining methods renumber
 * variants and zones, rebuild tree nodes, reset usage counters and list where a catalogue entry is
 * referenced, searched by IdentNr.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using BranoRia;
using RS_Output;
using Logo_W;
using passive;
using TallaNia;
using RS_Forms;
using RS_Film;
using JALLELIO;
using EvreNia;

namespace Building_3D
{
    /// <summary>
    /// Root object of a project: it owns all catalogues and the variant list, and the components,
    /// zones and HVAC systems inside the variants refer to catalogue entries by their IdentNr
    /// values.
    /// </summary>
    public class d_Data : C_Basic
    {

        /// <summary>
        /// Labelled with the translated text "Cases"; setTreeView_() hangs one node per variant
        /// under it and clears it first.
        /// </summary>
        public LinkedTreeNode TN; // current TreeNode assosiated with d_Data, refrashed if needed 

        /// <summary>
        /// Overwritten with Application.ProductVersion in getObjects whenever SC_LS.coLoad is
        /// false, so it is refreshed before saving but keeps the stored text while loading.
        /// </summary>
        public String_N ProgramVersion = new String_N("");
        /// <summary>
        /// Data version stamped on the object; the upgrade steps in AfterLoad test
        /// SC_LS.DataVersion, not this field.
        /// </summary>
        public Int_N DataVersion;
        public Int_N NrActVariant;
        public Int_N NrProgramm; 
        public Int_N ResultsViewEN13370;
        public Int_N ResultsViewWUFIplus;
        public Int_N CalcOptionsWUFIplus;
        public Int_N unitSystem;
        public Int_N DimensionsVG;

        public Int_NV CalculationScope;
        public Int_NV WorkingMode;
        public Bool_N ShowResultsDuringCalculations;

        public d_ProjectData dProjectData;
        public List_3Dmaterial List3Dmaterial;
        public List_Construction ListConstruction;
        public List_WindowType ListWindowType;
        public List_ShadingProvision ListShadingProvision;
        public List_WindowOverhang ListWindowOverhang;
        public ListPH_AddNonResidential ListUtilisationPattern;
        public ListPH_UtilisationPatternVentilation ListUtilisationPatternVentilation;

        public List_Variant ListVariant;
        public d_Files FilesData;

        public List_FormComment listFormComment = new List_FormComment();
        public dPH_HeatLosspipe HeatLossPipeCalcData;

        /// <summary>
        /// Built with the index list SC_ProgData.indexList_SelectionGraphics and is not passed in
        /// any getObjects branch, so it is not saved with the project.
        /// </summary>
        public Int_NV SelectionGraphics = new Int_NV("Selection", 999, SC_ProgData.indexList_SelectionGraphics);

        public d_Data()
        {
            // The tree node keeps a reference back to this object, so selecting it in the tree
            // leads to this data set.
            TN = new LinkedTreeNode(SC_D.tr("Cases"), this);
            TN.ImageIndex = 0;
            TN.SelectedImageIndex = 0;

            // A new project is stamped with data version 49.
            DataVersion = new Int_N(49);
            NrActVariant = new Int_N(1);
            NrProgramm= new Int_N(0);
            ResultsViewEN13370 = new Int_N(0);
            ResultsViewWUFIplus = new Int_N(0);
            CalcOptionsWUFIplus = new Int_N(0);
            // Taken from the program-wide setting at creation; AfterLoad later overwrites it with
            // 1 for data older than version 11.
            unitSystem = new Int_N((int)SC_D.UnitSystem);
            DimensionsVG = new Int_N(1);
            ShowResultsDuringCalculations = new Bool_N(true);

            // The constructor's value 3 is replaced at once on the next line, so 4 is the
            // effective default scope of a new project.
            CalculationScope = new Int_NV("Scope", 3, SC_ProgData.IndexList_CalculationScope);
            CalculationScope.Val = 4; // passive house with WUFI      
            // Stays null for new data but is still listed in the undo/redo branch of getObjects
            // that handles data below version 15.
            WorkingMode = null;

            dProjectData = new d_ProjectData();
            // Each catalogue gets a minimum ident number of 1; AfterLoad uses -1 on components to
            // mark a cleared shading or overhang reference.
            List3Dmaterial = new List_3Dmaterial(); List3Dmaterial.SetMinUniqeIdentNr(1);
            ListConstruction = new List_Construction(); ListConstruction.SetMinUniqeIdentNr(1);
            ListWindowType = new List_WindowType(); ListWindowType.SetMinUniqeIdentNr(1);
            ListShadingProvision = new List_ShadingProvision(); ListShadingProvision.SetMinUniqeIdentNr(1);
            ListWindowOverhang = new List_WindowOverhang(); ListWindowOverhang.SetMinUniqeIdentNr(1);
            // This list takes its minimum ident number through the constructor instead of
            // SetMinUniqeIdentNr.
            ListUtilisationPattern = new ListPH_AddNonResidential(1);
            ListUtilisationPatternVentilation = new ListPH_UtilisationPatternVentilation();
            // The extra true argument is passed only for the ventilation pattern list.
            ListUtilisationPatternVentilation.SetMinUniqeIdentNr(1, true);
            ListVariant = new List_Variant();
            // Variants are configured through two properties rather than SetMinUniqeIdentNr: ident
            // numbers unique across all elements and starting at 1.
            ListVariant.AllElements_UniqueIdentNr = true;
            ListVariant.MinUniqeIdentNr = 1;
            FilesData = new d_Files();
            HeatLossPipeCalcData = new dPH_HeatLosspipe();
        }

        #region GET-SET Objects

        /// <summary>
        /// Dispatches on the mode: act and save pass named members, graphWindow passes an unnamed
        /// set, calc_getConstructionIdentNrName passes only the variants, and undo_redo and
        /// resultLoad pass a flat list that includes the counters and options. Any other mode
        /// passes nothing after the version refresh. The version string is refreshed first so the
        /// save branch hands the running program's version to the base class.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (!SC_LS.coLoad)
                ProgramVersion.s = Application.ProductVersion;

            if (NumGetObjects == Num_GetObjects.act || NumGetObjects == Num_GetObjects.save)
            {
                // Each member is followed by its name; list members take two names, one for the
                // container and one for each element, for example "Assemblies" and "Assembly" for
                // ListConstruction.
                getObjects(ProgramVersion, "ProgramVersion"
                    , CalculationScope, "Scope"
                    , DimensionsVG, "DimensionsVisualizedGeometry"
                    , dProjectData, "ProjectData"
                    , ListConstruction, "Assemblies", "Assembly"
                    , ListWindowType, "WindowTypes", "WindowType"
                    , ListShadingProvision, "SolarProtectionTypes", "SolarProtectionType"
                    , ListWindowOverhang, "OverhangTypes", "OverhangType"
                    , List3Dmaterial, "Materials_Object3D", "Material"
                    );
                
                // The two utilisation pattern lists go in a separate call, each with a container
                // name and an element name.
                getObjects(ListUtilisationPattern, "UtilizationPatternsPH", "UtilizationPattern"
                    , ListUtilisationPatternVentilation, "UtilisationPatternsVentilation", "UtilizationPatternVent"
                    );


                // Here only FilesData.ListFiles is passed, whereas graphWindow and undo/redo hand
                // over the whole FilesData object.
                getObjects(FilesData.ListFiles, "ExternalFiles", "ExternalFile"
                    , ListVariant, "Variants", "Variant"
                    , HeatLossPipeCalcData, "LastDataHeatLossCalculation_PerMeterPipe"                    
                    , listFormComment, "CommentForm", "Comment"
                    );
            }
            else if (NumGetObjects == Num_GetObjects.graphWindow)
            {
                // Names are omitted here, and ProgramVersion, CalculationScope, the counters and
                // the form comments are left out of this set.
                getObjects(dProjectData
                    , List3Dmaterial
                    , ListConstruction
                    , ListWindowType
                    , ListShadingProvision
                    , ListVariant
                    , FilesData
                    , CalcOptionsWUFIplus
                    , ListWindowOverhang, ListUtilisationPattern, ListUtilisationPatternVentilation, HeatLossPipeCalcData
                );
            }
            else if (NumGetObjects == Num_GetObjects.calc_getConstructionIdentNrName)
            {
                // Construction ident numbers and names are reached only through the variants in
                // this mode.
                getObjects(ListVariant);
            }
            else if (NumGetObjects == Num_GetObjects.undo_redo ||
                    NumGetObjects == Num_GetObjects.resultLoad)
            {
                // Undo/redo data from before version 15 uses the short list that includes
                // WorkingMode but has no utilisation pattern lists, DimensionsVG, pipe heat-loss
                // data, comments or ProgramVersion. resultLoad always takes the long list below,
                // whatever the version.
                if (SC_LS.DataVersion < 15 && NumGetObjects == Num_GetObjects.undo_redo)
                    // no ListUtilisation pattren was stred, same here
                    getObjects(DataVersion, NrActVariant, NrProgramm
                        , ResultsViewEN13370, ResultsViewWUFIplus, CalculationScope
                        , WorkingMode
                        , dProjectData
                        , List3Dmaterial, ListConstruction, ListWindowType
                        , ListShadingProvision, ListVariant, FilesData
                        , CalcOptionsWUFIplus
                        , ListWindowOverhang
                        , ShowResultsDuringCalculations, unitSystem
                        );
                else
                    getObjects(DataVersion, NrActVariant, NrProgramm
                        , ResultsViewEN13370, ResultsViewWUFIplus, CalculationScope
                        , dProjectData
                        , List3Dmaterial, ListConstruction, ListWindowType
                        , ListShadingProvision, ListVariant, FilesData
                        , CalcOptionsWUFIplus
                        , ListWindowOverhang
                        , ShowResultsDuringCalculations, unitSystem, DimensionsVG
                        , ListUtilisationPattern, ListUtilisationPatternVentilation
                        , HeatLossPipeCalcData, listFormComment, ProgramVersion
                        );
            }
        }

        /// <summary>
        /// Sets the program number to 4; the constructor starts it at 0.
        /// </summary>
        public void set_NrProgramm()
        {
            NrProgramm.Val = 4;
        }

        /// <summary>
        /// Each block runs only when the loaded SC_LS.DataVersion is below its threshold, so older
        /// data passes through every later block too. For example, data of version 20 runs the
        /// blocks for below 21, 22, 24 and so on up to 46, but skips those for below 9 to 19. The
        /// order matters, because later steps read values that earlier ones converted. The index
        /// list refresh, the option copies, the coXML checks and the variant AfterLoad calls run on
        /// every load.
        /// </summary>
        public void AfterLoad()
        {
            // Collects user notices from the upgrade steps; it is shown once near the end, either
            // as batch status text or in a message box.
            String sm = "";

            if (SC_LS.DataVersion < 9)
            {
                // Layer nummerierung in den constructionen nicht immer korrekt
                foreach (d_Construction ob in ListConstruction)
                    ob.set_IndexLayer();
            }

            // Frame constructions skip the layer material check but still get CheckData_WUFI.
            if (SC_LS.DataVersion < 10)
            {
                // WUFI plus Schichtdicken kleiner UserData() und make_lt_gt()
                // inkl. save copy
                foreach (d_Construction Constr in ListConstruction)
                {
                    if (!Constr.IsFrameConstr.Val)
                    {
                        foreach (d_ConstructionLayer cLayer in Constr.ConstrLayers.ListConstructionLayer)
                            cLayer.Material.checkAfterLoadVersion_Max9();
                    }
                    Constr.CheckData_WUFI();
                }
            }

            // Forces the metric-style value 1 over whatever the constructor set; the block for
            // below 18 then copies this value into the area and volume calculators, so it must run
            // first.
            if (SC_LS.DataVersion < 11)
            {
                // UnitSystem hinzugefügt
                unitSystem.Val = 1;
            }

            // Rechecks the passive house window data using the detailed glazing/frame flag and the
            // g-value of each window type.
            if (SC_LS.DataVersion < 15)
            {
                foreach (d_WindowType oo in ListWindowType)
                {
                    oo.PH_WindowType.CheckData_PH_(oo.GlazingFrameDetailed.Val, oo.g_Value);
                }

            }

            // Removes "no shading" entries from the solar protection catalogue. First every
            // component in every variant that points at such an entry is reset to -1, then the
            // entry's slot is set to null, and finally the nulls are compacted. Example: a list
            // [A, N (IdentNr 3), B] ends as [A, B], and every component with shading reference 3
            // ends with -1.
            if (SC_LS.DataVersion < 17)
            {
                for (int i = 0; i < ListShadingProvision.Count; i++)
                {
                    d_SolarProtection osP = (d_SolarProtection)ListShadingProvision[i];
                    if (osP.Noshading.Val)
                    {
                        foreach (d_Variant vv in ListVariant)
                        {
                            foreach (d_Component cc in vv.Building.ListComponent)
                            {
                                if (cc.IdentNrShadingProvision_.Val == osP.IdentNr.Val)
                                    cc.IdentNrShadingProvision_.Val = -1;
                            }
                        }
                        // Setting the slot to null instead of removing it keeps the index i and
                        // the Count of the running for loop valid.
                        ListShadingProvision[i] = null;
                    }
                }

                ListShadingProvision.RemoveNullObjects(); //in list is null von noshadin, sollte einem in D-Sh auch auffallen

                // Same procedure for overhang entries flagged NoOverhang_, clearing the
                // components' IdentNrOverhang references.
                for (int i = 0; i < ListWindowOverhang.Count; i++)
                {
                    d_WindowOverhang osP = (d_WindowOverhang)ListWindowOverhang[i];
                    if (osP.NoOverhang_.Val)
                    {
                        foreach (d_Variant vv in ListVariant)
                        {
                            foreach (d_Component cc in vv.Building.ListComponent)
                            {
                                if (cc.IdentNrOverhang.Val == osP.IdentNr.Val)
                                    cc.IdentNrOverhang.Val = -1;
                            }
                        }
                        ListWindowOverhang[i] = null;
                    }
                }

                ListWindowOverhang.RemoveNullObjects(); //in list is null von noshadin, sollte einem in D-OH auch auffallen
            }


            // Records the project unit system as the "edited in" unit of every zone floor area,
            // gross volume, net volume, thermal bridge length and component area calculator.
            if (SC_LS.DataVersion < 18)
            {
                foreach (d_Variant variant in ListVariant)
                {
                    foreach (d_Zone zone in variant.Building.ListZones)
                    {
                        zone.Calculator_FloorArea.UnitSystemEdited.Val = unitSystem.Val;
                        zone.Calculator_GrossVolume.UnitSystemEdited.Val = unitSystem.Val;
                        zone.Calculator_NetVolume.UnitSystemEdited.Val = unitSystem.Val;

                        foreach (dPH_ThermalBridge bridge in zone.PH_Zone.ListThermalBridges)
                            bridge.Calculator_Length.UnitSystemEdited.Val = unitSystem.Val;
                    }

                    foreach (d_Component comp in variant.Building.ListComponent)
                    {                       
                        comp.Calculator_Area_NV.UnitSystemEdited.Val = unitSystem.Val;                       
                    }
                }
            }

            // Data older than 19 gets 2, while a new project starts with 1 from the constructor.
            if (SC_LS.DataVersion < 19)
            {
                // neu hineinkommender Parameter zur Steuerung der 3D-Darstellung
                DimensionsVG.Val = 2;
            }

            // Multiplies fraction-like values by 100 to turn them into percent; data older than 21
            // is converted back to fractions by the block for below 33, because that block runs
            // too. Example: 0.25 becomes 25 here and 0.25 again there.
            if (SC_LS.DataVersion < 21)
            {
                // change % -> fraction
                int nrchanged = 0;
                // Both the external and the internal surface shading of each component are
                // converted, followed by the maximum reduction factor of each solar protection.
                foreach (d_Variant variant in ListVariant)
                {
                    foreach (d_Component comp in variant.Building.ListComponent)
                    {
                        correctPercent(comp.SurfaceExtern.Shading_, ref nrchanged);
                        correctPercent(comp.SurfaceIntern.Shading_, ref nrchanged);
                    }
                }

                foreach (d_SolarProtection solarpro in ListShadingProvision)
                    correctPercent(solarpro.MaxRedFactor, ref nrchanged);
            }

            // Moves the utilisation patterns from the building parts into the project-wide list
            // and empties each building part's list after copying it.
            if (SC_LS.DataVersion < 22)
            {
                // L_usage jetzt am Gebäude und nicht an der building type
                // utilisation pattern von Räume an Zonen verschoben
                // dazu liste neu angelegt

                bool act = true;
                // The act flag is true only on the first pass, so only the first variant's
                // patterns are copied and cleared; the lists of the other variants are left as
                // they are.
                foreach (d_Variant variant in ListVariant)
                {
                    if (act)
                    {
                        foreach (dBuildingPart_PH bpart in variant.PH_Variant.ListBuildingTypePH)
                        {
                            foreach (dPH_UtilisationPattern up in bpart.ListUtilisationPatternNOTUSED)
                                ListUtilisationPattern.Add(up);

                            bpart.ListUtilisationPatternNOTUSED.Clear();
                        }
                        act = false;
                    }
                }
            }

            if (SC_LS.DataVersion < 24)
            {
                // Rooms can be assigned to several Ventialtion units
                // pattern = not part of rooms/zone only of ventialtion unit and first time defined
                // duct data is now part of shared distribution system

                int nr = 0;
                // nr counts across all variants, so pattern names run 1, 2, 3 without restarting
                // per system. Device IdentNrs restart at 1 in each variant.
                foreach (d_Variant variant in ListVariant)
                {
                    // The per-variant device counter; ventilation devices are numbered in the
                    // order in which the systems and devices are visited.
                    int devNr = 0;
                    foreach (d_HVACsys system in variant.HVAC.ListHVACsys)
                    {
                        // change of nr pattern before deicde how many ductsystems
                        foreach (d_HVACdevice dev in system.ListHVACdevice)
                        {
                            if (dev.kind.Val == (int)HVACdKind.ventilation)
                            {
                                nr++;
                                // One new ventilation pattern per ventilation device, filled from
                                // that device's own air change data.
                                dPH_UtilisationPatternVentilation pat = new dPH_UtilisationPatternVentilation();
                                pat.Name.s = SC_D.tr("Case") + " " + nr.ToString();
                                // Copies both columns of rows 0 to 3 of the 4×2 air change table
                                // from the device.
                                for (int i = 0; i < 4; i++)
                                {
                                    pat.ACRcalculation[i, 0].Assign(dev.PH_device.ACRcalculation[i, 0]);
                                    pat.ACRcalculation[i, 1].Assign(dev.PH_device.ACRcalculation[i, 1]);
                                }
                                ListUtilisationPatternVentilation.Add(pat);
                                // The device IdentNr counts the ventilation devices of the variant.
                                devNr++;
                                dev.IdentNr.Val = devNr;
                            }
                        }
                        d_HVACsysDistribution_Vent distri;
                        // Each system gets exactly two ventilation distribution entries, DuctType
                        // 1 and 2, taken from columns 0 and 1 of the old table. Rows 0 to 3 supply
                        // length, diameter, insulation thickness and conductivity, and the
                        // reflective flag comes from the array of the same index.
                        for (int i = 0; i < 2; i++)
                        {
                            distri = new d_HVACsysDistribution_Vent();
                            distri.DuctType.Val = i + 1;
                            distri.DuctLength.Assign(system.PH_HVACsys.PH_DistributionVentilation.dataTable[0, i]);
                            distri.DuctDiameter.Assign(system.PH_HVACsys.PH_DistributionVentilation.dataTable[1, i]);
                            distri.InsulationThickness.Assign(system.PH_HVACsys.PH_DistributionVentilation.dataTable[2, i]);
                            distri.ThermalConductivity.Assign(system.PH_HVACsys.PH_DistributionVentilation.dataTable[3, i]);
                            distri.IsReflective.Val = system.PH_HVACsys.PH_DistributionVentilation.isReflective[i].Val;

                            // by default assigned to first device in case old data inside
                            distri.listAssignedVentUnits.Add(1); //first entry in listHVAcdevice
                            system.PH_HVACsys.ListDistributionVent.Add(distri);                            
                        }
                    }

                    // all rooms are assigned to device 1 and usage pattern 1
                    foreach (d_Zone zone in variant.Building.ListZones)
                    {
                        // Matches the single distribution assignment above: unit 1, with pattern 1
                        // being the first pattern created in this step.
                        foreach (dPH_Room room in zone.PH_Zone.ListRoom)
                        {
                            room.IdentNrVentDevice.Val = 1;
                            room.IdentNrVentPattern.Val = 1;
                        }
                    }

                }
            }

            // Validates the frame factor before CheckData so that the check sees a validated
            // value.
            if (SC_LS.DataVersion < 30)
            {
                foreach (d_WindowType oo in ListWindowType)
                {
                    oo.FrameFactor.validate();
                    oo.CheckData();
                    
                }
            }


            // explicit storage tank/DHW
            if (SC_LS.DataVersion < 32)
            {
                // A first pass over all variants and systems finds the highest device IdentNr,
                // starting from 1; after max++ it holds the first free number. Example: highest
                // existing IdentNr 5 gives 6, and devices without an IdentNr then receive 6, 7 and
                // so on.
                int max = 1; // will be insree if new device is necessary
                foreach (d_Variant variant in ListVariant)
                {
                    foreach (d_HVACsys system in variant.HVAC.ListHVACsys)
                    {
                        foreach (d_HVACdevice dev in system.ListHVACdevice)
                        {
                            if (dev.IdentNr.Val > max)
                                max = dev.IdentNr.Val;
                        }
                    }
                }
                // Ident numbers handed out below are project-wide, unlike the per-variant
                // numbering of the block for below 24.
                max++;
                List<d_HVACdevice> DHWHeaters, DHWStorages;
                Boolean useDHW;
                foreach (d_Variant variant in ListVariant)
                {
                    foreach (d_HVACsys system in variant.HVAC.ListHVACsys)
                    {
                        // Heater and storage lists and the DHW flag are rebuilt for each system,
                        // so the linking and the added tank never cross system boundaries.
                        DHWHeaters = new List<d_HVACdevice>();
                        DHWStorages = new List<d_HVACdevice>();
                        useDHW = false;
                        // A single device with usage 1 in use is enough to mark DHW as used in the
                        // system; the same usage index is switched on for the storage tank below.
                        foreach (d_HVACdevice dev in system.ListHVACdevice)
                        {
                            if (dev.kind.Val == (int)HVACdKind.DHW)
                                DHWHeaters.Add(dev);
                            else if (dev.kind.Val == (int)HVACdKind.storagetank)
                            {
                                DHWStorages.Add(dev);
                                // Existing tanks are first set to the calculated option; if one of
                                // them becomes the system's DHW storage below, this value is
                                // replaced by 3.
                                dev.PH_device.TankInputOptions.Val = 1; //alway a calculated tank, older version have the data but not assignet to ithe tank
                            }
                            // A negative IdentNr gets the next free project-wide number, so every
                            // device has a valid number before heaters are linked to storages.
                            if (dev.IdentNr.Val < 0)
                            {
                                dev.IdentNr.Val = max;
                                max++;
                            }
                            // DHW used or not
                            if (dev.isUsed(1)) useDHW = true;
                        }


                        // All heaters of the system are linked to the first storage found, using
                        // the number that is already final after the loop above.
                        if (DHWHeaters.Count > 0 && DHWStorages.Count > 0)
                        {
                            // link heaters with storages in case storage data exist
                            foreach (d_HVACdevice dd in DHWHeaters)
                                dd.PH_device.IdentNrStorageDevice.Val = DHWStorages[0].IdentNr.Val;
                        }

                        // When DHW is used, the first existing storage is reconfigured, or a new
                        // device is created if the system has none. It is set up as a general
                        // water storage with usage 1 switched on.
                        if (useDHW)
                        {
                            // ADD NEW device if used and no other storage exist
                            d_HVACdevice dd = null;
                            // An existing storage is changed in place; only a new device is
                            // added to ListHVACdevice below.
                            if (DHWStorages.Count > 0)
                                dd = DHWStorages[0];
                            else
                                dd = new d_HVACdevice(system);

                            dd.kind.Val = (int)HVACdKind.storagetank;
                            dd.Name.s = SC_D.tr("Water storage");
                            dd.PH_device.TankInputOptions.Val = 3; //General
                            dd.Usage[1].UsedFor.Val = true;
                            // If row 7, column 0 of the old DHW distribution table holds a valid
                            // value, the tank counts as inside the thermal envelope and takes that
                            // heat release. Otherwise the heat release comes from column 1 or else
                            // 2, and the ambient temperature from row 2, column 1 or else 2. The
                            // ambient temperature is set only in this second case.
                            if (system.PH_HVACsys.PH_DistributionDHW.dataTable[7, 0].OK)
                            {
                                dd.PH_device.WithinThermalEnvelope.Val = true;
                                dd.PH_device.AverageHeatReleaseStorage.Assign(system.PH_HVACsys.PH_DistributionDHW.dataTable[7, 0]);
                            }
                            else
                            {
                                if (system.PH_HVACsys.PH_DistributionDHW.dataTable[7, 1].OK)
                                    dd.PH_device.AverageHeatReleaseStorage.Assign(system.PH_HVACsys.PH_DistributionDHW.dataTable[7, 1]);
                                else if (system.PH_HVACsys.PH_DistributionDHW.dataTable[7, 2].OK)
                                    dd.PH_device.AverageHeatReleaseStorage.Assign(system.PH_HVACsys.PH_DistributionDHW.dataTable[7, 2]);

                                if (system.PH_HVACsys.PH_DistributionDHW.dataTable[2, 1].OK)
                                    dd.PH_device.TankAmbientTemperature.Assign(system.PH_HVACsys.PH_DistributionDHW.dataTable[2, 1]);
                                else if (system.PH_HVACsys.PH_DistributionDHW.dataTable[2, 2].OK)
                                    dd.PH_device.TankAmbientTemperature.Assign(system.PH_HVACsys.PH_DistributionDHW.dataTable[2, 2]);
                            }

                            // Only a newly created device is appended; a reused storage is already
                            // in the list.
                            if (DHWStorages.Count == 0)
                                system.ListHVACdevice.Add(dd);
                        }
                    }
                }

            }

            // actualuzie Indexlist
            SC_ProgData.setList_PHUtilisationPattern(SC_ProgData.indexListPH_UtilisationPatternDynamic);
            // Refreshes the dynamic index lists of both pattern types after the earlier steps may
            // have added patterns, and before the variant AfterLoad calls further down.
            SC_ProgData.setList_PHUtilisationPattern(SC_ProgData.indexListPH_UtilisationPatternVentDynamic);

            // Converts stored percent values to fractions on layer sources, ventilation patterns,
            // solar protection, components, zones, zone assignments and devices, counting each
            // conversion for the notice below.
            if (SC_LS.DataVersion < 33)
            {
                int nrchanged = 0;
                foreach (d_Construction cons in ListConstruction)
                {
                    foreach (d_ConstructionLayer cLayer in cons.ConstrLayers.ListConstructionLayer)
                    {
                        foreach (d_CL_Source source in cLayer.Sources.List_Sources)
                        {
                            correctPercent_To_0_1(ref nrchanged, source.FractionHeat, source.FractionMoisture);
                        }
                    }
                }
                foreach (dPH_UtilisationPatternVentilation up in ListUtilisationPatternVentilation)
                {
                    correctPercent_To_0_1(ref nrchanged, up.ACRcalculation[1, 1], up.ACRcalculation[2, 1], up.ACRcalculation[3, 1]);
                    // The first row's second cell is set to 1 after the other rows are converted,
                    // replacing whatever value it held.
                    up.ACRcalculation[0, 1].setValue_SI(1);
                }
                foreach (d_SolarProtection solarpro in ListShadingProvision)
                {
                    correctPercent_To_0_1(ref nrchanged, solarpro.MaxRedFactor);
                }              
                foreach (d_Variant variant in ListVariant)
                {
                    foreach (d_Component comp in variant.Building.ListComponent)
                    {                        
                        correctPercent_To_0_1(ref nrchanged, comp.SurfaceExtern.Shading_, comp.SurfaceExtern.SolarPercent, comp.SurfaceIntern.SolarPercent, comp.SurfaceExtern.SolarPercent_PropotialToArea, comp.SurfaceIntern.SolarPercent_PropotialToArea
                            , comp.PH_Component.AdditionalShadingReductionFactor, comp.PH_Component.AdditionalShadingReductionFactorSummer, comp.AirFlow.HeatRecovery, comp.AirFlow.MoistureRecovery
                            );
                        // Internal surface shading is set to 1 rather than converted; the external
                        // shading is converted in the call above.
                        comp.SurfaceIntern.Shading_.setValue_SI(1);
                    }
                    foreach (d_Zone zone in variant.Building.ListZones)
                    {
                        correctPercent_To_0_1(ref nrchanged, zone.PH_Zone.TemperatureDifferenceReduction);
                        foreach (dPH_HomeDevice home in zone.PH_Zone.ListHomeDevice)
                        {
                            correctPercent_To_0_1(ref nrchanged, home.PercentageCFLs);
                        }
                        foreach (dPH_CalcSummerVent sumvent in zone.PH_Zone.ListPHCalcSummerVenDay)
                        {
                            correctPercent_To_0_1(ref nrchanged, sumvent.FractionOpeningDuration);
                        }
                        foreach (dPH_Lighting zonelight in zone.PH_Zone.ListZoneLoadsLighting)
                        {
                            correctPercent_To_0_1(ref nrchanged, zonelight.FractionOfTreatedFloorArea_, zonelight.LightTransmissionGlazingUserDef);
                        }
                    }
                    foreach (d_HVACsys syst in variant.HVAC.ListHVACsys)
                    {
                        foreach (d_HVAC_ZoneAssign distri in syst.ListHVAC_ZoneAssign)
                        {
                            correctPercent_To_0_1(ref nrchanged, distri.Percentage);
                            // Each element of the zone assignment's share array is converted
                            // separately.
                            for (int i = 0; i < distri.SharePercent.Length; i++)
                            {
                                correctPercent_To_0_1(ref nrchanged, distri.SharePercent[i]);
                            }
                        }
                        foreach (d_HVACdevice dev in syst.ListHVACdevice)
                        {
                            for (int i=0;i<dev.Usage.Length;i++)
                                correctPercent_To_0_1(ref nrchanged, dev.Usage[i].Coverage_);
                            correctPercent_To_0_1(ref nrchanged, dev.HeatRecovery, dev.MoistureRecovery, dev.ContactFactor
                            , dev.PH_device.SHXefficiency, dev.PH_device.h0, dev.PH_device.AdditionalReductionFactor, dev.PH_device.BoilerEfficiency30, dev.PH_device.BoilerEfficiencyNominalOutput
                            , dev.PH_device.BoilerStandbyHeatLoss70, dev.PH_device.SolarFractionForSpaceHeating_Boiler, dev.PH_device.BoilerEfficiencyBasicCycle
                            , dev.PH_device.BoilerEfficiencyConstantOperation, dev.PH_device.BoilerAvFractionOutputToHeatingCirciut, dev.PH_device.SolarFractionForSpaceHeating_DistrictHeat
                            , dev.PH_device.UtilisationFactorOfHeatTransferStation, dev.PH_device.TotalSystemPerformanceRatioOfHeatGenerator_HeatPump
                            , dev.PH_device.EffectiveHeatRecoveryEfficiencyHP, dev.PH_device.EfficiencySHXExhaustAirMixingHP, dev.PH_device.SolarFractionForSpaceHeating_Compact
                            , dev.PH_device.SolarFractionForSpaceHeating_Combined, dev.PH_device.PerformanceRatioHeatGenerator, dev.PH_device.EffectiveHumidityRecovery
                            );
                        }
                    }
                }

                // The notice is added only when at least one value was converted, and it reports
                // the number of conversions.
                if (nrchanged > 0)
                {
                    if (sm != "")
                        sm += "/n/n";
                    sm += SC_D.tr("According to new unit definition, data in % converted to fraction in") + " " + nrchanged.ToString() + " " + SC_D.tr("case(s)");
                }
            }

            // Copies the zone-level mechanical ventilation control settings into the extra data of
            // each of the zone's ventilation periods. The cast requires AddData to be a
            // d_PeriodicDataVentZone; any other type makes it throw InvalidCastException.
            if (SC_LS.DataVersion < 34)
            {
                //mechanical venilation combinations moved from zone to timeperoiod
                d_PeriodicDataVentZone dd;
                foreach (d_Variant variant in ListVariant)
                {
                    foreach (d_Zone zone in variant.Building.ListZones)
                    {
                        foreach (d_Period p in zone.Conditions.VentilationMechanical)
                        {
                            dd = (d_PeriodicDataVentZone)p.AddData;
                            dd.MechanicalVentilationControl.Assign(zone.Conditions.MechanicalVentilationControl_);
                            dd.MinTempDiffMechVent.Assign(zone.Conditions.MinTempDiffMechVent_);
                            dd.MinOuterTempMixedControlVent.Assign(zone.Conditions.MinOuterTempMixedControlVent_);
                            dd.MinAbsHumidityDiffMechVent.Assign(zone.Conditions.MinAbsHumidityDiffMechVent_);
                            dd.MinCO2DiffMechVent.Assign(zone.Conditions.MinCO2DiffMechVent_);
                        }
                    }
                }
            }



            // The program-wide 3D dimension option and the WUFI show-results flag are taken over
            // from the loaded project on every load.
            SC_ProgData.Options.DimensionsVG.Val = DimensionsVG.Val;

            SC_WUFIplus.coShowResults = ShowResultsDuringCalculations.Val;

            // When SC_LS.coXML is set, material functions are regenerated and the WUFI checks
            // rerun. In each layer the functions are refreshed and generated before the material
            // check, and each assembly's setErgData runs before its own check.
            if (SC_LS.coXML) //_OK_
            {
                foreach (d_Construction constr in ListConstruction)
                {
                    foreach (d_ConstructionLayer cLayer in constr.ConstrLayers.ListConstructionLayer)
                    {
                        cLayer.Material.ActualizeFuncions();
                        cLayer.Material.GenerateFunctions_();
                        cLayer.Material.CheckData_WUFI();
                    }
                    constr.setErgData();
                    constr.CheckData_WUFI();
                }

                foreach (d_3Dmaterial mat in List3Dmaterial)
                    mat.Material.GenerateFunctions_();

                foreach (d_WindowType windowtype in ListWindowType)
                {
                    windowtype.PH_WindowType.CheckData_PH_(windowtype.GlazingFrameDetailed.Val, windowtype.g_Value);
                    windowtype.CheckDataWUFIplus();
                }

                foreach (d_SolarProtection solarProt in ListShadingProvision)
                    solarProt.CheckData_WUFI_();

                foreach (d_WindowOverhang overhang in ListWindowOverhang)
                    overhang.CheckData_WUFI_();
            }

            // VariantAct is switched to each variant before its AfterLoad, so afterwards it points
            // to the last variant in the list.
            foreach (d_Variant variant in ListVariant)
            {
                SC_ProgData.VariantAct = variant;
                variant.AfterLoad();
            }

            
            // This runs after the variant AfterLoad calls, so variant-level code sees the device
            // kinds as stored. Devices of kind 9 become kind 7, and every device in every system,
            // not only ventilation units, gets NoSummerBypass set.
            if (SC_LS.DataVersion < 41)
            {
                // ventialtion units, added whether summer bypass exist

                foreach (d_Variant variant in ListVariant)
                {                
                    foreach (d_HVACsys sys in variant.HVAC.ListHVACsys)
                    {
                        foreach (d_HVACdevice dev in sys.ListHVACdevice)
                        {
                            if (dev.kind.Val == 9)
                                dev.kind.Val = 7;
                            dev.PH_device.NoSummerBypass.Val = true;
                        }
                    }
                }

                // The numerics notice is put in front of earlier notices, so it is read first.
                sm = SC_D.tr("The project was created with older program version.\nPlease check/adjust current numerics settings.") + "\n\n" + sm;
            }

            // The components themselves adjust their surface coefficients for data from before
            // version 42.
            if (SC_LS.DataVersion < 42)
            {
                // table Output calculations -> WUFIplus: components: difference potential and site related method
                // table PH veri_fication -> table Warmebrucken/building, set at 2.0
                // potential method exchange of alfa_i and alfa_e, site method stays
                foreach (d_Variant variant in ListVariant)
                {
                    foreach (d_Component comp in variant.Building.ListComponent)
                    {
                        comp.setAlfasWUFI_AferLoadPreviousVersionWithRs();
                    }
                }
            }


            // Notices collected so far are shown once: in batch mode as parenthesised status text,
            // otherwise in an information box.
            if (sm != "")
            {
                if (SC_ProgData.coBatchMode)
                {
                    SC_ProgData.FormMainWindow.fbm.setText($"({sm})");
                }
                else
                    MessageBox.Show(sm, SC_D.tr("Informaton"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // A separate notice is shown after the combined one, and only when the project has
            // external files; sm is reused for its text.
            if (SC_LS.DataVersion < 43)
            {
                // if files in file data exist, format/ multiplication and so on changed
                if (FilesData.ListFiles.Count > 0)
                {
                    sm = SC_D.tr("Project data includes external file(s). \nPlease check/adjust units, multiplication and added value in Files/Measured data and references.");
                    if (SC_ProgData.coBatchMode)
                    {
                        SC_ProgData.FormMainWindow.fbm.setText($"({sm})");
                    }
                    else
                        MessageBox.Show(sm, SC_D.tr("Informaton"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Applied to every window type; it is the last upgrade step and runs after the notices
            // are shown.
            if (SC_LS.DataVersion < 46)
            {
                // before WUFIplus window formulaed was used, -> SR in properties not in zone
                foreach (d_WindowType oo in ListWindowType)
                    oo.setSHGC_only0();
            }

        }

        /// <summary>
        /// Percent conversion used for data older than 21. A valid value strictly between 0 and
        /// 1.01 is multiplied by 100 and the counter increases by 1. Example: 0.5 gives 50 and 1.0
        /// gives 100, while 0, 1.01, 2 and negative values stay unchanged.
        /// </summary>
        void correctPercent(String_NV d, ref int ic)
        {
            if (d.OK)
            {
                if (d.Val < 1.01 && d.Val > 0)
                {
                    d.setValue_SI(d.Val * 100);
                    ic++;
                }
            }
        }

        /// <summary>
        /// Fraction conversion used for data older than 33. Every value whose text parses through
        /// SC_D.Validate_Object is divided by 100 and counted, including 0; for example 50 becomes
        /// 0.5. Values whose text does not parse are left unchanged and not counted.
        /// </summary>
        void correctPercent_To_0_1(ref int ic, params String_NV[] oo)
        {
            // transforms % -> fraction 1
            Double d;
            foreach (String_NV dd in oo)
            {                
                if (SC_D.Validate_Object(dd.s, out d))
                {                  
                    // The value is stored with the format "#0.###", so it is displayed with at
                    // most three decimals.
                    dd.setValue_SI(d / 100d, "#0.###");
                    ic++;
                }
                // validate runs on every passed value, whether or not it was converted.
                dd.validate();
            }
        }

        #endregion GET-SET Objects

        #region Manipulate Data
        /// <summary>
        /// Sets index_ of each variant to its position in ListVariant, and index_ of each zone to
        /// its position within its own variant's zone list, so zone numbering restarts at 0 in
        /// every variant.
        /// </summary>
        public void setIndexes_()
        {
            d_Variant vtmp;
            d_Zone ztmp;
            for (int i = 0; i < ListVariant.Count; i++)
            {
                vtmp = (d_Variant)ListVariant[i];
                vtmp.index_ = i;

                for (int j = 0; j < vtmp.Building.ListZones.Count; j++)
                {
                    ztmp = (d_Zone)vtmp.Building.ListZones[j];
                    ztmp.index_ = j;
                }
            }
        }

        /// <summary>
        /// Refreshes the visible text of each variant node from the variant's ToString().
        /// </summary>
        public void UpdateTNnames()
        {
            foreach (d_Variant variant in ListVariant)                
                variant.TN.Text = variant.ToString();
        }

        /// <summary>
        /// Adds the project node at the root of the given tree and expands the whole tree at the
        /// end.
        /// </summary>
        public void setTreeView_(LinkedTreeView TV)
        {
            TV.Nodes.Add(dProjectData.TN);

            // During a WUFI plus calculation, only VariantAct is hung directly under the project
            // node; the files node and the Cases node are not attached.
            if (SC_ProgData.isWUFIplusCalculating)
            {
                // only main variant is calculated by WUFI plus
                SC_ProgData.VariantAct.setTreeNode(dProjectData.TN);
            }
            else
            {
                // The external files node appears only for the WUFI plus and DIN 4108-2 scopes.
                if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                    dProjectData.TN.Nodes.Add(FilesData.TN);

                dProjectData.TN.Nodes.Add(TN);
                setTreeView_();
            }

            TV.ExpandAll();
        }

        // called by variant if list added or removed (AddVariant, rem_act)
        public void setTreeView_()
        {
            // Clearing first keeps repeated calls from duplicating variant nodes.
            TN.Nodes.Clear();
            foreach (d_Variant ob in ListVariant)
                ob.setTreeNode(TN);
        }

        /// <summary>
        /// Resets the usage counters of materials, assemblies, window types, solar protection,
        /// overhangs and files; the utilisation pattern lists are not reset here.
        /// </summary>
        public void SetZeroCountUsed()
        {
            foreach (d_3Dmaterial mat in List3Dmaterial)
                mat.CountUsed = 0;
            foreach (d_Construction cons in ListConstruction)
                cons.CountUsed = 0;
            foreach (d_WindowType wType in ListWindowType)
                wType.CountUsed = 0;
            foreach (d_SolarProtection solP in ListShadingProvision)
                solP.CountUsed = 0;
            foreach (d_WindowOverhang woverhang in ListWindowOverhang)
                woverhang.CountUsed = 0;
            FilesData.SetZeroCountUsed();
        }

        /// <summary>
        /// Fills list with readable "case, zone, place" strings naming where o is referenced, and
        /// returns display names for the object kind and its users. Assemblies, window types, solar
        /// protection and overhangs are searched in components; utilisation patterns (types 5 and
        /// 6) are searched in heated zones. For pattern types the two names stay empty; for any
        /// other object type nothing is added and both names are empty.
        /// </summary>
        public void GetListOfUsedObjects(Object oExcludeFromSearch, Object o, ArrayList list, out String NameObj, out String NameObjExcluded)
        {
            // currently used for getusage, if d_Construction, d_WindowType and so on is edited in materials (-> no instanciation idnet nr needed)
            int type = 0;
            int Nr = 0;
            NameObj = ""; NameObjExcluded = "";
            // type encodes the object kind from 1 to 6, and Nr is the IdentNr that references must
            // match.
            if (o is d_Construction)
            {
                type = 1; Nr = ((d_Construction)o).IdentNr.Val; NameObj = "assembly"; NameObjExcluded = "components"; // varied in this function
            }
            else if (o is d_WindowType)
            {
                type = 2; Nr = ((d_WindowType)o).IdentNr.Val; NameObj = "window parameters"; NameObjExcluded = "windows"; // varied in this function
            }
            else if (o is d_SolarProtection)
            {
                type = 3; Nr = ((d_SolarProtection)o).IdentNr.Val; NameObj = "solar protection"; NameObjExcluded = "devices";// varied in this function
            }
            else if (o is d_WindowOverhang)
            {
                type = 4; Nr = ((d_WindowOverhang)o).IdentNr.Val; NameObj = "window overhang"; NameObjExcluded = "overhangs";// varied in this function
            }
            else if (o is dPH_UtilisationPattern)
            {
                type = 5; Nr = ((dPH_UtilisationPattern)o).IdentNr.Val;
            }
            else if (o is dPH_UtilisationPatternVentilation)
            {
                type = 6; Nr = ((dPH_UtilisationPatternVentilation)o).IdentNr.Val;
            }

            if (type > 0)
            {
                d_Variant vTemp;
                d_Zone zTemp;
                d_Component compTemp;

                Boolean ok = false;
                for (int i = 0; i < ListVariant.Count; i++)
                {
                    vTemp = (d_Variant)ListVariant[i];
                    // Pattern types are looked up in zone loads and rooms instead of in
                    // components.
                    if (type > 4)
                    {
                        // actual or not zone only in view, no search for heated zones
                        String sutil, str, scat;
                        for (int j = 0; j < vTemp.Building.ListZones.Count; j++)
                        {
                            zTemp = (d_Zone)vTemp.Building.ListZones[j];
                            if (zTemp.isHeatedZone())
                            {
                                str = "";
                                // The excluded zone is still searched, but its entries are marked
                                // as the current zone instead of being skipped.
                                if (zTemp == oExcludeFromSearch)
                                    str = " (" + SC_D.tr("current zone") + ")";

                                // ok allows at most one entry per category in each zone; it is set
                                // back to true before each category, so a zone with two matching
                                // lighting entries still adds one line.
                                ok = true;

                                if (type == 5) // UtilisationPattern
                                {
                                    // zonen daten
                                    sutil = SC_D.tr("Internal Loads/Occupancy");
                                    scat = vTemp.Case_Nr() + ", " + zTemp.Zone_Nr() + ", " + sutil + ", ";
                                    // Only the first passive house building part of the variant is
                                    // checked for the additional non-residential pattern.
                                    dBuildingPart_PH buildingPH = (dBuildingPart_PH)vTemp.PH_Variant.ListBuildingTypePH[0];
                                    if (buildingPH.AdditionalNonRes.IdentNrUtilisationPattern.Val == Nr & ok)
                                    {
                                        list.Add(scat + SC_D.tr("Occupancy/Additional data")+ str);
                                        ok = false;
                                    }
                                    ok = true;
                                    foreach (dPH_Persons p in zTemp.PH_Zone.ListZoneLoadsPersons)
                                    {
                                        if (p.IdentNrUtilisationPattern.Val == Nr & ok)
                                        {
                                            list.Add(scat + SC_D.tr("Occupancy") + str);
                                            ok = false;
                                        }
                                    }
                                    ok = true;
                                    foreach (dPH_OfficeEquipment p in zTemp.PH_Zone.ListZoneLoadsOfficeEquipment)
                                    {
                                        if (p.IdentNrUtilisationPattern.Val == Nr & ok)
                                        {
                                            list.Add(scat + SC_D.tr("Office equipment") + str);
                                            ok = false;
                                        }
                                    }
                                    ok = true;
                                    foreach (dPH_AuxElectricity p in zTemp.PH_Zone.ListZoneLoadsAuxElectricity)
                                    {
                                        if (p.IdentNrUtilisationPattern.Val == Nr & ok)
                                        {
                                            list.Add(scat + SC_D.tr("Kitchen equipment") + str);
                                            ok = false;
                                        }
                                    }
                                    ok = true;
                                    foreach (dPH_Lighting p in zTemp.PH_Zone.ListZoneLoadsLighting)
                                    {
                                        if (p.IdentNrUtilisationPattern.Val == Nr & ok)
                                        {
                                            list.Add(scat + SC_D.tr("Lighting") + str);
                                            ok = false;
                                        }
                                    }
                                }
                                else if (type == 6)
                                {
                                    // For ventilation patterns a zone adds one "Rooms ventilation"
                                    // line, however many of its rooms use the pattern.
                                    scat = vTemp.Case_Nr() + ", " + zTemp.Zone_Nr() + ", " + SC_D.tr("Ventilation/Rooms") + ", ";
                                    sutil = SC_D.tr("Rooms ventilation");
                                    foreach (dPH_Room r in zTemp.PH_Zone.ListRoom)
                                    {
                                        if (r.IdentNrVentPattern.Val == Nr & ok)
                                        {
                                            list.Add(scat + sutil + str);
                                            ok = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Here the excluded object is a component and is skipped. Assemblies match
                        // only opaque components, while window types, solar protection and
                        // overhangs match only transparent ones.
                        ok = false;
                        for (int j = 0; j < vTemp.Building.ListComponent.Count; j++)
                        {
                            compTemp = (d_Component)vTemp.Building.ListComponent[j];
                            if (compTemp != oExcludeFromSearch)
                            {
                                if (type == 1) ok = compTemp.is_Opaque() && Nr == compTemp.IdentNrConstruction.Val;
                                else if (type == 2) ok = compTemp.is_Transparent() && Nr == compTemp.IdentNrWindowType.Val;
                                else if (type == 3) ok = compTemp.is_Transparent() && Nr == compTemp.IdentNrShadingProvision_.Val;
                                else if (type == 4) ok = compTemp.is_Transparent() && Nr == compTemp.IdentNrOverhang.Val;
                                else if (type == 5) ok = compTemp.is_Transparent() && Nr == compTemp.IdentNrOverhang.Val;

                                if (ok)
                                {                                    
                                    // A match is listed only if the component's zone exists in the
                                    // variant and is heated.
                                    zTemp = (d_Zone)vTemp.Building.ListZones.getObjectWithNr(compTemp.IdentNrZone.Val);
                                    if (zTemp != null)
                                    {
                                        if (zTemp.isHeatedZone())
                                        {
                                            list.Add(vTemp.Case_Nr() + ", " + zTemp.Zone_Nr() + ", " + compTemp.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Passes the simulation period to every solar protection entry.
        /// </summary>
        public void ActualizeStartEndDateTime(DateTime start, DateTime end)
        {
            // only exterior astronomic shading uses diagram with solar radiation and gets simulation time period
            foreach (d_SolarProtection sol in ListShadingProvision)
                sol.ActualizeStartEndDateTime(start, end);
        }
        #endregion Manipulate Data
        #region Default form

        /// <summary>
        /// Static, so this tab setting is shared by all d_Data instances and passed to
        /// setNewFormTabs.
        /// </summary>
        static Int_N tabIndex1 = new Int_N(0);

        /// <summary>
        /// actualize selects the current variant's building in the 3D view and then opens the form.
        /// calcthread chooses the dialog tabs according to whether any variant has temporary result
        /// files.
        /// </summary>
        public override void doDefault(Num_doDefault dodef)
        {
            if (dodef == Num_doDefault.actualize)
            {
                SC_ProgData.formOGL.ObjectSelectedExtern(SC_ProgData.VariantAct.Building, SC_ProgData.VariantAct.Building);
                setForm();
            }
            else if (dodef == Num_doDefault.calcthread)
            {
                Boolean results = false;
                foreach (d_Variant variant in ListVariant)
                {
                    if (variant.NrFileTmpResults > 0)
                        results = true;
                }

                // With results both tabs 0 and 1 are set; otherwise a one-element array holding 0.
                if (results)
                    Form_BaseIntDialog.SetTabIndexe(new int[] { 0, 1 });
                else
                    Form_BaseIntDialog.SetTabIndexe(new int[1]);
            }
        }

        /// <summary>
        /// Builds the Cases and Results tabs only when SC_ProgData.coNewForm reports that a new
        /// form is needed for this object.
        /// </summary>
        public void setForm()
        {
            if (SC_ProgData.coNewForm(this))
            {
                SC_ProgData.setNewFormTabs(1, this, tabIndex1
                    , "Cases", new Form_Cases()
                    , "Results", new Form_GraphResults()
                    );
            }
        }
        #endregion Default
    }
}
