/*
 * Reads and writes an object graph to a file in either a binary or an XML form, and the same
 * methods serve both directions according to the static coLoad flag. LoadData and SaveData open
 * the file through OpenFile and handle the header. In binary that is an ident key, a data version
 * and a unit system; in XML it is a named root element with DataVersion and UnitSystem children.
 * They then hand control to the root object's LoadSave_Binary or LoadSave_XML, which call back
 * into the LoadSave_Object overloads for each member. State is shared in static fields: the open
 * stream and its reader or writer, the XmlDocument, the last created element and the coOK flag.
 * Once coOK turns false, later LoadSave_Object calls do nothing, so the first failure ends the
 * rest of the transfer, and CloseStream releases the file at the end.
 */
using System;
using System.Drawing;
using System.Data.SqlTypes;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace BranoRia
{
	/// <summary>
	/// Summary description for C_LS (Load_Save)
	/// </summary>
	public static class SC_LS
	{
		public static Num_GetObjects NumGetObjects = Num_GetObjects.LoadSaveBinary;
		public static bool coError = true;
		public static bool coOK = false;
		/// <summary>
		/// True from the moment a file's header has been accepted, or a save has begun writing,
		/// until LoadData or SaveData ends; CloseStream writes its generic error text only while it
		/// is true.
		/// </summary>
		public static bool coLoadingReading = false;
		/// <summary>
		/// Direction of every LoadSave method: true reads into the passed variables, false writes
		/// them out. LoadData sets it true and SaveData sets it false before any data moves.
		/// </summary>
		public static bool coLoad;
		/// <summary>
		/// While true, XML saving adds a "unit" attribute to values; it is switched by the
		/// "#_unitsON" and "#_unitsOFF" control calls of LoadSave_Object_XML.
		/// </summary>
		public static bool coSetAttributeUnit = true;
		/// <summary>
		/// True only during an XML save; the C_BaseData_N branch toggles it briefly around a
		/// ToString call.
		/// </summary>
		public static bool coSavingXML = false;
		public static bool coXML = false;
		/// <summary>
		/// While true, LoadSave_Object_XML works under elmDummy instead of the root it is given.
		/// </summary>
		public static bool coSetDummyNodeXML = false;
		/// <summary>
		/// Only one file is open at a time; OpenFile closes the previous one first.
		/// </summary>
		public static FileStream ActStream;
		public static BinaryReader BReader;
		public static BinaryWriter BWriter;
		public static StreamWriter SWriter;
		public static StreamReader SReader;
		/// <summary>
		/// Document that newXMLelement builds on; LoadData sets it to the loaded file, and SaveData
		/// to a new document that it nulls after writing.
		/// </summary>
		public static XmlDocument xmlDoc;
		/// <summary>
		/// Element most recently returned by newXMLelement, or the root passed to it when no name
		/// is given; callers read it right after the call to add attributes.
		/// </summary>
		public static XmlElement elmNew;
		/// <summary>
		/// Grouping element chosen by a "#_" control call.
		/// </summary>
		public static XmlElement elmDummy;
		/// <summary>
		/// Both flags shape the binary header and must match between saving and loading: when set,
		/// a data-version int and a unit-system int follow the ident key.
		/// </summary>
		public static bool coAddInfoDataVersion = true;
		public static bool coAddInfoSystemUnit = true;
		private static FileMode Smode_;
		private static FileAccess Saccess_;
		/// <summary>
		/// Binary files begin with one of these strings; LoadData compares the first string it
		/// reads against them to decide which header fields follow.
		/// </summary>
		private const string IdentKey_1 = "F1892FEAD38D4C0483BBC7B13414385AC27D334DFA6D4F018BBD3F7CCBCF8D092AD6CBCEEBB444E684D34B8606AF6FE2";
		private const string IdentKey_2 = "F1892FEAD38D4C0483BBC7B13414385AC27D334DFA6D400V2";
		private const string IdentKey_4 = "F1892FEAD38D4C0483BBC7B13414385AC27D334DFA6D400_V4";
		private const string sEmptiesXML = "    ";
		/// <summary>
		/// Not reset between files: a load that reads no version keeps the value from the previous
		/// load or save, except that IdentKey_1 files force 2.
		/// </summary>
		public static int DataVersion = 0;
		/// <summary>
		/// Element count of the collection most recently begun, updated as arrays and lists are
		/// read or written.
		/// </summary>
		public static int CountObjectsReadingWriting = 0;
		public static bool coLoadingProcess = false;
		public static bool coTEST = false;
		/// <summary>
		/// Array created when a stored 2-dimensional array is larger than the one held in memory.
		/// </summary>
		public static object NewObjectExchanged = null;
		public static string ErText = "";
		/// <summary>
		/// When not empty, saving writes this key in place of IdentKey_4, and loading accepts it
		/// even when AllowOtherKey is false.
		/// </summary>
		public static string IdentKeyExt = "";
		public static TUnitSystem UnitSystemLoadingSaving = TUnitSystem.usSI;
		/// <summary>
		/// Called after NewObjectExchanged is replaced. OpenFile, LoadData and SaveData reset it to
		/// null, so it has to be set after they start, from code run during the transfer.
		/// </summary>
		public static Procedure_NoParams procObjectHasBeenExchanged = null;
		/// <summary>
		/// Cleared before each binary load.
		/// </summary>
		public static List<string> ListTest = new List<string>();
		#region RW_BasicFunctions

		/// <summary>
		/// Closes readers, writers and the stream, tolerating any of them being null, and leaves
		/// all of them null so the next OpenFile finds nothing open.
		/// </summary>
		public static void CloseStream()
		{
			if (BReader != null) BReader.Close();
			if (BWriter != null) BWriter.Close();
			BReader = null; BWriter = null;
			if (SReader != null) SReader.Close();
			if (SWriter != null) SWriter.Close();
			SReader = null; SWriter = null;
			if (ActStream != null)
			{
				ActStream.Close();
				ActStream.Dispose();
				ActStream = null;
			}
            // A failure after the header was accepted, or after writing began, gets a generic read
            // or write message that replaces any ErText set earlier in the same transfer; failures
            // before that keep their own text.
            if (!coOK)
            {
                if (coLoadingReading)
                {
                    if (coLoad) ErText = SC_D.tr("Error when reading from file") + ".";
                    else ErText = SC_D.tr("Error when writing to file") + ".";
                }
            }
        }
		/// <summary>
		/// coLoadingReading is cleared first so that closing a previous file here produces no error
		/// text.
		/// </summary>
		public static void OpenFile(bool coXML_, string FileName, FileMode Smode, FileAccess Saccess)
		{
			procObjectHasBeenExchanged = null;
			coLoadingReading = false;
			CloseStream();
			Smode_ = Smode; Saccess_ = Saccess;
			// Any exception from opening is swallowed; coOK then turns false and ErText names the
			// file.
			try { ActStream = new FileStream(FileName, Smode, Saccess); }
			catch { ActStream = null; }
			coOK = ActStream != null;
			coXML = coXML_;
			if (coOK)
			{
				// XML mode creates no reader or writer: the XmlDocument loads from or saves to
				// ActStream directly.
				if (coXML)
				{
				}
				else
				{
					if (Saccess == FileAccess.Read) BReader = new BinaryReader(ActStream);
					else if (Saccess == FileAccess.Write) BWriter = new BinaryWriter(ActStream);
					else if (Saccess == FileAccess.ReadWrite)
					{
						// For ReadWrite both wrap the same stream and therefore share one
						// position.
						BReader = new BinaryReader(ActStream);
						BWriter = new BinaryWriter(ActStream);
					}
				}
		}
			else ErText = "File: " + FileName + " can not be opened (or created).";
		}

		/// <summary>
		/// The stored element count comes first, then the elements in index order. On load, a count
		/// smaller than the array limits how many slots are filled; the array itself is never
		/// resized here, and stored elements beyond its length are read past.
		/// </summary>
		public static void LoadSave_1dimArray(ref object o)
		{
			// Example on load: with array length 3 and stored count 5, iLast = 3, elements 0 to 2
			// are filled, and posLast marks where stored element 2 starts. With stored count 2,
			// iLast = 2 and slot 2 keeps its value.
			int iLast, iSaved = 0;
			int iArLast = (o as Array).GetLength(0);
			iLast = iArLast;
			if (coLoad)
			{
				LoadSave_Object(ref iSaved);
				if (iSaved < iArLast) iLast = iSaved;
			}
			else LoadSave_Object(ref iLast);
			object ooo;
			long posLast = 0;
			for (int i = 0; i < iLast; i++)
			{
				// Only when surplus elements follow is the start of the last element remembered,
				// so that it can be reread after the skip.
				if (i == iLast - 1 && iSaved > iArLast) posLast = ActStream.Position;
				// Each slot's current value goes in so that its runtime type picks the
				// LoadSave_Object branch; the result is stored back because boxed value types
				// arrive as copies.
				ooo = (o as Array).GetValue(i);
				LoadSave_Object(ref ooo);
				(o as Array).SetValue(ooo, i);
			}
			// The surplus elements are read into the last one only to pass over them; the last is
			// then read again from its own place, and the stream goes on behind the surplus.
			if (iSaved > iArLast && iArLast > 0)
			{
				ooo = (o as Array).GetValue(iArLast - 1);
				for (int i = iArLast; i < iSaved; i++) LoadSave_Object(ref ooo);
				long posEnd = ActStream.Position;
				ActStream.Position = posLast;
				ooo = (o as Array).GetValue(iArLast - 1);
				LoadSave_Object(ref ooo);
				(o as Array).SetValue(ooo, iArLast - 1);
				ActStream.Position = posEnd;
			}

		}

		/// <summary>
		/// On load both stored dimensions are read. If either exceeds the array's, a double[iSaved,
		/// jSaved] replaces o through ref, its owner is told via NewObjectExchanged and
		/// procObjectHasBeenExchanged, and every stored element is read. Example: an array of 2x3
		/// with 3x3 stored gives a new 3x3 array; 1x2 stored fills the top-left 1x2 corner and
		/// leaves the rest.
		/// </summary>
		public static void LoadSave_2dimRectangularArray(ref object o)
		{
			int iLast, jLast, iSaved = 0, jSaved = 0;
			int iArLast = (o as Array).GetLength(0);
			int jArLast = (o as Array).GetLength(1);
			iLast = iArLast; jLast = jArLast;
			if (coLoad)
			{
				LoadSave_Object(ref iSaved);
				LoadSave_Object(ref jSaved);
				if (iSaved < iArLast) iLast = iSaved;
				if (jSaved < jArLast) jLast = jSaved;
				if (iSaved > iArLast || jSaved > jArLast)
				{
					o = new double[iSaved,jSaved];//muss auch ausserhalb der Klasse verfügbar sein!
					iLast = iSaved; jLast = jSaved;
					NewObjectExchanged = o;
					if (procObjectHasBeenExchanged != null)
					{
						procObjectHasBeenExchanged();
					}
				}
			}
			else
			{
				// Saving writes both dimensions first, in the order the load above reads them.
				LoadSave_Object(ref iLast);
				LoadSave_Object(ref jLast);
			}
            object ooo;
			// Elements move row by row with j varying fastest; load and save must keep this order.
			for (int i = 0; i < iLast; i++)
			{
				for (int j = 0; j < jLast; j++)
				{
					ooo = (o as Array).GetValue(i, j);
					LoadSave_Object(ref ooo);
					(o as Array).SetValue(ooo, i, j);
				}
			}

		}

		/// <summary>
		/// Dispatches on the runtime type of o, and the first matching test wins, so the branch
		/// order decides how an object matching several tests is handled. A type that matches no
		/// test is passed over without reading or writing.
		/// </summary>
		public static void LoadSave_Object(ref object o)
		{
			// After any earlier failure nothing more is read or written.
			if (!coOK) return;
			if (o is C_BaseData_N) (o as C_BaseData_N).LoadSave();
			else if (o is C_Basic)
			{
				(o as C_Basic).LoadSave_Binary();
			}
			else if (o is Array)
			{
				// Only ranks 1 and 2 are handled; other ranks are passed over.
				int nArray = (o as Array).Rank;
				if (nArray == 1) LoadSave_1dimArray(ref o);
				else if (nArray == 2) LoadSave_2dimRectangularArray(ref o);
			}
			else if (o is C_BasicArrayList)
			{
				int nCount = 0;
				C_Basic bo;
				if (coLoad)
				{
					// Unique-number handling is switched off while the elements are loaded and
					// restored afterwards.
					bool coAux = (o as C_BasicArrayList).AllElements_UniqueIdentNr;
					(o as C_BasicArrayList).AllElements_UniqueIdentNr = false;
					// The stored count comes first. Existing elements are reused in order, and
					// missing ones are created by createObject and appended; existing elements
					// beyond the stored count stay in the list.
					LoadSave_Object(ref nCount);
					CountObjectsReadingWriting = nCount;
					for (int i = 0; i < nCount; i++)
					{
						if (i < (o as C_BasicArrayList).Count) bo = (C_Basic)(o as C_BasicArrayList)[i];
						else
						{
							bo = (C_Basic)(o as C_BasicArrayList).createObject();
							(o as C_BasicArrayList).Add(bo);
						}
						bo.LoadSave_Binary();
					}
					(o as C_BasicArrayList).AllElements_UniqueIdentNr = coAux;
				}
				else
				{
					// Saving writes the list's count, then each element in list order.
					nCount = (o as C_BasicArrayList).Count;
					CountObjectsReadingWriting = nCount;
					LoadSave_Object(ref nCount);
					for (int i = 0; i < nCount; i++)
					{
						bo = (C_Basic)(o as C_BasicArrayList)[i];
						bo.LoadSave_Binary();
					}
				}
			}
			else if (o is int)
			{
				// The boxed value is replaced by the newly read one, which the caller receives
				// through ref.
				if (coLoad) o = BReader.ReadInt32();
				else
				{
					int ii = (int)o;
					BWriter.Write(ii);
				}
			}
			else if (o is string)
			{
				if (coLoad) o = BReader.ReadString();
				else BWriter.Write((string)o);
			}
			else if (o is double)
			{
				if (coLoad) o = BReader.ReadDouble();
				else BWriter.Write((double)o);
			}
			else if (o is float)
			{
				if (coLoad) o = BReader.ReadSingle();
				else BWriter.Write((float)o);
			}
			else if (o is bool)
			{
				if (coLoad) o = BReader.ReadBoolean();
				else BWriter.Write((bool)o);
			}
			else if (o is DateTime)
			{
				// DateTime travels as the Int64 from ToBinary, so its Kind survives the round
				// trip.
				if (coLoad)
				{
					long lo = BReader.ReadInt64();
					o = DateTime.FromBinary(lo);
				}
				else
				{
					BWriter.Write(((DateTime)o).ToBinary());
				}
			}
			else if (o is Color)
			{
				// Color travels as its 32-bit ARGB value, so a named colour loads back as a plain
				// ARGB colour.
				if (coLoad) o = Color.FromArgb(BReader.ReadInt32());
				else BWriter.Write(((Color)o).ToArgb());
			}
			else if (o is C_SimpleErgArrayList)
			{
				(o as C_SimpleErgArrayList).LoadSave(coLoad);
			}
		}

		/// <summary>
		/// The typed overloads share one pattern: nothing is transferred once coOK is false, and
		/// any reader or writer exception, end of stream included, turns coOK false instead of
		/// propagating.
		/// </summary>
		public static void LoadSave_Object(ref int o)
		{
			try
			{
				if (coOK)
				{
					if (coLoad)
					{
						o = BReader.ReadInt32();
					}
					else
					{
						int ipp = (int)o;
						BWriter.Write(ipp);
					}
				}
			}
			catch
			{
				coOK = false;
			}
		}

		public static void LoadSave_Object(ref long o)
		{
			try
			{
				if (coOK)
				{
					if (coLoad) o = BReader.ReadInt64();
					else
					{
						long lpp = (long)o;
						BWriter.Write(lpp);
					}
				}
			}
			catch
			{
				coOK = false;
			}
		}

		public static void LoadSave_Object(ref string o)
		{
			try
			{
				if (coOK)
				{
					if (coLoad)
					{
						o = BReader.ReadString();
					}
					else BWriter.Write((string)o);
				}
			}
			catch
			{
				coOK = false;
			}
		}

		public static void LoadSave_Object(ref double o)
		{
			try
			{
				if (coOK)
				{
					if (coLoad)
					{
						o = BReader.ReadDouble();
					}
					else BWriter.Write((double)o);
				}
			}
			catch
			{
				coOK = false;
			}
		}

		public static void LoadSave_Object(ref float o)
		{
			try
			{
				if (coOK)
				{
					if (coLoad) o = BReader.ReadSingle();
					else BWriter.Write((float)o);
				}
			}
			catch
			{
				coOK = false;
			}
		}

		public static void LoadSave_Object(ref bool o)
		{
			try
			{
				if (coOK)
				{
					if (coLoad)
					{
						o = BReader.ReadBoolean();
					}
					else BWriter.Write((bool)o);
				}
			}
			catch
			{
				coOK = false;
			}
		}

		public static void LoadSave_Object(ref DateTime o)
		{
			try
			{
				if (coOK)
				{
					if (coLoad) 
					{
						long lo = BReader.ReadInt64();
						o = DateTime.FromBinary(lo);
					}
					else
					{
						BWriter.Write(o.ToBinary());
					}
				}
			}
			catch
			{
				coOK = false;
			}
		}

		public static void LoadSave_Object(ref Color o)
		{
			try
			{
				if (coOK)
				{
					if (coLoad) o = Color.FromArgb(BReader.ReadInt32());
					else BWriter.Write(o.ToArgb());
				}
			}
			catch
			{
				coOK = false;
			}
		}

		/// <summary>
		/// Layout: an Int32 byte length, followed, when it is above 0, by the type string and that
		/// many image bytes. A length of 0 stands for no image and loads as null.
		/// </summary>
		public static void LoadSave_Image(ref Image img, ref string sType, ref byte[] barrImg)
		{
			try
			{
				if (coOK)
				{

					if (coLoad)
					{
						int laenge = BReader.ReadInt32();
						if (laenge > 0)
						{
							sType = BReader.ReadString();
							barrImg = BReader.ReadBytes(laenge);
							MemoryStream ms = new MemoryStream(barrImg);
							// The image reads from the MemoryStream for its whole lifetime, so it
							// stays open.
							img = Image.FromStream(ms, true, true);
						}
						else img = null;
					}
					else
					{
						int laenge = 0;
						if (img != null)
						{
							// Bytes already in barrImg are written as they are. Only when barrImg
							// is null is img encoded in the format sType names, and the result is
							// left in barrImg for the caller.
							if (barrImg == null)
							{
								MemoryStream ms = new MemoryStream();
								img.Save(ms, SC_D.Image_Format(sType));
								barrImg = ms.ToArray();
								ms.Close();
							}
							laenge = barrImg.Length;
							BWriter.Write(laenge);
							BWriter.Write(sType);
							BWriter.Write(barrImg);
						}
						else BWriter.Write(laenge);
					}
				}
			}
			catch
			{
				coOK = false;
			}
		}

		/// <summary>
		/// Shorthand that never marks the file read-only and discards the read-only result.
		/// </summary>
		public static bool LoadData(bool coXML_, C_Basic d, OpenFileDialog OFD, string filename, 
			                        bool AllowOtherKey, string NameRootNode, int ActProgDataVersion)
		{
			bool dummy;
			return LoadData(coXML_, d, OFD, filename, AllowOtherKey, NameRootNode, out dummy, false, ActProgDataVersion);
		}

		/// <summary>
		/// Changes only the ReadOnly bit and keeps the other attributes; a missing file or a
		/// failing attribute call leaves the file as it was.
		/// </summary>
		public static void setFileReadOnly(string fn_, bool cReadOnly)
		{

			if (File.Exists(fn_))
			{
				try
				{
					FileAttributes fat_ = File.GetAttributes(fn_);
					if (cReadOnly) fat_ = fat_ | FileAttributes.ReadOnly;
					else fat_ = fat_ & ~FileAttributes.ReadOnly;			
					File.SetAttributes(fn_, fat_);
				}
				catch
				{
					;
				}
			}
		}

		/// <summary>
		/// A missing file counts as not read-only.
		/// </summary>
		public static bool isFileReadOnly(string fn_)
		{
			bool cIsFileReadOnly = false;
			if (File.Exists(fn_))
			{
				FileInfo fi_ = new FileInfo(fn_);
				cIsFileReadOnly = fi_.IsReadOnly;
			}
			return cIsFileReadOnly;
		}

		/// <summary>
		/// Returns coOK. On success the data are in d, and on failure ErText says why, except when
		/// the dialog is cancelled, which leaves ErText untouched.
		/// </summary>
		public static bool LoadData(bool coXML_, C_Basic d, OpenFileDialog OFD, string filename, 
			                        bool AllowOtherKey, string NameRootNode, out bool coFileReadOnly, bool coMakeReadOnly, int ActProgDataVersion)
		{
			coFileReadOnly = false;
			procObjectHasBeenExchanged = null;
			coSavingXML = false;
			bool coShow = true;
			string fn = filename;
			coLoadingReading = false;
			coLoad = true;
			coXML = coXML_;
			int AllowOtherKey_V = -1;
			// With a dialog, the name the user picks replaces filename.
			if (OFD != null)
			{
				DialogResult choice = OFD.ShowDialog();
				coShow = choice == DialogResult.OK;
				fn = OFD.FileName;
			}
			if (coShow)
			{
				// The read-only state is taken before opening, so coMakeReadOnly below sets the
				// bit only on files that lacked it.
				coFileReadOnly = isFileReadOnly(fn);
				OpenFile(coXML, fn, FileMode.Open, FileAccess.Read);
				if (coOK)
				{
					Cursor.Current = Cursors.WaitCursor;
					if (coXML)
					{
						xmlDoc = new XmlDocument();
						try
						{
							xmlDoc.Load(ActStream);
						}
						catch (Exception er)
						{
							ErText = SC_D.tr("Error occured when loading xml-file or file is not of correct type") + "."  + Environment.NewLine 
								+ Environment.NewLine + "(" + er.Message + ")";
							coOK = false;
						}
						if (coOK)
						{
							coLoadingReading = true;
							XmlElement elm_act, root = xmlDoc.DocumentElement;
							// The root element's name must equal NameRootNode. DataVersion and
							// UnitSystem children are optional: an unparsable UnitSystem falls
							// back to usSI, while a missing one leaves the previous value.
							if (root.Name == NameRootNode)
							{
								elm_act = (XmlElement)root.SelectSingleNode("DataVersion");
								if (elm_act != null)
								{
									if (!int.TryParse(elm_act.InnerText, out DataVersion)) DataVersion = 0;
								}
								elm_act = (XmlElement)root.SelectSingleNode("UnitSystem");
								if (elm_act != null)
								{
									int i;
									if (int.TryParse(elm_act.InnerText, out i)) UnitSystemLoadingSaving = (TUnitSystem)i;
									else UnitSystemLoadingSaving = TUnitSystem.usSI;
								}
								d.LoadSave_XML(root, -1);
							}
							else
							{
								ErText = SC_D.tr("Main root") + ": " + NameRootNode + " " + SC_D.tr("not found");
								coOK = false;
							}
						}
					}
					else
					{
						string sKey = "";
						LoadSave_Object(ref sKey);
						if (coOK)
						{
							// Key match: a non-empty IdentKeyExt gives 3, then the fixed keys give
							// 4, 1 and 2; any other string leaves -1.
							if (sKey == IdentKeyExt && IdentKeyExt != "") AllowOtherKey_V = 3;
							else if (sKey == IdentKey_4) AllowOtherKey_V = 4;
							else if (sKey == IdentKey_1) AllowOtherKey_V = 1;
							else if (sKey == IdentKey_2) AllowOtherKey_V = 2;
							// Case 3 is always accepted; 1, 2 and 4 are accepted only when
							// AllowOtherKey is true. Example: an IdentKey_2 file read with
							// AllowOtherKey false is rejected as not of correct type.
							if (AllowOtherKey_V == 3 || ((AllowOtherKey_V > 0) & AllowOtherKey))
							{
								int unitsystem = 1;
								coLoadingReading = true;
								// IdentKey_1 files carry no version field and are treated as
								// version 2.
								if (AllowOtherKey_V == 1) DataVersion = 2;
								else
								{
									if (coAddInfoDataVersion) LoadSave_Object(ref DataVersion);
								}
								if (coOK)
								{
									// Files with a data version above the running program's are
									// refused before any object data are read.
									if (DataVersion > ActProgDataVersion)
									{
										ErText = SC_D.tr("File was created with later program version") + ".";
										coOK = false;
									}
								}
								if (coOK)
								{
									// Only IdentKey_4 files, and IdentKeyExt files when
									// coAddInfoSystemUnit is set, are read with a unit-system int;
									// the others keep the default 1.
									if ((AllowOtherKey_V == 4) || (AllowOtherKey_V == 3 && coAddInfoSystemUnit))
									{
										LoadSave_Object(ref unitsystem);
									}
									UnitSystemLoadingSaving = (TUnitSystem)unitsystem;
									ListTest.Clear();
									d.LoadSave_Binary();
								}
							}
							else
							{
								ErText = SC_D.tr("File is not of correct type");
								coOK = false;
							}
						}
					}
					Cursor.Current = Cursors.Default;
				}
			}
			else coOK = false;
			// The close runs on every path, including cancel and failure.
			CloseStream();
			if (coOK)
			{
				if (coMakeReadOnly && ! coFileReadOnly) 
					setFileReadOnly(fn, true);
			}
			coLoadingReading = false;
			return coOK;
		}

		/// <summary>
		/// Returns coOK. FileMode.Create truncates an existing file when it is opened.
		/// </summary>
		public static bool SaveData(bool coXML_, C_Basic d, SaveFileDialog SFD, string filename, string NameRootNode)
		{
			procObjectHasBeenExchanged = null;
			bool coShow = true;
			string fn = filename;
			coLoadingReading = false;
			coLoad = false;
			coSavingXML = false;
			coXML = coXML_;
			if (SFD != null)
			{
				DialogResult choice = SFD.ShowDialog();
				coShow = choice == DialogResult.OK;
				if (coShow) fn = SFD.FileName;
			}
			if (coShow)
			{
				OpenFile(coXML, fn, FileMode.Create, FileAccess.Write);
				if (coOK)
				{
					Cursor.Current = Cursors.WaitCursor;
					coLoadingReading = true;
					if (coXML)
					{
						// Marks the XML save for the whole call into d; it is reset at the end.
						coSavingXML = true;
						xmlDoc = new XmlDocument();
						XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
						elmNew = xmlDoc.CreateElement(NameRootNode);
						// The root element becomes the document element, and the header children
						// come before d's own elements.
						elmNew = (XmlElement)xmlDoc.AppendChild(elmNew);
						XmlElement elm_root = elmNew;
						if (coAddInfoDataVersion) newXMLelement("DataVersion", DataVersion.ToString(), elm_root);
						if (coAddInfoSystemUnit)
						{
							string sChoice = "SI";
							// UnitSystem is stored as the enum's integer, with SI or IP as a
							// readable choice attribute; loading reads only the integer.
							if (UnitSystemLoadingSaving == TUnitSystem.usIP) sChoice = "IP";
							int i = (int)UnitSystemLoadingSaving;
							XmlElement elm_act = newXMLelement("UnitSystem", i.ToString(), elm_root);
							elm_act.SetAttribute("choice", sChoice);
						}
						d.LoadSave_XML(elm_root, -1);
						xmlDoc.Save(ActStream);
						xmlDoc = null;
					}
					else
					{
						// The header order matches what LoadData reads: key, then version and unit
						// system when their flags are set.
						string sKey = IdentKey_4;
						if (IdentKeyExt != "") sKey = IdentKeyExt;
						LoadSave_Object(ref sKey);
						if (coAddInfoDataVersion) LoadSave_Object(ref DataVersion);
						if (coAddInfoSystemUnit)
						{
							int i = (int)UnitSystemLoadingSaving;
							LoadSave_Object(ref i);
						}
						d.LoadSave_Binary();
					}
					Cursor.Current = Cursors.Default;
				}
			}
			else coOK = false;
			CloseStream();
			coLoadingReading = false;
			coSavingXML = false;
			return coOK;
		}

		#endregion

		#region xml


		/// <summary>
		/// Appends a child named NameEL to root; with an empty name no element is made, and root
		/// itself receives the attributes and is returned. Either way elmNew ends up pointing at
		/// the returned element. ss has the layout of a split name: ss[0] is the name, then
		/// name/value pairs follow.
		/// </summary>
		public static XmlElement newXMLelement(string NameEL, string sValueXML, XmlElement root, params string[] ss)
		{
			if (NameEL != "")
			{
				elmNew = xmlDoc.CreateElement(NameEL);
				// An empty value leaves the element without a text node.
				if (sValueXML != "") elmNew.InnerText = sValueXML;
				root.AppendChild(elmNew);
			}
			else elmNew = root;
			if (ss != null) setAttr(elmNew, ss);
			return elmNew;
		}
		
		/// <summary>
		/// Parses root's text into the type of the sample opp and returns null when parsing fails,
		/// so callers leave their value alone. bool never fails: any text but exactly "true" gives
		/// false. A null or other-typed sample yields the raw text.
		/// </summary>
		private static object o_XML(XmlElement root, object opp)
		{
			int aux;
			double valaux;
			bool ba;
			DateTime ctim;
			object o = null;
			if (opp is int)
			{
				if (int.TryParse(root.InnerText, out aux)) o = aux;
			}
			else if (opp is double)
			{
				// The literal NaN is checked first; other text goes through SC_D.Validate_Object.
				if (root.InnerText == "NaN") o = Double.NaN;
				else if (SC_D.Validate_Object(root.InnerText, out valaux)) o = valaux;
			}	
			else if (opp is bool)
			{
				ba = root.InnerText == "true";
				o = ba;
			}
			else if (opp is DateTime)
			{
				if (DateTime.TryParse(root.InnerText, out ctim)) o = ctim;
			}
			else  o = root.InnerText;
			return o;
		}

		/// <summary>
		/// ss[0] is the element name and is skipped, and pairs from index 1 become attributes.
		/// Example: {"Item", "index", "3"} sets index="3". Arrays of two or fewer entries set
		/// nothing.
		/// </summary>
		private static void setAttr(XmlElement root, string[] ss)
		{
			int n, i;
			n = ss.Length;
            if (n > 2)
			{
				i = 1;
				while(i < n)
				{
					root.SetAttribute(ss[i], ss[i+1]);
					i += 2;
				}
			}
		}

		/// <summary>
		/// Reads or writes o under root, with nameXML as the child element's name; a "|"-separated
		/// tail of nameXML gives attribute pairs written on save. A null o makes a control call
		/// instead of a data call. On load, a missing child mostly leaves o unchanged.
		/// </summary>
		public static void LoadSave_Object_XML(string nameXML, string nameElXML, object o, XmlElement root)
		{
			if (!coOK) return;
			string[] ss = null;
			XmlElement elm_act, elm_dr;
			XmlAttribute a;
			NamedData nd;
			int i, count = 0;
			string choice = "";
			object ob = null, ob2 = null;

			// Control names start with "#_": "unitsON" and "unitsOFF" switch unit attributes,
			// "dummyOFF" ends grouping, and any other name opens a grouping element that later
			// calls use as their root. These words are matched with Contains. Example:
			// "#_Setup|ver|2" on save creates a Setup element with ver="2".
			if (o == null)
			{
				if (nameXML != null)
				if (nameXML.Length > 2)
				{
					if (nameXML[0] == '#' && nameXML[1] == '_')
					{
						ss = nameXML.Remove(0, 2).Split('|');
						nameXML = ss[0];
						if (nameXML.Contains("unitsON"))
						{
							coSetAttributeUnit = true;
							return;
						}
						if (nameXML.Contains("unitsOFF"))
						{
							coSetAttributeUnit = false;
							return;
						}
						if (nameXML.Contains("dummyOFF"))
						{
							coSetDummyNodeXML = false;
							return;
						}
						if (coLoad)
						{
							// On load a missing grouping element leaves elmDummy null, and every
							// data call made while grouping is on then returns without reading.
							elmDummy = (XmlElement)root.SelectSingleNode(nameXML);
						}
						else
						{
							elmDummy = newXMLelement(nameXML, "", root);
							setAttr(elmDummy, ss);
						}
						coSetDummyNodeXML = true;
					}
				}
				return;
			}
			else
			{
				if (coSetDummyNodeXML)
				{
					if (elmDummy == null) return;
					root = elmDummy;
				}
			}
			XmlElement elm_main = root;
			if (nameXML != "")
			{
				// Example: "Width|index|2" gives the element name Width, and ss is passed on, so
				// saving adds index="2".
				ss = nameXML.Split('|');
				nameXML = ss[0];
			}
            // Val changes on load only once Alpha, Red, Green and Blue have all parsed. Save
            // writes nothing for Color.Empty, so such a value is not restored on load.
            if (o is Color_N)
            {
                Color c = Color.Empty;
                if (coLoad)
                {
                    if (nameXML != "")
                    {
                        int al = 255, rot = 255, grun = 255, blau = 255;
                        root = (XmlElement)root.SelectSingleNode(nameXML);
                        if (root == null) return;
                        elm_act = (XmlElement)root.SelectSingleNode("Alpha");
                        if (Int32.TryParse(elm_act.InnerText, out al))
                        {
                            elm_act = (XmlElement)root.SelectSingleNode("Red");
                            if (Int32.TryParse(elm_act.InnerText, out rot))
                            {
                                elm_act = (XmlElement)root.SelectSingleNode("Green");
                                if (Int32.TryParse(elm_act.InnerText, out grun))
                                {
                                    elm_act = (XmlElement)root.SelectSingleNode("Blue");
                                    if (Int32.TryParse(elm_act.InnerText, out blau))
                                    {
                                        c = Color.FromArgb(al, rot, grun, blau);
                                        if (o is Color_N) (o as Color_N).Val = c;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (o is Color_N) c = (o as Color_N).Val;
                    if (c != Color.Empty)
                    {
                        root = newXMLelement(nameXML, "", root, ss);
                        elm_act = newXMLelement("Alpha", c.A.ToString(), root);
                        elm_act = newXMLelement("Red", c.R.ToString(), root);
                        elm_act = newXMLelement("Green", c.G.ToString(), root);
                        elm_act = newXMLelement("Blue", c.B.ToString(), root);
                    }
                }
            }
            else if (o is C_SimpleArrayList)
			{
				// The list is cleared first, even when the element is missing. An absent count
				// attribute leaves count 0, and one that does not parse is replaced by the child
				// count; values load only if the child count matches. Example: count="3" with
				// three children loads three values, while with two children the list stays empty.
				kindSimpleArrayList kind = (o as C_SimpleArrayList).kind;
				if (coLoad)
				{
					(o as C_SimpleArrayList).List.Clear();
					if (nameXML != "") root = (XmlElement)root.SelectSingleNode(nameXML);
					if (root != null)
					{
						a = (XmlAttribute)root.Attributes.GetNamedItem("count");
						if (a != null)
						{
							if (!int.TryParse(a.InnerXml, out count)) count = root.ChildNodes.Count;
						}
						if (root.ChildNodes.Count == count)
						{
							elm_act = root;
							int iaux;
							double daux;
							for (int j = 0; j < count; j++)
							{
								root = (XmlElement)root.ChildNodes.Item(j);
								a = (XmlAttribute)root.Attributes.GetNamedItem("index");
								if (int.TryParse(a.InnerXml, out i))
								{
                                    // The index attribute must parse and be below count, but
                                    // values are appended in document order rather than placed at
                                    // that index; unparsable numbers become 0 or 0.0.
                                    if (i < count)
									{
										if (kind == kindSimpleArrayList.integer_)
										{
											if (Int32.TryParse(root.InnerText, out iaux)) (o as C_SimpleArrayList).Add(iaux);
											else (o as C_SimpleArrayList).Add(0);
										}
										else if (kind == kindSimpleArrayList.double_)
										{
											if (root.InnerText == "NaN") (o as C_SimpleArrayList).Add(Double.NaN);
											else if (Double.TryParse(root.InnerText, out daux)) (o as C_SimpleArrayList).Add(daux);
											else (o as C_SimpleArrayList).Add(0.0);
										}
										else if (kind == kindSimpleArrayList.string_)
										{
											(o as C_SimpleArrayList).Add(root.InnerText);
										}
                                        else if (kind == kindSimpleArrayList.String_NV)
                                        {
                                            String_NV snv;
                                            if ((o as C_SimpleArrayList).create_object != null)
                                                snv = (String_NV)(o as C_SimpleArrayList).create_object(j);
                                            else snv = new String_NV();
                                            // The empty name makes the recursive call read the
                                            // String_NV from this child itself.
                                            LoadSave_Object_XML("", "", snv, root);
                                            (o as C_SimpleArrayList).Add(snv);
                                        }
									}
								}
								root = elm_act;
							}
						}
					}
				}
				else
				{
					// An empty list writes no element at all, so on load it is found missing and
					// stays cleared.
					count = (o as C_SimpleArrayList).CountVal();
					if (count > 0)
					{
						CountObjectsReadingWriting = count;
						root = newXMLelement(nameXML, "", root, ss);
						root.SetAttribute("count", count.ToString());
						elm_act = root;
						for (int j = 0; j < count; j++)
						{
							ob = (o as C_SimpleArrayList).List[j];
							// Each value is written through its ToString under nameElXML, with its
							// position as the index attribute.
							elm_dr = newXMLelement(nameElXML, ob.ToString(), root);
							elm_dr.SetAttribute("index", j.ToString());
							root = elm_act;
						}
					}
				}
			}
			else if (o is VariantData_NV)
			{
				// Two elements are used: nameXML + "_Selection" holds dd.CI and is handled first,
				// and nameXML holds the value. Example: the name Mode gives Mode_Selection and
				// Mode.
				VariantData_NV dd = (VariantData_NV)o;
				if (coLoad)
				{
					if (nameXML != "")
					{
						LoadSave_Object_XML(nameXML + "_Selection", "", dd.CI, root);
						newXMLelement(nameXML, "", root, ss);
						root = (XmlElement)root.SelectSingleNode(nameXML);
						if (root != null)
						{
							// The value EditedObject puts in ob2 serves o_XML only as a type
							// sample; a parsed result goes back through EditedObject(false, ...).
							dd.EditedObject(true, ref ob2);//ob2 hier leer
							ob = o_XML(root, ob2);
							if (ob != null) dd.EditedObject(false, ref ob);
						}
					}
				}
				else
				{
					nd = (o as C_BaseData_N).getNamedData();
					dd.setActNr(-1);
					LoadSave_Object_XML(nameXML + "_Selection", "", dd.CI, root);
					newXMLelement(nameXML, dd.ToString(), root, ss);
					if (coSetAttributeUnit)
					{
						string n = SC_D.sUnit(nd, false);
						if (n != "") elmNew.SetAttribute("unit", n);
					}
				}
			}
			else if (o is C_Erg)
			{
				// The Error attribute, or an empty string when it is absent, is passed to setData
				// along with the text; saving adds the attribute only when OK is false.
				if (coLoad)
				{
					if (nameXML != "")
					root = (XmlElement)root.SelectSingleNode(nameXML);
					if (root != null)
					{
						a = (XmlAttribute)root.Attributes.GetNamedItem("Error");
						if (a != null) choice = a.InnerXml;
						(o as C_Erg).setData(root.InnerText, choice);
					}
				}
				else
				{
					newXMLelement(nameXML, o.ToString(), root, ss);
					if (!(o as C_Erg).OK)
					{
						elmNew.SetAttribute("Error", (o as C_Erg).sError);
					}
				}
			}
            else if (o is C_OK)
            {
                // OK is set only when the text yields a value under o_XML's bool rule; when it is
                // false, the Error attribute is read into sError.
                if (coLoad)
                {
                    if (nameXML != "")
                        root = (XmlElement)root.SelectSingleNode(nameXML);
                    if (root != null)
                    {
                        bool cOK = false;
                        ob = o_XML(root, cOK);
                        if (ob != null)
                        {
                            (o as C_OK).OK = (bool)ob;
                            if (!(o as C_OK).OK)
                            {
                                a = (XmlAttribute)root.Attributes.GetNamedItem("Error");
                                (o as C_OK).sError = a.InnerXml;
                            }
                        }
                    }
                }
                else
                {
                    newXMLelement(nameXML, o.ToString(), root, ss);
                    if (!(o as C_OK).OK)
                    {
                        elmNew.SetAttribute("Error", (o as C_OK).sError);
                    }
                }
            }
            else if (o is DateTime_N || o is DateTime_NV)
			{
				DateTime nct = DateTime.Now;
				// Two stored forms are accepted: Year, Month, Day, Hour and Minutes children with
				// an optional Seconds, or, when there is no Year child, a date string in the
				// element text. Val changes only if all required parts parse, and seconds outside
				// 0..60 or unparsable become 0.
				if (coLoad)
				{
					bool coDateOK = false;
					if (nameXML != "")
					{
						int ii, year = DateTime.Today.Year, month = 1, day = 1;
						int hours = 0, minutes = 0, seconds = 0;
						root = (XmlElement)root.SelectSingleNode(nameXML);
						if (root == null) return;
						elm_act = (XmlElement)root.SelectSingleNode("Year");
						if (elm_act != null)
						{
							if (Int32.TryParse(elm_act.InnerText, out ii))
							{
								year = ii;
								elm_act = (XmlElement)root.SelectSingleNode("Month");
								if (Int32.TryParse(elm_act.InnerText, out ii))
								{
									month = ii;
									elm_act = (XmlElement)root.SelectSingleNode("Day");
									if (Int32.TryParse(elm_act.InnerText, out ii))
									{
										day = ii;
										elm_act = (XmlElement)root.SelectSingleNode("Hour");
										if (Int32.TryParse(elm_act.InnerText, out ii))
										{
											hours = ii;
											elm_act = (XmlElement)root.SelectSingleNode("Minutes");
											if (Int32.TryParse(elm_act.InnerText, out ii))
											{
												minutes = ii;
												elm_act = (XmlElement)root.SelectSingleNode("Seconds");
												if (elm_act != null)
												{
													if (Int32.TryParse(elm_act.InnerText, out ii))
													{
														if (ii < 0 || ii > 60) ii = 0;
													}
													else ii = 0;
													seconds = ii;
												}
												nct = new DateTime(year, month, day, hours, minutes, seconds);
												coDateOK = true;
											}
										}
									}
								}
							}
						}
						else
						{
							coDateOK = DateTime.TryParse(root.InnerText, out nct);
						}
					}
					if (coDateOK)
					{
						if (o is DateTime_N) (o as DateTime_N).Val = nct;
						else if (o is DateTime_NV) (o as DateTime_NV).Val = nct;
					}
				}
				else
				{
					if (o is DateTime_N) nct = (o as DateTime_N).Val;
					else nct = (o as DateTime_NV).Val;
					root = newXMLelement(nameXML, "", root, ss);
					elm_act = newXMLelement("Year", nct.Year.ToString(), root);
					elm_act = newXMLelement("Month", nct.Month.ToString(), root);
					elm_act = newXMLelement("Day", nct.Day.ToString(), root);
					elm_act = newXMLelement("Hour", nct.Hour.ToString(), root);
					elm_act = newXMLelement("Minutes", nct.Minute.ToString(), root);
					// Seconds are written only when non-zero, and a missing Seconds loads as 0.
					if (nct.Second > 0) elm_act = newXMLelement("Seconds", nct.Second.ToString(), root);
				}
			}
			else if (o is C_MainResult)
			{
				C_MainResult mr = (C_MainResult)o;
				if (coLoad)
				{
					if (nameXML != "")
					{
						root = (XmlElement)root.SelectSingleNode(nameXML);
						if (root == null) return;
						elm_act = (XmlElement)root.SelectSingleNode("Value_SI");
						// OK follows the parse result, so an unparsable Value_SI loads as not OK.
						if (elm_act != null) mr.OK = Double.TryParse(elm_act.InnerText, out mr.Value);
						elm_act = (XmlElement)root.SelectSingleNode("Text");
						if (elm_act != null) mr.sValue_ = elm_act.InnerText;
					}
				}
				else
				{
					// Value_SI is written only for an OK result, with its unit in SI; Text carries
					// the display string, with the unit from the other sUnit overload.
					nd = SC_D.getNamedData(mr.Index_NamedData);
					root = newXMLelement(nameXML, "", root, ss);
					if (mr.OK)
					{
						elm_act = newXMLelement("Value_SI", mr.Value.ToString(), root);
						if (coSetAttributeUnit)
						{
							string n = SC_D.sUnit(nd.NumUnit, TUnitSystem.usSI, false);
							if (n != "") elmNew.SetAttribute("unit", n);
						}
					}
					elm_act = newXMLelement("Text", mr.sValue_, root);
					if (coSetAttributeUnit)
					{
						string n = SC_D.sUnit(nd.NumUnit, false);
						if (n != "") elmNew.SetAttribute("unit", n);
					}
				}
			}
			else if (o is Image_N)
			{
				Image_N n = (Image_N)o; 
				if (coLoad)
				{
					if (nameXML != "") root = (XmlElement)root.SelectSingleNode(nameXML);
					if (root != null)
					{
						string auxs = root.InnerText;
						// The text is base64 of the encoded image bytes, decoded back into barrImg
						// before readFrombarrImg builds the image.
						n.barrImg = Convert.FromBase64String(auxs);
						n.readFrombarrImg();
					}
				}
				else
				{
					if (n.image != null)
					{
						// A null image writes nothing; otherwise set_barrImg(false) prepares
						// barrImg for encoding.
						n.set_barrImg(false);
						string s64 = Convert.ToBase64String(n.barrImg);
						newXMLelement(nameXML, s64, root, ss);
					}
				}
			}
			else if (o is C_BaseData_N)
			{
				if (coLoad)
				{
					if (nameXML != "") root = (XmlElement)root.SelectSingleNode(nameXML);
					if (root != null)
					{
						(o as C_BaseData_N).EditedObject(true, ref ob2);//ob2 hier leer
						ob = o_XML(root, ob2);
						if (ob != null) (o as C_BaseData_N).EditedObject(false, ref ob);
					}
				}
				else
				{
					nd = (o as C_BaseData_N).getNamedData();
					newXMLelement(nameXML, o.ToString(), root, ss);
					if (coSetAttributeUnit)
					{
						string n = SC_D.sUnit(nd, false);
						if (n != "") elmNew.SetAttribute("unit", n);
					}
					// For these values the same ToString is taken again with coSavingXML false and
					// stored as the choice attribute, so text and choice can differ; coSavingXML
					// is set back to true afterwards.
					if (nd.IndexList > 0)
					{
						coSavingXML = false;
						string aux = o.ToString();
						if (aux != "") elmNew.SetAttribute("choice", aux);
						coSavingXML =true;
					}
				}
			}
			else if (o is C_Basic)
			{
				if (coLoad)
				{
					// With a name, the object reads from that child and nothing happens if the
					// child is missing; with an empty name it reads from root directly.
					if (nameXML != "")
					{
						root = (XmlElement)root.SelectSingleNode(nameXML);
						if (root != null) (o as C_Basic).LoadSave_XML(root, -1);
					}
					else (o as C_Basic).LoadSave_XML(root, -1);
				}
				else
				{
					// newXMLelement leaves the new element, or root for an empty name, in elmNew,
					// which becomes the object's root.
					newXMLelement(nameXML, "", root, ss);
					(o as C_Basic).LoadSave_XML(elmNew, -1);
				}
			}
			else if (o is Array)
			{
				// Only the first dimension is used. Load fills the existing elements in child
				// order under the same count check as the lists. C_Basic elements get the child
				// and j when nameElXML is empty and -1 otherwise; other elements load through a
				// recursive call on the child.
				if (coLoad)
				{
					if (nameXML != "") root = (XmlElement)root.SelectSingleNode(nameXML);
					if (root != null)
					{
						a = (XmlAttribute)root.Attributes.GetNamedItem("count");
						if (a != null)
						{
							if (!int.TryParse(a.InnerXml, out count)) count = root.ChildNodes.Count;
						}
						if (root.ChildNodes.Count == count)
						{
							elm_act = root;
							for (int j = 0; j < count; j++)
							{
								root = (XmlElement)root.ChildNodes.Item(j);
								a = (XmlAttribute)root.Attributes.GetNamedItem("index");
								if (int.TryParse(a.InnerXml, out i))
								{
                                    if (i < count)
									{
										ob = (o as Array).GetValue(j);
										if (ob is C_Basic)
										{
											if (nameElXML == "") (ob as C_Basic).LoadSave_XML(root, j);
											else (ob as C_Basic).LoadSave_XML(root, -1);
										}
										else LoadSave_Object_XML("", "", ob, root);
									}
								}
								root = elm_act;
							}
						}
					}
				}
				else
				{
					count = (o as Array).GetLength(0);
					if (count > 0)
					{
						CountObjectsReadingWriting = count;
						root = newXMLelement(nameXML, "", root, ss);
						root.SetAttribute("count", count.ToString());
						elm_act = root;
						for (int j = 0; j < count; j++)
						{
							ob = (o as Array).GetValue(j);
							// With no element name only C_Basic elements are saved, each given
							// root and its position j. Otherwise each element gets a child named
							// from nameElXML|index|j, for example Item|index|0 for the first.
							if (nameElXML == "")
							{
								if (ob is C_Basic) ((C_Basic)ob).LoadSave_XML(root, j);
							}
							else LoadSave_Object_XML(nameElXML + "|index|" + j.ToString(), "", ob, root);
							root = elm_act;
						}
					}
				}
			}
			else if (o is C_BasicArrayList)
			{
				// Unlike the array case, the list is rebuilt: it is cleared and refilled with
				// count new objects from createObject before any child is read, and each child
				// loads into the element its index attribute names. Example: a child with
				// index="2" loads element 2, whatever its position in the document.
				if (coLoad)
				{
					if (nameXML != "") root = (XmlElement)root.SelectSingleNode(nameXML);
					if (root != null)
					{
						a = (XmlAttribute)root.Attributes.GetNamedItem("count");
						if (a != null)
						{
							if (!int.TryParse(a.InnerXml, out count)) count = root.ChildNodes.Count;
						}
						if (root.ChildNodes.Count == count)
						{
							(o as C_BasicArrayList).Clear();
							for (int j = 0; j < count; j++)  (o as C_BasicArrayList).Add((o as C_BasicArrayList).createObject());
							elm_act = root;
							for (int j = 0; j < count; j++)
							{
								root = (XmlElement)root.ChildNodes.Item(j);
								a = (XmlAttribute)root.Attributes.GetNamedItem("index");
								if (int.TryParse(a.InnerXml, out i))
								{
                                    if (i < count)
									{
										C_Basic o3 = (C_Basic)(o as C_BasicArrayList)[i];
										if (nameElXML == "") o3.LoadSave_XML(root, j);
										else o3.LoadSave_XML(root, -1);
									}
								}
								root = elm_act;
							}
						}
					}
				}
				else
				{
					// An empty list writes no element; on load the missing element leaves the list
					// as it was.
					count = (o as C_BasicArrayList).Count;
					if (count > 0)
					{
						CountObjectsReadingWriting = count;
						root = newXMLelement(nameXML, "", root, ss);
						root.SetAttribute("count", count.ToString());
						elm_act = root;
						for (int j = 0; j < count; j++)
						{
							ob = (o as C_BasicArrayList)[j];
							if (nameElXML == "")
							{
								((C_Basic)ob).LoadSave_XML(root, j);
							}
							else LoadSave_Object_XML(nameElXML + "|index|" + j.ToString(), "", ob, root);
							root = elm_act;
						}
					}
				}
			}
		}
		#endregion
				
	}//end class
}
