/*
 * Holds the passive-house distribution and auxiliary-device data of one HVAC system and uses it
 * for four jobs: selective serialization through getObjects, data checks before a calculation,
 * sending auxiliary electricity entries to a c_passive case, and predefined report output. Each
 * job asks the parent system's device list which distributions are in use and works only on those
 * objects, so parentHVACsys must be set before any of them runs. Supportive devices follow a
 * default-or-list switch: with defaults on, only the conditioned-space flag is used; with defaults
 * off, the listed devices are used instead.
 */
using System;
using BranoRia;
using passive;
using RS_Calculator;
using System.Windows.Forms;
using RS_Output;

namespace Building_3D
{
    public class dPH_HVACsys : C_Basic
    {
        /// <summary>
        /// Not assigned by the constructor; every method below dereferences it, so the owner must
        /// set it before calling them.
        /// </summary>
        public d_HVACsys parentHVACsys;
        /// <summary>
        /// The four distribution objects are created here and are never null; they are only read or
        /// checked when the matching distribution is in use.
        /// </summary>
        public d_HVACsysDistribution_DHW      PH_DistributionDHW      = new d_HVACsysDistribution_DHW();
        public d_HVACsysDistribution_Heating  PH_DistributionHeating  = new d_HVACsysDistribution_Heating();
        /// <summary>
        /// Single ventilation distribution from the old data format; getObjects reads it in
        /// selective mode only when the stored data version is below 24, and the checks and output
        /// use ListDistributionVent instead.
        /// </summary>
        public d_HVACsysDistribution_Ventilation PH_DistributionVentilation = new d_HVACsysDistribution_Ventilation();
        public d_HVACsysDistribution_Cooling  PH_DistributionCooling  = new d_HVACsysDistribution_Cooling();
        /// <summary>
        /// Defaults to true, so a new system uses one default auxiliary entry until the user
        /// switches to a device list.
        /// </summary>
        public Bool_N UseDefaultValuesSuppDevice = new Bool_N("Use default values", true);
        public Bool_N DeviceWithinThermalEnvelope = new Bool_N("Device in conditioned space", true);
        public ListPH_SupportiveDevice ListSupportiveDevice = new ListPH_SupportiveDevice();
        public List_HVACsysDistribution_Vent ListDistributionVent = new List_HVACsysDistribution_Vent();
        //==============================================================================
        //==============================================================================
        public dPH_HVACsys(d_Variant pVar)
        {
            // Numbering of ventilation distributions in the list starts at 1, and CheckExternal
            // lets the list ask the variant's HVAC data whether an id number already exists.
            ListDistributionVent.SetMinUniqeIdentNr(1, true);
            ListDistributionVent.CheckExternal =
                new co_Nr_Object(pVar.HVAC.IdNrexists);
            SC_ProgData.setHintNrs(this);
        }
        //==============================================================================
        //==============================================================================
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // In the HVAC_R and coLoad modes each child is passed with a tag name and only when
            // its distribution is in use; SC_LS.coLoad forces every branch so that all stored tags
            // are offered.
            if (NumGetObjects == Num_GetObjects.HVAC_R
                || NumGetObjects == Num_GetObjects.coLoad)
            {
                if (parentHVACsys.ListHVACdevice.iUsed(1) || SC_LS.coLoad)
                    getObjects(PH_DistributionDHW
                               , "DistributionDHW");
                if (parentHVACsys.ListHVACdevice.iUsed(0) || SC_LS.coLoad)
                    getObjects(PH_DistributionHeating
                               , "DistributionHeating");
                // The old single object and the new list share the tag DistributionVentilation;
                // for data below version 24 the old object is read first and the list is read
                // after it, with one Duct entry per ventilation distribution.
                if (parentHVACsys.ListHVACdevice.iUsed(3) || SC_LS.coLoad)
                {
                    //first get old data base 
                    if (SC_LS.DataVersion < 24)
                        getObjects(PH_DistributionVentilation
                                   , "DistributionVentilation");
                    //next new daat base
                    getObjects(ListDistributionVent
                               , "DistributionVentilation"
                               , "Duct");
                }
                if (parentHVACsys.ListHVACdevice.iUsed(2) || SC_LS.coLoad)
                    getObjects(PH_DistributionCooling
                               , "DistributionCooling");

                // The flag is handled before the two branches that test its Val, so those branches
                // see the value just loaded or about to be written.
                getObjects(UseDefaultValuesSuppDevice
                           , "UseDefaultValues");
                if (UseDefaultValuesSuppDevice.Val || SC_LS.coLoad)
                    getObjects(DeviceWithinThermalEnvelope
                               , "DeviceInConditionedSpace");
                if (!UseDefaultValuesSuppDevice.Val || SC_LS.coLoad)
                    getObjects(ListSupportiveDevice
                               , "SupportiveDevices"
                               , "SupportiveDevice");
            }
            else
                getObjects(PH_DistributionDHW
                           , PH_DistributionHeating
                           , PH_DistributionVentilation
                           , ListSupportiveDevice
                           , UseDefaultValuesSuppDevice
                           , DeviceWithinThermalEnvelope
                           , PH_DistributionCooling
                           , ListDistributionVent);
        }
        //==============================================================================
        //==============================================================================
        public void CheckData_PH(int[] ic)
        //ic[]: calling from:
        //        0: ed_HVAC
        //        1: calc
        //        2: check_data 
        //		  3: graph output
        //        4: predefined output
        //        5: word output   
        {
            //Calculate data
            foreach (d_HVACdevice dev in parentHVACsys.ListHVACdevice)
            {
                // The loop reads ic[0] to ic[5], so ic must hold at least six entries; coverage is
                // checked only where ic[i] is above 1, the device uses distribution i, and i is
                // not the ventilation index.
                if (dev.kind.Val != (int)NumHVAC_Device.Solar
                    && dev.kind.Val != (int)NumHVAC_Device.Storage)     //solar and storage devices don't have coverage and don't need calculation
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (i != (int)NumHVAC_Distribution.Vent
                            && ic[i] > 1
                            && dev.isUsed(i))
                        {
                            SC_ProgData.CheckObject_Calc(dev.Usage[i].Coverage_
                                                        , parentHVACsys, new int[1]);
                        }
                    }
                }
            }

            //check devices, no calculations are needed (see condition above)
            if (SC_ProgData.OKcalc)
            {
                int nrSol = 0;   //count solar devices
                int nrSto = 0;   //count storage devices
                foreach (d_HVACdevice dev in parentHVACsys.ListHVACdevice)
                {
                    // Each device is checked, including solar and storage ones, while the loop
                    // also counts those two kinds for the storage rule at the end.
                    dev.PH_device.CheckData_PH();
                    if (dev.kind.Val == (int)NumHVAC_Device.Solar) nrSol++;
                    if (dev.kind.Val == (int)NumHVAC_Device.Storage) nrSto++;
                }
                int cu = 0;
                if (parentHVACsys.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Heat))
                {
                    PH_DistributionHeating.CheckData_PH(parentHVACsys);
                    cu++;
                }
                if (parentHVACsys.ListHVACdevice.iUsed((int)NumHVAC_Distribution.DHW))
                {
                    PH_DistributionDHW.CheckData_PH(parentHVACsys);
                    cu++;
                }
                if (parentHVACsys.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Vent))
                {
                    int inrVentSys = 0;
                    // Ventilation distributions are numbered from 1 in list order, and each is
                    // checked only while OKcalc is still true; once a check fails, the later ones
                    // are skipped and inrVentSys stops increasing.
                    foreach (d_HVACsysDistribution_Vent p_vent in ListDistributionVent)
                        if (SC_ProgData.OKcalc)
                        {
                            inrVentSys++;
                            p_vent.CheckData_PH(parentHVACsys, inrVentSys);
                        }
                    // cu counts a used ventilation distribution even when its list is empty.
                    cu++;
                }
                if (parentHVACsys.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Cool))
                {
                    PH_DistributionCooling.CheckData_PH(parentHVACsys);
                    cu++;
                }
                // Supportive devices are checked only when at least one distribution was checked
                // and the device list, not the defaults, is in use.
                if (cu > 0)         //distribution data are used .... 
                {
                    if (!UseDefaultValuesSuppDevice.Val)
                        foreach (dPH_SupportiveDevice P_support
                                 in ListSupportiveDevice)
                            P_support.CheckData_PH(parentHVACsys);
                }
                // Example: two solar devices and no storage give the error; one solar and one
                // storage device pass.
                if (nrSol > 0 && nrSto == 0)
                    SC_ProgData.addErrorText(SC_D.tr("No water storage for solar system defined"), parentHVACsys, new int[1]);
            }
        }//CheckData_PH
        //==============================================================================
        //==============================================================================
        public void SendElectricAuxiliaryDistribution_PH(c_passive phpp_case)
        {
            // With defaults on, exactly one entry of type 11 is sent with count 1, the
            // conditioned-space flag as 0 or 1, and the fixed values 1.0, 0 and 1.0.
            if (UseDefaultValuesSuppDevice.Val)
            {
                phpp_case.add_ElectricAuxiliary(11, 1
                                           , DeviceWithinThermalEnvelope.ToInt()
                                           , 1.0, 0, 1.0);
            }                                                                                  
            else
            {
                foreach (dPH_SupportiveDevice sup in ListSupportiveDevice)
                {
                    // Only types 10 and 4 pass the control flag and period of operation; every
                    // other type uses the four-argument call.
                    if (sup.Type.Val == 10 || sup.Type.Val == 4)
                    {
                        phpp_case.add_ElectricAuxiliary(sup.Type.Val,
                           sup.Count.Val,
                           sup.WithinThermEnvelope.ToInt(),
                           sup.NormEnergyDemand.Val,
                           sup.Controlled.ToInt(),
                           sup.PeriodOperation.Val);
                    }
                    else
                    {
                        phpp_case.add_ElectricAuxiliary(sup.Type.Val,
                           sup.Count.Val,
                           sup.WithinThermEnvelope.ToInt(),
                           sup.NormEnergyDemand.Val);
                    }
                }
            }
        }
        //==============================================================================
        //==============================================================================
        public void CreateOutput(C_OutputPredefined OutputPredefined
                                , C_BasicArrayList listRooms, d_HVAC HVAC)
        {
            double smallTableScale = 0.25;
            if (parentHVACsys.TN.Index > 0) smallTableScale = 0.7;

            // Device output comes first under its own subtopic, then the distributions in the
            // order heating, DHW, cooling, ventilation, each only when in use.
            OutputPredefined.NewSubTopic(parentHVACsys.ToString()+", "
                                        + SC_D.tr("Device"));
            foreach (d_HVACdevice dev in parentHVACsys.ListHVACdevice)
            {
                dev.PH_device.CreateOutput(OutputPredefined, false, listRooms);
            }
            OutputPredefined.NewSubTopic(parentHVACsys.ToString() + ", "
                                         + SC_D.tr("Distribution"));
            if (parentHVACsys.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Heat)) 
                PH_DistributionHeating.CreateOutput(OutputPredefined);
            if (parentHVACsys.ListHVACdevice.iUsed((int)NumHVAC_Distribution.DHW)) 
                PH_DistributionDHW.CreateOutput(OutputPredefined);
            if (parentHVACsys.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Cool)) 
                PH_DistributionCooling.CreateOutput(OutputPredefined);
            if (parentHVACsys.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Vent)) 
                ListDistributionVent.CreateOutput(OutputPredefined, HVAC);
            string text = SC_D.tr("Supportive device / auxiliary energy");
            Output_SmallTable outTable = null;
            // With defaults on, the table shows the two flags in columns of 7.0 and 10.0, a total
            // of 17.0, the same total as the six columns of the list table (4.25 + 4.25 + 1.50 +
            // 1.50 + 1.80 + 3.70).
            if (UseDefaultValuesSuppDevice.Val)
            {
                outTable = OutputPredefined.NewSmallTable(text
                                                         , new object[] { UseDefaultValuesSuppDevice
                                                                            , DeviceWithinThermalEnvelope }
                                                         , new double[] { 7.0, 10.0 });
            }
            else if (ListSupportiveDevice.Count > 0)
            {
                outTable = OutputPredefined.NewSmallTable(text
                                                         , ListSupportiveDevice
                                                         , Num_GetObjects.None
                                                         , enumFont.fLabel
                                                         , 1.1, 0.45
                                                         , false
                                                         , SC_D.tr(new string[]{"Name", "Type"
                                                                              , "Quantity"
                                                                              , "In~conditioned~space"
                                                                              , "Energy~norm demand~"
                                                                              , "Additional info"})
                                                         , true, false
                                                         , new UNITid[]{UNITid.none, UNITid.none
                                                                       , UNITid.none
                                                                       , UNITid.none
                                                                       , UNITid.e_j_m2_
                                                                       , UNITid.none}
                                                         , new double[] { 4.25, 4.25, 1.50, 
                                                                          1.50, 1.80, 3.70}
                                                         , new int[] { 1, 1, 1, 1, 1, 1}
                                                         , new int[] { 0, 0, 1, 1, 1, 0}
                                                         , new int[] { 0, 1, 2, 3, 4, 5}
                                                         , new int[] { -1 });
            }
        }//CreateOutput
    }//dPH_HVACsys
}//Building_3D
