/*
 * Holds program-wide state for the building model and runs several start-up and background
 * services around it. The state includes the selection-list index fields, the active and
 * calculated variants, the active zone and the main window references. Recovery copies work in a
 * cycle: loadRecoveryAtProgramStart takes over the main window's timer and collects leftover
 * files, setTimerRecovery arms that timer, saveDataRecovery writes a numbered copy through
 * SaveData and registers it, and the menu helpers list the copies and reload one through LoadData.
 * The free-floating comment box is filled from the dialog on top of ActForm. A data check runs
 * BeforeCheckData, then a scope-specific check chosen from Options.CalculationScope, then
 * AfterCheckData, all against VariantCalc.
 */
using Logo_W;
using Newtonsoft.Json.Linq;
using OpenTK;
using RS_Calculator;
using BranoRia;
using JALLELIO;
using RS_Forms;
using EvreNia;
using TallaNia;
using RS_Output;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Building_3D;

namespace Building_3D
{
    static public partial class SC_ProgData
    {
        /// <summary>
        /// Assigned only in loadRecoveryAtProgramStart from the main window's timer.
        /// setTimerRecovery, saveDataRecovery and SubMenuClicked all toggle Enabled on it, so none
        /// of them may run before that assignment.
        /// </summary>
        static public Timer timerSaveRecovery;

        // Formular für den OGL-Aufruf anlegen
        static public FormInt_OGL formOGL;
        static public JArray jaDayTimeProfile;
        static public JArray jaDayValueProfile;
        static public JArray jaPeriodes;

        static public ListListData ListEnergyCariersCert;

        #region "Actual Listenindex"

        static public int IndexMaxIconsAtStart;             // contol Result



        static public int IndexList_CalculationScope;      // Programm Options Check
        static public int IndexList_OptionalClimates_InnerClimate; // needed in Module_OptionalClimate
        static public int IndexList_Components_InnerClimate;       // needed in Module_OptionalClimate
        static public int IndexList_ComponentAttachement;          // needed in Module_OptionalClimate
        static public int IndexList_NoVisualizedComponents;
        static public int IndexList_KindMaterial;
        static public int IndexList_CalculationAccuracy;    // 0: quick, 1: medium  2: exakt
        static public int IndexList_InitializationPeriode;  // list Actual =2
        static public int IndexList_CalcThermalHygrothermal;
        static public int IndexList_CopyDesignConditionsFrom;

        /// <summary>
        /// Hinweis Zeilenanordung bestimmt die andern !! Monat Hour angeben <br> </br> 70
        /// </summary>
        static public int IndexListMonth;
        static public int IndexListMonthShort;
        static public int IndexListMonthRoman;

        static public int indexList_VentilationOfVentilatedSpace;
        static public int indexList_VerticalHorizonthal;
        static public int indexList_SettingNetvolumeArea;
        static public int indexList_UnitVentilation;
        static public int indexList_SettingWay;                           // replaced by SpecificSurfacesWidget

        static public int IndexList_ArtPartition;                         // y0, y1, y2, y3, y4

        // d_Building                                                     WUFIplus
        static public int IndexList_KindZone;

        // d_Zone
        static public int IndexList_KindAttachedZone;


        // d_ComponentEN12655_Void

        static public int indexListOrientation;                           // Inclined/Horizontal/North/NorthEast/East/SouthEast/South/SouthWest/West/NorthWest
        static public int indexListOrientationShort;                      // Incl./Horizo./North/NorthEa./East/SouthE./South/SouthWe./West/NorthWe.
        static public int indexListOrientationVeryShort;
        static public int IndexList_OrientationAzimuth;

        static public int IndexList_GenerSection_;                        // Structure -, flat - pitched-, gabled- Arched- roof   eigenestaendige Klassen
        static public int IndexList_Roof_;                                // Structure -, flat - pitched-, gabled- Arched- roof   eigenestaendige Klassen
        static public int IndexList_GenerBottom;                          // Structure -, unvented -, ventilated, aired space     eigenestaendige Klassen
        static public int indexList_KindInnerFigure_;                     // floor/    Monolithic slab - Hollow_slab - Hollow_beam_and_cross_beam - Rib_slab - Brick_arch - Waffle_slab - Corrugated - Metal_deck Steel_decking__profile_ - Aluminium_deck  = 0 .. 8

        static public int indexListGridKind;                              // keine - Einschnuerung - Einstellung 
        static public int indexListExpandingContracting;                  // Expanding - Contracting

        #region "Moisture Sources"

        static public int indexListHygrothermalSources;
        static public int indexListHygrothermalSourcesSpreadArea;         // Whole_Building / zone / component_to_zone  
        static public int indexListHygrothermalSourcesSourceTypeHeat;
        static public int indexListHygrothermalSourcesSourceTypeMoisture;
        static public int indexListHygrothermalSourcesSourceTypeAirChange;
        static public int indexListHygrothermalSourcesSourceTermClipping;
        static public int indexListHygrothermalSourcesSourceAirTightness;// shell_only / building /zone
        static public int indexListHygrothermalSourcesSourceMixWithAirFrom;

        #endregion

        static public int indexListDataTypeFile;

        #region "Optional_Climates"

        static public int indexListKindOptionalClimate;
        static public int indexListAbsorptionEmisionWUFI;
        static public int indexListAbsorptionEmisionWUFIGround;
        static public int indexListSurfaceSdInnerWUFI;
        static public int indexListSurfaceSdOuterWUFI;
        static public int indexListKindRainLoadWUFI;
        static public int indexListKindRainAbsorptionWUFI;
        static public int indexListSelectionRsiRse;
        static public int indexListSelectionClimateExtern;

        static public int indexListKindHVACsys;
        // Measures HVAC
        static public int indexList_HVACsysDefinition;
        static public int indexList_HVACtypeDistribution;
        #endregion-------------------------------------------------------------------------------

        static public int indexListSolarDistribution;

        static public int indexListInnerClimateZone;
        static public int indexListKindInitialCondComponent;

        static public int indexList_TypeCalculation;
        static public int indexList_TypeZoneOterClimate;
        // Zone/Component
        static public int indexList_KindLine;
        static public int indexList_TimeUnit;

        static public int indexList_OrderLayers;
        static public int indexList_Units;                //  hour, monthly, yearly, summa
        static public int indexList_UnitsAdditional;       //  hour, monthly, yearly, summa
        static public int indexList_UnitWaterContent;      //  hour, monthly, yearly, summa
        static public int indexList_CurveTimeSeriesMeanSum;

        // Outer Climate  in dGenericPartOfComponent                     iWUFIplus
        static public int indexList_OuterClimateComponent;                // OptionalClimate_1 / OptionalClimate_2
        // Optimization
        static public int indexList_OptionalClimate_SineCurve;
        static public int indexList_OptionalClimate_EN13788;
        static public int indexList_OptionalClimate_EN15026;
        static public int indexList_OptionalClimate_ASHRAE160P_ACType ;
        static public int indexList_OptionalClimate_ASHRAE160P_AirExchangeRate;
        static public int indexList_OptionalClimate_ASHRAE160P_NumberBedrooms;

        // Airflow Information in d_Static                               WUFIplus
        static public int indexList_VentilationControl;
        static public int indexList_ZoneHeatingControl;
        static public int indexList_IfNegativeAirBalance;
        static public int indexList_ZoneHeatingControlParameter;

        // d_Zone
        // Solar                                                          WUFIplus
        #region "Solarschutz"
        static public int indexList_OperationSolarProtection;
        #endregion

        // Datafile structure                                             WUFIplus
        static public int indexList_SeparatorsFile;
        #region "Graphics"
        static public int indexList_SelectionGraphics;
        #endregion
        #region "Known graphik forms"

        #endregion-----------------------------------

        #region "Zone-Data"

        // FormViewZoneData

        #endregion
        static public int indexList_ViewAdjonedComponts;
        static public int indexList_ViewEditOpeningsInsideOutside;

        static public int indexList_CalculationNewContinue;

        // Wind and Airflow Elements
        static public int indexList_TypeOpeningAirFlowElements;
        static public int indexList_TypeFanAirFlowElements;
        static public int indexList_TypeFanAirFlowDirection;
        static public int indexList_AirFlowAdditionalControl;
        static public int indexList_BoundaryLayerThicknessExponent;

        static public int indexListUnits_IP_SI;


        // Sprachen
        static public int indexList_Languages;                        // li
        #region "Modelling"

        static public int indexListDimesionsVisualizedGeometry;
        static public int indexListGenerallDynamic1;
        static public int indexListGenerallDynamic2;
        static public int indexListCalcZonesMethod;
        static public int indexListDimThermalBridge;
        static public int indexListExplicitImplicitThermalBridge;
        static public int indexListZoneAttachment;
        static public int indexListHeatedZoneAttachment;
        static public int indexListComponentZoneAttachment;
        static public int indexListComponentLayers;

        static public int indexListHeatedZoneGraph;
        static public int indexListComponentGraph;
        static public int indexListObjects3DGraph;
        static public int indexListHVACGraph;

        // HVAC

        static public int indexListHeatedZoneThermostat;

        // File Input
        static public int indexListPeriodicFile;
        static public int indexListPeriodicFileOptClimate;            // PeriodicityTime, Stationary, Repeated

        #endregion
        #region "Evaluation"

        // LION_Settings                                                    WUFIplus
        static public int IndexList_AirFlowSettings;

        #region "Shading"
        static public int Index_ShadingSettings;

        static public int Index_ShadingDirect;

        #endregion

        #endregion

        #region "DayTimeProfile"
        static public int IndexList_YesNo;

        static public int IndexList_ReferenceUnitLoads;

        static public int IndexListTypeDayProfile;

        static public int IndexList_ReferenceUnitDayProfile;
        #endregion

        #region "Climate"
        #endregion

        #region "HVAC"

        // Measures HVAC
        static public int indexList_TypeHVACheatSource;
        static public int indexList_TypeHVACAirSourceHeatExchanger;

        // Control Klimabrunnen
        static public int indexList_ControlKlimabrunnen;
        #endregion


        #region "Simulation Options"
        static public int IndexList_WindowVentilation;
        static public int IndexList_WindowGasProperties;
        #endregion

        #region "Options / Other"
        static public int IndexList_MultiplicatonAdditional;
        static public int IndexList_CommentsOnFormsOptions;
        static public int IndexList_Variants;
        #endregion

        static public int indexListWindowTypeLayer;


        #region "PH"
        static public int indexList3D_T_RH_WC;

        static public int indexListPH_Shading;
        static public int indexListPH_ClimateStandardRegional;
        static public int indexListPH_CertificationCriteria;
        static public int indexListPH_TargetData;
        static public int indexListPH_ClimateRegional;
        static public int indexListPH_ClimateStandard;

        static public int indexListPH_BuildingType_;

        static public int indexListPH_BStatus;
        static public int indexListPH_Btype;
        static public int indexListPH_DefInfiltration;
        static public int indexListPH_UtilizationResidential;
        static public int indexListPH_UtilizationNonResidential;
        static public int indexListPH_TypValuesUsed;
        static public int indexListPH_TypNumberOccupants;
        static public int indexListPH_CalcMethod;
        static public int indexListPH_TypeThermalBridge;
        static public int indexListPH_TypeEquipment;
        static public int indexListPH_TypeEquipmentDB;
        static public int indexListPH_EnergySourceType;

        static public int indexList_TypeWaterStorage;

        static public int indexList_WaterStorageKindElectricCharge;

        static public int indexListPH_SpecificCapacity;
        static public int indexListPH_RoomHeightSpecification;
        static public int IndexList_PHZoneAttachement;
        static public int indexListPH_PositionPerimeterInsulation;
        static public int indexListPH_TypeSetting;
        static public int indexListPH_FloorSlabType;

        static public int indexListPH_EnergyCarierDistrictHeating;

        static public int indexListPH_HeatPumpType;
        static public int indexListPH_HeatPumpPriority;
        // Zone Device Data
        static public int indexListPH_HomeDevice;
        // index 1 and 2 not visible in WUFIplus dialog
        static public int indexListPH_HomeDevice_1_2;
        // delete after adaption of responisible zone classes
        static public int indexListPH_HomeDevice_3;
        static public int indexListPH_ReferenceQuantity;
        static public int indexListPH_HomeDevice_Reference_Use_Year;
        static public int indexListPH_HomeDevice_Reference_Day_Year;
        static public int indexListPH_HomeDevice_Reference_Use_CEF;
        static public int indexListPH_HomeDevice_7;
        static public int indexListPH_Room;
        static public int indexListPH_typeVentilation;
        static public int indexListPH_ExpositionVentilation_;
        static public int indexListPH_SupportiveDevice;
        static public int indexListPH_TypeSolarCollector;

        static public int indexListPH_SummerNightVent_NU;
        static public int indexListPH_PE_CO2;
        static public int indexListPH_WaterStorageOptions;

        static public int indexListPH_HeightUtilLevel;

        static public int indexListPH_ActivityPersons;
        static public int indexListPH_OfficeEquipment;
        static public int indexListPH_AuxElectricity;
        static public int indexListPH_AuxElectricityCooking;
        static public int indexListPH_AuxElectricityConection;
        static public int indexListPH_LightTransmissionGlazing;
        static public int indexListPH_LightingControll;
        static public int indexListPH_DuctType;
        static public int indexListPH_DuctShape;
        static public int indexListPH_UtilisationPatternDynamic;
        static public int indexListPH_UtilisationPatternVentDynamic;
        static public int indexListPH_SummerHRVHumidityRecovery;
        static public int indexListPH_AutomaticControlSystemVia;
        static public int indexListPH_ExhaustVent;
        static public int indexListPH_InternalLoadsManualJ;
        static public int indexListPH_ClimateZone;
        static public int indexListPH_OnsitUtilizationPV;
        static public int indexListPH_OnSiteOffSitePV;
        static public int indexListPH_OffSiteUtilisationPV;

        static public int indexListPH_DraiWaterFlowFixtureEffPreselection;
        static public int indexListPH_DraiWaterLocationPreselection;
        static public int indexListPH_DishWasherCapacityPreselection;
        static public int indexListPH_FieldUtilizationFactorPreselection;

        static public int indexListPH_CalcMethodDHWPiping;
        static public int indexListPH_DHWPipingMaterial;
        static public int indexListPH_DHWPipingDiameter;
        static public int indexListPH_DHWDistributionUnitsOrFloorsSelection;
        static public int indexListPH_SelectionHotWaterFixtureEffectiveness;
     
        #endregion

        #region "DIN 4108- 2"
        static public int indexListDIN4108_DayVentilation;
        static public int indexListDIN4108_NightVentilation;
        static public int indexListDIN4108_NightMechanicalVentilation;
        static public int indexListDIN4108_ClimateRegion;
        static public int indexListDIN4108_ChoiceClimate;
        #endregion

        #region "Output"
        static public int indexListPaperSize;
        #endregion

        /// <summary>
        /// Variant that checks and calculations work on. BeforeCheckData points it at VariantAct,
        /// and CalcVar can set any variant. The isPH… helpers below fall back to it when no variant
        /// is passed, so it must be set before they are called without an argument.
        /// </summary>
        static public d_Variant VariantCalc;
        /// <summary>
        /// BeforeCheckData sets OKcalc and OKcalcActVar to true before a check. CalcVar resets
        /// OKcalc to true as well.
        /// </summary>
        static public bool OKcalc;
        static public bool OKcalcActVar;
        /// <summary>
        /// BeforeCheckData sets this to true. CalcVar sets it to true only when the variant to
        /// calculate is the active one.
        /// </summary>
        static public bool setErgError;

        static public object ErrorObject_;
        static public object ErgObject;

        #endregion

        #region "Variables"

        /// <summary>
        /// Variant currently edited. FormOnTopChanged uses its IdentNr as the variant part of the
        /// comment key, and BeforeCheckData copies it into both calculation-variant fields.
        /// </summary>
        static public d_Variant VariantAct;
        static public d_Variant VariantRelated;

        static public d_Zone dzAct;
        // ActIndexes für Objekte
        // Reset: ActDataVersion immer erhöhen wenn neue Objekte der Struktur hinzugefügt werden
        public const int ActDataVersion = 49;


        static public int ActIndexConstruction;
        static public int ActIndexWindowType;
        static public int ActIndexSolarProtection;
        static public int ActIndexWindowOverhang;
        static public int ActIndexComponent;
        static public int ActIndexOptionalClimate;
        static public int ActIndexFile;
        static public int ActIndex3Dobject;
        static public int ActIndex3DMaterial;

        /// <summary>
        /// Used as the first word of the start-up failure message and passed in quotes as the last
        /// argument to the updater process.
        /// </summary>
        public const string ProgName = "WUFI®Passive";
        static public int NrOutputVerification;

        /// <summary>
        /// AfterCheckData asks this form whether a call must be marshalled to the UI thread, so it
        /// must exist before any check runs.
        /// </summary>
        static public Form_MainWindow FormMainWindow;
        static public Form_InfoInMainWindow FormInfoInMainWindow_;
        /// <summary>
        /// Must be assigned before DuringMainWindowCreation, which parents the info form into this
        /// panel.
        /// </summary>
        static public Panel panelInfoMainWindow_Right_;

        // Linked TreeView
        static public LinkedTreeView Linked_TreeView;
        static public Form_DB_Universal FormDBU;

        #endregion


        /// <summary>
        /// Acts only when Option_CommentsOnForms is 1. The comment form is created and configured
        /// once, then reused and brought to the front on later calls. The trailing FormOnTopChanged
        /// fills it with the comment of the dialog that is currently on top.
        /// </summary>
        public static void ActivateFreeFloatingCommentsIfNecessary()
        {
            if (Option_CommentsOnForms == 1)
            {
                if (formComments == null)
                {
                    formComments = new Form_FormComment();
                    formComments.setAccordingSetting();
                }
                formComments.Show();
                formComments.BringToFront();
                FormOnTopChanged();
            }
        }
        /// <summary>
        /// Finds the stored comment for the topmost dialog and pushes it into the linked text box.
        /// sComment is cleared first, so any path that finds no comment (option 4, no ActForm, no
        /// linked box, no dialog on top) ends with setdataComments writing an empty text.
        /// </summary>
        static public void FormOnTopChanged()
        {
            sComment = null;
            if (Option_CommentsOnForms != 4)
            {
                if (ActForm!=null && actLinkedTextBoxformComment != null)
                {
                    Form_BaseIntDialog fotop = ActForm.getFormOnTop();
                    if (fotop != null)
                    {
                        // The lookup key has four parts: the dialog's help ID, the active variant
                        // number, a type key and an object key. The type and object keys stay -1
                        // when the dialog's data is not a C_Basic.
                        Int32 iHelpID = fotop.HelpID;
                        Int32 iVariant = VariantAct.IdentNr.Val;
                        Int32 iTypeKey = -1;
                        Int32 iObjectKey = -1;
                        object oAct = fotop.pDataComment;
                        
                        // A dedicated comment object on the dialog takes precedence, and its
                        // general data object is used only when none is set.
                        if (oAct == null) oAct = fotop.pData;                         

                        if (oAct is BranoRia.C_Basic)
                        {                            
                            if (oAct != null)
                            {
                                string s = oAct.GetType().ToString();                                                                
                                // The type key comes from the runtime type name with the namespace
                                // prefix removed. A d_Zone instance gives "Building_3D.d_Zone",
                                // then "d_Zone", which is parsed as an enObjectTypeNr member.
                                // Enum.Parse throws ArgumentException for a C_Basic subtype with
                                // no matching member.
                                enObjectTypeNr eOTN = (enObjectTypeNr)Enum.Parse(typeof(enObjectTypeNr), s.Replace("Building_3D.",""));
                                iTypeKey = (Int32)eOTN;
                            }

                            // Only these seven types supply an object key from their IdentNr. Any
                            // other C_Basic keeps -1, so its comment is shared per type rather
                            // than per object.
                            if (oAct is d_Variant)
                                iObjectKey = ((d_Variant)oAct).IdentNr.Val;
                            else if (oAct is d_Zone)
                                iObjectKey = ((d_Zone)oAct).IdentNr.Val;
                            else if (oAct is d_Component)
                                iObjectKey = ((d_Component)oAct).IdentNr.Val;
                            else if (oAct is d_Climate_Optional)
                                iObjectKey = ((d_Climate_Optional)oAct).IdentNr.Val;
                            else if (oAct is d_HVACsys)
                                iObjectKey = ((d_HVACsys)oAct).IdentNr.Val;
                            else if (oAct is d_HVACdevice)
                                iObjectKey = ((d_HVACdevice)oAct).IdentNr.Val;
                            else if (oAct is d_SolarProtection)
                                iObjectKey = ((d_SolarProtection)oAct).IdentNr.Val;
                        }
                        // The four keys select the record, and only its sComment is kept for the
                        // text box.
                        d_FormComment cp = d.listFormComment.geFormComment(iHelpID, iVariant, iTypeKey, iObjectKey, true);
                        sComment = cp.sComment;
                    }
                }
            }
            // Runs on every path, including option 4, so the box is always refreshed or blanked.
            setdataComments(false);
        }


        /// <summary>
        /// With coEditAble true the text box receives the sComment object itself. With false it
        /// receives only the string in its s member. A null sComment clears the box to an empty
        /// string, and nothing happens when no linked box exists.
        /// </summary>
        public static void setdataComments(bool coEditAble)
        {
            if (actLinkedTextBoxformComment != null)
            {
                if (sComment != null)
                {
                    if (coEditAble)
                        actLinkedTextBoxformComment.setData(sComment);
                    else
                        actLinkedTextBoxformComment.setData(sComment.s);
                }
                else
                {
                    actLinkedTextBoxformComment.setData("");
                }
            }
        }


        /// <summary>
        /// Registers one recovery file as a menu entry. The label strips the extension with
        /// GetFileNameWithoutExtension and then every leading '~' and '$' character, so
        /// "~$house.mwp_2" becomes "house". The label is later the only key SubMenuClicked matches
        /// on.
        /// </summary>
        private static void addFileRecovery(bool own, string fn)
        {
            dFlileInfoRecovery act = new dFlileInfoRecovery();
            act.info = new FileInfo(fn);
            act.filename = fn;

            string noExt = Path.GetFileNameWithoutExtension(fn);
            noExt = noExt.TrimStart("~$".ToCharArray());

            if (own)
            {
                // Own copies show only the creation time plus the translated word "copy". Two
                // copies of the same file made in the same minute therefore get identical labels.
                act.fnMenu = noExt + "  (" + act.info.CreationTime.ToShortTimeString() + ", " + SC_D.tr("copy") + ")";
                listOwnFiles.Add(act);
                // Keeps at most MaxCountFilesRecovery own copies, deleting the oldest from disk
                // and list first. With a maximum of 3, adding a fourth entry deletes and removes
                // entry 0. A maximum of 0 removes even the entry just added.
                if (listOwnFiles.Count > Options.MaxCountFilesRecovery.Val)
                {
                    while (listOwnFiles.Count > Options.MaxCountFilesRecovery.Val)
                    {
                        act = listOwnFiles[0];
                        if (File.Exists(act.filename))
                        {
                            File.Delete(act.filename);
                        }
                        listOwnFiles.RemoveAt(0);
                    }
                }
            }
            else
            {
                // Files left from an earlier session carry date, time and the translated word
                // "recovered". Their list has no size limit and is never trimmed here.
                act.fnMenu = noExt + "  (" + act.info.CreationTime.ToShortDateString() + " , " + act.info.CreationTime.ToShortTimeString() + ", " + SC_D.tr("recovered") + ")";
                listLostFiles.Add(act);
            }
        }

        /// <summary>
        /// Must run once at start, before any other recovery method, because it stores the timer
        /// they all use. The timer stays disabled until setTimerRecovery at the end decides whether
        /// to arm it.
        /// </summary>
        public static void loadRecoveryAtProgramStart(Timer FormMainWindow_timerSaveRecovery)
        {
            SC_D.DataChangedRecovery = false;
            timerSaveRecovery = FormMainWindow_timerSaveRecovery;
            timerSaveRecovery.Enabled = false;

            // Counts running processes whose name matches the entry assembly's file name. Leftover
            // files are collected only when this is the sole instance, so the live recovery files
            // of another running instance are not offered as lost files.
            int countProg = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Length;

            if (countProg <= 1)
            {
                // The pattern "~$*.mwp_*" matches the names saveDataRecovery creates in the same
                // directory.
                string[] filePaths = Directory.GetFiles(CFG.DirProgDataRes.s, "~$*.mwp_*");
                if (filePaths.Length > 0)
                {
                    for (int i = 0; i < (filePaths.Length); i++)
                    {
                        addFileRecovery(false, filePaths[i]);
                    }
                }
            }
            setTimerRecovery();

        }

        /// <summary>
        /// Re-arms the recovery timer from the current options. In batch mode it returns without
        /// touching the timer. Otherwise it always disables the timer first and re-enables it only
        /// when no calculation or loading is running and SaveRecovery is on.
        /// </summary>
        public static void setTimerRecovery()
        {
            if (coBatchMode)
                return;

            timerSaveRecovery.Enabled = false;
            if (!coBatchMode && !isWUFIplusCalculating)
                if (!SC_LS.coLoadingProcess)
                {
                    if (Options.SaveRecovery.Val == true)
                    {
                        // Minutes are converted to milliseconds, so 5 minutes gives 5 * 1000 * 60
                        // = 300000. A setting of 0 gives 0 ms, which the Windows Forms timer
                        // rejects with ArgumentOutOfRangeException.
                        timerSaveRecovery.Interval = Options.TimeIntervalRecoveryMinutes.Val * 1000 * 60;
                        timerSaveRecovery.Enabled = true;
                    }
                }
        }

        /// <summary>
        /// Deletes only this session's own copies from disk and clears their list. Entries for
        /// files found at start are left in place.
        /// </summary>
        public static void deleteAllRecovery()
        {
            foreach (dFlileInfoRecovery item in listOwnFiles)
            {
                if (File.Exists(item.filename))
                    File.Delete(item.filename);
            }
            listOwnFiles.Clear();
        }

        /// <summary>
        /// Writes a recovery copy only when SC_D.DataChangedRecovery is set. The timer is paused
        /// meanwhile so that a tick cannot start a second save during this one.
        /// </summary>
        public static void saveDataRecovery()
        {
            if (SC_D.DataChangedRecovery == true)
            {
                timerSaveRecovery.Enabled = false;
                // The base name is "~$" plus the document's file name without extension, or
                // "~$noname" when there is no file name. For "house.xyz" the base is "~$house".
                string sAdd = "~$noname";
                try
                {
                    if (SC_ProgData.fileName != "")
                    {
                        string fn = Path.GetFileNameWithoutExtension(SC_ProgData.fileName);
                        if (fn != "")
                            sAdd = "~$" + fn;
                    }

                    fnActRecovery = Path.Combine(CFG.DirProgDataRes.s, sAdd + ".mwp_1");
                    // Picks the first free numbered suffix. If "~$house.mwp_1" and "~$house.mwp_2"
                    // exist, the copy becomes "~$house.mwp_3". fnActRecovery keeps that path for
                    // the save.
                    int i = 1;
                    while (File.Exists(fnActRecovery))
                    {
                        i++;
                        fnActRecovery = Path.Combine(CFG.DirProgDataRes.s, sAdd + ".mwp_" + i.ToString());
                    }
                    // The flag is raised only around SaveData and the bookkeeping. finally lowers
                    // it even when saving throws.
                    SavingLoadingRecovery = true;

                    SaveData(false, null);
                    // Registering as an own copy may delete the oldest copies to stay within
                    // MaxCountFilesRecovery.
                    addFileRecovery(own: true, fnActRecovery);
                }
                finally
                {
                    SavingLoadingRecovery = false;
                }
                // Sits after the try/finally, so the timer resumes only when no exception escaped
                // the save.
                timerSaveRecovery.Enabled = true;
            }

        }

        /// <summary>
        /// Appends every label of the list as a drop-down entry and adds the number of entries to
        /// ic, so successive calls accumulate one total.
        /// </summary>
        public static void setMenuSubStrings(ToolStripMenuItem mi, List<dFlileInfoRecovery> list, ref int ic)
        {
            foreach (dFlileInfoRecovery item in list)
            {
                mi.DropDownItems.Add(item.fnMenu);
                ic++;
            }
        }

        /// <summary>
        /// Rebuilds the recovery submenu with this session's copies first and leftover files after
        /// them. The item is disabled when both lists are empty.
        /// </summary>
        public static void setMenuSubStrings(ToolStripMenuItem mi)
        {
            mi.DropDownItems.Clear();
            int ic = 0;
            setMenuSubStrings(mi, listOwnFiles, ref ic);
            setMenuSubStrings(mi, listLostFiles, ref ic);
            mi.Enabled = ic > 0;
        }

        /// <summary>
        /// Loads the recovery file whose label equals the clicked text. Own copies are searched
        /// first, and the leftover list only when no own copy matched. Without a break, the last of
        /// several equal labels wins. coOK is false when nothing matched, otherwise it is
        /// LoadData's result.
        /// </summary>
        public static void SubMenuClicked(ToolStripItem mi, out bool coOK)
        {
            coOK = false;
            string s = mi.Text;
            dFlileInfoRecovery act = null;
            bool coIsOwn = true;
            // The timer's previous enabled state is remembered and restored at the end, whether or
            // not a file matched or loaded.
            bool actEn = timerSaveRecovery.Enabled;
            timerSaveRecovery.Enabled = false;

            foreach (dFlileInfoRecovery item in listOwnFiles)
            {
                if (s == item.fnMenu)
                {
                    act = item;
                    coIsOwn = true;
                }
            }
            if (act == null)
            {
                foreach (dFlileInfoRecovery item in listLostFiles)
                {
                    if (s == item.fnMenu)
                    {
                        act = item;
                        coIsOwn = false;
                    }
                }
            }
            if (act != null)
            {
                timerSaveRecovery.Enabled = false;
                // LoadData is called with null while SavingLoadingRecovery is raised, with
                // fnActRecovery pointing at the chosen file.
                fnActRecovery = act.filename;
                try
                {
                    SavingLoadingRecovery = true;
                    coOK = LoadData(null);
                    // A leftover file that was opened moves to the own list, even when LoadData
                    // returned false. From then on deleteAllRecovery removes it, and the next own
                    // copy counts it against the limit.
                    if (!coIsOwn)
                    {
                        listOwnFiles.Add(act);
                        listLostFiles.Remove(act);
                    }
                }
                finally
                {
                    SavingLoadingRecovery = false;
                }
            }
            timerSaveRecovery.Enabled = actEn;
        }

        /// <summary>
        /// Always reports that no update was downloaded.
        /// </summary>
        public static bool DownloadUpdate()
        {
            return false;
        }

        /// <summary>
        /// Compares version numbers in the downloaded XML with the local file
        /// upd\Upd_&lt;iVer&gt;.xml under the start-up path. A missing download gives false for
        /// both results. A missing local file makes both true. Any exception reports no update but
        /// leaves coUpdExeUpdate as already set.
        /// </summary>
        private static bool CheckIfUpdateAvailable(string DownLoadFile, int iVer, out bool coUpdExeUpdate)
        {
            coUpdExeUpdate = false;
            bool coUpdate = false;
            try
            {
                if (File.Exists(DownLoadFile))
                {
                    string sver = Application.StartupPath + "\\upd\\Upd_" + iVer.ToString() + ".xml";
                    if (File.Exists(sver))
                    {

                        // Slots 0 to 3 hold the four update packages, and slot 4 holds the updater
                        // executable, read from Version_U.
                        int nrOfZips = 4;
                        long[] verI = new long[nrOfZips + 1];
                        long[] verLic = new long[nrOfZips + 1];
                        for (int i = 0; i <= nrOfZips; i = i + 1)
                        {
                            verI[i] = 0;
                            verLic[i] = 0;
                        }


                        XmlDocument XML_Doc = new XmlDocument();
                        // With no resolver, loading fetches no external DTDs or entities
                        // referenced by the files.
                        XML_Doc.XmlResolver = null;
                        XML_Doc.Load(DownLoadFile);
                        fillVersions(nrOfZips, XML_Doc, ref verI);
                        // Clears the document so the local file can be loaded into the same
                        // object.
                        XML_Doc.RemoveAll();

                        XML_Doc.Load(sver);
                        fillVersions(nrOfZips, XML_Doc, ref verLic);
                        XML_Doc.RemoveAll();

                        // Any package whose downloaded number is larger means an update. For
                        // example, downloaded Version_2 = 7 against local 5 gives true, while
                        // equal or smaller numbers in all four slots give false.
                        for (int i = 0; i < nrOfZips; i = i + 1)
                        {
                            if (verI[i] > verLic[i]) coUpdate = true;
                        }
                        // Only the last slot decides whether the updater itself must be replaced.
                        coUpdExeUpdate = verI[nrOfZips] > verLic[nrOfZips];
                    }
                    else
                    {
                        coUpdate = true;
                        coUpdExeUpdate = true;
                    }
                }
            }
            catch (Exception)
            {
                coUpdate = false;
            }
            return coUpdate;
        }

        /// <summary>
        /// Reads the numbers under the root's Versions element into Versions. Slot i takes
        /// Version_i, except the last slot, which takes Version_U. A missing element leaves the
        /// slot unchanged, and text that is not a valid Int64 sets it to 0. Without a Versions
        /// element the array is left untouched.
        /// </summary>
        private static void fillVersions(int CountUpdateZipFiles, XmlDocument xmlDoc, ref long[] Versions)
        {
            XmlElement root = xmlDoc.DocumentElement;
            XmlElement node_1 = (XmlElement)root.SelectSingleNode("Versions");
            if (node_1 != null)
            {
                long ver;
                for (int i = 0; i <= CountUpdateZipFiles; i = i + 1)
                {
                    string vi = "Version_" + i.ToString();
                    if (i == CountUpdateZipFiles) vi = "Version_U";
                    XmlElement node_2 = (XmlElement)node_1.SelectSingleNode(vi);
                    if (node_2 != null)
                    {
                        if (Int64.TryParse(node_2.InnerText, out ver))
                            Versions[i] = ver;
                        else
                            Versions[i] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Starts the updater without waiting for it. The arguments are the keyword UpdWufi, the
        /// numeric value of CFG.eVer and the quoted program name, separated by two spaces.
        /// </summary>
        public static void startUPD()
        {
            Process proc = new Process();
            proc.StartInfo.FileName = Application.StartupPath + "\\upd\\UpdWp.exe";
            proc.StartInfo.Arguments = "UpdWufi  " + ((int)CFG.eVer).ToString() + "  \"" + SC_ProgData.ProgName + "\"";
            proc.Start();
        }

        /// <summary>
        /// The four scope tests compare Options.CalculationScope with 3, 4, 5 and 6, and the
        /// trailing comments name the matching enum members. Any other value makes all four false.
        /// </summary>
        static public bool Scope_WUFIplus()
        {
            return Options.CalculationScope.Val == 3;      //  enCalculationScope.eWUFIplus
        }

        static public bool Scope_PassiveHouse()
        {
            return Options.CalculationScope.Val == 4;      //  enCalculationScope.PassivHouse_DIN_V_18599
        }

        static public bool Scope_DIN4108_2()
        {
            return Options.CalculationScope.Val == 5;      //  enCalculationScope.DIN_4108_2
        }

        static public bool Scope_EnEV()
        {
            return Options.CalculationScope.Val == 6;      //  enCalculationScope.EnEV_NR_18599
        }

        /// <summary>
        /// Each criteria test below reads CertificateCriteria_PH of the given variant, or of
        /// VariantCalc when none is passed. That field must then already be set by BeforeCheckData
        /// or CalcVar.
        /// </summary>
        static public bool isPHIUS2015method(d_Variant pV = null)
        {
            if (pV == null) pV = SC_ProgData.VariantCalc;
            return pV.PH_Variant.CertificateCriteria_PH.Val == 2;
        }

        static public bool isPHIUS2018method(d_Variant pV=null)
        {
            if (pV == null) pV = SC_ProgData.VariantCalc;
            return pV.PH_Variant.CertificateCriteria_PH.Val == 3;
        }

        /// <summary>
        /// True for criteria 3 and for every value above 4, so 3, 5, 6 and 7 count as this input
        /// while 1, 2 and 4 do not.
        /// </summary>
        static public bool isPHIUS2018input(d_Variant pV = null)
        {
            if (pV == null) pV = SC_ProgData.VariantCalc;
            return pV.PH_Variant.CertificateCriteria_PH.Val > 4 || isPHIUS2018method(pV);
        }

        /// <summary>
        /// True only for criteria 2, 5 and 7.
        /// </summary>
        static public bool showClimateZonePH(d_Variant pV = null)
        {
            if (pV == null) pV = SC_ProgData.VariantCalc;
            return SC_D.EqaulOneOf(pV.PH_Variant.CertificateCriteria_PH.Val, 2, 5, 7);
        }

        static public bool isPHCriteria(int nrCertCriteria, d_Variant pV = null)
        {
            if (pV == null) pV = SC_ProgData.VariantCalc;
            return pV.PH_Variant.CertificateCriteria_PH.Val == nrCertCriteria;
        }

        /// <summary>
        /// Chooses the report title by criteria value, and the order of tests matters. Values above
        /// 6 take the first label even though they also pass isPHIUS2018input. 2 takes the second
        /// label. 3, 5 and 6 take the third. Anything else, such as 1 or 4, keeps the translated
        /// default.
        /// </summary>
        static public string PHreportName(d_Variant pV)
        {
            string sH = SC_D.tr("PASSIVHOUSE");
            if (pV.PH_Variant.CertificateCriteria_PH.Val > 6)
                sH = "Phius 2021";
            else if (isPHIUS2015method(pV))
                sH = "PHIUS+ 2015";
            else if (isPHIUS2018input(pV))
                sH = "PHIUS+ 2018";

            return sH;
        }

        static public bool isPHStandardMethod(d_Variant pV = null)
        {
            if (pV == null) pV = SC_ProgData.VariantCalc;
            return pV.PH_Variant.CertificateCriteria_PH.Val == 1;
        }
        static public bool isPHItalianMethod(d_Variant pV = null)
        {
            if (pV == null) pV = SC_ProgData.VariantCalc;
            return pV.PH_Variant.CertificateCriteria_PH.Val == 4;
        }
        /// <summary>
        /// Always returns true.
        /// </summary>
        static public bool Scope_PassiveHouseAvailable()
        {
            bool coAvailable = true;
            return coAvailable;
        }

        /// <summary>
        /// Decides whether the program may start. It loads the configuration XML next to the
        /// executable, then runs the license and file checks only if loading succeeded. On failure
        /// the user gets one chance to enter a key through Form_CheckPW, after which the
        /// configuration is saved.
        /// </summary>
        static public bool Check_LicInst(Form form)
        {
            string fileC = Application.StartupPath + "\\WUFIPLUSconfig.xml";
            bool coRunProgramm = CFG.LoadSaveXML(true, fileC);
            if (coRunProgramm)
                coRunProgramm = CFG.ChekLic(true) && CFG.CheckFiles();
            if (coRunProgramm)
            {
                // coExcelInstalled depends only on whether the ClassesRoot subkey opens. The key
                // is closed only when it was found, and the root is closed in either case.
                SC_ProgData.coExcelInstalled = false;  // kann nur so schlecht erkannt werden
                {                    
                    Microsoft.Win32.RegistryKey regRoot = Microsoft.Win32.Registry.ClassesRoot;
                    if (regRoot != null)
                    {
                        Microsoft.Win32.RegistryKey key = regRoot.OpenSubKey("Excel.Application");
                        SC_ProgData.coExcelInstalled=key != null;
                        if (SC_ProgData.coExcelInstalled) key.Close();
                        regRoot.Close();
                    }
                }
            }

            if (!coRunProgramm)
            {
                // The calling form is hidden first so that the message box is shown on its own.
                if (form != null) form.Visible = false;
                string sT = SC_ProgData.ProgName + " " + SC_D.tr("can not start") + ".\n";
                MessageBoxButtons mbb;
                // After an expired time limit, Retry is offered only to users with admin rights,
                // because entering a key must save the configuration. Others get an OK button and
                // must restart as administrator. A plain license failure always offers Retry.
                if (CFG.TimeLimitedOver)
                {
                    sT = sT + SC_D.tr("License (test) time is over.") + "\n" +
                        SC_D.tr("Please contact Bravavex Institut for Building Physics.") + "\n\n";
                    if (UserHasAdminRights())
                    {
                        sT += SC_D.tr("If you already have a new key press Retry, otherwise press Cancel") + ".";
                        mbb = MessageBoxButtons.RetryCancel;
                    }
                    else
                    {
                        sT += SC_D.tr("If you already have a new key restart the Program as administrator to configure manually") + ".";
                        mbb = MessageBoxButtons.OK;
                    }
                }
                else
                {
                    sT += SC_D.tr("If you have a legal licence press Retry for manually configuration, otherwise press Cancel") + ".";
                    mbb = MessageBoxButtons.RetryCancel;
                }
                sT +=  "\n\n" +

                       SC_D.tr("If you are not sure if the Program is correctly installed, deinstall existing version, obtain the newest install files and reinstall") + "!";

                if (MessageBox.Show(sT, SC_D.tr("Information"), mbb, MessageBoxIcon.Information) == DialogResult.Retry)
                {
                    Form_CheckPW fl = new Form_CheckPW();
                    if (fl.ShowDialog() == DialogResult.OK)
                    {
                        // Saving the entered configuration is what decides success. If saving
                        // fails, CFG.erText is shown and the program still does not start.
                        if (CFG.LoadSaveXML(false, fileC)) coRunProgramm = true;
                        else MessageBox.Show(CFG.erText, SC_D.tr("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            return coRunProgramm;
        }

        /// <summary>
        /// Opens the local database from the two configured file paths and warns when the
        /// connection failed. The returned flag is SC_ADO.Connected.
        /// </summary>
        static public bool ConnectLokalDatabase_(bool ShowErrorMessage)
        {
            SC_ADO.ConnectDB(CFG.FileMDB.s, CFG.FileMDA.s, "WUFI", "DB_PASSWORD_PLACEHOLDER");

            if (!SC_ADO.Connected)
                MessageBox.Show("Database cannot be connected.\nProgram will be closed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return SC_ADO.Connected;
        }

        /// <summary>
        /// Reads the first row of AA_Info from database 0 and stores "Version_Nr / Stock_Nr" in
        /// sDBVersion. An empty table leaves sDBVersion unchanged, and the reader is disposed in
        /// both cases.
        /// </summary>
        static public void getDBVersionNr()
        {
            SC_ADO.setDB(0);
            SC_ADO.CreateCommandReader("select * from AA_Info");
            if (SC_ADO.Read())
            {
                sDBVersion = SC_ADO.getValue("Version_Nr").ToString() + " / " + SC_ADO.getValue("Stock_Nr").ToString();
            }
            SC_ADO.DisposeCommandReader();
        }

        /// <summary>
        /// Embeds the info form inside the right-hand panel and fills it, so
        /// panelInfoMainWindow_Right_ must exist at this point.
        /// </summary>
        static public void DuringMainWindowCreation()
        {
            FormInfoInMainWindow_ = new Form_InfoInMainWindow();
            FormInfoInMainWindow_.Parent = panelInfoMainWindow_Right_;
            FormInfoInMainWindow_.Dock = DockStyle.Fill;
            FormInfoInMainWindow_.Visible = true;
        }


        /// <summary>
        /// Prepares a data check of the active variant. It makes the active variant the calculation
        /// variant in both SC_WUFIplus and here, empties the error, warning, result and name lists,
        /// and sets the OK flags to true. It also rebuilds the attachment lists before the
        /// components are touched, and resets object indexes, use counts and preprocess flags.
        /// </summary>
        static public void BeforeCheckData()
        {
            FormMainWindow.coLastShowResultsWarnings = FormMainWindow.coShowResultsWarnings;
            d.setIndexes_();

            SC_WUFIplus.VariantCalc = VariantAct;
            SC_ProgData.VariantCalc = VariantAct;

            errorList.Clear();
            Warnings.Clear();
            ergList.Clear();
            ObjectNamesList.Clear();
            OKcalcActVar = true;
            OKcalc = true;
            setErgError = true;

            bool coWUFIscope = Scope_WUFIplus();

            // The zone, heated-zone and component attachment lists are rebuilt from the building
            // first, since the component validation below works on attachments held in the
            // building.
            setList_ZoneAttachement(VariantCalc.Building);
            setList_HeatedZoneAttachement(VariantCalc.Building);
            setList_ComponentAttachement(VariantCalc.Building);

            foreach (d_Component p in VariantCalc.Building.ListComponent)
            {
                p.IdentNrZone.validate();        // because of component attachments which are in building and not in zone
                p.IdentNrZoneTo.validate();      // because of component attachments which are in building and not in zone

                // init only if not renamed componenten should not calculate
                if (coWUFIscope)
                {
                    if (!p.U_WUFI.OK) p.try_Set_U(false);
                    else p.getConstructionWindowType_();
                }
                else
                {
                    if (!p.U_PH.OK) p.try_Set_U(false);
                    else p.getConstructionWindowType_();

                }
            }
            // Act indexes and use counts are zeroed after the component loop, and the three
            // preprocess flags are cleared.
            setActIndexObjectsToZero();
            d.SetZeroCountUsed();
            VariantCalc.SetZeroCountUsed();

            VariantCalc.coPreprocessShadingPH = false;
            VariantCalc.coPreprocessShading = false;
            VariantCalc.coPreprocessViewFactors = false;
        }

        /// <summary>
        /// The check depends on the scope. Scopes 3 and 5 run the SC_WUFIplus check followed by
        /// AfterCheckData. Scope 4 runs the variant's own check, and AfterCheckData is not called
        /// here. Any other scope runs only the preparation.
        /// </summary>
        static public void CheckData()
        {
            BeforeCheckData();
            if (Scope_WUFIplus() || Scope_DIN4108_2())
            {
                SC_WUFIplus.CheckData_WUFIplus();
                AfterCheckData();
            }
            else if (Scope_PassiveHouse())
            {
               VariantCalc.PH_Variant.CheckDataCalc_PH();
            }
        }

        /// <summary>
        /// Runs the preprocess check of VariantCalc, fills the error results of the info window,
        /// redraws the active form's error graphics and finally updates the result view state, in
        /// that order.
        /// </summary>
        static public void AfterCheckData()
        {
            VariantCalc.CheckPreprocess();
            FillErrorResults_Form_InfoInMainWindow();
            if (ActForm != null)
            {
                // AfterCheckData can run outside the UI thread while a calculation is going on,
                // so in that case the form update is passed to the UI thread.
                if (FormMainWindow.InvokeRequired)
                    FormMainWindow.Invoke((MethodInvoker)(() => ActForm.DoDefault(Num_BaseDialogDefault.GrafikDataError)));
                else
                    ActForm.DoDefault(Num_BaseDialogDefault.GrafikDataError);
            }
            setViewStateResults();
        }

        /// <summary>
        /// Selects a variant for calculation without the resets of BeforeCheckData. setErgError is
        /// true only when that variant is also the one being edited.
        /// </summary>
        static public void CalcVar(d_Variant pV)
        {
            VariantCalc = pV;
            OKcalc = true;
            setErgError = VariantAct == VariantCalc;
        }
    }
}
