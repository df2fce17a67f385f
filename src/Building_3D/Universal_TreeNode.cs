/*
 * Wraps one category entry of the project tree, whose integer kind (1 to 10) decides its label,
 * icon, the zones or components listed under it and the editing form it opens. The constructor
 * builds a LinkedTreeNode from the label given by ToString. setTreeNode(TreeNode) moves that node
 * under a parent, refreshes its text and rebuilds its children by filtering the variant's zones or
 * components, letting each item attach itself. On dd_OnException_Tree, doDefault notifies the
 * parent node, selects the matching object in the 3D view and then calls setForm. setForm picks a
 * single form or a tabbed form set by kind and program scope.
 */
using BranoRia;
using TallaNia;
using RS_Forms;
using System.Windows.Forms;

namespace Building_3D
{
    public class Universal_TreeNode: C_Basic
    {
        /// <summary>
        /// Created once in the constructor; setTreeNode re-parents and refills this same node
        /// rather than replacing it.
        /// </summary>
        public LinkedTreeNode TN = null;
        /// <summary>
        /// Any value outside 1 to 10 gets icon 0, an empty label, no children and no form.
        /// </summary>
        public int kind = 0;

        /// <summary>
        /// Static, so every instance shares these remembered tab indexes, which are handed to
        /// setNewFormTabs.
        /// </summary>
        public static Int_N tabIndex1 = new Int_N(0);
        public static Int_N tabIndexPHventilation = new Int_N(0);

        public Universal_TreeNode(int kind, d_Variant pVar, d_Zone Zone)
        {
            this.pVar = pVar;
            this.Zone = Zone;
            // dZC stays null when no zone is given, and kinds 7 to 10 pass dZC straight to their
            // forms.
            if (Zone != null) this.dZC = Zone.Conditions;
            this.kind = kind;
            int imageNr = 0;
            // Example: kind 2 gives icon 6, while kinds 7 to 10 all share icon 26.
            switch (kind)
            {
                case 1: imageNr = 3; break;
                case 2: imageNr = 6; break;
                case 3: imageNr = 13; break;
                case 4: imageNr = 35; break;
                case 5: imageNr = 36; break;
                case 6: imageNr = 39; break;
                case 7:         // Temperature
                case 8:         // Rel. Humidity
                case 9:         // CO2 Content
                case 10:        // Ventilation
                    imageNr = 26; break; 
            }
            // Runs after kind and pVar are assigned, because ToString reads both to build the
            // label.
            TN = new LinkedTreeNode(ToString(), this, imageNr, imageNr);
        }

        public d_Variant pVar;
        public d_Zone Zone;
        public d_ZoneConditions dZC;

        public override string ToString()
        {
            string s = "";
            switch (kind)
            {
                case 1:
                    // If neither scope branch matches, s stays empty and the label is blank.
                    if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                        s = "Simulated zones";
                    else if (SC_ProgData.Scope_PassiveHouse())
                    {
                        // Building 1 heated zone PH case: zone variable!
                        if (pVar != null)
                        {
                            // Needs at least one entry in ListBuildingTypePH, and that entry must
                            // be a dBuildingPart_PH for the cast.
                            dBuildingPart_PH zBP = (dBuildingPart_PH)pVar.PH_Variant.ListBuildingTypePH[0];
                            s = SC_D.tr("PH case");
                            s += ": " + zBP.ToString();
                        }
                    }
                    break;
                case 2: s = "Attached zones"; break;
                case 3: s = "Remaining elements"; break;
                case 4: s = "Visualized components"; break;
                case 5: s = "Not visualized components"; break;
                case 6: s = "Thermal bridges"; break;

                case 7: s = "Temperature"; break;
                case 8: s = "Relative humidity"; break;
                case 9: s = "Max. CO2 concentration"; break;
                case 10:
                    if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                        s = "Ventilation";
                    else if (SC_ProgData.Scope_PassiveHouse())
                        s = "Ventilation/Rooms";
                    break;
            }
            // Every label, including the PH case text, goes through SC_D.tr before it is returned.
            return SC_D.tr(s);
        }
        public void setTreeNode(TreeNode tnp)
        {
            // Removing before adding keeps the node from appearing twice when this is called again
            // for the same parent.
            tnp.Nodes.Remove(this.TN);
            tnp.Nodes.Add(this.TN);
            this.TN.Text = ToString();
            setTreeNode();
        }

        public void setTreeNode()
        {
            bool doAdd = true;
            // Children are cleared and rebuilt from the current building data on every call; each
            // zone or component adds its own node.
            this.TN.Nodes.Clear();
            if (this.kind == 1)
            {
                foreach (d_Zone zo in pVar.Building.ListZones)
                {
                    if (zo.isHeatedZone())
                    {
                        zo.setTreeNode(this.TN);
                    }
                }
            }
            else if (this.kind == 2)
            {
                foreach (d_Zone zo in pVar.Building.ListZones)
                {
                    if (zo.isAttachedZone())
                        zo.setTreeNode(this.TN);
                }
            }
            else if (this.kind == 3)
            {
                foreach (d_Component co in pVar.Building.ListComponent)
                {
                    // Only components with a negative zone id on both sides are listed here.
                    if (co.IdentNrZone.Val < 0 && co.IdentNrZoneTo.Val < 0)
                        co.setTreeNode(this.TN);
                }
            }
            else if (this.kind == 4)
            {
                // Kinds 4 and 5 need a non-null Zone, because each component's IdentNrZone is
                // compared with Zone.IdentNr.
                foreach (d_Component co in pVar.Building.ListComponent)
                {
                    //GEOMETRY_1 18.04.2016
                    if (co.Visual.Val && co.IdentNrZone.Val == Zone.IdentNr.Val)
                    {
                        // While the WUFIplus calculation flag is set, each component's own
                        // relevance decides; otherwise doAdd stays true and every matching
                        // component is listed.
                        if (SC_ProgData.isWUFIplusCalculating)
                            doAdd = co.isRelevantCalcWUFIplus();
                        if (doAdd)
                            co.setTreeNode(this.TN);
                    }
                }
            }
            else if (this.kind == 5)
            {
                foreach (d_Component co in pVar.Building.ListComponent)
                {
                    //GEOMETRY_1 18.04.2016
                    if (!(co.Visual.Val) && co.IdentNrZone.Val == Zone.IdentNr.Val)
                    {
                        if (SC_ProgData.isWUFIplusCalculating)
                            doAdd = co.isRelevantCalcWUFIplus();
                        if (doAdd)
                            co.setTreeNode(this.TN);
                    }
                }
            }
        }

        public override void doDefault(Num_doDefault dodef)
        {
            if (dodef == Num_doDefault.dd_OnException_Tree)
            {
                // Assumes TN has a LinkedTreeNode parent whose pData is a C_Basic; that parent
                // gets its after-select event before the 3D selection and the form.
                LinkedTreeNode parent = (LinkedTreeNode)this.TN.Parent;
                C_Basic anP = (C_Basic)parent.pData;
                anP.doDefault(Num_doDefault.dd_OnAfterSelect_Tree);
                // Kinds 4, 5, 6 and 10 select the zone in the 3D view; the rest pass their kind
                // number, so kind 7 passes 7.
                if (kind == 4) // components
                    SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, Zone);
                else if (kind == 5 || kind == 6 || kind == 10)
                {
                    SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, Zone);
                }
                else
                    SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, kind);
                this.setForm();
            }
            else if (dodef == Num_doDefault.dd_SetTreeNodeKosClear)
            {
                // Only the label is recomputed; the child nodes are left as they are.
                this.TN.Text = ToString();
            }
            else if (dodef == Num_doDefault.dd_IntDialog_TabIndexeSetzen)
            {
                // Tab indexes are set only when the active dialog number is 2.
                if ((Form_BaseIntDialog.NrActDialog == 2))
                {
                    Form_BaseIntDialog.SetTabIndexe(new int[] { 0, 1, 2, 3 });
                }
            }
            else
            {
                // Every other event goes to the shared handler together with this node.
                SC_ProgData.doDefault_TreeNode(dodef, this.TN);
            }
        }

        public void setForm()
        {
            // Toolbar buttons are hidden first, even for kinds that then open no form.
            SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
            if (this.kind == 1)
                setFormHeatedZone_PHcase();
            else if (this.kind == 2)
                SC_ProgData.setForm(new Form_AttachedZones(), this);
            else if (this.kind == 3)
                SC_ProgData.setForm(new Form_NotRelevantElements(), this);
            else if (this.kind == 4 || this.kind == 5)
                SC_ProgData.setForm(new Form_Components(), this);
            else if (this.kind == 6)
                SC_ProgData.setForm(new FormPH_ThermalBridges(), this);
            else if (this.kind == 7)
                SC_ProgData.setForm(new Form_ZoneConditionsTemperature_WUFIplus(),dZC);
            else if (this.kind == 8)
                SC_ProgData.setForm(new Form_ZoneConditionsRelHumidity_WUFIplus(),dZC);
            else if (this.kind == 9)
                SC_ProgData.setForm(new Form_File_Period_WUFIplus(PeriodsNr.Zone_MaxCO2Concentration), dZC);
            else if (this.kind == 10)
            {
                if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                    SC_ProgData.setForm(new Form_ZoneConditionsVentilation_WUFIplus(), dZC);
                else if (SC_ProgData.Scope_PassiveHouse())
                {
                    // In Passive House scope, four tab titles pair with four forms in the same
                    // order; the forms are bound to Zone and the chosen tab is kept in
                    // tabIndexPHventilation.
                    SC_ProgData.setNewFormTabs(5, this.Zone,
                        new string[] {
                        "Utilization pattern",
                        "Rooms ventilation",
                        "Summer ventilation",
                        "Exhaust ventilation"
                       },
                        new Form[] {
                        new FormPH_Rooms_UtilPatternVent(),
                        new FormPH_ZoneVentilation(),
                        new FormPH_ZoneVentilationSummer(),
                        new FormPH_ExhaustVent()
                    },Universal_TreeNode.tabIndexPHventilation);              
                }
            }

        }

        private void setFormHeatedZone_PHcase()
        {
            // Picks a single form for WUFIplus or DIN 4108-2 scope, or a four-tab set for Passive
            // House; in any other scope nothing is shown.
            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                SC_ProgData.setForm(new Form_HeatedZones_(), this);
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                // Unlike the ventilation tabs, this set is bound to this node and remembers its
                // tab in tabIndex1.
                SC_ProgData.setNewFormTabs(2, this,
                    new string[] {
                        "General",
                        "Additional data",
                        "Foundation interface",
                        "Manual J"
                       },
                        new Form[] {
                        new Form_HeatedZones_(),
                        new FormPH_MainAdditionalData(),
                        new FormPH_BootomSlab(),
                        new FormPH_Manual_J()
                    },Universal_TreeNode.tabIndex1);
            }
        }
    }

}
