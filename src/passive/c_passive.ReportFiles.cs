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
            // The JSON report takes the text report's path with its extension changed to ".json".
            this.PassiveReportJSONFileName = Path.ChangeExtension(filename, ".json"); ///  give the "PassiveReportJSONFileName" similar name (json)

            // serialize this report to the JSON file

            string output = JsonConvert.SerializeObject(this, Formatting.Indented);

            File.WriteAllText(this.PassiveReportJSONFileName, output);


        }

        public string reportToStringJSON()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);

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
