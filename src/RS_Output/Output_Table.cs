/*
 * Builds a table from an optional title, heading rows and body rows of Output_TableRow objects,
 * stacking each one below the last by advancing YGlob from 0, so that Height ends as the table's
 * total height. Constructors fill rows in one of four ways: from objects whose getObjects supplies
 * the cells, from a two-column name and value list, or from a tagged parameter stream; one
 * constructor leaves the body empty for later createRow calls. listRowsAct decides whether new
 * rows land in HeadingRows or listRows. Organize reads and writes the shared SC_Output.OP position
 * and splits the rows into Output_Table_Organized chunks at page breaks, repeating the
 * continuation title and headings on each new page.
 */
using System;
using System.Collections;
using System.Drawing;
using BranoRia;
using System.Windows.Forms;

namespace RS_Output {

	public class Output_Table : Output_Base {
		/// <summary>
		/// Continuation-page title; when it is empty, only the heading rows are repeated.
		/// </summary>
		string titleContinue = "";
		double HeightHeading;
		string[] sHeading;
		double[] ColWidth;
		enumFont fontTitle;
		enumFont fontSubTitles;
		enumFont fontText;

		/// <summary>
		/// Title plus heading height, added to the first row's space check in Organize.
		/// </summary>
		double hTitleHeading = 0;
		Output_Text Title = null;
		public ArrayList HeadingRows = new ArrayList();
		public ArrayList listRows = new ArrayList();
		/// <summary>
		/// Where new rows go: listRows, or HeadingRows between startheading and endheading in the
		/// tagged constructor.
		/// </summary>
		public ArrayList listRowsAct = null;

		public object og = null;

		public Output_Table() {
		}


		/// <summary>
		/// Builds the title, the headings and one row per list element, with a row-number column
		/// when FirstColumnNrs is set.
		/// </summary>
		public Output_Table(string title, string titleContinue, double HeightHeading, double HeightRows,
			string[] sHeading, double[] ColWidth, int[] indexColumnColorBkgHeading, BranoRia.C_BasicArrayList list, BranoRia.Num_GetObjects NumGetObjects,
			bool FirstColumnNrs, int IndexColumnWrapText
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			listRowsAct = listRows;
			Init_Table_List(title, titleContinue, HeightHeading, HeightRows, sHeading, ColWidth, indexColumnColorBkgHeading, list, NumGetObjects, FirstColumnNrs, IndexColumnWrapText
				, drawer, indexColumnColorBkg);
		}

		public Output_Table(string title, string titleContinue, double HeightHeading, double HeightRows,
			string[] sHeading, double[] ColWidth, int[] indexColumnColorBkgHeading, ArrayList list, BranoRia.Num_GetObjects NumGetObjects
			, int IndexColumnWrapText
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			listRowsAct = listRows;
			Init_Table_List(title, titleContinue, HeightHeading, HeightRows, sHeading, ColWidth, indexColumnColorBkgHeading, list, NumGetObjects, true, IndexColumnWrapText,
				drawer, indexColumnColorBkg);
		}
		/// <summary>
		/// hTitleHeading records YGlob after the title and headings but before any body row; Height
		/// is the final YGlob.
		/// </summary>
		private void Init_Table_List(string title, string titleContinue, double HeightHeading, double HeightRows,
			string[] sHeading, double[] ColWidth, int[] indexColumnColorBkgHeading, ArrayList list, BranoRia.Num_GetObjects NumGetObjects,
			bool FirstColumnNrs, int IndexColumnWrapText
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			listRowsAct = listRows;
			this.titleContinue = titleContinue;
			this.HeightHeading = HeightHeading;
			this.sHeading = (string[])sHeading.Clone();
			this.ColWidth = (double[])ColWidth.Clone();
			YGlob = 0;
			X = 0;
			Y = 0;
			dYTop = C_OutputPredefined.Default_dYtop;

			CreateTitle(title);
			CreateHeadings(sHeading, ColWidth, HeightHeading, drawer, indexColumnColorBkgHeading);
			hTitleHeading = YGlob;
			createRows(list, ColWidth, HeightRows, NumGetObjects, FirstColumnNrs, IndexColumnWrapText, drawer, indexColumnColorBkg);
			Height = YGlob;
		}

		/// <summary>
		/// Two-column table without headings: a string becomes a subtitle row across both columns,
		/// and any other object becomes a name cell and a value cell. Every row advances YGlob by
		/// HeightRows.
		/// </summary>
		public Output_Table(string title,
			double HeightRows, double Col1Width, double Col2Width,
		object[] oo, enumFont fontTitle, enumFont fontSubTitles, enumFont fontText
		, C_Draw drawer, params int[] indexColumnColorBkg) {
			listRowsAct = listRows;
			YGlob = 0;
			X = 0;
			Y = 0;
			dYTop = C_OutputPredefined.Default_dYtop;
			this.fontTitle = fontTitle;
			this.fontSubTitles = fontSubTitles;
			this.fontText = fontText;
			Output_Text outT = null;

			CreateTitle(title, fontTitle);
			foreach (object o in oo) {
				Output_TableRow outR = new Output_TableRow(X, Y, 0, HeightRows);
				string s = "";
				if (o is string) {
					outT = new Output_Text(X, YGlob, 0, o, fontSubTitles, Col1Width + Col2Width, HeightRows, true, 0, 1);
					outT.setColorBKG(SC_Output.OutputOptions.ColorBkgTables.Val);
					outR.listRowObjects.Add(outT);
					YGlob += HeightRows;
				}
				else {
					// Name text, plus "!!" and the unit only when Unit_(o, false) is non-empty.
					s = BranoRia.SC_D.Name_(o);
					if (BranoRia.SC_D.Unit_(o, false) != "")
						s += "!!" + BranoRia.SC_D.Unit_(o, true);
					outT = new Output_Text(X, Y, 0, s, fontText, Col1Width, HeightRows, true, 0, 1);
					if (SC_Output.IsColumnColorBkg(0, indexColumnColorBkg))
						outT.setColorBKG(SC_Output.OutputOptions.ColorBkgTables.Val);
					outR.listRowObjects.Add(outT);
					outT = new Output_Text(X + Col1Width, YGlob, 0, o, fontText, Col2Width, HeightRows, true, 0, 1);
					if (SC_Output.IsColumnColorBkg(1, indexColumnColorBkg))
						outT.setColorBKG(SC_Output.OutputOptions.ColorBkgTables.Val);
					outR.listRowObjects.Add(outT);
					YGlob += HeightRows;
				}
				listRowsAct.Add(outR);
			}
			Height = YGlob;
		}


		/// <summary>
		/// Builds only the title and headings; body rows come from later createRow calls, which
		/// also set Height.
		/// </summary>
		public Output_Table(string title, string titleContinue, double HeightHeading, double HeightRows,
			string[] sHeading, double[] ColWidth
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			listRowsAct = listRows;
			this.titleContinue = titleContinue;
			this.HeightHeading = HeightHeading;
			this.sHeading = (string[])sHeading.Clone();
			this.ColWidth = (double[])ColWidth.Clone();
			YGlob = 0;
			X = 0;
			dYTop = C_OutputPredefined.Default_dYtop;
			CreateTitle(title);

			CreateHeadings(sHeading, ColWidth, HeightHeading, drawer, indexColumnColorBkg);
			hTitleHeading = YGlob;
		}

		/// <summary>
		/// An empty title adds nothing and takes no space.
		/// </summary>
		public void CreateTitle(string title) {
			if (title.Length > 0) {
				Title = new Output_Text(X, YGlob, title, C_OutputPredefined.FontTableTitle);
				YGlob += Title.Height;
			}
		}
		public void CreateTitle(string title, enumFont fontNr) {
			if (title.Length > 0) {
				Title = new Output_Text(X, YGlob, title, fontNr);
				YGlob += Title.Height;
			}
		}
		/// <summary>
		/// Adds one heading row, only when headings and widths are both non-empty; YGlob advances
		/// by the requested height, not by row.Height.
		/// </summary>
		public void CreateHeadings(string[] sHeading, double[] ColWidth, double height
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			if (sHeading.Length > 0 && ColWidth.Length > 0) {

				HeadingRows.Add(new Output_TableRow(X, YGlob, 0, height, ColWidth, sHeading, false, 0, -1
						, drawer, indexColumnColorBkg));

				YGlob += height;
			}
		}


		/// <summary>
		/// Each element must be a C_Basic; its objects_ is refilled by getObjects, made into row i
		/// + 1, then cleared. YGlob advances by each row's actual height, which may have grown.
		/// </summary>
		public void createRows(ArrayList list, double[] ColWidth, double height,
			BranoRia.Num_GetObjects NumGetObjects
			, bool FirstColumnNrs, int IndexColumnWrapText
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			for (int i = 0; i < list.Count; i++) {
				BranoRia.C_Basic blist = (BranoRia.C_Basic)list[i];
				blist.objects_.Clear();
				blist.getObjects(NumGetObjects);
				Output_TableRow row = new Output_TableRow(X, YGlob, 0, height,
					ColWidth, blist.objects_.ToArray(), FirstColumnNrs, i + 1, IndexColumnWrapText
					, drawer, indexColumnColorBkg);
				listRowsAct.Add(row);
				YGlob += row.Height;
				blist.objects_.Clear();
			}
			Height = YGlob;
		}

		/// <summary>
		/// YGlob and Height advance by row height plus dYtop: YGlob 2.0, height 0.5 and dYtop 0.2
		/// give 2.7.
		/// </summary>
		public Output_TableRow createRow(object[] oo, double[] ColWidth, double height, double dYtop,
			int IndexColumnWrapText, int HorAlign, int VertAlign
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			Output_TableRow row = new Output_TableRow(X, YGlob, dYtop, height,
				ColWidth, oo, false, 0, IndexColumnWrapText, HorAlign, VertAlign, drawer, indexColumnColorBkg);
			listRowsAct.Add(row);
			YGlob += row.Height + dYtop;
			Height = YGlob;
			return row;
		}

		/// <summary>
		/// LeftOriented, brush and HorAlign are indexed by data column, not counting the row-number
		/// column.
		/// </summary>
		public Output_TableRow createRow(object[] oo, double[] ColWidth, double height, double dYtop
			, bool FirstColumnNrs, int NrRow, string sFormat, bool[] LeftOriented, System.Drawing.Brush[] brush, int[] HorAlign
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			Output_TableRow row = new Output_TableRow(X, YGlob, dYtop, height,
	ColWidth, oo, FirstColumnNrs, NrRow, sFormat, LeftOriented, brush, HorAlign, drawer, indexColumnColorBkg);
			listRowsAct.Add(row);
			YGlob += row.Height + dYtop;
			Height = YGlob;
			return row;
		}

		/// <summary>
		/// Places the optional title and each heading row at YGlob, advancing it each time; heading
		/// cells share their row's YGlob.
		/// </summary>
		private void Add_TitleHeadingToListDraw(Output_Text title, Output_Table_Organized oto) {
			if (title != null) {
				oto.listDraw.Add(title);
				title.YGlob = YGlob;
				YGlob += title.Height;
				title.XGlob = XGlob + title.X;
			}

			foreach (Output_TableRow o in HeadingRows) {
				oto.listDraw.Add(o);
				o.YGlob = YGlob;
				YGlob += o.Height;
				o.XGlob = XGlob + o.X;
				foreach (Output_Base o1 in o.listRowObjects) {
					o1.YGlob = o.YGlob;
				}
			}

		}

		/// <summary>
		/// Gives every bar in a body text cell a length proportional to its Value; the largest
		/// Value gets widthMax, which is the room left in its cell after the text and a 0.1 margin.
		/// Among equal maximums, the first one found sets widthMax. If widthMax is 0.1 or less, or
		/// the maximum is not above 1e-10, all lengths become 0.
		/// </summary>
		public void CheckOrganizeBalkendiagram(C_Draw drawer) {
			ArrayList al = new ArrayList();

			double xMax = 0;
			double widthMax = 0;
			Output_Text oText;
			double v;

			foreach (Output_TableRow o in listRows) {
				foreach (Output_Base o1 in o.listRowObjects) {
					if (o1 is Output_Text) {
						oText = (Output_Text)o1;
						if (oText.AdditionalData != null) {
							if (oText.AdditionalData is Output_BalkenText) {
								al.Add(oText);
								v = ((Output_BalkenText)oText.AdditionalData).Value;
								if (al.Count == 1) {
									xMax = v;
									widthMax = o1.Width - drawer.TextWidth_cm(oText.s, oText.enfont) - 0.1;
								}
								else {
									if (v > xMax) {
										xMax = v;
										widthMax = o1.Width - drawer.TextWidth_cm(oText.s, oText.enfont) - 0.1;
									}
								}
							}
						}
					}
				}
			}
			foreach (Output_Text o in al) {
				// Example: a maximum of 50 in a 4.0 cell with 1.4 of text gives widthMax 2.5, so
				// Value 20 gets 20 * 2.5 / 50 = 1.0.
				if (widthMax > 0.1 && xMax > 1e-10)
					((Output_BalkenText)o.AdditionalData).height = ((Output_BalkenText)o.AdditionalData).Value * widthMax / xMax;
				else
					((Output_BalkenText)o.AdditionalData).height = 0;
			}


		}


		/// <summary>
		/// Starts at SC_Output.OP.yGlob and writes the end position back. Paginated output tests
		/// each row with ControlNextPage; on a break, the filled chunk goes to the current page, a
		/// new chunk starts and the row is tried again.
		/// </summary>
		public override void Organize(bool paginated, double dYnext, C_OutputPredefined OutputPredefined) {
			Output_Table_Organized otO = new Output_Table_Organized();
			NewPageBefore = false;
			YGlob = SC_Output.OP.yGlob;
			// No top gap is added when the page is still entirely free.
			if (!SC_Output.OP.FullPaperSpaceFree())
				YGlob += dYTop;
			Output_TableRow outR;
			double yGlobFirst = YGlob;

			CheckOrganizeBalkendiagram(SC_Output.OP.drawer);

			if (SC_Output.OP.coPaginated) {
				bool pagebreak = false;
				bool coAddTitleNow = false;
				SC_Output.OP.yGlob = YGlob;
				if (SC_Output.paperSettings.TryOutputWholeTables.Val) {
					// With TryOutputWholeTables, a table that fits on a printable page, or any
					// table when less than 6 is free, may first move whole to a new page.
					if (Height <= SC_Output.OP.paper.HeightPrinablePageCm || SC_Output.OP.FreeYspaceOnPage() < 6) {
						SC_Output.OP.ControlNextPage(Height, ref pagebreak);
						if (pagebreak) {
							YGlob = SC_Output.OP.yGlob;
							yGlobFirst = YGlob;
							otO.YGlob = yGlobFirst;
						}
						NewPageBefore = pagebreak;
					}
				}
				int i = 0;
				// Only the first row's request includes the title and heading height; the request
				// resets to 0 after each pass.
				double dYTopH = this.hTitleHeading;
				while (i < listRows.Count) {
					outR = (Output_TableRow)listRows[i];
					outR.NewPageBefore = false;
					dYTopH += outR.dYTop + outR.Height;
					// A row joined to the next one requests room for both.
					if (outR.ConnectWithNext) {
						if (i < listRows.Count - 1) {
							Output_TableRow outRN = (Output_TableRow)listRows[i + 1];
							dYTopH += outRN.dYTop + outRN.Height;
						}
					}
					SC_Output.OP.ControlNextPage(dYTopH, ref pagebreak);
					if (pagebreak) {
						if (otO.listDraw.Count > 0) {
							OutputPredefined.actPage.listDraw.Add(otO);
							otO = new Output_Table_Organized();
						}
						// Cancelled by the i++ below, so this row is tried again.
						i--;
						YGlob = SC_Output.OP.yGlob;
						yGlobFirst = YGlob;
						otO.YGlob = yGlobFirst;
						// After the first row is placed, each new page gets the continuation
						// title, if there is one, and the heading rows.
						if (coAddTitleNow) {
							Output_Text title = null;
							if (titleContinue != "") {
								title = new Output_Text(X, YGlob, titleContinue);
							}
							Add_TitleHeadingToListDraw(title, otO);

						}
					}
					else {
						if (i == 0) {
							Add_TitleHeadingToListDraw(Title, otO);
							coAddTitleNow = true;
						}
						otO.listDraw.Add(outR);
						foreach (Output_Base o in outR.listRowObjects) {
							o.XGlob = X + o.X;
							o.YGlob = YGlob + outR.dYTop;
						}
						YGlob += outR.Height + outR.dYTop;
					}

					outR.NewPageBefore = pagebreak;
					SC_Output.OP.yGlob = YGlob;
					dYTopH = 0;
					i++;
				}
				SC_Output.OP.yGlob = YGlob;
			}
			else {
				Add_TitleHeadingToListDraw(Title, otO);
				foreach (Output_TableRow outRH in listRows) {
					otO.listDraw.Add(outRH);
					foreach (Output_Base o in outRH.listRowObjects) {
						o.XGlob = X + o.X;
						o.YGlob = YGlob + outRH.dYTop;
					}
					YGlob += outRH.Height + outRH.dYTop;
				}
				SC_Output.OP.yGlob = YGlob;
			}


			// Ends at the start of the last chunk.
			YGlob = yGlobFirst;
			otO.YGlob = yGlobFirst;
			if (otO.listDraw.Count > 0)
				OutputPredefined.actPage.listDraw.Add(otO);
		}


		///<summary>
		///generic "cotest" will be ignored, because it is no test simple used 
		///to show difference to old constructor with column width
		///</summary>
		public Output_Table(bool cotest, params object[] oContent) {
			{
				// Reads oContent as enumT markers and values. Values collect in list and are
				// applied, according to the previous marker, only when the next marker arrives, so
				// the last section needs a closing marker. hr, indexcolumnwraptext and
				// objectnumgetobjects instead consume the items right after them. Example:
				// colwidth, 3.0, 2.0 followed by any marker gives ColW {3, 2} and col1W 5.
				int iCounterObjects = oContent.Length;
				int i = 0;
				int indexColumnWrapText = -1;
				const string sFormat = "#0.#";
				double rowHeightStandard = C_OutputPredefined.Default_TabRowHeight;
				double col1W = 0, yRow = 0;
				double[] ColW = null;
				enumFont fontTable = C_OutputPredefined.FontTable;
				int[] indexBkgColor = new int[0];

				string s;
				ArrayList list = new ArrayList();
				Output_TableRow outR;
				Output_Text outT;
				Output_Base outp;
				enumT oLast = enumT.notdef;
				X = 0;
				HeightHeading = 0;
				hTitleHeading = 0;
				YGlob = 0;
				X = 0;
				dYTop = C_OutputPredefined.Default_dYtop;

				listRowsAct = listRows;
				while (i < iCounterObjects) {
					if ((oContent[i] is enumT)) {
						enumT past;
						// YGlob restarts at 0, so the title height is not counted in row
						// positions; continuation pages use the translated "continue".
						if (oLast == enumT.title) {
							if (list.Count > 0) {
								s = SC_D.sGener(list.ToArray());
								CreateTitle(s);
								titleContinue = BranoRia.SC_D.tr("continue");
								YGlob = 0;
								list.Clear();
							}
						}
						else if (oLast == enumT.rowobjects) {
							if (list.Count > 0) {
								object[] oo = ConvertRowObjectsToArray(list, sFormat);
								outR = new Output_TableRow(X, yRow, 0, rowHeightStandard
									, ColW, oo, false, 0, indexColumnWrapText, 1, 1, SC_Output.OP.drawer, indexBkgColor);
								listRowsAct.Add(outR);
								YGlob += rowHeightStandard;
								yRow = YGlob;
								list.Clear();
							}
						}
						else if (oLast == enumT.rowstrings) {
							if (list.Count > 0) {
								// A bool switches translation on or off for the strings after it;
								// translation starts on.
								bool coAll = true;
								System.Collections.Generic.List<object> lto = new System.Collections.Generic.List<object>();
								for (int j = 0; j < list.Count; j++) {
									if (list[j] is bool)
										coAll = (bool)list[j];
									else {
										if (coAll && list[j] is string)
											lto.Add(SC_D.tr((string)list[j]));
										else
											lto.Add(list[j]);
									}
								}
								outR = new Output_TableRow(X, yRow, 0, rowHeightStandard
									, ColW, lto.ToArray(), false, 0, indexColumnWrapText, 1, 1, SC_Output.OP.drawer, indexBkgColor);
								listRowsAct.Add(outR);
								YGlob += rowHeightStandard;
								yRow = YGlob;
								list.Clear();
							}
						}
						else if (oLast == enumT.subtitle) {
							// One cell as wide as all columns (col1W), with the table background.
							if (list.Count > 0) {
								s = SC_D.sGener(list.ToArray());
								outR = new Output_TableRow(X, yRow, 0, rowHeightStandard);
								outT = new Output_Text(X, yRow, 0, s, fontTable, col1W, rowHeightStandard, true, 0, 1);
								outT.setColorBKG(SC_Output.OutputOptions.ColorBkgTables.Val);
								outR.listRowObjects.Add(outT);
								listRowsAct.Add(outR);
								YGlob += rowHeightStandard;
								yRow = YGlob;
								list.Clear();
							}
						}
						else if (oLast == enumT.indexcolumnbkgcolor) {
							if (list.Count > 0) {
								indexBkgColor = new int[list.Count];
								for (int j = 0; j < list.Count; j++)
									indexBkgColor[j] = (int)list[j];
								list.Clear();
							}
							else
								indexBkgColor = new int[0];
						}
						else if (oLast == enumT.colwidth) {
							col1W = 0;
							if (list.Count > 0) {
								ColW = new double[list.Count];
								for (int j = 0; j < list.Count; j++) {
									ColW[j] = (double)list[j];
									col1W += ColW[j];
								}
								list.Clear();
							}
						}
						else if (oLast == enumT.conectcells) {
							// Four ints give the first and last column, then the first and last
							// row, inclusive, indexing listRowsAct. The top-left cell takes the
							// block's width and height; the rest are hidden and flagged as merged.
							// Fewer than four values merge nothing.
							if (list.Count > 3) {
								int x1 = (int)list[0];
								int x2 = (int)list[1];
								int y1 = (int)list[2];
								int y2 = (int)list[3];
								double h = 0;
								double dx = 0;
								Output_Base right = null;
								for (int j = y1; j <= y2; j++) {
									dx = 0;
									outR = (Output_TableRow)listRowsAct[j];
									for (int k = x1; k <= x2; k++) {
										outp = (Output_Base)outR.listRowObjects[k];
										if (right == null) {
											right = outp;
											if (x2 > x1)
												right.HCellMergeFirst = true;
											if (y2 > y1)
												right.VCellMergeFirst = true;
										}
										else {
											outp.coDraw = false;
											if (k > x1)
												outp.HCellMergePrevious = true;
											if (j > y1)
												outp.VCellMergePrevious = true;
										}
										// Reset for each row, so dx ends as the width of columns
										// x1 to x2.
										dx += ColW[k];
									}
									h += outR.Height;
								}
								outR = (Output_TableRow)listRowsAct[y1];

								right.Width = dx;
								right.Height = h;
								if (right is Output_Text)
									(right as Output_Text).arrangeVerticalSpacialText(SC_Output.OP.drawer);
							}
							list.Clear();
						}

						past = (enumT)oContent[i];
						if (past == enumT.hr) {
							rowHeightStandard = (double)oContent[++i];
						}
						else if (past == enumT.indexcolumnwraptext) {
							indexColumnWrapText = (int)oContent[++i];
						}
						else if (past == enumT.startheading) {
							// Heading rows use a fixed height of 0.75 until endheading.
							listRowsAct = HeadingRows;
							rowHeightStandard = 0.75;
						}
						else if (past == enumT.endheading) {
							listRowsAct = listRows;
							// HeightHeading is YGlob at endheading, including any rows built
							// before startheading.
							HeightHeading = YGlob;
							yRow = YGlob;
							rowHeightStandard = C_OutputPredefined.Default_TabRowHeight;
						}
						else if (past == enumT.objectnumgetobjects) {
							// Consumes two items; only a C_BasicArrayList produces rows, placed at
							// YGlob.
							object o = oContent[++i];
							Num_GetObjects n = (Num_GetObjects)oContent[++i];
							if (o is C_BasicArrayList) {
								createRows((C_BasicArrayList)o, ColW, rowHeightStandard,
									n, false, 0, SC_Output.OP.drawer, indexBkgColor);
							}
							yRow = YGlob;
						}
						oLast = past;
					}
					else {
						list.Add(oContent[i]);
					}
					i++;
				}

				// Visible heading cells get the table background; hidden merged cells are skipped.
				foreach (Output_TableRow o in HeadingRows) {
					foreach (Output_Base o1 in o.listRowObjects) {
						if (o1.coDraw) {
							o1.setColorBKG(SC_Output.OutputOptions.ColorBkgTables.Val);
						}
					}
				}


			}

		}
		/// <summary>
		/// Gathers doubles (formatted with sFormatDouble), strings, bools and UNITid values into a
		/// group that is closed by an isNewTag item or by the last item. A group of one item stays
		/// as it is; larger groups are joined by sGener into one cell. Other objects go straight to
		/// the result, ahead of any open group. With "#0.#", 3.0 becomes "3" and 0.5 becomes "0.5".
		/// </summary>
		public static object[] ConvertRowObjectsToArray(ArrayList listo, string sFormatDouble) {
			ArrayList liso = new ArrayList();
			ArrayList ListZwischen = new ArrayList();
			int ilisto = listo.Count;
			int iEnd = ilisto - 1;
			for (int i = 0; i < ilisto; i++) {
				bool isNewTag = BranoRia.SC_D.isNewTag(listo[i]);
				bool coMiddle = !isNewTag;
				// A tag item is not added itself unless it is a double, in which case it joins the
				// group it closes.
				if (listo[i] is double)
					ListZwischen.Add(((double)listo[i]).ToString(sFormatDouble));
				else if ((listo[i] is string || listo[i] is bool || listo[i] is UNITid) & coMiddle)
					ListZwischen.Add(listo[i]);
				else if (coMiddle) {
					liso.Add(listo[i]);
				}
				if ((isNewTag == true || i == iEnd)) {
					if (ListZwischen.Count > 0) {
						if (ListZwischen.Count == 1)
							liso.Add(ListZwischen[0]);
						else
							liso.Add(BranoRia.SC_D.sGener(ListZwischen.ToArray()));
						ListZwischen.Clear();
					}
				}
			}
			return liso.ToArray();
		}

	}
}
