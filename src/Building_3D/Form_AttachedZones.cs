/*
 * Shows the attached zones of a tree node's building variant in an edit table and keeps the
 * building's zone list and tree in step with it. setData copies the zones that pass
 * ObjectCondition into the local list lZ and binds the table to it. Renames update the zone's tree
 * node text. Both New and Delete run one handler, which sets up new zones, merges lZ back into the
 * building's zones, rebuilds the tree and reports the change.
 */
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D;

public partial class Form_AttachedZones : Form_BaseIntDialog
{
	private Universal_TreeNode? utn;

	private EditTable editTable_Zones;

	/// <summary>
	/// Working list holding only attached zones; the table edits this list, not the building's
	/// list.
	/// </summary>
	private List_Zones lZ = new List_Zones(null);

	public Form_AttachedZones()
	{
		this.InitializeComponent();
		this.Translate();
		this.HelpID = 13;
	}

	public override void setData(object o)
	{
		// The cast requires o to be a Universal_TreeNode; every handler later relies on utn.
		this.utn = (Universal_TreeNode?)o;
		base.set_Data(o, this.utn.pVar);
		this.lZ.pVar = this.utn.pVar;
		this.editTable_Zones.Tool_Strip = true;
		this.lZ.Clear();
		foreach (d_Zone listZone in this.utn.pVar.Building.ListZones)
		{
			if (this.ObjectCondition(listZone))
			{
				((BranoRia.C_BasicArrayList)this.lZ).Add((object)listZone);
			}
		}
		this.editTable_Zones.setData_cBasicArrayList((BranoRia.C_BasicArrayList)(object)this.lZ, 0, 100);
	}

	private bool ObjectCondition(object? o)
	{
		return ((d_Zone)o).isAttachedZone();
	}

	private void editTable_Zones_OnGetInfoCell_Object(int indexData, object? oData, int row, int col, ref object? o)
	{
		// Columns 2 and 3 fill the Name and Type titles; any other column leaves o unchanged.
		if (col == 2)
		{
			o = ((d_Zone)oData).Name;
		}
		else if (col == 3)
		{
			o = ((d_Zone)oData).KindAttachedZone_;
		}
	}

	private void editTable_Zones_onDataChanged(int indexData, object oData, int col)
	{
		if (col == 2)
		{
			((System.Windows.Forms.TreeNode)((d_Zone)oData).TN).Text = oData.ToString();
		}
	}

	private void editTable_Zones_OnAfterButtonNewClicked(int indexData, object? oData)
	{
		this.utn.pVar.openGL.ListPolygon.removeOrphantPolygons();
		if (oData != null)
		{
			// Only a zone not yet in the building's list is new, so only it gets the variant, zone
			// kind 2 and an automatic name.
			if (!((System.Collections.ArrayList)this.utn.pVar.Building.ListZones).Contains(oData))
			{
				((d_Zone)oData).setVariant(this.utn.pVar);
				((d_Zone)oData).KindZone.Val = 2;
				((d_Zone)oData).setNameAutomatic();
			}
			this.editTable_Zones.UpdateData();
		}
		SC_ProgData.MergeLists(this.utn.pVar.Building.ListZones, this.lZ, new SC_ProgData.ObjectConditionRemove(ObjectCondition));
		this.utn.setTreeNode();
		((System.Windows.Forms.TreeNode)this.utn.TN).ExpandAll();
		SC_ProgData.setList_ComponentAttachement(this.utn.pVar.Building);
		SC_ProgData.Data_Changed(this.editTable_Zones, this.utn);
	}

	private void editTable_Zones_onDoubleMouseClick(int indexData, object oData, int col)
	{
		((d_Zone)oData).doDefault((Num_doDefault)2);
	}

	private void editTable_Zones_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete)
	{
		// The table deletes the row only when CanDeleteZone returns true.
		CanDelete = SC_ProgData.CanDeleteZone((d_Zone)oData);
	}
}
