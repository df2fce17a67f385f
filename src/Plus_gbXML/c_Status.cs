/*
 * Pairs a status type with a done flag and renders both as one text line, the type name first,
 * then a space and the flag.
 */
using System;

namespace Plus_gbXML
{
    public class c_Status
    {
        public e_StType Type;
        bool Done;
        public c_Status(e_StType type, bool done)
        {
            this.Type = type;
            this.Done = done;
        }
        public string getInfo()
        {
            string info = Type.ToString() + " " + Done.ToString();
            return info;
        }
    }
}
