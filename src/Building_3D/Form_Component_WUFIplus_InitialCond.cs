/*
 * A dialog page for a component's initial temperature and initial moisture state, with a table of
 * each construction layer and its initial water content. setData binds the component, brings its
 * initial conditions up to date, binds the linked controls and loads the construction's layer list
 * into the table. The table gets cell values and read-only flags through two callbacks. Changes to
 * the moisture kind or the RH box, and clicks on the button, recompute the layer conditions
 * through the construction, reload the table and report the change through
 * SC_ProgData.Data_Changed.
 */
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static BranoRia.SC_D;

namespace Building_3D
{
public class Form_Component_WUFIplus_InitialCond : Form_BaseIntDialog
  {
    #region Controls
  #region LinkedControls
  private LinkedGroupRadioButton linkedGroupRadioButton_KindMoisture;
  #endregion // LinkedControls
    #region Controls(other)
  private Label label1;
  private LinkedTextBox linkedTextBox_InitialT;
  private Panel panel1;
  private LinkedTextBox linkedTextBox_InitialRH;
  private Label label2;
  private EditTable editTableIC;
  private Button button1;
  #endregion // Controls(other)
    #endregion // Controls

  // Data
  private d_Component dC = null;

  #region Init
  private IContainer components = null;
  public Form_Component_WUFIplus_InitialCond()
  {
    this.InitializeComponent();
    Translate();
    this.HelpID = 1381;
    // Set in code instead of the designer so the translated text carries the unit suffix; it
    // replaces the "x_x" placeholder.
    label2.Text = tr("Initial relative humidity") + " [ - ]";
    setTableColumnTitles();
  }
  private void setTableColumnTitles()
  {
    // Gives five titles, matching Count_Columns = 5, and replaces the "xx" designer placeholders.
    editTableIC.setColumnTitle(false,
      tr("Nr.") ,
      tr("Material~layer"),
      tr("Thickness") + "~" + sUnit(UNITid.length, true),
      tr("Porosity") + "~[ - ]",
      tr("Water~content") + "~" + sUnit(UNITid.mass_per_area, true)

      );

  }
  #endregion // Init

  #region Data
  // setData(...)
  public override void setData(object o)
  {
    // Any object that is not a d_Component throws here.
    dC = (d_Component)o;
    set_Data(o, null);

    // Aktualisieren, falls Konstruktion erst nach Eintragen von Konstruktion in die WC getauscht wird
    dC.CheckSetInitialConditions();
    dC.setInitialConditionsAfterConstrChanged();
    dC.getConstructionWindowType_(); // wichtig ->ConstructionName für Anzeige Fensterkonstruktionsname

    // Übrige Controls
    linkedGroupRadioButton_KindMoisture.setData(dC.KindInitialCond);
    linkedTextBox_InitialT.setData(dC.InitialTemperature);
    linkedTextBox_InitialRH.setData(dC.InitialRH);
  
    // Runs before the table is loaded so the RH panel and button match the current kind.
    setControls();
    // With no construction the table is emptied.
    if(dC.Construction== null) editTableIC.setData_cBasicArrayList(null, 0, 0);
    else
    {
      editTableIC.setData_cBasicArrayList(dC.Construction.ConstrLayers.ListConstructionLayer, 0, 0);
    }

  }

  #endregion // Data

  #region RemComponent Events fromToSmallT
  private void editTableIC_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
  {
    // Column 1 is the automatic number column, so columns 2 to 5 map to material name, thickness,
    // porosity and initial water content.
    if (col == 2) o = ((d_ConstructionLayer)oData).Material.Name;
    else if (col == 3) o= ((d_ConstructionLayer)oData).Thickness;
    else if (col == 4) o = ((d_ConstructionLayer)oData).Material.Porosity;
    else if (col == 5)
    {
      // The condition list can be shorter than the layer list; those rows show an empty water
      // content.
      if (dC.ListLayersInitialCond.Count> indexData)
      { 
        d_Layer_InitialCondition d = (d_Layer_InitialCondition)dC.ListLayersInitialCond[indexData];     
        o = d.WC;
      }
      else o = null;

    }
  }

  private void editTableIC_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col,
    object o, ref bool ReadOnly)
  {
    // Every cell is read-only except water content, which can be edited only in Constant_WC mode.
    ReadOnly = true;
    if(col == 5 && dC.KindInitialCond.Val == (int)Num_WUFI_InitialCondKind.Constant_WC) ReadOnly = false;
  }

  // Events
  #endregion // RemComponent Events
  #region EditorChanged_
  public override void EditorChangedData(object sender, object o)
  {
    // Without a construction nothing is recomputed and no change is reported.
    if (dC.Construction != null)
    {
      if (sender is LinkedGroupRadioButton || sender == linkedTextBox_InitialRH)
      {
        if (sender is LinkedGroupRadioButton) setControls();

        // In ConstantRH mode the layer conditions are rebuilt from InitialRH and the table is
        // reloaded. Other kinds only repaint the table.
        if (dC.KindInitialCond.Val == (int)Num_WUFI_InitialCondKind.ConstantRH)
        {
          dC.Construction.setInitialConditions(dC.KindInitialCond.Val, false, dC.InitialRH, dC.ListLayersInitialCond);
          editTableIC.setData_cBasicArrayList(dC.Construction.ConstrLayers.ListConstructionLayer, 0, 0);
        }
        else editTableIC.Refresh(); // Hinweismeldungen immer anzeigen

        SC_ProgData.Data_Changed(this, dC);
      }
    }
  }

  #endregion // EditorChanged_
  #region FremdMethods
  private void button1_Click(object sender, EventArgs e)
  {
    if (dC.Construction != null)
    {
      if (dC.KindInitialCond.Val == (int)Num_WUFI_InitialCondKind.Constant_WC)
      {
        // Same path as the RH case but with the flag set to true, and only in Constant_WC mode.
        dC.Construction.setInitialConditions(dC.KindInitialCond.Val, true, dC.InitialRH, dC.ListLayersInitialCond);
        editTableIC.setData_cBasicArrayList(dC.Construction.ConstrLayers.ListConstructionLayer, 0, 0);
      }
      else editTableIC.Refresh(); // Hinweismeldungen immer anzeigen

      SC_ProgData.Data_Changed(this, dC);
    }
  }
  private void setControls()
  {
    // The button takes the RH box's vertical position. ConstantRH shows the panel and Constant_WC
    // shows the button, so these two kinds never show both.
    button1.Top = panel1.Top + linkedTextBox_InitialRH.Top;
    panel1.Visible = dC.KindInitialCond.Val == (int)Num_WUFI_InitialCondKind.ConstantRH;
    button1.Visible = dC.KindInitialCond.Val == (int)Num_WUFI_InitialCondKind.Constant_WC;
  }
  #endregion // FremdMethods
  #region Default
  public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
  {
    if (BaseDialogDefault == Num_BaseDialogDefault.DefaultOriginal)
    {
      // Ausgangskonstruktionsaufbau für diesen Bauteil bzw. Fensterfensterkonstruktion wiederherstellen
      if (dC != null)
      {
        // Resets initial conditions on every opaque component in every variant that uses the same
        // construction ident number, not just this one.
        foreach (d_Variant dVar in SC_ProgData.d.ListVariant)
        {
          foreach (d_Component dCmp in dVar.Building.ListComponent)
            if (dCmp.is_Opaque())
              if (dCmp.IdentNrConstruction.Val == dC.IdentNrConstruction.Val)
                dCmp.setInitialConditionsAfterConstrChanged();
        }
        dC.getConstructionWindowType_(); // Geht hier nicht in setInitialConditionsAfterConstrChanged, da ea leere Konstruktion auf Window gesetzt wird
        if(dC.Construction!=null) dC.Construction.set_IndexLayer();

        // Reruns the whole setData refresh on the restored data.
        setData(dC); // Anzeige wieder aktualisieren
      }
    }
    else if (BaseDialogDefault == Num_BaseDialogDefault.OriginalData)
    {
      // Ausgangsdaten für diesen Bauteil bzw. Fensterfensterkonstruktion wiederherstellen
      if (dC != null)
      {
        setData(dC); // Anzeige aktualisieren
      }
    }
    else if(BaseDialogDefault == Num_BaseDialogDefault.IsNew)
    {
      if (dC.Construction == null) editTableIC.setData_cBasicArrayList(null, 0, 0);
      else editTableIC.setData_cBasicArrayList(dC.Construction.ConstrLayers.ListConstructionLayer, 0, 0); // Refresh reicht nicht
    }
    

  }
  #endregion // Default

  #region getObjectsCopyFromTo
  public override void getObjectsCopyFromTo(Object o)
  {
    // Takes its values from the passed component if one is given, otherwise from the bound one.
    d_Component d = dC;
    if (o != null) d = (d_Component)o;
    listObjectsAssignData.add(new Object[] { d });

    // The mode test reads the bound component, not the passed one.
    if(!dC.KindInitialCond.Val.Equals((int)Num_WUFI_InitialCondKind.ConstantRH)) listObjectsAssignData.add(new Object[] { (int)Num_WUFI_InitialCondKind.ConstantRH });
    listObjectsAssignData.add(new Object[] { d.InitialTemperature,d.KindInitialCond });
    if (dC.KindInitialCond.Val.Equals((int)Num_WUFI_InitialCondKind.ConstantRH)) listObjectsAssignData.add(new Object[] { d.InitialRH });
    else
    {
      // Numbers layers from 1. For example, the second layer gets the label "Water content, layer
      // 2 " followed by the unit, ": " and the value.
      int n = 0;
      foreach (d_Layer_InitialCondition d2 in d.ListLayersInitialCond)
      {
        n++;
        listObjectsAssignData.add(new Object[] { d2.WC, "Water content, layer " + n.ToString() + " " + d2.WC.Unit_(true) + ": " + d2.WC.s });
      }
    }



  }
  #endregion // getObjectsCopyFromTo

  #region Dispose
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  #endregion // Dispose

  #region InitializeComponent
  /// <summary>
  /// Designer layout. The radio items, table titles and label2 text are placeholders that the
  /// constructor or setData replace.
  /// </summary>
  private void InitializeComponent()
  {
            this.linkedGroupRadioButton_KindMoisture = new TallaNia.LinkedGroupRadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedTextBox_InitialT = new TallaNia.LinkedTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkedTextBox_InitialRH = new TallaNia.LinkedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.editTableIC = new MelmeLio.EditTable();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkedGroupRadioButton_KindMoisture
            // 
            this.linkedGroupRadioButton_KindMoisture.Items = new string[] {
        "Item1",
        "Item2"};
            this.linkedGroupRadioButton_KindMoisture.Items_Dynamical = true;
            this.linkedGroupRadioButton_KindMoisture.Location = new System.Drawing.Point(6, 55);
            this.linkedGroupRadioButton_KindMoisture.Name = "linkedGroupRadioButton_KindMoisture";
            this.linkedGroupRadioButton_KindMoisture.Notify_Changes = false;
            this.linkedGroupRadioButton_KindMoisture.Size = new System.Drawing.Size(311, 75);
            this.linkedGroupRadioButton_KindMoisture.TabIndex = 1;
            this.linkedGroupRadioButton_KindMoisture.TabStop = false;
            this.linkedGroupRadioButton_KindMoisture.Text = "xxx";
            this.linkedGroupRadioButton_KindMoisture.Translate = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(58, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Initial temperature in component";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox_InitialT
            // 
            this.linkedTextBox_InitialT.LabelAssociated = this.label1;
            this.linkedTextBox_InitialT.Location = new System.Drawing.Point(247, 16);
            this.linkedTextBox_InitialT.Name = "linkedTextBox_InitialT";
            this.linkedTextBox_InitialT.Notify_Changes = true;
            this.linkedTextBox_InitialT.Size = new System.Drawing.Size(69, 21);
            this.linkedTextBox_InitialT.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkedTextBox_InitialRH);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(334, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 44);
            this.panel1.TabIndex = 4;
            // 
            // linkedTextBox_InitialRH
            // 
            this.linkedTextBox_InitialRH.LabelAssociated = this.label2;
            this.linkedTextBox_InitialRH.Location = new System.Drawing.Point(175, 16);
            this.linkedTextBox_InitialRH.Name = "linkedTextBox_InitialRH";
            this.linkedTextBox_InitialRH.Notify_Changes = true;
            this.linkedTextBox_InitialRH.Size = new System.Drawing.Size(69, 21);
            this.linkedTextBox_InitialRH.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "x_x";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(343, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(236, 27);
            this.button1.TabIndex = 6;
            this.button1.Text = "Assign typical built-in moisture";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // editTableIC
            // 
            this.editTableIC.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableIC.AdjustHeightToCount = false;
            this.editTableIC.Always_SelectedRow = false;
            this.editTableIC.BackColor = System.Drawing.SystemColors.Control;
            this.editTableIC.Button_Copy = false;
            this.editTableIC.Button_Delete = false;
            this.editTableIC.Button_Insert = false;
            this.editTableIC.Button_New = false;
            this.editTableIC.Caption = "Initial moisture in layers";
            this.editTableIC.Column_Titles = new string[] {
        "xx",
        "xx",
        "xx",
        "xx",
        "xx"};
            this.editTableIC.Column_Width = new int[] {
        26,
        330,
        80,
        80,
        80};
            this.editTableIC.ComboBox_toolStrip = false;
            this.editTableIC.Count_Columns = 5;
            this.editTableIC.Count_Rows = 10;
            this.editTableIC.FirstColumn_Numbers = true;
            this.editTableIC.Fit_CountRows_ToHeight = false;
            this.editTableIC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableIC.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableIC.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableIC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableIC.Height_Heading = 50;
            this.editTableIC.Label_toolStrip = false;
            this.editTableIC.Location = new System.Drawing.Point(6, 137);
            this.editTableIC.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableIC.MaxLength_EditString = 100;
            this.editTableIC.MoveRow_UpDown = false;
            this.editTableIC.Name = "editTableIC";
            this.editTableIC.Notify_Changes = true;
            this.editTableIC.ScrollBar_Always = false;
            this.editTableIC.Size = new System.Drawing.Size(600, 317);
            this.editTableIC.TabIndex = 5;
            this.editTableIC.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableIC.Tool_Strip = false;
            this.editTableIC.Translate_Caption = true;
            this.editTableIC.Translate_ColumnTitles = false;
            this.editTableIC.Width_Design = 600;
            this.editTableIC.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableIC_OnGetInfoCell_Object);
            this.editTableIC.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableIC_OnGetInfoCell_ReadOnly);
            // 
            // Form_Component_WUFIplus_InitialCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(623, 477);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.editTableIC);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linkedTextBox_InitialT);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedGroupRadioButton_KindMoisture);
            this.Name = "Form_Component_WUFIplus_InitialCond";
            this.Controls.SetChildIndex(this.linkedGroupRadioButton_KindMoisture, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_InitialT, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.editTableIC, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

  }
  #endregion // InitializeComponent
}

  }
