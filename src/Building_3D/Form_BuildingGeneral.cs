/*
 * Dialog for a building node. setData lists the data objects of the building's child tree nodes in
 * a table; a double-click hands the chosen object to its default action. Buttons open the building
 * generator, the orientation editor, the 3-D editor or a SketchUp or gbXML file import. After an
 * orientation edit, AfterEditedExtern recalculates the building and clears the orientation results
 * of each component.
 */
using System.Windows.Forms;
using System;
using RS_Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
	public partial class Form_BuildingGeneral : RS_Forms.Form_BaseIntDialog
	{
		d_Building BuildingData;
		private ImageList imageList1;
        private MelmeLio.EditTable editTable_AvailableElements;
		private Button button_Generate;
		private Button button_ChangeOrientation;
        private GroupBox GroupBoxGeometry;      
        private Button button3;
        private Button button2;
        private Button button1;
        private OpenFileDialog openFileDialogSKPimport;
        private OpenFileDialog openFileDialoggbXML;

        #region Constructors
		public Form_BuildingGeneral()
		{
			InitializeComponent();
			Translate();
            HelpID=19;

            // The part after the bar is the file pattern, so the SketchUp dialog shows only names
            // ending in wps.
            openFileDialogSKPimport.Filter  += SC_D.sGener(false, Program.snameProg,false, " - SketchUp", " ", "geometry files", false, " (*.wps)|*wps");
            openFileDialoggbXML.Filter += SC_D.sGener(false,false, "gbXML", " ", "Project files", false, " (*.xml)|*xml");
		}		
		#endregion

		public override void setData(object o)
		{			
			// The object passed in must be a d_Building, or this cast throws.
			BuildingData=(d_Building)o;

			base.set_Data(o,null);

			// Alle Elemente nehmen, die allgemein für einen RS2D-Aufbau vorkommen
			object[,] aaElem=null;
			// Each child node adds one row holding its pData; with no children, aaElem stays null
			// when handed to the table.
			foreach (LinkedTreeNode node in ((System.Windows.Forms.TreeNode)BuildingData.TN).Nodes)
			{				
				SC_D.Enlarge_Array(ref aaElem,new object[,] { {node.pData}});
			}
			editTable_AvailableElements.setData_ObjectArray(aaElem);

            //darf man die Geometrie bearbeiten?
            GroupBoxGeometry.Visible = !SC_ProgData.isWUFIplusCalculating;
		}

		private void editTable_AvailableElements_onDoubleMouseClick(int indexData, object oData, int col)
		{
			object[,] aaData=(object[,])oData;
			// indexData is the row in the array given to setData_ObjectArray, so column 0 holds
			// that row's pData.
			BranoRia.C_Basic subitem = (BranoRia.C_Basic) aaData[indexData,0];			
			subitem.doDefault(BranoRia.Num_doDefault.AfterDoubleClick_1);  //überschreiben, reagiert auf Doppelklick
		}

		private void button_Generate_Click(object sender, System.EventArgs e)
		{
			// Nachfragen, ob gelöscht werden soll
			if ( SC_ProgData.CanGenerateNewBuilding(BuildingData.pVar))
			{
				Form_GenerateBuilding form=new Form_GenerateBuilding(BuildingData.pVar);
				form.ShowDialog();
			}
		}

		private void button_ChangeOrientation_Click(object sender, System.EventArgs e)
		{
			// AfterEditedExtern is passed as the callback, so results are refreshed only through
			// the editor.
			Form_Edit_NameAndData form=new Form_Edit_NameAndData(BuildingData.GenerateBuilding,new BranoRia.Procedure_NoParams(AfterEditedExtern));
			form.ShowDialog();			
		}

		private void AfterEditedExtern()
		{
			BuildingData.CalcAutomaticData();

			// Daten rausnehmen, die nur vom Raum abhängen
			foreach (d_Component component in BuildingData.ListComponent)
			{
				// Results from the old orientation are cleared and the flag is set on each
				// component.
				component.Results.ListPartOrientationAct.Clear();
				component.coCreateNewListPartOrientation = true;
			}

			// The change is reported before the 3-D view is redrawn.
			SC_ProgData.Data_Changed(this,BuildingData);
			SC_ProgData.formOGL.OGL.Invalidate();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			SC_ProgData.formOGL.toolStripButton9_Click(sender, e);  //einfach die Buttonfunktion aufrufen
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Both imports stop here when WarnVersionExit returns true.
			if (SC_ProgData.WarnVersionExit())return;

			SC_ProgData.FormMainWindow.openFile(openFileDialogSKPimport);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			if (SC_ProgData.WarnVersionExit())return;

			SC_ProgData.FormMainWindow.openFile(openFileDialoggbXML);
		}
	}
}
