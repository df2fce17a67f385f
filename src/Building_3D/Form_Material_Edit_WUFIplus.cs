/*
 * Edits one d_Material across three areas: a basic-values table, an additional-data table whose
 * last row holds a colour button, and a list of material functions whose selected entry fills the
 * XY grid and the diagram output. setData must run first, because every handler reads dm and the
 * list selection. An edit in either data table regenerates the functions on dm, reloads the XY
 * grid when the selected function is generated, restarts the diagram and then calls
 * CheckData_WUFI. The handlers look up the function through the selected item's NrIndex, not
 * through SelectedIndex.
 */
using BranoRia;
using RS_Forms;
using MelmeLio;
using RS_Output;
using TallaNia;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Building_3D
{
  public partial class Form_Material_Edit_WUFIplus : Form_BaseIntDialog
  {
    private EditTable editTable_BasicValues;
    private EditTable editTable_AdditionalData;
    private GroupBox groupBox1;
    private Output_Component output_Component1;
    private ListBox listBoxFunctions;
    private EditTable editTable_XY;
    private LinkedCheckBox linkedCheckBox_Generate;
    private ColorDialog colorDialog1;



    private d_Material dm = null;
    /// <summary>
    /// Row index of the colour entry in the additional table. It stays -1 until set_Additional_Data
    /// runs.
    /// </summary>
    private int indexColor = -1;


    public Form_Material_Edit_WUFIplus()
    {
      InitializeComponent();
      Translate();
      HelpID = 76;
    }

    public override void setData(object o)
    {
      // Throws InvalidCastException unless o is a d_Material.
      dm = (d_Material)o;         // Data Material

      dm.ActualizeFuncions();
      // Clearing also removes the placeholder items "1" to "7" that the designer adds.
      listBoxFunctions.Items.Clear();
      dm.GenerateFunctions_();

      // Basic Table
      editTable_BasicValues.setData_ArraycBasic_AddFirstColumn(new object[5]{dm.Density, dm.Porosity,
                                                               dm.HeatCapacity, dm.Lambda, dm.WaterVapourResistanceFactor}, 1);
      
      set_Additional_Data();


      //--- Combobox  ListBoxFunctions
      listBoxFunctions.Items.Add(dm.MaterialFunction_Edit[0]);    // Capillary_water_absorption
      listBoxFunctions.Items.Add(dm.MaterialFunction_Edit[1]);    // Denstional_Water_Diffusivity
      listBoxFunctions.Items.Add(dm.MaterialFunction_Edit[2]);    // Moisture_Storage_Function_SorptionDesorption
      listBoxFunctions.Items.Add(dm.MaterialFunction_Edit[3]);    // Liquid_Transport_Coefficient_k_FromPorosity

      // The list order is 0, 1, 2, 3, 6, 4, 5, so a list position is not a function index. For
      // example, position 4 holds function 6, which is why the handlers use NrIndex.
      listBoxFunctions.Items.Add(dm.MaterialFunction_Edit[6]);    // Liquid_Transport_Coefficient_k_FromPorosity_Modified
      listBoxFunctions.Items.Add(dm.MaterialFunction_Edit[4]);    // Vapour_Resistance_Factor
      listBoxFunctions.Items.Add(dm.MaterialFunction_Edit[5]);    // Sd_Value
      // After Clear the selection is -1, so this change raises SelectedIndexChanged, and
      // setFunction fills the grid for the first entry.
      listBoxFunctions.SelectedIndex=0;
      //---
    }


    private void set_Additional_Data()
    {
      //  Color  ColorMat
      object[] o=dm.getObjectArrayOptionalData();
      
      // The last array element gets the colour button. With 8 elements, indexColor is 7.
      indexColor=o.Length-1;
      editTable_AdditionalData.setData_ArraycBasic_AddFirstColumn(o, 1);
    }




    // -------------


    private void setFunction()
    {
      string ColCaption1, ColCaption2;

      int indexFunct=((MaterialFunction)listBoxFunctions.Items[listBoxFunctions.SelectedIndex]).NrIndex;
      int indexGenNot=indexFunct;

      dm.MaterialFunction_Edit[indexFunct].getEditColumnTitles(out ColCaption1, out ColCaption2, true);
      editTable_XY.setColumnTitle(1, ColCaption1, false);
      editTable_XY.setColumnTitle(2, ColCaption2, false);

      // Only functions 0 to 3 and 6 have a generate flag. Function 6 shares slot 4 of
      // GenerApproxim_MaterialFunction, and functions 4 and 5 hide the checkbox.
      if (indexFunct<4 || indexFunct==6)
      {
        if (indexFunct==6) indexGenNot=4;
        linkedCheckBox_Generate.setData(dm.GenerApproxim_MaterialFunction[indexGenNot]);
        if (indexFunct==0) linkedCheckBox_Generate.Text=SC_D.tr("Approximate");
        else linkedCheckBox_Generate.Text=SC_D.tr("Generate");
        linkedCheckBox_Generate.Visible=true;   
      }
      else  linkedCheckBox_Generate.Visible=false;
      

      MaterialFunction mf=dm.getMaterialFunction(indexFunct);

      //====================
      editTable_XY.setData_cBasicArrayList(mf, 0, 0);
      //====================

      output_Component1.StartNew();
    }



    private void listBoxFunctions_SelectedIndexChanged(object sender, EventArgs e)
    {
      setFunction();
    }


    private void linkedCheckBox1_Click(object sender, EventArgs e)
    {
      // After a toggle, the grid and the additional table are both read again from dm.
      setFunction();
      set_Additional_Data();
    }





    private void editTable_XY_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
      // Columns 2 and 3 show X and Y of the row object. For any other column, o stays as it was.
      if (col==2)  o=((d_MaterialFunction_XY)oData).X;
      else if (col==3) o=((d_MaterialFunction_XY)oData).Y;
    }




    private void editTable_AdditionalData_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
    {
      // The button appears only in column 2 of the colour row.
      ButtonAction=indexColor==indexData && col==2;
    }


    private void editTable_AdditionalData_OnButtonClicked(int indexData, object oData, int row, int col, object o)
    {
      colorDialog1.Color=dm.ColorMat.Val;
      // If the dialog is cancelled, ColorMat is not changed. Invalidate repaints the table so the
      // new colour shows.
      if (colorDialog1.ShowDialog()==DialogResult.OK)
      {
        dm.ColorMat.Val=colorDialog1.Color;
        editTable_AdditionalData.Invalidate();
      }
    }


    private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
    {
      int indexFunct=((MaterialFunction)listBoxFunctions.Items[listBoxFunctions.SelectedIndex]).NrIndex;
      dm.CreateOutput_MaterialFunctionDiagramm(indexFunct, 2.0, 0.0, 0.0, 5.8, 7.0, OutputPredefined);
    }



    private void editTable_XY_onDataChanged(int indexData, object oData, int col)
    {
      output_Component1.StartNew();
    }



    private void editTable_XY_OnSetToolBox(int indexData, object oData, int row, int col, object o, ToolStripButton b_New, ToolStripButton b_Delete, ToolStripButton b_Copy, ToolStripButton b_Insert,
                                                                                                            ToolStripComboBox CBox_NewInsert, ToolStripLabel Label_NewInsert)
    {
      int indexFunct=((MaterialFunction)listBoxFunctions.Items[listBoxFunctions.SelectedIndex]).NrIndex;
      bool MFGenerated=dm.MaterialFunctionGenerated(indexFunct);

      // A generated function has its rows replaced by generation, so no rows can be added or
      // removed. The copy button is never changed here.
      if (MFGenerated)  // Generated
      {
        b_New.Enabled=false;  b_Delete.Enabled=false;
        b_Insert.Enabled=false;
        CBox_NewInsert.Enabled=false;  Label_NewInsert.Enabled=false;
      }
      else
      {
        //---
        if (indexFunct==5 || indexFunct==6)  // alle  Zeilen bearbeiten
        {
          b_New.Enabled=true;  b_Delete.Enabled=true;  
          b_Insert.Enabled=true;
          CBox_NewInsert.Enabled=true;  Label_NewInsert.Enabled=true;
        }
        else   // alle  auáser 1 Zeile bearbeiten
        {
          // For functions 0 to 4 the first row must stay. Delete works only from row 1 on, and New
          // or Insert on row 0 is allowed only while the combobox has its first entry selected.
          b_New.Enabled=CBox_NewInsert.SelectedIndex==0 || indexData>0;
          b_Insert.Enabled=b_New.Enabled;
          b_Delete.Enabled=indexData>0;
          CBox_NewInsert.Enabled=true; Label_NewInsert.Enabled=true;
        }
      }
    }

    //=====================

    private void editTable_XY_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
    {
      int indexFunct=((MaterialFunction)listBoxFunctions.Items[listBoxFunctions.SelectedIndex]).NrIndex;

      //--- First Row      x=0 ==> gesperrt
      if (indexData==0 && indexFunct<5)
      {
        // Row 0 of functions 0, 3 and 4 is fully locked. For functions 1 and 2 only column 2 is
        // locked. Row 0 of functions 5 and 6 is editable.
        if (indexFunct==0 || indexFunct==3 || indexFunct==4) ReadOnly=true;
        else if (indexFunct==1 || indexFunct==2) ReadOnly=col==2;
      }
      else ReadOnly=false;

      // A generated function is locked in every cell, whatever the rule above gave.
      if (!ReadOnly) ReadOnly=dm.MaterialFunctionGenerated(indexFunct);
    }



    private void editTable_BasicValues_onDataChanged(int indexData, object oData, int col)
    {
      // Index 2 is HeatCapacity, which leaves the functions alone. Any other value calls
      // ActualizeFuncions before GenerateFunctions_, in the same order as setData.
      if (indexData!=2)  //  HeatCapacity
      {   
        dm.ActualizeFuncions();
        dm.GenerateFunctions_();

        int indexFunct=((MaterialFunction)listBoxFunctions.Items[listBoxFunctions.SelectedIndex]).NrIndex;
        // The grid is re-read only for a generated function, because generation has replaced its
        // rows. The repaint runs in every case.
        if (dm.MaterialFunctionGenerated(indexFunct)) editTable_XY.setData_Again();   // Grid generated neu einlesen
        editTable_XY.Invalidate();

        output_Component1.StartNew();

        dm.CheckData_WUFI();
      }
    }


    private void editTable_AdditionalData_onDataChanged(int indexData, object oData, int col)
    {
      // Changes to the colour row and to row 0 do not trigger regeneration. Here the diagram
      // restarts only when the selected function is generated.
      if (indexData!=indexColor && indexData!=0)
      {
        dm.GenerateFunctions_();

        int indexFunct=((MaterialFunction)listBoxFunctions.Items[listBoxFunctions.SelectedIndex]).NrIndex;
        if (dm.MaterialFunctionGenerated(indexFunct)) 
        {
          editTable_XY.setData_Again();   // Grid generated neu einlesen
          output_Component1.StartNew();
        }
        dm.CheckData_WUFI();
      }
    }


    private void editTable_BasicValues_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
    {
      // Only in IP units, cell row 4, column 2 gets a 38-pixel "R/in" button. Clicking it opens a
      // calculator with dm.Lambda and this table.
      ButtonAction=SC_D.IPunits() && row==4 && col==2;
      if (ButtonAction)
      {
        ButtonCaption="R/in";
        ButtonWidth=38;
      }
    }




    private void editTable_BasicValues_OnButtonClicked(int indexData, object oData, int row, int col, object o)
    {
      Form_CalculatorUniversal.LambdaRperInch_Calculator(dm.Lambda, editTable_BasicValues);
    }
  }
}
