using System;
using System.Reflection;
using System.Text;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Text report of the last calculation: warnings, errors, then every value field of the
        /// case (numbers, switches, monthly arrays) in declaration order, written with ov/ovarr
        /// and rounded to OutputStringDigits.
        /// </summary>
        string reportToStringText()
        {
            StringBuilder tw = new StringBuilder();
            tw.AppendLine("---------------------------------------------------------------------------------------------------------");
            tw.AppendLine("P A S S I V E   R E P O R T ");
            // This is the local time of writing, so reports of the same case differ in this line.
            tw.AppendLine(DateTime.Now.ToString("yyyy - MM - dd - HH:mm"));
            tw.AppendLine("---------------------------------------------------------------------------------------------------------");
            tw.AppendLine(ov("Version", Choice_Version));
            tw.AppendLine("  ");
            if (warningCodes.Count > 0)
                foreach (c_warningCodes w in warningCodes) tw.AppendLine("Warning " + Convert.ToString(w.id) + " - " + w.text);
            else tw.AppendLine("No Warnings!");
            tw.AppendLine("  ");
            if (errorCodes.Count > 0)
                foreach (int e in errorCodes) tw.AppendLine("Adjustment / Error in " + getErrorDescription(e) + " Code: " + e);
            else tw.AppendLine("No Errors!");
            tw.AppendLine("  ");

            // NonPublic takes in private fields too. Only double, int, bool and double[] values
            // are written, while strings, lists, enums and null arrays fail every test and are
            // left out.
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object v = f.GetValue(this);
                if (v is double) tw.AppendLine(ov(f.Name, (double)v));
                else if (v is int) tw.AppendLine(ov(f.Name, (int)v));
                else if (v is bool) tw.AppendLine(ov(f.Name, (bool)v));
                else if (v is double[]) tw.AppendLine(ovarr(f.Name, (double[])v));
            }
            return tw.ToString();
        }
    }
}
