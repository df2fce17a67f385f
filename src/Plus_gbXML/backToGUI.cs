/*
 * Collects results to pass back to a user interface: free text lines, a list of status entries and
 * a shading calculation counter. Entries are appended as they arrive. removeStatusDuplicates keeps
 * only the first entry of each type. addFalseStatus then adds a false entry for every enum type
 * still missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Plus_gbXML
{
    public class backToGUI
    {
        
        
        public List<string> Info = new List<string>();
        public List<c_Status> Status = new List<c_Status>();
        public int countShadeCalcs = 0;
        public void add_Status(e_StType type, bool done)
        {
            c_Status status = new c_Status(type, done);
            Status.Add(status);
        }
        public void removeStatusDuplicates()
        {
            List<c_Status> cleanStatus = new List<c_Status>();
            // Order matters: if a type was added as true and later as false, only the earlier true
            // entry survives.
            Status.ForEach(delegate(c_Status x) { if (cleanStatus.Where(cln => cln.Type == x.Type).Count() == 0) cleanStatus.Add(x); });
            Status.Clear();
            Status = cleanStatus;
        }
        public void addFalseStatus()
        {
            List<c_Status> misStatus = new List<c_Status>();
            foreach (e_StType type in Enum.GetValues(typeof(e_StType)))
            {
                misStatus.Add(new c_Status(type, false));
            }
            // Existing entries are never replaced, so running this after removeStatusDuplicates
            // leaves exactly one entry per enum value.
            misStatus.ForEach(delegate(c_Status x) { if (Status.Where(mis => mis.Type == x.Type).Count() == 0) Status.Add(x); });
        }
    }
}
