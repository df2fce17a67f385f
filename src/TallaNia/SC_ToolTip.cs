/*
 * Keeps tooltip texts, keyed by hint number, that ReadFileOK loads from a binary file into listS.
 * sTip_ puts a tip together from an entry's sub-strings, following "#n" redirects and the section
 * flags. Assign and MouseHover show it next to a control, and seTipOnControl attaches fixed tips
 * to controls. The static fields hintNrLast, dxLast, dyLast and controlLast are shared between
 * Assign and hideTip to avoid re-showing an unchanged tip. No texts are found until ReadFileOK has
 * succeeded.
 */
using System.Windows.Forms;
using System;
using BranoRia;
using System.Collections.Generic;

namespace TallaNia
{
    /// <summary>
    /// ss is indexed as sTip_ reads it: 0 general info or a "#n" redirect, 1 and 2 recommended
    /// values for SI and IP units, 3 references, 4 PHIUS text.
    /// </summary>
    public struct T_StringInfo
    {
        public int idnr;
        public string[] ss;
        public T_StringInfo(int CountSubStr)
        {
            idnr = 0;
            ss = new string[CountSubStr];
        }
    }

    /// <summary>
    /// Tool tips according to hint numbers
    /// </summary>
    public static class SC_ToolTip
    {
        /// <summary>
        /// Number of sub-strings per entry, taken from the file header; every T_StringInfo is sized
        /// with it.
        /// </summary>
        private static int CoutSubStrings;
        /// <summary>
        /// Last shown hint number and offsets, compared in Assign to skip redisplay; -1 means
        /// nothing shown.
        /// </summary>
        private static int hintNrLast = -1;
        private static int dxLast = -1;
        private static int dyLast = -1;

        public static bool coShowTT = true;
        public static bool coToolTipInfoPassivHouse = false;
        public static bool coToolTipValueRange;
        public static bool coToolTipInfoGenerall;
        public static bool coToolTipinforefrence;
        public static bool coTestVersion = false;
        public static ToolTip tt = new ToolTip();
        public static Control controlLast = null;
        private static string sInfo = BranoRia.SC_D.tr("General info") + ":\n";
        private static string sVR = BranoRia.SC_D.tr("Recommended values") + ":\n";
        private static string sRef = BranoRia.SC_D.tr("References") + ":\n";
        private static string sPH = BranoRia.SC_D.tr("PHIUS + Certification") + ":\n";
        private static List<T_StringInfo> listS = new List<T_StringInfo>();
        /// <summary>
        /// Linear search that returns the index of the first entry with this hint number, or -1 if
        /// there is none.
        /// </summary>
        private static int indexTSI(int hintnr)
        {
            int i = -1;
            int j = 0;
            while (i < 0 && j < listS.Count)
            {
                if (listS[j].idnr == hintnr) i = j;
                j++;
            }
            return i;
        }


        /// <summary>
        /// Example redirect: ss[0] "#42" returns the text of hint 42 instead, and with
        /// coTestVersion the result for hint 5 becomes "5\n42\n\n" followed by that text. A lone
        /// "#", a non-number or n &lt;= 0 falls through to normal assembly, and redirects must not
        /// form a cycle, since each hop recurses. With coTipOnControl set, general info is always
        /// included while recommended values and references are left out.
        /// </summary>
        public static String sTip_(bool coTipOnControl, int hintnr, out bool coShow)
        {
            int i;
            int j;
            String s = "";
            coShow = false;
            if (hintnr > 0)
            {
                i = indexTSI(hintnr);
                if (i > -1)
                {
                    T_StringInfo sInfo = listS[i];
                    if (sInfo.ss[0].Length > 1)
                    {
                        if (sInfo.ss[0].StartsWith("#"))
                        {
                            if (int.TryParse(sInfo.ss[0].Substring(1), out int hintNrI))
                            {
                                if (hintNrI > 0)
                                {
                                    s = sTip_(coTipOnControl, hintNrI, out coShow);
                                    if (coTestVersion)
                                    {
                                        coShow = true;
                                        s = hintnr.ToString() + "\n" + s;
                                    }
                                    return s;
                                }
                            }
                        }
                    }
                    if (coToolTipInfoPassivHouse)
                    {
                        // Entries carry a PHIUS text only when the file defines more than four
                        // sub-strings.
                        if (sInfo.ss.Length > 4)
                        {
                            if (sInfo.ss[4] != "")
                            {
                                s = s + sPH + sInfo.ss[4] + "\n\n";
                                coShow = true;
                            }
                        }
                    }
                    if (coToolTipInfoGenerall | coTipOnControl)
                    {
                        if (sInfo.ss[0] != "")
                        {
                            s = s + sInfo.ss[0] + "\n\n";
                            coShow = true;
                        }
                    }
                    if (!coTipOnControl)
                    {
                        if (coToolTipValueRange)
                        {
                            j = 1;
                            // Column 2 holds the IP-unit variant of the recommended values, column
                            // 1 the SI variant.
                            if (BranoRia.SC_D.IPunits()) j = 2;
                            if (sInfo.ss[j] != "")
                            {
                                s = s + sVR + sInfo.ss[j] + "\n\n";
                                coShow = true;
                            }
                        }
                        if (coToolTipinforefrence)
                        {
                            if (sInfo.ss[3] != "")
                            {
                                // References come last, so no blank lines are appended after them.
                                s = s + sRef + sInfo.ss[3];
                                coShow = true;
                            }
                        }
                    }
                }
            }

            // The test version shows the number even for hints without an entry, so coShow is true
            // here whatever was found.
            if (coTestVersion & hintnr > 0)
            {
                coShow = true;
                s = hintnr.ToString() + "\n\n" + s;
            }

            return s;
        }

        /// <summary>
        /// The hint number comes from HintNr when pData is a C_BaseData_N, otherwise from
        /// HintNrOptional. o must be a Control or null, because of the cast at the end.
        /// </summary>
        public static void Assign(object o, object pData, int dx, int dy, int HintNrOptional)
        {
            // No further exceptions should be catched here, e. g. in case of missing dll tooltip (sGeneral...)
            // Missing tooltip has to be deleted and not hidden by a catch-bracket.
            if (coShowTT)
            {
                String s = "";
                bool coShow = false;
                if (pData == null) hideTip();
                int hintnr = -1;
                if (pData is C_BaseData_N) hintnr = (pData as C_BaseData_N).HintNr;
                else hintnr = HintNrOptional;
                // Skips work when dx and dy are unchanged and the hint is either the same or not
                // positive; for example, hovering the same field twice at the same size does not
                // re-show the tip.
                if (!((hintnr == hintNrLast || hintnr <= 0) && dxLast == dx) || !(dyLast == dy))
                {
                    s = sTip_(false, hintnr, out coShow);
                    if (coShow && o is Control)
                    {
                        // The old tip is hidden before switching to another control or hint, so
                        // two tips are never left open.
                        if (controlLast != (Control)o || hintNrLast != hintnr) hideTip();
                        tt.SetToolTip((Control)o, s);
                        tt.Show(s, (Control)o, dx, dy);
                    }
                    else hideTip();
                }
                // The state is recorded even when no tip was shown, so the next call compares
                // against this one.
                hintNrLast = hintnr;
                dxLast = dx;
                dyLast = dy;
                controlLast = (Control)o;
            }
        }

        /// <summary>
        /// Passing Width and Height as the offset places the tip at the control's lower-right
        /// corner; HintNrOptional 0 means only data objects with a positive HintNr produce a tip.
        /// </summary>
        public static void MouseHover(object sender, object pData)
        {
            if (sender is Control)
            {
                Assign(sender, pData, ((Control)sender).Width, ((Control)sender).Height, 0);
            }
        }

        public static void hideTip()
        {
            if (controlLast != null)
            {
                // A disposed control is left alone, and any exception from Hide is swallowed.
                if (controlLast.IsDisposed) return;
                {
                    try
                    {
                        tt.Hide(controlLast);
                        // Resetting to -1 makes the next Assign with the same positive hint and
                        // position show the tip again.
                        hintNrLast = -1;
                    }
                    catch
                    {
                    }
                }
            }
        }

        public static void setParams(bool coToolTipInfoGenerall_, bool coToolTipValueRange_, bool coToolTipreferences)
        {
            coToolTipValueRange = coToolTipValueRange_;
            coToolTipInfoGenerall = coToolTipInfoGenerall_;
            coToolTipinforefrence = coToolTipreferences;
            // Tooltips are switched off entirely when none of the three sections is enabled.
            coShowTT = coToolTipValueRange | coToolTipInfoGenerall | coToolTipinforefrence;
        }

        public static void setParams(bool coToolTipInfoPassivHouse_)
        {
            coToolTipInfoPassivHouse = coToolTipInfoPassivHouse_;
            coShowTT = coToolTipValueRange | coToolTipInfoGenerall | coToolTipinforefrence | coToolTipInfoPassivHouse;
        }

        /// <summary>
        /// Format: Int32 entry count, a fixed marker string, Int32 language id, Int32 sub-string
        /// count, then per entry an Int32 hint number and its sub-strings. listS is replaced only
        /// when the marker and language match; otherwise the previous texts remain and false is
        /// returned with ErText set.
        /// </summary>
        public static bool ReadFileOK(int LanID, string FileName, out string ErText)
        {
            hideTip();
            ErText = "";
            bool coOK = false;
            int LanIDfile = -1;
            if (System.IO.File.Exists(FileName))
            {
                try
                {
                    System.IO.Stream ToolTipReadFile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    if (ToolTipReadFile == null) ErText = SC_D.tr("File") + ": " + FileName + "\n" + SC_D.tr("could not be opened.");
                    else
                    {
                        System.IO.BinaryReader ToolTipFileObj = new System.IO.BinaryReader(ToolTipReadFile);
                        int CountInfo = ToolTipFileObj.ReadInt32();
                        string sStart = ToolTipFileObj.ReadString();
                        if (sStart == "7bfbcf6e317b48a3b8b534077d6a2780_H")
                        {
                            LanIDfile = ToolTipFileObj.ReadInt32();
                            CoutSubStrings = ToolTipFileObj.ReadInt32();
                            if (LanIDfile == LanID)
                            {
                                listS.Clear();
                                for (int i = 0; i < CountInfo; i++)
                                {
                                    T_StringInfo TSInew = new T_StringInfo(CoutSubStrings);
                                    TSInew.idnr = ToolTipFileObj.ReadInt32();
                                    for (int j = 0; j < CoutSubStrings; j++)
                                        TSInew.ss[j] = ToolTipFileObj.ReadString();
                                    listS.Add(TSInew);
                                }
                                coOK = true;
                            }
                            else ErText = SC_D.sGener(new object[] { "File", ":\n", false, FileName, "\n", "is not consistent." });
                        }
                        else ErText = ErText = SC_D.sGener(new object[] { "File", ":\n", false, FileName, "\n", "has uknown format." });
                        ToolTipFileObj.Close(); ToolTipReadFile.Close();
                    }
                }
                catch (System.Exception e)
                {
                    coOK = false;
                    ErText = e.ToString();
                };

            }
            else ErText = SC_D.sGener(new object[] { "File", ":\n", false, FileName, "\n", "not found." });
            // The section headers are re-translated whatever the outcome, so they follow the
            // current language.
            sInfo = BranoRia.SC_D.tr("General info") + ":\n";
            sVR = BranoRia.SC_D.tr("Recommended values") + ":\n";
            sRef = BranoRia.SC_D.tr("References") + ":\n";
            return coOK;
        }

        /// <summary>
        /// oo holds pairs of control and boxed int hint number; each call creates its own ToolTip,
        /// and tips use the control variant of sTip_.
        /// </summary>
        public static void seTipOnControl(params object[] oo)
        {
            ToolTip tt = new ToolTip();
            tt.Active = true;
            // Setting AutomaticDelay also sets the other delays, so InitialDelay and AutoPopDelay
            // must follow it to override them.
            tt.AutomaticDelay = 100;
            tt.InitialDelay = 100;
            tt.AutoPopDelay = 8000;
            tt.ShowAlways = true;
            int i = 0;
            int j = oo.Length;
            while (i < j)
            {
                bool coShow;
                string s;
                s = sTip_(true, (int)oo[i + 1], out coShow);
                if (coShow)
                {
                    tt.SetToolTip((Control)oo[i], s);
                }
                i += 2;
            }
        }
    }


}
