/*
 * Builds a table row whose cells, kept in listRowObjects, are laid out left to right at offsets
 * that sum the column widths, with an optional leading row-number column. The general path passes
 * the object array through CreateCells. There, font, alignment, colour and border markers change
 * settings for later cells instead of becoming cells; images become Output_Image and everything
 * else becomes Output_Text. If any cell ends taller than the row by more than 0.1%, the row and
 * all its cells take that height. Draw and ExportExcel hand each cell to its own method in order.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace RS_Output {
	public class Output_TableRow : Output_Base {
		public ArrayList listRowObjects = new ArrayList();

		/// <summary>
		/// Row without cells; callers add them to listRowObjects.
		/// </summary>
		public Output_TableRow(double X, double Y, double dYTop, double Height) {
			this.X = X;
			XGlob = X;
			this.Y = Y;
			this.dYTop = dYTop;
			this.Height = Height;
		}

		/// <param name="Y">only drawing position</param>
		public Output_TableRow(double X, double Y, double dYTop, double Height, double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, int NrColumnWrapText, int HorAlign, int VertAlign
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			this.X = X;
			XGlob = X;
			this.Y = Y;
			this.dYTop = dYTop;
			this.Height = Height;

			CreateCells(ColWidth, oo, FirstColumnNrs, NrRow, NrColumnWrapText, HorAlign, VertAlign, drawer, indexColumnColorBkg);
		}

		/// <summary>
		/// Uses alignment 1, 1 for every cell.
		/// </summary>
		public Output_TableRow(double X, double Y, double dYTop, double Height, double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, int NrColumnWrapText
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			this.X = X;
			XGlob = X;
			this.Y = YGlob;
			this.dYTop = dYTop;
			this.Height = Height;

			CreateCells(ColWidth, oo, FirstColumnNrs, NrRow, NrColumnWrapText, 1, 1, drawer, indexColumnColorBkg);
		}
		/// <summary>
		/// Strings use the HorAlign value for their column; every other value is cast to double and
		/// formatted with sFormat, LeftOriented and brush, so other types throw.
		/// </summary>
		public Output_TableRow(double X, double Y, double dYTop, double Height, double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, string sFormat, bool[] LeftOriented, System.Drawing.Brush[] brush, int[] HorAlign
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			this.X = X;
			XGlob = X;
			this.Y = Y;
			this.dYTop = dYTop;
			this.Height = Height;
			int i = 0;
			double x = 0;
			double h = 0;
			if (FirstColumnNrs) {//Nr - row column
				i = 1;
				Output_Text o = new Output_Text(x, Y, dYTop, NrRow.ToString(), ColWidth[0], Height, true, 1, 1);
				if (o.Height > h)
					h = o.Height;
				if (SC_Output.IsColumnColorBkg(0, indexColumnColorBkg))
					o.setColorBKG(SC_Output.OutputOptions.ColorBkgTables.Val);
				listRowObjects.Add(o);
				x += ColWidth[0];
			}
			for (int j = i; j < ColWidth.Length; j++) {
				object o = oo[j - i];
				Output_Text outT = null;
				if (o is string)
					outT = new Output_Text(x, Y, dYTop, o, ColWidth[j], Height, true, HorAlign[j - i], 1);
				else
					outT = new Output_Text(x, Y, 0, (double)o, sFormat, ColWidth[j], Height, LeftOriented[j - i], brush[j - i]);
				if (SC_Output.IsColumnColorBkg(j, indexColumnColorBkg))
					outT.setColorBKG(SC_Output.OutputOptions.ColorBkgTables.Val);
				if (outT.Height > h)
					h = outT.Height;
				listRowObjects.Add(outT);
				x += ColWidth[j];
			}
			// The row and its cells grow only when a cell is more than 0.1% taller: Height 0.5 and
			// a 0.8 cell give 0.8, while a 0.5004 cell leaves 0.5.
			if (h > 1.001 * Height) {
				this.Height = h;
				foreach (Output_Base o in listRowObjects)
					o.Height = h;
			}
		}
		/// <summary>
		/// k walks the objects and j the columns; j advances only when a cell is made, so marker
		/// objects take no column. Settings carry forward: font, alignment, border and font colour
		/// apply to every later cell, and so does a background set by a Color that follows an
		/// enumColor other than colorFont. ColWidth needs an entry for each column used.
		/// </summary>
		private void CreateCells(double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, int NrColumnWrapText, int HorAlign, int VertAlign
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			int i = 0;
			int j = 0;
			double x = 0;
			double h = 0;
			enumFont enfont = enumFont.fNoFont;
			bool coRectDraw = true;
			enumColor encolor = enumColor.notdef;
			Output_Base outT;
			Color colorFont = Color.Empty;
			Color colorBKG = Color.Empty;

			if (FirstColumnNrs) {//Nr - row column
				i = 1;
				Output_Text o = new Output_Text(x, Y, 0, NrRow.ToString(), ColWidth[0], Height, true, 1, 1);
				if (o.Height > h)
					h = o.Height;
				listRowObjects.Add(o);
				x += ColWidth[0];
				if (SC_Output.IsColumnColorBkg(0, indexColumnColorBkg))
					o.setColorBKG(SC_Output.OutputOptions.ColorBkgTables.Val);
			}

			j = i;
			outT = null;
			for (int k = 0; k < oo.Length; k++) {
				outT = null;
				if (oo[k] is enumFont) {
					enfont = (enumFont)oo[k];
				}
				else if (oo[k] is enumHorAlignment) {
					HorAlign = (int)(enumHorAlignment)(oo[k]);
				}
				else if (oo[k] is Color && encolor != enumColor.notdef) {
					if (encolor == enumColor.colorFont)
						colorFont = (Color)oo[k];
					else
						colorBKG = (Color)oo[k];
					encolor = enumColor.notdef;
				}
				else if (oo[k] is enumRectOnOff) {
					coRectDraw = (enumRectOnOff)oo[k] == enumRectOnOff.on;
				}
				else if (oo[k] is enumColor) {
					encolor = (enumColor)oo[k];
				}
				else if (oo[k] is Color) {
					// A Color without a preceding enumColor becomes an empty cell with that
					// background, and it clears any background set earlier.
					outT = new Output_Text(x, Y, 0, "", ColWidth[j], Height, coRectDraw, 0, 0);
					outT.colorBKG = (Color)oo[k];
					colorBKG = Color.Empty;
				}
				else if (oo[k] is Image) {
					outT = new Output_Image(x, Y, 0, ColWidth[j], Height, (Image)oo[k]);
					(outT as Output_Image).codrawRect = coRectDraw;
				}
				else if (oo[k] is BranoRia.Image_N) {
					BranoRia.Image_N img = (BranoRia.Image_N)oo[k];
					// An Image_N without an image gives an empty text cell in its place.
					if (img.image == null)
						outT = new Output_Text(x, Y, 0, "", ColWidth[j], Height, coRectDraw, HorAlign, VertAlign);
					else {
						outT = new Output_Image(x, Y, 0, ColWidth[j], Height, img.image);
						(outT as Output_Image).oAdditional = img;
						(outT as Output_Image).codrawRect = coRectDraw;
					}
				}
				else {
					// j is the column index, so NrColumnWrapText counts the row-number column
					// too.
					if (j == NrColumnWrapText)
						outT = new Output_Text(x, Y, 0, oo[k], ColWidth[j], Height, true);
					else {
						if (enfont != enumFont.fNoFont)
							outT = new Output_Text(x, Y, 0, oo[k], enfont, ColWidth[j], Height, coRectDraw, HorAlign, VertAlign);
						else
							outT = new Output_Text(x, Y, 0, oo[k], ColWidth[j], Height, coRectDraw, HorAlign, VertAlign);
					}
				}

				if (outT != null) {
					if (outT.Height > h)
						h = outT.Height;
					listRowObjects.Add(outT);
					x += ColWidth[j];
					if (colorFont != Color.Empty) {
						if (outT is Output_Text) {
							Output_Text outTT = (Output_Text)outT;
							outTT.setColorFont(colorFont);
						}
					}
					if (colorBKG != Color.Empty) {
						if (outT != null) {
							outT.colorBKG = colorBKG;
						}
					}
					j++;
				}
				// Width tracks the furthest right edge of the cells made so far.
				if (x > Width)
					Width = x;
			}
			if (h > 1.001 * Height) {
				Height = h;
				foreach (Output_Base o in listRowObjects)
					o.Height = h;
			}

		}
		private void CreateCells(double[] ColWidth, object[] oo, bool FirstColumnNrs, int NrRow, int NrColumnWrapText
			, C_Draw drawer, params int[] indexColumnColorBkg) {
			CreateCells(ColWidth, oo, FirstColumnNrs, NrRow, NrColumnWrapText, 1, 1, drawer, indexColumnColorBkg);
		}

		public override void Draw(C_Draw drawer) {
			foreach (Output_Base outB in listRowObjects) {
				outB.Draw(drawer);
			}
		}
		/// <summary>
		/// Cell i goes to column nrCol + i; each cell may change nrRow, and the row then ends with
		/// nrRow + 1.
		/// </summary>
		public override void ExportExcel(ref int nrRow, ref int nrCol) {
			int i = 0;
			int j = nrCol;
			foreach (Output_Base outB in listRowObjects) {
				j = nrCol + i;
				outB.ExportExcel(ref nrRow, ref j);
				i++;
			}
			nrRow++;
		}


	}
}
