/*
 * Manages the building variant's collection of 3D objects and prepares it for the WUFIplus
 * calculation. The list is shown in the project tree and edited in Form_3Dobjects. For the
 * calculation, CheckData_WUFIplus_ counts which objects are relevant. sendDataToDLL then passes
 * the used boundary conditions, the 3D objects and the materials to the DLL, numbering each one
 * consecutively. CheckData_WUFIplus_ must run before the DLL transfer, because only then are the
 * boundary condition usage counts and the isRelevantCalc flags it reads set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BranoRia;

namespace Building_3D
{
    public class d_3Dobjects : C_Basic
    {
        public List_3Dobject List3Dobject;
        public TallaNia.LinkedTreeNode TN;
        public d_Variant pVar;
        /// <summary>
        /// Holds the number of objects flagged isRelevantCalc at the last CheckData_WUFIplus_ run;
        /// it stays 0 when the list is empty.
        /// </summary>
        public int CountRelevantCalc3DObjects = 0;

        public d_3Dobjects(d_Variant pVar)
        {
            this.pVar = pVar;
            List3Dobject = new List_3Dobject(pVar);
            // Identification numbers for new 3D objects start at 1 in this list.
            List3Dobject.SetMinUniqeIdentNr(1);
            TN = new TallaNia.LinkedTreeNode(ToString(), this, 41, 41);
        }//public d_3Dobjects(d_Variant pVar)

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Deep and shallow get requests add nothing here; every other request, including
            // set_Variables_of_ListWithResults, passes the object list to the base class.
            if (NumGetObjects == Num_GetObjects.get_GetObjectsDeep || NumGetObjects == Num_GetObjects.get_GetObjectsShallow_)
            {
            }
            else if (NumGetObjects == Num_GetObjects.set_Variables_of_ListWithResults)
            {
                base.getObjects(List3Dobject);
            }
            else base.getObjects(List3Dobject);
        }//public override void getObjects(...)

        public override string ToString()
        {
            return SC_D.tr("3D-Objects");
        }//public override string ToString()

        public void setTreeNode(TreeNode tnp)
        {
            // Removing before adding keeps a single copy of TN under tnp, even when TN was already
            // attached there.
            tnp.Nodes.Remove(TN);
            tnp.Nodes.Add(TN);
            this.setTreeNode();
        }//public void setTreeNode(TreeNode tnp)

        public void setTreeNode()
        {
            this.TN.Nodes.Clear();
            // While WUFIplus is calculating, only objects relevant to the calculation get a child
            // node; otherwise every object is listed.
            if (SC_ProgData.isWUFIplusCalculating)
            {
                foreach (d_3Dobject O3D in List3Dobject)
                {
                    if (O3D.O3DBasic.isRelevantCalc)
                        O3D.setTreeNode(TN);
                }
            }
            else
            {
                foreach (d_3Dobject O3D in List3Dobject)
                {
                  O3D.setTreeNode(TN);
                }

            }
        }//public void setTreeNode()

        public override void doDefault(Num_doDefault dodef)
        {
            SC_ProgData.doDefault_TreeNode(dodef, TN);
            switch (dodef)
            {
                case Num_doDefault.forDisplayForm:
                    // When WarnVersionExit returns true, neither the form nor the 3D view
                    // selection is touched.
                    if (SC_ProgData.WarnVersionExit()) return;
                    this.setForm();
                    SC_ProgData.formOGL.ObjectSelectedExtern(SC_ProgData.VariantAct.Building, SC_ProgData.VariantAct.Building);
                    break;
                case Num_doDefault.forRename:
                    this.TN.Text = ToString();
                    break;
            }//switch
        }//public void doDefault(Num_doDefault dodef);

        public void setForm()
        {
            SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
            // An open Form_3Dobjects is reused and refilled, unless coNotForceNewForm is false or
            // another form type is active; in those cases a new form is created.
            if ((SC_ProgData.ActForm != null) && (SC_ProgData.coNotForceNewForm)
                && (SC_ProgData.ActForm is Form_3Dobjects))
                ((Form_3Dobjects)SC_ProgData.ActForm).setData(this);
            else SC_ProgData.setForm(new Form_3Dobjects(), this);
        }//public void setForm()

        public void AfterLoad()
        {
            foreach (d_3Dobject O3D in List3Dobject) O3D.AfterLoad();
        }//public void AfterLoad()

        public void CheckData_WUFIplus_()
        {
            CountRelevantCalc3DObjects = 0;
            // With an empty list, the boundary condition assignments are not built and the count
            // stays 0.
            if (List3Dobject.Count <= 0) return;
            pVar.CreateAssignAssemblies_ListBoundaryConditionTo3DObjects();
            foreach (d_3Dobject obj in List3Dobject)
            {
                obj.CheckData_WUFIplus_();
                if (obj.O3DBasic.isRelevantCalc) CountRelevantCalc3DObjects++;
            }
        }//public void CheckData_WUFIplus_()

        public void sendDataToDLL()
        {
            if (List3Dobject.Count == 0) return;
            int Count = 0;
            // First pass: counts the boundary conditions with CountUsed above zero, so the DLL can
            // be told how many to expect.
            foreach (d_BoundaryConditionTo3DObjects item in pVar.ListBoundaryConditionTo3DObjects)
            {
                if (item.CountUsed > 0) Count++;
            }//foreach
            if (Count > 0)
            {
                SC_WUFIplus.setBoundaryConditions_dll(SC_WUFIplus.idVar, Count);
                Count = 0;
                // Second pass: only used conditions are sent and numbered consecutively. For
                // example, CountUsed values of 2, 0, 1 give Count 2, and the indices 0 and 1 go to
                // the first and third conditions.
                foreach (d_BoundaryConditionTo3DObjects item in pVar.ListBoundaryConditionTo3DObjects)
                {
                    if (item.CountUsed > 0)
                    {
                        item.sendDataToDLL(Count);
                        item.index_dll_ = Count;
                        Count++;
                    }
                }//foreach
            }//if

            // Sends the current ActIndex3Dobject and ActIndex3DMaterial counters before
            // ActIndex3Dobject is reset below. getMatBoundaryCond advances ActIndex3DMaterial the
            // first time each material is used.
            SC_WUFIplus.set3DObjects_dll(SC_WUFIplus.idVar, SC_ProgData.ActIndex3Dobject, SC_ProgData.ActIndex3DMaterial);

            SC_WUFIplus.sendMaterials3DToDLL(false);

            // Relevant objects get consecutive DLL indices, and irrelevant ones are skipped. For
            // example, relevance yes, no, yes gives index_dll 0 and 1, and ActIndex3Dobject ends
            // at 2.
            SC_ProgData.ActIndex3Dobject = 0;
            for (int i = 0; i < List3Dobject.Count; i++)
            {
                d_3Dobject item = (d_3Dobject)List3Dobject[i];
                if (item.O3DBasic.isRelevantCalc)
                {
                    item.index_dll = SC_ProgData.ActIndex3Dobject;
                    item.sendDataToDLL();
                    SC_ProgData.ActIndex3Dobject++;
                }
            }//for

        }//public void sendDataToDLL()
    }//public class d_3Dobjects : C_Basic
}//namespace
