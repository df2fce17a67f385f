/*
 * Describes one use of an HVAC device. The constructor's index picks a period kind from a
 * six-entry table, and that kind decides which unit choices the usage offers. The usage keeps a
 * period list, file data, a unit and a coverage share. getObjects passes these members on for
 * storing or exchange, and the unit is later pushed into the period list.
 */
namespace Building_3D
{
    public class d_HVACdeviceUsage : BranoRia.C_Basic
    {
        public BranoRia.Bool_N UsedFor = new BranoRia.Bool_N(false);
        public List_Period ListPeriod;

        public BranoRia.Int_N Unit;
        public d_File_Data FileData = new d_File_Data(UNITid.uTime);

        public BranoRia.String_NV Coverage_; // Anteil innerhalb der Anlage

        public d_HVACdevice Device;

        public int iNr;

        public d_HVACdeviceUsage(int iNr, d_HVACdevice Device)
        {
            this.Device = Device;
            this.iNr = iNr;
            // The order of this table maps iNr to the period kind, so iNr must be 0 to 5. Any
            // other value throws IndexOutOfRangeException before any other field is set.
            PeriodsNr[] aPeriod = { PeriodsNr.HVACsys_MaxHeatingPower, PeriodsNr.HVACsys_WaterUptake, PeriodsNr.HVACsys_MaxCoolingPower, PeriodsNr.HVACsys_CapacityMechanicalSystem, PeriodsNr.HVACsys_HumidificationCapacity, PeriodsNr.HVACsys_DeHumidificationCapacity };
            PeriodsNr period = aPeriod[iNr];
            ListPeriod = new List_Period(period, null);
            // Heating and cooling power share the unit pair 54/53 with default 54. Humidification
            // and dehumidification share 55/56. Water uptake allows only 120.
            if (period == PeriodsNr.HVACsys_MaxHeatingPower || period == PeriodsNr.HVACsys_MaxCoolingPower)
            {
                Unit = new BranoRia.Int_N("Unit", 54, SC_ProgData.indexList_Units, new int[] { 54, 53 });
            }
            else if (period == PeriodsNr.HVACsys_HumidificationCapacity || period == PeriodsNr.HVACsys_DeHumidificationCapacity)
            {
                Unit = new BranoRia.Int_N("Unit", 55, SC_ProgData.indexList_Units, new int[] { 55, 56 });
            }
            else if (period == PeriodsNr.HVACsys_CapacityMechanicalSystem)
            {
                Unit = new BranoRia.Int_N("Unit", 51, SC_ProgData.indexList_Units, new int[] { 50, 51, 52 }); // 50 = kW, 51 = W,52 = kWh/a
            }
            else if (period == PeriodsNr.HVACsys_WaterUptake)
            {
                Unit = new BranoRia.Int_N("Unit", 120, SC_ProgData.indexList_Units, new int[] { 120 });
            }
            // The label is built from the same iNr, so each usage gets its own name.
            Coverage_ = new BranoRia.String_NV("Coverage within system, " + d_HVACdevice.ShortNameUsed(iNr), UNITid.uPercent, "", 6, 1e-05, 1d);
            // Hint numbers are offset in steps of ten per usage, so iNr 3 starts at 30.
            SC_ProgData.setHintNrs(this, iNr * 10);
        }

        public override void getObjects(BranoRia.Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == BranoRia.Num_GetObjects.ZwischenSpeichern || NumGetObjects == BranoRia.Num_GetObjects.Impex)
            {
                base.getObjects(Coverage_, "CoverageWithinSystem");
                // Only while loading, the device's heat and moisture recovery values are read
                // here, so a shared device gets them from its usage data.
                if (BranoRia.SC_LS.coLoad) base.getObjects(Device.HeatRecovery, "HeatRecovery", Device.MoistureRecovery, "MoistureRecoverty"); // seit V3.1.2
                SC_ProgData.getObjects_PeriodicData_XML(this, Unit, FileData, ListPeriod, "");
            }
            else
            {
                base.getObjects(UsedFor, ListPeriod, Unit, FileData, Coverage_);
            }
        }

        public void ActualizeStartEndDateTime(System.DateTime start, System.DateTime end)
        {
            SC_WUFIplus.ActualizeStartEndDateTime_(start, end, new List_Period[] { ListPeriod });
        }

        public void setUnits()
        {
            ListPeriod.setUnits(Unit);
        }

        /// <summary>
        /// The unit is passed to the period list before the base reacts, so the periods use the
        /// current unit.
        /// </summary>
        public override void unitsChanged()
        {
            setUnits();
            base.unitsChanged();
        }
    }
}
