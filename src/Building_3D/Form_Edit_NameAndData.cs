/*
 * Wraps one embedded editor form in a dialog that has an optional name row, and the constructor
 * overload that is called decides which editor and which data it gets. Most constructors take the
 * caller's object and copy it with Assign into a matching Copy field. They then record a mode code
 * in ArtEdit and hand the copy to the embedded form through setForm. The overrides branch on
 * ArtEdit: CanCloseAfterOKpressed validates the copy, dataChanged compares original and copy with
 * IdenticalAs, and CopyBackChangedData writes the copy into the original and then runs the
 * optional callback. The Options and PH calculator modes keep no copy and hand comparison and
 * copy-back to the embedded form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Building_3D
 {
  /// <summary>
  /// In every constructor that hides the name row, HideName runs before setForm. This way
  /// setDimensions sizes the dialog against the enlarged panel_Middle and not the original
  /// 357-pixel one.
  /// </summary>
  public class Form_Edit_NameAndData:RS_Forms.Form_BaseExtDialog
   {
    /// <summary>
    /// Mode codes stored in ArtEdit, running from 1 to 21 with no repeats. Every constructor except
    /// the parameterless one sets exactly one of them. The three overrides pick their branch by
    /// comparing ArtEdit with these values, so a new mode needs a branch in each override that
    /// should handle it.
    /// </summary>
    private const int ArtEdit_Construction=1;
    private const int ArtEdit_Window=2;
    private const int ArtEdit_Mat=3;
    private const int ArtEdit_Sources=4;
    private const int ArtEdit_Zone_LoadSources=5;
    private const int ArtEdit_Curve=6;
    private const int ArtEdit_Diagram=7;
    private const int ArtEdit_SolarProtection=8;
    private const int ArtEdit_3Dobject_monitors=9;
    private const int ArtEdit_BuildingEdge=10;
    private const int ArtEdit_WindowOverhang=11;
    private const int ArtEdit_MatFrame=12;
    private const int ArtEdit_BoundaryConditionTo3DObjects=13;
    private const int ArtEdit_TempratureScaleTo3DObjects=14;
    private const int ArtEdit_Options=15;
    private const int ArtEdit_Film=16;
    private const int ArtEdit_SKP=17;
    private const int ArtEdit_SummerVenCalculator=18;
    private const int ArtEdit_PHcalculator=19;
    private const int ArtEdit_FilmCalc=20;
    private const int ArtEdit_Specification_3Dobject=21;

    /// <summary>
    /// Holds the calculator type given to the PH calculator constructor. Here it only selects the
    /// window title; the embedded FormPH_Calculator receives the same number and interprets it
    /// itself.
    /// </summary>
    private int typeCalculator19;
    /// <summary>
    /// Each Orig/Copy pair holds the caller's object and a copy made with Assign. The embedded form
    /// is given the copy, and CopyBackChangedData assigns the copy back into the original. Only the
    /// pair that matches ArtEdit is filled; the others stay null.
    /// </summary>
    private d_Construction dCorig;
    private d_Construction dCcopy;
    /// <summary>
    /// May be null. In that case listMonPosCopy is also null, dataChanged compares only the
    /// construction, and copy-back skips the monitor positions.
    /// </summary>
    private List_Component_MonPos ListMonPosOrig;
    private List_Component_MonPos listMonPosCopy;
    /// <summary>
    /// One pair per TypeDataEdit value. dWindowTypeOrig0 is set in every window mode, and Orig1 or
    /// Orig2 only in their own mode, so all set Orig fields refer to the same caller object.
    /// </summary>
    private d_WindowType dWindowTypeOrig0;
    private d_WindowType dWindowTypeCopy0;
    private d_WindowType dWindowTypeOrig1;
    private d_WindowType dWindowTypeCopy1;
    private d_WindowType dWindowTypeOrig2;
    private d_WindowType dWindowTypeCopy2;
    private d_Material dMaterialOrig;
    private d_Material dMaterialCopy;
    private d_Construction_Layers_Sources dSoursesOrig;
    private d_Construction_Layers_Sources dSourcesCopy;
    private d_Load_HeatMoistureCO2 dLHMCOrig;
    private d_Load_HeatMoistureCO2 dLHMCCopy;
    private d_CurveDraw dCurveDrawOrig;
    private d_CurveDraw dCurveDrawCopy;
    private d_Diagram dDiagramOrig;
    private d_Diagram dDiagramCopy;
    private d_SolarProtection dSolarProtectionOrig;
    private d_SolarProtection dSolarProtectionCopy;
    private d_WindowOverhang dWindowOverhangOrig;
    private d_WindowOverhang dWindowOverhangCopy;
    private d_3Dobject d3DobjectOrig;
    private d_3Dobject d3DobjectCopy;
    private d_GenerateBuilding dGenerateBuildingOrig;
    private d_GenerateBuilding dGenerateBuildingCopy;
    private d_BoundaryConditionTo3DObjects dBCOrig;
    private d_BoundaryConditionTo3DObjects dBCCopy;
    private d_TempratureScaleTo3DObjects dTS3DOrig;
    private d_TempratureScaleTo3DObjects dTS3DCopy;
    private d_FilmItemToDisplay dfidOrig;
    private d_FilmItemToDisplay dfidCopy;
    private d_SKP SKPOrig;
    private d_SKP SKPCopy;
    private d_ExportAVICalc exportFilmCalcOrig;
    private d_ExportAVICalc exportFilmCalcCopy;
    private ListPH_CalcSummerVen ListPHCalcSummerVenOrig;
    private ListPH_CalcSummerVen ListPHCalcSummerVenCopy;
    /// <summary>
    /// Invoked as the last step of CopyBackChangedData when it is not null. It runs after the
    /// branch for the current mode has written its data back.
    /// </summary>
    private BranoRia.Procedure_NoParams procAfterCopyBack;
    /// <summary>
    /// Filled only by the 3D construction constructor, from the embedded Form_3Dobject.
    /// CopyBackChangedData assigns it to the program-wide material list when the construction is a
    /// frame construction.
    /// </summary>
    public List_3Dmaterial List3Dmaterial;
    /// <summary>
    /// Mode code from the constants above. It stays 0 for the parameterless constructor, so no mode
    /// branch applies there and CanCloseAfterOKpressed returns true.
    /// </summary>
    private int ArtEdit;
    /// <summary>
    /// Embedded editor set by setForm. The PH calculator, Options and material import paths cast it
    /// back to their concrete form type, so it must match the mode. It stays null in the 3D
    /// construction mode, which embeds its form directly.
    /// </summary>
    private System.Windows.Forms.Form IntForm;
    /// <summary>
    /// Window sub-mode: 0 for general window parameters, 1 for frame and glazing, 2 for detailed
    /// glazing. dataChanged and CopyBackChangedData branch on it in the same way as the
    /// constructor.
    /// </summary>
    private int TypeDataEdit=0;
    /// <summary>
    /// When true, dataChanged reports a change after OK even if nothing differs; it is ignored on
    /// cancel. Only the PH calculator constructor sets it, for type 5.
    /// </summary>
    public bool forceDataChanged=false;
    /// <summary>
    /// True when the curve's TypeSpecialCurve is negative. Then OK is refused until at least one
    /// curve identification has been chosen.
    /// </summary>
    public bool CurveMustBeDefined=false;
    private System.Windows.Forms.Panel panel_Top;
    private TallaNia.LinkedTextBox linkedTextBox_Name;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel panel_Middle;
    private System.Windows.Forms.Button button_saveDB;
    private System.Windows.Forms.Button buttonExport;
    private System.Windows.Forms.Button buttonImport;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.ComponentModel.IContainer components=null;

    /// <summary>
    /// Builds the bare dialog without data. ArtEdit stays 0 and IntForm stays null.
    /// </summary>
    public Form_Edit_NameAndData()
     {
      InitializeComponent();
      Translate();
     }

    /// <summary>
    /// Edits an assembly. If co3D is true, a maximised resizable window hosts Form_3Dobject;
    /// otherwise Form_Construction_Edit is placed through setForm. Monitor positions are copied
    /// only when a list is given.
    /// </summary>
    public Form_Edit_NameAndData(bool co3D,d_Construction dc,List_Component_MonPos ListMonPos,bool coDataBase,BranoRia.Procedure_NoParams procAfterCopyBack,bool btnSaveDB)
     {
      InitializeComponent();
      Translate();
      Text=BranoRia.SC_D.tr("Edit assembly");
      dCorig=dc;
      this.procAfterCopyBack=procAfterCopyBack;
      dCcopy=new d_Construction();
      dCcopy.Assign(dc);
      ArtEdit=ArtEdit_Construction;
      ListMonPosOrig=ListMonPos;
      if(ListMonPos==null)listMonPosCopy=null;
       else
        {
         listMonPosCopy=new List_Component_MonPos();
         listMonPosCopy.Assign(ListMonPos);
        }
      linkedTextBox_Name.setData(dCcopy.Name);
      // The save-to-database button is shown only when the caller asks for it; its handler acts on
      // the construction and material modes.
      button_saveDB.Visible=btnSaveDB;
      if(co3D)
       {
        FormBorderStyle=FormBorderStyle.Sizable;
        WindowState=FormWindowState.Maximized;
        MaximizeBox=true;
        // This form is parented directly, not through setForm, so IntForm, HelpID and the dialog
        // size are not taken from it. The maximised window state provides the size.
        Form_3Dobject F=new Form_3Dobject(false,coDataBase);
        F.setData(dCcopy);
        F.Parent=panel_Middle;
        F.Dock=DockStyle.Fill;
        F.Visible=true;
        List3Dmaterial=F.List3Dmaterial;
       }
       else
        {
         // The first flag is the negation of coDataBase, so the two flags passed are always
         // opposite.
         Form_Construction_Edit F=new Form_Construction_Edit(!coDataBase,coDataBase);
         setForm(F);
         F.setData_(dCcopy);
         if(listMonPosCopy!=null)F.setData_(listMonPosCopy);
        }
     }

    public Form_Edit_NameAndData(d_WindowType dwt,bool coDataBase,BranoRia.Procedure_NoParams procAfterCopyBack,int TypeDataEdit)
     {
      InitializeComponent();
      Translate();
      this.TypeDataEdit=TypeDataEdit;
      dWindowTypeOrig0=dwt;
      if(TypeDataEdit==0)
       {
        Text=BranoRia.SC_D.tr("Edit window parameters");
        dWindowTypeCopy0=new d_WindowType();
        dWindowTypeCopy0.Assign(dwt);
        // The angle data is aligned to the panes on the copy in modes 0 and 2 only. Copy-back
        // repeats the call on the original in those same modes.
        dWindowTypeCopy0.AjustAngleDataToPanes_();
       }
       else if(TypeDataEdit==1)
        {
         Text=BranoRia.SC_D.tr("Frame/glazing data");
         dWindowTypeOrig1=dwt;
         dWindowTypeCopy1=new d_WindowType();
         dWindowTypeCopy1.Assign(dwt);
        }
       else if(TypeDataEdit==2)
        {
         Text=BranoRia.SC_D.tr("Detailed glazing data");
         dWindowTypeOrig2=dwt;
         dWindowTypeCopy2=new d_WindowType();
         dWindowTypeCopy2.Assign(dwt);
         dWindowTypeCopy2.AjustAngleDataToPanes_();
        }
      this.procAfterCopyBack=procAfterCopyBack;
      ArtEdit=ArtEdit_Window;
      if(TypeDataEdit==0)
       {
        linkedTextBox_Name.setData(dWindowTypeCopy0.Name);
        Form_EditWindowTypeNEW F=new Form_EditWindowTypeNEW(coDataBase);
        setForm(F);
        F.setData_(dWindowTypeCopy0);
        // The embedded window form gets this dialog's name box, so it can work with the same name
        // control the dialog shows.
        F.linkedTextBox_Name=linkedTextBox_Name;
       }
       else if(TypeDataEdit==1)
        {
         // Frame/glazing and detailed glazing modes have no name row. Mode 1 passes its copy
         // through the form constructor instead of setData_.
         HideName();
         Form_editWindowFrameDetailed F=new Form_editWindowFrameDetailed(dWindowTypeCopy1);
         setForm(F);
        }
       else if(TypeDataEdit==2)
        {
         HideName();
         Form_EditWindowTypeNEW_Layer F=new Form_EditWindowTypeNEW_Layer(coDataBase);
         setForm(F);
         F.setData_(dWindowTypeCopy2);
        }
     }

    public Form_Edit_NameAndData(d_Material dm,BranoRia.Procedure_NoParams procAfterCopyBack,bool btnSaveDB)
     {
      InitializeComponent();
      Translate();
      Text=BranoRia.SC_D.tr("Edit material data");
      // Both calls run on the caller's material before it is copied, so the copy and the later
      // IdenticalAs comparison start from the regenerated state.
      dm.ActualizeFuncions();
      dm.GenerateFunctions_();
      dMaterialOrig=dm;
      this.procAfterCopyBack=procAfterCopyBack;
      dMaterialCopy=new d_Material();
      dMaterialCopy.Assign(dm);
      ArtEdit=ArtEdit_Mat;
      linkedTextBox_Name.setData(dMaterialCopy.Name);
      button_saveDB.Visible=btnSaveDB;
      // One XML filter serves both the open and the save dialog. Import and Export are visible
      // only in this mode, and their handlers rely on IntForm being Form_Material_Edit_WUFIplus.
      openFileDialog1.Filter=BranoRia.SC_D.sGener("WUFI materials",false," (*.xml)|*.xml");
      saveFileDialog1.Filter=openFileDialog1.Filter;
      buttonImport.Visible=true;
      buttonExport.Visible=true;
      Form_Material_Edit_WUFIplus F=new Form_Material_Edit_WUFIplus();
      setForm(F);
      F.setData(dMaterialCopy);
     }

    /// <summary>
    /// Edits layer sources under a caller-supplied title. iml is passed unchanged to the embedded
    /// form.
    /// </summary>
    public Form_Edit_NameAndData(d_Construction_Layers_Sources dcls,BranoRia.Procedure_NoParams procAfterCopyBack,string title,object iml)
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=title;
      dSoursesOrig=dcls;
      this.procAfterCopyBack=procAfterCopyBack;
      dSourcesCopy=new d_Construction_Layers_Sources();
      dSourcesCopy.Assign(dcls);
      ArtEdit=ArtEdit_Sources;
      Form_ConstructionLayer_Sources F=new Form_ConstructionLayer_Sources(iml);
      setForm(F);
      F.setData(dSourcesCopy);
     }

    public Form_Edit_NameAndData(d_Load_HeatMoistureCO2 dLHMC,d_Zone dz,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("Internal loads calculator");
      // An empty emission source list on the original gets one entry before copying. The copy
      // therefore always has at least one entry, and the original keeps the added entry even if
      // the dialog is cancelled.
      if(dLHMC.ListEmisSourceTotal.Count==0)dLHMC.ListEmisSourceTotal.Add();
      dLHMCOrig=dLHMC;
      this.procAfterCopyBack=procAfterCopyBack;
      dLHMCCopy=new d_Load_HeatMoistureCO2();
      dLHMCCopy.Assign(dLHMCOrig);
      ArtEdit=ArtEdit_Zone_LoadSources;
      Form_CalcZoneSources F=new Form_CalcZoneSources();
      setForm(F);
      F.setData_(dLHMCCopy,dz);
     }

    public Form_Edit_NameAndData(d_CurveDraw dCurveDraw,d_Diagram dd,bool blockKindCurves,BranoRia.Procedure_NoParams procAfterCopyBack,int CountCurves)
     {
      InitializeComponent();
      Translate();
      Text=BranoRia.SC_D.tr("Edit curve");
      dCurveDrawOrig=dCurveDraw;
      dDiagramOrig=dd;
      this.procAfterCopyBack=procAfterCopyBack;
      dCurveDrawCopy=new d_CurveDraw();
      dCurveDrawCopy.Assign(dCurveDrawOrig);
      ArtEdit=ArtEdit_Curve;
      linkedTextBox_Name.setData(dCurveDrawCopy.Name);
      // A negative special-curve type means the user must pick curves. The flag and the width of
      // panel2 plus 10 are handed to the curve form, which also receives the original curve and
      // diagram alongside the copy.
      CurveMustBeDefined=(dCurveDraw.TypeSpecialCurve.Val<0);
      Form_CurveDrawSimple F=new Form_CurveDrawSimple(CurveMustBeDefined,panel2.Width+10);
      setForm(F);
      F.setData_(dCurveDrawCopy,dCurveDrawOrig,dd,blockKindCurves,dDiagramOrig);
     }

    public Form_Edit_NameAndData(d_Diagram dDiagram,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      Text=BranoRia.SC_D.tr("Edit diagram");
      dDiagramOrig=dDiagram;
      this.procAfterCopyBack=procAfterCopyBack;
      // The copy is created on the original's graph. Afterwards the calculation range and the o
      // references are set explicitly, both on the diagram and on each curve by index, so the loop
      // requires the copy's curve list to be at least as long as the original's.
      dDiagramCopy=new d_Diagram(dDiagramOrig.graph);
      dDiagramCopy.Assign(dDiagramOrig);
      dDiagramCopy.StartCalcCurves_WJD=dDiagramOrig.StartCalcCurves_WJD;
      dDiagramCopy.EndCalcCurves_WJD=dDiagramOrig.EndCalcCurves_WJD;
      dDiagramCopy.o=dDiagramOrig.o;
      for(int i=0;i<dDiagramOrig.ListCurveDraw.Count;i++)((d_CurveDraw)dDiagramCopy.ListCurveDraw[i]).o=((d_CurveDraw)dDiagramOrig.ListCurveDraw[i]).o;
      ArtEdit=ArtEdit_Diagram;
      linkedTextBox_Name.setData(dDiagramCopy.Name);
      Form_DiagramSimple F=new Form_DiagramSimple();
      setForm(F);
      F.setData_(dDiagramCopy);
     }

    public Form_Edit_NameAndData(d_SolarProtection dsp,bool coDataBase,BranoRia.Procedure_NoParams procAfterCopyBack,d_Variant pV,d_Component dc)
     {
      InitializeComponent();
      Translate();
      Text=BranoRia.SC_D.tr("Edit solar shading device");
      dSolarProtectionOrig=dsp;
      this.procAfterCopyBack=procAfterCopyBack;
      dSolarProtectionCopy=new d_SolarProtection();
      dSolarProtectionCopy.Assign(dSolarProtectionOrig);
      ArtEdit=ArtEdit_SolarProtection;
      linkedTextBox_Name.setData(dSolarProtectionCopy.Name);
      // The editor depends on the program scope. If neither the WUFI plus, DIN 4108-2 nor Passive
      // House scope applies, no embedded form is created and IntForm stays null.
      if(SC_ProgData.Scope_WUFIplus()||SC_ProgData.Scope_DIN4108_2())
       {
        Form_SolarProtection_WUFIplus F=new Form_SolarProtection_WUFIplus();
        setForm(F);
        F.setData_(dSolarProtectionCopy,coDataBase,pV,dc);
       }
       else if(SC_ProgData.Scope_PassiveHouse())
        {
         FormPH_SolarProtectionDevice F=new FormPH_SolarProtectionDevice();
         setForm(F);
         F.setData_(dSolarProtectionCopy);
        }
     }

    public Form_Edit_NameAndData(d_3Dobject d3Dobject,d_Variant pVar,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      Text=BranoRia.SC_D.tr("Edit monitors in 3D-object");
      d3DobjectOrig=d3Dobject;
      this.procAfterCopyBack=procAfterCopyBack;
      d3DobjectCopy=new d_3Dobject(pVar);
      d3DobjectCopy.Assign(d3DobjectOrig);
      ArtEdit=ArtEdit_3Dobject_monitors;
      linkedTextBox_Name.setData(d3DobjectCopy.Name);
      // The object name is shown but read-only, because this mode changes only the monitors.
      linkedTextBox_Name.ReadOnly=true;
      Form_3DobjectMonitors F=new Form_3DobjectMonitors();
      setForm(F);
      F.setData_(d3DobjectCopy.Monitors,d3DobjectCopy.Dim.Val);
     }

    public Form_Edit_NameAndData(d_GenerateBuilding dGenerateBuilding,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("Change orientation");
      dGenerateBuildingOrig=dGenerateBuilding;
      // Only the orientation subset is copied. dataChanged and copy-back use the same
      // Num_GetObjects.orientation, so other parts of the building object are neither compared nor
      // written.
      dGenerateBuildingCopy=new d_GenerateBuilding(null);
      dGenerateBuildingCopy.Assign(dGenerateBuildingOrig,BranoRia.Num_GetObjects.orientation);
      this.procAfterCopyBack=procAfterCopyBack;
      ArtEdit=ArtEdit_BuildingEdge;
      Form_ChangeOrientation_WUFIplus F=new Form_ChangeOrientation_WUFIplus(dGenerateBuildingCopy);
      setForm(F);
     }

    public Form_Edit_NameAndData(d_WindowOverhang dwo,bool coDataBase,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      Text=BranoRia.SC_D.tr("Edit window overhang");
      dWindowOverhangOrig=dwo;
      this.procAfterCopyBack=procAfterCopyBack;
      dWindowOverhangCopy=new d_WindowOverhang();
      dWindowOverhangCopy.Assign(dWindowOverhangOrig);
      ArtEdit=ArtEdit_WindowOverhang;
      linkedTextBox_Name.setData(dWindowOverhangCopy.Name);
      Form_WindowOverhang_WUFIplus F=new Form_WindowOverhang_WUFIplus();
      setForm(F);
      F.setData_(dWindowOverhangCopy,coDataBase);
     }

    public Form_Edit_NameAndData(bool coFrameConstr,d_Material dm,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      Text=BranoRia.SC_D.tr("Edit material data");
      dMaterialOrig=dm;
      this.procAfterCopyBack=procAfterCopyBack;
      dMaterialCopy=new d_Material();
      // Only the frame_only subset is copied, matching the subset used by dataChanged,
      // CopyBackChangedData and the import handler.
      dMaterialCopy.Assign(dm,BranoRia.Num_GetObjects.frame_only);
      ArtEdit=ArtEdit_MatFrame;
      linkedTextBox_Name.setData(dMaterialCopy.Name);
      Form_Material_Edit_BasicData F=new Form_Material_Edit_BasicData(coFrameConstr);
      setForm(F);
      F.setData(dMaterialCopy);
     }

    public Form_Edit_NameAndData(d_BoundaryConditionTo3DObjects dBC,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("Edit boundary parameters");
      dBCOrig=dBC;
      this.procAfterCopyBack=procAfterCopyBack;
      dBCCopy=new d_BoundaryConditionTo3DObjects();
      dBCCopy.Assign(dBC);
      // These two fields are set explicitly after Assign so the copy carries the same component
      // references as the original.
      dBCCopy.ComponentExists=dBC.ComponentExists;
      dBCCopy.dc=dBC.dc;
      ArtEdit=ArtEdit_BoundaryConditionTo3DObjects;
      Form_Edit_BoundaryConditionTo3DObjects F=new Form_Edit_BoundaryConditionTo3DObjects();
      setForm(F);
      F.setData(dBCCopy);
     }

    public Form_Edit_NameAndData(d_3Dobject object3D,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("Edit temperature scale");
      // The original edited here is the scale object held by the 3D object. The embedded form also
      // gets the 3D object itself, set before setData.
      dTS3DOrig=object3D.TempratureScaleTo3DObjects;
      this.procAfterCopyBack=procAfterCopyBack;
      dTS3DCopy=new d_TempratureScaleTo3DObjects();
      dTS3DCopy.Assign(dTS3DOrig);
      ArtEdit=ArtEdit_TempratureScaleTo3DObjects;
      Form_Edit_TempratureScaleTo3DObjects F=new Form_Edit_TempratureScaleTo3DObjects();
      setForm(F);
      F.object3D=object3D;
      F.setData(dTS3DCopy);
     }

    /// <summary>
    /// Which pages of the options show: all of them, or those of the 3D view.
    /// </summary>
    public enum Num_FormShow { GeneralProgData, View3D }

    /// <summary>
    /// Converts the enum to its int value (GeneralProgData 0, View3D 1) and chains to the int
    /// overload. Callback and tab index are optional here.
    /// </summary>
    public Form_Edit_NameAndData(Num_FormShow kind,d_Options opt,OGL_View ogl,BranoRia.Procedure_NoParams procAfterCopyBack=null,int indexTab=0)
      :this((int)kind,opt,ogl,procAfterCopyBack,indexTab)
     {
     }

    public Form_Edit_NameAndData(int kind,d_Options opt,OGL_View ogl,BranoRia.Procedure_NoParams procAfterCopyBack,int indexTab)
     {
      // Runs before InitializeComponent and marks every point of the view's building as drawable.
      // ogl and its Building must therefore not be null.
      foreach(d_Point p in ogl.Building.openGL.ListPoint)p.CanDraw=true;
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("Options");
      this.procAfterCopyBack=procAfterCopyBack;
      ArtEdit=ArtEdit_Options;
      Form_Options F=new Form_Options();
      setForm(F);
      F.setData_(kind,opt,ogl,indexTab);
     }

    public Form_Edit_NameAndData(d_FilmItemToDisplay dfid,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("Film settings");
      dfidOrig=dfid;
      this.procAfterCopyBack=procAfterCopyBack;
      dfidCopy=new d_FilmItemToDisplay();
      dfidCopy.Assign(dfidOrig);
      ArtEdit=ArtEdit_Film;
      Form_FilmViewer_Settings F=new Form_FilmViewer_Settings();
      setForm(F);
      F.setData(dfidCopy);
     }

    public Form_Edit_NameAndData(d_SKP skp,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("SketchUp plugin");
      SKPOrig=skp;
      this.procAfterCopyBack=procAfterCopyBack;
      SKPCopy=new d_SKP();
      SKPCopy.Assign(skp);
      ArtEdit=ArtEdit_SKP;
      Form_OptionsUseSKP F=new Form_OptionsUseSKP();
      setForm(F);
      F.setData(SKPCopy);
     }

    public Form_Edit_NameAndData(dPH_Zone dphz,double ZoneVol_m2,bool DayNight,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      HideName();
      // The title is the translated calculator name, a comma, and the translated day or night.
      Text=BranoRia.SC_D.tr("Calculator summer ventilation")+", ";
      if(DayNight)
       {
        Text+=BranoRia.SC_D.tr("day");
        ListPHCalcSummerVenOrig=dphz.ListPHCalcSummerVenDay;
       }
       else
        {
         Text+=BranoRia.SC_D.tr("night");
         ListPHCalcSummerVenOrig=dphz.ListPHCalcSummerVenNight;
        }
      while(ListPHCalcSummerVenOrig.Count<6)ListPHCalcSummerVenOrig.Add();
      dPH_CalcSummerVent d=(dPH_CalcSummerVent)ListPHCalcSummerVenOrig[0];
      d.RelevantColumn.Val=true;

      // The PHPP case at index 0 of the variant is used for every calculation in this dialog.
      passive.c_passive passive_temp=dphz.parentZone.pVar.PH_Variant.get_phpp_case(0);

      // The original and the copy are both calculated with the same volume and case. An unedited
      // copy therefore starts from the same computed values that dataChanged compares against.
      ListPHCalcSummerVenOrig.ValCalculate(ZoneVol_m2,passive_temp);
      ListPHCalcSummerVenCopy=new ListPH_CalcSummerVen();
      ListPHCalcSummerVenCopy.Assign(ListPHCalcSummerVenOrig);
      ListPHCalcSummerVenCopy.ValCalculate(ZoneVol_m2,passive_temp);
      this.procAfterCopyBack=procAfterCopyBack;
      ArtEdit=ArtEdit_SummerVenCalculator;
      FormPH_SummerVentCalculator F=new FormPH_SummerVentCalculator();
      setForm(F);
      F.setData_(ListPHCalcSummerVenCopy,ZoneVol_m2,passive_temp);
     }

    /// <summary>
    /// Hosts FormPH_Calculator. No copy is kept; the calculator form reports changes, validity and
    /// copy-back itself.
    /// </summary>
    public Form_Edit_NameAndData(int typeCalculator,BranoRia.Procedure_NoParams procAfterCopyBack,params object[] oo)
     {
      InitializeComponent();
      Translate();
      HideName();
      typeCalculator19=typeCalculator;
      string text="";
      // By default the whole argument array is passed on. Type 4 passes only its first element, so
      // it needs at least one argument or indexing oo[0] throws.
      object pars=oo;
      if(typeCalculator19==1)
       {
        text="Calculator of specific heat capacity";
       }
       else if(typeCalculator19==2)
        {
         text="Calculator dehumidification COP";
        }
       else if(typeCalculator19==3)
        {
         text="Calculator recirculation cooling COP";
        }
       else if(typeCalculator19==4)
        {
         text="Calculator HRV/ERV efficiency";
         pars=oo[0];
        }
       else if(typeCalculator19==5)
        {
         text="Calculator energy use (process loads)";
         // Process-load calculations always count as changed when OK is pressed, even if
         // InputChanged reports nothing.
         forceDataChanged=true;
        }

      // For types other than 1 to 5 the text stays empty, and the empty string is what gets
      // translated.
      Text=BranoRia.SC_D.tr(text);
      this.procAfterCopyBack=procAfterCopyBack;
      ArtEdit=ArtEdit_PHcalculator;
      FormPH_Calculator F=new FormPH_Calculator(typeCalculator);
      setForm(F);
      F.setData(pars);
     }

    public Form_Edit_NameAndData(d_ExportAVICalc exportFilmCalc,BranoRia.Procedure_NoParams procAfterCopyBack)
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("Export film during calculation");
      exportFilmCalcOrig=exportFilmCalc;
      this.procAfterCopyBack=procAfterCopyBack;
      exportFilmCalcCopy=new d_ExportAVICalc();
      exportFilmCalcCopy.Assign(exportFilmCalc);
      ArtEdit=ArtEdit_FilmCalc;
      Form_EditExportAVICal F=new Form_EditExportAVICal();
      setForm(F);
      F.setData(exportFilmCalcCopy);
     }

    /// <summary>
    /// Edits the orientation subset of a 3D object, titled with the object's name. It uses the same
    /// subset in dataChanged and copy-back.
    /// </summary>
    public Form_Edit_NameAndData(d_3Dobject object3D,d_Variant pVar,BranoRia.Procedure_NoParams procAfterCopyBack,
        int itype) // Specification_3Dobject
     {
      InitializeComponent();
      Translate();
      HideName();
      Text=BranoRia.SC_D.tr("3D object: "+object3D.Name.s);
      d3DobjectOrig=object3D;
      this.procAfterCopyBack=procAfterCopyBack;
      d3DobjectCopy=new d_3Dobject(pVar);
      d3DobjectCopy.Assign(d3DobjectOrig,BranoRia.Num_GetObjects.orientation);
      ArtEdit=ArtEdit_Specification_3Dobject;
      Form_3Dobject_Specification F=new Form_3Dobject_Specification();
      setForm(F);
      F.setData(d3DobjectCopy);
     }

    /// <summary>
    /// Sizes the dialog to the form first, then parents it and makes it visible. The form must
    /// derive from RS_Forms.Form_BaseIntDialog, or the casts for fbid and HelpID throw
    /// InvalidCastException.
    /// </summary>
    public void setForm(Form fo)
     {
      setDimensions(fo);
      fo.Parent=panel_Middle;
      fo.Visible=true;
      IntForm=fo;
      fbid=(RS_Forms.Form_BaseIntDialog)fo;
      HelpID=((RS_Forms.Form_BaseIntDialog)fo).HelpID;
     }

    /// <summary>
    /// Hides the name row and gives its height to panel_Middle. With the designer sizes,
    /// panel_Middle moves from top 48 to 0 and grows from 357 to 405 pixels high.
    /// </summary>
    void HideName()
     {
      panel_Top.Visible=false;
      panel_Middle.Top=0;
      panel_Middle.Height+=panel_Top.Height;
     }

    /// <summary>
    /// Grows or shrinks the dialog by the difference between the embedded form and panel_Middle,
    /// then caps it at the primary screen's working area. Example: panel_Middle 968x357 and form
    /// 1000x400 give w0 32 and h0 43, so the dialog gains 32 by 43 unless that would exceed the
    /// screen. A smaller form makes the differences negative and the dialog shrinks.
    /// </summary>
    void setDimensions(Form fp)
     {
      int w0=fp.Width-panel_Middle.Width;
      int h0=fp.Height-panel_Middle.Height;
      int width=Width+w0;
      int height=Height+h0;
      Size availableWindow=Screen.PrimaryScreen.WorkingArea.Size;
      if(availableWindow.Width<width)width=availableWindow.Width;
      if(availableWindow.Height<height)height=availableWindow.Height;
      Width=width;
      Height=height;
     }

    /// <summary>
    /// Validates the working copy of the current mode; every mode not tested here returns true. The
    /// error text goes back through ertext.
    /// </summary>
    public override bool CanCloseAfterOKpressed(ref string ertext)
     {
      bool OK=true;
      if(ArtEdit==ArtEdit_TempratureScaleTo3DObjects)
       {
        // Both fields must first parse as valid values. Only then is their order checked: Tmin 20
        // with Tmax 10 is refused, while equal values pass.
        OK=BranoRia.SC_D.isOK(out ertext,dTS3DCopy.Tmin,dTS3DCopy.Tmax);
        if(OK)
         {
          if(dTS3DCopy.Tmin.Val>dTS3DCopy.Tmax.Val)
           {
            OK=false;
            ertext=BranoRia.SC_D.tr("Tmin can not be greater then Tmax")+".";
           }
         }
       }
      else if(ArtEdit==ArtEdit_Curve)
       {
        // An empty curve name is filled with the legend before the checks, so the name validation
        // sees the legend text.
        if(dCurveDrawCopy.Name.s=="")dCurveDrawCopy.Name.s=dCurveDrawCopy.Legend.s;
        if(CurveMustBeDefined)
         {
          OK=(dCurveDrawCopy.ListCurveIdentification.Count>0);
          if(!OK)ertext=BranoRia.SC_D.tr("No curve(s) selected")+".";
         }
        if(OK)OK=BranoRia.SC_D.isValid_Name(out ertext,dCurveDrawCopy.Name);
       }
      else if(ArtEdit==ArtEdit_Film)
       {
        OK=dfidCopy.dataOK(out ertext);
       }
      else if(ArtEdit==ArtEdit_SummerVenCalculator)
       {
        // The summer ventilation list carries its own OK flag and error text. Both are copied
        // through unchanged, even when OK is true.
        OK=ListPHCalcSummerVenCopy.OK;
        ertext=ListPHCalcSummerVenCopy.ertext;
       }
      else if(ArtEdit==ArtEdit_PHcalculator)
       {
        // The PH calculator form decides validity. Its error text is fetched only on failure.
        OK=((FormPH_Calculator)IntForm).dataOK;
        if(!OK)ertext=((FormPH_Calculator)IntForm).ertext;
       }
      else if(ArtEdit==ArtEdit_FilmCalc)
       {
        OK=true;
        // The file name is checked only when export is switched on; otherwise OK stays true.
        if(exportFilmCalcCopy.coExport.Val)
         {
          OK=BranoRia.SC_D.IsValidFilename(exportFilmCalcCopy.fileName.s,true);
         }
       }
      return OK;
     }

    /// <summary>
    /// Returns whether anything changed by comparing each mode's original with its copy. Options
    /// and PH calculator ask their embedded form instead.
    /// </summary>
    public override bool dataChanged(bool OKpressed)
     {
      bool IdenticalAs=true;
      // Before the comparison, the embedded dialog is told to run its database-loading default.
      // The type test skips this when IntForm is null, as in the 3D construction mode.
      if(IntForm is RS_Forms.Form_BaseIntDialog)((RS_Forms.Form_BaseIntDialog)IntForm).DoDefault(RS_Forms.Num_BaseDialogDefault.Load_from_Database);
      if(ArtEdit==ArtEdit_Construction)
       {
        // With a monitor position list, both the list and the construction must match to count as
        // identical.
        if(ListMonPosOrig!=null)IdenticalAs=
          ListMonPosOrig.IdenticalAs(listMonPosCopy)
          &&dCorig.IdenticalAs(dCcopy);
         else IdenticalAs=dCorig.IdenticalAs(dCcopy);
       }
       else if(ArtEdit==ArtEdit_Window)
        {
         // Compares the pair belonging to the active window sub-mode.
         if(TypeDataEdit==0)IdenticalAs=dWindowTypeOrig0.IdenticalAs(dWindowTypeCopy0);
          else if(TypeDataEdit==1)IdenticalAs=dWindowTypeOrig1.IdenticalAs(dWindowTypeCopy1);
          else if(TypeDataEdit==2)IdenticalAs=dWindowTypeOrig2.IdenticalAs(dWindowTypeCopy2);
        }
       else if(ArtEdit==ArtEdit_Mat)IdenticalAs=dMaterialOrig.IdenticalAs(dMaterialCopy);
       else if(ArtEdit==ArtEdit_Sources)IdenticalAs=dSoursesOrig.IdenticalAs(dSourcesCopy);
       else if(ArtEdit==ArtEdit_Zone_LoadSources)IdenticalAs=dLHMCOrig.IdenticalAs(dLHMCCopy);
       else if(ArtEdit==ArtEdit_Curve)IdenticalAs=dCurveDrawOrig.IdenticalAs(dCurveDrawCopy);
       else if(ArtEdit==ArtEdit_Diagram)IdenticalAs=dDiagramOrig.IdenticalAs(dDiagramCopy);
       else if(ArtEdit==ArtEdit_SolarProtection)IdenticalAs=dSolarProtectionOrig.IdenticalAs(dSolarProtectionCopy);
       else if(ArtEdit==ArtEdit_3Dobject_monitors)IdenticalAs=d3DobjectOrig.IdenticalAs(d3DobjectCopy,BranoRia.Num_GetObjects.monitors);
       else if(ArtEdit==ArtEdit_BuildingEdge)IdenticalAs=dGenerateBuildingOrig.IdenticalAs(dGenerateBuildingCopy,BranoRia.Num_GetObjects.orientation);
       else if(ArtEdit==ArtEdit_WindowOverhang)IdenticalAs=dWindowOverhangOrig.IdenticalAs(dWindowOverhangCopy);
       else if(ArtEdit==ArtEdit_MatFrame)IdenticalAs=dMaterialOrig.IdenticalAs(dMaterialCopy,BranoRia.Num_GetObjects.frame_only);
       else if(ArtEdit==ArtEdit_BoundaryConditionTo3DObjects)IdenticalAs=dBCOrig.IdenticalAs(dBCCopy);
       else if(ArtEdit==ArtEdit_TempratureScaleTo3DObjects)IdenticalAs=dTS3DOrig.IdenticalAs(dTS3DCopy);
       else if(ArtEdit==ArtEdit_Options)IdenticalAs=!((Form_Options)IntForm).dataChanged(OKpressed);
       else if(ArtEdit==ArtEdit_Film)IdenticalAs=dfidOrig.IdenticalAs(dfidCopy);
       else if(ArtEdit==ArtEdit_SKP)IdenticalAs=SKPOrig.IdenticalAs(SKPCopy);
       else if(ArtEdit==ArtEdit_SummerVenCalculator)IdenticalAs=ListPHCalcSummerVenOrig.IdenticalAs(ListPHCalcSummerVenCopy);
       else if(ArtEdit==ArtEdit_PHcalculator)
        {
         // The calculator form tracks its own input changes; the result is inverted because this
         // variable means unchanged.
         IdenticalAs=!((FormPH_Calculator)IntForm).InputChanged();
        }
       else if(ArtEdit==ArtEdit_FilmCalc)IdenticalAs=exportFilmCalcOrig.IdenticalAs(exportFilmCalcCopy);
       else if(ArtEdit==ArtEdit_Specification_3Dobject)IdenticalAs=d3DobjectOrig.IdenticalAs(d3DobjectCopy,BranoRia.Num_GetObjects.orientation);
      // Cancel reports only real differences. OK additionally reports a change when
      // forceDataChanged is set: with identical data and forceDataChanged true, OK returns true
      // and cancel returns false.
      if(!OKpressed)return !IdenticalAs;
       else return !IdenticalAs || forceDataChanged ;
     }

    /// <summary>
    /// Writes the working copy back into the original for the current mode, plus any values derived
    /// from it. After every branch it calls procAfterCopyBack if one was given.
    /// </summary>
    public override void CopyBackChangedData()
     {
      if(ArtEdit==ArtEdit_Construction)
       {
        dCorig.Assign(dCcopy);
        // Frame constructions take the program-wide 3D material list from this dialog. They then
        // pass the original's computed resistance, heat capacities and thickness to the copy's
        // ConstrFrame. Other constructions recompute their results and copy monitor positions
        // back.
        if(dCorig.IsFrameConstr.Val)
         {
          SC_ProgData.d.List3Dmaterial.Assign(List3Dmaterial);
          dCcopy.ConstrFrame.SetCalcErgs(dCorig.ThermalResistance_,
               dCorig.ThermalCap10cm_i,dCorig.ThermalCap10cm_e,
               dCorig.ThermalCap3cm_i,dCorig.ThermalCap3cm_e,
               dCorig.Thickness_m);
         }
        else
         {
          dCorig.setErgData();
          if(ListMonPosOrig!=null)ListMonPosOrig.Assign(listMonPosCopy);
         }
       }
      else if(ArtEdit==ArtEdit_Window)
       {
        if(TypeDataEdit==0)
         {
          // After assigning, the angle data is aligned to the panes again on the original, in the
          // same modes where the constructor aligned it on the copy.
          dWindowTypeOrig0.Assign(dWindowTypeCopy0);
          dWindowTypeOrig0.AjustAngleDataToPanes_();
         }
        else if(TypeDataEdit==1)dWindowTypeOrig1.Assign(dWindowTypeCopy1);
         else if(TypeDataEdit==2)
          {
           dWindowTypeOrig2.Assign(dWindowTypeCopy2);
           dWindowTypeOrig2.AjustAngleDataToPanes_();
          }
       }
       else if(ArtEdit==ArtEdit_Mat)
        {
         dMaterialOrig.Assign(dMaterialCopy);
        }
       else if(ArtEdit==ArtEdit_Sources)
        {
         dSoursesOrig.Assign(dSourcesCopy);
        }
       else if(ArtEdit==ArtEdit_Zone_LoadSources)
        {
         // Each sum is converted with a factor looked up by the original's unit id, and the result
         // is stored through setValue_SI with three decimals. Heat values are divided by that
         // factor. Moisture and CO2 are first multiplied by the factor of unit entry 56: a copy
         // value of 12 with factor 3 and divisor 4 gives 9.
         dLHMCOrig.Assign(dLHMCCopy);
         double fact1=(double)BranoRia.SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units,
           (int)dLHMCOrig.sumListHeatConvective.Unit_id(),2);
         dLHMCOrig.sumListHeatConvective.setValue_SI(dLHMCCopy.sumListHeatConvective.Val/fact1,"#0.###");
         fact1=(double)BranoRia.SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units,
           (int)dLHMCOrig.sumListHeatRadiant.Unit_id(),2);
         dLHMCOrig.sumListHeatRadiant.setValue_SI(dLHMCCopy.sumListHeatRadiant.Val/fact1,"#0.###");
         fact1=(double)BranoRia.SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units,
           (int)dLHMCOrig.sumListMoisture.Unit_id(),2);
         double fact2=(double)BranoRia.SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units,
           56,2);
         dLHMCOrig.sumListMoisture.setValue_SI(dLHMCCopy.sumListMoisture.Val*fact2/fact1,"#0.###");
         fact1=(double)BranoRia.SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units,
           (int)dLHMCOrig.sumListCO2.Unit_id(),2);
         dLHMCOrig.sumListCO2.setValue_SI(dLHMCCopy.sumListCO2.Val*fact2/fact1,"#0.###");
        }
       else if(ArtEdit==ArtEdit_Curve)
        {
         // The curve's unit id is reset to -1, or set to the power-diagram unit when kindCurves is
         // 4. The diagram's unit is read before Assign so it can be compared with the curve's unit
         // after the edit.
         dCurveDrawCopy.UNITid_.Val=-1;
         if(dCurveDrawCopy.kindCurves.Val==4)dCurveDrawCopy.UNITid_.Val=(int)UNITid.Power_diagram;
         UNITid oldUNITid=dDiagramOrig.getUNITid();
         UNITid newUNITid=dCurveDrawCopy.getUNITid();
         dCurveDrawOrig.Assign(dCurveDrawCopy);
         // When the unit changes, the diagram's Y unit id and unit text follow the curve, and the
         // left description is cleared.
         if(oldUNITid!=newUNITid)
          {
           dDiagramOrig.UNITid_Y.Val=(int)newUNITid;
           dDiagramOrig.UnitY.s=BranoRia.SC_D.sUnit(newUNITid,true);
           dDiagramOrig.DescrLeft.s="";
          }
         // The curve's Y range is set to NaN before setCurvesGraph runs again.
         dCurveDrawOrig.MinValY.Val=double.NaN;
         dCurveDrawOrig.MaxValY.Val=double.NaN;
         dCurveDrawOrig.setCurvesGraph();
        }
       else if(ArtEdit==ArtEdit_Diagram)
        {
         // This flag is computed before Assign, while the original still holds its old
         // water-content unit. It is true only for a water-content diagram whose unit was changed.
         bool blockMinMax=dDiagramOrig.isWaterContentDiagarm() && !(dDiagramOrig.Unit_WaterContent.Val==dDiagramCopy.Unit_WaterContent.Val);
         dDiagramOrig.Assign(dDiagramCopy);
         dDiagramOrig.setSomeDataToOtherGraphsAfterEdition();
         // For special diagram 10 with an owner object, the matching part-orientation result at
         // index_PartOrientation has its min/max/mean cycle data cleared.
         if(dDiagramOrig.o!=null && dDiagramOrig.NrSpecialDiagram.Val==10)
          {
           d_Component co0=(d_Component)dDiagramOrig.o;
           d_PartOrientationLastCalc po0=(d_PartOrientationLastCalc)co0.Results.ListPartOrientationLastCalc[dDiagramOrig.index_PartOrientation.Val];
           po0.MinMaxMeanCycles_TRHWC=null;
          }
         // Walks the original's curves by index into the copy's list, so both lists need the same
         // length. Each curve gets back the o reference and the diagram's water-content unit, and
         // its Y range is reset to NaN when the unit changed.
         for(int i=0;i<dDiagramOrig.ListCurveDraw.Count;i++)
           {
            d_CurveDraw dc=(d_CurveDraw)dDiagramOrig.ListCurveDraw[i];
            dc.o=((d_CurveDraw)dDiagramCopy.ListCurveDraw[i]).o;
            if(blockMinMax)
             {
              dc.MinValY.Val=double.NaN;
              dc.MaxValY.Val=double.NaN;
             }
            dc.Unit_WaterContent=dDiagramOrig.Unit_WaterContent;
           }
        }
       else if(ArtEdit==ArtEdit_SolarProtection)
        {
         dSolarProtectionOrig.Assign(dSolarProtectionCopy);
        }
       else if(ArtEdit==ArtEdit_3Dobject_monitors)
        {
         d3DobjectOrig.Assign(d3DobjectCopy,BranoRia.Num_GetObjects.monitors);
        }
       else if(ArtEdit==ArtEdit_BuildingEdge)
        {
         dGenerateBuildingOrig.Assign(dGenerateBuildingCopy,BranoRia.Num_GetObjects.orientation);
        }
       else if(ArtEdit==ArtEdit_WindowOverhang)
        {
         dWindowOverhangOrig.Assign(dWindowOverhangCopy);
        }
       else if(ArtEdit==ArtEdit_MatFrame)
        {
         dMaterialOrig.Assign(dMaterialCopy,BranoRia.Num_GetObjects.frame_only);
        }
       else if(ArtEdit==ArtEdit_BoundaryConditionTo3DObjects)
        {
        dBCOrig.Assign(dBCCopy);
        }
       else if(ArtEdit==ArtEdit_TempratureScaleTo3DObjects)
        {
        dTS3DOrig.Assign(dTS3DCopy);
        }
       else if(ArtEdit==ArtEdit_Options)
        {
         ((Form_Options)IntForm).CopyBackChangedData();
        }
       else if(ArtEdit==ArtEdit_Film)
        {
         dfidOrig.Assign(dfidCopy);
         // After assigning, UpdateCheckBox is called on the original film settings.
         dfidOrig.UpdateCheckBox();
        }
       else if(ArtEdit==ArtEdit_SKP)
        {
         SKPOrig.Assign(SKPCopy);
        }
       else if(ArtEdit==ArtEdit_SummerVenCalculator)
        {
         ListPHCalcSummerVenOrig.Assign(ListPHCalcSummerVenCopy);
         // The val field is copied in a separate step after Assign.
         ListPHCalcSummerVenOrig.val=ListPHCalcSummerVenCopy.val;
        }
       else if(ArtEdit==ArtEdit_PHcalculator)
        {
         ((FormPH_Calculator)IntForm).CopyBackChangedData();
        }
       else if(ArtEdit==ArtEdit_FilmCalc)
         {
         exportFilmCalcOrig.Assign(exportFilmCalcCopy);
         }
       else if(ArtEdit==ArtEdit_Specification_3Dobject)
        {
        d3DobjectOrig.Assign(d3DobjectCopy,BranoRia.Num_GetObjects.orientation);
        }
      // Runs after every mode, including Options and PH calculator, whose copy-back is done by the
      // embedded form.
      if(procAfterCopyBack!=null)procAfterCopyBack();
     }

    void Form_Edit_NameAndData_Shown(object sender,EventArgs e)
     {
      // Focuses the name box only when the name row is shown.
      if(panel_Top.Visible)linkedTextBox_Name.Focus();
     }

    void button_saveDB_Click(object sender,System.EventArgs e)
     {
      // Stops when WarnVersionExit returns true. Otherwise it saves the current working copy,
      // including unconfirmed edits, for the construction or material mode; other modes do
      // nothing.
      if(SC_ProgData.WarnVersionExit())return;
      if(ArtEdit==ArtEdit_Construction)
       {
        Form_DB_Edit F=new Form_DB_Edit(1,1,0,0,-1,dCcopy,null);
        F.ShowDialog();
       }
       else if(ArtEdit==ArtEdit_Mat)
        {
         Form_DB_Edit F=new Form_DB_Edit(0,1,0,0,-1,dMaterialCopy,null);
         F.ShowDialog();
        }
     }

    /// <summary>
    /// Lets a caller keep the save-to-database button visible but not clickable.
    /// </summary>
    public void disable_button_saveDB(){button_saveDB.Enabled=false;}

    void buttonImport_Click(object sender,EventArgs e)
     {
      if(SC_ProgData.WarnVersionExit())return;
      // Does nothing if the open dialog is cancelled.
      if(openFileDialog1.ShowDialog()==DialogResult.OK)
       {
        // These load flags are set before LoadData; coLoadingProcess is cleared again right after
        // the call.
        BranoRia.SC_LS.NumGetObjects=BranoRia.Num_GetObjects.thermal_and_moisture;
        BranoRia.SC_LS.coAddInfoDataVersion=true;
        BranoRia.SC_LS.coAddInfoSystemUnit=true;
        BranoRia.SC_LS.coLoadingProcess=true;
        d_Material dmat=new d_Material();
        bool OK=BranoRia.SC_LS.LoadData(true,dmat,null,openFileDialog1.FileName,false,"WUFIMaterial",49);
        BranoRia.SC_LS.coLoadingProcess=false;
        // The load counts as successful only when LoadData returns true and SC_LS.coOK is also
        // set.
        OK=OK && BranoRia.SC_LS.coOK;
        if(OK)
         {
          // Converts the loaded material when the file's unit system differs from the current one,
          // before it is copied.
          if(BranoRia.SC_LS.UnitSystemLoadingSaving!=BranoRia.SC_D.UnitSystem)dmat.unitsChanged();
          // Only the frame_only subset of the loaded material goes into the copy. The name box and
          // the embedded material form are then refreshed from the copy.
          dMaterialCopy.Assign(dmat,BranoRia.Num_GetObjects.frame_only);
          linkedTextBox_Name.setData(dMaterialCopy.Name);
          ((Form_Material_Edit_WUFIplus)IntForm).setData(dMaterialCopy);
         }
         else
          {
           // Shows a generic message when the loader left no error text.
           if(BranoRia.SC_LS.ErText==""){BranoRia.SC_LS.ErText=BranoRia.SC_D.tr("Error occured when loading material data")+".";}
           MessageBox.Show(BranoRia.SC_LS.ErText,BranoRia.SC_D.tr("Error"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
          }
       }
     }

    void buttonExport_Click(object sender,EventArgs e)
     {
      if(SC_ProgData.WarnVersionExit())return;
      string ertext;
      // The current material name is suggested as the XML file name only if it is valid both as a
      // name and as a file name.
      if(BranoRia.SC_D.isValid_Name(out ertext,dMaterialCopy.Name) && BranoRia.SC_D.IsValidFilename(dMaterialCopy.Name.s,false))saveFileDialog1.FileName=dMaterialCopy.Name.s+".xml";
      if(saveFileDialog1.ShowDialog()==DialogResult.OK)
       {
        BranoRia.SC_LS.coAddInfoDataVersion=true;
        BranoRia.SC_LS.coAddInfoSystemUnit=true;
        // The save uses the current unit system, data version 49 and the thermal_and_moisture
        // subset, and writes the copy rather than the original.
        BranoRia.SC_LS.UnitSystemLoadingSaving=BranoRia.SC_D.UnitSystem;
        BranoRia.SC_LS.DataVersion=49;
        BranoRia.SC_LS.NumGetObjects=BranoRia.Num_GetObjects.thermal_and_moisture;
        bool OK=BranoRia.SC_LS.SaveData(true,dMaterialCopy,null,saveFileDialog1.FileName,"WUFIMaterial");
        if(!OK)
         {
          MessageBox.Show(BranoRia.SC_LS.ErText,BranoRia.SC_D.tr("Error"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
         }
       }
     }

    protected override void Dispose(bool disposing)
     {
      // Disposes the designer components container when it exists and disposing is true, then lets
      // the base class dispose.
      if(disposing && components!=null)
       {
        components.Dispose();
       }
      base.Dispose(disposing);
     }

    /// <summary>
    /// Designer layout: a 48-pixel name row on top and a scrolling panel_Middle below. The save,
    /// Import and Export buttons are added to panel1 but start hidden; the constructors show them
    /// for the modes that use them.
    /// </summary>
    private void InitializeComponent()
     {
      panel_Top=new System.Windows.Forms.Panel();
      linkedTextBox_Name=new TallaNia.LinkedTextBox();
      label1=new System.Windows.Forms.Label();
      panel_Middle=new System.Windows.Forms.Panel();
      button_saveDB=new System.Windows.Forms.Button();
      buttonImport=new System.Windows.Forms.Button();
      buttonExport=new System.Windows.Forms.Button();
      openFileDialog1=new System.Windows.Forms.OpenFileDialog();
      saveFileDialog1=new System.Windows.Forms.SaveFileDialog();
      panel1.SuspendLayout();
      panel2.SuspendLayout();
      panel_Top.SuspendLayout();
      SuspendLayout();
      //
      // panel1
      //
      panel1.Controls.Add(buttonExport);
      panel1.Controls.Add(buttonImport);
      panel1.Controls.Add(button_saveDB);
      panel1.Location=new System.Drawing.Point(0,404);
      panel1.Size=new System.Drawing.Size(968,54);
      panel1.Controls.SetChildIndex(button_saveDB,0);
      panel1.Controls.SetChildIndex(panel2,0);
      panel1.Controls.SetChildIndex(buttonImport,0);
      panel1.Controls.SetChildIndex(buttonExport,0);
      //
      // panel2
      //
      panel2.Location=new System.Drawing.Point(628,0);
      panel2.Size=new System.Drawing.Size(336,50);
      //
      // panel_Top
      //
      panel_Top.Controls.Add(linkedTextBox_Name);
      panel_Top.Controls.Add(label1);
      panel_Top.Dock=System.Windows.Forms.DockStyle.Top;
      panel_Top.Location=new System.Drawing.Point(0,0);
      panel_Top.Name="panel_Top";
      panel_Top.Size=new System.Drawing.Size(968,48);
      panel_Top.TabIndex=3;
      //
      // linkedTextBox_Name
      //
      linkedTextBox_Name.Anchor=System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
      linkedTextBox_Name.LabelAssociated=null;
      linkedTextBox_Name.Location=new System.Drawing.Point(12,18);
      linkedTextBox_Name.Name="linkedTextBox_Name";
      linkedTextBox_Name.Notify_Changes=false;
      linkedTextBox_Name.Size=new System.Drawing.Size(937,21);
      linkedTextBox_Name.TabIndex=1;
      linkedTextBox_Name.WordWrap=false;
      //
      // label1
      //
      label1.AutoSize=true;
      label1.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
      label1.Location=new System.Drawing.Point(16,2);
      label1.Name="label1";
      label1.Size=new System.Drawing.Size(41,15);
      label1.TabIndex=0;
      label1.Text="Name";
      label1.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      //
      // panel_Middle
      //
      panel_Middle.Anchor=System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
      panel_Middle.AutoScroll=true;
      panel_Middle.Location=new System.Drawing.Point(0,48);
      panel_Middle.Name="panel_Middle";
      panel_Middle.Size=new System.Drawing.Size(968,357);
      panel_Middle.TabIndex=4;
      //
      // button_saveDB
      //
      button_saveDB.Location=new System.Drawing.Point(9,12);
      button_saveDB.Name="button_saveDB";
      button_saveDB.Size=new System.Drawing.Size(156,31);
      button_saveDB.TabIndex=5;
      button_saveDB.Text="Save in database";
      button_saveDB.UseVisualStyleBackColor=true;
      button_saveDB.Visible=false;
      button_saveDB.Click+=new System.EventHandler(button_saveDB_Click);
      //
      // buttonImport
      //
      buttonImport.Location=new System.Drawing.Point(192,12);
      buttonImport.Name="buttonImport";
      buttonImport.Size=new System.Drawing.Size(122,31);
      buttonImport.TabIndex=6;
      buttonImport.Text="Import";
      buttonImport.UseVisualStyleBackColor=true;
      buttonImport.Visible=false;
      buttonImport.Click+=new System.EventHandler(buttonImport_Click);
      //
      // buttonExport
      //
      buttonExport.Location=new System.Drawing.Point(338,12);
      buttonExport.Name="buttonExport";
      buttonExport.Size=new System.Drawing.Size(122,31);
      buttonExport.TabIndex=7;
      buttonExport.Text="Export";
      buttonExport.UseVisualStyleBackColor=true;
      buttonExport.Visible=false;
      buttonExport.Click+=new System.EventHandler(buttonExport_Click);
      //
      // Form_Edit_NameAndData
      //
      AutoScaleDimensions=new System.Drawing.SizeF(7F,15F);
      ClientSize=new System.Drawing.Size(968,458);
      Controls.Add(panel_Middle);
      Controls.Add(panel_Top);
      DoubleBuffered=true;
      Name="Form_Edit_NameAndData";
      Text="xxx";
      Shown+=new System.EventHandler(Form_Edit_NameAndData_Shown);
      Controls.SetChildIndex(panel_Top,0);
      Controls.SetChildIndex(panel_Middle,0);
      Controls.SetChildIndex(panel1,0);
      panel1.ResumeLayout(false);
      panel2.ResumeLayout(false);
      panel_Top.ResumeLayout(false);
      panel_Top.PerformLayout();
      ResumeLayout(false);
     }
   }
 }
