/*
 * Links HVAC device coverage to building zones. Each d_HVAC_ZoneAssign holds a zone identifier, a
 * share, and one coverage percentage per device function. The list either rebuilds or relinks its
 * entries against a zone list in AssignZones_, matching by zone IdentNr. It can then report
 * whether any linked zone uses humidity-controlled mechanical ventilation. getObjects lists
 * IdentNrZone but not zd, so AssignZones_ has to run before zd is usable.
 */
using BranoRia;

namespace Building_3D
{
public class d_HVAC_ZoneAssign : C_Basic
{

    /// <summary>
    /// Runtime link to the assigned zone. It stays null until AssignZones_ finds a zone with a
    /// matching IdentNr.
    /// </summary>
    public d_Zone zd;
    
    /// <summary>
    /// -1 means no zone has been assigned yet.
    /// </summary>
    public Int_N IdentNrZone = new Int_N(-1);
    public String_NV Percentage =  new String_NV("Share",UNITid.Percent,"1",5,0,1.0);

    /// <summary>
    /// Device function indices passed to d_HVACdevice.ShortNameUsed, one per SharePercent entry.
    /// Index 1 is not in the list, so there are five coverage values.
    /// </summary>
    static public int[] iNr = {0, 2, 3, 4, 5};

   public   String_NV[] SharePercent = new String_NV[iNr.Length];

    public double[] shareCorrected = new double[6];

    
    public d_HVAC_ZoneAssign()
    {
        int Cn = SharePercent.Length;
        for (int i = 0; i < Cn; i++)
        {
            SharePercent[i] = new String_NV("Coverage " + d_HVACdevice.ShortNameUsed(iNr[i]),
                UNITid.Percent, 1,5,0,1.0);
            SharePercent[i].HintNr = 163;
            
        }
        
    }
    public override void getObjects(Num_GetObjects NumGetObjects)
    {
        // For PiB and PiC each coverage value is paired with a fixed field name. Those names
        // follow the order of iNr, so the two must change together.
        if (NumGetObjects == Num_GetObjects.PiB || NumGetObjects==Num_GetObjects.PiC)
        {
            base.getObjects(IdentNrZone, "IdentNrZone", SharePercent[0], "CoverageHeating",
            SharePercent[1], "CoverageCooling", SharePercent[2], "CoverageVentilation", SharePercent[3],"CoverageHumidification",
            SharePercent[4],"CoverageDehumidification");
        }
        else
            base.getObjects(IdentNrZone,Percentage, SharePercent);
    }

 
  
}


    public class List_HVAC_ZoneAssign : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_HVAC_ZoneAssign();
        }

        /// <summary>
        /// With CreateNewLists true, the list is rebuilt with one entry per heated zone, in
        /// zone-list order, and each entry takes its settings from an old entry with the same zone
        /// number. With false, existing entries are only relinked to zones.
        /// </summary>
        public void AssignZones_(bool CreateNewLists, List_Zones listZones)
        {
            if (CreateNewLists)
            {
                // The old entries are copied first because Clear empties this list before the new
                // entries look up their previous settings.
                List_HVAC_ZoneAssign HVAC_ZoneAssign_Old = new List_HVAC_ZoneAssign();
                HVAC_ZoneAssign_Old.Assign(this);
                Clear();
                foreach (d_Zone Znd in listZones)
                {
                    if (Znd.isHeatedZone())
                    {
                        d_HVAC_ZoneAssign pVA = new d_HVAC_ZoneAssign();
                        pVA.zd = Znd;
                        Add(pVA);


                        // If several old entries match, the last one copied wins. Setting
                        // IdentNrZone afterwards gives the zone number to new entries that had no
                        // old match.
                        foreach (d_HVAC_ZoneAssign OrgVA in HVAC_ZoneAssign_Old)
                            if (OrgVA.IdentNrZone.Val == Znd.IdentNr.Val) pVA.Assign(OrgVA);
                        pVA.IdentNrZone.Val = Znd.IdentNr.Val;
                    }
                }
            }
        else
        {
             // Entries whose zone is no longer in listZones keep their data but end up with zd
             // null.
             foreach (d_HVAC_ZoneAssign VA in this)
                {
                VA.zd = null;

                foreach (d_Zone Znd in listZones)
                    if (VA.IdentNrZone.Val == Znd.IdentNr.Val) VA.zd = Znd;
                }

        }
    }

        /// <summary>
        /// Checks the mechanical ventilation periods of every linked zone and returns true if any
        /// period uses one of the three relative-humidity control modes. Entries with null zd are
        /// skipped, so the zones must be linked first.
        /// </summary>
        public bool isZoneAssignedWithMechVent_RHControlled(List_Zones listZones)
        {
            bool back = false;

            foreach(d_HVAC_ZoneAssign VA in this)
            {
                if (VA.zd != null)
                {
                    
                    foreach(d_Period Pd in VA.zd.Conditions.VentilationMechanical)
                    {
                        d_PeriodicDataVentZone VZ = (d_PeriodicDataVentZone)Pd.AddData;
                        switch (VZ.MechanicalVentilationControl.Val)
                        {
                            case (int)d_PeriodicDataVentZone.MechVentControl.RH_Constant:
                            case (int)d_PeriodicDataVentZone.MechVentControl.RH_29_TSA1to5:
                            case (int)d_PeriodicDataVentZone.MechVentControl.RH_29_TSA1to5_LatentRecovery:
                                back = true;
                                // This break only leaves the switch. The loops keep running, which
                                // cannot turn back false again.
                                break;
                        }
                            }
                    }
                }
            return back;
        }
    }
}
