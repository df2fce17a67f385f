/*
 * Combines the material editor and the thickness table as two tabs of one dialog. setData_ passes
 * the material and its thickness list to the matching page.
 */
using BranoRia;
using RS_Forms;
using MelmeLio;

using System.Windows.Forms;


namespace Building_3D
{
  public partial class Form_Material_Thickness_Edit_WUFIplus : Form_BaseIntDialog
  {
    private Form_Material_Edit_WUFIplus fme;
    private Form_Material_Thickness_DB fmt;
    private Label label1;

    /// <summary>
    /// Static, so one tab index is shared by every instance of this dialog.
    /// </summary>
    public static Int_N tabIndex=new Int_N(0);


    public Form_Material_Thickness_Edit_WUFIplus()
    {
      InitializeComponent();
      HelpID=74;
      
      fme=new Form_Material_Edit_WUFIplus();
      fmt=new Form_Material_Thickness_DB();
      
      CreateTabs(3, new string[]{"Data", "Typical thickness"}, new System.Windows.Forms.Form[]{fme, fmt});
    }


    public void setData_(d_Material dm, List_Thickness ListThickness)
    {
      setDataTabs(dm, tabIndex, new int[]{0, 1});

      fme.setData(dm);
      fmt.setData(ListThickness);
    }
  }
}
