/*
 * Links a value to a column of a data file. d_File_FileColumn stores the chosen file and column
 * numbers, a multiplication/additional factor and an optional default value; it checks the
 * references and the column unit and writes output tables. The check also numbers each file for
 * the DLL and counts its uses, so it changes the file objects it reaches. List_File_FileColumn
 * builds one entry per unit, each with its own default or none. d_File_Data wraps one link
 * together with a source selection and an optional climate, and on loading older data it maps a
 * former boolean to that selection.
 */
using BranoRia;
using System.Windows.Forms;
using RS_Forms;

namespace Building_3D
{
    public class d_File_FileColumn : C_Basic
    {
        /// <summary>
        /// Created in the constructor because its unit comes from the argument.
        /// </summary>
        public String_NV DefaultValue;
        /// <summary>
        /// Filled by OK_ and kept from its latest lookup; null until OK_ has run.
        /// </summary>
        public d_File df;
        public d_FileColumn dfc;

        public Int_NV IdentNrFile = new Int_NV("File", -1, SC_ProgData.indexListGenerallDynamic1);
        public Int_NV IdentNrFileColumn = new Int_NV("Column", -1, SC_ProgData.indexListGenerallDynamic2);
        public Int_NV MultiplicationSelection = new Int_NV("Selection", 1, SC_ProgData.IndexList_MultiplicatonAdditional);
        public String_NV Multiplication_Additional = new String_NV("Multiplication", UNITid.single, "1", 15, -1e20, 1e20);

        /// <summary>
        /// 1 means the factor is always user-defined, 2 means only when MultiplicationSelection is
        /// 1, and the default 0 means never (see MultiplicationAdditionalUserDef).
        /// </summary>
        public int MultiplicationAdditional_NR_RNS_RS = 0;
        public bool DefaultValue_Allowed = false;

        public d_File_FileColumn(UNITid UnitNr)
        {
            DefaultValue = new String_NV("Default value", UnitNr, "", 6, -1e20, 1e20);
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.forCopy ||
                NumGetObjects == Num_GetObjects.forMove)
            {
                getObjects(IdentNrFile, "IdentNrFile",
                    IdentNrFileColumn, "IdentNrFileColumn",
                    MultiplicationSelection, "MultiplicationSelection",
                    Multiplication_Additional, "MultiplicationFactor",
                    DefaultValue, "DefaultValue");
            }
            else
                getObjects(IdentNrFile, IdentNrFileColumn, Multiplication_Additional, DefaultValue, MultiplicationSelection);
        }

        public bool MultiplicationAdditionalUserDef()
        {
            return MultiplicationAdditional_NR_RNS_RS == 1 ||
                (MultiplicationAdditional_NR_RNS_RS == 2 && MultiplicationSelection.Val == 1);
        }

        public bool OK_(out string ertext, object oUnits)
        {
            bool ok = false;
            ertext = "";
            df = (d_File)SC_ProgData.d.FilesData.ListFiles.getObjectWithNr(IdentNrFile.Val);
            // A missing file or column leaves ok false, with a translated message.
            if (df == null) ertext = SC_D.tr("File not defined");
            else
            {
                // The first use of a file gives it the next ActIndexFile as its index; later uses
                // only raise CountUsed. For example, with ActIndexFile at 3, two links to the same
                // unused file set index_dll to 3 and the counter to 4, and CountUsed ends at 2.
                // CountUsed rises even when the column lookup then fails.
                if (df.CountUsed == 0)
                {
                    df.index_dll = SC_ProgData.ActIndexFile;
                    SC_ProgData.ActIndexFile++;
                }
                df.CountUsed++;
                dfc = (d_FileColumn)df.ListColumn.getObjectWithNr(IdentNrFileColumn.Val);
                if (dfc == null) ertext = SC_D.tr("Column not defined");
                else ok = true;
            }
            if (ok)
            {
                int[] validUnits = null;
                // oUnits may be an Int_N (the valid numbers of its list), a C_BaseData_N (its
                // unit), a UNITid, an int[] or an int. Null or any other type skips the unit
                // check.
                if (oUnits != null)
                {
                    NamedData namedData;
                    if (oUnits is Int_N)
                    {
                        namedData = ((Int_N)oUnits).getNamedData();
                        if (namedData != null) validUnits = namedData.ValidNumbers;
                    }
                    else if (oUnits is C_BaseData_N)
                    {
                        namedData = ((C_BaseData_N)oUnits).getNamedData();
                        if (namedData != null) validUnits = new int[] { (int)namedData.NumUnit };
                    }
                    else if (oUnits is UNITid)
                        validUnits = new int[] { (int)(UNITid)oUnits };
                    else if (oUnits is int[])
                        validUnits = (int[])oUnits;
                    else if (oUnits is int)
                        validUnits = new int[] { (int)oUnits };
                }
                if (validUnits != null)
                {
                    int matches = 0;
                    for (int i = 0; i < validUnits.Length; i++)
                    {
                        if (dfc.Unit.Val == validUnits[i]) matches++;
                    }
                    // The check passes if the column unit equals any listed unit; an empty list
                    // also passes. The message lists the units in the file's own unit system,
                    // separated by commas.
                    if (matches == 0 && validUnits.Length != 0)
                    {
                        string units = "";
                        for (int i = 0; i < validUnits.Length; i++)
                        {
                            if (i > 0) units += ", ";
                            units += SC_D.sUnit((UNITid)validUnits[i], (TUnitSystem)df.UnitSystem.Val, true);
                        }
                        if (validUnits.Length > 1) ertext = "File column must have one of the units";
                        else ertext = "File column must have the unit";
                        ertext = SC_D.tr(ertext) + ": " + units;
                        ok = false;
                    }
                }
            }
            return ok;
        }

        public bool OK_DefaultValue_File(out string ertext, object oUnit)
        {
            bool ok = false;
            if (DefaultValue_Allowed)
            {
                ok = SC_D.isOK(out ertext, DefaultValue);
                if (!ok && DefaultValue.s.Length == 0) ok = OK_(out ertext, oUnit);
            }
            else ok = OK_(out ertext, oUnit);
            return ok;
        }

        public void CreateOutput_WUFIplus(string title, bool coTakeDefaultValueIfDefined, UNITid ui)
        {
            // The unit text is appended to the title.
            title = title + " " + SC_D.sUnit(ui, true);
            if (coTakeDefaultValueIfDefined && DefaultValue.isOK())
            {
                // The title already carries the unit, and the value's unit id is set to
                // UNITid.simple before it is printed.
                DefaultValue.Change_UNITidIfDifferent(UNITid.simple);
                RS_Output.SC_Output.OP.NewTable_ArraycBasic_AddFirstColumn(title, 0.5, 5, 12, new object[] { DefaultValue }, new int[1]);
            }
            else
            {
                d_File file = (d_File)SC_ProgData.d.FilesData.ListFiles.getObjectWithNr(IdentNrFile.Val);
                // Fills dynamic list 2 with the file's columns, or with nothing when the file is
                // missing, before the file and column numbers are printed.
                if (file == null) SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, null, false);
                else
                {
                    file.setIndexeToFileColumn();
                    SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, file.ListColumn, false);
                }
                RS_Output.SC_Output.OP.NewTable_ArraycBasic_AddFirstColumn(title, 0.5, 5, 12, new object[] { IdentNrFile, IdentNrFileColumn }, new int[1]);
            }
        }
    }

    public class List_File_FileColumn : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_File_FileColumn(UNITid.simple);
        }
		/// <summary>
		/// dd needs at least as many entries as UnitNr. NaN means no default and mode 2; a number
		/// is stored as the SI default with mode 1. For example, units {a, b} with dd {NaN, 0.5}
		/// give mode 2 for a and default 0.5 with mode 1 for b.
		/// </summary>
		public void createObject(bool defValAllowed,UNITid[] UnitNr, params double[] dd)
		{
			for(int i=0;i<UnitNr.Length;i++)
			{
				d_File_FileColumn fc=new d_File_FileColumn(UnitNr[i]);
				if(double.IsNaN(dd[i]))fc.MultiplicationAdditional_NR_RNS_RS=2;
				else
				{
					fc.DefaultValue.setValue_SI(dd[i]);
					fc.MultiplicationAdditional_NR_RNS_RS=1;
				}
				fc.DefaultValue_Allowed=defValAllowed;
				Add(fc);
			}
		}
    }
    
	public class d_File_Data:C_Basic
	{
        public Int_NV Selection;

        /// <summary>
        /// Older boolean source flag. It is read only when loading data of version below 37.
        /// </summary>
        public Bool_N UsingFile_ = new Bool_N(false);
        public d_File_FileColumn FileFileColumn;

        public Int_NV IdNr_OptionalClimte = new Int_NV("Optional climate", -1, SC_ProgData.IndexList_OptionalClimates_InnerClimate);
        public d_File_Data(UNITid UnitNr)
        {
            Selection = new Int_NV("Selection", 
                1,SC_ProgData.indexListPeriodicFile);
			FileFileColumn=new d_File_FileColumn(UnitNr);
            SC_ProgData.setHintNrs(this);
        }
        /// <summary>
        /// Lets the caller choose the index list behind Selection.
        /// </summary>
        public d_File_Data(UNITid UnitNr, int indexDataSource)
        {
            Selection = new Int_NV("Selection", 1, indexDataSource);
			FileFileColumn=new d_File_FileColumn(UnitNr);
            SC_ProgData.setHintNrs(this);
        }

		public override void getObjects (Num_GetObjects NumGetObjects)
		{
			if(NumGetObjects==Num_GetObjects.forCopy ||
				NumGetObjects==Num_GetObjects.forMove)
			{
                // Copy and move pass only the file link, under an empty name.
                getObjects(FileFileColumn, "");
			}else
                getObjects(UsingFile_, FileFileColumn, Selection, IdNr_OptionalClimte);
		}
        public override void BeforeAfter_LoadSave(bool before, bool coLoad)
        {
            // After loading data older than version 37, UsingFile_ true becomes Selection 2 and
            // false becomes 1.
            if (SC_LS.DataVersion < 37 & coLoad && !before)
            {
                if (UsingFile_.Val)
                    Selection.Val = 2;
                else
                    Selection.Val = 1;
            }
        }
	}
}
