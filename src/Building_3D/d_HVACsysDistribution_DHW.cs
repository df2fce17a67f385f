/*
 * Holds the domestic hot water distribution input of an HVAC system: an 8-by-3 table of
 * circulation, individual-pipe and storage values, pipe-method selections, and a tree of trunk,
 * branch and twig pipes. getObjects exposes these fields for XML or other processing, and before
 * XML it calls SetTypeParentNr to stamp each tree node with its level and parent identifiers.
 * SendData_PH pushes each table column to the passive case and then calls SendDataDHW_PH. That
 * method sends the piping design settings and, for calculation method 3 or 4, walks each trunk.
 * The trunk's own SendData_PH recurses into branches and twigs, collects results upward and
 * reports invalid pipe results. CreateOutput prints the table in the display order given by
 * iOrder.
 */
using passive;

using BranoRia;

using RS_Output;

using System;

namespace Building_3D
{
	/// <summary>
	/// Domestic hot water distribution data of an HVAC system.
	/// </summary>
	public class d_HVACsysDistribution_DHW:C_Basic
	{
		/// <summary>
		/// Maps a 1-based display position to a 1-based table row. Position 1 shows row 4,
		/// positions 2 to 4 show rows 1 to 3, and positions 5 to 8 show their own rows. It is used
		/// by getRowText when useOrder is true and by CreateOutput.
		/// </summary>
		int [] iOrder = {   
                    //F00000002
                    4,1,2,3,5,6,7,8
                };

        /// <summary>
        /// Value 2 selects the simplified fields in the _23_Other getObjects path. Values 3 and 4
        /// make SendDataDHW_PH send the trunk tree. Any value above 1 limits the rows that
        /// CheckData_PH checks.
        /// </summary>
        public Int_N CalculationMethodeIndividualPipes = new Int_N("Calculation method", 1, SC_ProgData.indexListPH_CalcMethodDHWPiping);
        public Int_N PipeMaterialSimplifiedMethod = new Int_N("Pipe material", 1, SC_ProgData.indexListPH_DHWPipingMaterial);
        public Int_N PipeDiameterSimplifiedMethod = new Int_N("Pipe diameter", 1, SC_ProgData.indexListPH_DHWPipingDiameter);

        public Int_N SelectionUnitsOrFloors = new Int_N("Count of units or floors", 1, SC_ProgData.indexListPH_DHWDistributionUnitsOrFloorsSelection);
        public Int_NV SelectionHotWaterFixtureEff = new Int_NV("Preselection effectiveness", 1, SC_ProgData.indexListPH_SelectionHotWaterFixtureEffectiveness);

        public Int_NV NumberOfBathrooms = new Int_NV("Number of bathrooms", UNITid.No, 1,0,999999999);


        public String_NV HotWaterFixtureEffectiveness = new String_NV("Hot water fixture effectiveness", UNITid.IIsdLwall, "", 5,0,1);
        public Bool_N DemandRecirculation= new Bool_N("Demand recirculation",true);
        public Bool_N AllPipesAreInsulated= new Bool_N("All pipes are insulated", true);


        /// <summary>
        /// Top level of the pipe tree. Each element is cast to
        /// d_HVACDistribution_DHW_TrunkBranchTwig; its ListBranchTwig holds branches, and each
        /// branch's list holds twigs.
        /// </summary>
        public List_HVACDistribution_DHW_TrunkBranchTwig ListTrunk = new List_HVACDistribution_DHW_TrunkBranchTwig();

        /// <summary>
        /// Row indexes 0 to 7 match row numbers 1 to 8 of getRowText, getRowUnit and getRowTextXML.
        /// Columns 0 to 2 are named by d_HVACsysDistribution_Heating.getColumnText(1..3).
        /// </summary>
        public String_NV [,] dataTable = new String_NV[8,3];    // 8 rows

        /// <summary>
        /// Builds every cell with a row- and column-specific name, unit, upper limit and hint
        /// number, presets one value, then refreshes the unit-dependent names.
        /// </summary>
        public d_HVACsysDistribution_DHW() : base()
        {
            // Upper limit per row index: 0, 5 and 7 allow 1e20; 1 and 6 allow 10000; 2 and 3 allow
            // 100; 4, the daily running hours, allows 24.
            double maxValue=1000;
            for (int i=0; i<8; i++)
            {
                if((i==0)||(i==5)||(i==7))
                    maxValue=1e20;
                else if (i==1)
                    maxValue=10000;
                else if (i==2)
                    maxValue=100;
                else if (i==3)
                    maxValue=100;
                else if (i==4)
                    maxValue=24;
                else if (i==6)
                    maxValue=10000;
                else
                    maxValue=1e20;


                for (int j=0; j<3; j++)
                {
		    
                    // The cell name is the row text in table order, then ", ", then the column
                    // text. withUnit is false, so the "!!" separator does not appear in the name.
                    dataTable[i,j] = new String_NV(getRowText(false, i + 1,false,"!!")     // i+1
                        +", "+ d_HVACsysDistribution_Heating.getColumnText(j + 1), getRowUnit(i + 1), "", 6, 0, maxValue);
					// The hint number is 121 plus the row index, so row 0 gets 121 and row 7 gets
					// 128, the same in all three columns.
					if (i == 0)
						dataTable[i, j].HintNr = 121;
					else if (i == 1)
						dataTable[i, j].HintNr = 122;
					else if (i == 2)
						dataTable[i, j].HintNr = 123;
					else if (i == 3)
						dataTable[i, j].HintNr = 124;
					else if (i == 4)
						dataTable[i, j].HintNr = 125;
					else if (i == 5)
						dataTable[i, j].HintNr = 126;
					else if (i == 6)
						dataTable[i, j].HintNr = 127;
					else if (i == 7)
						dataTable[i, j].HintNr = 128;
				}
            }

            // Only column 0 of the room-temperature row gets a start value of 20, given in SI
            // units. The other cells keep the empty default passed at construction.
            dataTable[2,0].setValue_SI(20);

            // Row 2's text depends on the unit system (meter or ft). Calling unitsChanged here
            // names those cells for the current system from the start.
            unitsChanged();

            SC_ProgData.setHintNrs(this);

            // Sets the trunk list's minimum unique identifier to 1.
            ListTrunk.SetMinUniqeIdentNr(1);
        }


        /// <summary>
        /// Works in three modes. XML building or template data writes named entries. _23_Other
        /// passes only the fields that the chosen calculation method uses. Any other mode passes
        /// all fields without names.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if ((NumGetObjects == Num_GetObjects._2b_xml_getObjectsGebaeudeDaten) ||
                (NumGetObjects == Num_GetObjects._2c_xml_getObjectsVorlageDaten))
            {
                // Level and parent numbers are refreshed first, because each node's XML getObjects
                // chooses which fields and sub-lists to write by its TrunkBranchTwig value.
                SetTypeParentNr();

                for (int i = 0; i < 8; i++)
                    for (int j = 0; j < 3; j++)
                        getObjects(dataTable[i, j], getRowTextXML(i + 1) + d_HVACsysDistribution_Heating.getColumnTextXML(j + 1));    // i+1, j+1       

                // These strings are the XML names. The pipe tree is stored under "Truncs", with
                // each item as "Trunc".
                getObjects(CalculationMethodeIndividualPipes, "CalculationMethodIndividualPipes",
                    PipeMaterialSimplifiedMethod, "PipeMaterialSimplifiedMethod",
                    PipeDiameterSimplifiedMethod, "PipeDiameterSimplifiedMethod",
                    HotWaterFixtureEffectiveness, "HotWaterFixtureEffectiveness",
                    DemandRecirculation, "DemandRecirculation",
                    SelectionHotWaterFixtureEff,"SelectionhotWaterFixtureEff",
                    NumberOfBathrooms, "NumberOfBathrooms",
                    AllPipesAreInsulated, "AllPipesAreInsulated",
                    SelectionUnitsOrFloors, "SelectionUnitsOrFloors",

                    
                    ListTrunk, "Truncs", "Trunc");
            }
            else if(NumGetObjects == Num_GetObjects._23_Other)
            {
                // The fixture effectiveness fields are always passed. Method 2 adds demand
                // recirculation, simplified pipe material and diameter, and bathroom count. Every
                // other method adds the insulation flag and the units-or-floors selection.
                // dataTable and ListTrunk are not passed in this mode.
                getObjects(SelectionHotWaterFixtureEff, HotWaterFixtureEffectiveness);
                if (CalculationMethodeIndividualPipes.Val == 2)
                {
                    getObjects(DemandRecirculation, PipeMaterialSimplifiedMethod, PipeDiameterSimplifiedMethod, NumberOfBathrooms);
                }
                else
                    getObjects(AllPipesAreInsulated, SelectionUnitsOrFloors);
                      
               
            }
            else
            getObjects(
                dataTable, 
                CalculationMethodeIndividualPipes,
                PipeMaterialSimplifiedMethod,
                PipeDiameterSimplifiedMethod,
                HotWaterFixtureEffectiveness,
                DemandRecirculation,
                ListTrunk,
                SelectionHotWaterFixtureEff,
                NumberOfBathrooms,
                AllPipesAreInsulated,
                SelectionUnitsOrFloors);
        }

        /// <summary>
        /// Maps a 1-based row number to its unit. Rows 3 and 4 share degreeC, and rows 1 and 6
        /// share IIe20. Numbers outside 1 to 8 return UNITid.No.
        /// </summary>
        public UNITid getRowUnit(int nrRow)
        {
            UNITid id = UNITid.No;

            switch (nrRow)
            {
                case 1:
                    id = UNITid.IIe20;
                    break;
                case 2:
                    id = UNITid.kWHm2h;
                    break;
				case 3:
				case 4:
                    id = UNITid.degreeC;
                    break;
                case 5:
                    id = UNITid.h;
                    break;
                case 6:
                    id = UNITid.IIe20;
                    break;
                case 7:
                    id = UNITid.IIe21;
                    break;
                case 8:
                    id = UNITid.W;
                    break;

            }

            return id;
        }

        /// <summary>
        /// With useOrder, nrRow_ is a display position mapped through iOrder; for example, position
        /// 1 gives row 4, "Design flow temperature". Otherwise it is the table row itself.
        /// </summary>
        public string getRowText(bool useOrder, int nrRow_, bool withUnit, string sBetweenTextUnit)
        {
            // useOrder = false -> 'nrRow_' bezieht sich direkt auf Tabelle
            // viceversa(useOrder = true): lfd. Nr. der Zeilen im System

            int nrRow = nrRow_;
            if (useOrder)
                nrRow=iOrder[nrRow - 1];

            string s = "";
            switch (nrRow)
            {
                case 1:
                    s = "Length of circulation pipes";
                    break;
                case 2:
                    // Row 2 is built from separately translated pieces, with "meter" or "ft"
                    // chosen by SC_D.SIunits(). This is why unitsChanged must rebuild these cell
                    // names.
                    s = SC_D.tr("Heat loss coefficient per") + " ";
                    if (SC_D.SIunits())
                        s += SC_D.tr("meter"); 
                    else
                        s += SC_D.tr("ft");
                    s += " " + SC_D.tr("pipe");
                    break;
                case 3:
                    s = "Temperature of the room the pipes pass through";
                    break;
                case 4:
                    s = "Design flow temperature";
                    break;
                case 5:
                    s = "Daily running hours of the circulation";
                    break;
                case 6:
                    s = "Length of individual pipes";
                    break;
                case 7:
                    s = "Exterior pipe diameter";
                    break;
                case 8:
                    s = SC_D.tr("Average heat release from storage") + "*";
                    break;
            }
            // Rows 2 and 8 are already assembled from translated pieces. All other rows are
            // translated here as a whole text.
            if(nrRow != 2 && nrRow!=8)
                s = SC_D.tr(s);
            if (withUnit)
                s += " " + sBetweenTextUnit + SC_D.sUnit(getRowUnit(nrRow), true);

            return s;
        }

        /// <summary>
        /// Returns the row part of the XML key, or an empty string for numbers outside 1 to 8.
        /// </summary>
        public string getRowTextXML(int nrRow)
        {
            // es muss ohne Leerzeichen sein -> sonst nicht abarbeitbar
            string s = "";
            switch (nrRow)
            {
                case 1:
                    s = "LengthCirculationPipes";
                    break;
                case 2:
                    s = "HeatLossCoefficient";
                    break;
                case 3:
                    s = "TemperatureRoom";
                    break;
                case 4:
                    s = "DesignFlowTemperature";
                    break;
                case 5:
                    s = "DailyRunningHoursCirculation";
                    break;
                case 6:
                    s = "LengthIndividualPipes";
                    break;
                case 7:
                    s = "ExteriorPipeDiameter";
                    break;
                case 8:
                    s = "HeatReleaseStorage";
                    break;
            }
            return s;
        }

        /// <summary>
        /// Does nothing when SC_ProgData.OKcalc is false. Method 1 checks row indexes 0 to 6 in all
        /// three columns. Methods above 1 check only rows 0 to 4, which leaves out the
        /// individual-pipe rows. Row 7 is never checked.
        /// </summary>
        public void CheckData_PH(object CalcObject)
        {
            if (!SC_ProgData.OKcalc)
                return;
            int cMax = 7;
            if (CalculationMethodeIndividualPipes.Val>1)
            {
                cMax = 5;

            }
            for (int i = 0; i < cMax; i++)
                for (int j = 0; j < 3; j++)
                {
                    SC_ProgData.CheckObjectOptional_Calc(dataTable[i, j], CalcObject, new int[] { 1, 2 });
                }

        }
        private double getRowData(int i, int j)
        {
            return SC_D.NaNifnotOK(dataTable[i, j]);
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            // Sends one record per column, numbered 1 to 3, with row indexes 0 to 6 in order. The
            // storage row is not sent; double.NaN takes its place.
            for (int secType = 0; secType < 3; secType++)
            {
                phpp_case.add_dhwDistribution(secType+1,
                   getRowData(0, secType), getRowData(1, secType), getRowData(2, secType),
                   getRowData(3, secType), getRowData(4, secType), getRowData(5, secType),
                   getRowData(6, secType), double.NaN, 
                   CalculationMethodeIndividualPipes.Val);
            }

           
            // After the table columns, sends the piping design and, depending on the method, the
            // pipe tree.
            SendDataDHW_PH(phpp_case);
        }

        /// <summary>
        /// Walks exactly three levels. Trunks get level 0 and parents -1. Branches get level 1 and
        /// their trunk's IdentNr. Twigs get level 2 and both the trunk and branch identifiers.
        /// Branches and twigs take the trunk's CountUnitsOrFloors and DemandRecirculation,
        /// overwriting their own values. The hint offset is level times 200, so 0, 200 or 400.
        /// </summary>
        public void SetTypeParentNr()
        {
            foreach (d_HVACDistribution_DHW_TrunkBranchTwig dh in ListTrunk)
            {
                dh.TrunkBranchTwig = 0;
                dh.parentTruncIdNr = -1;
                dh.parentBranchIdNr = -1;
                SC_ProgData.setHintNrs(dh, dh.TrunkBranchTwig * 200);
                foreach (d_HVACDistribution_DHW_TrunkBranchTwig dhi in dh.ListBranchTwig)
                {
                    dhi.TrunkBranchTwig = 1;
                    dhi.parentTruncIdNr = dh.IdentNr.Val;
                    dhi.parentBranchIdNr = -1;
                    dhi.CountUnitsOrFloors.Val = dh.CountUnitsOrFloors.Val;
                    dhi.DemandRecirculation.Val = dh.DemandRecirculation.Val;
                    SC_ProgData.setHintNrs(dhi, dhi.TrunkBranchTwig * 200);
                    foreach (d_HVACDistribution_DHW_TrunkBranchTwig dhii in dhi.ListBranchTwig)
                    {
                        dhii.TrunkBranchTwig = 2;
                        dhii.parentTruncIdNr = dh.IdentNr.Val;
                        dhii.parentBranchIdNr = dhi.IdentNr.Val;
                        dhii.CountUnitsOrFloors.Val = dh.CountUnitsOrFloors.Val;
                        dhii.DemandRecirculation.Val = dh.DemandRecirculation.Val;

                        SC_ProgData.setHintNrs(dhii, dhii.TrunkBranchTwig * 200);
                    }
                }
            }
        }

        public void SendDataDHW_PH(passive.c_passive phpp_case)
        {
            // Each node's SendData_PH reads TrunkBranchTwig and the parent identifiers, so these
            // are refreshed before any pipe is sent.
            SetTypeParentNr();

            phpp_case.add_HotWaterPipingDesign(CalculationMethodeIndividualPipes.Val, 
                HotWaterFixtureEffectiveness.Val, DemandRecirculation.Val,
                PipeMaterialSimplifiedMethod.Val, PipeDiameterSimplifiedMethod.Val,
                AllPipesAreInsulated.Val, NumberOfBathrooms.Val);

           

            // Only methods 3 and 4 send individual pipes. Trunks are numbered from 1 in list
            // order, and that number appears in error texts as, for example, "Trunk 1".
            if ((CalculationMethodeIndividualPipes.Val == 3) || (CalculationMethodeIndividualPipes.Val == 4))
            {
                for (int i = 0; i < ListTrunk.Count; i++)
                    ((d_HVACDistribution_DHW_TrunkBranchTwig)ListTrunk[i]).SendData_PH(
                        SelectionUnitsOrFloors, phpp_case, i+1, ListTrunk.parentHVACsys);
            }
        }

        /// <summary>
        /// Besides the base handling, renames the row-index-1 cells, because their text switches
        /// between meter and ft with the unit system.
        /// </summary>
        public override void unitsChanged()
        {
            base.unitsChanged();

            for (int j = 0; j < 3; j++)
            {
                dataTable[1, j].Change_Name(
                    getRowText(false,   2, false, "") +
                    ", " + d_HVACsysDistribution_Heating.getColumnText(j+1));
            }
        }

        #region CreateOutput
        /// <summary>
        /// Builds a small table. A header row has four columns of widths 9.5, 2.5, 2.5 and 2.5. All
        /// eight data rows follow in iOrder order, with section headings between them.
        /// </summary>
        public void CreateOutput(C_OutputPredefined OutputPredefined)
		{

            double[] w = {
							9.5, 2.5, 2.5, 2.5 };
			int[] a = {
						  0, 0, 0, 0 };
			int c = 0;
			RowSmallTable row;

			Output_SmallTable vyst = OutputPredefined.NewSmallTable(SC_D.tr("DHW distibution"));

			row = vyst.AddRow(1.4,
						 SC_D.tr("Specification", "In~conditioned~space", "Outside~conditioned~space~1", "Outside~conditioned~space~2"),
						 w,
						 new int[] {
							 1, 1, 1, 1
						 },
						 new int[] {
							 0, 1, 2, 3
						 });
			row.enfont = enumFont.tablklein;

			for (int i = 0; i < 8; i++)
			{
				// c is the 0-based table row for display position i. For example, i=0 gives
				// iOrder[0]=4, so c=3, the design flow temperature row.
				c = iOrder[i] - 1;      // F00000002

				// Headings appear before display positions 0, 5 and 7: "Circulation pipes",
				// "Individual pipes" (row 6) and "Storage" (row 8).
				if (i == 0)
				{
					row = vyst.AddRow(SC_D.tr("Circulation pipes"), 17, 0, new int[] { 0 });
					row.enfont = enumFont.weiss;
					row.Height_Row = 0.55;
				}
				else if (i == 5)
					vyst.AddRow(SC_D.tr("Individual pipes"), 17, 0, new int[] { 0 });
				else if (i == 7)
					vyst.AddRow(SC_D.tr("Storage"), 17, 0, new int[] { 0 });
                // Display position 3 maps to c=2, the room temperature row. Its first column is
                // printed empty, and only columns 1 and 2 are shown.
                if (i == 3)
                    vyst.AddRow(0.55, SC_D.makeArray(false,
                        getRowText(true, i + 1, true,"!!"), "",
                        dataTable[c,1], dataTable[c,2]), w, a, new int[] { 0, 1 });
                else
                {
                    row = vyst.AddRow(0.55, SC_D.makeArray(false,
                        getRowText(true, i + 1, true,"!!"),
                        dataTable[c,0], dataTable[c,1], dataTable[c,2]), w, a, new int[] { 0 });
                    row.Height_Row = 0.55;
				}

			}
			vyst.dYTop = 0.3;
		}
		#endregion 

    }

    /// <summary>
    /// Description of d_HVACDistribution_Trunk.
    /// </summary>
    public class d_HVACDistribution_DHW_TrunkBranchTwig : BranoRia.C_Basic
    {
        public String_N Name = new String_N("", "Name", 100);
        /// <summary>
        /// Children of this node: branches for a trunk, twigs for a branch. A twig's own list is
        /// not visited by SetTypeParentNr or SendData_PH.
        /// </summary>
        public List_HVACDistribution_DHW_TrunkBranchTwig ListBranchTwig;
        public String_NV PipeLength = new String_NV("Length", UNITid.IIe20, "", 10, 0, 99999999);
        /// <summary>
        /// Starts at -1. The owning list reads and writes it through getIdentNrOfObject and
        /// setIdentNrToObject.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
        /// <summary>
        /// 0 for a trunk, 1 for a branch, 2 for a twig, as set by SetTypeParentNr. It decides the
        /// XML content, which results are checked, and how child results are combined.
        /// </summary>
        public int TrunkBranchTwig;
        /// <summary>
        /// Identifier of the owning trunk, or -1 when the node is a trunk.
        /// </summary>
        public int parentTruncIdNr;
        /// <summary>
        /// Identifier of the owning branch; -1 unless the node is a twig.
        /// </summary>
        public int parentBranchIdNr;
        public Int_N PipeMaterial = new Int_N("Pipe material", 1, SC_ProgData.indexListPH_DHWPipingMaterial);
        public Int_N PipeDiameter = new Int_N("Pipe diameter", 1, SC_ProgData.indexListPH_DHWPipingDiameter);
        public Int_N CountUnitsOrFloors = new Int_N(1);
        public Bool_N DemandRecirculation = new Bool_N("Demand recirculation", true);
        /// <summary>
        /// Output of set_IndividualPipe. It is also set true when a child reports it, so this node
        /// adds the standards message at most once.
        /// </summary>
        public bool Calculated_Watersense;
        /// <summary>
        /// Seven results from set_IndividualPipe. Index 0 is not unit-scaled, while indexes 1 to 5
        /// are. A trunk adds its children's index 2 into index 5. A branch keeps the maximum of its
        /// twigs' index 2 in index 3.
        /// </summary>
        public double[] Calulated = new double[7];
        public d_HVACDistribution_DHW_TrunkBranchTwig()
            : base()
        {

            ListBranchTwig = new List_HVACDistribution_DHW_TrunkBranchTwig();
            ListBranchTwig.SetMinUniqeIdentNr(1);
        }

        /// <summary>
        /// XML always covers name, identifier, length, material and diameter. Trunks also write
        /// count, demand recirculation and "Branches"/"Branch", while branches write
        /// "Twigs"/"Twig". When SC_LS.coLoad is true, every level processes all of these, with
        /// ListBranchTwig under both names.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if ((NumGetObjects == Num_GetObjects._2b_xml_getObjectsGebaeudeDaten) ||
            (NumGetObjects == Num_GetObjects._2c_xml_getObjectsVorlageDaten))
            {
                getObjects(Name, "Name",
                    IdentNr, "IdentNr",
                PipeLength, "PipingLength",
                PipeMaterial, "PipeMaterial",
                PipeDiameter, "PipingDiameter");
                if (TrunkBranchTwig == 0 || SC_LS.coLoad)   //F02007301
                    getObjects(CountUnitsOrFloors, "CountUnitsOrFloors",
                        DemandRecirculation, "DemandRecirculation");
               
                if (TrunkBranchTwig == 0 || SC_LS.coLoad)
                   getObjects(ListBranchTwig, "Branches", "Branch");
                if (TrunkBranchTwig == 1 || SC_LS.coLoad)
                    getObjects(ListBranchTwig, "Twigs", "Twig");
                
            }
            else
            {

                getObjects(Name, IdentNr, PipeLength, PipeMaterial, PipeDiameter, CountUnitsOrFloors, DemandRecirculation,
                   ListBranchTwig);
            }
        }
  

        /// <summary>
        /// Sends one pipe node and reads back its results. It reports NaN or infinite results,
        /// scales indexes 1 to 5, then handles the children of trunks and branches and folds their
        /// results into this node.
        /// </summary>
        public void SendData_PH(
            Int_N SelectionUnitsOrFloors,
            passive.c_passive phpp_case, int nr, object CalcObject, params int[] nrTBT)
        {


            // Selection 1 sends -1 in place of the node's own count of units or floors.
            int IndividualDHWSelect = CountUnitsOrFloors.Val;
            if (SelectionUnitsOrFloors.Val == 1)
                IndividualDHWSelect = -1;

            for (int i = 0; i < Calulated.Length; i++)
                Calulated[i] = double.NaN;
            phpp_case.set_IndividualPipe(IdentNr.Val, TrunkBranchTwig + 1,
                parentTruncIdNr, parentBranchIdNr,
                IndividualDHWSelect, 
                DemandRecirculation.Val,
                PipeMaterial.Val, PipeDiameter.Val,
                SC_D.ZeroifnotOK(PipeLength)    // in Metern
                ,
                out Calulated[0], out Calulated[1],
                out Calulated[2], out Calulated[3],
                out Calulated[4], out Calulated[5],
                out Calculated_Watersense
                ,
                out Calulated[6]);

            // A trunk is called without nrTBT and gets a new array {0,0,0}. Children receive that
            // same array object and write their own position into it. For example, trunk 2, branch
            // 1 and twig 3 produce "Trunk 2, Branch 1, Twig 3, ".
            if (nrTBT.Length == 0)
            {
                nrTBT = new int[] { 0, 0, 0 };

            }
                if (TrunkBranchTwig == 0)
                nrTBT[0] = nr;
            else if (TrunkBranchTwig == 1)
                nrTBT[1] = nr;
            else
                nrTBT[2] = nr;


            if (SC_ProgData.OKcalc)
            {
                // Indexes checked: 0 to 2 for a trunk, 0 to 4 for a branch, 0 to 6 for a twig. For
                // a twig, indexes 4 and 5 are set to 0 first, so they cannot trigger the message.
                int max = 6;
                if (TrunkBranchTwig == 0)
                    max = 2;
                else if (TrunkBranchTwig == 1)
                    max = 4;
                else
                {
                    Calulated[4] = 0;   // length trunc    // ist schon im Ergebnis
                    Calulated[5] = 0;   // length Branch
                }



                for (int i = 0; i <= max; i++)
                {
                    // A NaN or infinite result adds an error naming the pipe path and asking for a
                    // different material and diameter combination.
                    if (SC_ProgData.OKcalc && (double.IsNaN(Calulated[i]) || double.IsInfinity(Calulated[i])))
                    {
                        string sp = "";

                        string[] sTBT = { "Trunk", "Branch", "Twig" };
                        for (int ii = 0; ii < 3; ii++)
                        {
                            if (nrTBT[ii] > 0)
                                sp = sp + SC_D.tr(sTBT[ii]) + " " + nrTBT[ii].ToString() + ", ";
                        }
                        string s = SC_D.tr("Distribution/DHW/Hot water piping") + ",\n"
                            + sp + "\n" + SC_D.tr("Combination of pipe material and pipe diameter is not possible. Adjust pipe material and pipe diameter selection.");
                        SC_ProgData.addErrorText(s, CalcObject, new int[] { 1, 2, 1 });
                    }
                }

            }


            // Indexes 1 to 5 are multiplied by the factor for the current unit system. Index 0
            // (length) and index 6 stay as returned.
            double f = SC_D.ConvertFactor(UNITid.IIc66, SC_D.UnitSystem);   // W
            for (int i = 1; i < 6; i++)         //0_Length: no sum
                Calulated[i] *= f;

            // Twigs have no children to process. Each child is sent after this node is scaled, and
            // its own index 2 is already scaled when combined. For example, branch values 10 and
            // 15 raise a trunk's index 5 by 25.
            if (TrunkBranchTwig != 2)
            {
                for (int i = 0; i < ListBranchTwig.Count; i++)
                {
                    ((d_HVACDistribution_DHW_TrunkBranchTwig)ListBranchTwig[i]).SendData_PH(
                        SelectionUnitsOrFloors, phpp_case, i + 1, CalcObject, nrTBT);

                    if (TrunkBranchTwig == 0)
                        Calulated[5] += ((d_HVACDistribution_DHW_TrunkBranchTwig)
                        (this.ListBranchTwig[i])).Calulated[2];
                    else
                        Calulated[3] = Math.Max(Calulated[3],
                            ((d_HVACDistribution_DHW_TrunkBranchTwig)
                            (this.ListBranchTwig[i])).Calulated[2]);
                    // A child's Watersense flag makes this node add the standards-conflict message
                    // once and set its own flag.
                    if (SC_ProgData.OKcalc && ((d_HVACDistribution_DHW_TrunkBranchTwig)
                        (this.ListBranchTwig[i])).Calculated_Watersense)
                    {
                        if (!Calculated_Watersense)
                        {
                            Calculated_Watersense = true;
                            string so = SC_D.tr("Distribution/DHW") + ",\n"
                                + SC_D.tr("Conflict with two different standards") + ".\n"
                                + SC_D.tr("Most of the component dimensions of the Greek and EPA standards are the same. The exceptions are pipes and hot water fixtures. Both standards will be tested. If ALL components meet both standards, the Greek standard will be applied.");
                            SC_ProgData.addErrorText(so, CalcObject, new int[] { 1, 2, 1 });
                        }

                    }

                }

            }


        }
    }

    /// <summary>
    /// Description of List_HVACDistribution_Trunk.
    /// </summary>
    public class List_HVACDistribution_DHW_TrunkBranchTwig : BranoRia.C_BasicArrayList
    {
        /// <summary>
        /// Passed as the error-reporting object to each trunk's SendData_PH.
        /// </summary>
        public d_HVACsys parentHVACsys;


        /// <summary>
        /// Factory for new items. Every item is a d_HVACDistribution_DHW_TrunkBranchTwig, which the
        /// casts in both classes rely on.
        /// </summary>
        public override object createObject()
        {
            return new d_HVACDistribution_DHW_TrunkBranchTwig();
        }
        /// <summary>
        /// The list's item identifier is the node's IdentNr value.
        /// </summary>
        public override int getIdentNrOfObject(object o)
        {
            return ((d_HVACDistribution_DHW_TrunkBranchTwig)o).IdentNr.Val;
        }
        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_HVACDistribution_DHW_TrunkBranchTwig)o).IdentNr.Val = IdentNr;
        }

    }
}
