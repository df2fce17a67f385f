using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using BranoRia;
using Logo_W;



namespace Building_3D
{
  #region Shading provision for solar protection of rooms (Verschattungen vor Sonnenschutzelemente von den Räumen)
  // Shading provision for solar protection of rooms (Verschattungen vor Sonnenschutzelemente von den Räumen)
  public class List_ShadingProvision : C_BasicArrayList
  {
    /// <summary>
    /// The Get/Set IdentNr overrides let the base list assign and find unique numbers on these
    /// objects.
    /// </summary>
    public override object createObject()
    {
      return new d_SolarProtection();
    }
    public override int getIdentNrOfObject(object o)
    {
      return ((d_SolarProtection)o).IdentNr.Val;
    }
    public override void setIdentNrToObject(int IdentNr, object o)
    {
      ((d_SolarProtection)o).IdentNr.Val = IdentNr;
    }

    public d_SolarProtection getSolarProtection(int NrIdent)
    {
      d_SolarProtection D = null;
      // Scans the whole list without breaking, so if IdentNrs repeat the last match wins; returns
      // null when none matches.
      foreach (d_SolarProtection d in this)
        if (d.IdentNr.Val == NrIdent) D = d;
      return D;
    }

  }
  #endregion

  // d_OpenGL, vertices and polygons
  public class d_OpenGL : C_Basic
  {
    // Point vertices: IdentNr > 0 and IdentNr != 10000000
    public List_Point ListPoint;
    // Polygon: IdentNr.Val >= minUniqueNrPolygon (10000000)
    public List_Polygon ListPolygon;

    public const int minUniqueNrPolygon = 10000000;

    private string keyXML = "Vertices";

    public d_OpenGL() : base()
    {
      ListPoint = new List_Point();
      // IdentNrs of points start at 1
      ListPoint.SetMinUniqeIdentNr(1);
      // A single non-validated point is added at construction, so ListPoint is never empty on a
      // new object.
      d_Point dP = new d_Point();
      dP.Validate(false);
      ListPoint.Add(dP);

      ListPolygon = new List_Polygon();
      // IdentNr of polygons start at 10000000
      ListPolygon.SetMinUniqeIdentNr(minUniqueNrPolygon);
    }

    public override void LoadSave_XML(System.Xml.XmlElement root, int index_)
    {
      // Reset every call so a previous load that found "Vertixes" does not make the next save use
      // that key.
      keyXML = "Vertices";
      // On load, an older spelling "Vertixes" is accepted as the element name if present;
      // otherwise "Vertices" is used, and saving always writes "Vertices" since keyXML is reset
      // first.
      if (SC_LS.coLoadingProcess)
      {
        foreach (System.Xml.XmlElement child in root.ChildNodes)
        {
          if (child.Name == "Vertixes") keyXML = "Vertixes";
        }
      }
      base.LoadSave_XML(root, index_);
    }

    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      if (NumGetObjects == Num_GetObjects.forXML_Saving || NumGetObjects == Num_GetObjects.forXML_Loading)
      {
        // C_Basic.getObjects(object[] listObjects)
        getObjects(new object[] { ListPoint, keyXML, "Vertix", ListPolygon, "Polygons", "Polygon" });
      }
      else
      {
        // Outside XML the points and polygons are listed without their element names.
        base.getObjects(new object[] { ListPoint, ListPolygon });
      }
    }

  }

  #region Thermalbridges (Wärmebrücken)
  // 1.5 ThermalbridgeList
  public class List_ThermalBridges : C_BasicArrayList
  {
    public override object createObject()
    {
      return new dPH_ThermalBridge();
    }
  }
  #endregion

  #region  string/D inter-zone ventilation (Luftvolumenstrom zu einer anderen Zone/er)
  public class d_VentilationInterZone : C_Basic
  {
    public d_Zone dZ;

    // Ventilation (PassiveHouse)
    public Int_N IdentNrZoneFrom = new Int_N(-1);

    public List_Period Ventilation = new List_Period(PeriodsNr.Zone_VentilationInterzone);

    /// <summary>
    /// Default unit is m3/h per m2; only the four listed units are selectable.
    /// </summary>
    public Int_N Unit_Ventilation = new Int_N(
        "Unit",
        (int)UNITid.m3_h__m2, SC_ProgData.indexList_Units,
        new int[] { (int)UNITid.m3_h, (int)UNITid.l_h__m2, (int)UNITid.m3_h__m2, (int)UNITid.m3_m3_h });
    public d_File_Data Ventilation_File = new d_File_Data(UNITid.m3_h__m2);

    /// <summary>
    /// The owning zone is required here because ToString resolves the source zone through
    /// dZ.pVar.Building.
    /// </summary>
    public d_VentilationInterZone(d_Zone dZ) : base()
    {
      this.dZ = dZ;
      SC_ProgData.setHintNrs(this);
    }

    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      if (NumGetObjects == Num_GetObjects.forXML_Saving || NumGetObjects == Num_GetObjects.forXML_Loading)
      {
        // For XML the unit, file and period list are written together as periodic data rather than
        // as separate objects.
        getObjects(new object[] { IdentNrZoneFrom,  "ZoneFrom" });
        // no DB-Saving!!! belongs to Air-Change-RATO-Ratio-interzonal belongs to zone
        SC_ProgData.getObjects_PeriodicData_XML(this, Unit_Ventilation, Ventilation_File, Ventilation);
      }
      else
      {
        getObjects(new object[] { IdentNrZoneFrom, Ventilation, Unit_Ventilation, Ventilation_File });
      }

    }

    public override string ToString()
    {
      string IdentText = "";
      // Looks up the source zone through the owning zone's building; an IdentNrZoneFrom of -1 or
      // an unknown number yields an empty string.
      d_Zone dZn = (d_Zone)dZ.pVar.Building.ListZones.getObjectWithNr(IdentNrZoneFrom.Val);
      if (dZn != null) IdentText = dZn.ToString();
      return IdentText;
    }

    public void setUnits()
    {
      Ventilation.setUnits(Unit_Ventilation);
    }

    /// <summary>
    /// Period values must take over the new unit before the base class reacts to the change.
    /// </summary>
    public override void unitsChanged()
    {
      setUnits();
      base.unitsChanged();
    }

  }
  public class List_VentilationInterZone : C_BasicArrayList
  {
    // current Zone: zone to which the inter-zone ventilation aritrarily shall be added
    public d_Zone dZ;

    public List_VentilationInterZone(d_Zone dZ) : base()
    {
      this.dZ = dZ;
    }
    public override object createObject()
    {
      // New entries always belong to the zone this list was built for.
      return new d_VentilationInterZone(dZ);
    }


    public d_VentilationInterZone getVentilationInterZone(int IdNrZoneFrom)
    {
      d_VentilationInterZone R = null;

      // Last entry with this source zone wins; null if the zone has no inflow from IdNrZoneFrom.
      foreach (d_VentilationInterZone d in this)
      {
        if (IdNrZoneFrom == d.IdentNrZoneFrom.Val) R = d;
      }

      return R;
    }

  }
  #endregion


  #region Overhang providing shading (OHside overhang)
  // OHside provides shading ('Ausbaldachung'):
  // With Axis 1-2 = Top Line of Window, 
  // Width = Width of window (PHBW) = length2D of polygon between Point 1 and 2
  // 1=baseLine1: at top line of window, an overhang creates a shadow from there
  // 2=shadeLine2: at height of 'shade provision'; 
  // d = distance of shadeLine2 to the opposite side of top side line of window (baseLine1)
  // faktor = faktor of d (to arrange extra shade before/behind the window, reducing d)
  //  d' = d * faktor
  // overhangWidth_L + overhangWidth_R: extra overhang (Ausbaldachung) at above window (from LSW)
  #endregion
  #region OHside OverhangList
  // WindowOverhang window//PolyOverhang
  public class List_WindowOverhang : C_BasicArrayList
  {
    public override object createObject()
    {
      return new d_WindowOverhang();
    }
    public override int getIdentNrOfObject(object o)
    {
      return ((d_WindowOverhang)o).IdentNr.Val;
    }
    public override void setIdentNrToObject(int IdentNr, object o)
    {
      ((d_WindowOverhang)o).IdentNr.Val = IdentNr;
    }

    public d_WindowOverhang getWindowOverhang(int NrIdent)
    {
      d_WindowOverhang D = null;
      // Same rule as getSolarProtection: last match wins, null when absent.
      foreach (d_WindowOverhang d in this)
        if (d.IdentNr.Val == NrIdent) D = d;
      return D;
    }
  }
  #endregion
}
