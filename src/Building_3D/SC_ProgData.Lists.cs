/*
 * Builds and refreshes the selection lists held by SC_D. LoadDataFromDB, when the database is
 * connected, fills the absorption/emission, reflection, surface-coating and language lists from
 * queries filtered by the current language. The setList_ methods rebuild lists from the current
 * building, variant or pattern data. Most builders follow one order: turn off list-data
 * translation, make a list current with setActListListData, clear it, then append entries, so
 * Add_ListData and the sl helpers write into whichever list is current. Fixed entries carry
 * negative numbers such as -1, -2 or -15 beside object identifiers, and ActualizeUnits rewrites
 * unit captions.
 */
using BranoRia;
using RS_Forms;
using System.Collections;
using System.Windows.Forms;

namespace Building_3D;

public static partial class SC_ProgData
{

public static void LoadListsWUFIFromDB()
{
   // Translation is switched off before loading, so the names read from the database and those
   // passed through tr are stored as given.
   SC_D.coTranslateListData = false;
    // Creates the list with its two fixed entries, -1 "No absorption/emission" and -2 "User
    // defined", both with zero values; the database rows are then added to this list.
    indexListAbsorptionEmisionWUFI = SC_D.NewList_ListData(4, -1, SC_D.tr("No absorption/emission"), 0.0, 0.0, -2, SC_D.tr("User defined"), 0.0, 0.0);
    string SQL = "SELECT a.AE_Nr, b.Name, a.A, a.E "
            + "FROM Absorption_Emission a, Absorption_Emission_Language b "
                    + "WHERE a.AE_Nr = b.AE_Nr AND b.Language_Nr = "
                    + JALLELIO.SC_ADO.LangaugeNr.ToString();
    // Absorption/emission rows are sorted by their translated name, while the reflection list
    // below is sorted by its number.
    string Order = SQL + " ORDER BY b.Name";
    LoadListFromDB_SQL(indexListAbsorptionEmisionWUFI, Order, "-", ref indexListAbsorptionEmisionWUFI);
    indexListAbsorptionEmisionWUFIGround = SC_D.NewList_ListData(3, -1, SC_D.tr("No absorption/emission"), 0.0, -2, SC_D.tr("User defined"), 0.0);
    SQL = "SELECT a.R_Nr, b.Name, a.R "
            + "FROM Reflection a, Reflection_Language b "
                    + "WHERE a.R_Nr = b.R_Nr AND b.Language_Nr = "
                    + JALLELIO.SC_ADO.LangaugeNr.ToString();
    Order = SQL + " ORDER BY a.R_Nr";
    LoadListFromDB_SQL(SC_ProgData.indexListAbsorptionEmisionWUFIGround, Order, "-", ref SC_ProgData.indexListAbsorptionEmisionWUFIGround);
            SQL = "SELECT a.Surface_Nr, b.Name, a.Sd_0 "
            + "FROM Surface_Sd a, Surface_Sd_Language b "
                    + "WHERE a.Surface_Nr = b.Surface_Nr AND b.Language_Nr = "
                    + JALLELIO.SC_ADO.LangaugeNr.ToString();
    // The same query is reused with an extra boolean column condition, so the inner list holds
    // only coatings flagged for_inner and the outer list only those flagged for_outer.
    Order = SQL + " AND for_inner";
    LoadListFromDB_SQL(-1, Order, "-", ref SC_ProgData.indexListSurfaceSdInnerWUFI);
    // sl without a list index writes into the list SC_D holds as current, so this call must
    // directly follow the load it extends; it passes position 0 for the "No coating" (-1) and
    // "User defined" (-2) entries.
    sl(0, new string[]
    {
      SC_D.tr("No coating"),
      SC_D.tr("User defined")
    }, new int[]
    {
      -1,
      -2
    });
            Order = SQL + " AND for_outer";
    LoadListFromDB_SQL(-1, Order, "-", ref SC_ProgData.indexListSurfaceSdOuterWUFI);
    sl(0, new string[]
    {
      SC_D.tr("No coating"),
      SC_D.tr("User defined")
    }, new int[]
    {
      -1,
      -2
    });
    // Language_Nr1 selects the language the names are shown in, so every language is listed under
    // its name in the current language.
    Order = "SELECT a.Language_Nr, b.Name FROM Language_ a, Language_Language b WHERE a.Language_Nr = b.Language_Nr AND b.Language_Nr1 = " + JALLELIO.SC_ADO.LangaugeNr.ToString();
    LoadListFromDB_SQL(-1, Order, "-", ref SC_ProgData.indexList_Languages);
      // Adds one to the first element of every entry in the current list, the one loaded last. The
      // value may arrive as long or int, so both are unboxed; e.g. a stored 3 becomes 4. checked
      // throws on overflow instead of wrapping.
      foreach (ListData actList_ListData in (IEnumerable) SC_D.ActListListData) {
      var objArray = (object[]) actList_ListData.o;
      var num = objArray[0] is long ? checked((int) (long) objArray[0] + 1) : checked((int) objArray[0] + 1);
      objArray[0] = num;
    }
}

    /// <summary>
    /// Returns false and loads nothing without a database connection. With coLoadAll it also runs
    /// setMapAndPoints(null, null) and records the highest language number.
    /// </summary>
    public static bool LoadDataFromDB(bool coLoadAll)
{
    bool Loaded = false;
    if (JALLELIO.SC_ADO.Connected)
    {
     LoadListsWUFIFromDB();
     if (coLoadAll)
     {
      setMapAndPoints(null, null);
      JALLELIO.SC_ADO.MaxIndexLanguages = JALLELIO.SC_ADO.getMinMax_IDNr(false, "Language_", "Language_Nr");
     }
     Loaded = true;
    }
    return Loaded;
}

/// <summary>
/// Element 0 of each entry is read as a unit id. Negative ids show "Not relevant"; others show the
/// unit's caption in the given unit system us.
/// </summary>
public static void ActualizeUnits(int indexList_, TUnitSystem us)
    {
        SC_D.setActListListData(indexList_);
        foreach (ListData actList_ListData in (IEnumerable) SC_D.ActListListData){
            if ((int) ((object[]) actList_ListData.o)[0] < 0)
                ((object[]) actList_ListData.o)[1] = SC_D.tr("Not relevant");
            else
                ((object[]) actList_ListData.o)[1] = SC_D.sUnit((UNITid)((object[]) actList_ListData.o)[0], us, false);
        }
    }

    /// <summary>
    /// Same rewrite as the overload above for three fixed unit lists, but with the default unit
    /// system. It then relabels the height levels and refreshes DIN 4108-2 results.
    /// </summary>
    public static void ActualizeUnits()
{
    int[] numArray = 
    {
      indexList_Units,
      indexList_UnitWaterContent,indexList_UnitsAdditional
    };
    for (int index1 = 0; index1 < numArray.Length; ++index1){
          int index_ = numArray[index1];
          SC_D.setActListListData(index_);
          foreach (ListData actList_ListData in (IEnumerable) SC_D.ActListListData){
            if ((int) ((object[]) actList_ListData.o)[0] < 0)
              ((object[]) actList_ListData.o)[1] = SC_D.tr("Not relevant");
            else
              ((object[]) actList_ListData.o)[1] = SC_D.sUnit((UNITid) ((object[]) actList_ListData.o)[0], false);
        }
      }

    SC_D.setActListListData(indexListPH_HeightUtilLevel);
    // Levels are numbered from 1 in list order. Level 1 always shows 0, and every later level
    // shows 0.8 converted by ConvertToIPifNecessary and formatted "#0.##"; e.g. level 3 without
    // conversion reads "Level 3: 0.8 " plus the unit.
    int num1 = 1; 
    foreach (ListData actListListData in SC_D.ActListListData)
    {
      if (num1 == 1)
        ((object[]) actListListData.o)[1] = SC_D.tr("Level") + " " + num1.ToString() + ": 0 " + SC_D.sUnit((UNITid) 18, false);
      else
        ((object[]) actListListData.o)[1] = SC_D.tr("Level") + " " + num1.ToString() + ": " + SC_D.ConvertToIPifNecessary(0.8, (UNITid) 18).ToString("#0.##") + " " + SC_D.sUnit((UNITid) 18, false);
      ++num1;
    }

        // Main results are told about the unit change only when Scope_DIN4108_2 returns true.
        if (Scope_DIN4108_2())
        {
          foreach (C_MainResult mainResult in List_MainResult)
            mainResult.unitsChanged();
        }
    }

    /// <summary>
    /// Lists every zone under its IdentNr with the zone object, then adds three fixed targets
    /// numbered -1, -2 and -3 with no object. The zone attachment list is rebuilt at the end as
    /// well.
    /// </summary>
    public static void setList_ComponentAttachement(d_Building Building)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(IndexList_ComponentAttachement);
    SC_D.ActListListData.Clear();
    foreach (d_Zone listZone in (ArrayList) Building.ListZones)
    {
     SC_D.ActListListData.Add_ListData(listZone.ToString(), listZone.IdentNr.Val, (object) listZone);
    }
    SC_D.ActListListData.Add_ListData(SC_D.tr("Outer air"), -1, (object) null);
    SC_D.ActListListData.Add_ListData(SC_D.tr("Ground"), -2, (object) null);
    SC_D.ActListListData.Add_ListData(SC_D.tr("Space with the same inner conditions"), -3, (object) null);
    setList_ZoneAttachement(Building);
}

    public static void setList_ThermaBridgeAttachement(d_Building Building)
    {
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListPH_TypeThermalBridge);
      SC_D.ActListListData.Clear();

      // The three fixed entries -15, -16 and -17 come before the zones in this list.
      SC_D.ActListListData.Add_ListData(SC_D.tr("Ambient"), -15, null);
      SC_D.ActListListData.Add_ListData(SC_D.tr("Perimeter"), -16, null);
      SC_D.ActListListData.Add_ListData(SC_D.tr("Basement floor"), -17, null);
      foreach (d_Zone listZone in (ArrayList)Building.ListZones)
         SC_D.ActListListData.Add_ListData(listZone.ToString(), listZone.IdentNr.Val, listZone);
  }

    public static void setList_Variants()
    {
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(IndexList_Variants);
    SC_D.ActListListData.Clear();
      foreach (d_Variant listVariant in (ArrayList) d.ListVariant)
        SC_D.ActListListData.Add_ListData(listVariant.ToString(), listVariant.IdentNr.Val, listVariant);
    }

    public static void setList_ZoneAttachement(d_Building Building)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListZoneAttachment);
    SC_D.ActListListData.Clear();
    foreach (d_Zone listZone in (ArrayList) Building.ListZones)
    {
     SC_D.ActListListData.Add_ListData(listZone.ToString(), listZone.IdentNr.Val, (object) listZone);
    }
}

    /// <summary>
    /// Same as setList_ZoneAttachement, except that zones for which isHeatedZone is false are
    /// skipped.
    /// </summary>
    public static void setList_HeatedZoneAttachement(d_Building Building)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListHeatedZoneAttachment);
    SC_D.ActListListData.Clear();
    foreach (d_Zone listZone in (ArrayList) Building.ListZones)
    {
      if (listZone.isHeatedZone())
        SC_D.ActListListData.Add_ListData(listZone.ToString(), listZone.IdentNr.Val, (object) listZone);
    }
}

    public static void setList_HeatedZoneGraph(d_Building Building)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListHeatedZoneGraph);
    SC_D.ActListListData.Clear();
    // The -1 entry is the first choice and carries no object.
    SC_D.ActListListData.Add_ListData(SC_D.tr("Not zone results"), -1, (object) null);
    foreach (d_Zone listZone in (ArrayList) Building.ListZones)
    {
      if (listZone.isHeatedZone())
        SC_D.ActListListData.Add_ListData(listZone.ToString(), listZone.IdentNr.Val, (object) listZone);
    }
}

    /// <summary>
    /// A zone is listed only if it is heated, its HeatingControl value is 1 and its IdentNr differs
    /// from IdentNrExcluded.
    /// </summary>
    public static void setList_HeatedZoneThermostat(d_Building Building, int IdentNrExcluded)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListHeatedZoneThermostat);
    SC_D.ActListListData.Clear();
    foreach (d_Zone listZone in (ArrayList) Building.ListZones)
      {
      if (listZone.isHeatedZone() && listZone.HeatingControl.Val == 1 && listZone.IdentNr.Val != IdentNrExcluded)
        SC_D.ActListListData.Add_ListData(listZone.ToString(), listZone.IdentNr.Val, (object) listZone);
    }
}

    /// <summary>
    /// Lists the opaque components of the zone numbered IdentNrZone; with coOnlyInnerComponents,
    /// only those that are also inner partitions.
    /// </summary>
    public static void setList_OpaqueComponentsZoneAttachement(
      d_Building Building,
      int IdentNrZone,
      bool coOnlyInnerComponents)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListComponentZoneAttachment);
    SC_D.ActListListData.Clear();
    foreach (d_Component listComponent in (ArrayList) Building.ListComponent)
    {
      bool flag = listComponent.IdentNrZone.Val == IdentNrZone && listComponent.is_Opaque();
      if (coOnlyInnerComponents)
        flag = flag && listComponent.is_InnerPartition();
      if (flag)
        SC_D.ActListListData.Add_ListData(listComponent.ToString(), listComponent.IdentNr.Val, (object) listComponent);
    }
}

    public static void setList_ComponentsGraph(d_Building Building, d_Zone dz)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListComponentGraph);
    SC_D.ActListListData.Clear();
    SC_D.ActListListData.Add_ListData(SC_D.tr("Not component results"), -1, (object) null);
    foreach (d_Component listComponent in (ArrayList) Building.ListComponent)
    {
      // num works as a flag: 1 when dz is null (all zones) or the component belongs to dz, then
      // kept only if the component has at least one result curve.
      int num;
      if (dz == null)
        num = 1;
      else
        num = listComponent.IdentNrZone.Val == dz.IdentNr.Val ? 1 : 0;
      if (num != 0)
        num = listComponent.Results.Graph.ListCurves.Count > 0 ? 1 : 0;
      if (num != 0)
        SC_D.ActListListData.Add_ListData(listComponent.ToString(), listComponent.IdentNr.Val, (object) listComponent);
    }
}

    public static void setList_Objects3DGraph(d_Building Building)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListObjects3DGraph);
    SC_D.ActListListData.Clear();
    SC_D.ActListListData.Add_ListData(SC_D.tr("Not 3D object results"), -1, (object) null);
    // Lists every 3D object after the -1 entry, without filtering.
    foreach (d_3Dobject omep1Dobject in (ArrayList) Building.Objects3D.List3Dobject)
        SC_D.ActListListData.Add_ListData(omep1Dobject.ToString(), omep1Dobject.IdentNr.Val, (object) omep1Dobject);
}

    public static void setList_HVACsysGraph(d_Variant pV)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListHVACGraph);
    SC_D.ActListListData.Clear();
    SC_D.ActListListData.Add_ListData(SC_D.tr("Not HVAC results"), -1, (object) null);
    // Lists every HVAC system of the given variant after the -1 entry.
    foreach (d_HVACsys omep1HvAcsy in (ArrayList) pV.HVAC.ListHVACsys)
        SC_D.ActListListData.Add_ListData(omep1HvAcsy.ToString(), omep1HvAcsy.IdentNr.Val, (object) omep1HvAcsy);
}

    public static void setList_LayersComponent(d_Building Building, int IdentNrComponent)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexListComponentLayers);
    SC_D.ActListListData.Clear();
    // If the component number is not found, or getConstructionWindowType_(false) returns false,
    // the list stays empty after the Clear.
    var dComponent = (d_Component)Building.ListComponent.getObjectWithNr(IdentNrComponent);
    if (dComponent != null && dComponent.getConstructionWindowType_(false))
    {
      for (var index = 0; index < dComponent.Construction.ConstrLayers.ListConstructionLayer.Count; ++index)
      {
        var constructionLayer = (d_ConstructionLayer) dComponent.Construction.ConstrLayers.ListConstructionLayer[index];
          // Layers are numbered from 1 in construction order, in both the caption and the entry
          // number; e.g. the second layer becomes "2. " plus its material name, with number 2.
          SC_D.ActListListData.Add_ListData(index + 1 + ". " + constructionLayer.Material.Name.s, index + 1, constructionLayer);
      }
    }
}

    public static void setList_ComponentNoVisualizedComponents(
      d_Building Building,
      d_Component dcExcluded,
      int NrIdZone)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(IndexList_NoVisualizedComponents);
    SC_D.ActListListData.Clear();
    SC_D.ActListListData.Add_ListData(SC_D.tr("No"), -1, (object) null);
    // flag stays true when dcExcluded is null, so every non-visual component is listed whatever
    // its zone. Otherwise it is recomputed for each component.
    bool flag = true;
    foreach (d_Component listComponent in (ArrayList) Building.ListComponent)
    {
      if (!listComponent.Visual.Val)
      {
        if (dcExcluded != null)
          flag = listComponent.IdentNr.Val != dcExcluded.IdentNr.Val && listComponent.IdentNrZone.Val == NrIdZone && listComponent.InsideComponentIdentNr.Val != dcExcluded.IdentNr.Val;
        if (flag)
          SC_D.ActListListData.Add_ListData(listComponent.ToString_Short(), listComponent.IdentNr.Val, (object) listComponent);
      }
    }
}

    public static void setList_ComponentSurfaceClimate(
      d_Building Building,
      d_Component dcExcluded)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(IndexList_Components_InnerClimate);
    SC_D.ActListListData.Clear();
    var cZone = SC_D.tr("Zone") + " ";
    foreach (d_Component listComponent in (ArrayList) Building.ListComponent)
    {
      // dcExcluded is compared by reference. The caption puts "Zone", the component's Zone_Nr and
      // the component's text together.
      if (dcExcluded != listComponent && listComponent.is_Opaque() && listComponent.is_AtHeatedZone())
      {
            SC_D.ActListListData.Add_ListData(cZone + listComponent.Zone_Nr() + ", " + listComponent, listComponent.IdentNr.Val, listComponent);
      }
    }
}

    public static void setList_OptionalClimateData(d_Variant pVar, bool InclusiveOptionalParams)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(IndexList_OptionalClimates_InnerClimate);
    ListListData actListListData = SC_D.ActListListData;
    actListListData.Clear();
    for (var index = 0; index < pVar.Climate.ListClimateOptional.Count; ++index)
    {
      var climateOptional = (d_Climate_Optional) pVar.Climate.ListClimateOptional[index];
        // Optional climates whose Kind is 6 are left out unless InclusiveOptionalParams is true.
        if (climateOptional.Kind.Val != 6 | InclusiveOptionalParams)
        {
          actListListData.Add_ListData(climateOptional.ToString(), climateOptional.IdentNr.Val, (object) climateOptional);
        }
    }
}

    public static void setList_PHZoneAttachement(dVariant_PH pHV)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(IndexList_PHZoneAttachement);
    SC_D.ActListListData.Clear();
    foreach (dBuildingPart_PH buildingTypePh in (ArrayList) pHV.ListBuildingTypePH)
    {
    
        SC_D.ActListListData.Add_ListData(buildingTypePh.ToString(), buildingTypePh.IdentNr.Val, buildingTypePh);
    }
}

    /// <summary>
    /// Clears the list given by indexList, then fills it only if it is one of the two dynamic
    /// pattern lists. Any other index returns with the list left empty.
    /// </summary>
    public static void setList_PHUtilisationPattern(int indexList)
{
    SC_D.coTranslateListData = false;
    SC_D.setActListListData(indexList);
    SC_D.ActListListData.Clear();
    string cName1 = "";
    int num1 = 0;
    if (indexList == indexListPH_UtilisationPatternDynamic)
    {
      foreach (dPH_UtilisationPattern utilisationPattern in (ArrayList) d.ListUtilisationPattern)
      {
        ++num1;
        // Patterns are numbered by position from 1, and a non-empty name is appended; e.g. the
        // second pattern named "Office" reads "Pattern 2: Office".
        cName1 = SC_D.tr("Pattern") + " " + num1.ToString();
        if (utilisationPattern.Name.s != "")
          cName1 = cName1 + ": " + utilisationPattern.Name.s;
        SC_D.ActListListData.Add_ListData(cName1, utilisationPattern.IdentNr.Val);
      }
    }
    else
    {
      if (indexList != indexListPH_UtilisationPatternVentDynamic)
        return;
      foreach (dPH_UtilisationPatternVentilation patternVentilation in (ArrayList) d.ListUtilisationPatternVentilation)
      {
        ++num1;
        cName1 = SC_D.tr("Pattern") + " " + num1.ToString();
        if (patternVentilation.Name.s != "")
          cName1 = cName1 + ": " + patternVentilation.Name.s;
        SC_D.ActListListData.Add_ListData(cName1, patternVentilation.IdentNr.Val);
      }
    }
}

    /// <summary>
    /// Returns the unit id unchanged, only widened to double.
    /// </summary>
    public static double getNrCO2ConcentrationUnitForDll(int UNITid_)
{
    return UNITid_;
}

    private static void sl(string name, int nr)
{
    SC_D.Add_ListData(name, nr);
}

    private static void sl(string name, int nr, object o)
{
    SC_D.Add_ListData(name, nr, o);
}

    /// <summary>
    /// Adds the pairs name[i], nr[i] to the current list. The loop runs over name.Length, so nr,
    /// and oo in the overloads that take it, must be at least as long or indexing throws.
    /// </summary>
    private static void sl(string[] name, int[] nr)
{
    for (var index = 0; index < name.Length; ++index)
      SC_D.Add_ListData(name[index], nr[index]);
}

    private static void sl(string[] name, int[] nr, object[] oo)
{
    for (var index = 0; index < name.Length; ++index)
      SC_D.Add_ListData(name[index], nr[index], oo[index]);
}

    /// <summary>
    /// The index_ overloads pass index_ as the first argument to SC_D.Add_ListData, ahead of each
    /// name and number.
    /// </summary>
    private static void sl(int index_, string name, int nr)
{
    SC_D.Add_ListData(index_, name, nr);
}

    private static void sl(int index_, string name, int nr, object o)
{
    SC_D.Add_ListData(index_, name, nr, o);
}

    private static void sl(int index_, string[] name, int[] nr)
{
    for (var index = 0; index < name.Length; ++index)
      SC_D.Add_ListData(index_, name[index], nr[index]);
}

    private static void sl(int index_, string[] name, int[] nr, object[] oo)
{
    for (var index = 0; index < name.Length; ++index)
      SC_D.Add_ListData(index_, name[index], nr[index], oo[index]);
}
  }
