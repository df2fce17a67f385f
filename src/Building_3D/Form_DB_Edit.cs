/*
 * Edits one database record of the kind chosen by ArtDB (0 material, 1 construction, 2 window
 * type, 3 climate, 4 emission source, 5 HVAC device, 6 day profile), in mode 1 new, 2 copy/new or
 * 3 edit. The constructor loads the element into dDB, either from the passed object (mode 1) or
 * from the database, and embeds a kind-specific editor form in the data page and a catalogue
 * editor in the catalogue page. A snapshot in dDB_Orig is the baseline for change detection.
 * dataChanged fills dataChanged_, which CopyBackChangedData then reads, so dataChanged must run
 * first for a write to happen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using TallaNia;
using RS_Forms;

namespace Building_3D
{
/// <summary>
  /// Data input or possibly new import.
  /// </summary>
  public partial class Form_DB_Edit : Form_BaseExtDialog
  {
    /// <summary>
    /// Working record. Its dd member holds the kind-specific element, which the constructor casts
    /// into exactly one of the typed fields below.
    /// </summary>
    d_DB dDB;
    /// <summary>
    /// Snapshot taken after loading. dataChanged compares dDB against it.
    /// </summary>
    d_DB dDB_Orig;
    d_Material dMaterial;
    d_Construction dConstruction;
    d_WindowType dWindowType;
    d_Climate dClimate;
    d_EmissionSourceBasic EmissionSourceBasic;
    d_HVACdevice dHVACdevice;
    d_PeriodDB periodDB;
    int ArtDB;
    int IDNr;
    int CatNr;
    /// <summary>
    /// 1 new, 2 copy/new, 3 edit. It also picks the title suffix and whether a new IDNr is
    /// allocated.
    /// </summary>
    int New_CopyNew_Edit;
    Form_DB_EditCatalogues fdbCat = null;
    /// <summary>
    /// Set only by dataChanged and read by CopyBackChangedData.
    /// </summary>
    bool dataChanged_;
    Procedure_2int AfterWrittenDataBack;
    /// <summary>
    /// Child editor whose sizing waits until the tab control has a handle. It is applied in
    /// Form_DB_Edit_Load.
    /// </summary>
    Form fpDimensions = null;
    /// <summary>
    /// Constructor of this class.
    /// </summary>
    public Form_DB_Edit(int ArtDB, int New_CopyNew_Edit, int ID_Nr, int ID_Nr1, int Cat_Nr,
                        object o, Procedure_2int AfterWrittenDataBack)
    {
      InitializeComponent();
      Translate();
      HelpID = 1219;
      this.ArtDB = ArtDB;
      this.New_CopyNew_Edit = New_CopyNew_Edit;
      IDNr = ID_Nr;
      CatNr = Cat_Nr;
      this.AfterWrittenDataBack = AfterWrittenDataBack;

      string st = BranoRia.SC_D.tr("Database") + ": ";
      dDB = new d_DB(ArtDB);
      dDB_Orig = new d_DB(ArtDB);
      // The record number is set before any ReadFromDB call below, which runs in modes 2 and 3.
      dDB.IDNrDB = IDNr;
      switch (ArtDB)
      {
        case 0: // Material
          st += BranoRia.SC_D.tr("Material");
          tabPage1.Text = BranoRia.SC_D.tr("Material data");
          dMaterial = dDB.dd as d_Material;
          // In mode 1 with a null object the element keeps the state d_DB created it with. Other
          // modes read the stored record instead.
          if (New_CopyNew_Edit == 1) { if (o != null) dMaterial.Assign(o as d_Material); }
          else dDB.ReadFromDB();
          linkedTextBox_Name.setData(dMaterial.Name);
        
          // The editor and description are only set up unless this is mode 3 on a positive IDNr
          // with Source_Nr not above zero. That case becomes read-only further down.
          if (New_CopyNew_Edit != 3 || IDNr <= 0 || SC_DBActParams.Source_Nr > 0)
          {
            linkedTextBox_Descr.setData(dDB.descr);
            Form_Material_Thickness_Edit_WUFIplus fmth = new Form_Material_Thickness_Edit_WUFIplus();
            fmth.Parent = tabPage1;
            setDimensions(fmth);
            fmth.setData_(dMaterial, dDB.ListThickness);
            fmth.Visible = true;
          }
          break;
        case 1: // Construction
          st += BranoRia.SC_D.tr("Construction");
          tabPage1.Text = BranoRia.SC_D.tr("Construction data");
          dConstruction = dDB.dd as d_Construction;
          if (New_CopyNew_Edit == 1) { if (o != null) dConstruction.Assign(o as d_Construction); }
          else dDB.ReadFromDB();
          linkedTextBox_Name.setData(dConstruction.Name);
          if (New_CopyNew_Edit != 3 || IDNr <= 0 || SC_DBActParams.Source_Nr > 0)
          {
            linkedTextBox_Descr.setData(dDB.descr);
            if (SC_ProgData.Scope_PassiveHouse())
            {
              Form_3Dobject form3Do = new Form_3Dobject(false, true);
              form3Do.Parent = tabPage1;
              // The form is maximized before setDimensions, so that call docks the 3D editor to
              // fill the page instead of resizing the form.
              WindowState = FormWindowState.Maximized;
              setDimensions(form3Do);
              form3Do.setData(dConstruction);
              form3Do.Visible = true;
            }
            else
            {
              Form_Construction_Edit fce = new Form_Construction_Edit(false, true);
              fce.Parent = tabPage1;
              setDimensions(fce);
              fce.setData_(dConstruction);
              fce.Visible = true;
            }
          }
          break;
        case 2: // WindowType
          st += BranoRia.SC_D.tr("Window");
          tabPage1.Text = BranoRia.SC_D.tr("Window data");
          dWindowType = dDB.dd as d_WindowType;
          if (New_CopyNew_Edit == 1) { if (o != null) dWindowType.Assign(o as d_WindowType); }
          else dDB.ReadFromDB();
          linkedTextBox_Name.setData(dWindowType.Name);
          if (New_CopyNew_Edit != 3 || IDNr <= 0 || SC_DBActParams.Source_Nr > 0)
          {
            linkedTextBox_Descr.setData(dDB.descr);
            Form_EditWindowTypeNEW few = new Form_EditWindowTypeNEW(true);
            few.Parent = tabPage1;
            setDimensions(few);
            few.setData_(dWindowType);
            few.Visible = true;
          }
          break;
        case 3: // Climate
          st += BranoRia.SC_D.tr("Climate");
          tabPage1.Text = BranoRia.SC_D.tr("Climate data");
          dClimate = dDB.dd as d_Climate;
          if (New_CopyNew_Edit == 1) { if (o != null) { dClimate.Assign(o, (Num_GetObjects)7); } }
          else { dDB.ReadFromDB(); }
          // New and copied climates have their file and dataset numbers reset to 0. An edited
          // climate keeps them.
          if (New_CopyNew_Edit < 3) { dClimate.WUFI_DB.File_Nr.Val = 0; dClimate.WUFI_DB.Dataset_Nr.Val = 0; }
          linkedTextBox_Name.setData(dClimate.WUFI_DB.Name);
          if (New_CopyNew_Edit != 3 || IDNr <= 0 || SC_DBActParams.Source_Nr > 0)
          {
            linkedTextBox_Descr.setData(dDB.descr);
            Form_ClimateEditDB few = new Form_ClimateEditDB(linkedTextBox_Name);
            few.Parent = tabPage1;
            setDimensions(few);
            few.setData_(dClimate);
            few.Visible = true;
          }
          break;
        case 4: // Emission source
          st += BranoRia.SC_D.tr("Source emission");
          tabPage1.Text = BranoRia.SC_D.tr("Emission data");
          this.EmissionSourceBasic = dDB.dd as d_EmissionSourceBasic;
          // The global unit system is switched to SI while the element is loaded and normalised.
          // It is then put back and the element notified, but only if the saved system differs
          // from SI.
          TUnitSystem Unitsys = SC_D.UnitSystem;
          SC_D.UnitSystem = TUnitSystem.SI;
          if (New_CopyNew_Edit == 1) { if (o != null) this.EmissionSourceBasic.Assign(o as d_EmissionSourceBasic); }
          else { dDB.ReadFromDB(); }
          // set internal representation to standard SI
          this.EmissionSourceBasic.AdjustToReferenceUnit();
          // now go back into desired representation 
          if (Unitsys != TUnitSystem.SI)
          {
            SC_D.UnitSystem = Unitsys;
            this.EmissionSourceBasic.unitsChanged();
          }
          linkedTextBox_Name.setData(this.EmissionSourceBasic.Name);
          if (New_CopyNew_Edit != 3 || IDNr <= 0 || SC_DBActParams.Source_Nr > 0)
          {
            linkedTextBox_Descr.setData(dDB.descr);
            Form_EmissionSourcesBasic_Edit few = new Form_EmissionSourcesBasic_Edit();
            few.Parent = tabPage1;
            setDimensions(few);
            few.setData(this.EmissionSourceBasic);
            few.Visible = true;
          }
          break;
        case 5: // HVAC device
          st += BranoRia.SC_D.tr("HVAC device");
          tabPage1.Text = BranoRia.SC_D.tr("Device data");
          dHVACdevice = (dDB.dd) as d_HVACdevice;
          // The device kind comes from ID_Nr1 and is set before the read or assign.
          dHVACdevice.kindDB.Val = ID_Nr1;
          if (New_CopyNew_Edit == 1) { if (o != null) dHVACdevice.Assign(o as d_HVACdevice); }
          else dDB.ReadFromDB();
          linkedTextBox_Name.setData(dHVACdevice.Name);
          if (New_CopyNew_Edit != 3 || IDNr <= 0 || SC_DBActParams.Source_Nr > 0)
          {
            linkedTextBox_Descr.setData(dDB.descr);
            Form_HVACsysDevice_Generall fep = new Form_HVACsysDevice_Generall(true);
            fep.fdbe = this;
            fep.Parent = tabPage1;
            fep.setData(dHVACdevice);
            fep.Visible = true;
          }
          break;
        case 6: // period
          st += BranoRia.SC_D.tr("Day profile");
          tabPage1.Text = BranoRia.SC_D.tr("Profile data");
          periodDB = (dDB.dd) as d_PeriodDB;
          if (New_CopyNew_Edit == 1) { }
          else dDB.ReadFromDB();
          (dDB_Orig.dd as d_PeriodDB).period.ListHourData.kind = (PeriodsNr)(dDB.dd as d_PeriodDB).type.Val;
          linkedTextBox_Name.setData(periodDB.Name);
          if (New_CopyNew_Edit != 3 || IDNr <= 0 || SC_DBActParams.Source_Nr > 0)
          {
            linkedTextBox_Descr.setData(dDB.descr);
            Form_EditPeriods_WUFIplus fept = new Form_EditPeriods_WUFIplus((dDB.dd as d_PeriodDB));
            fept.Parent = tabPage1;
            fept.setData(periodDB);
            fept.Visible = true;
            setDimensions(fept);
          }
          break;
      }
      switch (New_CopyNew_Edit)
      {
        case 1: st += " (" + BranoRia.SC_D.tr("New El."); break;
        case 2: st += " (" + BranoRia.SC_D.tr("Copy/New El."); break;
        case 3: st += " (" + BranoRia.SC_D.tr("Edit"); break;
      }
      this.Text = st + ")";
      // The baseline is taken only now, after all loading, unit conversion and climate resets, so
      // those changes don't count as user edits.
      dDB_Orig.Assign(dDB, (Num_GetObjects)7);
      if (this.ArtDB == 6)// period
      {
        (dDB_Orig.dd as d_PeriodDB).period.ListHourData.Assign((dDB.dd as d_PeriodDB).period.ListHourData);
      }
      // Existing stored record in plain edit: only the name stays visible, read-only, and only the
      // catalogue page remains.
      if (New_CopyNew_Edit == 3 && IDNr > 0 && SC_DBActParams.Source_Nr == 0)
      {
        linkedTextBox_Name.ReadOnly = true;
        tabControl1.TabPages.Remove(tabPage1);
        tabControl1.TabPages.Remove(tabPage3);
      }
      else if (New_CopyNew_Edit != 3)
      {
        // New and copied records get a fresh number. With Source_Nr above zero it is the returned
        // value plus one, never below 1 (41 gives 42). Otherwise it is the returned value minus
        // one, never above -1 (-5 gives -6, 3 gives 2 and is clamped to -1).
        if (SC_DBActParams.Source_Nr > 0)
        {
          IDNr = JALLELIO.SC_ADO.getMinMax_IDNr(false, SC_DBActParams.sTableData[ArtDB], SC_DBActParams.sIDNr[ArtDB]) + 1;
          if (IDNr < 1) IDNr = 1;
        }
        else
        {
          IDNr = JALLELIO.SC_ADO.getMinMax_IDNr(true, SC_DBActParams.sTableData[ArtDB], SC_DBActParams.sIDNr[ArtDB]) - 1;
          if (IDNr > -1) IDNr = -1;
        }
      }

      // The catalogue editor gets both the working number IDNr, possibly newly allocated above,
      // and the number the form was opened with.
      fdbCat = new Form_DB_EditCatalogues(ArtDB, true, IDNr, ID_Nr, New_CopyNew_Edit);
      fdbCat.Parent = tabPage2;
      fdbCat.Dock = DockStyle.Fill;
      fdbCat.Visible = true;

      setHelp();
    }
    public override bool CanCloseAfterOKpressed(ref string ertext)
    {
      bool b = true; 
      // The catalogue editor is refreshed first, so the validation below and the later change
      // check see its current state.
      fdbCat.Actualize();
      // Validation is skipped for an edit of a positive number, and b then stays true. Otherwise
      // the final IDNr is written into the element before it is validated.
      if (New_CopyNew_Edit != 3 || IDNr < 0) 
      {
        switch (ArtDB)
        {
          case 0: // material
            dMaterial.IDNr_DB.Val = IDNr;
            b = dMaterial.ValidateData(Num_Validation.express, out ertext);
            // The thickness list is validated only if the material passed, so the first error text
            // is not overwritten.
            if (b) b = dDB.ListThickness.ValidateData(Num_Validation.express, out ertext);
            break;
          case 1: // construction
            dConstruction.IDNr_DB.Val = IDNr;
            b = dConstruction.ValidateData(Num_Validation.express, out ertext);
            break;
          case 2: // windowType
            dWindowType.IDNr_DB.Val = IDNr;
            b = dWindowType.ValidateData(Num_Validation.express, out ertext);
            break;
          case 3: // climate
            dClimate.IDNr_DB.Val = IDNr;
            b = dClimate.ValidateData(Num_Validation.express, out ertext);
            break;
          case 4: // emissionSourceBasic
            this.EmissionSourceBasic.IDNr_DB.Val = IDNr;
            b = this.EmissionSourceBasic.ValidateData(Num_Validation.express, out ertext);
            break;
          case 5: // hvacDevice
            dHVACdevice.IDNr_DB.Val = IDNr;
            b = dHVACdevice.ValidateData(Num_Validation.express, out ertext);
            break;
          case 6: // period
            periodDB.IDNr_DB.Val = IDNr;
            b = periodDB.ValidateData(Num_Validation.express, out ertext);
            break;
        }
      }
      return b;
    }
    public override bool dataChanged (bool OKpressed)
    {
      // Catalogue changes count in every mode, even when the record itself is treated as
      // unchanged.
      bool fc = fdbCat.dataChanged();
      if (New_CopyNew_Edit == 3 && IDNr > 0 && SC_DBActParams.Source_Nr == 0)
        dataChanged_ = false; // no data if edit mode one
      else
      {
        // New and copied records count as changed whenever OK was pressed, without comparing.
        if (New_CopyNew_Edit != 3 && OKpressed) dataChanged_ = true;
        else
        {
          // bei Perioden ist interne Datenstruktur abhängig von der Periodenart
          if (ArtDB == 6)// period
          {
            d_PeriodDB pdOrig = dDB_Orig.dd as d_PeriodDB;
            // If the profile kind differs from the baseline, the hour structures differ and are
            // reported as changed without comparing.
            if (periodDB.type.Val == pdOrig.type.Val) 
              dataChanged_ = !dDB.IdenticalAs(dDB_Orig, Num_GetObjects.testID | Num_GetObjects.testCalculated);
            else dataChanged_ = true;
          }
          else
            dataChanged_ = !dDB.IdenticalAs(dDB_Orig, Num_GetObjects.testID | Num_GetObjects.testCalculated);
        }
        fc = fc || dataChanged_;
      }
      return fc;
    }
    public override void CopyBackChangedData()
    {
      if (dataChanged_)
      {
        // Catalogue element rows for this number are cleared only on the sign side that matches
        // Source_Nr (positive catalogue numbers when Source_Nr is above zero, negative otherwise).
        // Rows on the other side are kept.
        if (SC_DBActParams.Source_Nr > 0)
        {
          JALLELIO.SC_ADO.deleteFromTables(SC_DBActParams.sIDNr[ArtDB] + " = " + IDNr.ToString() + " AND Catalogue_Nr > 0",
            new string[] { SC_DBActParams.sTableCatalogueEl[ArtDB]});
        }
        else
        {
          JALLELIO.SC_ADO.deleteFromTables(SC_DBActParams.sIDNr[ArtDB] + " = " + IDNr.ToString() + " AND Catalogue_Nr < 0",
            new string[] { SC_DBActParams.sTableCatalogueEl[ArtDB]});
        }
        if (ArtDB == 0) // property for material
        {
          JALLELIO.SC_ADO.deleteFromTables(SC_DBActParams.sIDNr[ArtDB] + " = " + IDNr.ToString(), 
            new string[] {"Material_Quantity", "Material_Materialfunction", "Material_Datasource" });
        }
        // Climate data rows are removed and the WUFI database number prepared before the main rows
        // are deleted and rewritten.
        if (ArtDB == 3)
        {
          d_Climate.deleteDataDB(IDNr);
          TClimateWUFI_DB wdb = (dDB.dd as d_Climate).WUFI_DB;
          wdb.get_DBNrBeforeWriteToDB();
        }
        // All rows of the data and language tables for this number are deleted before WriteToDB,
        // so the write replaces the stored record.
        JALLELIO.SC_ADO.deleteFromTables(SC_DBActParams.sIDNr[ArtDB] + " = " + IDNr.ToString(),
          new string[] { SC_DBActParams.sTableData[ArtDB], SC_DBActParams.sTableLanguage[ArtDB] });
        dDB.IDNrDB = IDNr;
        dDB.WriteToDB();
        // The catalogue editor always gets a copy-back call. The flag tells it whether the record
        // itself was written.
        fdbCat.CopyBackChangedData(true);
        if (AfterWrittenDataBack != null)
        {
          // The callback receives the catalogue currently selected in the catalogue editor and the
          // number the record was written under.
          fdbCat.getSelectedCatalogueNr(ref CatNr);
          AfterWrittenDataBack(CatNr, IDNr);
        }
      }
      else fdbCat.CopyBackChangedData(false);
    }
    /// <summary>
    /// When maximized, the child fills the page. Otherwise the form grows by the child's size minus
    /// the page's (child 1500 wide, page 1351 gives 149 more) and is clamped to the screen. The
    /// page has its size once the tabs have their window: until then (the constructor) the child
    /// is kept and the form sized when it loads.
    /// </summary>
    public void setDimensions(Form fp)
    {
      if (WindowState == FormWindowState.Maximized)
      {
        FormBorderStyle = FormBorderStyle.Sizable;
        fp.Dock = DockStyle.Fill;
        MaximizeBox = true;
      }
      else if (!tabControl1.IsHandleCreated) fpDimensions = fp;
      else
      {
        // Size difference between the child and the data page. Example: a child 1500 wide on a
        // page 1351 wide gives dx 149.
        int dx = fp.Width - tabPage1.Width, dy = fp.Height - tabPage1.Height;
        Width += dx;
        Height += dy;
        // Growth is clamped to the bounds of the screen showing the form. Width and height are
        // clamped separately.
        Rectangle rScreen = Screen.FromControl(this).Bounds;
        if (rScreen.Width < Width) Width = rScreen.Width;
        if (rScreen.Height < Height) Height = rScreen.Height;
      }
    }
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      setHelp();
    }
    private void setHelp()
    {
      // Help targets the first control on the data or catalogue page, if it is a Form. On the
      // description page fbid stays null and a fixed HelpID is used.
      fbid = null;
      if (tabControl1.SelectedIndex == 0)
      {
        if (tabPage1.Controls.Count > 0) fbid = tabPage1.Controls[0] as Form;
      }
      else if (tabControl1.SelectedIndex == 1)
      {
        if (tabPage2.Controls.Count > 0) fbid = tabPage2.Controls[0] as Form;
      }
      else HelpID = 1220; // Help ID for description page
    }

    private void Form_DB_Edit_Load(object sender, EventArgs e)
    {
      // Finishes sizing that setDimensions put off during the constructor because the tab control
      // had no handle yet.
      if (fpDimensions != null) setDimensions(fpDimensions);
    }
  }
}
