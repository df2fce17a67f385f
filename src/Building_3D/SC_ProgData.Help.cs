using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using BranoRia;
using TallaNia;
using RS_Forms;
using RS_Output;
using RS_Film;
using Newtonsoft.Json;
namespace Building_3D
{
    public static partial class SC_ProgData
    {
        #region Zone Numbers

        /// <summary>
        /// Returns an empty string when no variant is active or no zone carries the given number,
        /// so callers can print the result directly.
        /// </summary>
        public static string ZoneNr(int idNrzone)
        {
            string res = "";
            if (VariantAct != null)
            {
                d_Zone z = (d_Zone)VariantAct.Building.ListZones.getObjectWithNr(idNrzone);
                if (z != null)
                    res = z.Zone_Nr();
            }
            return res;

        }

        #endregion Zone Numbers

        #region Set Hintnr set Hilfenr

        public static void setHintNrs(object o) { setHintNrs(o, 0); }

        /// <summary>
        /// Numbers every still-unnumbered field of a C_Basic object, counting up from classNumber *
        /// 1000 + idhnr. With class number 12 and idhnr 0, the fields get 12000, 12001, …, and
        /// HintNrFirstFree is set to 12501.
        /// </summary>
        public static void setHintNrs(object o, int idhnr)
        {
            if (o is C_Basic)
            {
                int classHnr = 0;
                int hnr;
                int i = 0;
                string s;
                C_Basic cb = (C_Basic)o;
                s = o.GetType().ToString();
                // The enum member must match the type name once the Building_3D namespace is
                // removed. Enum.Parse throws ArgumentException for a C_Basic type that has no such
                // member.
                enObjectTypeNr cl = (enObjectTypeNr)Enum.Parse(typeof(enObjectTypeNr), s.Replace("Building_3D.", ""));
                classHnr = (int)cl;
                // Types that map to zero or a negative number get no help numbers.
                if (classHnr > 0)
                {
                    hnr = classHnr * 1000;
                    cb.HintNrFirstFree = hnr + 501;
                    i = hnr + idhnr;

                    // Cleared before the fill so leftovers from an earlier call are not numbered
                    // again, and cleared afterwards so the list holds no references.
                    cb.objects_.Clear();
                    cb.getObjects(Num_GetObjects.all);
                    foreach (object xx in cb.objects_)
                    {
                        setHintNr(xx, ref i);
                    }
                    cb.objects_.Clear();
                }
            }
        }

        /// <summary>
        /// Hands out consecutive numbers through the shared counter. Fields that already have a
        /// number (HintNr &gt;= 0) keep it and do not advance the counter, so calling this again
        /// leaves existing numbers unchanged.
        /// </summary>
        private static void setHintNr(object o, ref int hnr)
        {
            // Tested first so that a variant field takes two consecutive numbers, one for itself
            // and the next for its CI.
            if (o is VariantData_NV)
            {
                VariantData_NV vd = (VariantData_NV)o;
                if (((C_BaseData_N)vd).HintNr < 0)
                {
                    ((C_BaseData_N)vd).HintNr = hnr++;
                    ((C_BaseData_N)vd.CI).HintNr = hnr++;
                }
            }
            else if (o is C_BaseData_N)
            {
                C_BaseData_N cb = (C_BaseData_N)o;
                if (cb.HintNr < 0)
                    cb.HintNr = hnr++;
            }
            else if (o is System.Array)
            {
                // Only one- and two-dimensional arrays are walked. Arrays of higher rank, and
                // other objects, are left unnumbered.
                if ((o as System.Array).Rank == 1)
                {
                    int len = (o as System.Array).GetLength(0);
                    for (int i = 0; i < len; i++)
                    {
                        setHintNr((o as System.Array).GetValue(i), ref hnr);
                    }
                }
                else if ((o as System.Array).Rank == 2)
                {
                    int len = (o as System.Array).GetLength(0);
                    int len1 = (o as System.Array).GetLength(1);
                    // Walks row by row, so numbers run along the second index first.
                    for (int i = 0; i < len; i++)
                    {
                        for (int j = 0; j < len1; j++)
                        {
                            setHintNr((o as System.Array).GetValue(i, j), ref hnr);
                        }
                    }
                }
            }
        }

        #endregion Set Hintnr set Hilfenr

        #region Help

        public static void setHelp(object o)
        {
            int hid = -1;
            // Focus is checked in a fixed order: tree view, map window, info window, then the
            // innermost embedded dialog.
            if (o is Form_MainWindow)
            {
                if (Linked_TreeView.ContainsFocus) hid = (int)HelpNr.treeView;
                else if (formOGL.ContainsFocus) hid = (int)HelpNr.MapWidow;
                else if (FormInfoInMainWindow_.ContainsFocus) hid = (int)HelpNr.InfoWindow;
                else if (parentControlForms.Controls.Count > 0)//Message in nachst inneres Dialogfenster  hat Focus 
                {
                    // Refreshed before Form_BaseIntDialog.FormOnTop is read.
                    parentControlForms.Controls[0].Refresh();
                    if (Form_BaseIntDialog.FormOnTop != null)
                    {
                        hid = Form_BaseIntDialog.FormOnTop.HelpID;
                    }
                }
            }
            if (o is Form_BaseIntDialog) hid = ((Form_BaseIntDialog)o).HelpID;
            else if (o is HelpNr) hid = (int)o;
            else if (o is int) hid = (int)o;

            bool coHelpFile = true;
            if (coHelpFile)
            {
                // Ids below 1 mean no specific topic was found, so a general topic is used
                // instead.
                if (hid < 1)
                {
                    if (Scope_PassiveHouse())
                        hid = (int)HelpNr.PH_Help;
                    else
                        hid = (int)HelpNr.etc;
                }
                // Passive House topics sit 1000000 above the normal ids, so 250 becomes 1000250.
                // The checked addition throws OverflowException when the sum exceeds int.MaxValue.
                if (Scope_PassiveHouse()) hid = checked(hid + 1000000);
                Help.ShowHelp(FormMainWindow, "WUFI Manual.chm", HelpNavigator.TopicId, hid.ToString());
            }
        }

        public static void setHelp(object o, ref KeyEventArgs e)
        {
            // KeyData includes modifier keys, so Shift+F1 or Ctrl+F1 does not open help. Any other
            // key is left unhandled so other handlers still receive it.
            if (e.KeyData == Keys.F1)
            {
                setHelp(o);
                e.Handled = true;
            }
            else
                e.Handled = false;
        }
        #endregion Help

        #region Form Comment

        public static Form_FormComment formComments = null;
        public static LinkedTextBox actLinkedTextBoxformComment = null;
        static String_N sComment = null;

        public static void setFormComment()
        {
            if (ActForm != null)
            {
                if (ActForm != null)
                {
                }
            }
        }
        #endregion Form Comment

        #region Recovery
        public static bool SavingLoadingRecovery = false;

        public static string fnActRecovery = "";

        static List<dFlileInfoRecovery> listLostFiles = new List<dFlileInfoRecovery>();
        static List<dFlileInfoRecovery> listOwnFiles = new List<dFlileInfoRecovery>();
        #endregion Recovery
        #region Initialise Update EnergieCalulator
        public static bool coUpdate = false; //Zweck: Doppelaufruf von initializeAll() vermeiden
        public static DateTime StartCalc_DIN4108_2 = new DateTime(2001, 1, 1, 0, 0, 0);
        public static DateTime EndCalc_DIN4108_2 = new DateTime(2002, 1, 1, 0, 0, 0);

        #endregion Initialise Update EnergieCalulator
        public static bool coGetObjectsAll = true;
        /// <summary>Set, the devices' XML lists take every block whatever the device kind.</summary>
        public static bool OKobjAll = false;
        /// <summary>Text length of the surface factors (Rs takes three less); the String_NV default.</summary>
        public static int AnzNach = 10;

        public static bool HAVCcoverAdjusted = false;
        static double[,] latitudeCoordinates = { { 80, 0 }, { 75, 1.85 }, { 71.48, 2.95 }, { 66.55, 3.83 }, { 64.133, 4.4 }, { 60, 5.08 }, { 57.13, 5.5 }, { 53.4, 6.05 }, { 48.87, 6.6 }, { 45, 7.05 },
                                            { 36.833, 7.9 }, { 30, 8.56 }, { 23.433, 9.2 }, { 15, 9.832 }, { 9.2, 10.35 },{ 0, 11.03 },{ -6.25, 11.5 },{ -15, 12.23 },
                                            { -23.433, 12.9 }, { -30, 13.515 },{ -34.58, 13.95 },{ -45, 15.02 },{ -60, 1 } };

        #region JSONExport
        public static d_Data d = null;
        public static int nrPeriodeJSONExport = 0;
        public static int nrTimeProfileJSONExport = 0;
        public static int nrValueProfileJSONExport = 0;
        public static int idTimeLast = -1;
        public static C_BasicArrayList ListMaterialJSON = new C_BasicArrayList();
        public static List_Image ListImage_Cert = new List_Image();


        #endregion JSONExport

        public static bool OKcalcPreviousCheck = false;
        public static bool isWUFIplusCalculating = false;

        public static bool NotIgnoreDataChanged = true;
        public static bool coToStringWithName = true;
        public static bool isCalculatingExtra = false;

        public static ArrayList errorList = new ArrayList();
        public static ArrayList ergList = new ArrayList();
        public static ArrayList List_MainResult = new ArrayList();
        public static List<string> ObjectNamesList = new List<string>();
        public static List<string> Warnings = new List<string>();
        public static d_progCFG CFG = new d_progCFG();
        public static bool coNotForceNewForm = true;

        public static bool coProjectLoadedReadOnly = false;

        public static string fileName = "";
        public static string ProgramNameVersion = "";
        public static string sFootnote_ = "";
        public static string sDBVersion = "";
        #region Option

        public static d_Options Options = null;
        public static int Act_Map_Nr = -99;
        public static int Option_CommentsOnForms = -1;

        #endregion Option
#if SC_PROGDATA_COPY
        public delegate bool ObjectConditionRemove(object o);
#endif

        public static bool AllowSetForm = true;
        public static bool coBatchMode = false;
        public static bool coNotBatchMode = true;
        public static bool coBatchModeR = false;

        public static bool coDBediting = false;
        public static bool coExcelInstalled = false;

        public static System.Windows.Forms.Control parentControlForms = null;
        public static Form_BaseIntDialog ActForm = null;

#if CITD_FILM_TEST
        private static FormTest formtest = null;
#endif
        public static List<Form_DB_Universal> listFormDBU = new List<Form_DB_Universal>();

        public static Image MapClimate = null;
        public static object ActObject = null;

    }


    public class dFlileInfoRecovery
    {
        public string filename;
        public string fnMenu;
        public FileInfo info;
    }
}
