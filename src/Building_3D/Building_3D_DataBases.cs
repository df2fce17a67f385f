/*
 * Maps catalogue database records (materials, constructions, window types, climates, emission
 * sources, HVAC devices and period profiles) to in-memory objects and back. d_DB wraps one record:
 * ArtDB picks the kind-specific payload dd, and ReadFromDB and WriteToDB branch on that kind,
 * handling the base fields first, then the kind's sub-lists, and on writing also the language name
 * and description rows. Before any list is read or written, the static SC_DBActParams.IDNrDB is
 * set, because List_Thickness builds its SQL from it. TCatalogue and List_TCatalogue model the
 * catalogue tree: loading entries, marking which ones a record belongs to, writing those
 * memberships and collecting leaf catalogue numbers below a node.
 */
using System;
using System.Collections.Generic;
using BranoRia;
using JALLELIO;
using System.Windows.Forms;
using TallaNia;

namespace Building_3D
{
  /// <summary>
  /// Typical thicknesses of one material. The read SQL and the delete key both come from
  /// SC_DBActParams.IDNrDB, so that static must hold the material number before ReadFromDB or
  /// WriteToDB is called; d_DB sets it first in both paths.
  /// </summary>
  public class List_Thickness : C_BasicArrayList
  {
    public override object createObject()
    {
      return new d_Thickness();
    }
    public override string getSQLcommand_ReadDataFromDB()
    {
      // Selects only the rows of the material whose number is in SC_DBActParams.IDNrDB at the
      // moment of the call.
      return "SELECT * FROM Material_Thickness WHERE Material_Nr = " + SC_DBActParams.IDNrDB.ToString();
    }
    public override void WriteToDB()
    {
      // Existing thickness rows of the material are removed before the base write inserts the
      // current list, so a write replaces the stored set instead of adding to it.
      SC_ADO.deleteFromTables("Material_Nr = " + SC_DBActParams.IDNrDB.ToString(), new string[] { "Material_Thickness" });
      base.WriteToDB();
    }
    /// <summary>
    /// If the per-item base validation fails, the 1-based item number from inr is appended to its
    /// message. If it passes, thicknesses must rise strictly, and because lastTh starts at 0.0 the
    /// first must be above zero. Example: 0.02, 0.05, 0.05 fails at Nr. 3, since 0.05 is not
    /// greater than 0.05. An empty list adds no error here.
    /// </summary>
    public override bool ValidateData(Num_Validation NumValidation, out string ertext)
    {
      int inr = 0; object eo = null;
      bool ok = ValidateData(NumValidation, out ertext, ref inr, ref eo);
      double lastTh = 0.0;
      if (ok)
        for (int i = 0; i < Count && ok; i++)
        {
          d_Thickness th = (d_Thickness)this[i];
          ok = (th.d.Val > lastTh);
          if (ok) lastTh = th.d.Val; else ertext = SC_D.tr("Thickness not ascending") + " (" + SC_D.tr("Nr.") + ": " + (i + 1) + ").";
        }
      else ertext = ertext + " (Nr: " + (inr + 1).ToString() + ").";
      return ok;
    }
    /// <summary>
    /// th is taken in SI units and appended at the end, so keeping the list ascending is up to the
    /// caller; ValidateData checks it.
    /// </summary>
    public void AddThickness(double th)
    {
      d_Thickness td = new d_Thickness();
      td.d.setValue_SI(th);
      Add(td);
    }
  }

  /// <summary>
  /// One database record of kind ArtDB. dd holds the kind-specific object and descr the free-text
  /// description stored alongside the name.
  /// </summary>
  public class d_DB : C_Basic
  {
    /// <summary>
    /// Kind codes used by the constructor: 0 material, 1 construction, 2 window type, 3 climate, 4
    /// emission source, 5 HVAC device, 6 period. Every later branch casts dd to the class created
    /// here for the same code.
    /// </summary>
    public int ArtDB;
    public int IDNrDB;
    public Bool_N ProgEN832 = new Bool_N(true); 
    public Int_N LanguageNr_DB = new Int_N(SC_ADO.LangaugeNr);
    public String_N descr = new String_N(""); 		
    /// <summary>
    /// Extra language names and descriptions passed to SuplementLanguageRecords in WriteToDB; null
    /// unless a caller fills them.
    /// </summary>
    public List<string> ListLanNames = null;
    public List<string> ListLanDescr = null;
    public C_Basic dd;
    public List_Thickness ListThickness;
    public bool DeleteFromCatalogueOnWriteIntoDB = true; 		// Alte Zuordnungen löschen? Fuer Climate kann hier false gesetzt werden, wenn die LokationsISO-Zuordnungen unangetastet bleiben sollen
    /// <summary>
    /// Only kind 0 gets a ListThickness, which is why every use of it is guarded by ArtDB == 0.
    /// </summary>
    public d_DB(int ArtDB)
    {
      this.ArtDB = ArtDB;
      switch (this.ArtDB)
      {
        case 0: dd = new d_Material(); ListThickness = new List_Thickness(); break;
        case 1: dd = new d_Construction(); break;
        case 2: dd = new d_WindowType(); break;
        case 3: dd = new d_Climate(null); break;
        case 4: dd = new d_EmissionSourceBasic(); break;
        case 5: dd = new d_HVACdevice(null); break;
        case 6: dd = new d_PeriodDB(PeriodsNr.Zone_MinTemperature); break;
      }
    }
    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      // Compare and report (the exchange file's XML) cover dd, the description and a material's
      // typical thicknesses. The object operations below contribute nothing.
      if (NumGetObjects == Num_GetObjects.doCompare || NumGetObjects == Num_GetObjects.doReport) { getObjects(dd,""); getObjects(descr,"InfoText"); if (ArtDB == 0) getObjects(ListThickness, "TypicalThicknesses", "TypicalThickness"); return; }
      // Tree output shows dd with the description, and for materials the thickness list as well.
      if (NumGetObjects == Num_GetObjects.doWriteTree || NumGetObjects == Num_GetObjects.doWriteTreeBrief) { getObjects(dd, descr); if (ArtDB == 0) getObjects(ListThickness); return; }
      if (NumGetObjects == Num_GetObjects.ObjectAttach || NumGetObjects == Num_GetObjects.ObjectCopy || NumGetObjects == Num_GetObjects.ObjectMove || NumGetObjects == Num_GetObjects.ObjectNew || NumGetObjects == Num_GetObjects.ObjectDelete) return;

      // All remaining operations register dd and descr, plus the thickness list for materials.
      if (ArtDB == 0) getObjects(dd, descr, ListThickness);
      else 					getObjects(dd, descr);
    }
    /// <summary>
    /// dd supplies the field list for step Nr, and the description is then appended. For climate
    /// records it is added only at step 2, under the column "Comment". For every other kind it is
    /// added at each step, under the column named by sDescrInfoText(ArtDB).
    /// </summary>
    public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
    {
      dd.getObjectsDB_Read(Nr, out oo, out FieldNames);
      if (ArtDB == 3)
      {
        if (Nr == 2) SC_ADO.EnlargeArray_ObjectsTables(ref FieldNames, new string[] { "Comment" }, ref oo, new object[] { descr });
      }
      else
        SC_ADO.EnlargeArray_ObjectsTables(ref FieldNames, new string[] { SC_DBActParams.sDescrInfoText(ArtDB) }, ref oo, new object[] { descr });
    }
    /// <summary>
    /// The read SQL, and whether another read step follows, come entirely from dd.
    /// </summary>
    public override string getSQLcommand_ReadDataFromDB(int Nr, out bool NextAvailable)
    {
      return dd.getSQLcommand_ReadDataFromDB(Nr, out NextAvailable);
    }
    public override bool IdenticalAs(object oe, Num_GetObjects Compare_)
    {
      bool eq = base.IdenticalAs(oe, Compare_);
      if (eq && ArtDB == 6)
      { // zusaetzlich Identgleichheit der Stundenwerte pruefen
        // oe is cast to a d_DB holding a d_PeriodDB, so when this record is a period, oe must be
        // one too.
        d_PeriodDB dd = (d_PeriodDB)((d_DB)oe).dd;
        eq = ((d_PeriodDB)this.dd).period.ListHourData.IdenticalAs(dd.period.ListHourData);
      }
      return eq;
    }
    /// <summary>
    /// dd supplies the table and fields for each step, and d_DB appends its own values. At step 1
    /// the ProgEN832 flag goes into column "Ver_2" for kinds 0 and 1 only. At step 2 the language
    /// number and description are added for every kind except climate. Climate instead gets its
    /// description as "Comment" at step 5.
    /// </summary>
    public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
    {
      string sProgVersion = "Ver_2";

      dd.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
      switch (Nr)
      {
        case 1: if (ArtDB != 2 && ArtDB != 3 && ArtDB != 4 && ArtDB != 5 && ArtDB != 6) SC_ADO.EnlargeArray_ObjectsTables(ref FieldNames, new string[] { sProgVersion }, ref oo, new object[] { ProgEN832 }); break;
        case 2: if (ArtDB != 3) SC_ADO.EnlargeArray_ObjectsTables(ref FieldNames, new string[] { SC_DBActParams.Language_Nr(ArtDB), SC_DBActParams.sDescrInfoText(ArtDB) }, ref oo, new object[] { LanguageNr_DB, descr }); break;
        case 5: if (ArtDB == 3) SC_ADO.EnlargeArray_ObjectsTables(ref FieldNames, new string[] { "Comment" }, ref oo, new object[] { descr }); break;
      }

    }
    public override void ReadFromDB()
    {
      // Set first, because the sub-list reads below build their SQL from this static rather than
      // from the record.
      SC_DBActParams.IDNrDB = IDNrDB;

      // Each branch stamps IDNrDB into dd before base.ReadFromDB, then reads that kind's
      // sub-lists, which depend on the base fields just loaded.
      if (ArtDB == 0)
      {
        ((d_Material)this.dd).IDNr_DB.Val = IDNrDB;
        base.ReadFromDB();
        ListThickness.ReadFromDB();
        ((d_Material)this.dd).ReadFromDB_MaterialFunctions();
      }
      else
        if (ArtDB == 1)
        {
          ((d_Construction)this.dd).IDNr_DB.Val = IDNrDB;
          base.ReadFromDB();
          // Frame constructions load only the base record; no layer or 3D material lists are read
          // for them.
          if (((d_Construction)this.dd).IsFrameConstr.Val) { ; }
          else
          {
            ((d_Construction)this.dd).ConstrLayers.ListConstructionLayer.ReadFromDB();
            ((d_Construction)this.dd).ConstrLayers.ListConstructionLayer.ReadFromDB_Frame(IDNrDB);
            ((d_Construction)this.dd).ConstrLayers.List3Dmaterial.ReadWriteToDB_(true, IDNrDB);
          }
        }
        else
          if (ArtDB == 2)
          {
            ((d_WindowType)this.dd).IDNr_DB.Val = IDNrDB;
            base.ReadFromDB(); // Treeview_3D wird etwas gemuellt, ist damit aber ok.
            ((d_WindowType)this.dd).List_SHGC.ReadFromDB();
            ((d_WindowType)this.dd).ReadListObjectsFromDB("WP_Window_Data", SC_DBActParams.sIDNr[2], IDNrDB);
            ((d_WindowType)this.dd).listWindowLayers.ReadFromDB();
            // Each layer's absorption list is given a 1-based layer number matching its position.
            // Layers with typeLayer 2 skip the angle-dependent absorption read. WriteToDB numbers
            // and skips the same way, so the two sides line up.
            for (int i = 0; i < ((d_WindowType)this.dd).listWindowLayers.Count; i++)
            {
              d_WindowLayer dd = (d_WindowLayer)((d_WindowType)this.dd).listWindowLayers[i];
              dd.ListAbsorptionAngleDependent.coWindowLayerAbsorption = true;
              dd.ListAbsorptionAngleDependent.Layer_Nr = i + 1;
              if (dd.typeLayer.Val != 2)
                dd.ListAbsorptionAngleDependent.ReadFromDB();
            }
          }
          else
            if (ArtDB == 3)
            {
              d_Climate dd = (d_Climate)this.dd;
              dd.IDNr_DB.Val = IDNrDB;
              // Either a plain base read, or a load through getWUFI_Data; in the second case the
              // description is copied from the dataset comment.
              if (SC_DBActParams.coClimateReadDirect)
                base.ReadFromDB();
              else
              {
                SC_ProgData.FormDBU.getWUFI_Data(dd, true);
                this.descr.s = dd.WUFI_DB.Comment.s;
              }

              // The dataset number is reset to 0 before the lookup, and the dataset values are
              // read only when the lookup leaves a non-zero number.
              dd.WUFI_DB.Dataset_Nr.Val = 0;
              SC_D.Read_Record_DB("WP_ClimateDataset", "Loc_Nr = " + dd.IDNr_DB.Val.ToString(), new object[] { dd.WUFI_DB.Dataset_Nr, "Dataset_Nr" });
              if (dd.WUFI_DB.Dataset_Nr.Val != 0)
              {
                dd.ReadListObjectsFromDB("WP_ClimateDatasetVals", "Dataset_Nr", dd.WUFI_DB.Dataset_Nr.Val);
              }
              // hier ggf. auf 0,001 runden (entfernt von berechnung_3.0.. wg problemen bei OpenClimateFile
              for (int r = 0; r < 9; r++)
                for (int c = 0; c < 16; c++)
                  if (dd.PH_Climate.TRM[r, c].OK) dd.PH_Climate.TRM[r, c].setValue_SI(Math.Round(dd.PH_Climate.TRM[r, c].Val, 3));

              // Refreshes the node caption after loading; repainting is requested only if the node
              // sits in a tree view.
              dd.setTreeNodeText();
              if (dd.TN.TreeView != null) dd.TN.TreeView.Invalidate();

            }
            else
              if (ArtDB == 4)
              {
                ((d_EmissionSourceBasic)this.dd).IDNr_DB.Val = IDNrDB;
                base.ReadFromDB();
              }
              else
                if (ArtDB == 5)
                {
                  ((d_HVACdevice)this.dd).IDNr_DB.Val = IDNrDB;
                  base.ReadFromDB();
                  ((d_HVACdevice)this.dd).PH_device.ReadListObjectsFromDB("WP_HVAC_Device_Data", SC_DBActParams.sIDNr[ArtDB], IDNrDB);
                }
                else
                  if (ArtDB == 6)
                  {
                    ((d_PeriodDB)this.dd).IDNr_DB.Val = IDNrDB;
                    // The hour list's kind is taken from the stored type before its hours are
                    // read, so the read uses the right period kind.
                    base.ReadFromDB();
                    ((d_PeriodDB)this.dd).period.ListHourData.kind = (PeriodsNr)((d_PeriodDB)this.dd).type.Val;
                    ((d_PeriodDB)this.dd).period.ListHourData.ReadFromDB();
                  }
    }
    /// <summary>
    /// Order: clear the kind's child rows, write the base record, write the sub-lists, then add the
    /// language rows. For climate records the dataset numbers are prepared first via
    /// get_DBNrBeforeWriteToDB.
    /// </summary>
    public override void WriteToDB()
    {
      if (ArtDB == 3) ((d_Climate)this.dd).WUFI_DB.get_DBNrBeforeWriteToDB();

      SC_DBActParams.IDNrDB = IDNrDB;
      // Shared WHERE condition for all deletes, e.g. with IDNr column "X_Nr" and IDNrDB 42 it
      // reads "X_Nr = 42".
      string sDBKey_1 = SC_DBActParams.sIDNr[ArtDB] + " = " + IDNrDB.ToString();

      if (ArtDB == 0)
      {
        SC_ADO.deleteFromTables(sDBKey_1, new string[] { "Material_Datasource", "Material_Materialfunction", "Material_Quantity", "Material_Thickness" });
      }
      else
        if (ArtDB == 1) SC_ADO.deleteFromTables(sDBKey_1, new string[] { "Construction_Material" });
        else
          if (ArtDB == 2) SC_ADO.deleteFromTables(sDBKey_1, new string[] { "WP_Window_Data", "WP_Window_Layer", "WP_Window_Pane_AngleAbsorption" });
      // Language and data rows are cleared for every kind. Catalogue memberships are cleared only
      // when DeleteFromCatalogueOnWriteIntoDB is true, so setting it false keeps them.
      SC_ADO.deleteFromTables(sDBKey_1, new string[] { SC_DBActParams.sTableLanguage[ArtDB], SC_DBActParams.sTableData[ArtDB] });
      if (DeleteFromCatalogueOnWriteIntoDB)
        SC_ADO.deleteFromTables(sDBKey_1, new string[] { SC_DBActParams.sTableCatalogueEl[ArtDB] });

      string sName = "";

      // Inserts the rows described step by step in getObjectsDB_InsertInTable.
      base.WriteToDB();

      if (ArtDB == 0)
      {
        ((d_Material)this.dd).IDNr_DB.Val = IDNrDB;
        // The thickness list writes under the IDNrDB set in the static above.
        ListThickness.WriteToDB();
        ((d_Material)this.dd).WriteToDB_MaterialFunctions();
        sName = ((d_Material)this.dd).Name.s;
      }
      else
        if (ArtDB == 1)
        {
          ((d_Construction)this.dd).IDNr_DB.Val = IDNrDB;
          // As in reading, frame constructions write no layer or 3D material lists.
          if (((d_Construction)this.dd).IsFrameConstr.Val) { ; }
          else
          {
            ((d_Construction)this.dd).ConstrLayers.ListConstructionLayer.WriteToDB_(IDNrDB);
            ((d_Construction)this.dd).ConstrLayers.List3Dmaterial.ReadWriteToDB_(false, IDNrDB);
          }
          sName = ((d_Construction)this.dd).Name.s;
        }
        else
          if (ArtDB == 2)
          {
            ((d_WindowType)this.dd).IDNr_DB.Val = IDNrDB;
            ((d_WindowType)this.dd).List_SHGC.WriteToDB();
            ((d_WindowType)this.dd).WriteListObjectsToDB("WP_Window_Data", SC_DBActParams.sIDNr[2], IDNrDB);
            ((d_WindowType)this.dd).listWindowLayers.WriteToDB();
            sName = ((d_WindowType)this.dd).Name.s;

            // Uses the same layer numbering and typeLayer 2 skip as ReadFromDB.
            for (int i = 0; i < ((d_WindowType)this.dd).listWindowLayers.Count; i++)
            {
              d_WindowLayer dd = (d_WindowLayer)((d_WindowType)this.dd).listWindowLayers[i];
              dd.ListAbsorptionAngleDependent.coWindowLayerAbsorption = true;
              dd.ListAbsorptionAngleDependent.Layer_Nr = i + 1;
              if (dd.typeLayer.Val != 2)
                dd.ListAbsorptionAngleDependent.WriteToDB();
            }
          }
          else
            if (ArtDB == 3)
            {
              ((d_Climate)this.dd).IDNr_DB.Val = IDNrDB;
              // Climate names come from WUFI_DB, and its value rows are keyed by dataset number
              // rather than IDNrDB.
              sName = ((d_Climate)this.dd).WUFI_DB.Name.s;
              ((d_Climate)this.dd).WriteListObjectsToDB("WP_ClimateDatasetVals", "Dataset_Nr", ((d_Climate)this.dd).WUFI_DB.Dataset_Nr.Val);
            }
            else
              if (ArtDB == 4)
              {
                ((d_EmissionSourceBasic)this.dd).IDNr_DB.Val = IDNrDB;
                sName = ((d_EmissionSourceBasic)this.dd).Name.s;
              }
              else
                if (ArtDB == 5)
                {
                  ((d_HVACdevice)this.dd).IDNr_DB.Val = IDNrDB;
                  ((d_HVACdevice)this.dd).PH_device.WriteListObjectsToDB("WP_HVAC_Device_Data", SC_DBActParams.sIDNr[ArtDB], IDNrDB);
                  sName = ((d_HVACdevice)this.dd).Name.s;
                }
                else
                  if (ArtDB == 6)
                  {
                    ((d_PeriodDB)this.dd).IDNr_DB.Val = IDNrDB;
                    ((d_PeriodDB)this.dd).period.ListHourData.WriteToDB();
                    sName = ((d_PeriodDB)this.dd).Name.s;
                  }
      // Single quotes are doubled so the text can sit inside SQL string literals, e.g. a'b becomes
      // a''b.
      string sName_ = sName.Replace("'", "''");
      string descr_ = descr.s.Replace("'", "''");
      // Climate language rows carry only the name, keyed by "Lan_Nr"; all other kinds also store
      // the description and the extra language lists.
      if (ArtDB == 3)
        SC_ADO.SuplementLanguageRecords(SC_DBActParams.sTableLanguage[ArtDB], SC_DBActParams.sIDNr[ArtDB], "Lan_Nr", "Name", SC_DBActParams.IDNrDB, sName_, null);
      else
        SC_ADO.SuplementLanguageRecords(SC_DBActParams.sTableLanguage[ArtDB], SC_DBActParams.sIDNr[ArtDB], SC_DBActParams.Language_Nr(ArtDB), "Name", SC_DBActParams.sDescrInfoText(ArtDB), SC_DBActParams.IDNrDB, sName_, descr_, ListLanNames, ListLanDescr);

      // Climate records also update ClimateFile_Lan for their file number, using KindDB as the
      // name and the description as the comment.
      if (ArtDB == 3)
        SC_ADO.SuplementLanguageRecords("ClimateFile_Lan", "File_Nr", "Lan_Nr", "Name", "Comment", ((d_Climate)this.dd).WUFI_DB.File_Nr.Val, ((d_Climate)this.dd).WUFI_DB.KindDB.s, descr_, ListLanNames, ListLanDescr);

    }
    /// <summary>
    /// Climate names are read from WUFI_DB; an ArtDB outside 0 to 6 yields "".
    /// </summary>
    public string getName()
    {
      string name = "";
      if (ArtDB == 0)
      {
        name = ((d_Material)this.dd).Name.s;
      }
      else
        if (ArtDB == 1)
        {
          name = ((d_Construction)this.dd).Name.s;
        }
        else
          if (ArtDB == 2)
          {
            name = ((d_WindowType)this.dd).Name.s;
          }
          else
            if (ArtDB == 3)
            {
              name = ((d_Climate)this.dd).WUFI_DB.Name.s;
            }
            else
              if (ArtDB == 4)
              {
                name = ((d_EmissionSourceBasic)this.dd).Name.s;
              }
              else
                if (ArtDB == 5)
                {
                  name = ((d_HVACdevice)this.dd).Name.s;
                }
                else
                  if (ArtDB == 6)
                  {
                    name = ((d_PeriodDB)this.dd).Name.s;
                  }
      return name;
    }
    /// <summary>
    /// Stamps IDNrDB into dd's own IDNr_DB field, just as the read and write branches do.
    /// </summary>
    public void SetIDnr()
    {
      {
        if (ArtDB == 0)
        {
          ((d_Material)this.dd).IDNr_DB.Val = IDNrDB;
        }
        else
          if (ArtDB == 1)
          {
            ((d_Construction)this.dd).IDNr_DB.Val = IDNrDB;
          }
          else
            if (ArtDB == 2)
            {
              ((d_WindowType)this.dd).IDNr_DB.Val = IDNrDB;
            }
            else
              if (ArtDB == 3)
              {
                ((d_Climate)this.dd).IDNr_DB.Val = IDNrDB;
              }
              else
                if (ArtDB == 4)
                {
                  ((d_EmissionSourceBasic)this.dd).IDNr_DB.Val = IDNrDB;
                }
                else
                  if (ArtDB == 5)
                  {
                    ((d_HVACdevice)this.dd).IDNr_DB.Val = IDNrDB;
                  }
                  else
                    if (ArtDB == 6)
                    {
                      ((d_PeriodDB)this.dd).IDNr_DB.Val = IDNrDB;
                    }
      }
    }
    /// <summary>
    /// Makes the name unique in the kind's language table. If it is taken, the next candidate is
    /// derived and the method calls itself again, so it stops at the first free name; each round is
    /// one database query.
    /// </summary>
    public void ChangeNameIfExits()
    {
      string name = getName();

      string sL = SC_DBActParams.Language_Nr(ArtDB);
      bool TestName = SC_ADO.NameExistinDB(SC_DBActParams.sTableLanguage[ArtDB], name, "Name", 999, SC_DBActParams.sIDNr[ArtDB], sL);

      if (TestName)
      {
        int iName = 2;
        int pos = -1;
        int len = name.Length;
        bool ok = true;
        // Looks for a "(" between the start and the third-to-last character. Example: "Wall (2)"
        // has length 8, so the scan starts at index 5 and finds "(" there at once.
        if (name.EndsWith(")") && len > 4)
        {
          pos = name.Length - 3;
          while (pos >= 0 && ok)
          {
            if (name[pos] == '(') ok = false;
            if (ok) pos--;
          }
        }
        // ok stays true when no bracket was found, and then " (2)" is appended, e.g. "Wall"
        // becomes "Wall (2)".
        if (ok)
          name += " (2)";
        else
        {
          // Takes the text between the brackets. For "Wall (2)" that is Substring(6, 1) = "2",
          // which becomes "Wall (3)". Non-numeric text, as in "Wall (x)", gives "Wall (x) (2)".
          string iStr = name.Substring(pos + 1, len - 2 - pos);
          if (int.TryParse(iStr, out iName))
          {
            iName++;
            name = name.Substring(0, pos) + "(" + iName.ToString() + ")";
          }
          else name += " (2)";
        }
        if (ArtDB == 0)
        {
          ((d_Material)this.dd).Name.s = name;
        }
        else
          if (ArtDB == 1)
          {
            ((d_Construction)this.dd).Name.s = name;
          }
          else
            if (ArtDB == 2)
            {
              ((d_WindowType)this.dd).Name.s = name;
            }
            else
              if (ArtDB == 3)
              {
                ((d_Climate)this.dd).WUFI_DB.Name.s = name;
              }
              else
                if (ArtDB == 4)
                {
                  ((d_EmissionSourceBasic)this.dd).Name.s = name;
                }
                else
                  if (ArtDB == 5)
                  {
                    ((d_HVACdevice)this.dd).Name.s = name;
                  }
                  else
                    if (ArtDB == 6)
                    {
                      ((d_PeriodDB)this.dd).Name.s = name;
                    }
        // Repeats the existence check with the new name until it is unused.
        ChangeNameIfExits();
      }
    }
  }

  /// <summary>
  /// A single catalogue tree node. SpecialType 0 is a normal catalogue, 1 a data source and 2 a
  /// climate map, matching the SQL chosen in List_TCatalogue.Init. add_o exists only for ArtDB 3,
  /// and both SpecialType 2 and the ArtDB 3 read path use it.
  /// </summary>
  public class TCatalogue : C_Basic
  {
    public int ArtDB;
    public int SpecialType;
    public String_N name = new String_N("", "Catalogue Name",100);
    public Int_N CatalogueNr = new Int_N(-1);
    public Int_N CatalogueNrParent = new Int_N(0);
    public Int_N DataSource_Nr = new Int_N(0);
    public Bool_N Checked_ = new Bool_N(true);
    public Int_N LanguageNr_DB = new Int_N(SC_ADO.LangaugeNr);
    public TCatalogueAdditionalObject add_o = null;
    public LinkedTreeNode TN;
    public Form_DB_Universal fdb=null;

    /// <summary>
    /// TN links the tree node back to this object. The data source defaults to the current
    /// SC_DBActParams.Source_Nr.
    /// </summary>
    public TCatalogue(int ArtDB, int SpecialType){
      this.ArtDB = ArtDB;
      this.SpecialType = SpecialType;
      if (ArtDB == 3) add_o = new TCatalogueAdditionalObject();
      TN = new LinkedTreeNode("", this, 2, 3);
      DataSource_Nr.Val = SC_DBActParams.Source_Nr;
    }

    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      // Copy and move hand the name, number and parent under the keys "value_s", "id_d" and
      // "region_d"; other operations register them without keys.
      if (NumGetObjects == Num_GetObjects.ObjectCopy) { getObjects(name, "value_s", CatalogueNr, "id_d"); }
      else
        if (NumGetObjects == Num_GetObjects.ObjectMove) { getObjects(name, "value_s", CatalogueNr, "id_d", CatalogueNrParent, "region_d"); }
        else
          getObjects(name, CatalogueNr, CatalogueNrParent);
    }
    /// <summary>
    /// The field lists depend on SpecialType. Type 1 reads the name and data source. Type 2 reads
    /// column "a.Map_Nr" into both CatalogueNr and add_o.Map_Nr. Otherwise the catalogue number,
    /// parent and data source are read, plus position and size for climate catalogues.
    /// </summary>
    public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
    {

      if (SpecialType == 1)
      {
        oo = new object[] { name, DataSource_Nr };
        FieldNames = new string[] { "Name", "a.Datasource_Nr" };
      }
      else
        if (SpecialType == 2)
        {
          oo = new object[] { name, CatalogueNr, add_o.Map_Nr };
          FieldNames = new string[] { "Name", "a.Map_Nr", "a.Map_Nr" };
        }
        else
        {
          if (ArtDB == 3)
          {
            oo = new object[] { name, CatalogueNr, CatalogueNrParent, DataSource_Nr, add_o.relX, add_o.relY, add_o.dX, add_o.dY };
            FieldNames = new string[] { "Name", "a.Catalogue_Nr", "Catalogue_Nr_Parent", "Datasource_Nr", "rel_X", "rel_Y", "dX", "dY" };
          }
          else
          {
            oo = new object[] { name, CatalogueNr, CatalogueNrParent, DataSource_Nr };
            FieldNames = new string[] { "Name", "a.Catalogue_Nr", "Catalogue_Nr_Parent", "Datasource_Nr" };
          }
        }
    }
    /// <summary>
    /// Step 1 writes the catalogue row using the current Source_Nr rather than the DataSource_Nr
    /// field. Step 2 writes the language row and ends the sequence, since NextAvailable is false.
    /// </summary>
    public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
    {
      switch (Nr)
      {
        case 1: sTable = SC_DBActParams.sTableCatalogue[ArtDB]; oo = new object[] { CatalogueNr, CatalogueNrParent, SC_DBActParams.Source_Nr }; FieldNames = new string[] { "Catalogue_Nr", "Catalogue_Nr_Parent", "Datasource_Nr" }; NextAvailable = true; break;
        case 2: sTable = SC_DBActParams.sTableCatalogueLanguage[ArtDB]; oo = new object[] { CatalogueNr, LanguageNr_DB, name }; FieldNames = new string[] { "Catalogue_Nr", "Language_Nr", "Name" }; NextAvailable = false; break;
        default: base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable); break;
      }
    }

    public override string ToString()
    {
      return name.s;
    }
    public override void doDefault(Num_doDefault dodef)
    {
      // Notifies the form only when one is attached and the default action is none.
      if (fdb != null) if (dodef == Num_doDefault.none) fdb.CatalogClicked();
    }
    /// <summary>
    /// If this node is checked, each ancestor up the tree is checked in turn, until a parent is not
    /// a LinkedTreeNode. Unchecking does not propagate.
    /// </summary>
    public void setParentsChecked()
    {
      if (TN.Parent is LinkedTreeNode) {
        if (Checked_.Val)
        {
          TCatalogue dp=(TCatalogue)((LinkedTreeNode)TN.Parent).pData;
          dp.Checked_.Val = true;
          dp.setParentsChecked();
        }
      }
    }
  }

  public class List_TCatalogue : C_BasicArrayList
  {
    public int ArtDB;
    public int indexScope; // 0 nur Datenbank-Cataloge, 1 alle positiven, 2 alle negativen
    public int SpecialType;
    public string BaseSQL;
    /// <summary>
    /// Must run before reading, since it fixes the kind, scope and BaseSQL that createObject and
    /// getSQLcommand_ReadDataFromDB use.
    /// </summary>
    public void Init(int ArtDB, int IndexScope, int SpecialType)
    {
      this.ArtDB = ArtDB; 
      indexScope = IndexScope;
      this.SpecialType = SpecialType;
      if (SpecialType == 2)
      {
        BaseSQL = SC_ADO.getSQLcommand("ClimateMap", "ClimateMap_Lan", "Map_Nr", "Lan_Nr");
      }
      else
        if (SpecialType == 1)
        {
          // Lists data sources numbered above 0. For non-climate kinds it keeps only those used by
          // at least one row of that kind's data table.
          BaseSQL = SC_ADO.getSQLcommand("Datasource", "Datasource_Language", "Datasource_Nr", "Language_Nr") + " AND a.Datasource_Nr > 0";
          if (ArtDB != 3)
          {
            BaseSQL += " AND EXISTS (SELECT * FROM " + SC_DBActParams.sTableData[ArtDB] + " WHERE a.Datasource_Nr = " + SC_DBActParams.sTableData[ArtDB] + ".Datasource_Nr)";
          }
        }
        else
        BaseSQL = SC_ADO.getSQLcommand(SC_DBActParams.sTableCatalogue[ArtDB], SC_DBActParams.sTableCatalogueLanguage[ArtDB], "Catalogue_Nr", "Language_Nr");
    }
    public override object createObject() { return new TCatalogue(ArtDB, SpecialType); }
    public override int getIdentNrOfObject(object o) { return ((TCatalogue)o).CatalogueNr.Val; }
    public override void setIdentNrToObject(int IdentNr, object o) { ((TCatalogue)o).CatalogueNr.Val = IdentNr; }
    /// <summary>
    /// The scope filter applies only when Source_Nr is 0 or less and SpecialType is 0: scope 1
    /// keeps positive catalogue numbers, scope 2 keeps negative ones. Every result is sorted by
    /// Name.
    /// </summary>
    public override string getSQLcommand_ReadDataFromDB()
    {
      string sql = BaseSQL;
      if (SC_DBActParams.Source_Nr > 0) ;
      else 
        if (SpecialType > 0) ;
      else 
        if (indexScope > 0) { if (indexScope == 1) sql += " and a.Catalogue_Nr > 0"; else if (indexScope == 2) sql += " and a.Catalogue_Nr < 0"; }
      sql += " order by Name";
      return sql;
    }
    /// <summary>
    /// Clears every check, then checks each listed catalogue that has a membership row for ID_Nr.
    /// Rows pointing to catalogues not in this list are ignored.
    /// </summary>
    public void SetCataloguesChecked(int ID_Nr)
    {
      foreach (TCatalogue dp in this) dp.Checked_.Val = false;
      string sql = "SELECT * FROM " + SC_DBActParams.sTableCatalogueEl[ArtDB] + " WHERE " + SC_DBActParams.sIDNr[ArtDB] + " = " + ID_Nr;
      SC_ADO.CreateCommandReader(sql);
      while (SC_ADO.Read())
      {
        foreach (TCatalogue dp in this) if (dp.CatalogueNr.Val == SC_ADO.getInt("Catalogue_Nr")) { dp.Checked_.Val = true; }
      }
      SC_ADO.DisposeCommandReader();
    }
    /// <summary>
    /// Inserts one membership row per checked catalogue; it removes none, so clearing old rows is
    /// left to the caller.
    /// </summary>
    public void WriteToDB_Checks_(int IDNr)
    {
      foreach (TCatalogue dp in this)
      {
        if (dp.Checked_.Val)
        {
          string sql = "INSERT INTO " + SC_DBActParams.sTableCatalogueEl[ArtDB] + " ( " + SC_DBActParams.sIDNr[ArtDB] + ", Catalogue_Nr) VALUES ( " + IDNr + ", " + dp.CatalogueNr.Val.ToString() + ")";
          SC_ADO.ExecuteCommand(sql);
        }
      }
    }
    /// <summary>
    /// Scans the whole list, true if any entry names Catalogue_Nr as its parent.
    /// </summary>
    public bool isParentForAnyCatalogue(int Catalogue_Nr)
    { 		// gibt true zurück, wenn dieser Katalogeintrag  Eltern-Katalogeintrag ist.
      bool Erg = false;
      foreach (TCatalogue dp in this)
      {
        if (dp.CatalogueNrParent.Val == Catalogue_Nr) Erg = true;
      }
      return Erg;
    }
    /// <summary>
    /// Collects the leaf catalogue numbers of cat's subtree, including cat itself if it is a leaf.
    /// Example: A with children B and C, where C has child D, yields B and D.
    /// </summary>
    public void GetChildrenNRNoParentCats(TCatalogue cat, List<int> LChildrenCatNrs)
    {
      if (!isParentForAnyCatalogue(cat.CatalogueNr.Val)) LChildrenCatNrs.Add(cat.CatalogueNr.Val);
      foreach (TCatalogue dp in this)
      {
        if (dp.CatalogueNrParent.Val == cat.CatalogueNr.Val) GetChildrenNRNoParentCats(dp, LChildrenCatNrs);
      }
    }
  }

}
