/*
 * Holds the list of HVAC systems of one building variant and acts as the single entry point for
 * everything done to them as a group: the model tree node, the editing form, plausibility checks,
 * the hand-over to the simulation DLL, reading results back, and report output. Most methods loop
 * over ListHVACsys and delegate to each d_HVACsys, its devices and its zone assignments. For a
 * calculation, the expected order is CheckData_WUFIplus, then sendDataToDLL, then
 * getResultFromDll. sendDataToDLL stores an index_dll on each system, and getResultFromDll later
 * uses it to skip systems with index -1. Old files are converted once after loading, turning
 * ListHVACsysObsolete entries into ListHVACsys entries.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using passive;
using RS_Output;
using BranoRia;
using TallaNia;

namespace Building_3D
{
    public  class d_HVAC : C_Basic
    {
        /// <summary>
        /// Tree node for this object; it is created once in the constructor and detached and
        /// re-attached by setTreeNode.
        /// </summary>
        public LinkedTreeNode TN;
        public d_Variant pVar;
        /// <summary>
        /// Entries read from files with DataVersion below 15; BeforeAfter_LoadSave turns them into
        /// ListHVACsys entries and then empties this list.
        /// </summary>
        public List_HVACsysObsolete ListHVACsysObsolete = new List_HVACsysObsolete();
        public List_HVACsys ListHVACsys = new List_HVACsys();
        /// <summary>
        /// Result of Calc_CountDetailedSystems; it stays stale until that method runs again.
        /// </summary>
        public int CountDetailedSystems;
        public d_HVAC(d_Variant pVar)
        {
            this.pVar = pVar;
            // Identification numbers of systems in this list start at 1.
            ListHVACsys.SetMinUniqeIdentNr(1);
            ListHVACsys.pVar = pVar;
            // The label comes from ToString, so it reflects the program scope at construction
            // time; setTreeNode and doDefault refresh it later.
            TN = new LinkedTreeNode(this.ToString(), this, 7, 7);
            SC_ProgData.setHintNrs(this);
        }
        #region TStoString

        /// <summary>
        /// Returns a translated label that depends on the active program scope; outside both
        /// checked scopes it returns the fixed text "HVAC" without translation.
        /// </summary>
        public override string ToString()
        {
            if (SC_ProgData.Scope_WUFIplus()) return SC_D.tr("HVAC");
            else if (SC_ProgData.Scope_PassiveHouse()) return SC_D.tr("Systems");
            else return "HVAC"; ;
        }
        #endregion ToString

        #region Object-List

        //Liste aller Unterobjekte
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // The GE3D SQL and JSON exports see only the current systems, under the collection
            // name "Systems" and the item name "System". Every other mode also includes the
            // obsolete list.
            if (NumGetObjects == Num_GetObjects.GE3D_SQL || NumGetObjects == Num_GetObjects.GE3D_JSON)
            {
                base.getObjects(ListHVACsys, "Systems", "System");
            }
            else base.getObjects(ListHVACsysObsolete, ListHVACsys);
        }

        public void setTreeNode(TreeNode tnp)
        {
            // The node is removed first, so repeated calls never attach it twice, even when the
            // early return below leaves it detached.
            tnp.Nodes.Remove(TN);
            // While a WUFIplus calculation runs in DIN 4108-2 scope, the HVAC branch is left out
            // of the tree entirely.
            if (SC_ProgData.isWUFIplusCalculating && SC_ProgData.Scope_DIN4108_2()) return;
            TN.Text = this.ToString();
            tnp.Nodes.Add(TN);//displays model tree     
            setTreeNode();
        }
        public void setTreeNode()
        {
            // Rebuilds the child nodes from scratch, so systems that were removed from the list
            // also disappear from the tree.
            TN.Nodes.Clear();

            if (SC_ProgData.isWUFIplusCalculating)
            {
                foreach (d_HVACsys ds in ListHVACsys)
                {
                    // During a calculation, systems with Definition 1 or 4 get no tree node;
                    // outside a calculation every system is shown.
                    if (ds.Definition.Val != 1 && ds.Definition.Val != 4) ds.setTreeNode(TN);
                }
                return;
            }

            foreach (d_HVACsys ds in ListHVACsys)
            {
                ds.setTreeNode(TN);
            }
        }


        /// <summary>
        /// Passes the flag unchanged to each system. CheckShareZones_OK calls this with false
        /// before it writes its first share error.
        /// </summary>
        public void AssignZones(bool CreateNewLists)
        {
            foreach (d_HVACsys ds in ListHVACsys)
            {
                ds.AssignZones(CreateNewLists);
            }
        }
        #endregion

        public override void doDefault(Num_doDefault dodef)
        {
            // The generic tree-node handling runs before the HVAC-specific cases.
            SC_ProgData.doDefault_TreeNode(dodef, this.TN);
            switch (dodef)
            {
                case Num_doDefault.MouseClickActivateFormTN:
                    { 
                        setForm();
                        // Passes the building to formOGL's ObjectSelectedExtern as both arguments.
                        SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, pVar.Building); 
                        break; }
                case Num_doDefault.Action_DataToTree:
                    // Refreshes the label so that a change of program scope shows up in the tree.
                    TN.Text = this.ToString();
                    break;
            }
        }
        public void setForm()
        {
            SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
            // An open Form_HVAC is reused and refilled when coNotForceNewForm is set; otherwise a
            // new form is created.
            if (SC_ProgData.ActForm is Form_HVAC && SC_ProgData.coNotForceNewForm) ((Form_HVAC)SC_ProgData.ActForm).setData(this);
            else SC_ProgData.setForm(new Form_HVAC(), this);
        }
        /// <summary>
        /// Validates the zone shares of systems with Definition 1 or 3. For each of the five share
        /// slots, the device id comes from d_HVAC_ZoneAssign.iNr, and the slot is checked only if
        /// the system uses that device. Each share value must pass SC_D.isOK, and the shares of one
        /// slot must add up to less than 1.0002. OK is shared across all systems and slots, so
        /// after the first failure every later check is skipped, although the loops still run to
        /// the end.
        /// </summary>
        public bool CheckShareZones_OK()
        {
            string sError = "";
            bool OK = true;
            // Makes sure AssignZones(false) runs only once, before the first share error is
            // reported; the message text uses za.zd.
            bool isFirswt = true;
            int ID;
            double AccuSum = 0;
            foreach (d_HVACsys ds in ListHVACsys)
            {
                // Only systems with Definition 1 or 3 carry per-zone shares; all others are
                // skipped.
                if (ds.Definition.Val != 1 && ds.Definition.Val != 3) continue;
                for (int i = 0; i < 5; i = checked(i + 1))
                {
                    // The sum restarts for every slot, so each slot is limited to 1 on its own and
                    // not across slots.
                    AccuSum = 0;
                    foreach (d_HVAC_ZoneAssign za in ds.ListHVAC_ZoneAssign)
                    {
                        if (OK)
                        {
                            ID = d_HVAC_ZoneAssign.iNr[i];
                            if (ds.ListHVACdevice.iUsed(ID))

                            {
                                OK = SC_D.isOK(out sError, za.SharePercent[i]);
                                if (OK) AccuSum = AccuSum + za.SharePercent[i].Val;
                                else
                                {
                                    if (isFirswt)
                                    { AssignZones(false); isFirswt = false; }
                                    SC_ProgData.addErrorText(sError + ", " + za.zd.ToString(), ds, 6);
                                }
                            }
                        }
                    }
                    if (OK)
                    {
                        // The sum allows a small rounding tolerance. For example, 0.6 + 0.40015 =
                        // 1.00015 passes, while 0.6 + 0.5 = 1.1 fails and names the device of that
                        // slot in the error.
                        OK = AccuSum < 1.0002;
                        if (!OK)
                        {
                            sError = SC_D.tr("Zone coverage for") + " " + d_HVACdevice.ShortNameUsed(d_HVAC_ZoneAssign.iNr[i]);
                            sError = sError + " " + SC_D.tr("exceeds") + " 1";
                            SC_ProgData.addErrorText(sError, ds, 6);
                        }

                    }
                }
                // For Definition 3, share slot 2 may be positive for at most one zone. If two
                // zones have a slot-2 share of 0.5, the error is added. This error does not change
                // OK, so the method can still return true.
                if (OK && ds.Definition.Val == 3)
                {
                    int Aggregator = 0;
                    foreach (d_HVAC_ZoneAssign za in ds.ListHVAC_ZoneAssign)
                    {
                        if (za.SharePercent[2].Val > 0.0001) Aggregator = checked(Aggregator + 1);
                    }
                    if (Aggregator > 1)
                        SC_ProgData.addErrorText(SC_D.tr("In case of mechanical ventilation with cooling, dehumification, humidification and reheating only one zone can be assigned"), ds, 6);
                }
            }
            return OK;
        }
        /// <summary>
        /// Acts only after loading: on the "after" call, when the file's DataVersion is below 15.
        /// Each obsolete entry becomes a new system with Definition 1 and exactly one device.
        /// Emptying the obsolete list at the end keeps the conversion from running a second time.
        /// </summary>
        public override void BeforeAfter_LoadSave(bool before, bool coLoad) //Before always before and after always after!
        {
            if (coLoad)
            {
                if (!before)
                {
                    int i, k;
                    if (SC_LS.DataVersion < 15)
                    {

                        int reihe = 0;
                        int k_neu;
                        // Maps the obsolete kind (1 to 5) to a usage slot of the new device: kind
                        // 1 goes to slot 0, 2 to 2, 3 to 4, 4 to 5, and 5 to 3. A kind outside 1
                        // to 5 would index past the array.
                        int[] reihenf = new int[5] { 0, 2, 4, 5, 3 };
                        for (i = 0; i < ListHVACsysObsolete.Count; i = checked(i + 1))
                        {
                            d_HVACsysObsolete hob = ((d_HVACsysObsolete)ListHVACsysObsolete[i]);
                            reihe = hob.kind.Val;
                            k_neu = reihenf[checked(reihe - 1)];

                            d_HVACsys_General hg = (d_HVACsys_General)(object)hob.HVACsys;

                            d_HVACsys hs = new d_HVACsys(pVar);
                            hs.Name.s = hob.Name.s;
                            // An empty name, or a name of a single space, is replaced by the text
                            // of the obsolete kind.
                            if (hs.Name.s == "" || hs.Name.s == " ") hs.Name.s = hob.kind.ToString();
                            hs.Definition.Val = 1;

                            d_HVACdevice hv = new d_HVACdevice(hs);
                            // The entry that lands in usage slot 3 (old kind 5) gets device kind
                            // 1; every other entry gets device kind 7.
                            if (k_neu == 3)
                            {
                                hv.kind.Val = 1;
                            }
                            else
                            {
                                hv.kind.Val = 7; //HS_BoilerKind
                            }
                            // Only the mapped usage slot is switched on, and it receives the old
                            // periods, file data and unit.
                            hv.Usage[k_neu].UsedFor.Val = true;
                            hv.Usage[k_neu].ListPeriod.Assign(hg.ListPeriod);
                            hv.Usage[k_neu].FileData.Assign(hg.FileData);
                            hv.Usage[k_neu].Unit.Assign(hg.Unit);

                            hs.ListHVAC_ZoneAssign.Assign(hg.ListHVAC_ZoneAssign_);
                            foreach (d_HVAC_ZoneAssign za in hs.ListHVAC_ZoneAssign)

                            {
                                // The old per-zone Percentage is copied into all five share slots,
                                // so every usage shares the zone the same way.
                                for (k = 0; k < 5; k = checked(k + 1)) za.SharePercent[k].Assign(za.Percentage);
                            }
                            hs.ListHVACdevice.Add(hv);
                            ListHVACsys.Add(hs);
                        }
                        ListHVACsysObsolete.Clear();
                    }
                }
            }
        }
  
        /// <summary>
        /// Returns the first device of kind 1, searching systems and their devices in list order.
        /// If there is none, it returns this HVAC object, so callers always get an object back.
        /// </summary>
        public object getFirstObjectVentdevice()
        {
            object o = this;
            foreach (d_HVACsys ds in ListHVACsys)
            {
                foreach (d_HVACdevice dd in ds.ListHVACdevice)
                {
                    if (dd.kind.Val == 1)
                    {
                        // The check against this keeps the first match; later matches do not
                        // overwrite it.
                        if (o == this) o = dd;
                    }
                }
            }
            return o;
        }

        /// <summary>
        /// Collects every device of the given kind across all systems, in list order; the list is
        /// empty if none match.
        /// </summary>
        public List<d_HVACdevice> getListDevice(int devkind)
        {
            List<d_HVACdevice> ldevice = new List<d_HVACdevice>();
            foreach (d_HVACsys ds in ListHVACsys)
            {
                foreach (d_HVACdevice dd in ds.ListHVACdevice)
                {
                    if (dd.kind.Val == devkind) ldevice.Add(dd);
                }
            }
            return ldevice;
        }

        /// <summary>
        /// The type of o chooses the list that is searched: ventilation distributions or devices.
        /// It returns true if any system holds the number. For any other type of o it returns
        /// false.
        /// </summary>
        public bool IdNrexists(int idnr, object o)
        {
            bool OK = false;
            if (o is List_HVACsysDistribution_Vent)
            {
                foreach (d_HVACsys ds in ListHVACsys)
                {
                    if (ds.PH_HVACsys.ListDistributionVent.getObjectWithNr(idnr) != null) OK = true;
                }
            }
            else if (o is List_HVACdevice)
            {
                foreach (d_HVACsys ds in ListHVACsys)
                {
                    if (ds.ListHVACdevice.getObjectWithNr(idnr) != null) OK = true;
                }
            }
            return OK;
        }
        /// <param name="index__H_DHW_C_V_H_D">0=H, 1=DHW, 2=C, 3=V only Air, 4=H only Air, 5=D</param>
        public bool isZoneAssignedWithMechVent(d_Zone dz, int index__H_DHW_C_V_H_D)
        {
            bool OK = false;
            bool[] useKind = new bool[6];
            foreach (d_HVACsys ds in ListHVACsys)
            {
                // The same flag array is passed to every system and is not reset between them. The
                // result is therefore true if any system that serves the zone sets the requested
                // flag.
                if (ds.UsedByZone(dz.IdentNr.Val, ref useKind))
                {
                    if (useKind[index__H_DHW_C_V_H_D]) OK = true;
                }
            }
            return OK;
        }
        /// <summary>
        /// True as soon as any system's DHW distribution uses a CalculationMethodeIndividualPipes
        /// value other than 1; false for an empty list.
        /// </summary>
        public bool coHotWaterPipingUsed_PH()
        {
            bool OK = false;
            foreach (d_HVACsys ds in ListHVACsys)
            {
                if (ds.PH_HVACsys.PH_DistributionDHW.CalculationMethodeIndividualPipes.Val != 1) OK = true;
            }
            return OK;
        }
        public void ActualizeStartEndDateTime(DateTime start, DateTime end)
        {
            foreach (d_HVACsys ds in ListHVACsys) ds.ActualizeStartEndDateTime(start, end);
        }
        /// <summary>
        /// The inner condition Definition &gt; 1 already implies the outer one. The result is
        /// therefore the number of systems with Definition above 1. For example, Definitions 1, 3
        /// and 104 give 2.
        /// </summary>
        public void Calc_CountDetailedSystems()
        {
            CountDetailedSystems = 0;
            foreach (d_HVACsys ds in ListHVACsys)
            {
                if (ds.CountUsed > 0 || ds.Definition.Val != 1)
                {
                    if (ds.Definition.Val > 1) CountDetailedSystems=checked(CountDetailedSystems+1);
                }
            }
        }
        /// <summary>
        /// Runs only if the zone shares pass. Each system that is used, or whose Definition is not
        /// 1, is checked only while SC_ProgData.OKcalc is still true. The method counts systems
        /// with Definition above 100 and reports an error when there are more than one.
        /// </summary>
        public void CheckData_WUFIplus()
        {
            if (CheckShareZones_OK())
            {
                int countComplexSystems = 0;
                foreach (d_HVACsys ds in ListHVACsys)
                {
                    if (ds.CountUsed > 0 || ds.Definition.Val != 1)
                    {
                        if (SC_ProgData.OKcalc)
                        {
                            ds.CheckData_WUFIplus();
                            if (ds.Definition.Val > 100) countComplexSystems = checked(countComplexSystems + 1);
                        }
                    }
                }
                if (SC_ProgData.OKcalc)
                {
                    if (countComplexSystems > 1) SC_ProgData.addErrorText(SC_D.tr("Only one detailed system (excluding mech. vent.) can be defined") + ".", this, 0);
                }
            }

        }
        /// <summary>
        /// Transfers all relevant systems to the simulation DLL. The first loop gives the relevant
        /// systems consecutive index_dll values and marks the rest with -1. For example, a used
        /// system, an unused system with Definition 1, and a system with Definition 3 get 0, -1 and
        /// 1, and the DLL is told to expect 2. The second loop sends each system's header, its zone
        /// shares, its devices and its distribution units, with a running device index.
        /// </summary>
        public void sendDataToDLL()
        {
            int ico = 0;
            foreach (d_HVACsys ds in ListHVACsys)
            {
                // A system counts if it is used, or if its Definition is not 1 and the scope is
                // not DIN 4108-2. This same condition is repeated in the second loop and must stay
                // identical there.
                if (ds.CountUsed > 0 || ((ds.Definition.Val != 1) && (!SC_ProgData.Scope_DIN4108_2())))
                {
                    ds.index_dll = ico;
                    ico = checked(ico + 1);
                }
                else ds.index_dll = -1;
            }
            // If no system qualifies, nothing at all is sent to the DLL, not even a system count.
            if (ico > 0)
            {
                SC_WUFIplus.setHVAC_dll(SC_WUFIplus.idVar, ico);
                d_HVACsys ds;
                int iDevice;
                for (int k = 0; k < ListHVACsys.Count; k = checked(k + 1))
                {
                    ds = (d_HVACsys)ListHVACsys[k];
                    if (ds.CountUsed > 0 || ((ds.Definition.Val != 1) && (!SC_ProgData.Scope_DIN4108_2())))
                    {
                        int iCount = 0;
                        int iUsage = 0;
                        // Zone assignments are refreshed against the building's current zones
                        // before any share is sent.
                        ds.ListHVAC_ZoneAssign.AssignZones_(true, pVar.Building.ListZones);

                        // For Definition 1, the number of usages comes from the devices
                        // themselves. The header, shares and devices are sent only if that number
                        // is above 0.
                        if (ds.Definition.Val == 1)
                        {
                            foreach (d_HVACdevice dd in ds.ListHVACdevice)
                            {
                                dd.countDevice_Ideal(ref iUsage, ref iCount);
                            }
                            if (iUsage > 0)
                            {
                                SC_WUFIplus.setHVACsystemData_dll(SC_WUFIplus.idVar, ds.index_dll, ds.Definition.Val, ds.ListHVAC_ZoneAssign.Count, iUsage);
                                sendZoneShareToDLL(ds);

                                iDevice = 0;
                                foreach (d_HVACdevice dd in ds.ListHVACdevice)
                                {
                                    dd.sendDataToDll_Ideal(ds, ref iDevice);
                                }
                            }
                        }
                        else
                        {
                            // In DIN 4108-2 scope, systems with a Definition other than 1 keep
                            // their index_dll but send no data.
                            if (!SC_ProgData.Scope_DIN4108_2())
                            {
                                // By default every device counts as one usage. Definition 1100
                                // starts from 0, and Definition 4 counts only through the kind-7
                                // devices.
                                iUsage = ds.ListHVACdevice.Count;
                                if (ds.Definition.Val == 1100) iUsage = 0;

                                if (ds.Definition.Val == 4)
                                {
                                    iUsage = 0;
                                    foreach (d_HVACdevice dd in ds.ListHVACdevice)
                                    {
                                        if (dd.kind.Val == 7) dd.countDevice_Ideal(ref iUsage, ref iCount);
                                    }
                                }
                                bool OK = ds.UsedOnlyForDHW();
                                // Definitions above 101, and Definition 4, add one usage per
                                // radiator, Tab, TabKlimaBrunnen and split distribution unit;
                                // these are sent later in the same order.
                                if (ds.Definition.Val > 101 || ds.Definition.Val == 4) iUsage = checked(iUsage + (ds.Distribution.List_Radiator.Count + ds.Distribution.List_Tab.Count + ds.Distribution.List_TabKlimaBrunnen.Count + ds.Distribution.List_SplitDistributionUnit.Count));//Radiator/Tab/TabKlimaBrunnen/SplitDistribution
                                if (ds.Definition.Val == 104) iUsage = checked(iUsage + 1);//DHWsystem
                                if (iUsage > 0)
                                {
                                    // When detailed DHW applies, one extra usage is reserved, and
                                    // the DHW and cold water temperature periods are sent before
                                    // the system header.
                                    if (ds.DHW_DetailedRelevant())
                                    {
                                        iUsage = checked(iUsage + 1);
                                        SC_WUFIplus.SetPeriods_dll(6, ds.index_dll, 0, 0, ds.ListPeriodDHW, ds.FileDataDHW, 1, 0, ds.UnitDHW);
                                        SC_WUFIplus.SetPeriods_dll(6, ds.index_dll, 0, 1, ds.ListPeriodColdWaterTemperature, ds.FileDataColdWaterTemperature, 1, 0, ds.UniColdWaterTemperature);
                                    }
                                    // Only Definition 3 sends a zone count and per-zone shares;
                                    // other detailed systems report 0 zones.
                                    if (ds.Definition.Val == 3)
                                    {
                                        SC_WUFIplus.setHVACsystemData_dll(SC_WUFIplus.idVar, ds.index_dll, ds.Definition.Val, ds.ListHVAC_ZoneAssign.Count, iUsage);
                                        sendZoneShareToDLL(ds);
                                    }
                                    else SC_WUFIplus.setHVACsystemData_dll(SC_WUFIplus.idVar, ds.index_dll, ds.Definition.Val, 0, iUsage);
                                    // iDevice is the position of the next device within this
                                    // system. It is stored in indexDev on each sent object and
                                    // used for its periodic data.
                                    iDevice = 0;
                                    List<double> Params = new List<double>();
                                    foreach (d_HVACdevice dd in ds.ListHVACdevice)
                                    {
                                        if (dd.kind.Val == 7)
                                        {
                                            // Kind-7 devices take the same path as in Definition 1
                                            // systems and advance iDevice themselves through ref.
                                            dd.sendDataToDll_Ideal(ds, ref iDevice);
                                        }
                                        else if (dd.kind.Val != 11)
                                        {

                                            Params.Clear();
                                            dd.setDataInList(Params);

                                            dd.indexDev = iDevice;
                                            SC_WUFIplus.setHVACdeviceDetailedParams(SC_WUFIplus.idVar, ds.index_dll, iDevice, dd.ID_dll(), Params.Count, Params.ToArray());
                                            if (dd.isOnOffRelevant())
                                            {
                                                dd.periodsOnOff.sendDataToDLL(2, ds.index_dll, iDevice);
                                            }
                                            // A kind-5 device also sends its HeatSource as a
                                            // separate device right after it. That takes one more
                                            // index, with the HeatSource's kind as its id.
                                            if(dd.kind.Val == 5)
                                            {
                                                iDevice = checked(iDevice + 1);
                                                Params.Clear();
                                                dd.HeatSource.setDataInList(Params);
                                                dd.HeatSource.indexDev = iDevice;
                                                SC_WUFIplus.setHVACdeviceDetailedParams(SC_WUFIplus.idVar, ds.index_dll, iDevice, dd.HeatSource.kind.Val, Params.Count, Params.ToArray());
                                            }
                                            iDevice = checked(iDevice + 1);
                                        }
                                    }
                                    // Distribution units are sent after the devices, with fixed
                                    // type ids: 100 for radiators, 200 for Tab, 1100 for
                                    // TabKlimaBrunnen and 700 for split units.
                                    if (ds.Definition.Val > 101 || ds.Definition.Val==4)//Radiator/Tab/TabKlimaBrunnen
                                    {
                                        foreach (d_Radiator dd in ds.Distribution.List_Radiator)
                                        {
                                            Params.Clear();
                                            dd.setDataInList(Params);
                                            dd.indexDev = iDevice;
                                            SC_WUFIplus.setHVACdeviceDetailedParams(SC_WUFIplus.idVar, ds.index_dll, iDevice, 100, Params.Count, Params.ToArray());
                                            iDevice = checked(iDevice + 1);
                                        }
                                        foreach (d_Tab dd in ds.Distribution.List_Tab)//Tab
                                        {
                                            Params.Clear();
                                            dd.setDataInList(Params, pVar);
                                            dd.indexDev = iDevice;
                                            SC_WUFIplus.setHVACdeviceDetailedParams(SC_WUFIplus.idVar, ds.index_dll, iDevice, 200, Params.Count, Params.ToArray());
                                            iDevice = checked(iDevice + 1);
                                        }
                                        foreach (d_TabKlimaBrunnen dd in ds.Distribution.List_TabKlimaBrunnen)//TabKlimaBrunnen
                                        {
                                            Params.Clear();
                                            dd.setDataInList(Params, pVar);
                                            dd.indexDev = iDevice;
                                            SC_WUFIplus.setHVACdeviceDetailedParams(SC_WUFIplus.idVar, ds.index_dll, iDevice, 1100, Params.Count, Params.ToArray());
                                            dd.periodsFlowTemperature.sendDataToDLL(2, ds.index_dll, iDevice);
                                            iDevice = checked(iDevice + 1);
                                        }
                                        foreach (d_SplitDistributionUnit dd in ds.Distribution.List_SplitDistributionUnit)
                                        {
                                            Params.Clear();
                                            dd.setDataInList(Params, pVar);
                                            dd.indexDev = iDevice;
                                            SC_WUFIplus.setHVACdeviceDetailedParams(SC_WUFIplus.idVar, ds.index_dll, iDevice, 700, Params.Count, Params.ToArray());
                                            dd.MaxRecirculationAirFlow.sendDataToDLL(2, ds.index_dll, iDevice);
                                            iDevice = checked(iDevice + 1);
                                        }
                                    }

                                    // The DHW entry always comes last. It is sent with type id 300
                                    // and the parameters tap water temperature and -1, and its
                                    // position is stored in indexDevDHW.
                                    if (ds.DHW_DetailedRelevant())
                                    {
                                        Params.Clear();
                                        SC_D.Fill_List(Params, new double[] { ds.Distribution.temperature_tap_water.Val, -1 });
                                        ds.indexDevDHW = iDevice;
                                        SC_WUFIplus.setHVACdeviceDetailedParams(SC_WUFIplus.idVar, ds.index_dll, iDevice, 300, Params.Count, Params.ToArray());
                                        iDevice = checked(iDevice + 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Sends a share only for systems with Definition 1 or 3. For every zone assignment i and
        /// each of the five share slots k, it sends the zone's IdentNr and its share value. The
        /// zone position i follows the order of ListHVAC_ZoneAssign.
        /// </summary>
        public void sendZoneShareToDLL(d_HVACsys ds)
        {

            if (ds.Definition.Val == 1 || ds.Definition.Val == 3)
            {
                d_HVAC_ZoneAssign za;
                for (int i = 0; i < ds.ListHVAC_ZoneAssign.Count; i = checked(i + 1))
                {
                    za = (d_HVAC_ZoneAssign)ds.ListHVAC_ZoneAssign[i];
                    for (int k = 0; k < 5; k = checked(k + 1))
                    {
                        SC_WUFIplus.setHVACZoneAssign_dll(SC_WUFIplus.idVar, ds.index_dll, k, i, za.zd.IdentNr.Val, za.SharePercent[k].Val);
                    }
                }

            }
        }
        /// <summary>
        /// Reads results back after a DLL run. Every system's results are cleared first, so systems
        /// that were not sent (index_dll -1) show no old values. Only Definition 3 systems read
        /// anything: three values under result id 799, with sub-index 1 for the cooling coil, 0 for
        /// the reheating coil and 2 for dehumidification.
        /// </summary>
        public void getResultFromDll()
        {
            d_HVACsys ds;
            for (int i = 0; i < ListHVACsys.Count; i = checked(i + 1))
            {
                ds = (d_HVACsys)ListHVACsys[i];
                ds.mainResults.Clear();//cooling, heating, DHW, dehumidification and humidification have to be 0 for networks etc.
                if (ds.index_dll < 0) continue;
                if (ds.Definition.Val == 3)
                {
                    ds.mainResults.addResult("Net energy cooling coil", UNITid.energy_kWh, SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 799, ds.index_dll, 1));
                    ds.mainResults.addResult("Net energy reheating coil", UNITid.energy_kWh, SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 799, ds.index_dll, 0));
                    ds.mainResults.addResult("Dehumidification", UNITid.electrical_energy_kWh_a, SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 799, ds.index_dll, 2));
                }
            }
        }
        /// <summary>
        /// Calculated results and error-, warning- and hint-texts can be put into an OutputFormOrDocument, and so they will be available 
        /// on Launch Pad's new output window and can be saved in an output document (docx or xlsx).
        /// </summary>
        public void CreateOutput_WUFIplus(C_OutputPredefined OutputPredefined)
        {
            OutputPredefined.NewOutputTopic(SC_D.tr("HVAC"), "WUFI®Passive", SC_ProgData.sFootnote());
            // In DIN 4108-2 scope, only systems with isRelevant_DIN4108 true get an input section,
            // and the method returns before any result section is written.
            bool touchForm_DIN4108_2 = SC_ProgData.Scope_DIN4108_2();
            bool OK = true;
            d_HVACsys ds;
            for (int i = 0; i < ListHVACsys.Count; i = checked(i + 1))
            {
                ds = (d_HVACsys)ListHVACsys[i];
                if (touchForm_DIN4108_2) OK = ds.isRelevant_DIN4108();
                if (OK)
                {
                    OutputPredefined.NewSubTopic(ds.ToString() + ", " + SC_D.tr("Input data"));
                    ds.CreateOutput_InputData(OutputPredefined);
                }
            }
            if (touchForm_DIN4108_2)//no results (at the moment)
            {
                return;
            }
            // Outside DIN 4108-2 scope, all input sections come first, followed by a results
            // section for every system, including systems that were not sent to the DLL.
            for (int i = 0; i < ListHVACsys.Count; i = checked(i + 1))
            {
                ds = (d_HVACsys)ListHVACsys[i];
                OutputPredefined.NewSubTopic(ds.ToString() + ", " + SC_D.tr("Results"));
                ds.CreateOutput_MainResults(OutputPredefined);
            }
        }
        #region Output

        /// <summary>
        /// Draws one of three verification tables at vertical position y and moves y down by the
        /// height of every row it adds. Table 1 lists kind-1 devices, table 2 lists ventilation
        /// ducts, and table 3 lists pipe and storage losses. Table 3 is always drawn; tables 1 and
        /// 2 only when they have rows. Rows i of the model objects are paired with entry i of the
        /// phpp_case lists, so both must be in the same order.
        /// </summary>
        public void createOutputVerificationTable(int nrTable, passive.c_passive phpp_case, ref double y)
        {
            ArrayList ArrayUsedX = new ArrayList();
            double[] ColWidth = null;
            string Kind = "";
            string sText = "";
            Output_SmallTable ST = null;
            double dy = 0.55;
            double heading_dy = 1.0;
            double TotalLength = 0;
            double sum;
            object[] horOpt = null;
            int[] alignm = new int[] { 1, 1, 1, 1, 1 };
            if (nrTable == 1)
            {
                //Devices
                foreach (d_HVACsys ds in pVar.HVAC.ListHVACsys)
                {
                    foreach (d_HVACdevice dd in ds.ListHVACdevice)
                    {
                        if (dd.kind.Val == 1)
                        {
                            ArrayUsedX.Add(dd);
                        }
                    }
                }
                ColWidth = new double[5] { 7, 2.5, 2.5, 2.5, 2.5};
                Kind = "Devices";
                horOpt = new object[] { SC_D.tr("Name"), SC_D.ColumnHeader("HRV / ERV efficiency", UNITid.pc_maxus), SC_D.ColumnHeader("Electric efficiency", UNITid.W_m3h), SC_D.ColumnHeader("Heat recovery~efficiency SHX", UNITid.pc_maxus), SC_D.ColumnHeader("Effective recovery~efficiency", UNITid.pc_maxus)};
            }
            else if (nrTable == 2)
            {
                //Ducts
                foreach (d_HVACsys ds in pVar.HVAC.ListHVACsys)
                {
                    // Ducts are taken only from systems that use device 3.
                    if (ds.ListHVACdevice.iUsed(3))//System with Mech. Vent.
                    {
                        foreach (d_HVACsysDistribution_Vent dd in ds.PH_HVACsys.ListDistributionVent)
                        {
                            ArrayUsedX.Add(dd);
                        }
                    }
                }
                // Each of the three numeric duct columns is 1/0.6, about 1.67, wide.
                sum = 1.0 / 0.6;
                ColWidth = new double[5] { 7, sum, sum, sum ,5 };
                Kind = "Ducts";
                horOpt = new object[] { SC_D.tr("Name"), SC_D.ColumnHeader("Length~(total)*", UNITid.len), SC_D.ColumnHeader("Clear~cross-section", UNITid.area), SC_D.ColumnHeader("U-value**", UNITid.W_mK), SC_D.tr("Assigned~ventilation units") };
            }
            else if (nrTable == 3)
            {
                // Table 3 has three columns, no Kind text, and a lower header row.
                heading_dy = 0.65;
                ColWidth = new double[3] { 4, 3, 3 };
                horOpt = new object[] { SC_D.tr("Region"), SC_D.ColumnHeader("Length", UNITid.len), SC_D.ColumnHeader("Annual heat loss", UNITid.kWh_a) };

            }
            if (ArrayUsedX.Count > 0 || nrTable == 3)
            {
                // Only tables with a Kind get the extra 0.35 gap above them.
                if (Kind != "") y = y + 0.35;
                ST = new Output_SmallTable(SC_D.tr(Kind));
                SC_Output.OP.AddNewEl(ST);
                ST.Y = y;
                ST.dYTop = 0;
                ST.AddRow(heading_dy, enumFont.Normal, horOpt, ColWidth, alignm, new int[] { 0, 1, 2, 3, 4 });
                y = y + heading_dy;
                d_HVACdevice hd;
                d_HVACsysDistribution_Vent us;
                for (int i = 0; i< ArrayUsedX.Count;i=checked(i+1))
                {
                    // Rows beyond the number of entries in phpp_case are skipped, so the longer
                    // list is cut to the shorter.
                    if (nrTable == 1 && phpp_case.VentilationUnit.Count > i)
                    {
                        hd = (d_HVACdevice)ArrayUsedX[i];
                        ST.AddRow(dy, enumFont.Normal, new string[] {hd.getShortName(), phpp_case.VentilationUnit[i].HeatRecoveryEfficiency.ToString("#0.#"), SC_D.ConvertToIPifNecessary(phpp_case.VentilationUnit[i].ElectricEfficiency_Wh_m3,UNITid.Wh_m3).ToString("#0.##"), phpp_case.VentilationUnit[i].SHX_Efficiency_SubsoilHeatExchanger.ToString("#0.#"), phpp_case.VentilationUnit[i].EffectiveHeatRecoveryEfficiency.ToString("#0.#") }, ColWidth, new int[] { 0, 1, 1, 1,1 }, new int[1]);
                        y = y + dy;
                    }
                    else if (nrTable == 2 && phpp_case.VentilationDuctSection.Count > i)
                    {
                        us = (d_HVACsysDistribution_Vent)ArrayUsedX[i];
                        // The row grows with the number of assigned ventilation units, at 0.3 each
                        // and at least 0.55. For example, 3 units give a height of 0.9.
                        sum = Math.Max(dy, us.listAssignedVentUnits.CountVal() * 0.3);
                        string s1;
                        string USum="";
                        sText = "";
                        for (int k = 0; k < us.listAssignedVentUnits.CountVal(); k = checked(k + 1))
                        {
                            s1 = get_Name_HVACdevice(true, us.listAssignedVentUnits.iVal(k));
                            if (k == 0) sText = s1;
                            else sText = sText + ", " + s1;
                        }
                        // The U-value is conductance divided by the thickness in metres. For
                        // example, 0.04 with 25 mm gives 0.04 / 0.025 = 1.6. If the thickness is
                        // 1e-8 mm or less, the cell stays blank.
                        if (phpp_case.VentilationDuctSection[i].InsulationThickness_mm > 0.00000001) USum = get_Scotrolled(phpp_case.VentilationDuctSection[i].ConductanceDuct_W_mK / (0.001 * phpp_case.VentilationDuctSection[i].InsulationThickness_mm), UNITid.W_mK, "#0.##");
                        ST.AddRow(sum, enumFont.Normal, new string[] { us.getName(), SC_D.ConvertToIPifNecessary(phpp_case.VentilationDuctSection[i].LenghtOfDuct_m * phpp_case.VentilationDuctSection[i].Quantity, UNITid.len).ToString("#0.#"), SC_D.ConvertToIPifNecessary(phpp_case.VentilationDuctSection[i].DuctCrossSectionalArea_m2, UNITid.area).ToString("#0.####"), USum, sText}, ColWidth, new int[] { 0, 1, 1, 1,0 }, new int[1]);
                        // The total sums length × quantity. For example, 5 m × 2 plus 3 m × 1
                        // gives 13 m.
                        TotalLength = TotalLength + phpp_case.VentilationDuctSection[i].LenghtOfDuct_m * phpp_case.VentilationDuctSection[i].Quantity;
                        y = y + sum;
                    }
                }

                if (nrTable == 1)
                {
                    ST.AddRow(dy, enumFont.Normal, new string[] { SC_D.tr("Altogether"), phpp_case.AddVentHeatRecoveryEfficiency.ToString("#0.#"), SC_D.ConvertToIPifNecessary(phpp_case.AddVentElectricEfficiency_Wh_m3, UNITid.Wh_m3).ToString("#0.##"), phpp_case.AddVentEffectiveSHXEfficiency.ToString("#0.#"), phpp_case.AddVentEffectiveHeatRecoveryEfficiency.ToString("#0.#") }, ColWidth, new int[] { 0, 1, 1, 1, 1 }, new int[1]);
                    y = y + dy;
                }
                else if (nrTable == 2)
                {
                    // The sum row is marked "#S". The extra 0.45 leaves space for the two
                    // footnotes below it.
                    ST.AddRow(dy, enumFont.Normal, new string[] {"#S", SC_D.ConvertToIPifNecessary(TotalLength, UNITid.len).ToString("#0.#"), " ", " ", " " }, ColWidth, new int[] { 0, 1, 1, 1, 1 }, new int[1]);
                    y = y + dy + 0.45;
                    // TotalLength is reused here as an x position: the first footnote starts at 7,
                    // and the second at 7 + 2 × 1.67, about 10.33.
                    TotalLength = ColWidth[0];
                    SC_Output.OP.NewText(TotalLength, y, SC_D.tr("*length * quantity"));
                    TotalLength = TotalLength + ColWidth[1] + ColWidth[2];
                    SC_Output.OP.NewText(TotalLength, y, SC_D.tr("** thermal conductivity / thickness"));
                }
                else if (nrTable == 3)
                {
                    double TotalHeatLoss = 0;
                    // Group heading rows span all three columns in a single cell.
                    double[] W3 = new double[] { ColWidth[0] + ColWidth[1] + ColWidth[2] };
                    ST.AddRow(dy, enumFont.Normal, new string[] {SC_D.tr("Hydronic heating distribution pipes"), }, W3, new int[] { 0 }, new int[0] { });
                    y = y + dy;
                    for (int i = 0; i < phpp_case.hydronicHeating.Count; i = checked(i + 1))
                    {
                        ST.AddRow(dy, enumFont.Normal, new string[] { d_HVACsysDistribution_Heating.getColumnText(checked(i+1)).Replace("~", " "), get_Scotrolled(phpp_case.hydronicHeating[i].LenghtOfDistributionPipes_m, UNITid.len, "#0.#"), get_Scotrolled(phpp_case.hydronicHeating[i].AnnualLossesDisPipes_kWh_a, UNITid.kWh_a, "#0.#") }, ColWidth, new int[] { 0, 1, 1 }, new int[1]);
                        y = y + dy;
                        TotalLength = TotalLength + phpp_case.hydronicHeating[i].LenghtOfDistributionPipes_m;
                        TotalHeatLoss = TotalHeatLoss + phpp_case.hydronicHeating[i].AnnualLossesDisPipes_kWh_a;
                    }
                    ST.AddRow(dy, enumFont.Normal, new string[] { "#S",  get_Scotrolled(TotalLength, UNITid.len, "#0.#"), get_Scotrolled(TotalHeatLoss, UNITid.kWh_a, "#0.#") }, ColWidth, new int[] { 0, 1, 1 }, new int[1]);
                    y = y + dy;
                    ST.AddRow(dy, enumFont.Normal, new string[] { SC_D.tr("DHW circulation pipes"), }, W3, new int[] { 0 }, new int[0] { });
                    y = y + dy;
                    // The totals are reset before each group, so every "#S" row covers only its
                    // own group.
                    TotalLength = 0;
                    TotalHeatLoss = 0;
                    for (int i = 0; i < phpp_case.dhwDistribution.Count; i = checked(i + 1))
                    {
                        ST.AddRow(dy, enumFont.Normal, new string[] { d_HVACsysDistribution_Heating.getColumnText(checked(i+1)).Replace("~", " "), get_Scotrolled(phpp_case.dhwDistribution[i].LenghtOfCirculationPipes_m, UNITid.len, "#0.#"), get_Scotrolled(phpp_case.dhwDistribution[i].AnnualHeatLossCirculationPipe_kWh_a, UNITid.kWh_a, "#0.#") }, ColWidth, new int[] { 0, 1, 1 }, new int[1]);
                        y = y + dy;
                        TotalLength = TotalLength + phpp_case.dhwDistribution[i].LenghtOfCirculationPipes_m;
                        TotalHeatLoss = TotalHeatLoss + phpp_case.dhwDistribution[i].AnnualHeatLossCirculationPipe_kWh_a;
                    }
                    ST.AddRow(dy, enumFont.Normal, new string[] { "#S", get_Scotrolled(TotalLength, UNITid.len, "#0.#"), get_Scotrolled(TotalHeatLoss, UNITid.kWh_a, "#0.#") }, ColWidth, new int[] { 0, 1, 1 }, new int[1]);
                    y = y + dy;
                    ST.AddRow(dy, enumFont.Normal, new string[] { SC_D.tr("Individual pipes"), }, W3, new int[] { 0 }, new int[0] { });
                    y = y + dy;
                    TotalLength = 0;
                    TotalHeatLoss = 0;
                    for (int i = 0; i < phpp_case.dhwDistribution.Count; i = checked(i + 1))
                    {
                        ST.AddRow(dy, enumFont.Normal, new string[] { d_HVACsysDistribution_Heating.getColumnText(checked(i+1)).Replace("~", " "), get_Scotrolled(phpp_case.dhwDistribution[i].TotalLengthOfIndividualPipes, UNITid.len, "#0.#"), get_Scotrolled(phpp_case.dhwDistribution[i].AnnualHeatLossIndividualPipe_kWh_a, UNITid.kWh_a, "#0.#") }, ColWidth, new int[] { 0, 1, 1 }, new int[1]);
                        y = y + dy;
                        TotalLength = TotalLength + phpp_case.dhwDistribution[i].TotalLengthOfIndividualPipes;
                        TotalHeatLoss = TotalHeatLoss + phpp_case.dhwDistribution[i].AnnualHeatLossIndividualPipe_kWh_a;
                    }
                    ST.AddRow(dy, enumFont.Normal, new string[] { "#S", get_Scotrolled(TotalLength, UNITid.len, "#0.#"), get_Scotrolled(TotalHeatLoss, UNITid.kWh_a, "#0.#") }, ColWidth, new int[] { 0, 1, 1 }, new int[1]);
                    y = y + dy;
                    ST.AddRow(dy, enumFont.Normal, new string[] { SC_D.tr("Water storage"), }, W3, new int[] { 0 }, new int[0] { });
                    y = y + dy;
                    // Storage rows pair devices of kind 8 with phpp_case.Waterstorages, up to the
                    // shorter of the two lists. TotalLength here adds up annual heat losses, not
                    // lengths.
                    List<d_HVACdevice> LD = getListDevice(8);
                    int imax = Math.Min(LD.Count, phpp_case.Waterstorages.Count);
                    TotalLength = 0;
                    double ColSum1 = ColWidth[0] + ColWidth[1];
                    double ColSum2 = ColWidth[2];
                    for (int i = 0; i < imax; i = checked(i + 1))
                    {
                        ST.AddRow(LD[i].ToString(), get_Scotrolled(phpp_case.Waterstorages[i].AnnualHeatLossStorage_kWh_a, UNITid.kWh_a, "#0.#"), dy, ColSum1, ColSum2, 0, 1, new int[1]);
                        y = y + dy;
                        TotalLength = TotalLength + phpp_case.Waterstorages[i].AnnualHeatLossStorage_kWh_a;
                    }
                    ST.AddRow("#S", get_Scotrolled(TotalLength, UNITid.kWh_a, "#0.#"), dy, ColSum1, ColSum2, 0, 1, new int[1]);
                    y = y + dy;
                }
            }
        }

        /// <summary>
        /// Returns an empty string for NaN. Otherwise it converts the value to IP units where that
        /// applies, then formats it.
        /// </summary>
        public string get_Scotrolled(double val, UNITid ui, string sFormat)
        {
            string sS = "";
            if (!double.IsNaN(val)) sS = SC_D.ConvertToIPifNecessary(val, ui).ToString(sFormat);
            return sS;
        }
        /// <summary>
        /// Searches all devices, by IdentNr when coID_Type is true and by kind otherwise. The last
        /// match wins, and the result is an empty string when nothing matches.
        /// </summary>
        public string get_Name_HVACdevice(bool coID_Type, int nrID_Type)
        {
            d_HVACdevice dev = null;
            string sName = "";
            foreach (d_HVACsys ds in pVar.HVAC.ListHVACsys)
            {
                foreach (d_HVACdevice dd in ds.ListHVACdevice)
                {
                    if (coID_Type)
                    {
                        if (dd.IdentNr.Val == nrID_Type) dev = dd;
                    }
                    else
                    {
                        if (dd.kind.Val == nrID_Type) dev = dd;
                    }
                }
            }
            if (dev != null) sName = dev.getShortName();
            return sName;
        }

        # endregion Output
    }
}
