using System.Collections;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Data offered to be assigned to other objects: the data objects, then the text that
    /// describes them. The text parts follow the first bool; a bool says whether the parts after
    /// it are translated.
    /// </summary>
    public class d_CopyData : C_Basic
    {
        public object[] Data;
        public string Text = "";

        public d_CopyData(params object[] oo)
        {
            ArrayList data = new ArrayList();
            bool coText = false;
            bool coTranslate = false;
            foreach (object o in oo)
            {
                if (o is bool)
                {
                    coText = true;
                    coTranslate = (bool)o;
                }
                else if (coText) Text += coTranslate ? SC_D.tr((string)o) : (string)o;
                else data.Add(o);
            }
            Data = data.ToArray();
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            getObjects(Data);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
