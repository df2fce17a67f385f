/*
 * Links a named display entry to a d_FilmItemToDisplay, which holds a list of film diagrams whose
 * curves each carry a KindResult and an index_dll. When built, the entry passes its index_dll down
 * to every curve. It can also compare the flattened KindResult sequence with an earlier one.
 * List_FilmItemToDisplay creates and names new d_FilmItemToDisplay objects and keeps them in its
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BranoRia;
using RS_Film;
using RS_Output;

namespace Building_3D
{
    public class FilmItemToDisplay
    {
        public String Name;
        public object o;
        public object o1;
        public int kind_Form;
        public int index_dll = -1;
        public d_FilmItemToDisplay dfid = null;

        /// <summary>
        /// odfid may be null; then no curves are updated, and getListKindResults returns an empty
        /// list.
        /// </summary>
        public FilmItemToDisplay(object o, object o1, String Name, int kind_Form, int index_dll, object odfid)
        {
            this.o = o;
            this.o1 = o1;
            this.Name = Name;
            this.kind_Form = kind_Form;

            dfid = (d_FilmItemToDisplay)odfid;

            this.index_dll = index_dll;
            if (dfid != null)
            {
                dfid.setIndexDllToCurves(index_dll);
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public List<int> getListKindResults()
        {
            List<int> res = null;
            if (dfid != null) res = dfid.getListKindResults();
            else res = new List<int>();
            return res;
        }

        /// <summary>
        /// Returns true only if both sequences exist and hold the same KindResult values in the
        /// same order. A null dfid or null LastKindResults gives false; two empty sequences give
        /// true.
        /// </summary>
        public bool KindResultsIdentical(List<int> LastKindResults)
        {
            bool res = false;
            if (dfid != null)
            {
                if (LastKindResults != null)
                {
                    List<int> actKindResults = dfid.getListKindResults();
                    if (LastKindResults.Count == actKindResults.Count)
                    {
                        res = true;
                        for (int i = 0; i < LastKindResults.Count; i++)
                        {
                            if (LastKindResults[i] != actKindResults[i]) res = false;
                        }
                    }
                }
            }
            return res;
        }


        /// <summary>
        /// dfid must be non-null, and index must lie within listFilmDiagram.
        /// </summary>
        public d_FilmDiagram DiagramFilm(int index)
        {
            return (d_FilmDiagram)dfid.listFilmDiagram[index];
        }

    }

    //############################################################


    public class d_FilmItemToDisplay : C_Basic
    {
        public string Name;


        /// <summary>
        /// When IP units are active and the limits are given in SI, the limits are converted with
        /// ConvertToIPifNecessary and rounded by Calc_Min_Max_dXY. The rounding aims at the
        /// original number of intervals (0 to 100 step 10 asks for 10). The results then pass
        /// through SC_D.convert with TUnitSystem.IP, and a step below 1e-6 falls back to 0.1.
        /// </summary>
        public d_FilmDiagram addFilmDiagram(bool coSIunits, string Name, string descrLeft, double Amin, double Amax, double dA, UNITid NumUnitY, UNITid NumUnitdY,
            UNITid NumUnitX, bool ZeroBased, bool RightAxisAsLeftAxis)
        {
            // & evaluates both operands, so IPunits is called even when coSIunits is false.
            if (SC_D.IPunits() & coSIunits)
            {
                double valMin, valMax, d;
                SC_Output.Calc_Min_Max_dXY(SC_D.ConvertToIPifNecessary(Amin, NumUnitY), SC_D.ConvertToIPifNecessary(Amax, NumUnitY),
                    (int)((Amax - Amin) / dA), UNITid.no, true, out valMin, out valMax, out d);
                Amin = SC_D.convert(NumUnitY, valMin, TUnitSystem.IP);
                Amax = SC_D.convert(NumUnitY, valMax, TUnitSystem.IP);
                dA = SC_D.convert(NumUnitdY, d, TUnitSystem.IP);
                if (dA < 0.000001) dA = 0.1;
            }

            d_FilmDiagram dfg = new d_FilmDiagram();
            dfg.Init(Name, descrLeft, Amin, Amax, dA, NumUnitY, NumUnitdY, NumUnitX, ZeroBased, RightAxisAsLeftAxis);

            listFilmDiagram.Add(dfg);
            return dfg;
        }

        public void addFilmDiagram(d_FilmDiagram dfg)
        {
            listFilmDiagram.Add(dfg);
        }


        public List_FilmDiagram listFilmDiagram = new List_FilmDiagram();

        /// <summary>
        /// Only curves present at the time of the call are updated; curves added later keep their
        /// own index_dll.
        /// </summary>
        public void setIndexDllToCurves(int index_dll)
        {
            foreach (d_FilmDiagram df in listFilmDiagram)
            {
                foreach(TcurveFilm tc in df.ListCurvesFilm)
                {
                    tc.index_dll = index_dll;
                }

            }
        }
        public void UpdateCheckBox()
        {
            foreach (d_FilmDiagram df in listFilmDiagram)
            {
                foreach (TcurveFilm tc in df.ListCurvesFilm)
                {
                    tc.checkboxS.setData(tc.draw);
                }

            }
        }


        /// <summary>
        /// The list is flattened in diagram order, then curve order within each diagram, and
        /// KindResultsIdentical depends on that order.
        /// </summary>
        public List<int> getListKindResults()
        {
            List<int> lr = new List<int>();

            foreach (d_FilmDiagram df in listFilmDiagram)
            {
                foreach (TcurveFilm tc in df.ListCurvesFilm)
                {
                    lr.Add(tc.KindResult);
                }

            }
            return lr;
        }

        /// <summary>
        /// Checking stops at the first failing diagram; that diagram's tree node is selected and
        /// its error text returned. An empty list gives true and an empty text.
        /// </summary>
        public bool dataOK(out string ertext)
        {
            ertext = "";
            bool res = true;
            foreach (d_FilmDiagram df in listFilmDiagram)
            {
                if (res)
                {
                    res = df.dataOK(out ertext);
                    if (!res) ((TreeNode)df.TN).TreeView.SelectedNode = (TreeNode)df.TN;
                }
            }
            return res;
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            base.getObjects(listFilmDiagram);
        }

    }



    /***********************************************/
    /**classes collections
    /***********************************************/
    public class List_FilmItemToDisplay : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_FilmItemToDisplay();
        }

        /// <summary>
        /// The name is passed through SC_D.tr before it is stored, and the new item is added to
        /// this list and returned.
        /// </summary>
        public d_FilmItemToDisplay NewITD(string sName)
        {
            d_FilmItemToDisplay dfitd = new d_FilmItemToDisplay();
            dfitd.Name = SC_D.tr(sName);
            Add(dfitd);
            return dfitd;
        }

    }
}
