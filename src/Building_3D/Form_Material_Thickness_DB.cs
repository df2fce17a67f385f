/*
 * Shows a material's typical thicknesses in one table with New and Delete buttons. The caption
 * carries the thickness unit, and each row displays the d value of its d_Thickness.
 */
using BranoRia;
using RS_Forms;
using MelmeLio;

using System.Windows.Forms;


namespace Building_3D
{
  public partial class Form_Material_Thickness_DB : Form_BaseIntDialog
  {
    private EditTable editTable_Thickness;




    public Form_Material_Thickness_DB()
    {
      InitializeComponent();
      HelpID=75;
      editTable_Thickness.Caption=SC_D.tr("Typical thickness")+" "+SC_D.sUnit(UNITid.thickness, true);
    }





    public override void setData(object o)
    {
      // Any object that is not a List_Thickness is ignored, and the table keeps its previous data.
      if (o is List_Thickness)  editTable_Thickness.setData_cBasicArrayList((List_Thickness)o, 0, 0);
    }


    private void editTable_Thickness_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
      o=((d_Thickness)oData).d;
    }
  }
}
