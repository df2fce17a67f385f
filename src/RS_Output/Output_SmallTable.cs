/*
 * Builds a small table for report output as a list of RowSmallTable rows and draws it with a
 * C_Draw. The constructors and AddRow overloads fill ListRows. While they do so they keep two
 * running values: Height, the sum of the row heights, and LastHeightRow, the height given to rows
 * that bring none of their own. Draw walks the rows in list order. Any row that leaves its widths,
 * alignment, background flags, font or height unset reuses the values of the row before it.
 * Optional spanning titles over column ranges (listTitleColumns) are drawn only over the first
 * row.
 */
using BranoRia;
using System;
using System.Collections.Generic;
using System.Collections;


namespace RS_Output {
	/// <summary>
	/// One spanning title over columns indexCol1 to indexCol2 of the first row. It fills the top
	/// Partheight fraction of that row, and the covered cells are drawn in the rest of the row.
	/// </summary>
	public class TitleColumns {
		public int indexCol1;
		public int indexCol2;
		public String sTitle;
		public bool isSpecialText;
		public Double Partheight;
	}



    public class Output_SmallTable : Output_Base {
		/// <summary>
		/// Holds RowSmallTable instances in display order. Draw casts every element to
		/// RowSmallTable.
		/// </summary>
		public ArrayList ListRows = new ArrayList();
        public String title = "";
		public double HeightTitle = 0.4;
        public double LineSpacingSpecialText = 0.38;
        public double dYFirstLineSpecialText = 0.05;

		/// <summary>
		/// Height used by AddRow overloads that take no height. The overloads that do take one, and
		/// the two-dimensional AddRow, replace it.
		/// </summary>
		public double LastHeightRow = C_OutputPredefined.Default_TabRowHeight;

		/// <summary>
		/// When set, Bool_N cells are drawn as a framed check mark instead of as text.
		/// </summary>
		public bool BoolAsThick = false;
		/// <summary>
		/// When set, the list constructor carries each column's value forward from earlier rows
		/// unless the new value is a C_BaseData_N that passes SC_D.isOK.
		/// </summary>
		public bool exchangeIfnotOKwithPrevData = false;


		public Output_SmallTable(String title) {
			init(title);
		}

 

		/// <summary>
		/// Row 0 of the array is the heading, with its own height, widths, alignment and background
		/// indices. The other rows pass null widths, so Draw reuses the heading's widths for them.
		/// </summary>
		public Output_SmallTable(String title, object[,] SimplesArray, double HeightHeading, double HeightRows, double[] WidthColumns, int[] AlignHeading, int[] AlignRows, params int[] indexColumnColorBkg) {
			init(title);
			int lr = SimplesArray.GetLength(0);
			int lc = SimplesArray.GetLength(1);
			// The buffer is reused for every row, which is possible because RowSmallTable copies
			// the cells into its own array.
			String[] oo2 = new String[lc];
			for (int i = 0; i < lr; i++) {
				for (int j = 0; j < lc; j++)
					oo2[j] = SC_D.SimpleObjectToString(SimplesArray[i, j]);
				if (i == 0)
					AddRow(HeightHeading, oo2, WidthColumns, AlignHeading, indexColumnColorBkg);
				else
					AddRow(HeightRows, oo2, null, AlignRows);
			}
		}

        /// <summary>
        /// Same as the constructor above, but the body rows get their own background indices. An
        /// empty list leaves a row's flags null, so Draw keeps using the heading's flags.
        /// </summary>
        public Output_SmallTable(String title, object[,] SimplesArray, double HeightHeading,  double HeightRows, double[] WidthColumns, int[] AlignHeading, int[] AlignRows, int[] indexColumnColorBkgHeading, params int[] indexColumnColorBkg)
        {
            init(title);
            int lr = SimplesArray.GetLength(0);
            int lc = SimplesArray.GetLength(1);
            String[] oo2 = new String[lc];
            for (int i = 0; i < lr; i++)
            {
                for (int j = 0; j < lc; j++)
                    oo2[j] = SC_D.SimpleObjectToString(SimplesArray[i, j]);
                if (i == 0)
                    AddRow(HeightHeading, oo2, WidthColumns, AlignHeading, indexColumnColorBkgHeading);
                else
                    AddRow(HeightRows, oo2, null, AlignRows, indexColumnColorBkg);
            }
        }



        /// <summary>
        /// Builds one row per C_Basic from the objects it returns for NumGetObjects. An optional
        /// heading row is built from Headings, which is changed in place: it is translated and gets
        /// the unit of each column appended. Units must be at least as long as Headings.
        /// </summary>
        public Output_SmallTable(String title, C_BasicArrayList list, Num_GetObjects NumGetObjects, enumFont enfont, 
            double HeightHeading, double HeightRows, bool exchangeIfnotOKwithPrevData, 
            String[] Headings, bool coTranslateHeadings, bool coAddRowNumbers,
            UNITid[] Units, double[] WidthColumns, int[] AlignHeading, int[] AlignRows, int[] indexColumnColorBkgHeading, params int[] indexColumnColorBkg)
        {
            init(title);
            // True until the first list item is written. That first item is the only body row that
            // sets the font, widths and alignment, and later rows inherit them.
            bool b = true;
            this.exchangeIfnotOKwithPrevData = exchangeIfnotOKwithPrevData;
            if (Headings != null)
            {
				if (coTranslateHeadings)
					for (int i = 0; i < Headings.Length; i++)
						Headings[i] = SC_D.tr(Headings[i]);

				if (Units != null) {
					for (int i = 0; i < Headings.Length; i++) {
						if (Units[i] != UNITid.uNoUnit)
							Headings[i] += SC_D.sUnit(Units[i], true);
					}
				}

                AddRow(HeightHeading, enfont, Headings, WidthColumns, AlignHeading, indexColumnColorBkgHeading);
            }

            // Snapshot of the previous row's cells, used only when exchangeIfnotOKwithPrevData is
            // set.
            object[] Headings_;
            Headings_ = null;

            for (int i_ = 0; i_ < list.Count; i_++)
            {
                C_Basic S = (C_Basic)list[i_];

                // objects_ is cleared before and after each item, so the row holds only what
                // getObjects added for this call.
                S.objects_.Clear();
                S.getObjects(NumGetObjects);
                if (coAddRowNumbers)
                    S.objects_.Insert(0, (i_ + 1).ToString());
                if (b)
                {
                    if (exchangeIfnotOKwithPrevData)
                        Headings_ = S.objects_.ToArray();
                    AddRow(HeightRows, enfont, S.objects_.ToArray(), WidthColumns, AlignRows, indexColumnColorBkg);
                    b = false;
                }
                else
                {
                    if (exchangeIfnotOKwithPrevData)
                    {
                        // The row number is always taken from the current item, never carried
                        // forward.
                        if (coAddRowNumbers)
                            Headings_[0] = S.objects_[0];
                        // Only cells holding a C_BaseData_N that SC_D.isOK accepts overwrite the
                        // snapshot. Every other column, text included, keeps the value from an
                        // earlier row.
                        for (int j = 0; j < Headings_.Length; j++)
                            if (S.objects_[j] is C_BaseData_N)
                                if (SC_D.isOK(S.objects_[j]))
                                    Headings_[j] = S.objects_[j];
                        AddRow(HeightRows, Headings_);
                    }
                    else
                        AddRow(HeightRows, S.objects_.ToArray());
                }
                S.objects_.Clear();
            }
        }



        /// <summary>
        /// Two-column name/value table, with the name from SC_D.Name_Unit_Output and the value from
        /// SC_D.SimpleObjectToString. If either heading is non-empty a heading row is added first.
        /// In that case it carries the widths and alignment, and the data rows use the heading
        /// alignment and widths through inheritance.
        /// </summary>
        public Output_SmallTable(String title, String Heading1, String Heading2, object[] SimplesArray, double HeightHeading, double HeightRows, double[] WidthColumns, int[] AlignHeading, int[] AlignRows, params int[] indexColumnColorBkg) {
			init(title);
			int lr = SimplesArray.Length;
			String[] oo2 = new String[2];
			// Stays true only until the first row that passes widths, so later rows inherit the
			// widths.
			bool headingsOk = true;
            if(Heading1!="" || Heading2!="") {
				oo2[0] = Heading1;
				oo2[1] = Heading2;
				headingsOk = false;
                AddRow(HeightHeading, oo2, WidthColumns, AlignHeading, indexColumnColorBkg);
			}
			for (int i = 0; i < lr; i++) {
				oo2[0] = SC_D.Name_Unit_Output(SimplesArray[i]);
				oo2[1] = SC_D.SimpleObjectToString(SimplesArray[i]);
				if(headingsOk)
                    AddRow(HeightRows, oo2, WidthColumns, AlignRows, indexColumnColorBkg);
				else
                    AddRow(HeightRows, oo2);
				headingsOk = false;
			}

		}


		/// <summary>
		/// String entries become full-width single-cell rows. Every other entry becomes a
		/// name/value row. All rows use LastHeightRow.
		/// </summary>
		public Output_SmallTable(String title, object[] SimplesArray, double[] WidthColumns) {
			init(title);
			int lr = SimplesArray.Length;
			String[] oo2 = new String[2];
			bool headingsOk = true;

			for (int i = 0; i < lr; i++) {

				if(SimplesArray[i] is String) {
                    // The width is the sum of all column widths. Example: widths {4, 2} give one
                    // 6-wide, left-aligned cell with column 0 flagged for background.
                    AddRow(SimplesArray[i], SC_D.sumArray(WidthColumns), 0,new int[1]);
					// A single-cell row would otherwise be inherited by the next name/value row.
					// Resetting this flag makes that row pass the two-column widths again.
					headingsOk = true;
				} else {
					oo2[0] = SC_D.Name_Unit_Output(SimplesArray[i]);
					oo2[1] = SC_D.SimpleObjectToString(SimplesArray[i]);
					if(headingsOk)
						AddRow(LastHeightRow, oo2, WidthColumns, new int[2], new int[1]);
					else
                        AddRow(LastHeightRow, oo2);
					headingsOk = false;
				}
			}
		}

		/// <summary>
		/// Registers a spanning title. When iunit is a real unit, its text is appended, separated
		/// by a space unless the title already ends in '~'.
		/// </summary>
		public void Add_TitleColumns(int indexCol1, int indexCol2, String sTitle, UNITid iunit, bool coTranslate, Double Partheight) {
			TitleColumns TC = new TitleColumns();
			TC.indexCol1 = indexCol1;
			TC.indexCol2 = indexCol2;
            if (coTranslate)
                TC.sTitle = SC_D.tr(sTitle);
            else
                TC.sTitle = sTitle;
            TC.Partheight = Partheight;

			if(iunit != UNITid.uNoUnit) {
				if(TC.sTitle[TC.sTitle.Length - 1] != '~') //falls ein "~" am Ende für Formulabsatz im Titel
                    TC.sTitle += " ";
				TC.sTitle += SC_D.sUnit(iunit,true);
            }
			// Computed from sTitle as passed, before any translation or unit is added.
			TC.isSpecialText = C_Draw.isSpecialText(sTitle);
			listTitleColumns.Add(TC);
		}
		public List<TitleColumns> listTitleColumns = new List<TitleColumns>();



		/// <summary>
		/// Resets Height and adds HeightTitle when there is a title. The row list is still empty
		/// when the constructors call this, so position, title and dYTop are set as well.
		/// </summary>
		private void init(String title) {
            Height = 0;
			if (ListRows.Count == 0) {
				X = 0;
				Y = 0;
				this.title = title;
				if (title != "")
					Height += HeightTitle;
				dYTop = C_OutputPredefined.Default_dYtop;
			}
		}



		/// <summary>
		/// The row stores height 0, so Draw uses the preceding row's height. Height grows by
		/// LastHeightRow to match.
		/// </summary>
		public RowSmallTable AddRow(params object[] SimplesArray) {
			RowSmallTable SR = new RowSmallTable(SimplesArray);
			ListRows.Add(SR);
			Height += LastHeightRow;
            return SR;
		}


		// Without alignment (the PH reports' subtitles over the whole width) the cell is left aligned.
		public RowSmallTable AddRow(object o, double WidthColumn, int AlignRow = 0, params int[] indexColumnColorBkg) {
			RowSmallTable SR = new RowSmallTable(o, WidthColumn, AlignRow, indexColumnColorBkg);
			ListRows.Add(SR);
			Height += LastHeightRow;
            return SR;
		}

		// A name/value row; callers that give no alignment (the PH zone geometry) get both cells left aligned.
		public RowSmallTable AddRow(object o1, object o2, double HeightRows, double WidthColumns1, double WidthColumns2, int AlignRows1 = 0, int AlignRows2 = 0, params int[] indexColumnColorBkg) {
			// Adds HeightRows to Height but leaves LastHeightRow unchanged, so later height-less
			// rows keep the earlier default.
			RowSmallTable SR = new RowSmallTable(HeightRows, new object[] { o1, o2 }, new double[] { WidthColumns1 , WidthColumns2 }, new int[] { AlignRows1, AlignRows2 }, indexColumnColorBkg);
			ListRows.Add(SR);
			Height += HeightRows;
            return SR;
		}



		/// <summary>
		/// Single cell with its own height. Like the name/value overload above, it does not change
		/// LastHeightRow.
		/// </summary>
		public RowSmallTable AddRow(object o, double HeightRows, double WidthColumn, int AlignRow, params int[] indexColumnColorBkg) {
			RowSmallTable SR = new RowSmallTable(o, HeightRows, WidthColumn, AlignRow, indexColumnColorBkg);
			ListRows.Add(SR);
			Height += HeightRows;
            return SR;
		}

		/// <summary>
		/// The given height becomes the new LastHeightRow, so following height-less rows count the
		/// same height that Draw will inherit.
		/// </summary>
		public RowSmallTable AddRow(double HeightRows, object[] SimplesArray) {
			RowSmallTable SR = new RowSmallTable(HeightRows, SimplesArray);
			ListRows.Add(SR);
			LastHeightRow = HeightRows;
			Height += HeightRows;
            return SR;
		}

		/// <summary>
		/// Has no height, widths or alignment, so all of them come from earlier rows in Draw.
		/// </summary>
		public RowSmallTable AddRow(object[] SimplesArray, params int[] indexColumnColorBkg) {
			RowSmallTable SR = new RowSmallTable(SimplesArray, indexColumnColorBkg);
			ListRows.Add(SR);
			Height += LastHeightRow;
            return SR;
		}

		public RowSmallTable AddRow(double HeightRows, object[] SimplesArray, params int[] indexColumnColorBkg) {
			RowSmallTable SR = new RowSmallTable(HeightRows, SimplesArray, indexColumnColorBkg);
			ListRows.Add(SR);
			LastHeightRow = HeightRows;
			Height += LastHeightRow;
            return SR;
		}

		// A row given the widths of its two columns (the PH component report), left aligned.
		public RowSmallTable AddRow(object[] SimplesArray, double WidthColumn1, double WidthColumn2) {
			return AddRow(SimplesArray, new double[] { WidthColumn1, WidthColumn2 }, new int[2]);
		}

		/// <summary>
		/// Stores LastHeightRow explicitly in the row instead of 0.
		/// </summary>
		public RowSmallTable AddRow(object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			RowSmallTable SR = new RowSmallTable(LastHeightRow, SimplesArray, WidthColumns, AlignRows, indexColumnColorBkg);
			ListRows.Add(SR);
			Height += LastHeightRow;
            return SR;
		}

        public RowSmallTable AddRow(double HeightRow, object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			RowSmallTable SR = new RowSmallTable(HeightRow, SimplesArray, WidthColumns, AlignRows, indexColumnColorBkg);
			ListRows.Add(SR);
			LastHeightRow = HeightRow;
			Height += HeightRow;
            return SR;
		}


        public RowSmallTable AddRow(double HeightRow, enumFont enfont, object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			RowSmallTable SR = new RowSmallTable(HeightRow, enfont, SimplesArray, WidthColumns, AlignRows, indexColumnColorBkg);
			ListRows.Add(SR);
			LastHeightRow = HeightRow;
			Height += HeightRow;
            return SR;
		}

        /// <summary>
        /// Inserts at IndexInsert. Draw resolves inherited widths, alignment and height by list
        /// position, and applies title columns only to index 0. Inserting before a row therefore
        /// changes what that row inherits.
        /// </summary>
        public RowSmallTable InsertRow(int IndexInsert, double HeightRow, object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			RowSmallTable SR = new RowSmallTable(HeightRow, SimplesArray, WidthColumns, AlignRows, indexColumnColorBkg);
			ListRows.Insert(IndexInsert, SR);
			LastHeightRow = HeightRow;
			Height += HeightRow;
            return SR;
		}



		/// <summary>
		/// Adds each row of the two-dimensional array with no height, widths or alignment of its
		/// own.
		/// </summary>
		public void AddRow(object[,] SimplesArray, params int[] indexColumnColorBkg) {
			int lr = SimplesArray.GetLength(0);
			int lc = SimplesArray.GetLength(1);
			object[] oo2 = new object[lc];
			for (int i = 0; i < lr; i++) {
				for (int j = 0; j < lc; j++) {
					oo2[j] = SimplesArray[i, j];
				}
				AddRow(oo2, indexColumnColorBkg);
			}
		}

		/// <summary>
		/// Only the first array row carries the height, widths and alignment. The rest inherit
		/// them, and Height counts each at HeightRow because LastHeightRow is set first.
		/// </summary>
		public void AddRow(double HeightRow, object[,] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			LastHeightRow = HeightRow;
			int lr = SimplesArray.GetLength(0);
			int lc = SimplesArray.GetLength(1);
			object[] oo2 = new object[lc];
			for (int i = 0; i < lr; i++) {
				for (int j = 0; j < lc; j++) {
					oo2[j] = SimplesArray[i, j];
				}
				if (i == 0)
					AddRow(HeightRow, oo2, WidthColumns, AlignRows, indexColumnColorBkg);
				else
					AddRow(oo2, indexColumnColorBkg);
			}
		}

        /// <summary>
        /// No widths or alignment are passed, so the first row inherits them from earlier rows.
        /// </summary>
        public void AddRow_AddFirstColumn(object[] SimplesArray, params int[] indexColumnColorBkg) {
            AddRow_AddFirstColumn(SimplesArray, null, null, indexColumnColorBkg);
        }
        public void AddRow_AddFirstColumn(object[] SimplesArray, double WidthColumn1, double WidthColumn2) {
            AddRow_AddFirstColumn(SimplesArray, new double[] { WidthColumn1, WidthColumn2 }, new int[2]);
        }
        public void AddRow_AddFirstColumn(params object[] SimplesArray) {
            // The trailing 0 binds as the background index list {0}, which flags the name column.
            AddRow_AddFirstColumn(SimplesArray, null,null, 0);
        }
        /// <summary>
        /// Turns each object into a name/value row. The name cell is SC_D.Name_ plus "!![unit]"
        /// when SC_D.Unit_ is non-empty. The "!!" makes drawText_ show the unit at alignment 2
        /// within the same cell. Only the first row passes widths, alignment and background.
        /// </summary>
        public void AddRow_AddFirstColumn(object[] SimplesArray, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			object[] oo2 = new object[2];
			bool firstRow = true;
            string u;
			string s;
			foreach(object o in SimplesArray) {
                u=SC_D.Unit_(o, false);
				s = SC_D.Name_(o);
				if (u != "")
                    s = s+ "!!" + "[" + u + "]";
				oo2[0] = s;
					
				oo2[1] = o;
				if(firstRow)
					AddRow(LastHeightRow,oo2, WidthColumns, AlignRows, indexColumnColorBkg);
				else
					AddRow(oo2);
				firstRow = false;
			}
		}


		/// <summary>
		/// Inserts a single name/value row built the same way as in AddRow_AddFirstColumn, with the
		/// height taken from LastHeightRow.
		/// </summary>
		public void InsertRow_AddFirstColumn(int indexInsert,object o, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			object[] oo2 = new object[2];
            string s, u;

            u = SC_D.Unit_(o, false);
			s = SC_D.Name_(o);
			if (u != "")
                s = s + "!!" + "[" + u + "]";
			oo2[0] = s;
				
			oo2[1] = o;
            InsertRow(indexInsert, LastHeightRow, oo2, WidthColumns, AlignRows, indexColumnColorBkg);
				
		}



		/// <summary>
		/// Adds an empty spacer row of height dy. It has no cells, so Draw draws nothing for it.
		/// Draw also restores the previous row height afterwards, so the gap does not become the
		/// height of later rows. LastHeightRow is kept for the same reason.
		/// </summary>
		public void AddRow_dummy(double dy) {
			double lhr = LastHeightRow;
			RowSmallTable SR = new RowSmallTable((object[])null);
			SR.Height_Row = dy;
			SR.coDummy = true;
			Height += dy;
			ListRows.Add(SR);
			LastHeightRow = lhr;
		}

        /// <summary>
        /// Copies per-cell fill colors onto the most recently added row, so at least one row must
        /// exist. Draw skips Color.Empty entries and cells beyond the array.
        /// </summary>
        public void AssignColors(params System.Drawing.Color[] colors)
        {
            int lr = colors.Length;
            if (lr > 0)
            {
                RowSmallTable SR = (RowSmallTable)ListRows[ListRows.Count - 1];
                SR.colors = new System.Drawing.Color[lr];

                for (int i = 0; i < lr; i++)
                    SR.colors[i] = colors[i];
            }
        }



		/// <summary>
		/// Splits s at the first "!!". The left part is drawn at alignX_, and the right part is
		/// drawn in the same cell at alignment 2.
		/// </summary>
		private void drawText_(double x_, double y_, double height_, double width_, String s, int alignX_, bool isSpecialText_,  enumFont enfont, C_Draw drawer) {
            String s1 = "";
            String s2 = "";
			if (s.Contains("!!")) {    
				int ip = s.IndexOf("!!");
				s1 = s.Substring(0, ip);
				s2 = s.Substring(ip + 2);
			}
			else 
                s1 = s;

			if (isSpecialText_) {
                // Overwrites the public line spacing on every call, using the height of "Ay" in
                // the current font plus 0.01.
                LineSpacingSpecialText = drawer.TextHeight_cm("Ay", enfont) + 0.01;
				drawer.Rectangle(x_, y_, width_, height_);
				drawer.TextSpecial(x_, y_ + dYFirstLineSpecialText, height_, width_, s1, enfont, alignX_, LineSpacingSpecialText);

                if (s2!="")
                    drawer.TextSpecial(x_, y_ + dYFirstLineSpecialText, height_, width_, s2, enfont, 2, LineSpacingSpecialText);
			} else {
				drawer.TextRect(x_, y_, height_, width_, s1, alignX_, 1, enfont);
                if (s2!="")
                    drawer.Text(x_, y_, height_, width_, s2, 2, 1, enfont);
			}
		}

		/// <summary>
		/// Recomputes the height from the rows instead of reading Height. A row with height 0
		/// counts as the previous row's height, and the first such row counts as
		/// Default_TabRowHeight. Example: title, then rows 0.5, 0, 0.6 gives HeightTitle + 0.5 +
		/// 0.5 + 0.6.
		/// </summary>
		public double getHeight() {
			double sumHeight = 0;
			double lastHeight = C_OutputPredefined.Default_TabRowHeight;
			if (title != "")
				sumHeight += HeightTitle;
			for (int i = 0; i < ListRows.Count; i++) {
				RowSmallTable SR = (RowSmallTable)ListRows[i];
				if(SR.Height_Row > 0.0001)
					lastHeight = SR.Height_Row;
				sumHeight += lastHeight;
			}
			return sumHeight;
		}


        /// <summary>
        /// Only rows that were given widths have a non-zero Width, so the result is the widest of
        /// those rows.
        /// </summary>
        public void calcWidth() {
            Width = 0;
            foreach (RowSmallTable SR in ListRows)
                if (SR.Width > Width)
                    Width = SR.Width;
        }

		/// <summary>
		/// Draws only when the band from YGlob to YGlob + Height lies in the drawer's range. The
		/// first row that draws cells must supply widths and alignment, because rows that leave
		/// them unset reuse the last given values.
		/// </summary>
		public override void Draw(C_Draw drawer) {
			if (drawer.InRange(YGlob, YGlob + Height)) {
				if (ListRows.Count > 0) {
					double y = YGlob;
					if (title != "") {
						drawer.Text(XGlob, y, 0, title, 0, 0, C_OutputPredefined.FontTableTitle);
						y += HeightTitle;
					}
					double x = XGlob;
                    // h0 is the title's share of the row height and h the cells' share. b is the
                    // vertical offset of the cell area, and br the width of the spanning title.
                    double h0 = 0;
					double b = 0;
					double h = 1;
					double br = 0;
					// Height of the last non-spacer row. It is restored after a spacer row.
					double heterr = 0;

					double[] WidthColumns = null;
					int[] AlignX = null;
					bool[] ColorBackGround = null;

					enumFont enfont = C_OutputPredefined.FontTable;

					double dHeightRow = C_OutputPredefined.Default_TabRowHeight;
					bool coColor = false;
					bool CoInTitle = false;
                    Object o;
                    TitleColumns TC=null;

					for (int i = 0; i < ListRows.Count; i++){
						x = XGlob;
                        RowSmallTable SR = (RowSmallTable)ListRows[i];
						if (SR.Height_Row > 0.0001)
							dHeightRow = SR.Height_Row;
						if (!SR.coDummy)
                            heterr = dHeightRow;

						if (SR.oo != null) {

							if (SR.WidthColumns != null)
								WidthColumns = SR.WidthColumns;
							if (SR.AlignX != null)
								AlignX = SR.AlignX;
							if (SR.ColorBackGround != null) 
                                ColorBackGround = SR.ColorBackGround;

							coColor = (ColorBackGround != null);

							if (SR.enfont != enumFont.fNoFont)
								enfont = SR.enfont;

							TC = null;
							b = 0;
							h = 1;
							for (int j = 0; j < SR.oo.Length; j++) {
								CoInTitle = false;
								if (i == 0) {
									// For column j, a title starting at j sets TC, its total width
									// br and the split h0/h. Any title covering j moves the cell
									// down by h0 of the row. Example: Partheight 0.4 over a 0.8
									// row leaves the cell 0.48 high at offset 0.32.
									if (listTitleColumns.Count > 0) {
										b = 0;
										TC = null;
										br = 0;
										for (int k = 0; k < listTitleColumns.Count; k++) {
											if (listTitleColumns[k].indexCol1 == j) {
												TC = listTitleColumns[k];
                                                for (int l = listTitleColumns[k].indexCol1; l <= listTitleColumns[k].indexCol2; l++)
													br += WidthColumns[l];
												
												h0 = TC.Partheight;
												h = 1 - h0;
											}
											if(j >= listTitleColumns[k].indexCol1 && j<=listTitleColumns[k].indexCol2) {
												CoInTitle = true;
												b = h0 * dHeightRow;
											}
										}
										// Columns outside every span use the full row height
										// again. b was already reset to 0 above.
										if (!CoInTitle)
											h = 1;

									}
								}
                                if (SR.colors != null)
                                {
                                    if (j < SR.colors.Length)
                                    {
                                        if (SR.colors[j] != System.Drawing.Color.Empty)
                                        {
                                            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(SR.colors[j]);

                                            // Per-cell colors from AssignColors are filled first,
                                            // so the background, content and title are drawn on
                                            // top of them.
                                            drawer.FillRectangle(x,  y + b, WidthColumns[j], h * dHeightRow, brush);
                                            brush.Dispose();
                                        }
                                    }
                                }
                 

                                if (coColor) {
                                    if (j < ColorBackGround.Length) {
										if(ColorBackGround[j])
											SC_Output.drawBackGroundTableHeadings(x, y + b,WidthColumns[j], h * dHeightRow, drawer);
                                    }
								}


                                // SC_D.getEditedObject decides what is shown. Colors become filled
                                // framed boxes, and doubles use "#0.#", so 3.14159 shows as "3.1"
                                // and NaN as an empty cell.
                                o=SC_D.getEditedObject(SR.oo[j]);

                                if (o is  System.Drawing.Color)
                                {
                                    System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush((System.Drawing.Color)o);
                                    drawer.FillRectangle(x, y + b, WidthColumns[j], h * dHeightRow, brush);
                                    brush.Dispose();
                                    drawer.Rectangle(x, y + b, WidthColumns[j], h * dHeightRow);
                                }
                                else if (o is double)
                                {
                                    if (Double.IsNaN((double)o))
                                        drawText_(x, y + b, h * dHeightRow, WidthColumns[j], "", AlignX[j], SR.isSpecialText[j], enfont, drawer);
                                    else
                                        drawText_(x, y + b, h * dHeightRow, WidthColumns[j], ((double)o).ToString("#0.#"), AlignX[j], SR.isSpecialText[j], enfont, drawer);
                                }
                                else
                                {
                                    // The check mark is half the cell height, centred. Example:
                                    // cell height 0.6 gives a 0.3 mark at offset 0.15 from the
                                    // top, placed horizontally at x + (width - 0.3) / 2.
                                    if(BoolAsThick && (SR.oo[j] is Bool_N || SR.oo[j] is Bool_N)) {
                                        double h_0 = h * dHeightRow; 
                                        double d0 = 0.5 * h_0;       
                                        double d00 = (h_0 - d0) / 2;   

                                        drawer.Rectangle(x, y + b, WidthColumns[j], h_0);
                                        bool b0 = false;
                                        if (SR.oo[j] is Bool_N)
                                            b0 = ((Bool_N)SR.oo[j]).Val;
                                        else
                                            b0 = ((Bool_N)SR.oo[j]).Val;
                                        if(b0)
                                        drawer.Thick(x + (WidthColumns[j] - d0) / 2, y + b + d00, d0, d0);
                                    }
                                    else

                                        drawText_(x, y + b, h * dHeightRow, WidthColumns[j], SR.oo[j].ToString(), AlignX[j], SR.isSpecialText[j], enfont, drawer);
                                }

								// The spanning title is drawn only at its first column, after the
								// cell, across the full span width in the top Partheight of the
								// row.
								if(CoInTitle) {
									if(TC!=null) {
										if(coColor) {
											if (ColorBackGround[j])
												SC_Output.drawBackGroundTableHeadings(x, y, br, TC.Partheight * dHeightRow, drawer);
							            }
										drawText_(x, y, TC.Partheight * dHeightRow, br, TC.sTitle, AlignX[j], TC.isSpecialText, enfont, drawer);
									}
								}
								x += WidthColumns[j];
							}
						}
						// A spacer row advances y by its own height. dHeightRow is then restored
						// so that following height-less rows do not inherit the gap.
						y += dHeightRow;
						if (SR.coDummy)
							dHeightRow = heterr;
					}
				}
			} // in Range
		}


		public override void ExportExcel(ref int nrRow, ref int nrCol) {
			//dummy
		}
		public override void ExportWord() {
            // Width is recomputed with calcWidth before the table is passed to
            // SC_Output.addObjectInBox. Nothing is exported unless SC_Output.coASPOSE is set.
            if (SC_Output.coASPOSE) {
                calcWidth();
				SC_Output.addObjectInBox(this);
			}
		}
	}
}
