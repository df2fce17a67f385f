/*
 * Day profile record stored in a main table and a language table and in XML, wrapping a d_Period
 * whose hour data kind follows the type field. The constructor sets the period bounds to the
 * program's calculation defaults. On XML load the base fields come first, then LoadSave_XML sets
 * the hour data kind from type and loads the period. Saving and editing pass the period through
 * getObjects. ReadFromDB likewise reads the record, then sets the kind and reads the hour data.
 */
namespace Building_3D;

using RS_Output;
using System;
using JALLELIO;
using BranoRia;
using System.Xml;


public class d_PeriodDB:C_Basic{
	public Int_N IDNr_DB = new Int_N(0);

	public String_N Name = new String_N ("", "Name", 60);
	
	public Int_NV type,
				  ReferenceUnit = new Int_NV("Reference unit", 
				  							(int) UNITid.kWh, 
				  							SC_ProgData.IndexList_ReferenceUnitDayProfile, 
				  							null);


	public d_Period period;

	public d_PeriodDB(PeriodsNr kind){
		this.type = new Int_NV("Type", 
						(int) kind, 
						SC_ProgData.IndexListTypeDayProfile, 
						null);
		this.period = new d_Period(kind, null);
		period.Begin= new DateTime_N(SC_ProgData.StartCalc_DIN4108_2);
		period.End = new DateTime_N(SC_ProgData.EndCalc_DIN4108_2);
	}


	public override void getObjects(Num_GetObjects NumGetObjects) {
		if (NumGetObjects == Num_GetObjects.LD_EditForm ||
			NumGetObjects == Num_GetObjects.LD_LoadXML ){

			base.getObjects (IDNr_DB, "IDNr_DB", 
							 Name, "Name",
							 this.type, "Type",
							 this.ReferenceUnit, "ReferenceUnit");
		
			// The period is passed here only when not loading; loading happens in LoadSave_XML
			// once type is known.
			if (!SC_LS.coLoad) 
				base.getObjects (period, "Period");
		}
	}

	public override void LoadSave_XML(XmlElement root, int index_) {
		base.LoadSave_XML(root, index_);
		if (SC_LS.coLoad){
			// The kind must come from the loaded type before the period is loaded.
			this.period.ListHourData.kind = (PeriodsNr)(this.type.Val);
			SC_LS.LoadSave_Object_XML("Period", "", this.period, root);
		}
	}

	public override void ReadFromDB () {

		// Sets the shared SC_DBActParams.IDNrDB to this record's id before the base read.
		SC_DBActParams.IDNrDB = IDNr_DB.Val;
		
		base.ReadFromDB();
		this.period.ListHourData.kind = (PeriodsNr)(this.type.Val);
		this.period.ListHourData.ReadFromDB();
	}	

	public override string getSQLcommand_ReadDataFromDB (int Nr, out bool NextAvailable) {
		
		// A single query is enough, so no further command is requested.
		NextAvailable = false;
		return SC_ADO.getSQLcommand ("WP_DayProfile", 
									 "WP_DayProfile_Language", 
									 "Profile_Nr", 
									 "Language_Nr", 
									 this.IDNr_DB.Val);

	}
	
	public override void getObjectsDB_Read (int Nr, 
											out object[] oo, 
											out String[] FieldNames) {
		oo = new object[]{ IDNr_DB,
						   Name,
						   type, 
						   ReferenceUnit};
	
		FieldNames = new String[] {
						("a.Profile_Nr"),
						("Name"),
                        ("Type_Nr"),
                        ("Reference_Unit")};
	}

	public override void getObjectsDB_InsertInTable (int Nr, 
													 out string sTable,
													 out object[] oo, 
													 out String[] FieldNames, 
													 out bool NextAvailable) {
				
		// Nr 1 writes the main row with the data source number and asks for step 2; Nr 2 writes
		// the name into the language table and ends; other numbers go to the base.
		switch(Nr) {
			case 1:
				sTable = "WP_DayProfile";
				oo = new object[]{ IDNr_DB,
								   SC_DBActParams.Source_Nr,
								   type, 
								   ReferenceUnit};
				
				FieldNames = new string[] {
							("Profile_Nr"),
							("Datasource_Nr"),
							("Type_Nr"),
							("Reference_Unit")};

				NextAvailable = true;
				break;

			case 2: 
				sTable = "WP_DayProfile_Language";
				oo = new object[]{ IDNr_DB,
								   Name};
		
				FieldNames = new string[] {
								("Profile_Nr"),
								("Name")};
				NextAvailable = false;
				break;
		
			default: 
				base.getObjectsDB_InsertInTable (Nr, out sTable,
											   out oo, out FieldNames, out NextAvailable);
				break;
		}
	}

	public override bool ValidateData (Num_Validation NumValidation, 
									   out string ertext) {

		ertext = "";
		bool ok=true;

		// Only full validation checks anything: name uniqueness first, then the period for the
		// current type; other modes return true.
		if (NumValidation == Num_Validation.Full) {
			ok = SC_D.isValid_Name (ref ertext, this.Name, "WP_DayProfile_Language", "Name", 
							this.IDNr_DB.Val, "Profile_Nr", "Language_Nr");

			if (ok) ok = this.period.OK((PeriodsNr)(type.Val), out ertext, false);
		}
		
		return ok;
	}


	public void CreateOutput_DesignConditions_WUFIplus(C_OutputPredefined OutputPredefined,
														object dpu){
		myArrayList a = new myArrayList();
		List_Period lp;
		int kCount = 1;
		// HeatDemandWall produces 5 output series and every other type 1; each gets its own list
		// holding this period, with the unit and name for index k.
		if ((PeriodsNr)(this.type.Val) == PeriodsNr.HeatDemandWall) kCount = 5;

		for (int k = 0; k < kCount; k++) {
			lp = new List_Period((PeriodsNr)this.type.Val, null);
			// Emptied so the list holds just this period.
			lp.Clear();
			lp.Add(this.period);
			a.add(new object[4] { lp, 
								d_Period.getStandardUnit((PeriodsNr) (this.type.Val), k, 
													this.ReferenceUnit.Val), 
								d_Period.getName((PeriodsNr) (this.type.Val), k, dpu), 
								k});
		}

		List_Period.CreateOutput_WUFIplus(null, dpu, a.ToArray());
	}

}
