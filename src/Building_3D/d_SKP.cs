/*
 * Program option objects. d_SKP holds plugin settings and is nested inside d_Options, which
 * gathers user preferences and exposes them through getObjects. Those preferences include units,
 * language, scope, responsible person, recent files, colours, tooltips, batch-mode output flags
 * and recovery. NewFileName keeps the recent-file list in most-recent-first order, and SetToolTip
 * pushes the tooltip flags into SC_ToolTip and EditTable. d_Options_H carries only the language,
 * copied from a d_Options.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using TallaNia;
using System.Drawing;
using RS_Output;
using RS_Calculator;
using MelmeLio;

namespace Building_3D
{
   public class d_SKP : C_Basic
    {
        public Bool_N Use_SketchUP = new Bool_N(false);
        public Bool_N GroupComponents = new Bool_N(true);
        public Bool_N CheckPolygonsIfCanAdd = new Bool_N(true);
        public String_N DirSKPplugin = new String_N("");

        /// <summary>
        /// Field initializers run before this body, so the fields exist when setHintNrs assigns
        /// their hints.
        /// </summary>
        public d_SKP()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            base.getObjects(Use_SketchUP,DirSKPplugin, GroupComponents, CheckPolygonsIfCanAdd);
        }
    }
    

    public class d_Options :C_Basic
    {
        public d_OptionsView OptionsView = new d_OptionsView();

        public Bool_N startDBaseNewLayer = new Bool_N(true);

        public Int_NV UnitSystem = new Int_NV("Unit system", 1, SC_ProgData.indexListUnits_IP_SI);
        public Int_NV Language_ID = new Int_NV("Language",2, SC_ProgData.indexList_Languages);
        public Int_NV CalculationScope = new Int_NV("Scope",3,SC_ProgData.IndexList_CalculationScope);

        public Int_NV DimensionsVG = new Int_NV("Dimensions, visualized geometry",2,SC_ProgData.indexListDimesionsVisualizedGeometry);

        public Bool_N AcceptThicknessMatFromDB = new Bool_N(true); //07-02-27

        public Bool_N CheckForUpdatesAtStart = new Bool_N(false); //170511
        public Bool_N AllowSearchFilesMeasuredData = new Bool_N(false);

        public Bool_N SaveRecovery = new Bool_N(true);

        public Int_NV TimeIntervalRecoveryMinutes = new Int_NV("Time interval",UNITid.Times,5,1,60);
        public Int_NV MaxCountFilesRecovery = new Int_NV("Maximal count recovery files",UNITid.Times, 4,1,20);


        public String_N Responsible_Name = new String_N("", "Name & Surname", 50);
        public String_N Responsible_Locality = new String_N("", "Locality", 50);
        public String_N Responsible_PostalCode = new String_N("", "Postal code", 20);
        public String_N Responsible_Street = new String_N("", "Street", 50);
        public String_N Responsible_Tel = new String_N("", "Tel.", 50);
        public String_N Responsible_LicenceNr = new String_N("", "License Nr.", 50);

        public Int_NV DefaultCertificateCriteria_PH = new Int_NV("Default certificate criteria",3,SC_ProgData.indexListPH_CertificationCriteria);

       public d_SKP SKP = new d_SKP();

       public d_PaperSettings paperSettings = new d_PaperSettings(SC_ProgData.indexListPaperSize);

        /// <summary>
        /// Recent file names, newest at index 0. The constructor fills all ten slots with "" so
        /// that unused slots are empty strings rather than null.
        /// </summary>
        public string[] fileNames = new string[10]; 

       /// <summary>
       /// Fixed list of fifteen result numbers, 301 to 315, passed to getObjects with the other
       /// options.
       /// </summary>
       public int[] NrsResult_WUFIplus = {301,302,303,304,305,306,307,308,309,310,311,312,313,314,315};

        public Bool_N UseColorBkgTables = new Bool_N(true);

        public Color_N ColorBkgTables = new Color_N(Color.LightGray);

        public Color_N ColorBkgTopic = new Color_N(Color.LightGray);
        public Color_N ColorFontTopic = new Color_N(Color.White);
        public Bool_N OwnThreadCalc = new Bool_N(true);
        public Bool_N ExitOnEndBatchMode = new Bool_N(false);

        public Bool_N ToolTipValueRange = new Bool_N(true);
        public Bool_N ToolTipInfoGenerall = new Bool_N(true);
        public Bool_N ToolTipInfoReferences = new Bool_N(true);
        public Bool_N ToolTipInfoPassiveHousePHIUS = new Bool_N(true);

        public Bool_N ShowEditorOutlineInNotActiveCells = new Bool_N(false);

        public Bool_N Output_MonitorPos_BatchMode = new Bool_N(false);
        public Bool_N Output_WCLayers_BatchMode = new Bool_N(false);
        public Bool_N Output_RHLayers_BatchMode = new Bool_N(false);
        public Bool_N Output_TLayers_BatchMode = new Bool_N(false); 
        public Bool_N Output_MaxMeanMinCycles_BatchMode = new Bool_N(false);
        public Bool_N Output_HeatMoistureFluxes_BatchMode = new Bool_N(false);

        public Bool_N Output_BoundaryConditions_BatchMode = new Bool_N(false);
        public Bool_N Output_SurfaceConditions_BatchMode = new Bool_N(false);
        public Bool_N Output_ResultsWindows_BatchMode = new Bool_N(false);
        public Bool_N DateTime_System = new Bool_N(false);

        public Bool_N StartWordAfterExport = new Bool_N(false);
        public String_N FileNameWordExport = new String_N("");

        public String_N InitialProjectDirectory_ = new String_N("");

        public Bool_N ProjectNameCaseFootnote = new Bool_N(false);
        



        public d_Options()
        {
            for (int i = 0; i < fileNames.Length; i++) fileNames[i] = "";

         
            

            // setHintNrs runs after fileNames is filled. CalculationScope.Val is then set to 4,
            // replacing the value given to its initializer.
            SC_ProgData.setHintNrs(this);

            CalculationScope.Val = 4;
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // For PiB and PiC only UnitSystem is written, paired with its field name. Every other
            // format gets the full list, with nested objects such as OptionsView, SKP and
            // paperSettings passed whole. An option left out of this list is not included.
            if (NumGetObjects == Num_GetObjects.PiB || NumGetObjects == Num_GetObjects.PiC)
                base.getObjects(this.UnitSystem,"UnitSystem");
            else
                base.getObjects(OptionsView, startDBaseNewLayer, Responsible_Name, Responsible_Locality, Responsible_PostalCode,
                    Responsible_Street, Responsible_Tel, Responsible_LicenceNr,fileNames,UseColorBkgTables, ColorBkgTables,NrsResult_WUFIplus,
                    ColorBkgTopic,ColorFontTopic,AcceptThicknessMatFromDB,InitialProjectDirectory_,
                    OwnThreadCalc,ExitOnEndBatchMode,UnitSystem,SKP,Language_ID,CalculationScope,DimensionsVG,
                    ToolTipValueRange,ToolTipInfoGenerall,ToolTipInfoReferences, Output_MonitorPos_BatchMode,Output_WCLayers_BatchMode,
                    Output_RHLayers_BatchMode, Output_TLayers_BatchMode, Output_MaxMeanMinCycles_BatchMode, 
                    Output_HeatMoistureFluxes_BatchMode, Output_BoundaryConditions_BatchMode, CheckForUpdatesAtStart,
                    Output_ResultsWindows_BatchMode,DateTime_System,AllowSearchFilesMeasuredData,StartWordAfterExport,FileNameWordExport,
                    Output_SurfaceConditions_BatchMode,SaveRecovery,TimeIntervalRecoveryMinutes,
                    MaxCountFilesRecovery,DefaultCertificateCriteria_PH,ToolTipInfoPassiveHousePHIUS,
                    ShowEditorOutlineInNotActiveCells,paperSettings,ProjectNameCaseFootnote);   
        }

        /// <summary>
        /// Moves fn to the front of the recent-file list and shifts the others down by one. An
        /// empty fn is ignored.
        /// </summary>
        public void NewFileName(string fn)
        {
            if (fn!="")
            {
                int Cn = fileNames.Length;

                int i;
                int iRenFrom = Array.IndexOf(fileNames, fn);

                // fn is already the newest entry, so nothing changes.
                if (iRenFrom == 0) return;

                // If fn sits at index k, only entries k-1 down to 0 shift, overwriting fn's old
                // slot. For example, with fn at index 3, entries 2, 1 and 0 move to 3, 2 and 1. If
                // fn is absent, the shift starts at Cn-2 (8), so the entry at index 9 drops off.
                if (iRenFrom > 0) i = iRenFrom - 1;
                else i = Cn - 2;


                // Copying from the highest index downward moves each entry before its slot is
                // overwritten.
                for (; i >= 0; i--) fileNames[i + 1] = fileNames[i];
                fileNames[0] = fn;
             }
        }

        public void SetToolTip(d_Variant pV)
        {
            SC_ToolTip.setParams(ToolTipInfoGenerall.Val, ToolTipValueRange.Val, ToolTipInfoReferences.Val);
            // The PHIUS tooltip flag is on only in passive-house scope, with its option set, and
            // when pV uses the PHIUS 2015 method or the PHIUS 2018 input.
            SC_ToolTip.setParams((SC_ProgData.Scope_PassiveHouse() && ToolTipInfoPassiveHousePHIUS.Val && (SC_ProgData.isPHIUS2015method(pV)|| SC_ProgData.isPHIUS2018input(pV))));
            EditTable.ShowEditIconsInNotActiveCells = ShowEditorOutlineInNotActiveCells.Val;
        }
    }

    //05.02.10
    public class d_Options_H : C_Basic
    {
        /// <summary>
        /// Only the language is listed, so this object carries nothing else.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            base.getObjects(Language_ID);
        }
        /// <summary>
        /// Copies the language from the full options object.
        /// </summary>
        public void getData(d_Options dO)
        {
            Language_ID.Val = dO.Language_ID.Val;
        }

    /// <summary>
    /// Holds 1 until getData copies a value in.
    /// </summary>
    public Int_N Language_ID = new Int_N(1);
    }

}
