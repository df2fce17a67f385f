using Newtonsoft.Json;
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace passive
{
    public partial class c_passive
    {
        void reportToInputFile(string filename)
        {
        }


        public string reportToString(int Digits)
        {
            // The digit count is stored on the object before formatting, so it persists and also
            // affects later reportToStringText calls.
            setOutputStringDigits(Digits);
               return  reportToStringText();
            
        }

        public void reportToFile(string filename)
        {


            
            File.WriteAllText(filename, this.reportToString(4));    ///  write the txt file report
            // Replace swaps every ".txt" in the path, not just the extension; a name without
            // ".txt" yields the same path, so the JSON write below overwrites the text report.
            this.PassiveReportJSONFileName = filename.Replace(".txt", ".json"); ///  give the "PassiveReportJSONFileName" similar name (json)

            // serialize this report to the JSON file

            string output = JsonConvert.SerializeObject(this, Formatting.Indented);

            File.WriteAllText(this.PassiveReportJSONFileName, output);


        }

        public string reportToStringJSON()
        {
            string output = JsonConvert.SerializeObject(this, Formatting.Indented);
            return output;

        }



        public void reportToFileText(string filename)
        {

            PassiveReportFileName = filename;
            // The writer is closed only on success; an exception while writing leaves the file
            // open.
            StreamWriter p_reportW = new StreamWriter(filename);
            
            p_reportW.Write(reportToStringText());

            p_reportW.Close();
        }

        void setOutputStringDigits(int digits)
        {
            this.OutputStringDigits = digits;




        }
        
       


    }
}
