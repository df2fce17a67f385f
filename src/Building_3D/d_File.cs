/*
 * Reads a delimited or fixed-width text data file into one numeric array per column, with the
 * column list holding the parsed values, error counts and min/max. CheckData checks the structure,
 * then either loads the file or uses lines already assigned. It builds the split strings from
 * ListSeparator and hands each row after the header rows to CheckLineData with a running data
 * index. Afterwards it fills gaps of unparsed values by linear interpolation or reports the first
 * bad row. lines is cleared at the end of every CheckData call. CreateOutPut prints the column
 * structure as a table.
 */
namespace Building_3D;

using BranoRia;
using JALLELIO;
using System;
using RS_Output;
using System.IO;

public class d_File:C_Basic{
	public List_FileColumn ListColumn;
	public Int_N IdentNr = new Int_N(-1);
	public String_N FileName = new String_N(""),
		separator = new String_N(" ");
	public Int_NV CountRowsHeader = new Int_NV("Count header rows", "", 0, 0, 10000),
					UnitSystem = new Int_NV("Unit system", (int)TUnitSystem.SI, 
												SC_ProgData.indexListUnits_IP_SI, null);
	
	public Bool_N FixedStructure = new Bool_N(false),
				  CommaDicimalSeparator = new Bool_N(false),
				  AcceptErrors = new Bool_N(false);

	public List_Separator ListSeparator = new List_Separator();
	public d_TimeStep TimeStep = new d_TimeStep(24);
	/// <summary>
	/// CountValues is the number of data rows after header rows, CountNumericColumns counts columns
	/// with Unit &gt;= 0, and CountUsed gates CheckData_WUFIplus.
	/// </summary>
	public int CountValues,
			   CountNumericColumns,
			   CountUsed;
	public int index_dll;

	/// <summary>
	/// lines holds the raw text rows between loading and parsing; separators is rebuilt from
	/// ListSeparator on each CheckData call that reads data.
	/// </summary>
	public string[] lines,
		 			separators;

	public d_File() {
		// The column list gets a back reference to this file so columns can read UnitSystem when
		// building their labels.
		this.ListColumn = new List_FileColumn(this);
		this.ListColumn.SetMinUniqeIdentNr (1);
		
		// One default separator is added only while SC_LS.coLoadingReading is false; otherwise
		// separators come from the stored data.
		if (!SC_LS.coLoadingReading) this.ListSeparator.Add();
			
		SC_ProgData.setHintNrs ((object) this);
		
	}

	public override string ToString() {
		return Path.GetFileName (this.FileName.s);
	}

	public override void getObjects (Num_GetObjects NumGetObjects) {
		if (NumGetObjects == Num_GetObjects.LD_EditForm ||
			NumGetObjects == Num_GetObjects.LD_LoadXML) {

			foreach (d_FileColumn c in this.ListColumn)
				c.s = (FixedStructure).ToString ();

			// Edit form and XML load use named fields; the else branch passes the same fields
			// without names and also includes the separator string.
			base.getObjects (FileName, "FileName", 
							IdentNr, "IdentNr", 
							CountRowsHeader, "CountRowsHeader", 
							FixedStructure, "FixedStructure",
							this.ListColumn, "FileColumns", "FileColumn",
							this.ListSeparator, "ColumnSeparators", "Seperator",
							this.CommaDicimalSeparator, "CommaIsDecimalSeperator",
							this.AcceptErrors, "AcceptErrors",
							this.TimeStep, "TimeStep",
							this.UnitSystem, "UnitSystem");
		
		}else
			base.getObjects (FileName, separator, IdentNr, CountRowsHeader, FixedStructure, 
							ListColumn, ListSeparator,CommaDicimalSeparator, TimeStep, AcceptErrors,
							UnitSystem);
	}

	public void setIndexeToFileColumn () {
		// index_ is the 0-based position that d_FileColumn.ToString shows as a 1-based number.
		for (int j = 0; j < this.ListColumn.Count; j++)
			((d_FileColumn) this.ListColumn[j]).index_ = j;
	}


	/// <summary>
	/// Parses one text row into entry indexData of each numeric column's Values and returns false
	/// for a null or empty row, or one too short for the structure. An unparsable field does not
	/// fail the row: it becomes NaN and is counted, and CheckData deals with it later.
	/// </summary>
	public bool CheckLineData (string sline, int indexData) {
		// double.TryParse uses the current culture, so point (and optionally comma) is replaced by
		// that culture's decimal separator.
		string ncds = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.
						NumberDecimalSeparator;

		if (sline != null &&
			sline.Length > 0) {

			int count;

			count = sline.Length;
			string[] ssplit = null;

			
			if (this.FixedStructure.Val) {

				int t = 0;

				// Fixed widths are consumed left to right, e.g. widths 6 and 4 on a 10-character
				// row give substrings 0..5 and 6..9, and a 9-character row fails at the second
				// column.
				foreach (d_FileColumn fc in ListColumn) {
					// Once sline is null, the remaining columns are skipped and the row is
					// reported as failed.
					if (sline != null) {
					if ((t + fc.ColumnWidth.Val) <= count ) {
						fc.s = sline.Substring (t, fc.ColumnWidth.Val);
						t += fc.ColumnWidth.Val;
					} else sline = null;
					}
				}
			} else {
				// Empty entries are removed, so consecutive separators count as one; surplus
				// fields beyond the column count are ignored.
				ssplit = sline.Split (this.separators, 
											StringSplitOptions.RemoveEmptyEntries);

				if (ssplit.Length< ListColumn.Count)
					sline = null;
			}

			if (sline != null) {
				double v;
				string s;
				d_FileColumn fc;

				for (int g = 0; g < ListColumn.Count; g++) {
					fc = (d_FileColumn) ListColumn[g];
					if (!FixedStructure.Val) fc.s = ssplit[g];
					// Columns with a negative Unit are not relevant and have no Values array.
					if (fc.Unit.Val >= 0) {
						// With the comma flag both comma and point become the culture separator,
						// so "1,5" and "1.5" read the same value.
						if (CommaDicimalSeparator.Val) { 
							s = fc.s.Replace (",", ncds); 
							s = s.Replace (".", ncds);
						} else
							s = fc.s.Replace (".", ncds);

						// The value is scaled first, then shifted, each only when that field is
						// OK: raw 20 with multiplication 2 and added value 273 gives 313.
						if (double.TryParse (s, out v)) {
								fc.Values[indexData] = v;
								if (fc.Multiplication.OK)
									fc.Values[indexData] *= fc.Multiplication.Val;

								if (fc.AddValue.OK)
									fc.Values[indexData] += fc.AddValue.Val;
							
							fc.Count_OK++;

							
							// The first data row seeds min and max; their indexes are 1-based data
							// row positions, not file line numbers.
							if (indexData == 0) {
								fc.wMin = fc.Values[0];
								fc.wMax = fc.wMin;
								fc.index_wMin = 1;
								fc.index_wMax = 1;
							} else {
								if (fc.Values[indexData] < fc.wMin) {
									fc.wMin = fc.Values[indexData];
									fc.index_wMin = indexData + 1;
								}

								if (fc.Values[indexData] > fc.wMax) {
									fc.wMax = fc.Values[indexData];
									fc.index_wMax = indexData + 1;
								}

							}

						} else {
							// NaN marks the gap for the interpolation or error pass in CheckData.
							fc.Count_Errors ++;
							fc.Values[indexData] = double.NaN;
						}
					}
				}
			}
		}
		
		return sline != null;
	}

	/// <summary>
	/// Checks run in order: header count non-negative, at least one column, at least one numeric
	/// column. Data is read only when LoadFile or useEditedLines is set; otherwise the structural
	/// checks alone decide. useEditedLines relies on lines having been assigned by the caller;
	/// ister is passed on to the file search.
	/// </summary>
	public bool CheckData (bool LoadFile, 
						   bool useEditedLines, 
						   out string ertext, 
						   int ister) {

		bool ok = false;
		ertext = "";
		string ss = "";
		
		if (this.CountRowsHeader.Val >= 0) {
			if (this.ListColumn.Count > 0) {
				this.CountNumericColumns = 0;
				foreach (d_FileColumn fc in this.ListColumn) {
					if (fc.Unit.Val >= 0) 
						this.CountNumericColumns++;
				}

				if (CountNumericColumns > 0) {
					if (LoadFile || useEditedLines) {
						int count = this.ListSeparator.Count;

						this.separators = new string[count];

						for (int i = 0; i < count; i++)
							separators [i] = ((d_Separator) ListSeparator [i]).ToString();

						if (LoadFile) {
							this.lines = null;

							if (this.FileName.s.Length> 0) {
								// Resolves FileName to a full path before reading the lines.
								if (SC_ProgData.FileExists_Search (this.FileName.s, 
																	out string FullFileName,
																	ister)) {
									ok = SC_D.LoadLinesFromTxtFile (FullFileName,
														out ertext, out this.lines);
								} else
									ertext = SC_D.tr ("File can not be found") + "." + ss;
							} else
								ertext = SC_D.tr ("File name not defined") + ".";
						} else
							ok = true;

						// Null lines count as failure, which covers useEditedLines when nothing
						// was assigned.
						if (ok) ok = lines != null;
						if (ok) {
							int icountlines = this.lines.Length;
							// One trailing empty row is dropped: text ending in a newline, read as
							// 5 rows with the last empty, counts as 4.
							if (icountlines > 1) {
								if (this.lines[icountlines - 1] == "")
									icountlines--;
							}

							// Example: 4 rows with 1 header row gives CountValues 3; at least one
							// data row is required.
							this.CountValues = icountlines - this.CountRowsHeader.Val;
															  
							ok = icountlines > this.CountRowsHeader.Val;

							int u = 0;
							if (ok) {
								foreach (d_FileColumn fc in this.ListColumn) {
									if (fc.Unit.Val >= 0) {
										// Arrays are sized CountValues per numeric column, and the
										// counters are reset so repeated checks start fresh.
										fc.Values = new double[this.CountValues];
										fc.Count_OK = 0;
										fc.Count_Errors = 0;
									} else
										fc.Values = null;
								}

								// row_ is the file row and u the data index; after the first
								// failing row no further rows are parsed, and the message gives
								// the 1-based file row.
								for (int row_ = this.CountRowsHeader.Val; 
										 row_ < icountlines; row_++) {
									
									if (ok) {
										ok = CheckLineData (this.lines [row_], u);
										u++;
										if (!ok)
											ertext = SC_D.tr ("Error in row") + ": " +
												(row_ + 1).ToString () + "." + ss;
									}		
								}

							} else 
								ertext = SC_D.tr("No data in file or only header rows included")+ 						
																		"." + ss;

						} else {
							if (ertext == "")
								ertext = SC_D.tr ("Error on reading data") + "." + ss;
						}

					} else
						ok = true;
				} else
					ertext = SC_D.tr("No numeric values (columns) defined")+ "." + ss;
			} else
				ertext = SC_D.tr("No structure defined")+ "." + ss;

		} else
			ertext = SC_D.tr("Count header rows can not be negative")+ "." + ss;
		
		// lines is released whatever the outcome, so a later useEditedLines call needs it assigned
		// again.
		this.lines = null;


		// Post-pass per numeric column: all values unparsable fails the check; some unparsable is
		// either interpolated (AcceptErrors) or reported.
		if ((ok) && (LoadFile || useEditedLines) ) {

			for (int j= 0; j < this.ListColumn.Count; j++) {
				if (ok) {
					d_FileColumn fc = (d_FileColumn)ListColumn [j];
					if (fc.Unit.Val >= 0 && fc.Values != null) {
						if (fc.Count_Errors == fc.Values.Length) {
							ok = false;
							ertext = SC_D.tr("No numerical values could be found in column") + " " +
										(j + 1).ToString () + ".";
						} else if (fc.Count_Errors > 0) {
							if (this.AcceptErrors.Val) {
								// f is true outside a gap; pLow and pTop bound a run of NaN, which
								// is filled when the next valid value appears, e.g. [1, NaN, NaN,
								// 4] fills indexes 1..2.
								int  pLow =-1;
								int pTop = -1;
								bool f = true;
								for (int l = 0; l < fc.Values.Length; l++) {
									if (f) {
										if (double.IsNaN (fc.Values [l])) {
											pLow = l;
											pTop = l;
											f = false;
										}
									} else {
										if (double.IsNaN (fc.Values [l]))
											pTop = l;
										else {
											Interpolate (fc, pLow, pTop);
											f = true;
											pTop = -1;
											pLow = -1;
										}
									}
								}
								
								// Closes a run that reaches the end of the array; with no open run
								// pLow is -1 and Interpolate does nothing.
								Interpolate (fc, pLow, pTop);
							} else {
								// Reports the first NaN; row = index + 1 + header rows, e.g. index
								// 2 with 1 header row gives row 4.
								for (int l = 0; l < fc.Values.Length; l++) {
									if (ok) {
										if (double.IsNaN (fc.Values [l])) {
											ertext = SC_D.tr ("Error in row") + ": " +
												(l + 1 + this.CountRowsHeader.Val).ToString () + ".";

											ok = false;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	
		return ok;
	}



	/// <summary>
	/// Runs only while SC_ProgData.OKcalc holds and CountUsed &gt; 0, and checks structure without
	/// reading data; errors go to the program error list. TimeStep_sec stays -1 unless the time
	/// step passes.
	/// </summary>
	public void CheckData_WUFIplus (object ObjectNode,
									out double TimeStep_sec){
		TimeStep_sec = -1;

		if (SC_ProgData.OKcalc) {
			if (this.CountUsed > 0) {
				string ertext = "";
				
				if (!CheckData (false, false, out ertext, 0)) {
					SC_ProgData.addErrorText (ertext, ObjectNode, new int[] { 0 });
				}

				TimeStep.CheckData_WUFIplus (86400,
											 "Time step", this);

				if (SC_ProgData.OKcalc) TimeStep_sec = TimeStep.getTimeStep_sec();
			}
		}
	}

	
	/// <summary>
	/// Fills indexes iLow..iTop on a straight line between the neighbours iLow-1 and iTop+1. [1,
	/// NaN, NaN, 4]: v1 = 1, v2 = 4, a = 3 / 3 = 1, giving 2 and 3. A neighbour outside the array
	/// takes the other's value, so a gap at either end is filled with a constant, e.g. [NaN, 5]
	/// gives 5. A column with every value missing is rejected in CheckData before this is reached.
	/// </summary>
	private void Interpolate (d_FileColumn dfc, int iLow, int iTop) {
		if (iLow >- 1 && iTop >- 1) {
			double v1 = double.NaN,
					v2 = double.NaN;

			double a;
			int vl = iLow - 1;
			int vt = iTop + 1;
			int count = dfc.Values.Length;

			if (vl >= 0 && vl < count) v1 = dfc.Values[vl];
			if (vt >= 0 && vt < count) v2 = dfc.Values[vt];

			if (double.IsNaN (v1)) v1 = v2;
			if (double.IsNaN (v2)) v2 = v1;

			a = (v2 -v1) / (vt - vl);

			for (int l = iLow; l <= iTop; l++) {
				dfc.Values[l] = v1 + (l - iLow + 1) * a;
			}
		}
	}

	public void CreateOutPut (C_OutputPredefined OutputPredefined) {
		Output_SmallTable t=null;
		double[] columnWidth = null;
		string s = "";

		t = OutputPredefined.NewSmallTable (SC_D.tr ("File structure"));	
		

		// Fixed-width files get an extra "Column length" column, so the widths and index arrays
		// differ in length between the two branches.
		if (this.FixedStructure.Val) {
			columnWidth = new double[5] { 0.7, 10.0, 2, 2, 2 };
			t.AddRow (1, SC_D.tr (new string[] { "Nr", "Type~name", "Column~length",
				"Multipli-~cation", "Added~value"	}), columnWidth,
				new int[] { 1, 1, 1, 1, 1 },
				new int[] { 0, 1, 2, 3, 4 });
		} else {
			columnWidth = new double[4] { 0.7, 12, 2, 2 };
			t.AddRow (1, SC_D.tr (new string[] { "Nr", "Type~name", "Multipli-~cation", "Added~value" }), columnWidth,
				new int[] { 1, 1, 1, 1 },
				new int[] { 0, 1, 2, 3 });
		}


		d_FileColumn fc;

		// One row per column, labelled with d_FileColumn.ToString.
		for (int i = 0; i < this.ListColumn.Count; i++) {
			fc = (d_FileColumn) ListColumn [i];
			s = fc.ToString ();

			if (this.FixedStructure.Val) {
				t.AddRow (0.55, new object[] { i + 1, s,
							fc.ColumnWidth, fc.Multiplication, fc.AddValue }, new int[] { 0 });
			} else {
				t.AddRow (0.55, new object[] { i + 1, s, fc.Multiplication, fc.AddValue }, new int[] { 0 });
			}
		}

		if (FixedStructure.Val) {
			OutputPredefined.NewText (0, 0, 0.7, SC_D.tr ("File has data columns with the same length"),
								false);
		}

		t.dYTop = 0;
	}

}
