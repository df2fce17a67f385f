/*
 * Builds text fragments for writing results in two forms: XML-style elements made by string
 * concatenation, and fixed-width lines with a label followed by tab-separated values. The ov_xml
 * overloads wrap one value in start and end tags named by the label. The ov_xmlele/ov_xmlelend and
 * ov_xmlindex/ov_xmlindexend pairs emit open and close tags separately, so callers must pair them
 * to nest elements. The ov family pads the label, and its double values are rounded to the class's
 * OutputStringDigits.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Remoting.Messaging;



using Newtonsoft.Json;



using System.Security.Cryptography;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security.Policy;
using System.CodeDom;
using System.Reflection.Emit;

namespace passive
{
    public partial class c_passive
    {
        private string ov_xml(string bezeichnung, double var)
        {
            return "<" + bezeichnung + ">" + Convert.ToString(var) + "</" + bezeichnung + ">";
        }
        private string ov_xml(string bezeichnung, bool var)
        {
            return "<" + bezeichnung + ">" + Convert.ToString(var) + "</" + bezeichnung + ">";
        }
        private string ov_xml(string bezeichnung, string var)
        {
            return "<" + bezeichnung + ">" + var + "</" + bezeichnung + ">";
        }
        private string ov_xml(string bezeichnung, int var)
        {
            return "<" + bezeichnung + ">" + var.ToString() + "</" + bezeichnung + ">";
        }
        private string ov_xmlchoice(string bezeichnung, string auswahltext, int auswahl)
        {
            // The selection text goes into a quoted choice attribute and the number becomes the
            // content, e.g. ("a", "x", 2) gives <a choice="x">2</a>.
            return "<" + bezeichnung + " choice=" + "\"" + auswahltext + "\"" + ">" + auswahl.ToString() + "</" + bezeichnung + ">";
        }
        private string ov_xmlele(string bezeichnung)
        {
            return "<" + bezeichnung + ">";
        }
        private string ov_xmlelend(string bezeichnung)
        {
            return "</" + bezeichnung + ">";
        }

        
        private string ov_xmlindex(string bezeichnung, int var)
        {
            // Opens an element with a quoted index attribute, e.g. ("b", 3) gives <b index="3">,
            // which ov_xmlindexend must close.
            return "<" + bezeichnung + " index=" + "\"" + Convert.ToString(var) + "\"" + ">";
        }
        private string ov_xmlindexend(string bezeichnung)
        {
            return "</" + bezeichnung + ">";
        }
        private string ov_xmlarr(string bezeichnung, double[] var)
        {
            string op = "<";
            op += bezeichnung;
            op += ">";
            // Each element becomes its own <v> child without rounding. An empty array yields just
            // the start and end tags.
            for (int i = 0; i < var.Length; i++)
            {
                op = op + "<v>" + Convert.ToString(var[i]) + "</v>";
            }
            op += "</";
            op += bezeichnung;
            op += ">";
            return op;
        }
        private string ov(string bezeichnung, double var)
        {
            string op = bezeichnung;
            // Appends spaces until the label is longer than 50 characters, so the tab starts after
            // column 51. For example, a 10-character label gets 41 spaces. A label already over 50
            // characters is left as it is.
            for (int i = 0; i < 50; i++)
            {
                if (op.Length > 50)
                {
                    break;
                }
                op += " ";
            }
            // Rounding to OutputStringDigits happens only in the double overloads and in ovarr.
            op = op + "\t" + Convert.ToString(Math.Round(var, OutputStringDigits));
            return op;
        }
        private string ov(string bezeichnung, bool var)
        {
            string op = bezeichnung;
            for (int i = 0; i < 50; i++)
            {
                if (op.Length > 50)
                {
                    break;
                }
                op += " ";
            }
            op = op + "\t" + Convert.ToString(var);
            return op;
        }

        private string ovstr(string bezeichnung, string var)
        {
            string op = bezeichnung;
            for (int i = 0; i < 50; i++)
            {
                if (op.Length > 50)
                {
                    break;
                }
                op += " ";
            }
            op = op + "\t" + var;
            return op;
        }
        private string ovarr(string bezeichnung, double[] var)
        {
            string op = "";
            op = bezeichnung;
            for (int i = 0; i < 50; i++)
            {
                if (op.Length > 50)
                {
                    break;
                }
                op += " ";
            }
            // Every element is rounded and preceded by a tab, so n values give n tab-separated
            // columns after the padded label.
            for (int i = 0; i < var.Length; i++)
            {
                op = op + "\t" + Convert.ToString(Math.Round(var[i], OutputStringDigits));
            }
            return op;
        }
        private string ovstrFIRSTLOSS(string bezeichnung, double[] var)
        {
            string op = "";
            op = bezeichnung;
            // Starting at 1 allows at most 49 spaces. Labels of 2 or more characters still reach
            // 51, but an empty label only reaches 49.
            for (int i = 1; i < 50; i++)
            {
                if (op.Length > 50)
                {
                    break;
                }
                op += " ";
            }
            // Element 0 is skipped and values are not rounded, e.g. {a, b, c} yields the label
            // followed by tab b and tab c.
            for (int i = 1; i < var.Length; i++)
            {
                op = op + "\t" + Convert.ToString(var[i]);
            }
            return op;
        }
        private string ov_xmlstrFIRSTLOSS(string bezeichnung, double[] var)
        {
            string op = "<";
            op += bezeichnung;
            op += ">";
            // Like ovstrFIRSTLOSS, this skips element 0, so an array of length 1 or less gives
            // empty content.
            for (int i = 1; i < var.Length; i++)
            {
                op = op + "<v>" + Convert.ToString(var[i]) + "</v>";
            }
            op += "</";
            op += bezeichnung;
            op += ">";
            return op;
        }

    }
}
