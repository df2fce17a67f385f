/*
 * Holds the program-wide shared state and helpers for data descriptors, lookup lists, units,
 * translation, validation and formatting. NamedData descriptors are registered once in
 * List_NamedData, matched by value, and then referred to by their index. Display names and units
 * are built from them, converted between SI and IP according to UnitSystem (or the loading
 * system), and passed through tr. tr looks strings up in a table that setTranslation loads from a
 * binary file, so the table must be loaded before translated text appears. Numbered lists live in
 * ListsListData, and many list helpers first make the requested list the active one in
 * ActListListData, which persists after they return. The rest are small math, array, string,
 * color, clipboard, power and database helpers.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using JALLELIO;

namespace BranoRia
{
	public static class SC_D
	{
		// delegate for which additional Functions are called when Data are changed
		public delegate void Notify_Change(object sender, object o);
		/// <summary>
		/// Multicast callback list. setNotifyChange_ adds to it and DataChangedNotify invokes it;
		/// it stays null until the first subscriber is added.
		/// </summary>
		private static Notify_Change NotifyChange;

		public const double dKelvin = 273.15;

		/// <summary>
		/// Target of the Add_ListData and getListDatafromNr(Nr) overloads. NewList_ListData and
		/// setActListListData replace it, so any helper that takes an IndexList leaves that list
		/// active afterwards.
		/// </summary>
		public static ListListData ActListListData = null;
		/// <summary>
		/// When true, Add_ListData(int CountEl, ...) stores the translated name in o[1] instead of
		/// the raw one.
		/// </summary>
		public static bool coTranslateListData = false;

		/// <summary>
		/// Registry of descriptors. Entries are only appended here, so an index returned by
		/// Check_evInsert_NamedDataNT keeps pointing at the same entry.
		/// </summary>
		public static ArrayList List_NamedData = new ArrayList();

        public static Lists_ListListData ListsListData = new Lists_ListListData();

		/// <summary>
		/// Format for doubles in SimpleObjectToString, with at most one decimal place: 3.14 gives
		/// "3.1" and 2.0 gives "2".
		/// </summary>
		public static string sFormat = "#0.#";
		public static string sFormatDateTime = "d.M.yyyy";
		/// <summary>
		/// Indexed by (int)enum_SF in getStringFormat, so position k allows k decimal places: index
		/// 0 is "#0" and index 6 allows six places.
		/// </summary>
		private static string[] sformat = new string[] { "#0", "#0.#", "#0.##", "#0.###", "#0.####", "#0.#####", "#0.######" };

		// Change variables
		public static bool DataChanged = false;
		/// <summary>
		/// Set together with DataChanged in Data_Changed, so the two flags can be reset
		/// independently by different consumers.
		/// </summary>
		public static bool DataChangedRecovery = false;
		/// <summary>
		/// Gate for Data_Changed. While it is false, changes do not raise DataChanged or
		/// DataChangedRecovery.
		/// </summary>
		public static bool AcceptDataChange_ = true;

		/// <summary>
		/// Scratch list that add_oo appends to and clear_oo empties.
		/// </summary>
		public static List<object> list_oo = new List<object>();
		public static List<string> listJSONmk = new List<string>();

		// Named data
		public static int Check_evInsert_NamedDataNT(string Name, PQid NumQuantity, UNITid NumUnit, string Unit, double Min, double Max, int MaxStringLength, bool ControlValue, int IndexList, int CodeNr_, int NrData_DB, int[] ValidListNumbers) {
			// Searches linearly for an entry whose every field equals the arguments and returns
			// its index. Only when no entry matches is a new one appended, so equal descriptors
			// share one index.
			int indexFound = -1;
			int index = 0;
			NamedData nd;
			while (indexFound < 0 && index < List_NamedData.Count) {
				nd = (NamedData)List_NamedData[index];
				bool same;
				// The ValidNumbers arrays match only if both are null or both are non-null. After
				// that, IndexList, the array lengths and each element in turn must agree: [1,2]
				// matches [1,2], but not [2,1] or [1,2,3].
				if (ValidListNumbers == null) same = nd.ValidNumbers == null;
				else same = nd.ValidNumbers != null;
				if (same) same = IndexList == nd.IndexList;
				if (same && nd.ValidNumbers != null && ValidListNumbers != null) same = nd.ValidNumbers.Length == ValidListNumbers.Length;
				if (same && nd.ValidNumbers != null) {
					// Indexing ValidListNumbers is in range here because `same` can only still be
					// true when both arrays are non-null and of equal length.
					for (int i = 0; i < nd.ValidNumbers.Length; i++) same = same && nd.ValidNumbers[i] == ValidListNumbers[i];
				}
				if (same) {
					// The doubles Min and Max are compared with exact equality, so 0.1 and
					// 0.1000001 give two separate entries.
					if (nd.Name == Name && nd.Unit == Unit && NumUnit == nd.NumUnit && NumQuantity == nd.NumQuantity
						&& nd.MinVal == Min && nd.MaxVal == Max && nd.MaxStringLength == MaxStringLength
						&& nd.ControlValue == ControlValue && nd.CodeNr == CodeNr_ && nd.NrData_DB == NrData_DB) indexFound = index;
				}
				index++;
			}
			if (indexFound < 0) {
				nd = new NamedData();
				nd.Name = Name;
				nd.Unit = Unit;
				nd.MinVal = Min;
				nd.MaxVal = Max;
				nd.MaxStringLength = MaxStringLength;
				nd.ControlValue = ControlValue;
				nd.IndexList = IndexList;
				nd.CodeNr = CodeNr_;
				nd.NumUnit = NumUnit;
				nd.NrData_DB = NrData_DB;
				nd.NumQuantity = NumQuantity;
				// The array is cloned, so a later change to the caller's array does not alter the
				// registered entry.
				if (ValidListNumbers != null) nd.ValidNumbers = (int[])ValidListNumbers.Clone();
				else nd.ValidNumbers = null;
				List_NamedData.Add(nd);
				// Returns the position of the entry just appended, which becomes the descriptor's
				// handle for callers.
				indexFound = List_NamedData.IndexOf(nd);
			}
			return indexFound;
		}
		/// <summary>
		/// Passes PQid.not_defined_, so Name_ later shows the free Name rather than a
		/// physical-quantity name.
		/// </summary>
		public static int Check_evInsert_NamedData(string Name, UNITid NumUnit, string Unit, double Min, double Max, int MaxStringLength, bool ControlValue, int IndexList, int CodeNr_, int NrData_DB, int[] ValidListNumbers) {
			return Check_evInsert_NamedDataNT(Name, PQid.not_defined_, NumUnit, Unit, Min, Max, MaxStringLength, ControlValue, IndexList, CodeNr_, NrData_DB, ValidListNumbers);
		}
		public static int Check_evInsert_NamedData(string Name, string Unit) {
			// Uses zero range and ControlValue false, so values bound to this descriptor are not
			// range-checked by Validate_Object.
			return Check_evInsert_NamedData(Name, Unit, 0, 0, 0, false, 0, null);
		}
		public static int Check_evInsert_NamedData(string Name, UNITid NumUnit) {
			return Check_evInsert_NamedData(Name, NumUnit, 0, 0, 0, false, 0, null);
		}
		public static int Check_evInsert_NamedData(string Name, string Unit, double Min, double Max, int MaxStringLength, bool ControlValue, int IndexList) {
			return Check_evInsert_NamedData(Name, Unit, Min, Max, MaxStringLength, ControlValue, IndexList, null);
		}
		public static int Check_evInsert_NamedData(string Name, string Unit, double Min, double Max, int MaxStringLength, bool ControlValue, int IndexList, int[] ValidListNumbers) {
			return Check_evInsert_NamedData(Name, UNITid.not_defined, Unit, Min, Max, MaxStringLength, ControlValue, IndexList, 0, 0, ValidListNumbers);
		}
		public static int Check_evInsert_NamedData(string Name, UNITid idnr, double Min, double Max, int MaxStringLength, bool ControlValue, int IndexList, int[] ValidListNumbers) {
			return Check_evInsert_NamedData(Name, idnr, "", Min, Max, MaxStringLength, ControlValue, IndexList, 0, 0, ValidListNumbers);
		}
		/// <summary>
		/// Sets ControlValue true with the given range, so Validate_Object enforces Min &lt;= value
		/// &lt;= Max.
		/// </summary>
		public static int Check_evInsert_NamedData(string Name, UNITid NumUnit, double Min, double Max, int MaxStringLength) {
			return Check_evInsert_NamedData(Name, NumUnit, "", Min, Max, MaxStringLength, true, 0, 0, 0, (int[])null);
		}
		public static int Check_evInsert_NamedData(string Name, UNITid NumUnit, double Min, double Max, int MaxStringLength, int CodeNr, int NrData_DB) {
			return Check_evInsert_NamedData(Name, NumUnit, "", Min, Max, MaxStringLength, true, 0, CodeNr, NrData_DB, (int[])null);
		}
		/// <summary>
		/// Uses an empty Name because Name_ takes the display name from the sPhysicalQuantity row
		/// for NumQuantity.
		/// </summary>
		public static int Check_evInsert_NamedData(PQid NumQuantity, UNITid NumUnit, double Min, double Max, int MaxStringLength) {
			return Check_evInsert_NamedDataNT("", NumQuantity, NumUnit, "", Min, Max, MaxStringLength, true, 0, 0, 0, null);
		}
		public static int Check_evInsert_NamedData(PQid NumQuantity, UNITid NumUnit, double Min, double Max, int MaxStringLength, int CodeNr, int NrData_DB) {
			return Check_evInsert_NamedDataNT("", NumQuantity, NumUnit, "", Min, Max, MaxStringLength, true, 0, CodeNr, NrData_DB, null);
		}
		/// <summary>
		/// The int bounds are widened to double and MaxStringLength is fixed at 0.
		/// </summary>
		public static int Check_evInsert_NamedData(string Name, UNITid NumUnit, string Unit, int Min, int Max, bool ControlValue, int IndexList, int[] ValidListNumbers, int NrData_DB) {
			return Check_evInsert_NamedData(Name, NumUnit, Unit, (double)Min, (double)Max, 0, ControlValue, IndexList, 0, NrData_DB, ValidListNumbers);
		}
		/// <summary>
		/// Produces the index of a descriptor equal to the old one except for ValidNumbers. The old
		/// entry stays in the registry, and the result is either an existing equal entry or a newly
		/// appended one.
		/// </summary>
		public static int NewIndexNamedData(int OldIndex, int[] NewValidListNumbers) {
			int index = OldIndex;
			NamedData nd = getNamedData(OldIndex);
			if (nd != null) {
				index = Check_evInsert_NamedDataNT(nd.Name, nd.NumQuantity, nd.NumUnit, nd.Unit, nd.MinVal, nd.MaxVal, nd.MaxStringLength, nd.ControlValue, nd.IndexList, nd.CodeNr, nd.NrData_DB, NewValidListNumbers);
			}
			return index;
		}
		/// <summary>
		/// Same copy-with-one-change pattern as above, varying only the free-text Unit.
		/// </summary>
		public static int NewIndexNamedData(int OldIndex, string NewUnit) {
			int index = OldIndex;
			NamedData nd = getNamedData(OldIndex);
			if (nd != null) {
				index = Check_evInsert_NamedDataNT(nd.Name, nd.NumQuantity, nd.NumUnit, NewUnit, nd.MinVal, nd.MaxVal, nd.MaxStringLength, nd.ControlValue, nd.IndexList, nd.CodeNr, nd.NrData_DB, nd.ValidNumbers);
			}
			return index;
		}
		/// <summary>
		/// Re-registers only when the name actually differs; otherwise the old index is returned
		/// unchanged.
		/// </summary>
		public static int NewIndexNamedData_Name(int OldIndex, string NewName) {
			int index = OldIndex;
			NamedData nd = getNamedData(OldIndex);
			if (nd != null) {
				if (nd.Name != NewName) {
					index = Check_evInsert_NamedDataNT(NewName, nd.NumQuantity, nd.NumUnit, nd.Unit, nd.MinVal, nd.MaxVal, nd.MaxStringLength, nd.ControlValue, nd.IndexList, nd.CodeNr, nd.NrData_DB, nd.ValidNumbers);
				}
			}
			return index;
		}
		public static int NewIndexNamedData_IndexList(int OldIndex, int newIndexList) {
			int index = OldIndex;
			NamedData nd = getNamedData(OldIndex);
			if (nd != null) {
				index = Check_evInsert_NamedDataNT(nd.Name, nd.NumQuantity, nd.NumUnit, nd.Unit, nd.MinVal, nd.MaxVal, nd.MaxStringLength, nd.ControlValue, newIndexList, nd.CodeNr, nd.NrData_DB, nd.ValidNumbers);
			}
			return index;
		}
		public static int NewIndexNamedData_UNITid(int OldIndex, UNITid newUNITid) {
			int index = OldIndex;
			NamedData nd = getNamedData(OldIndex);
			if (nd != null) {
				index = Check_evInsert_NamedDataNT(nd.Name, nd.NumQuantity, newUNITid, nd.Unit, nd.MinVal, nd.MaxVal, nd.MaxStringLength, nd.ControlValue, nd.IndexList, nd.CodeNr, nd.NrData_DB, nd.ValidNumbers);
			}
			return index;
		}
		/// <summary>
		/// If ci.Val is not among the descriptor's ValidNumbers, it is replaced by
		/// ValidNumbers[index], provided index is below the array length. For example, with
		/// [3,5,7], Val 4 and index 0, Val becomes 3.
		/// </summary>
		public static void SetFirstValueIfNotInListNumbers(Int_NV ci, int index) {
			NamedData nd = getNamedData(ci.Index_NamedData);
			bool notInList = true;
			if (nd != null) {
				foreach (int i in nd.ValidNumbers) {
					if (ci.Val == i) notInList = false;
				}
				if (nd.ValidNumbers.Length > index & notInList) {
					ci.Val = nd.ValidNumbers[index];
				}
			}
		}

		// List data
		public static int NewList_ListData() {
			// Creates a list, makes it the active one, and returns its index, so the Add_ListData
			// calls that follow fill this list.
			int index = ListsListData.NewList();
			ActListListData = (ListListData)ListsListData[index];
			return index;
		}
		/// <summary>
		/// Convenience form: creates the list and adds one entry for each position of the parallel
		/// arrays.
		/// </summary>
		public static int NewList_ListData(string[] Name, int[] Nr, object[] o) {
			int index = NewList_ListData();
			Add_ListData(Name, Nr, o);
			return index;
		}
		public static int NewList_ListData(string[] Name, int[] Nr, object[] o1, object[] o2) {
			int index = NewList_ListData();
			Add_ListData(Name, Nr, o1, o2);
			return index;
		}
		public static int NewList_ListData(string[] Name, int[] Nr, object[] o1, object[] o2, object[] o3) {
			int index = NewList_ListData();
			Add_ListData(Name, Nr, o1, o2, o3);
			return index;
		}
		public static int NewList_ListData(string[] Name, int[] Nr) {
			int index = NewList_ListData();
			Add_ListData(Name, Nr);
			return index;
		}
		/// <summary>
		/// Reads oo as a flat sequence of records. A normal record has CountEl items: number, name,
		/// then CountEl-2 extra values. A record starting with null has three items (null, list
		/// index, number) and copies matching entries from that list. The record length must match
		/// CountEl, otherwise later records are read from the wrong positions.
		/// </summary>
		public static void Add_ListData(int CountEl, params object[] oo) {
			int count = oo.Length;
			int index = 0;
			string name = "";
			while (index < count) {
				if (oo[index] == null) {
					// copy entries of another list with the given number
					ListListData lld = getListData((int)oo[index + 1]);
					foreach (ListData ldI in lld) {
						// Adds the same ListData objects, not copies, so the two lists then share
						// those entries.
						if ((int)ldI.o[0] == (int)oo[index + 2]) ActListListData.Add(ldI);
					}
					index += 3;
				}
				else {
					ListData ld = new ListData(CountEl);
					ld.o[0] = (int)oo[index];
					name = (string)oo[index + 1];
					// Example: with coTranslateListData true, a record (4, "North", ...) stores
					// tr("North") as the entry's name.
					if (coTranslateListData) ld.o[1] = tr(name);
					else ld.o[1] = name;
					// The offset i + index picks items 2 to CountEl-1 of the current record, so
					// with CountEl 3 only oo[index + 2] is copied.
					for (int i = 2; i < CountEl; i++) ld.o[i] = oo[i + index];
					ActListListData.Add(ld);
					index += CountEl;
				}
			}
		}
		public static int NewList_ListData(int CountEl, params object[] oo) {
			int index = NewList_ListData();
			Add_ListData(CountEl, oo);
			return index;
		}
		/// <summary>
		/// These forward to the active list and silently do nothing when no list is active.
		/// </summary>
		public static void Add_ListData(string Name, int Nr, object o) {
			if (ActListListData != null) ActListListData.Add_ListData(Name, Nr, o);
		}
		public static void Add_ListData(string Name, int Nr, object o1, object o2) {
			if (ActListListData != null) ActListListData.Add_ListData(Name, Nr, o1, o2);
		}
		public static void Add_ListData(string Name, int Nr, object o1, object o2, object o3) {
			if (ActListListData != null) ActListListData.Add_ListData(Name, Nr, o1, o2, o3);
		}
		public static void Add_ListData(int index_, string Name, int Nr, object o) {
			if (ActListListData != null) ActListListData.Add_ListData(index_, Name, Nr, o);
		}
		/// <summary>
		/// Parallel-array forms: Nr and the object arrays must be at least as long as Name.
		/// </summary>
		public static void Add_ListData(string[] Name, int[] Nr, object[] o) {
			for (int i = 0; i < Name.Length; i++) Add_ListData(Name[i], Nr[i], o[i]);
		}
		public static void Add_ListData(string[] Name, int[] Nr, object[] o1, object[] o2) {
			for (int i = 0; i < Name.Length; i++) Add_ListData(Name[i], Nr[i], o1[i], o2[i]);
		}
		public static void Add_ListData(string[] Name, int[] Nr, object[] o1, object[] o2, object[] o3) {
			for (int i = 0; i < Name.Length; i++) Add_ListData(Name[i], Nr[i], o1[i], o2[i], o3[i]);
		}
		public static void Add_ListData(string Name, int Nr) {
			if (ActListListData != null) ActListListData.Add_ListData(Name, Nr);
		}
		public static void Add_ListData(int index_, string[] Name, int[] Nr, object[] o) {
			for (int i = 0; i < Name.Length; i++) Add_ListData(index_, Name[i], Nr[i], o[i]);
		}
		public static void Add_ListData(int index_, string Name, int Nr) {
			if (ActListListData != null) ActListListData.Add_ListData(index_, Name, Nr);
		}
		public static void Add_ListData(string[] Name, int[] Nr) {
			for (int i = 0; i < Name.Length; i++) Add_ListData(Name[i], Nr[i]);
		}
		public static void Add_ListData(int index_, string[] Name, int[] Nr) {
			for (int i = 0; i < Name.Length; i++) Add_ListData(index_, Name[i], Nr[i]);
		}
		public static void Add_ListData(ListData ld) {
			if (ActListListData != null) ActListListData.Add(ld);
		}
		public static ListData getListDatafromNr(int Nr) {
			if (ActListListData != null) return ActListListData.getListDatafromNr(Nr);
			else return null;
		}
		public static ListData getListDatafromNr(int IndexList, int Nr) {
			// Switches the active list and leaves it switched for later calls.
			setActListListData(IndexList);
			return getListDatafromNr(Nr);
		}
		public static void setActListListData(int IndexList) {
			ActListListData = (ListListData)ListsListData[IndexList];
		}
		public static string getListDatafromNr_Name(int IndexList, int Nr) {
			ListData ld = getListDatafromNr(IndexList, Nr);
			// An unknown number gives "", otherwise the stored name is translated.
			if (ld == null) return "";
			else return tr((string)ld.o[1]);
		}
		public static object getListDatafromNr_Object(int IndexList, int Nr) {
			ListData ld = getListDatafromNr(IndexList, Nr);
			if (ld == null) return null;
			else return ld.o[2];
		}
		/// <summary>
		/// Returns 0 for an unknown number, which callers cannot tell apart from a stored 0.
		/// </summary>
		public static double getListDatafromNr_Double(int IndexList, int Nr) {
			ListData ld = getListDatafromNr(IndexList, Nr);
			if (ld == null) return 0;
			else return ld.dValue;
		}
		public static object getListDatafromNr_Object(int IndexList, int Nr, int IndexTab) {
			ListData ld = getListDatafromNr(IndexList, Nr);
			if (ld == null) return null;
			else if (ld.o.Length > IndexTab) return ld.o[IndexTab];
			else return null;
		}
		public static object getListDatafromIndex_Object(int IndexList, int index, int IndexTab) {
			setActListListData(IndexList);
			// index is a position in the list, not an entry number. Only an empty list is guarded;
			// any other out-of-range position throws.
			if (ActListListData.Count > 0) {
				ListData ld = (ListData)ActListListData[index];
				return ld.o[IndexTab];
			}
			else return null;
		}
		public static ListListData getListData(int IndexList) {
			return (ListListData)ListsListData[IndexList];
		}
		/// <summary>
		/// Rebuilds a list from the objects of a C_BasicArrayList, using each object's ToString as
		/// the name and its identity number as Nr. TRtranslate is switched to coTranslate only for
		/// the rebuild and then restored.
		/// </summary>
		public static void CreateDynamicList(int IndexList, C_BasicArrayList List_, bool coTranslate) {
			bool translateBefore = TRtranslate;
			TRtranslate = coTranslate;
			ListListData lld = getListData(IndexList);
			lld.Clear();
			if (List_ != null) {
				foreach (object o in List_) lld.Add_ListData(o.ToString(), List_.getIdentNrOfObject(o), o);
			}
			TRtranslate = translateBefore;
		}
		/// <summary>
		/// Returns, in list order, the numbers of the entries whose value slots indexNrNr and
		/// indexNrKind hold NrNr and NrKind. Those slots must hold boxed ints, or the casts throw.
		/// </summary>
		public static int[] getIntArrayNrs(int IndexList, int indexNrNr, int indexNrKind, int NrNr, int NrKind) {
			setActListListData(IndexList);
			ArrayList found = new ArrayList();
			int[] nrs;
			foreach (ListData ld in ActListListData) {
				if ((int)ld.o[indexNrNr] == NrNr && (int)ld.o[indexNrKind] == NrKind) found.Add(ld);
			}
			nrs = new int[found.Count];
			for (int i = 0; i < found.Count; i++) {
				nrs[i] = ((ListData)found[i]).Nr;
			}
			return nrs;
		}
		/// <summary>
		/// Returns every entry number of the list, in list order.
		/// </summary>
		public static int[] getIntArrayNrs(int IndexList) {
			setActListListData(IndexList);
			int[] nrs = new int[ActListListData.Count];
			for (int i = 0; i < ActListListData.Count; i++) {
				nrs[i] = ((ListData)ActListListData[i]).Nr;
			}
			return nrs;
		}
		/// <summary>
		/// A negative index gives a new blank NamedData rather than null. An index at or beyond
		/// Count throws.
		/// </summary>
		public static NamedData getNamedData(int IndexNamedData) {
			if (IndexNamedData > -1) return (NamedData)List_NamedData[IndexNamedData];
			else return new NamedData();
		}
		/// <summary>
		/// Returns null for null and for any object that is not a C_BaseData_N.
		/// </summary>
		public static NamedData getNamedData(object oSource) {
			NamedData nd = null;
			if (oSource != null) {
				if (oSource is C_BaseData_N) nd = (oSource as C_BaseData_N).getNamedData();
			}
			return nd;
		}
		/// <summary>
		/// Builds a display label in the form name, two spaces, then the unit in brackets.
		/// </summary>
		public static string Name_Unit(int IndexNamedData) {
			string s = "";
			NamedData nd = getNamedData(IndexNamedData);
			if (nd != null) {
				s = Name_(nd);
				// Without a unit id the free-text Unit is used alone, giving "Name  [kg]". With a
				// unit id, the unit text comes first and the free text follows a slash, giving
				// "Name  [m/a]".
				if (nd.NumUnit == UNITid.not_defined) {
					if (nd.Unit != "") s = s + "  [" + nd.Unit + "]";
				}
				else {
					s = s + "  [" + sUnit(nd, false);
					if (nd.Unit != "") s = s + "/" + nd.Unit;
					s += "]";
				}
			}
			return s;
		}
		/// <summary>
		/// Uses the given unit in brackets instead of the descriptor's own unit.
		/// </summary>
		public static string Name_Unit(int IndexNamedData, UNITid numUnit) {
			string s = "";
			NamedData nd = getNamedData(IndexNamedData);
			if (nd != null) {
				s = Name_(nd) + " " + sUnit(numUnit, true);
			}
			return s;
		}
		public static string Name_Unit(object o) {
			string s = "";
			// Falls back to the plain name when the object gives no name-and-unit text or is not a
			// C_BaseData_N.
			if (o is C_BaseData_N) s = (o as C_BaseData_N).Name_Unit();
			if (s == "") s = Name_(o);
			return s;
		}
		public static string Name_(object o) {
			string s = "";
			if (o is C_MainResult) s = (o as C_MainResult).getName();
			else if (o is C_BaseData_N) s = (o as C_BaseData_N).Name_();
			return s;
		}
		/// <summary>
		/// Returns "" and not_defined unless o is a C_BaseData_N with a non-negative descriptor
		/// index.
		/// </summary>
		public static void get_Name_UNITid(object o, out string name, out UNITid iUnit) {
			name = "";
			iUnit = UNITid.not_defined;
			int index = -1;
			if (o is C_BaseData_N) index = (o as C_BaseData_N).Index_NamedData;
			if (index > -1) {
				NamedData nd = getNamedData(index);
				if (nd != null) {
					name = Name_(nd);
					iUnit = nd.NumUnit;
				}
			}
		}
		/// <summary>
		/// Results use the descriptor's own unit id; types other than the two tested give "".
		/// </summary>
		public static string Unit_(object o, bool parantesis) {
			string s = "";
			if (o is C_BaseData_N) s = (o as C_BaseData_N).Unit_(parantesis);
			else if (o is C_MainResult) {
				UNITid iu = Unit_id((o as C_MainResult).Index_NamedData);
				s = sUnit(iu, parantesis);
			}
			return s;
		}
		public static string Name_(int IndexNamedData) {
			string s = "";
			NamedData nd = getNamedData(IndexNamedData);
			if (nd != null) {
				s = Name_(nd);
			}
			return s;
		}
		public static string Name_(NamedData nd) {
			// With no physical quantity the free name is translated. Otherwise the quantity name
			// for the current UnitSystem is used with its "_&" marker removed, so "Bulk density_&"
			// shows as tr("Bulk density").
			if (nd.NumQuantity == PQid.not_defined_) return tr(nd.Name);
			else return tr(PhysicalQuantity(nd.NumQuantity, UnitSystem).Replace("_&", ""));
		}
		/// <summary>
		/// Same unit text as Name_Unit but without brackets, for example "m/a".
		/// </summary>
		public static string Unit_(int IndexNamedData) {
			string s = "";
			NamedData nd = getNamedData(IndexNamedData);
			if (nd != null) {
				if (nd.NumUnit == UNITid.not_defined) s = nd.Unit;
				else {
					s = sUnit(nd, false);
					if (nd.Unit != "") s = s + "/" + nd.Unit;
				}
			}
			return s;
		}
		/// <summary>
		/// Unit id of the descriptor, or not_defined when none is found.
		/// </summary>
		public static UNITid Unit_id(int IndexNamedData) {
			NamedData nd = getNamedData(IndexNamedData);
			if (nd != null) return nd.NumUnit;
			else return UNITid.not_defined;
		}
		/// <summary>
		/// Joins name and bracketed unit with "!!", which the caller can split on. Variant data
		/// also shows its CI value in parentheses after the name.
		/// </summary>
		public static string Name_Unit_Output(object o) {
			string s = "";
			string sU;
			if (o is VariantData_NV) {
				VariantData_NV vd = (VariantData_NV)o;
				s = vd.Name_() + " (" + vd.CI.ToString() + ")";
				sU = (o as VariantData_NV).Unit_(true);
				if (sU != "") s = s + "!!" + sU;
			}
			else if (o is C_BaseData_N) {
				s = (o as C_BaseData_N).Name_();
				sU = (o as C_BaseData_N).Unit_(true);
				if (sU != "") s = s + "!!" + sU;
			}
			return s;
		}
		public static string SimpleObjectToString(object o) {
			string s = "";
			// VariantData_NV is tested before C_BaseData_N, so an object matching both is shown
			// with ActDataString. Unlisted types give "".
			if (o is VariantData_NV) s = (o as VariantData_NV).ActDataString();
			else if (o is C_BaseData_N) s = (o as C_BaseData_N).ToString();
			else if (o is string) s = (string)o;
			else if (o is double) s = ((double)o).ToString(sFormat);
			else if (o is int) s = ((int)o).ToString();
			else if (o is DateTime) s = ((DateTime)o).ToString(sFormatDateTime);
			else if (o is bool) {
				if ((bool)o) s = tr("Yes");
				else s = tr("No");
			}
			return s;
		}
		/// <summary>
		/// Handles only String_NV. The copy takes the hint number and descriptor index, and a value
		/// only when newVal_SI is a double; any other input type returns null.
		/// </summary>
		public static object CopyObjectWithNewValue(object o, object newVal_SI) {
			object oCopy = null;
			if (o is String_NV) {
				String_NV snvSource = (String_NV)o;
				String_NV snv = new String_NV();
				snv.HintNr = snvSource.HintNr;
				snv.Index_NamedData = snvSource.Index_NamedData;
				if (newVal_SI is double) {
					snv.setValue_SI((double)newVal_SI);
				}
				oCopy = snv;
			}
			return oCopy;
		}
		/// <summary>
		/// Returns the object's edited counterpart when it supplies one, otherwise the object
		/// itself.
		/// </summary>
		public static object getEditedObject(object o) {
			object oEdited = null;
			if (o is C_BaseData_N) (o as C_BaseData_N).EditedObject(true, ref oEdited);
			if (oEdited == null) oEdited = o;
			return oEdited;
		}
		public static string getTextList(int indexList, int Value, int[] ValidNumbers = null) {
			string s = "";
			// An out-of-range list index or a value outside ValidNumbers gives "". For example,
			// ValidNumbers [1,3] with Value 2 returns "" even if the list has entry 2.
			if (indexList >= 0 && indexList < ListsListData.Count) {
				bool valid = false;
				if (ValidNumbers != null) {
					foreach (int i in ValidNumbers) if (i == Value) valid = true;
				}
				else valid = true;
				if (valid) s = getListDatafromNr_Name(indexList, Value);
			}
			return s;
		}
		/// <summary>
		/// Reads the value and descriptor from an Int_N or Int_NV, then resolves the text through
		/// the descriptor's list and ValidNumbers.
		/// </summary>
		public static string getTextList(object o) {
			string s = "";
			int indexNamedData = -1;
			int value = -1;
			if (o is Int_N) {
				indexNamedData = (o as Int_N).Index_NamedData;
				value = (o as Int_N).Val;
			}
			else if (o is Int_NV) {
				indexNamedData = (o as Int_NV).Index_NamedData;
				value = (o as Int_NV).Val;
			}
			if (indexNamedData >= 0) {
				NamedData nd = getNamedData(indexNamedData);
				if (nd != null) {
					s = getTextList(nd.IndexList, value, nd.ValidNumbers);
				}
			}
			return s;
		}
		/// <summary>
		/// Subscribers accumulate with +=, and nothing in this class removes them.
		/// </summary>
		public static void setNotifyChange_(Notify_Change NotifyChange_) {
			NotifyChange += NotifyChange_;
		}
		/// <summary>
		/// Runs the subscribers in the order they were added.
		/// </summary>
		public static void DataChangedNotify(object sender, object o) {
			if (NotifyChange != null) NotifyChange(sender, o);
		}
		public static void clear_oo() {
			list_oo.Clear();
		}
		public static void add_oo(params object[] oo) {
			foreach (object o in oo) list_oo.Add(o);
		}
		/// <summary>
		/// Copies values structurally from oSource into oTarget, which must have the same shape.
		/// C_BaseData_N copies itself. A C_Basic lists its members into objects_ and those are
		/// paired by position, arrays are walked element by element, and list types copy through
		/// their own Assign.
		/// </summary>
		public static void AssignObjects(object oTarget, object oSource, Num_GetObjects Assign_) {
			if (oTarget is C_BaseData_N) (oTarget as C_BaseData_N).Assign(oSource);
			else if (oTarget is C_Basic) {
				// objects_ is cleared before getObjects and again afterwards because getObjects
				// appends to it, and leftovers would shift the pairing on the next call.
				C_Basic cbTarget = (C_Basic)oTarget;
				cbTarget.objects_.Clear();
				C_Basic cbSource = (C_Basic)oSource;
				cbSource.objects_.Clear();
				cbTarget.getObjects(Assign_);
				cbSource.getObjects(Assign_);
				// The count comes from the target, so the source must list at least as many
				// members for the same Assign_ mode.
				int count = cbTarget.objects_.Count;
				for (int i = 0; i < count; i++) AssignObjects(cbTarget.objects_[i], cbSource.objects_[i], Assign_);
				cbTarget.objects_.Clear();
				cbSource.objects_.Clear();
			}
			else if (oTarget is double) {
				oTarget = (double)oSource;
			}
			else if (oTarget is Array) {
				int rank = ((Array)oTarget).Rank;
				if (rank == 1) {
					int n = (oTarget as Array).GetLength(0);
					for (int i = 0; i < n; i++) {
						object oValue = (oSource as Array).GetValue(i);
						// A boxed double cannot be changed through recursion, so double slots are
						// written back with SetValue. Other elements are objects updated in place
						// by the recursive call.
						if (oValue is double && (oTarget as Array).GetValue(i) is double) (oTarget as Array).SetValue(oValue, i);
						else AssignObjects((oTarget as Array).GetValue(i), oValue, Assign_);
					}
				}
				else if (rank == 2) {
					int n = (oTarget as Array).GetLength(0);
					int m = (oTarget as Array).GetLength(1);
					for (int i = 0; i < n; i++) {
						for (int j = 0; j < m; j++) {
							object oValue = (oSource as Array).GetValue(i, j);
							// The direct indexed write assumes the target array is a double[,].
							if (oValue is double) (oTarget as double[,])[i, j] = (double)oValue;
							else AssignObjects((oTarget as Array).GetValue(i, j), oValue, Assign_);
						}
					}
				}
			}
			else if (oTarget is C_BasicArrayList) ((C_BasicArrayList)oTarget).Assign((C_BasicArrayList)oSource, Assign_);
		}
		public static void AssignObjects(object oTarget, object oSource) {
			AssignObjects(oTarget, oSource, Num_GetObjects.Assign);
		}
		/// <summary>
		/// Compares the same way AssignObjects copies. The result is false on the first differing
		/// member, on a differing member count for C_Basic, or on a differing array rank. Types not
		/// listed count as identical.
		/// </summary>
		public static bool IdenticalObjects(object o1, object o2, Num_GetObjects Compare_) {
			bool identical = true;
			if (o1 is C_BaseData_N) identical = (o1 as C_BaseData_N).Identical(o2);
			else if (o1 is double) identical = o1.Equals(o2);
			else if (o1 is C_Basic) {
				C_Basic cb1 = (C_Basic)o1;
				cb1.objects_.Clear();
				C_Basic cb2 = (C_Basic)o2;
				cb2.objects_.Clear();
				cb1.getObjects(Compare_);
				cb2.getObjects(Compare_);
				int count = cb1.objects_.Count;
				// Once identical is false, the remaining pairs are skipped.
				identical = count == cb2.objects_.Count;
				for (int i = 0; i < count; i++) if (identical) identical = IdenticalObjects(cb1.objects_[i], cb2.objects_[i], Compare_);
				cb1.objects_.Clear();
				cb2.objects_.Clear();
			}
			else if (o1 is Array) {
				int rank = ((Array)o1).Rank;
				identical = rank == ((Array)o2).Rank;
				if (rank == 1) {
					int n = (o1 as Array).GetLength(0);
					for (int i = 0; i < n; i++) {
						if (identical) identical = IdenticalObjects((o1 as Array).GetValue(i), (o2 as Array).GetValue(i), Compare_);
					}
				}
				else if (rank == 2) {
					int n = (o1 as Array).GetLength(0);
					int m = (o2 as Array).GetLength(1);
					for (int i = 0; i < n; i++) {
						for (int j = 0; j < m; j++) {
							if (identical) identical = IdenticalObjects((o1 as Array).GetValue(i, j), (o2 as Array).GetValue(i, j), Compare_);
						}
					}
				}
			}
			else if (o1 is C_BasicArrayList) identical = ((C_BasicArrayList)o1).IdenticalAs((C_BasicArrayList)o2, Compare_);
			return identical;
		}
		public static bool IdenticalObjects(object o1, object o2) {
			return IdenticalObjects(o1, o2, Num_GetObjects.Compare);
		}
		/// <summary>
		/// Formats with the current culture, then swaps a decimal comma for a dot: 3,5 becomes
		/// "3.5". Write_Record_DB uses this for numeric SQL literals.
		/// </summary>
		public static string Number_String_Dot(double Value) {
			string s = Value.ToString();
			s = s.Replace(',', '.');
			return s;
		}
		public static ImageFormat Image_Format(string sType) {
			ImageFormat format = ImageFormat.Bmp;
			// Matching ignores case, and any unknown name falls back to Bmp: "png" gives Png, but
			// "jpg" gives Bmp because only "JPEG" is listed.
			switch (sType.ToUpper()) {
				case "BMP":
					format = ImageFormat.Bmp;
					break;
				case "EMF":
					format = ImageFormat.Emf;
					break;
				case "EXIF":
					format = ImageFormat.Exif;
					break;
				case "GIF":
					format = ImageFormat.Gif;
					break;
				case "ICON":
					format = ImageFormat.Icon;
					break;
				case "JPEG":
					format = ImageFormat.Jpeg;
					break;
				case "MEMORYBMP":
					format = ImageFormat.MemoryBmp;
					break;
				case "PNG":
					format = ImageFormat.Png;
					break;
				case "TIFF":
					format = ImageFormat.Tiff;
					break;
				case "WMF":
					format = ImageFormat.Wmf;
					break;
			}
			return format;
		}
		/// <summary>
		/// Works for both combo box kinds. With Translate the items are added as translated strings
		/// of their ToString; without it the objects themselves are added.
		/// </summary>
		public static void AddItems_ComboBox(object CB, bool Translate, params object[] oo) {
			if (CB is ToolStripComboBox) {
				ToolStripComboBox tscb = (ToolStripComboBox)CB;
				if (Translate) {
					foreach (object o in oo) tscb.Items.Add(tr(o.ToString()));
				}
				else tscb.Items.AddRange(oo);
			}
			else if (CB is ComboBox) {
				ComboBox cb = (ComboBox)CB;
				if (Translate) {
					foreach (object o in oo) cb.Items.Add(tr(o.ToString()));
				}
				else cb.Items.AddRange(oo);
			}
		}
		/// <summary>
		/// Marks the data as changed only while changes are being accepted.
		/// </summary>
		public static void Data_Changed() {
			if (AcceptDataChange_) {
				DataChanged = true;
				DataChangedRecovery = true;
			}
		}
		/// <summary>
		/// Copies only when both objects are non-null and the target is a C_BaseData_N.
		/// </summary>
		public static void Assign(object oTarget, object oSource) {
			if (oTarget != null && oSource != null) {
				if (oTarget is C_BaseData_N) (oTarget as C_BaseData_N).Assign(oSource);
			}
		}
		public static object getValue(object oSource) {
			object value = null;
			if (oSource != null) {
				if (oSource is C_BaseData_N) value = (oSource as C_BaseData_N).getValue();
			}
			return value;
		}
		/// <summary>
		/// Reads the available physical memory in bytes from the system "Memory" performance
		/// counter.
		/// </summary>
		public static long getFreeMemory() {
			PerformanceCounter counter = new PerformanceCounter("Memory", "Available bytes");
			return Convert.ToInt64(counter.NextValue());
		}
		public static string getStringFormat(enum_SF esf) {
			return sformat[(int)esf];
		}
		// Database
		public static void Write_Record_DB(string sTable, params object[] oo) {
			// Arguments come in pairs of value and field name. A C_BaseData_N whose isOK is false
			// is skipped together with its field. For example (a, "d T", 5.0, "N") builds INSERT
			// INTO tab ( T, N ) VALUES ( <a's DB text>, 5 ). When every pair is skipped, no
			// command runs.
			string sql = "INSERT INTO " + sTable;
			string sFields = "";
			string sValues = "";
			string sSeparator = "";
			string sField;
			int count = oo.Length;
			int index = 0;
			bool ok;
			bool coPrefixD = false;
			while (index < count) {
				object o = oo[index];
				ok = true;
				if (o is C_BaseData_N) ok = (o as C_BaseData_N).isOK();
				if (ok) {
					sField = (string)oo[index + 1];
					// A "d " prefix on the field name is removed and passed to StringWriteToDB as
					// a flag.
					if (sField.StartsWith("d ")) {
						coPrefixD = true;
						sField = sField.Substring(2);
					}
					else coPrefixD = false;
					sFields = sFields + sSeparator + sField;
					if (o is C_BaseData_N) sValues = sValues + sSeparator + (o as C_BaseData_N).StringWriteToDB(coPrefixD);
					else if (o is double) sValues = sValues + sSeparator + Number_String_Dot((double)o);
					else sValues = sValues + sSeparator + o.ToString();
					sSeparator = ", ";
				}
				// Steps two items at a time, so oo must have an even length.
				index += 2;
			}
			if (sFields != "") {
				sql = sql + " ( " + sFields + " ) VALUES ( " + sValues + " );";
				SC_ADO.ExecuteCommand(sql);
			}
		}
		public static void Read_Record_DB(string sTable, string sCondition, params object[] oo) {
			// Reads only the first matching row. Arguments are pairs of target and column name,
			// and only C_BaseData_N targets receive a value.
			string sql = "SELECT * FROM " + sTable + "  WHERE " + sCondition;
			OleDbCommand command = new OleDbCommand(sql, SC_ADO.OleDbConnection_);
			OleDbDataReader reader = command.ExecuteReader();
			int index = 0;
			int count = oo.Length;
			if (reader.Read()) {
				while (index < count) {
					object value = reader[(string)oo[index + 1]];
					if (oo[index] is C_BaseData_N) ((C_BaseData_N)oo[index]).Assign(value);
					index += 2;
				}
			}
			reader.Close();
		}

		// Physical Quantities
		public static TUnitSystem UnitSystem = TUnitSystem.usSI;

		/// <summary>
		/// Row index is (int)PQid. Column 0 holds the display name with a trailing "_&amp;" marker,
		/// and column 1 holds the default unit id. The row order must match the PQid enumeration,
		/// and several rows share the same name.
		/// </summary>
		private static object[,] sPhysicalQuantity = new object[,] {{ "Not defined_&", UNITid.not_defined}, { "Thermal conductivity, dry, 10 C/50 F_&", UNITid.W_mK__Btu_hftF}, { "Bulk density_&", UNITid.kg_m3__lb_ft3}, { "Specific heat capacity_&", UNITid.J_kgK__Btu_lbF}, { "Porosity_&", UNITid.dash__dash}, { "Water vapor diffusion resistance factor_&", UNITid.dash__perm_inch}, { "Diffusion resistance factor_&", UNITid.dash__perm_inch}, { "Reference water content_&", UNITid.kg_m3__lb_ft3}, { "Free water saturation_&", UNITid.kg_m3__lb_ft3}, { "Water absorption coefficient_&", UNITid.kg_m2s05__lb_in2s05}, { "Thermal conductivity supplement_&", UNITid.percent_Mpercent__percent_Mpercent}, { "Temperature-dependent thermal conductivity supplement_&", UNITid.W_mK2__Btu_hftF2}, { "Sd-value_&", UNITid.m__perm}, { "Relative humidity_&", UNITid.dash__dash}, { "Relative humidity_&", UNITid.percent__percent}, { "Water content_&", UNITid.kg_m3__lb_ft3}, { "Liquid transport coefficient_&", UNITid.m2_s__ft2_s}, { "Temperature_&", UNITid.C__F}, { "Specific enthalpy_&", UNITid.J_kg__Btu_lb}, { "Normalized water content_&", UNITid.dash__dash}, { "Typical built-in moisture_&", UNITid.kg_m3__lb_ft3}, { "Moisture storage function_&", UNITid.not_defined}, { "Liquid transport coefficient, suction_&", UNITid.not_defined}, { "Liquid transport coefficient, redistribution_&", UNITid.not_defined}, { "Thermal conductivity, moisture-dependent_&", UNITid.not_defined}, { "Water vapor diffusion resistance factor, moisture-dependent_&", UNITid.not_defined}, { "Enthalpy, temperature-dependent (PCM)_&", UNITid.not_defined}, { "Thermal conductivity, temperature-dependent_&", UNITid.not_defined}, { "RH_&", UNITid.dash__dash}, { "Water content_&", UNITid.kg_m3__lb_ft3}, { "Water content_&", UNITid.kg_m3__lb_ft3}, { "Water content_&", UNITid.kg_m3__lb_ft3}, { "RH_&", UNITid.dash__dash}, { "Temperature_&", UNITid.C__F}, { "Temperature_&", UNITid.C__F}, { "Water content_&", UNITid.kg_m3__lb_ft3}, { "DWS_&", UNITid.m2_s__ft2_s}, { "DWW_&", UNITid.m2_s__ft2_s}, { "Therm. cond._&", UNITid.W_mK__Btu_hftF}, { "µ-value", UNITid.dash__perm_inch}, { "Enthalpy_&", UNITid.J_kg__Btu_lb}, { "Therm. cond._&", UNITid.W_mK__Btu_hftF}};

		/// <summary>
		/// In SI the table name is returned. In IP the diffusion-resistance quantities are shown as
		/// "Permeability_&amp;", the moisture-dependent one as "Permeability,
		/// moisture-dependent_&amp;", and sd_value as "Permeance_&amp;". Every other quantity keeps
		/// its table name.
		/// </summary>
		public static string PhysicalQuantity( PQid id,TUnitSystem us) {
		string str = "";
		if (us == TUnitSystem.usSI)
			str = (string)sPhysicalQuantity[(int)id, 0];
		else
		{
			if (Enumerable.Contains<PQid>(
				new[] {PQid.water_vapour_diffusion_resistance_factor, 
				PQid.function_water_vapour_diffusion_resistance_moisturedependend_tableY, 
				PQid.diffusion_resistance_factor }, id)) str = "Permeability_&";
			else if (id == PQid.sd_value) str = "Permeance_&";
			else if (id == PQid.function_water_vapour_diffusion_resistance_moisturedependend) str = "Permeability, moisture-dependent_&";
			else str = (string)sPhysicalQuantity[(int)id, 0];

		}
		return str;
	}
	/// <summary>
	/// Default unit of the quantity, from column 1 of the table.
	/// </summary>
	public static UNITid PhysicalQuantity_UnitNr( PQid id) {
			return (UNITid)sPhysicalQuantity[(int)id, 1];
		}
		//Units
		public static double convert(UNITid id,double value,TUnitSystem us) {
			// These wrappers pass through to SCunits without adding any behavior.
			return SCunits.Convert(id, value, us);
		}
		public static double ConvertFactor(UNITid id,TUnitSystem us) {
			return SCunits.ConvertFactor(id, us);
		}
		public static UNITid UnitNr_Interval(UNITid id) {
			return SCunits.UnitNr_Interval(id);
		}
		/// <summary>
		/// Only ids strictly between not_defined and __4elementsArray produce text. The text is
		/// translated, "dollar" is shown as "$", and brackets are added only around non-empty text.
		/// </summary>
		public static string sUnit(UNITid NumUnit,bool paranthesize = false) {
			string s = "";
			if(NumUnit!= UNITid.not_defined) if (NumUnit > UNITid.not_defined) if (NumUnit < UNITid.__4elementsArray) {
						   s = tr(SCunits.SUnit((UNITid)NumUnit, UnitSystem));
						   if (s.Contains("dollar")) s = s.Replace("dollar", "$");
						   if (paranthesize) {
							   if (s != "") s = "[" + s + "]";

						   }
					   }
			return s;
		}
		/// <summary>
		/// Unlike the overload above, this one does not translate, uses the given unit system, and
		/// brackets even an empty string, giving "[]".
		/// </summary>
		public static string sUnit(UNITid NumUnit,TUnitSystem US,bool paranthesize) {
			string s = "";
			if (NumUnit != UNITid.not_defined) if (NumUnit > UNITid.not_defined) if (NumUnit < UNITid.__4elementsArray) {
				s = SCunits.SUnit((UNITid)NumUnit, US);
				if (s.Contains("dollar")) s = s.Replace("dollar", "$");
					if (paranthesize) s = "[" + s + "]";

						}
			return s;
		}
		public static string sUnit(NamedData nd, bool paranthesize)
		{
			return sUnit(nd.NumUnit, paranthesize);
		} 
		/// <summary>
		/// Unit text of the descriptor at IndexNamedData; a negative index yields a blank
		/// descriptor and so usually "".
		/// </summary>
		public static string sUnit( int IndexNamedData,bool paranthesize) {
			string s = "";
			NamedData nd = getNamedData(IndexNamedData);
			if(nd!=null) s= sUnit(nd,paranthesize);
			return s;
		}
		/// <summary>
		/// Joins the translated name and the unit with one space; the unit part may be empty.
		/// </summary>
		public static string sNameUnit(string sName, UNITid NumUnit, bool paranthesize) {
			return tr(sName) + " " + sUnit(NumUnit, paranthesize);
		}
		/// <summary>
		/// Name and default unit both come from the physical-quantity table.
		/// </summary>
		public static string sNameUnit(PQid id,bool paranthesize) {
			return sName(id) + " " + sUnit(PhysicalQuantity_UnitNr(id),paranthesize);
		}
		public static string sName(PQid id) {
			return tr(PhysicalQuantity(id,UnitSystem).Replace("_&",""));
		}
		// conversion functions to IP if this is unitsystem
		public static double ConvertToIPifNecessary( double Val_SI, int IndexNamedData) {
			    // In SI mode the value is returned unchanged. In IP mode it is passed through
			    // convert with usSI and the descriptor's unit.
			    if(IPunits())
				{
					   return convert(getNamedData(IndexNamedData).NumUnit, Val_SI, TUnitSystem.usSI);
				}
				else return Val_SI;
		}
		public static double ConvertToIPifNecessary(double Val_SI, NamedData nd)
		{
			if (IPunits())
			{
				return convert(nd.NumUnit, Val_SI, TUnitSystem.usSI);
			}
			else return Val_SI;
		}
		/// <summary>
		/// In IP mode the string is parsed and range-checked with Val_mustbe_SI false, then
		/// converted and reformatted; a string that fails yields "". In SI mode the input string is
		/// returned untouched.
		/// </summary>
		public static string sConvertToIPifNecessary( string sVal_SI, NamedData nd,string sFormat = null) {
			 string converted = sVal_SI;
			if(IPunits())
            {
				   if (Validate_Object(sVal_SI, nd, out double dVal, false))
				   {
					   dVal = ConvertToIPifNecessary(dVal, nd);
					   if (sFormat == null) converted = dVal.ToString();
					   else converted = dVal.ToString(sFormat);
				   }
				   else converted = "";
			}
			 return converted;
		}
		/// <summary>
		/// With coEmptyIfzero, a converted value of exactly 0 gives "". A null format falls back to
		/// "#0.#".
		/// </summary>
		public static string sConvertToIPifNecessary(double Val_SI, UNITid iunit,string sFormat,bool coEmptyIfzero) {
			string s = "";
			double Dconv = ConvertToIPifNecessary(Val_SI, iunit);
			if (!(coEmptyIfzero && Dconv == 0)) {
				if (sFormat == null)
					s = Dconv.ToString("#0.#");
				else
					s = Dconv.ToString(sFormat);
			}
			return s;
		}
		public static double ConvertToIPifNecessary(double Val_SI, UNITid NumUnit)
        {
			if (IPunits())
            {
				return convert(NumUnit, Val_SI, TUnitSystem.usSI);
			}
			else return Val_SI;
		}
		/// <summary>
		/// In SI mode the factor is 1, so multiplying by it leaves SI values unchanged.
		/// </summary>
		public static double ConvertFactorToSIifIPUnits(UNITid id) {
			
			if (IPunits()) return ConvertFactor(id, TUnitSystem.usIP);
			////if some factor should be given as US-unit e.g. when adding a material to the database
			else return 1;
		}
		public static string ConvertFormat(double v)
        {
			// Small non-zero magnitudes use exponent notation: 0.0005 gives "5E-4". Zero does not,
			// because of the 1e-150 lower bound, and gets "#0.####".
			if(Math.Abs(v)<0.001&&Math.Abs(v)>1e-150) return "0.###E0";
			else return "#0.####";
		}
		public static bool IPunits() {
			// While a file is loading, the file's unit system decides, so stored values are read
			// in the system they were saved in rather than the one on screen.
			if (SC_LS.coLoadingProcess) return (SC_LS.UnitSystemLoadingSaving == TUnitSystem.usIP);
			else return (UnitSystem == TUnitSystem.usIP);
		}
		public static bool SIunits() {
			
			if (SC_LS.coLoadingProcess) return (SC_LS.UnitSystemLoadingSaving == TUnitSystem.usSI);
			else return (UnitSystem == TUnitSystem.usSI);
		}
		/// <summary>
		/// Only when the IP factor differs from 1 by more than 1e-10 are the String_NV values asked
		/// to adjust. Units that are identical in both systems are skipped.
		/// </summary>
		public static void CheckIfUnitShouldBeChanged_Val(UNITid numUnit, string sFormat, params String_NV[] snv)
        {
			if (numUnit != UNITid.not_defined)
			{
				double Factor = ConvertFactor(numUnit, TUnitSystem.usIP);
				if (Math.Abs(Factor - 1) > 1e-10)
					foreach (String_NV ci in snv) ci.unitsChanged_Val(numUnit, sFormat);
			}
		}
		/// <summary>
		/// Adds under key "l" an array with one entry per unit id from 0 to __4elementsArray-1.
		/// Each entry holds [id, SI text, IP text, IP factor].
		/// </summary>
		public static void createJSONunits(JObject jo)
		{
			int i;
			string s1, s2;
			double Factor = 0;

			JArray jA1 = new JArray();
			for (i = 0; i < (int)UNITid.__4elementsArray; i++)
			{
				s1 = SCunits.SUnit((UNITid)i, TUnitSystem.usSI);
				s2 = SCunits.SUnit((UNITid)i, TUnitSystem.usIP);
				Factor = ConvertFactor((UNITid)i, TUnitSystem.usIP);
				JArray jA = new JArray();
				jA.Add(i);
				jA.Add(s1);
				jA.Add(s2);
				jA.Add(Factor);
				jA1.Add(jA);
			}
			jo.Add("l", jA1);
		}


// Translations
		static bool TRoutputMissing = false;
		/// <summary>
		/// True only after a translation file has loaded successfully. CreateDynamicList switches
		/// it temporarily.
		/// </summary>
		public static bool TRtranslate = false;
		/// <summary>
		/// While true, tr(type, c, str) records each control and its original text in lcs.
		/// </summary>
		public static bool coRetainOrigNames_ = false;
		/// <summary>
		/// Number of pairs in TRss; tr scans only this many rows.
		/// </summary>
		static int TRCountStrings = 0;
		/// <summary>
		/// Column 0 holds source strings and column 1 their translations, in file order.
		/// </summary>
		private static string[,] TRss;

		/// <summary>
		/// Source strings that had no translation, each kept once, collected while TRoutputMissing
		/// is set.
		/// </summary>
		static List<string> TRmisList = new List<string>();
		static string fileNamemisList = "";
		/// <summary>
		/// Marker: tr returns any text containing it untranslated, with the marker removed.
		/// </summary>
		public static string sNotTranslate = "??!nt!??";

		public delegate void TranslateForm(System.Windows.Forms.Form form);

		/// <summary>
		/// Must be assigned before Translate_Form runs with TRtranslate true, since it is invoked
		/// without a null check.
		/// </summary>
		public static TranslateForm TRans_Form = null;
		/// <summary>
		/// Filled only while coRetainOrigNames_ is true, and replayed by
		/// Translate_RetainedOrigNames.
		/// </summary>
		public static List<T_Object_String> lcs = new List<T_Object_String>();

	/// <summary>
	/// Turns translation off first, and back on only when the file loads and its language id equals
	/// lanID. On failure ErText explains why and false is returned. When Translate is false the
	/// result is true with translation off.
	/// </summary>
	public static bool setTranslation(int lanID,bool Translate, bool OutPutMissing,string FileName,string FileNamemissedList, out string ErText) {
		bool OK = true; //no Error
		ErText = "";
		TRtranslate = false;
		TRoutputMissing = OutPutMissing;
		fileNamemisList = FileNamemissedList;
			   if (Translate) {
				   if (TR_ReadFileOK(lanID, FileName, out ErText)) TRtranslate = true; else OK = false;
			  }
			return OK;
		}
	
		public static string tr(string str) {
			if (str == null) return "";
			// null gives "". Otherwise the text is looked up in the table, and the sequence "´`"
			// becomes a newline whether or not a translation is found.
			string TR = str;
			//if strt with meta tag do not translate	
			if (str.Contains(sNotTranslate)) {
				// The marker check comes before the table lookup, so marked strings are never
				// looked up or recorded as missing.
				return str.Replace(sNotTranslate, "");
			}
   			else {
				if (TRtranslate) { //if false no translation in file -> no tranlsation 
					bool bnew = true;   //true if no string with str exists in file
										//check if random string must be copied to Missing list.
					bool coAlt = str.EndsWith("*");
					int index = 0;
					// A trailing "*" is removed for the lookup and put back on the result. With
					// the pair ("Hello", "Hallo"), "Hello*" gives "Hallo*".
					if (coAlt) str = str.TrimEnd(new char[] { '*' });
					// Linear search that stops at the first matching source string, so later
					// duplicates in the file are ignored.
					while (bnew && index < TRCountStrings ) { //as long as not new and file not at end
						if (TRss[index, 0] == str) {
							TR = TRss[index, 1].Replace("´`","\n");
							if (coAlt) TR = TR + "*";
							bnew = false;
						} else index++;
					}
					// Misses are recorded without the trailing "*", so "A" and "A*" count as one
					// missing string.
					if (TRoutputMissing) {
						if (bnew) TRaddMissed(str);
					}


					//if string not in file, it is not translated
					if (bnew) TR = str.Replace("´`", "\n"); ;
				}
				else {
					// With no table loaded, each string is returned with only the newline
					// substitution, and every one counts as missing.
					TR = str.Replace("´`", "\n");
					if (TRoutputMissing) {
						TRaddMissed(str);
					}
				}
				return TR;
			}
			
	}
		/// <summary>
		/// Records only non-empty strings, and only while coRetainOrigNames_ is set, then
		/// translates as usual. type selects which property Translate_RetainedOrigNames later sets.
		/// </summary>
		public static string tr(byte type,object c, string str)
        {
			if (coRetainOrigNames_)
			{
				if (str != "") lcs.Add(new T_Object_String(type, c, str));
			}
			return tr(str);

		}

	
    /// <summary>
    /// Translates each element into a new array of the same length.
    /// </summary>
    public static string[] tr(params string[] str) {
		
			int ss = str.Length;
			var TRs = new string[ss];
				for ( int i = 0; i <ss; i++) {
					TRs[i] = tr(str[i]);
				}
			return TRs;
		}
		/// <summary>
		/// Writes only when misses are being collected and at least one exists. The file is
		/// overwritten with an Int32 count followed by each string, as written by BinaryWriter.
		/// </summary>
		public static void OutputMissedTranslation() {
            if (TRoutputMissing)
            {
				if (TRmisList.Count > 0)
				{
					Stream stream = new FileStream(fileNamemisList, FileMode.Create, FileAccess.Write);
					if (stream == null) System.Windows.Forms.MessageBox.Show(sGener(false,"File",": ",fileNamemisList,"could not be created."));
					else
					{
						try
						{
							BinaryWriter sw = new BinaryWriter(stream);
							sw.Write(TRmisList.Count);
							foreach (string sI in TRmisList) sw.Write(sI);
							sw.Close();
						}
						catch
						{
							System.Windows.Forms.MessageBox.Show("Error occured when writing in: " + fileNamemisList + ".");
						}
					}
				}            
			}
		}
		/// <summary>
		/// Linear duplicate check, so each distinct string is kept once, in first-seen order.
		/// </summary>
		static void TRaddMissed(string str) {
			bool bn = true;
			//if string already in List - do not add.
			foreach (string s in TRmisList) {
				if (str == s) bn = false;	
			}
         if (bn) {
				TRmisList.Add(str);
			}
		}
        /// <summary>
        /// Expected layout: an Int32 pair count, a fixed header string, an Int32 language id, then
        /// count pairs of source and translated strings. Any read error is caught and its text
        /// returned in ErText.
        /// </summary>
        static bool TR_ReadFileOK(int LanID,string FileName, out string ErText) { 
           ErText = "";
			bool OK = false;
           int _LanID=-1;
			if (System.IO.File.Exists(FileName)) {
				try {
				   Stream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
				   if (stream == null) ErText = sGener("File",": " ,false, FileName, "\n", "could not be opened.");
				        else {
					      BinaryReader sr = new BinaryReader(stream);
					      // The count is stored before the header is checked. tr ignores it unless
					      // loading succeeds, because TRtranslate stays false otherwise.
					      TRCountStrings = sr.ReadInt32();
					      string s = sr.ReadString();
					      if (s == "7bfbcf6e317b48a3b8b534077d6a2780") {
						    _LanID  = sr.ReadInt32();
						    // A file for another language is rejected as inconsistent, and no
						    // table is built.
						    if (_LanID == LanID) {
							      TRss = new string[TRCountStrings, 2];
							      int index = 0;
							      while (index < TRCountStrings) {
								         TRss[index,0] = sr.ReadString();
								         TRss[index,1] = sr.ReadString();
								         index++;
							      }
							      OK = true;	
						    }
						    else ErText = sGener("File",":\n",false,FileName,"\n","is not consistent.");
                        
					      }
					      else ErText = ErText = sGener("File",":\n",false, FileName,"\n", "has uknown format.");	
					      sr.Close();
					      stream.Close();
				        }
				} catch (Exception e) {
					OK = false;
					ErText = e.ToString();
				}
				}	else ErText = sGener("File", ":\n",false, FileName, "\n", "not found.");
			return OK;
		}


		public static void Translate_Form(System.Windows.Forms.Form form) {
			if (TRtranslate) {  //True if translation exists
				TRans_Form(form);
			}
		}
		/// <summary>
		/// coRetainOrigNames_ is on only during TRans_Form, so just this form's texts are recorded
		/// into lcs.
		/// </summary>
		public static void Translate_Form_RetainOrigNames(System.Windows.Forms.Form form)
		{
			if (TRtranslate) {  //True if translation exists
				coRetainOrigNames_ = true;
				TRans_Form(form);
				coRetainOrigNames_ = false;
			}
		}
		/// <summary>
		/// Re-applies tr to every recorded original text. lcs is not cleared here, so recordings
		/// from several forms accumulate and are replayed each time.
		/// </summary>
		public static void Translate_RetainedOrigNames() {
			if (TRtranslate) {  //True if translation exists
				foreach (T_Object_String tOs1 in lcs)
				{
					// Type codes: 0 sets Control.Text, 1 ToolStripMenuItem.Text, 2
					// ToolStripItem.Text, and 3 ToolStripItem.ToolTipText.
					if (tOs1.type == 0) (tOs1.o as Control).Text = tr(tOs1.name);
					else if (tOs1.type == 1) (tOs1.o as ToolStripMenuItem).Text = tr(tOs1.name);
					else if (tOs1.type == 2) (tOs1.o as ToolStripItem).Text = tr(tOs1.name);
					else if (tOs1.type == 3) (tOs1.o as ToolStripItem).ToolTipText = tr(tOs1.name);
				}
			}
		}
		//Generell
		public static string enText(entext ent) {
			// Maps a message kind to an English phrase and returns it translated; values with no
			// case give tr("").
			string s = "";
			switch (ent) {
					case entext.RequiredData:
                    s = "Required data";
                    break;
					case entext.OptionalDataCalculated:
                    s = "Optional data (if not defined default value will be calculated)";
                    break;
					case entext.OptionalDataAssumed:
                    s = "Optional data (if not defined default value will be assumed)";
                    break;
					case entext.InformativeData:
                    s = "Informative data (no impact on results)";
                    break;
					case entext.OptionalData:
					s = "Optional data";
					break;
				case entext.Error:
                    s = "Error";
                    break;
					case entext.Warning:
                    s = "Warning";
                    break;
					case entext.Info:
                    s = "Information";
                    break;
					case entext.Question:
                    s = "Question";
                    break;
				case entext._data:
					s = "Data";
					break;
				case entext.Critical_Table:
					s = "Critical table";
					break;
				case entext.recommendedValue:
					s = "Recommended value";
					break;
				case entext.recommendedValueHeated:
					s = "Recommended value (heated)";
					break;
				case entext.Operational_data:
					s = "Operational data";
					break;
				case entext.Operational_voltage:
					s = "Operational voltage";
					break;
				case entext.Check_heating_device:
					s = "Check heating device";
					break;
				case entext.MessageChangeLastResultsUC:
					s = "A change here makes the data inconsistent with the results of the last calculation";
					break;
				case entext.DATAAFTERCALCVARCHANGED:
					s = "Data changed after the calculation of the variant are used in the next calculation";
					break;
				// Two enum values share the same text.
				case entext.UTILISATIONProfile:
				case entext.e001_UsageProfil:
					s = "Utilization pattern";
					break;
				case entext.eOptionalDynamic:
					s = "Optional data (if not defined, value will be calculated from the utilization pattern)";
					break;
				case entext._5_Input_:
					s = "Input";
					break;
			}
			return SC_D.tr(s);
		}
		/// <summary>
		/// The optional arguments are recognized by type: MessageBoxButtons, MessageBoxIcon, or a
		/// bool translation flag. The last one of each type wins, and the defaults are OK, no icon
		/// and translate.
		/// </summary>
		public static System.Windows.Forms.DialogResult ShowMessage( string smessage,entext enTitle, params object[] oo) {
			System.Windows.Forms.MessageBoxButtons Buttons = System.Windows.Forms.MessageBoxButtons.OK;
			MessageBoxIcon Icon =System.Windows.Forms.MessageBoxIcon.None  ;
			int count = oo.Length;
			bool Translate = true;
			string sTitle = enText(enTitle);
			for(int Counter=0;Counter< count;Counter++) {
				if (oo[Counter] is MessageBoxButtons) Buttons = (MessageBoxButtons)oo[Counter];
				if (oo[Counter] is MessageBoxIcon) Icon = (MessageBoxIcon)oo[Counter];
				if (oo[Counter] is bool) Translate = (bool)oo[Counter];
			}
			string s;
			// The title from enText is already translated and passes through tr again here.
			if (Translate) {
				s = tr(smessage);
				sTitle = tr(sTitle);
			}
			else {
				s = smessage;
			}
			// With no icon, the overload without an icon argument is used.
			if (Icon > MessageBoxIcon.None) return System.Windows.Forms.MessageBox.Show(s, sTitle, Buttons, Icon);
			else return System.Windows.Forms.MessageBox.Show(s, sTitle, Buttons);
			
		}
		/// <summary>
		/// Translates the message first; ShowMessage translates it again unless a false flag is
		/// passed in oo.
		/// </summary>
		public static System.Windows.Forms.DialogResult ShowMessageTr(string smessage, entext enTitle, params object[] oo) {
			return ShowMessage(tr(smessage), enTitle, oo);
		}
		public static enDialoResultEx ShowMessageEx( string smessage,entext enTitle, params object[] oo) {
			Form_Message_Ext  FmE = new Form_Message_Ext (smessage, enTitle, oo);
			return FmE.show();
		}
		/// <summary>
		/// oo holds pairs of name and UNITid. Each pair adds a row [name, bracketed unit,
		/// ListData.dVal(k, unit)], where k counts the rows. For example, ("T", u1, "RH", u2) reads
		/// values 0 and 1.
		/// </summary>
		public static myArrayList getResultNameUnitValue( C_SimpleArrayList ListData, params object[] oo) {
			myArrayList ml = new myArrayList(new object[0]);
			int ss = oo.Length;
			int index =0;
			int counter =0;
			int iIndexList=0;
			string Name="";
			UNITid Unit=UNITid.not_defined;
			while (index < ss) {
				if (oo[index] is string ) Name = (string) oo[index];
				else if (oo[index] is UNITid) Unit = (UNITid)oo[index];
				index++;
				counter++;
				// Rows are emitted after every two items whatever their types, so a slot that is
				// neither string nor UNITid keeps the previous name or unit.
				if (counter == 2) {
					ml.add(new object[] {Name,sUnit((UNITid) Unit,true),ListData.dVal(iIndexList,Unit) });
					iIndexList++;
					counter = 0;
				}
			}
			return ml;
		}
		/// <summary>
		/// One shared instance: BDD changes and returns it, so two results of BDD are the same
		/// object.
		/// </summary>
		public static cBaseDataDyn BaseDataDyn = new cBaseDataDyn();
		/// <summary>
		/// Only double and string inputs replace sValue and set ReadOnly; any other input keeps the
		/// previous sValue. The hint number is always updated.
		/// </summary>
		public static cBaseDataDyn BDD(object o,int hintNr) {
			if (o is double) {
				BaseDataDyn.sValue = o.ToString();
				BaseDataDyn.ReadOnly = true;
			}
			else if(o is string) {
				BaseDataDyn.sValue = (string)o;
				BaseDataDyn.ReadOnly = true;
			}
			BaseDataDyn.HintNr = hintNr;
			return BaseDataDyn;
		}
		/// <summary>
		/// Returns the fallback when the value is not OK.
		/// </summary>
		public static double getValue_ifNotOKAlternative( String_NV snv,double ValIfNotOK) {
			if (snv.OK)  return snv.Val;
			else return ValIfNotOK;
		
		}
		public static double getValue_Alternative(String_NV snv,bool coAternative,double ValIfAlternative) {
			if (coAternative) return ValIfAlternative;
			else return snv.Val;

		}
		/// <summary>
		/// Only positive values count as true, so -1 gives false.
		/// </summary>
		public static bool IntBool(int i) {
			return i > 0;
		}
		public static int BoolInt(bool co) {
			if (co) return 1;
			else return 0;
		}
		public static double BoolDouble(bool co) {
			if (co) return 1;
			else return 0;
		}
		/// <summary>
		/// NaN and infinities show as the translated "n.def." instead of a number.
		/// </summary>
		public static string DoubleToString(double d, string sFormat) {
			if (double.IsNaN(d)||double.IsInfinity(d)) return SC_D.tr("n.def.");
			else return d.ToString(sFormat);
		
		}
		/// <summary>
		/// Same as above, but the value is converted to IP first when IP units are active.
		/// </summary>
		public static string DoubleToString(double d,string sFormat,UNITid ui) {
			if (double.IsNaN(d) || double.IsInfinity(d)) return SC_D.tr("n.def.");
			else {
				d=ConvertToIPifNecessary(d,ui);
				return d.ToString(sFormat);
			}

		}
		public static string DoubleToString( double d,int CountAfterComma) {
			string str = "";
			if (double.IsNaN(d) || double.IsInfinity(d)) str =  tr("n.def.");
			else {
				// Builds "#0" followed by CountAfterComma "#" places: 2 gives "#0.##", so 3.14159
				// becomes "3.14".
				string sFormat = "#0";
				if (CountAfterComma > 0) sFormat += ".";
				for (int i = 0; i < CountAfterComma; i++) sFormat = sFormat + "#";
				return d.ToString(sFormat);
			}
			return str;
		}
		public static string DoubleToString_StringIfZero(double valueSI, UNITid ui,string sFormat,string sZero) {
			// Values at or below zero show sZero instead of a number.
			if (valueSI > 0) return ConvertToIPifNecessary(valueSI, ui).ToString(sFormat);
			else  return sZero;
		
	    }

		/// <summary>
		/// "~" separates the header text from its unit; sGener turns "~" into a line break, but
		/// this text is returned as is.
		/// </summary>
		public static string ColumnHeader(string stext, UNITid iu) {
			return SC_D.tr(stext) + "~" + SC_D.sUnit(iu, true);
		}
		/// <summary>
		/// Each string may be followed by a UNITid that is appended as "~[unit]". For example
		/// ("Depth", u, "Note") gives ["Depth~[unit]", "Note"]. Every non-unit item must be a
		/// string.
		/// </summary>
		public static string[] ColumnHeader(params object[] oo) {
			List<string> s = new List<string>();
			int l = oo.Length;
			int i = 0;
            while (i < l)
            {

				string S = SC_D.tr(((string)(oo[i])));
				i++;
				if(i< l){
					if (oo[i] is UNITid) { 
									S += "~" + sUnit((UNITid)oo[i], true);  //sUnit includes translation
									i++;			
					}
				}
				s.Add(S);
			}
			return s.ToArray();
		}
		/// <summary>
		/// A "#" item marks a group boundary for ssGener.
		/// </summary>
		public static bool isNewTag(object o) {
			bool ok = o is string;
			if (ok) {
				string str = (string)o;
				ok = str == "#";
			}
			return ok;
		}
		/// <summary>
		/// Builds text from mixed parts. A bool sets translation for the parts after it. Strings
		/// are translated unless they are one of the listed separators. A UNITid adds its unit
		/// text, bracketed when translation is on. A char is appended as is, and other types are
		/// skipped.
		/// </summary>
		public static string sGener(params object[] oo) {
			string s = "";
			int dd = oo.Length;
			int i = 0;
			bool coTranslate = true;
            while (i < dd)
            {
				// A bool must be followed by another part, since the next item is read right away.
				if (oo[i] is bool)
				{
					coTranslate = (bool)oo[i];
					i++;
				}
				if (oo[i] is string)
				{
					string os = (string)oo[i];
					// No spaces are inserted: ("File", ": ", false, name, "could not be created.")
					// gives tr("File") + ": " + name + "could not be created.".
					if (SC_D.EqaulOneOf(os,"~", " ", "  ", "!!", "\n", ":\n", ": ", ":",".","*","(",")")) s +=  os;
							else { if (coTranslate) s +=  tr(os); else s = s + os; }
					i++;
				}
				else if (oo[i] is UNITid)
				{
					s +=  sUnit(((UNITid)(oo[i])), coTranslate);
					i++;
				}
				else if (oo[i] is char)
				{
					s +=  ((char)(oo[i])).ToString();
					i++;
				}
				else i++;
			}
			// Each "~" becomes a newline after assembly.
			if (s != null) {
				s = s.Replace('~', '\n');
			}
			return s;
		}
		/// <summary>
		/// Splits the arguments at "#" items into groups and builds one string per group with
		/// sGener. ("A", "#", "B", "C") gives [sGener("A"), sGener("B", "C")].
		/// </summary>
		public static string[] ssGener(params object[] oo) {
			List<string> ss = new List<string>();
			List<object> o = new List<object>();
			int dd = oo.Length;
			int index = dd - 1;
			int i = 0;
			while (i < dd) {
				// The last item closes the final group even without a following "#".
				if (isNewTag(oo[i]) || i == index) {
					if (i == index) o.Add(oo[i]);
					if (o.Count > 0) {
						ss.Add(SC_D.sGener(o.ToArray()));
						o.Clear();
					}
				}
                else {
					o.Add(oo[i]);
				}
				i++;
			}
			return ss.ToArray();
		}
		public static bool EqaulOneOf(int ival, params int[] ii) {
			for (int i = 0; i < ii.Length; i++)
            {
				if (ii[i] == ival) return true;
            }
			return false;
		}
		public static bool EqaulOneOf(string sval, params string[] ss)
		{
			for (int i = 0; i < ss.Length; i++)
			{
				if (ss[i] == sval) return true;
			}
			return false;
		}
		/// <summary>
		/// Positive numbers give tr("yes") and zero or negative give tr("no").
		/// </summary>
		public static string boolToString(int i) {
			if (i > 0) return  tr("yes");
			else return tr("no");
		}
	    public static string boolToStringXML(bool co) {
			if (co) return "true";
			else return "false";	
		}
		/// <summary>
		/// Appends rows to a 2D array. The column count comes from oAdditional, and a null oo
		/// counts as having no rows.
		/// </summary>
		public static void Enlarge_Array(ref object[,] oo,object[,] oAdditional) {
			int n = 0;
			if (oo != null) n = oo.GetLength(0);
			int m = oAdditional.GetLength(1);
			int Add= oAdditional.GetLength(0);
			object[,] oN = new object[n + Add, m];
			for (int i = 0; i < n; i++) for (int j = 0; j < m; j++) oN[i, j] = oo[i, j];
			for (int i = 0; i < Add; i++) for (int j = 0; j < m; j++) oN[i +n, j] = oAdditional[i, j];
			oo = oN;
		}
		/// <summary>
		/// A null oo becomes a new array of the additional items; otherwise the array is grown with
		/// Array.Resize and the items are appended.
		/// </summary>
		public static void Enlarge_Array(ref object[] oo, params object[] oAdditional) {
			int n = 0;
			int Additional = oAdditional.Length;
			if (oo==null) {
				oo = new object[Additional];
            }
			else {
				n = oo.Length;
			   Array.Resize(ref oo, n + Additional);
			}
			for (int i = 0; i < Additional; i++) oo[i + n] = oAdditional[i];

		}
		/// <summary>
		/// Writes vals into dd starting at StartPos; dd must have room for all of them.
		/// </summary>
		public static void Fill_Array(double[] dd,int StartPos,params double[] vals) {
			int l = vals.Length;
			for (int i = 0; i < l; i++) dd[StartPos + i] = vals[i];
		}
		public static void Fill_Array(double[] oo,double o) {
			for (int i = 0; i < oo.Length; i++) oo[i] = o;
		}
		public static void Fill_Array(int[] oo,int o) {
			for (int i = 0; i < oo.Length; i++) oo[i] = o;
		}
		public static void Fill_List(List<double> ld, params double[] vals) {
			int l = vals.Length;
			for (int i = 0; i < vals.Length; i++) ld.Add(vals[i]);
		}

		public static double sumArray(double[] oo) {
			double d = 0;
			for (int i = 0; i < oo.Length; i++) d += oo[i];
			return d;
		}
		/// <summary>
		/// Each element must be a boxed double, or the cast throws.
		/// </summary>
		public static double sumArray(object[] oo) {
			double d = 0;
			for (int i = 0; i < oo.Length; i++) d += (double)oo[i];
			return d;
		}
		public static int sumArray(int[] oo) {
			int d = 0;
			for (int i = 0; i < oo.Length; i++) d += oo[i];
			return d;
		}
		/// <summary>
		/// Copies the items, translating the strings when coTranslate is set.
		/// </summary>
		public static object[] makeArray(bool coTranslate, params object[] oo) {
			int l = oo.Length;
			object[] o = new object[l];
			for (int i = 0; i < l; i++) {
				if(coTranslate && oo[i] is string)  o[i] = tr((string)oo[i]);
				else o[i] = oo[i];
			}
			return o;
		}



		//Maths
		public static double Interpolate(double xd, double x, double xg, double yd, double yg) {
			// Linear interpolation clamped to yd and yg outside [xd, xg]. xd=0, xg=10, yd=0,
			// yg=100 and x=2.5 give 25.
			if (x <= xd) return yd;
			else if (x >= xg) return yg;
			else {
				// Bounds closer than 1e-10 give the midpoint of yd and yg instead of dividing by
				// nearly zero.
				if (Math.Abs(xg - xd) < 1e-10) return 0.5 * (yd + yg);
				else {
					double k = (yg - yd) / (xg - xd);
					return yd + (x - xd) * k;
				}
			}
		}
		
		
		/// <summary>
		/// February is always 28 days, and a month outside 1 to 12 returns 0.
		/// </summary>
		public static int days_month(int month) {
			int[] Days = new int[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
			if (month > 0 && month < 13) return Days[month - 1];
			else return 0;
		}
		/// <summary>
		/// Fits an image of size Wint×Hint into a box of Wext×Hext, keeping its proportions, and
		/// returns the drawn size and scale. Any non-positive size gives zeros.
		/// </summary>
		public static void CalcImageDimensionRectangle(double Wext, double Hext, double Wint, double Hint, out double W, out double H, out double Scale) {
			//Calculation from Aspect rations
			if (Wext > 0 && Hext > 0 && Wint > 0 && Hint > 0) {
				double AspectExt = Hext / Wext;
				double AspectInt = Hint / Wint;
				// Box 200×100 and image 400×100: 0.25 <= 0.5 fits the width, giving W=200, H=50,
				// Scale=0.5. Image 100×100: 1 > 0.5 fits the height, giving H=100, W=100, Scale=1.
				if (AspectInt <= AspectExt) {
					W = Wext;
					H = Wext * AspectInt;
					Scale = Wext / Wint;
				}
				else {
					H = Hext;
					W = H / AspectInt;
					Scale = Hext / Hint;
				}
			}
			else {//defaults
				W = 0;
				H = 0;
				Scale = 0;
			}
		}
        #region Strings
        /// <summary>
        /// Copies one row of a 2D array into a new 1D array.
        /// </summary>
        public static object[] get1DimArrayFrom2DimArray(object[,] oo2D, int indexRow) {
			int l = oo2D.GetLength(1);
			object[] oo = new object[l];
			for (int i = 0; i < l; i++) oo[i] = oo2D[indexRow, i];
			return oo;
		}
		/// <summary>
		/// Skips empty parts: ("-", "a", "", "b") gives "a-b".
		/// </summary>
		public static string ConnectedStrings(string sConnection,params string[] ss) {
			string s = "";
			foreach (string sI in ss) {
				if (sI != "") {
					if (s != "") s += sConnection;
					s += sI;
				}
			}
			return s;
		}
		/// <summary>
		/// Returns the term alone when the name is null or empty; otherwise term, connector and
		/// name.
		/// </summary>
		public static string ConnectStringName(string sTerm,string sConnection,string sName,bool coTranslateTerm,bool coTranslateName) {
			if (coTranslateTerm) sTerm = SC_D.tr(sTerm);
			string s = sTerm;
			if (sName != null) {
				if (sName !="") {
					if (coTranslateName) sName = tr(sName);
					s = s + sConnection + sName;
				}
			}
			return s;
		}
		public static string ConnectStringName(string sTerm,  string sName) {
			return ConnectStringName(sTerm, ": ", sName, true, false);
		}
		/// <summary>
		/// ("Layer", 2, "Brick") gives tr("Layer") + " 2: Brick"; the name is not translated.
		/// </summary>
		public static string ConnectStringName(string sTerm,int nr, string sName) {
			sTerm = tr(sTerm);
			return ConnectStringName(sTerm+" "+nr.ToString(), ": ", sName, false, false);
		}
		/// <summary>
		/// Returns "" when b is at most 1e-10, which includes every negative divisor.
		/// </summary>
		public static string getStringResDivision(double a, double b, string sFormat) {
			string s = "";
			if (b > 1e-10)  {
				s = (a / b).ToString(sFormat);
			}
			return s;
		}
        public static string getStringResDivision(double a, double b)
        {
			return getStringResDivision(a, b, "#0.#");
		}

        #endregion
        public static bool isInIntList(int i, params int[] ii) {
			bool Found = false;
			foreach (int ik in ii) if (i == ik) Found = true;
			return Found;
		}
		public static void SortAscending(ref int i1,ref int i2) {
			if (i2 < i1) {
				int ii = i1;
				i1 = i2;
				i2 = ii;
			}
		}
		/// <summary>
		/// Compares references with ==, so two separately boxed equal numbers do not match. When
		/// there are several matches, the last one's index is returned.
		/// </summary>
		public static int IndexInArray(object o, params object[] oo) {
			int index = -1;
			if (oo != null) {
				for (int i = 0; i < oo.Length; i++) {
					if (o == oo[i]) index = i;
				}
			}
			return index;
		}

		// Values
		public static bool NearlyEqual(double d1, double d2, double MaxDifference) {
			return Math.Abs(d1 - d2) <= MaxDifference;
		}
		/// <summary>
		/// Compares every value with the first one; an empty or single-value list gives true.
		/// </summary>
		public static bool NearlyEqual_All(double MaxDifference, params double[] dd) {
			int index = 1;
			int l = dd.Length;
			bool Nearly = true;
			if (l > 0) {
				double v = dd[0];
				while (index < l) {
					if (Math.Abs(dd[index] - v) > MaxDifference) Nearly = false;
					index++;
				}
			}
			return Nearly;
		}
		/// <summary>
		/// Compares the pairs (0,1), (2,3) and so on, so dd must have an even length.
		/// </summary>
		public static bool NearlyEqual_EveryTwo(double MaxDifference, params double[] dd){
			int index = 0;
			int l = dd.Length;
			bool Nearly = true;
			while (index < l) {
				if (Math.Abs(dd[index] - dd[index + 1]) > MaxDifference) Nearly = false;
				index += 2;
			}
			return Nearly;
		}
		/// <summary>
		/// Arrays of different lengths are never nearly equal.
		/// </summary>
		public static bool NearlyEqual_OneByOne(double MaxDifference, double[] dd1, double[] dd2) {
			int i = 0;
			int l1 = dd1.Length;
			int l2 = dd2.Length;
			bool NearLy = l1 == l2;
			while (i < l1 && NearLy) {
				if (Math.Abs(dd1[i] - dd2[i]) > MaxDifference) NearLy = false;
				i++;
			}
			return NearLy;
		}
		/// <summary>
		/// The defaults stay when vals is null or empty; the mean is computed only for at least one
		/// value.
		/// </summary>
		public static void getMinMaxMeanArray(double[] vals,double defaultMin,double defaultMax,double defaultMean,ref double Wmin,ref double Wmax,ref double Wmean) {
			Wmin = defaultMin;
			Wmax = defaultMax;
			Wmean = defaultMean;
            if (vals != null)
            {
				int n = vals.Length;
				double Sum = 0;
				for (int index = 0; index < n; index++)
				{
					if (index == 0)
					{
						Wmin = vals[index];
						Wmax = vals[index];
					}
					else
					{
						if (vals[index] < Wmin) Wmin = vals[index];
						if (vals[index] > Wmax) Wmax = vals[index];
					}
					Sum += vals[index];
				}
				if (n > 0) Wmean = Sum / n;
			}
		}
		/// <summary>
		/// The first element seeds min and max. Later NaN values fail both comparisons and are
		/// ignored.
		/// </summary>
		public static void getMinMaxArray(double[,] vals, double defaultMin, double defaultMax,out double Wmin, out double Wmax) {
			Wmin = defaultMin;
			Wmax = defaultMax;
            if (vals!=null)
            {

				int n = vals.GetLength(0);
				int m = vals.GetLength(1);
				for (int index1 = 0; index1 < n; index1++)
				{
					for (int index2 = 0; index2 < m; index2++)
					{
						if (index1 == 0 && index2 == 0)
						{
							Wmin = vals[index1, index2];
							Wmax = vals[index1, index2];
						}
						else
						{
							if (vals[index1, index2] < Wmin) Wmin = vals[index1, index2];
							if (vals[index1, index2] > Wmax) Wmax = vals[index1, index2];
						}
					}
				}
			}
		}
		/// <summary>
		/// Computes min and max of each row separately; both results are null when vals is null.
		/// </summary>
		public static void getMinMaxArrayRows(double[,] vals,out double[] Wmin, out double[] Wmax) {
			Wmin = null;
			Wmax = null; 
			if (vals!=null)
            {
				int i1 = vals.GetLength(0);
				int i2 = vals.GetLength(1);
				Wmin = new double[i1];
				Wmax = new double[i1];
				for (int i = 0; i < i1; i++)
				{
					for (int j = 0; j < i2; j++)
					{
						if (j == 0)
						{
							Wmin[i] = vals[i, j];
							Wmax[i] = vals[i, j];
						}
						else
						{
							if (vals[i, j] < Wmin[i]) Wmin[i] = vals[i, j];
							if (vals[i, j] > Wmax[i]) Wmax[i] = vals[i, j];
						}
					}
				}
			}
		}

		/// <summary>
		/// Sums each row, skipping NaN, then takes the min and max of those sums. Rows [1,2] and
		/// [NaN,5] give sums 3 and 5, so min is 3 and max is 5.
		/// </summary>
		public static void getMinMaxArraySumRows(double[,] vals, out double Wmin, out double Wmax) {
			Wmin = 0;
			Wmax = 0;
			double d = 0;
            if (vals != null)
            {
				int i1 = vals.GetLength(0);
				int i2 = vals.GetLength(1);
				for (int i = 0; i < i1; i++)
				{
					d = 0;
					for (int j = 0; j < i2; j++)
					{
						if (!double.IsNaN(vals[i, j])) d += vals[i, j];
					}
					if (i == 0)
					{
						Wmin = d;
						Wmax = d;
					}
					else
					{
						if (d < Wmin) Wmin = d;
						if (d > Wmax) Wmax = d;
					}
				}
			}
		}
		/// <summary>
		/// Computes min and max of each column separately; both results are null when vals is null.
		/// </summary>
		public static void getMinMaxArrayColumns(double[,] vals, out double[] Wmin, out double[] Wmax) {
			Wmin = null;
			Wmax = null; 
			if (vals!=null)
            {
				int i1 = vals.GetLength(0);
				int i2 = vals.GetLength(1);
				Wmin = new double[i2];
				Wmax = new double[i2];

				for (int i = 0; i < i2; i++)
				{
					for (int j = 0; j < i1; j++)
					{
						if (j == 0)
						{
							Wmin[i] = vals[j, i];
							Wmax[i] = vals[j, i];
						}
						else
						{
							if (vals[j, i] < Wmin[i]) Wmin[i] = vals[j, i];
							if (vals[j, i] > Wmax[i]) Wmax[i] = vals[j, i];
						}
					}
				}
			}
		}

		/// <summary>
		/// vals[0] is read first, so at least one value is required.
		/// </summary>
		public static double getMaxVal(params double[] vals) {
			double Max = vals[0]; // default if there are no more values
			for (int i = 1; i < vals.Length; i++) {
				if (vals[i] > Max) Max = vals[i];
			}
			return Max;
		}
		public static double getMinVal(params double[] vals) {
			double Min = vals[0]; // default if there are no more values
			for (int i = 1; i < vals.Length; i++) {
				if (vals[i] < Min) Min = vals[i];
			}
			return Min;
		}
		/// <summary>
		/// An empty list gives 0 for both results.
		/// </summary>
		public static void getMinMaxVal(out double Vmin,out double Vmax, params double[] vals) {
			Vmin = 0;
			Vmax = 0;
			if (vals.Length != 0) {
				Vmin = vals[0]; // default if there are no more values
				Vmax = Vmin;
				for (int i = 1; i < vals.Length; i++) {
					if (vals[i] < Vmin) Vmin = vals[i];
					if (vals[i] > Vmax) Vmax = vals[i];
				}
			}
		}
		/// <summary>
		/// sumMinus holds the total magnitude of the negative values: (3, -2, 0) gives sumPlus 3
		/// and sumMinus 2.
		/// </summary>
		public static void getPlusMinusSums(out double sumPlus, out double sumMinus, params double[] vals) {
			sumPlus = 0;
			sumMinus = 0;
			for (int i = 0; i < vals.Length; i++) {
				if (vals[i] > 0) sumPlus += vals[i];
				else sumMinus = sumMinus - vals[i];
			}
		}
		/// <summary>
		/// coFirst seeds both bounds from val, so the first value of a scan must pass true.
		/// </summary>
		public static void controlMinMax(bool coFirst, double val, ref double wMin, ref double wMax) {
			if (coFirst) {
				wMin = val;
				wMax = val;
			}
			else {
				if (val < wMin) wMin = val;
				if (val > wMax) wMax = val;
			}
		}
		/// <summary>
		/// Circular moving average over a window of 2*dLeftRight+1 values, with indexes wrapping
		/// around the ends. For n=12 and dLeftRight=1, index 0 averages elements 11, 0 and 1.
		/// </summary>
		public static double[] CalcDynamicMean(double[] dd, int dLeftRight) {
			int n = dd.Length;
			int vi = 0;  //virtual index because turning around clock is possible;			
			int nn = 2 * dLeftRight + 1;
			double Rf = 0;
			double[] Rr=new double[n];
			for (int index = 0; index < n; index++) {
				Rf = 0;
				// A single wrap is applied, so dLeftRight must be smaller than n.
				for (int i = index - dLeftRight; i <= index + dLeftRight; i++) {
					if (i < 0) vi = n + i;  //overflow
					else if (i >= n) vi = i - n; //overflow
					else vi = i;
					Rf = Rf + dd[vi];
				}
				Rr[index] = Rf / nn;
			}
			return Rr;
		}
		/// <summary>
		/// Gives NaN unless o is a String_NV whose value is OK.
		/// </summary>
		public static double NaNifnotOK(object o) {
			double d = double.NaN;
			if (o is String_NV) {
				if ((o as String_NV).isOK()) d = (o as String_NV).Val;
			}
			return d;
		}
		/// <summary>
		/// Same check, but 0 stands in for a missing value.
		/// </summary>
		public static double ZeroifnotOK(object o) {
			double d = 0;
			if (o is String_NV) {
				if ((o as String_NV).isOK()) d = (o as String_NV).Val;
			}
			return d;
		}
		public static double NaNifnotOK(object o,double MultipyWith) {
			double d = double.NaN;
			if (o is String_NV) {
				if ((o as String_NV).isOK()) d = (o as String_NV).Val*MultipyWith;
			}
			return d;
		}
		/// <summary>
		/// Returns "&lt;", "&gt;" or "=" for d1 compared with d2.
		/// </summary>
		public static string sLesserEqualBigger(double d1, double d2) {
			string s = "=";
			if (d1 < d2) s = "<";
			else if (d1 > d2) s = ">";
			return s;
			
		}
		/// <summary>
		/// Opens the address through the shell. Failures show a message box only when ShowError is
		/// set.
		/// </summary>
		public static void StartInternetPage(string adressWWW, bool ShowError) {

			try {
				System.Diagnostics.Process.Start(adressWWW);
			}
			catch(System.ComponentModel.Win32Exception noBrowser) {
				   // Of the Win32 errors, only this error code is shown; the others are caught
				   // without a message.
				   if (noBrowser.ErrorCode == -2147467259)
				  { if (ShowError) System.Windows.Forms.MessageBox.Show(noBrowser.Message);
				  }
				}
			catch (System.Exception other)
			{
				if (ShowError) System.Windows.Forms.MessageBox.Show(other.Message);
			}
		}
		/// <summary>
		/// The band is inclusive on both sides.
		/// </summary>
		public static bool kontrPlusMinus(double angle, double angleMiddle, double PlusMinus) {
			return angle >= angleMiddle - PlusMinus && angle <= angleMiddle + PlusMinus;
		}
        /// <summary>
        /// Places cLeft directly to the left of cRight, never past the left edge of its container.
        /// </summary>
        public static void setControl_RightPos(Control cLeft, Control cRight) {
            cLeft.Left = Math.Max(0, (cRight.Left - cLeft.Width));
        }
		/// <summary>
		/// Maps an azimuth in degrees to an orientation code: N 8, NE 6, E 4, SE 2, S 1, SW 3, W 5,
		/// NW 7.
		/// </summary>
		public static int getOrientation(double AzimuthN_deg, bool coMainOrient) {
			int iN = -1;
			int iNaxis = 1;  //each Half is 1 after another when 
			if (coMainOrient) iNaxis = 2;  //subsections are doing only 2 
			// The half-width is 11.25° normally or 22.5° for main orientations. With 11.25° the
			// sectors leave gaps, so 30° returns -1; with 22.5° they cover the whole circle.
			double d = iNaxis * 11.25;   //Half of the Axis need to be double because N-S  & W-E
			// North is tested first, so a boundary such as 22.5° with main orientations counts as
			// 8. For example, 100° with half-width 11.25 falls in 90±11.25 and gives 4.
			if (AzimuthN_deg <= d || AzimuthN_deg >= 360 - d) iN = 8;
			else {
				if (kontrPlusMinus(AzimuthN_deg, 45, d)) iN = 6;
				else if (kontrPlusMinus(AzimuthN_deg, 90, d)) iN = 4;
				else if (kontrPlusMinus(AzimuthN_deg, 135, d)) iN = 2;
				else if (kontrPlusMinus(AzimuthN_deg, 180, d)) iN = 1;
				else if (kontrPlusMinus(AzimuthN_deg, 225, d)) iN = 3;
				else if (kontrPlusMinus(AzimuthN_deg, 270, d)) iN = 5;
				else if (kontrPlusMinus(AzimuthN_deg, 315, d)) iN = 7;
			}
			return iN;
		}
		public static string sOrientation(double AzimuthN_deg, bool coMainOrient, double inclination_deg,
			   int indexListOrientation) {
			// An inclination within 3° of 0° or 180° gives no orientation text.
			if (Math.Abs(inclination_deg) < 3 || Math.Abs(inclination_deg - 180) < 3) return "";
			else {
				int iN = getOrientation(AzimuthN_deg, coMainOrient);
				return getListDatafromNr_Name(indexListOrientation, iN);
			}
		}
		/// <summary>
		/// Right-aligns s by writing CountChars - len - 1 spaces first, and at least none:
		/// CountChars 8 with "abc" writes 4 spaces, 7 characters in total.
		/// </summary>
		public static void WriteConstDist(StreamWriter sw, string s, int CountChars) {
			int l = CountChars - s.Length;
			if (l < 1) l = 1;
			for (int i = 1; i < l; i++) sw.Write(" ");
			sw.Write(s);
		}
		/// <summary>
		/// Pads on the right up to CountChars; longer strings are left as they are.
		/// </summary>
		public static string StringConstLength(int CountChars, string s) {
			string s1 = s;
			int l = CountChars - s.Length;
			for (int i = 0; i < l; i++) s1 += " ";
			return s1;
		}
		public static string StringsConstLength(int CountChars, params string[] s) {
			string s1 = "";
			for (int i = 0; i < s.Length; i++) s1 += StringConstLength(CountChars, s[i]);
			return s1;
		}
		/// <summary>
		/// Values are cast to float before ToString, so fewer digits are shown: 0.1 prints as "0.1"
		/// rather than the longer double text.
		/// </summary>
		public static string StringsConstLength(int CountChars, params double[] dd) {
			string s1 = "";
			float f;
			for (int i = 0; i < dd.Length; i++) {
				f = (float)dd[i];
				s1 += StringConstLength(CountChars, f.ToString());
			}
			return s1;
		}
		/// <summary>
		/// Doubles are shown as floats and other items with ToString, each padded to CountChars.
		/// </summary>
		public static string StringsConstLength(int CountChars, params object[] oo) {
			string s1 = "";
			string s2 = "";
			float f;
			for (int i = 0; i < oo.Length; i++)
			{
				if (oo[i] is double)
				{
					f = (float)(double)oo[i];
					s2 = f.ToString();
				}
				else s2 = oo[i].ToString();
				 s1 += StringConstLength(CountChars, s2);
			}
			return s1;
		}
		public static string StringsConstLength(int CountChars, string sFormat, params double[] dd) {
			string s1 = "";
			for (int i = 0; i < dd.Length; i++) {
				s1 += StringConstLength(CountChars, dd[i].ToString(sFormat));
			}

			return s1;
		}
		/// <summary>
		/// Doubles use sFormat and other items ToString, each padded to CountChars.
		/// </summary>
		public static string StringsConstLength(int CountChars, string sFormat, params object[] oo) {
			string s1 = "";
			string s2 = "";
			double f;
			for (int i = 0; i < oo.Length; i++)
			{
				if (oo[i] is double)
				{
					f = (double)oo[i];
					s2 = f.ToString(sFormat);
				}
				else s2 = oo[i].ToString();
				s1 += StringConstLength(CountChars, s2);
			}
			return s1;
		}
		public static void makeVisibleUnVisible(bool coVisible, params Control[] cc) {
			foreach (Control c in cc) c.Visible = coVisible;
		}
		public static C_Basic create_C_Basic_Fictiv( params int[] type_count) {
			return new C_Basic_Fictiv(type_count);
		}
		public static C_BasicArrayList_Fictiv create_List_C_Basic_Fictiv(params int[] type_count) {
			return new C_BasicArrayList_Fictiv(type_count);
		}
		/// <summary>
		/// Maps Val within [ValMin, ValMax] onto a color ramp. Values below ValMin give white, and
		/// values above ValMax are clamped to the top color.
		/// </summary>
		public static Color colorVal(double Val,	double ValMin,	double ValMax	,bool coReverse,int alfa) {
			System.Drawing.Color color = Color.White;
			double d = ValMax - ValMin;
			double w = Math.Min(Val - ValMin, d);
			double pp = 6 * 255;
			if (coReverse) pp = 4 * 255;
			// The span is divided into 6×255 steps, or 4×255 when reversed. ValMin 0, ValMax 10
			// and Val 5 give 765 steps.
			int Rgb = (int)(w * pp / d);
			if (Rgb >= 0) {
				// Reversed ramp: black to red, then yellow, then green, then cyan.
				if (coReverse) {
					if (Rgb <= 255) color = Color.FromArgb(alfa,Rgb, 0, 0);
					else if (Rgb <= 2 * 255) color = Color.FromArgb(alfa,255, Rgb - 255, 0);
					else if (Rgb <= 3 * 255) color = Color.FromArgb(alfa, 255 - (Rgb - 2 * 255), 255, 0);
					else color = Color.FromArgb(alfa,0, 255, Math.Min(255, (Rgb - (3 * 255))));
				}
				else {
					// Normal ramp: black, blue, cyan, green, yellow, red, then darkening red. The
					// 765 steps of the example land at the end of the third band, pure green
					// (0,255,0).
					if (Rgb <= 255) color = Color.FromArgb(alfa,0, 0, Rgb);
					else if (Rgb <= 2 * 255) color = Color.FromArgb(alfa, 0, Rgb - 255, 255);
					else if (Rgb <= 3 * 255) color = Color.FromArgb(alfa, 0, 255, 255 - (Rgb - 2 * 255));
					else if (Rgb <= 4 * 255) color = Color.FromArgb(alfa,Rgb - 3 * 255, 255, 0);
					else if (Rgb <= 5 * 255) color = Color.FromArgb(alfa,255, 255 - (Rgb - 4 * 255), 0);
					else color = Color.FromArgb(alfa,Math.Min(255, (255 - (Rgb - 5 * 255))), 0, 0);
				}
			}
			return color;
		}
		/// <summary>
		/// Transparency 0 gives alpha 255, fully opaque; 1 gives alpha 0.
		/// </summary>
		public static Color colorVal(double Transparency,double Val,
					double ValMin,	double ValMax	,	bool coReverse) {
			return colorVal( Val, ValMin, ValMax,  coReverse, (int)((1 - Transparency) * 255)) ;
		}
		/// <summary>
		/// Transparency of 0.01 or less returns the color unchanged.
		/// </summary>
		public static Color colorTransparent(Color color,double Transparency) {
            if (Transparency > 0.01) return Color.FromArgb((int)((1-Transparency) * 255), (int)color.R, (int)color.G, (int)color.B);
			else return color;
		}
		/// <summary>
		/// Win32 clipboard and enhanced-metafile functions used by PutEnhMetafileOnClipboard.
		/// </summary>
		[DllImport("user32.dll")]
		static extern bool OpenClipboard(IntPtr hWndNewOwner);

		[DllImport("user32.dll")]
		static extern bool EmptyClipboard();

		[DllImport("user32.dll")]
		static extern IntPtr SetClipboardData( uint uFormat, IntPtr hMem);

		[DllImport("user32.dll")]
		static extern bool CloseClipboard();

		[DllImport("gdi32.dll")]
		static extern IntPtr CopyEnhMetaFile( IntPtr hemfSrc, IntPtr hNULL);

		[DllImport("gdi32.dll")]
		static extern bool DeleteEnhMetaFile( IntPtr hemf);
		/// <summary>
		/// Places a copy of the metafile on the clipboard as an enhanced metafile. It returns true
		/// only when SetClipboardData accepts the copy's handle.
		/// </summary>
		public static bool PutEnhMetafileOnClipboard(IntPtr hWnd, System.Drawing.Imaging.Metafile mf)
		{
			bool bResult = false;
			IntPtr hEMF, hEMF2;
			hEMF = mf.GetHenhmetafile(); // invalidates mf
			if (!hEMF.Equals(new IntPtr(0)))
			{
				// The copy is given to the clipboard, which owns it once SetClipboardData
				// succeeds; the handle taken from mf is deleted below.
				hEMF2 = CopyEnhMetaFile(hEMF, new IntPtr(0));
				if (!hEMF2.Equals(new IntPtr(0)))
				{
					if (OpenClipboard(hWnd))
					{
						if (EmptyClipboard())
						{
							IntPtr hRes = SetClipboardData(14, hEMF2); //14 == CF_ENHMETAFILE
							bResult = hRes.Equals(hEMF2);
							CloseClipboard();
						}
					}
				}
				DeleteEnhMetaFile(hEMF);
			}

			return bResult;
		}
		/// <summary>
		/// The count includes the current process, so more than one process of the same name means
		/// another copy is running.
		/// </summary>
		public static bool IsApplicationAlreadyRunning() {
			string ModuleName = Process.GetCurrentProcess().ProcessName;
			Process[] Processes = Process.GetProcessesByName(ModuleName);
			if (Processes.Length > 1) return true;
			return false;
		}


		[DllImport("kernel32.dll")]	public static extern uint SetThreadExecutionState(uint esFlags);
		/// <summary>
		/// Result of the last SetThreadExecutionState call, reset to 0 when the request is
		/// withdrawn.
		/// </summary>
		static uint m_previousExecutionState = 0;
		public const uint ES_CONTINUOUS = 0x80000000;
		public const uint ES_SYSTEM_REQUIRED = 0x00000001;
		/// <summary>
		/// Keeps the system awake until StopPreventFromSleeping; a result of 0 means the call
		/// failed.
		/// </summary>
		public static void PreventFromSleeping() {
			m_previousExecutionState = SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);			
		}
		/// <summary>
		/// Withdraws the request by setting only ES_CONTINUOUS, and only if the previous call
		/// reported success.
		/// </summary>
		public static void StopPreventFromSleeping() {
			if (m_previousExecutionState != 0) SetThreadExecutionState(ES_CONTINUOUS);
			m_previousExecutionState = 0;
		}
		
		/// <summary>
		/// Walks the whole control tree, giving bold controls the bold font and all others the
		/// regular one.
		/// </summary>
		public static void SetFonts(Control cc) {
            if (cc.Font.Bold) cc.Font = fontFormsB;
            else cc.Font = fontForms;
            foreach (Control C in cc.Controls) SetFonts(C);
        }

		/// <summary>
		/// Shared 9-point regular and bold fonts assigned by SetFonts.
		/// </summary>
		public static Font fontForms = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
		public static Font fontFormsB = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

		/// <summary>
		/// Returns true only for an existing, non-empty file, with each line trimmed. Otherwise
		/// ertext holds a translated reason.
		/// </summary>
		public static bool LoadLinesFromTxtFile(string fileName,out string ertext, out string[] lines) {
			bool e = false;
			ertext = "";
			lines = null;
            if (fileName.Length > 0)
            {
                if (File.Exists(fileName))
                {
                    try
                    {
                        lines = File.ReadAllLines(fileName);
                        if (lines.Length != 0)
                        {
                            e = true;
                            for (int i = 0; i < lines.Length; i++) lines[i] = lines[i].Trim();
                        }
                        else ertext = tr("File") + ": " + fileName + "\n" + tr("is empty") + ".";
                    }
                    catch { ertext = tr("Error on reading file") + ": " + fileName; e = false; }
                }
                else ertext = tr("File") + ": " + fileName + " " + tr("can not be found") + ".";
            }
            else ertext = tr("File name not defined") + "."; 
            return e;
		}
		/// <summary>
		/// Finds the first line containing every substring; an empty substring list matches the
		/// first line.
		/// </summary>
		public static bool FindStringIncludingSubstring(string[] lines,out int indexLine,out string s, params string[] substring) {
			int index = 0;
			bool e = false;
			indexLine = -1;
			s = "";
			while (index < lines.Length && indexLine < 0) {
				e = true;
				for (int i=0;i<substring.Length;i++)
                {
					e = e && lines[index].Contains(substring[i]);
                }
				if (e) { indexLine = index; s = lines[index]; }
				index++;
			}
			return indexLine >= 0;
		}
		/// <summary>
		/// The search starts at indexLine (at 0 when it is negative) and moves it to the line found;
		/// when no line is found, indexLine and s stay as they were.
		/// </summary>
		public static bool FindStringStartingWithSubstring(string[] lines, ref int indexLine, ref string s, string substring) {
			int index = Math.Max(indexLine, 0);
			int found = -1;
			while (index < lines.Length && found < 0) {
				if (lines[index].StartsWith(substring)) { found = index; indexLine = index; s = lines[index]; }
				index++;
			}
			return found >= 0;
		}
		/// <summary>
		/// Splits only on single spaces, so repeated spaces give empty tokens that fail to parse
		/// and are skipped. With a "." decimal culture, "1,5 x 2" gives [1.5, 2].
		/// </summary>
		public static void FindDoublesInString(string s,List<double> list) {
			list.Clear();
			double d;
				string[] ss = s.Split(new char[] { ' ' });
				for (int i = 0; i < ss.Length; i++) {
					if (Validate_Object(ss[i], out d)) {
						list.Add(d);
					}
				}
            
        }
		
		/// <summary>
		/// Arguments are pairs of a target and an index into list. An index beyond the list, or a
		/// target that is not a String_NV, is skipped.
		/// </summary>
		public static void setValueSItoObjects(List<double>list,params object[] oo) {
			int index = 0;
			int indexList = 0;
			while (index < oo.Length) {
				object o = oo[index++];
				indexList = (int)oo[index++];
				if (indexList < list.Count) {
					if (o is String_NV) {
						(o as String_NV).setValue_SI(list[indexList]);
					}
				}
			}
		}
		/// <summary>
		/// Returns a reversed copy and leaves the input unchanged.
		/// </summary>
		public static object[] reOrder(object[] oo) {
			int n = oo.Length;
			object[] o = new object[n];
			for (int i = 0; i < n; i++) o[i] = oo[n - i - 1];
			return o;
		}
		public static System.Drawing.Color[] reOrder(System.Drawing.Color[] oo)
		{
			int n = oo.Length;
			System.Drawing.Color[] o = new System.Drawing.Color[n];
			for (int i = 0; i < n; i++) o[i] = oo[n - i - 1];
			return o;
		}
		/// <summary>
		/// Saturation vapor pressure in Pa as Aw·exp(B·T/(Ci+T)), with separate coefficient sets
		/// for temperatures at or above 0 °C and below it. At 0 °C the exponent is 0, so the result
		/// is exactly 610.78.
		/// </summary>
		public static double vapor_pressure_saturated_Pa(double temperature_C) {
			double Aw;
			double B;
			double Ci;
			if (temperature_C >= 0) {
				Aw = 610.78;
				B= 17.08085;
				Ci = 234.175;
			}
			else {
				Aw = 610.714;
				B = 22.44294;
				Ci = 272.44;
			}
			return Aw * Math.Exp(B * temperature_C / (Ci + temperature_C));
		}
		public static double humidityRatio_kg_kg(double temperature_C, double RH_ ) {

			double Pw = RH_ * vapor_pressure_saturated_Pa(temperature_C);
			// RH_ is a fraction from 0 to 1. The vapor partial pressure is RH_ times the
			// saturation pressure, and the ratio uses barometric_pressure_Pa as the total
			// pressure.
			return 0.62198 * Pw / (barometric_pressure_Pa - Pw);
			
		}
		public static double HumidityRatio_kg_kg(double temperature_C, double DewPoint_C) {
			double pdew = vapor_pressure_saturated_Pa(DewPoint_C);
			double psat= vapor_pressure_saturated_Pa(temperature_C);
			double rh = pdew / psat;
			// The pressure ratio is clamped to 0..1, so a dew point above the air temperature is
			// treated as saturation.
			if (rh < 0) rh = 0; else if (rh > 1) rh = 1;
			return humidityRatio_kg_kg(temperature_C,rh);
		}
		// Validation

		public static double barometric_pressure_Pa = 101325;
		/// <summary>
		/// True when the text begins with '#'.
		/// </summary>
		public static bool isCoded(string s) {
			bool ok = false;
			if (s.Length > 0) ok = s[0] == '#';
			return ok;
		}
		/// <summary>
		/// Checks while typing that the text can only contain number characters, without parsing
		/// it. Descriptors with ControlValue false pass. Text starting with '#' also passes when
		/// the descriptor has a CodeNr.
		/// </summary>
		public static bool Validate_EditedObject(string ss,NamedData nd) {
			bool ok = true;
			if (nd.ControlValue)
			{
				bool coTest = true;
				if (ss.Length > 0 && nd.CodeNr > 0)
				{
					if (ss[0] == '#')
					{
						coTest = false;
					}
				}
				if (coTest)
				{
					int iplus = 0;
					int iminus = 0;
					int inumbersign = 0;
					int idot = 0;
					int icomma = 0;
					int ierror = 0;
					int iSlash = 0;
					int Space = 0;
					int iFeet = 0;
					int iInch = 0;
					int okChars = 0;

					// In IP mode "ft" and "in" become ' and ", and two unknown characters are
					// tolerated.
					if (IPunits())
					{
						ss = ss.Replace("ft", "'");
						ss = ss.Replace("in", "\"");
						okChars = 2;
					}
					int it;
					string s;
					foreach (char c in ss)
					{
						s = c.ToString();
						if (!int.TryParse(s, out it))
						{
							if (s == ".") idot++;
							else if (s == ",") icomma++;
							else if (s == "+") iplus++;
							else if (s == "-") iminus++;
							else if (s == "e" || s == "E") inumbersign++;  //E+00
							else if (s == "/" && IPunits()) iSlash++;  //Slash for fractions in inches
							else if (s == " " && IPunits()) Space++;//SPace for inches fractions
							else if (s == "'" && IPunits()) iFeet++;  //feet
							else if (s == "\"" && IPunits()) iInch++;  //inch
							else ierror++;  //other Chars are false

						}
					}
					// With an exponent: one e, up to two each of +, -, . and ,, and no slash.
					// Without one: at most one of each. "1.2e-3" passes, while "1..2" fails.
					if (inumbersign > 0) {
						ok = inumbersign < 2 && iplus < 3 & iminus < 3 & idot < 3 & icomma < 3 && iSlash == 0 && ierror <= okChars
										&& iFeet < 2 && iInch < 2;
					
					}
					else ok = iplus < 2 & iminus < 2 & idot < 2 & icomma < 2 & iSlash < 2 & ierror <= okChars
							& iFeet < 2 & iInch < 2;
				}
			}
			return ok;
		}
		/// <summary>
		/// Parses feet and inches in the forms F', F' I", F' W N/D" or I", where a missing ' is
		/// read as 0'. The result is feet unless coOnlyInches is set, in which case it is inches.
		/// </summary>
		public static bool Validate_String_FeetInch(bool coOnlyInches,string s,out double Val)
        {
			bool ok = false;
			bool coMinus = false;
			Val = 0;
            string s1 = "";
			string s2 = "";
            double f=0;
            double dposNenner = 0;
            double dpos = 0;

            char[] ch = new char[]{'\''} ;
			if (!s.Contains("'")) s = "0'" + s;
            string[] ss = s.Split(ch, StringSplitOptions.RemoveEmptyEntries);
            int n = ss.Length;
            // More than one ' splits into three or more parts and fails.
            ok = n < 3 && n > 0;
            if (ok)
            { 
            s1 = ss[0].Trim();
            ok = double.TryParse(s1, out f);
                    // A minus on the feet part applies to the whole value; a minus inside the inch
                    // part is rejected below.
                    if (ok) coMinus = (s1[0] == '-')||(f<0);
            if ((n > 1) & ok) {
						    s2 = ss[1].Trim();
						    int i = s2.Length;
                            if (i > 0) {
							    i -= 1;
							    // The inch part needs at least one character before its closing ".
							    ok = i > 0;
							    if (ok) {
								    ok = s2[i] == '"';
								    s2 = s2.TrimEnd(new char[] { '"' } );
							    }
							    if (ok) ok = s2.Length > 0;
							    if (ok) {
								    if (s2.Contains("-")) ok = false;
								    if (ok) {
                                        // A space means a whole number followed by a fraction, as
                                        // in "6 1/2"; here the fraction is required.
                                        if (s2.Contains(" "))
                                        {
										    ch = new char[] { ' ' };
										    ss = s2.Split(ch, StringSplitOptions.RemoveEmptyEntries);
										    ok = ss.Length==2;
										    if(ok)
                                            {
											    ok=double.TryParse(ss[0].Trim(), out dpos);
											    s2 = ss[1].Trim();
											    ok = s2.Contains("/");
										    }
									    }
                                        if (ok)
                                        {
									     int index = s2.IndexOf('/');

									        // A fraction needs a non-negative numerator and a
									        // positive denominator, and must be below 1, so "3/2"
									        // fails. Without a slash the part is read as a plain
									        // number of inches.
									        if (index > 0)
									        {
                                                double Zaehler;
											    ok = double.TryParse(s2.Substring(0, index), out Zaehler);
											    if (ok) ok = double.TryParse(s2.Substring(index + 1), out dposNenner);
											    if (ok) ok = Zaehler >= 0 && dposNenner > 0;
											    if (ok) dposNenner = Zaehler / dposNenner;
											    if (ok) ok = (dposNenner >= 0) && dposNenner < 1;
										    }
									        else ok = double.TryParse(s2, out dposNenner);
                                        }
								    }
							    }
						    }
					    }
				    }
			
            if (ok)
            {
                dposNenner += dpos; 
                // Only-inches mode needs 0 feet. Otherwise the inch part must stay below 12.
                if (coOnlyInches) ok = f == 0;
                else ok = dposNenner < 12;
                if (coMinus) dposNenner = -dposNenner;
                if (ok)
                {
                    // "5' 6 1/2\"" gives 6.5 inches, so Val = 5 + 6.5×0.0833333 ≈ 5.54.
                    if (coOnlyInches) Val = dposNenner;
                    else Val = (f + dposNenner * 0.0833333);
                }
            }
            return ok;
        }
		/// <summary>
		/// Descriptors with ControlValue false pass, with Val left at 0. Empty text fails.
		/// </summary>
		public static bool Validate_Object(string s,NamedData nd, out double Val,bool Val_mustbe_SI = true) {
			bool OK = true;  //wenn keine Variable
			Val = 0;
			if (nd.ControlValue) {
				OK = false;
				if (s != "") {
                    // Both ',' and '.' become the culture's decimal separator, so "1.5" and "1,5"
                    // both parse. A value with a thousands separator, such as "1,000.5", ends up
                    // with two decimal separators and fails.
                    char DecimalSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

                    s = s.Replace(',', DecimalSep);
                    s = s.Replace('.', DecimalSep);

                    OK = double.TryParse(s, out Val);
                    
					     //control also feet plus inches
					        if (!OK) {
						        // In IP mode, a length in feet or inches that failed plain parsing
						        // is retried as feet-and-inch text.
						        if (IPunits()) {
							        if (s.Length > 1) {
								        if (nd.NumUnit == UNITid.m__ft | nd.NumUnit == UNITid.m__in) {
									        s = s.Replace("ft", "'");
									        s = s.Replace("in", "\"");
									        OK = Validate_String_FeetInch(nd.NumUnit == UNITid.m__in, s, out Val);

								        }
							        }
						        }
					    }
					    if (OK) {
						        // When an SI value is required and IP is active, the entered value
						        // is converted with usIP before the range check, so MinVal and
						        // MaxVal are SI bounds here.
						        if (Val_mustbe_SI) {
							        if (nd.NumUnit!=UNITid.not_defined) {
							  	        if( IPunits()) {
								               Val = convert(nd.NumUnit, Val, TUnitSystem.usIP);
							            }
						            }
						        }
							// The range check is inclusive at both ends.
							OK = Val >= nd.MinVal && Val <= nd.MaxVal;
					        }
				}
			}
			return OK;
		}
		public static bool isOK_NotEmpty(string s,NamedData nd, out double Val, bool Val_mustbe_SI)
		{
			bool OK = true;  //wenn keine Variable 
			Val = 0;
			if (nd.ControlValue)
			{
				// Empty text or a single space counts as valid; anything else must pass
				// Validate_Object.
				if (s != "" && s != " ") OK = Validate_Object(s, nd, out Val, Val_mustbe_SI);

			}
			return OK;
		}
		/// <summary>
		/// Checks the String_NV members that getObjects lists for the given mode and stops at the
		/// first invalid one, naming it in ertext.
		/// </summary>
		public static bool isOK_NotEmpty_cBasic_getObjects(C_Basic cb,Num_GetObjects ngo, out string ertext)
        {
			ertext = "";
			bool OK = true;
			cb.objects_.Clear();
			cb.getObjects(ngo);
            foreach (object o in cb.objects_) {
				if (OK) {
					if (o is String_NV) {					
							OK = (o as String_NV).isOK_NotEmpty();
							if (!OK) {
								NamedData nd = (o as String_NV).getNamedData();
								ertext = SC_D.tr("Not valid data") + ": " + SC_D.Name_(nd);
							}
					}
				}
			}
			cb.objects_.Clear();
			return OK;
		}
        /// <summary>
        /// Plain number parse accepting ',' or '.' as decimal separator, with no range check.
        /// </summary>
        public static bool Validate_Object(string s, out double Val)
		{
			bool OK = false;  
			Val = 0;
			if (s != "")
			{
				char DecimalSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
				s = s.Replace(',', DecimalSep);
				s = s.Replace('.', DecimalSep);
				OK = double.TryParse(s, out Val);
			}
			
			return OK;
		}
		/// <summary>
		/// Checks ints, DateTimes (as their ToBinary value) and doubles against the range; other
		/// types pass.
		/// </summary>
		public static bool Validate_Object(object o,NamedData nd) {
			bool OK = true;  //wenn keine Variable
			if (nd.ControlValue) {
				double Val;
				if (o is int) {
					Val = (int)o;
					OK = Val>=nd.MinVal && Val<=nd.MaxVal ;
				}
				else if (o is DateTime) {
					Val = ((DateTime)o).ToBinary();
					OK = Val >= nd.MinVal && Val <= nd.MaxVal;
				}
				else  if (o is double) {
					Val = (double)o;
					OK = Val >= nd.MinVal && Val <= nd.MaxVal;
				}
			}
			return OK;
		}
		/// <summary>
		/// Every object must be a C_BaseData_N, or the call throws on the null from the cast.
		/// </summary>
		public static bool isOK( object o) {
			return (o  as C_BaseData_N).isOK();
		}
		/// <summary>
		/// Stops checking after the first failure.
		/// </summary>
		public static bool isOK(params object[]  oo) {
			bool b = true;
			foreach (object o in oo) {
				if (b) b=(o as C_BaseData_N).isOK();
			}
			return b;
		}
		/// <summary>
		/// On failure ertext names the translated descriptor of the failing object.
		/// </summary>
		public static bool isOK( out string ertext,object o) {
			ertext = "";
			bool ok = (o  as C_BaseData_N).isOK();
			if (!ok) {
				NamedData nd = (o  as C_BaseData_N).getNamedData();
				ertext = tr("Not valid data") + ": " + Name_(nd);
			}
			return ok;
		}
		public static bool isOK(string TextBefore,out string ertext,object o) {
			ertext = "";
			bool ok= isOK( out ertext, o);
			if (!ok) ertext = TextBefore + ertext;
			return ok;
		}
		/// <summary>
		/// Checking stops at the first failure, so ertext describes that object.
		/// </summary>
		public static bool isOK(out string ertext, params object[] oo) {
			ertext = "";
			bool b = true;
			foreach (object o in oo) {
				if (b) b = isOK(out ertext, o);
			}
			return b;
		}
		public static bool isOK(string TextBefore, out string ertext, params object[] oo) {
			ertext = "";
			bool b = true;
			foreach (object o in oo) {
				if (b) b = isOK(TextBefore,out ertext, o);
			}
			return b;
		}
		/// <summary>
		/// Lists the members for the given mode, checks them all, and clears objects_ afterwards so
		/// the next caller starts from an empty list.
		/// </summary>
		public static bool isOK_cBasic_getObjects(C_Basic o,Num_GetObjects ngo,ref string ertext) {
			o.objects_.Clear();
			o.getObjects(ngo);
			bool OK = isOK(out ertext, o.objects_.ToArray());
			o.objects_.Clear();
			return OK;
		}
		//Names
		public static bool isValid_Name(out string ertext,String_N cs) {
			// Null, empty or a single space is rejected, and the untranslated prefix "Invalid: "
			// is put before the descriptor name.
			ertext = "";
            if (string.IsNullOrEmpty(cs.s) || cs.s == " ")
            {   //empty string is not ok
                NamedData nd = (NamedData)List_NamedData[cs.Index_NamedData];
                ertext = "Invalid: " + SC_D.Name_(nd);
                return false;
			}
			else return true; //validate

		}
		/// <summary>
		/// The default pattern rejects reserved device names such as CON or COM1, alone or with an
		/// extension, and names starting with a dot. It also rejects control characters and \ ? * :
		/// " ; | /. "data.txt" passes and "CON.txt" fails.
		/// </summary>
		public static bool IsValidFilename(string testName, bool platformIndependent)
		{
			string pattern = @"^(?!^(PRN|AUX|CLOCK\$|NUL|CON|COM\d|LPT\d|\..*)(\..+)?$)[^\x00-\x1f\\?*:\"";|/]+$";
			if (platformIndependent)
			{
				// This pattern accepts an optional drive letter or leading backslash followed by
				// path segments. Each segment is . or .., or avoids the characters \ / : * ? " | <
				// > and does not begin or end with a dot or a space.
				pattern = @"^(([a-zA-Z]:|\\)\\)?(((\.)|(\.\.)|([^\\/:\*\?""\|<>\. ](([^\\/:\*\?""\|<>\. ])|([^\\/:\*\?""\|<>]*[^\\/:\*\?""\|<>\. ]))?))\\)*[^\\/:\*\?""\|<>\. ](([^\\/:\*\?""\|<>\. ])|([^\\/:\*\?""\|<>]*[^\\/:\*\?""\|<>\. ]))?$";
			}
			return Regex.IsMatch(testName, pattern, RegexOptions.CultureInvariant);
		}
		public static bool isValid_Name(ref string ertext,String_N csName
			,string sTable,string sNameField,int IDnr_Excluded,string sIDNrField,string sLanField) {
			ertext = "";
			bool OK = isValid_Name( out ertext, csName);
			if (OK) {  //Prfung auf name in Datenbanktabelle
				// A name already present in the table fails. The row with IDnr_Excluded is left
				// out of the check so a record can keep its own name.
				if (SC_ADO.NameExistinDB(sTable,csName.s,sNameField,IDnr_Excluded,sIDNrField,sLanField))
                {
				    OK = false;
					NamedData nd = (NamedData)List_NamedData[csName.Index_NamedData];
					ertext = Name_(nd) + ": " + csName.s + "\n" + tr("exists already in database.");
				}
			}
			return OK;
		}
		/// <summary>
		/// After the three values pass isOK, the step must be at least 0.00001 and max must reach
		/// at least min plus one step.
		/// </summary>
		public static bool isOK_Axis(out string ertext,String_NV Amin,String_NV Amax,String_NV dA) {
			ertext = "";
            bool OK = isOK(out ertext, new object[] { Amin, Amax, dA });
			if (OK) {
                if (dA.Val < 0.00001)
                {
				    ertext =dA.Name_() + " " + tr("is too small");  
				    OK = false;
			    }
				if (OK && Amax.Val < (Amin.Val + dA.Val))
				{
					ertext = Amax.Name_() + " " + tr("must be greater than") + " " + Amin.Name_() + " + " + dA.Name_();
					OK = false;
				}
				if (OK) {
					// More than 30 steps fails: min 0, max 100 and step 2 give 50 steps, so the
					// step is reported as too small.
					double r = (Amax.Val - Amin.Val) / dA.Val;
					if (r > 30)
					{
						ertext =dA.Name_() + " " + tr("is too small in relation to") + " " + Amin.Name_() + " "  + tr("and") + " " + Amax.Name_();						
						OK = false;
					}

				}
				
				
			}
			return OK;
		}
	}
}
