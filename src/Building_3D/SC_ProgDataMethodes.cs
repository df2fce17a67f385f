/*
 * Checks input data before a calculation, records the first error and any warnings, fills the
 * result lists shown in the main window, and swaps the dialog forms embedded in it. The
 * CheckObject_Calc family tests objects with isOK. On a failure it goes through setErrorAfterCheck
 * to addErrorText, which sets OKcalc to false, so later checks in the same pass do nothing and
 * only the first error is kept. Data_Changed is registered as the change callback in InitData; it
 * reruns the check and notifies the active form unless IgnoreDataChanged is in effect. Several
 * methods use an object's objects_ list as scratch space: it is cleared, filled by getObjects,
 * read, and cleared again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using OpenTK;
using BranoRia;
using JALLELIO;
using RS_Forms;
using TallaNia;



namespace Building_3D
{
	public static partial class SC_ProgData
	{
		/// <summary>
		/// Runs on every data change. SC_D is notified first, then CheckData runs, and only after
		/// that is OKcalc copied, so OKcalcPreviousCheck holds the result of this check.
		/// FillErrorResults_Form_InfoInMainWindow reads it later to decide whether the info forms
		/// must be rebuilt.
		/// </summary>
		public static void Data_Changed( object sender, object o )
		{
			if ( NotIgnoreDataChanged )
			{
				SC_D.Data_Changed();
				CheckData();
				OKcalcPreviousCheck = OKcalc;
				ActForm_DoDefault( Num_BaseDialogDefault.Data_Changed );
			}
		}

		public static void GeometryChanged()
		{
			// Only sets the flag; nothing is rebuilt here.
			VariantCalc.openGL.ListPolygon.coChanged = true;
		}

		/// <summary>
		/// Both switches are turned off together and must be turned back on with
		/// StopIgnoreDataChanged; until then Data_Changed does nothing.
		/// </summary>
		public static void IgnoreDataChanged()
		{
			NotIgnoreDataChanged = false;
			SC_D.AcceptDataChange_ = false;
		}
		public static void StopIgnoreDataChanged()
		{
			NotIgnoreDataChanged = true;
			SC_D.AcceptDataChange_ = true;
		}

		/// <summary>
		/// Resets every used-and-filled result of the variant to empty text, zero and not OK. The
		/// shared objects_ list is cleared before getObjects so only this call's objects are
		/// visited, and cleared again afterwards so it holds no leftover references.
		/// </summary>
		public static void SetAllResultsNotOK_( d_Variant pVar )
		{
			pVar.Results.objects_.Clear();
			pVar.Results.getObjects( Num_GetObjects.used_and_filled );
			foreach( C_MainResult mainResult in pVar.Results.objects_ )
			{
				mainResult.sValue_ = "";
				mainResult.Value = 0;
				mainResult.OK = false;
			}
			pVar.Results.objects_.Clear();
		}

		/// <summary>
		/// contload erkennt Eingabe "#FiCj"
		/// i = 1,2, .... j beliebig
		/// 
		/// Nr auf FilesData und Spalte nr bezogen
		/// 
		/// </summary>
		public static bool FileColumn_OK( bool setFileCountUsed, object o, out Int32 nrFile, out Int32 nrColumn )
		{
			bool OK = false;

			// The out values are written as soon as parsing succeeds, so they can hold parsed
			// numbers even when the method returns false.
			nrFile = 0;
			nrColumn = 0;

			if ( o is String_NV )
			{

				string s = (( String_NV )o).s;
				string sFile = "";
				string sColumn = "";
				int l = s.Length;

				// At least five characters are needed, so "#F1C" is rejected and "#F1C1" is the
				// shortest accepted form.
				if ( l > 4 )
				{
					if ( s[0] == '#' )
					{
						int iAct = -1;

						// For "#F2C3": 'F' at index 1 starts the file part, '2' goes to sFile, 'C'
						// switches to the column part, and '3' goes to sColumn. An 'F' at any
						// other position is appended as a plain character, which makes the later
						// parse fail.
						for ( int i = 1; i < l; i++ )
						{
							if ( ( s[i] == 'F' || s[i] == 'f' ) && i == 1 )
								iAct = 1;
							else
							if ( s[i] == 'C' || s[i] == 'c' )
								iAct = 2;
							else 
							{
								if ( iAct == 1 )
									sFile += s[i].ToString();
								else
								if ( iAct == 2 )
									sColumn += s[i].ToString();
							}
						}

						// An empty sFile or sColumn, for example when index 1 is not 'F' or no 'C'
						// follows, fails TryParse and the result is false.
						if ( Int32.TryParse( sFile, out nrFile ) )
						{
							if ( Int32.TryParse( sColumn, out nrColumn ) )
							{
								if ( nrFile > 0 && nrColumn > 0 )
								{
									// The numbers are one-based, so file 2 is ListFiles[1] and
									// column 3 is ListColumn[2].
									if ( d.FilesData.ListFiles.Count >= nrFile )
									{
										d_File f = ( d_File ) d.FilesData.ListFiles[nrFile - 1];

										if ( setFileCountUsed )
										{
											// The first use of a file gives it the next
											// ActIndexFile. Later uses only raise CountUsed, so
											// each file gets one index per counting run until
											// setActIndexObjectsToZero resets the counter.
											if ( f.CountUsed == 0 )
											{
												f.index_dll = ActIndexFile;
												ActIndexFile++;
											}

											f.CountUsed++;
										}

										if ( f.ListColumn.Count >= nrColumn )
										{
											d_FileColumn c = ( d_FileColumn ) f.ListColumn[nrColumn - 1];

											// The reference counts as valid only when the column's
											// unit value is zero or positive.
											OK = c.Unit.Val >= 0;
										}
									}
								}
							}
						}
					}
				}
			}
			return OK;
		}

		public static bool CheckSpecialCoding_OK( object o, NamedData nd, out string ertext )
		{
			ertext = "";
			bool OK = false;

			return OK;

		}

		/// <summary>
		/// Returns true only if CheckSpecialCoding_OK accepts the object. Otherwise it reports "Not
		/// valid data: &lt;name&gt;." plus any extra text from that check and returns false, which
		/// callers use to stop checking further objects.
		/// </summary>
		private static bool setErrorAfterCheck( object o, object CalcObject, Int32[] IndexPages )
		{
			string ertext;
			NamedData nd = ( o as C_BaseData_N ).getNamedData();

			if ( CheckSpecialCoding_OK( o, nd, out ertext ) )
				return true;
			else
			{
				string es = SC_D.tr( "Not valid data" ) + ": " + SC_D.Name_( nd ) + ".";

				addErrorText( es + ertext, CalcObject, IndexPages );

				return false;
			}
		}
		/// <summary>
		/// Like the plain overload, but TextBeforeAfter is joined with a space in front of the
		/// message when coTextBefore is true, and after it otherwise.
		/// </summary>
		private static bool setErrorAfterCheck( object o, object CalcObject, string TextBeforeAfter, Int32[] IndexPages, bool coTextBefore )
		{
			string ertext;
			NamedData nd = ( o as C_BaseData_N ).getNamedData();

			if ( CheckSpecialCoding_OK( o, nd, out ertext ) )
				return true;
			else
			{
				string es = SC_D.tr( "Not valid data" ) + ": " + SC_D.Name_( nd ) + ".";

				if ( coTextBefore )
					es = TextBeforeAfter + " " + es;
				else
					es = es + " " + TextBeforeAfter;

				addErrorText( es + ertext, CalcObject, IndexPages );

				return false;
			}
		}
		/// <summary>
		/// TextBefore is put in front without a separating space, and TextAfter takes the place of
		/// the closing period.
		/// </summary>
		private static bool setErrorAfterCheck( string TextBefore, object o, object CalcObject, string TextAfter, Int32[] IndexPages )
		{
			string ertext;
			NamedData nd = ( o as C_BaseData_N ).getNamedData();

			if ( CheckSpecialCoding_OK( o, nd, out ertext ) )
				return true;
			else
			{
				string es = TextBefore + SC_D.tr( "Not valid data" ) + ": " + SC_D.Name_( nd ) + TextAfter;

				addErrorText( es + ertext, CalcObject, IndexPages );
				return false;
			}
		}
		/// <summary>
		/// TextBeforeName goes between the colon and the object's name, as in "Not valid data: Zone
		/// 1: &lt;name&gt;." when TextBeforeName is "Zone 1: ".
		/// </summary>
		private static bool setErrorAfterCheck( object o, object CalcObject, string TextBeforeName, Int32[] IndexPages )
		{
			string ertext;
			NamedData nd = ( o as C_BaseData_N ).getNamedData();

			if ( CheckSpecialCoding_OK( o, nd, out ertext ) )
				return true;
			else
			{
				string es =  SC_D.tr( "Not valid data" ) + ": " + TextBeforeName + SC_D.Name_( nd ) + ".";

				addErrorText( es + ertext, CalcObject, IndexPages );
				return false;
			}
		}

		/// <summary>
		/// Does nothing once an error has been recorded in this pass (OKcalc false); objects that
		/// are not C_BaseData_N are skipped.
		/// </summary>
		public static void CheckObject_Calc( object o, object CalcObject, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				if ( o is C_BaseData_N )
				{
					if ( !( o as C_BaseData_N ).isOK() )
						setErrorAfterCheck( o, CalcObject, IndexPages );
				}
			}
		}

		/// <summary>
		/// A failing object is reported only if it is a String_NV that is also not acceptable under
		/// isOK_NotEmpty; other failing types pass silently.
		/// </summary>
		public static void CheckObjectOptional_Calc( object o, object CalcObject, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				if ( o is C_BaseData_N )
				{
					if ( !( o as C_BaseData_N ).isOK() )
					{
						if ( o is String_NV )
						{
							bool OK = ( o as String_NV ).isOK_NotEmpty();

							if ( !OK )
								OK = setErrorAfterCheck( o, CalcObject, IndexPages );
						}
					}
				}
			}
		}

		/// <summary>
		/// Once one object fails and is reported, OK stays false and the remaining objects are
		/// skipped, so at most one error comes from one array.
		/// </summary>
		public static void CheckObject_Calc( object[] oo, object CalcObject, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				bool OK = true;

				foreach ( object o in oo )
				{
					if ( OK )
					{
						if ( o is C_BaseData_N )
						{
							OK = ( o as C_BaseData_N ).isOK();

							if ( !OK )
								OK = setErrorAfterCheck( o, CalcObject, IndexPages );
						}
					}
				}
			}
		}

		public static void CheckObject_Calc( object o, object CalcObject, string TextBefore, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				if ( o is C_BaseData_N )
				{
					if ( !( o as C_BaseData_N ).isOK() )
						setErrorAfterCheck( o, CalcObject, TextBefore, IndexPages, true );
				}
			}
		}
		public static void CheckObject_Calc( object o, object CalcObject, string TextBeforeAfter, bool coTextBefore, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				if ( o is C_BaseData_N )
				{
					if ( !( o as C_BaseData_N ).isOK() )
						setErrorAfterCheck( o, CalcObject, TextBeforeAfter, IndexPages, coTextBefore );
				}
			}
		}


		public static void CheckObject_Calc( object[] oo, object CalcObject, string TextBefore, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				bool OK = true;

				foreach ( object o in oo )
				{
					if ( OK )
					{
						if ( o is C_BaseData_N )
						{
							OK = ( o as C_BaseData_N ).isOK();

							if ( !OK )
								OK = setErrorAfterCheck( o, CalcObject, TextBefore, IndexPages, true );
						}
					}
				}
			}
		}
		public static void CheckObjectOptional_Calc( object[] oo, object CalcObject, string TextBefore, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				bool OK = true;

				foreach ( object o in oo )
				{
					if ( OK )
					{
						if ( o is C_BaseData_N )
						{
							if ( !( o as C_BaseData_N ).isOK() )
							{
								if ( o is String_NV )
								{
									OK = ( o as String_NV ).isOK_NotEmpty();

									if ( !OK )
										OK = setErrorAfterCheck( o, CalcObject, TextBefore, IndexPages, true );
								}
							}
						}
					}
				}
			}
		}
		//[0] -> 1
		//[1] -> 2
		// Rückgabewert 1 oder 2 falls einer der beiden oo - Bereiche in Ordnung ist
		//oo[0 .. CountGroup1-1] belongs to group1 oo[CountGroup1..oo.Length - 1] belongs to group2
		public static int CheckObjectOptional_Alternative( bool coSetErrorCalc, Int32 CountGroup1, object[] oo, object CalcObject, string TextBeforeAfter, bool coTextBefore, params Int32[] IndexPages )
		{
			// Returns 1 if the first group is valid, 2 if only the second is, and -1 if neither is
			// or the check is skipped. With CountGroup1 = 2 and five objects, oo[0..1] form group
			// 1 and oo[2..4] form group 2.
			int groupOK = -1;
			bool OKcheck = true;

			if ( coSetErrorCalc )
				OKcheck = OKcalc;

			if ( OKcheck )
			{
				bool[] groupOK_ = new bool[2];

				int k0 = 0;
				int k1 = CountGroup1;

				object o;
				object FirstInvalidObject = null;

				// The first pass walks oo[0..CountGroup1-1]; the bounds are then moved so the
				// second pass walks the rest. Only String_NV entries are tested, so an empty group
				// or one without strings counts as valid.
				for ( int g = 0; g < 2; g++ )
				{
					groupOK_[g] = true;

					for ( int k = k0; k < k1; k++ )
					{
						o = oo[k];

						if ( o is String_NV )
						{
							if ( !( o as String_NV ).isOK() )
							{
								groupOK_[g] = false;

								if ( FirstInvalidObject == null )
									FirstInvalidObject = o;
							}
						}
					}

					k0 = CountGroup1;
					k1 = oo.Length;
				}

				// An error is reported only when both groups fail, and it names the first invalid
				// string found, which always lies in group 1 if that group has one.
				if ( coSetErrorCalc && !groupOK_[0] && !groupOK_[1] )
				{
					setErrorAfterCheck( FirstInvalidObject, CalcObject, TextBeforeAfter, IndexPages, coTextBefore );
				}

				// Group 1 takes precedence: if both groups are valid the result is 1.
				if ( groupOK_[0] )
					groupOK = 1;
				else
					if ( groupOK_[1] )
						groupOK = 2;
			}

			return groupOK;
		}
		public static void CheckObjectOptional_Calc( object[] oo, object CalcObject, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				bool OK = true;

				foreach ( object o in oo )
				{
					if ( OK )
					{
						if ( o is C_BaseData_N )
						{
							if ( !( o as C_BaseData_N ).isOK() )
							{
								if ( o is String_NV )
								{
									OK = ( o as String_NV ).isOK_NotEmpty();

									if ( !OK )
										OK = setErrorAfterCheck( o, CalcObject, IndexPages );
								}
							}
						}
					}
				}
			}
		}

		public static void CheckObject_Calc( object[] oo, object CalcObject, string TextBeforeAfter, bool coTextBefore, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				bool OK = true;

				foreach ( object o in oo )
				{
					if ( OK )
					{
						if ( o is C_BaseData_N )
						{
							OK = ( o as C_BaseData_N ).isOK();

							if ( !OK )
								OK = setErrorAfterCheck( o, CalcObject, TextBeforeAfter, IndexPages, coTextBefore );
						}
					}
				}
			}
		}
		public static void CheckObject_Calc( string TextBefore, object[] oo, object CalcObject, string TextAfter, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				bool OK = true;

				foreach ( object o in oo )
				{
					if ( OK )
					{
						if ( o is C_BaseData_N )
						{
							OK = ( o as C_BaseData_N ).isOK();

							if ( !OK )
								OK = setErrorAfterCheck( TextBefore, o, CalcObject, TextAfter, IndexPages );
						}
					}
				}
			}
		}

		/// <summary>
		/// The prefix text goes before the object's name in the message; see the overload of
		/// setErrorAfterCheck that takes TextBeforeName.
		/// </summary>
		public static void CheckObject_Calc( string TextBeforeName, object[] oo, object CalcObject, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				bool OK = true;

				foreach ( object o in oo )
				{
					if ( OK )
					{
						if ( o is C_BaseData_N )
						{
							OK = ( o as C_BaseData_N ).isOK();

							if ( !OK )
								OK = setErrorAfterCheck( o, CalcObject, TextBeforeName, IndexPages );
						}
					}
				}
			}
		}

		/// <summary>
		/// Collects the child objects chosen by NumGetObjects and checks them as one array; an
		/// empty collection is not checked.
		/// </summary>
		public static void CheckObject_Calc( C_Basic o, object CalcObject, Num_GetObjects NumGetObjects, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				o.objects_.Clear();
				o.getObjects( NumGetObjects );
				if ( o.objects_.Count > 0 )
					CheckObject_Calc( o.objects_.ToArray(), CalcObject, IndexPages );
				o.objects_.Clear();
			}
		}
		public static void CheckObject_Calc( C_Basic o, object CalcObject, Num_GetObjects NumGetObjects, string TextBefore, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				o.objects_.Clear();
				o.getObjects( NumGetObjects );
				if ( o.objects_.Count > 0 )
					CheckObject_Calc( o.objects_.ToArray(), CalcObject, TextBefore, IndexPages );
				o.objects_.Clear();
			}
		}

		public static void CheckObjectOptional_Calc( C_Basic o, object CalcObject, Num_GetObjects NumGetObjects, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				o.objects_.Clear();
				o.getObjects( NumGetObjects );

				if ( o.objects_.Count > 0 )
					CheckObjectOptional_Calc( o.objects_.ToArray(), CalcObject, IndexPages );

				o.objects_.Clear();
			}
		}

		/// <summary>
		/// Records ertext as the error when condition is false and no earlier error exists.
		/// </summary>
		public static void CheckCondition_Calc( bool condition, object CalcObject, string ertext, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				if ( !condition )
					addErrorText( ertext, CalcObject, IndexPages );
			}
		}

		/// <summary>
		/// ErgObject is overwritten on each call, so it holds the object of the last added line.
		/// </summary>
		public static void addErgText( string s, object CalcObject )
		{
			if ( setErgError )
			{
				ErgObject = CalcObject;
				ergList.Add( s );
			}
		}
		/// <summary>
		/// Only the first call in a pass has any effect, because OKcalc is set to false at once and
		/// every later call is skipped.
		/// </summary>
		public static void addErrorText( string ErrorText, object CalcObject, params Int32[] IndexPages )
		{
			if ( OKcalc )
			{
				OKcalc = false;

				if ( setErgError )
				{
					ErrorObject_ = CalcObject;

					// A period is appended before splitting, so with multi-line text only the last
					// line gets it.
					if ( !ErrorText.EndsWith( "." ) )
						ErrorText += ".";

					// Each line of a multi-line text becomes its own entry in errorList.
					if ( ErrorText.Contains( "\n" ) )
					{
						string[] t = ErrorText.Split( new char[] { '\n' } );
						foreach ( string s in t )
							errorList.Add( s );

					}
					else
						errorList.Add( ErrorText );

					// A copy of the page indexes is kept so the dialog can later open the page
					// holding the error object.
					Form_BaseIntDialog.IndexPagesFormErrorObject = ( Int32[] )IndexPages.Clone();
					OKcalcActVar = false;

				}

				// During an extra calculation the error is shown at once. doToString fills
				// ObjectNamesList with the path to the error object before the message is built.
				if ( isCalculatingExtra )
				{
					if ( ErrorObject_ != null )
					{
						coToStringWithName = false;
						( ( C_Basic ) ErrorObject_ ).doDefault( Num_doDefault.doToString );
						coToStringWithName = true;
					}

					string sout = getTextObjectNemesList() + "\n";


					foreach ( string s in errorList )
						sout += s + "\n";

					// The "go to" question and the Yes/No buttons appear only when page indexes
					// were passed; otherwise only an OK button is shown.
					bool co = true;
					if ( IndexPages == null )
						co = false;
					else
					if ( IndexPages.Length == 0 )
						co = false;

					MessageBoxButtons mbb = MessageBoxButtons.YesNo;
					if ( co )
						sout += "\n" + SC_D.tr( "Go to error object ?" );
					else
						mbb = MessageBoxButtons.OK;
					if ( SC_D.ShowMessage( sout, entext.CriticalError, mbb, MessageBoxIcon.Error, false ) == DialogResult.Yes )
					{

						if ( co )
							GoToErrorObject();
					}

				}
			}
		}

		/// <summary>
		/// Joins the collected names with " / " and ends with " : ", so ["Variant 1", "Zone 2"]
		/// gives "Variant 1 / Zone 2 : ". An empty list gives an empty string.
		/// </summary>
		public static String getTextObjectNemesList()
		{
		    string s = "";

			for ( int i = 0; i < ObjectNamesList.Count; i++ )
			{
				if ( i == ObjectNamesList.Count - 1 )
					s += ObjectNamesList[i] + " : ";
				else
					s += ObjectNamesList[i] + " / ";
			}
			
			return s;
		}


		/// <summary>
		/// For a C_Basic object, three lines are added: its path, the warning text with a period,
		/// and a blank separator. Other objects get only the last two. The names list is cleared so
		/// the next path starts empty.
		/// </summary>
		public static void addWarning( string WarningText, object o )
		{
			if ( o is C_Basic )
			{
				coToStringWithName = false;
				( ( C_Basic ) o ).doDefault( Num_doDefault.doToString );
				Warnings.Add( getTextObjectNemesList() );
				ObjectNamesList.Clear();
				coToStringWithName = true;
			}

			Warnings.Add( WarningText + "." );
			Warnings.Add( "" );
		}

		/// <summary>
		/// Acts only when the active variant has an error. Clearing coNotForceNewForm makes
		/// coNewForm return true, so a new form is built for the error object. isGoingToErrorObject
		/// is read by doDefault_TreeNode while the object is selected.
		/// </summary>
		public static void GoToErrorObject()
		{
			if ( !OKcalcActVar )
			{
				if ( ErrorObject_ != null )
				{
					coNotForceNewForm = false;

					Form_BaseIntDialog.isGoingToErrorObject = true;
					( ( C_Basic ) ErrorObject_ ).doDefault( Num_doDefault.ToErrorObject );
					Form_BaseIntDialog.isGoingToErrorObject = false;

				}
			}
		}

		/// <summary>
		/// Rebuilds List_MainResult for the active variant according to the selected scope. Nothing
		/// happens in batch mode.
		/// </summary>
		public static void FillList_MainResultsInfoMainWindow()
		{
			if ( coBatchMode )
				return;

			List_MainResult.Clear();

			int[] nrs = null;

			if ( Scope_WUFIplus() )
			{
				nrs = Options.NrsResult_WUFIplus;

				VariantAct.Results.objects_.Clear();
				VariantAct.Results.getObjects( Num_GetObjects.used_and_filled );

				// Results are added in the order of the configured numbers, not the order in
				// Results. Numbers with no matching result add nothing, and a number listed twice
				// adds its result twice.
				foreach ( Int32 n in nrs )
				{
					foreach ( C_MainResult r in VariantAct.Results.objects_ )
						if ( r.Nr == n )
							List_MainResult.Add( r );
				}

				VariantAct.objects_.Clear();

				if ( Scope_DIN4108_2() )
				{
					// Results of heated zones are appended after the variant results.
					foreach ( d_Zone zone in VariantAct.Building.ListZones )
					{
						if ( zone.isHeatedZone() )
						{
							ArrayList aml = zone.DIN4108_2_Zone.getMainResultsDIN4108_2();

							foreach ( C_MainResult cm in aml )
								List_MainResult.Add( cm );
						}
					}
				}
			}
			else
			if ( Scope_PassiveHouse() )
			{
				foreach ( dBuildingPart_PH bp in VariantAct.PH_Variant.ListBuildingTypePH )
				{
					bp.Results.objects_.Clear();
					bp.Results.getObjects( Num_GetObjects.used_and_filled );

					foreach ( C_MainResult cMR in bp.Results.objects_ )
						List_MainResult.Add( cMR );
				}
			}
			else
			if ( Scope_DIN4108_2() )
			{
				VariantAct.Results.objects_.Clear();
				VariantAct.Results.getObjects( Num_GetObjects.used_and_filled );

				foreach ( C_MainResult cMR in VariantAct.Results.objects_ )
				{
					List_MainResult.Add( cMR );
				}

				VariantAct.objects_.Clear();

				// nrMR is the insert position, so zone results go in front of the shared results
				// and keep their zone order. With variant results [A, B] and zones giving [z1] and
				// [z2], the list becomes [z1, z2, A, B].
				int nrMR = 0; //gemeinsame Results

				foreach ( d_Zone zone in VariantAct.Building.ListZones )
				{
					if ( zone.isHeatedZone() )
					{
						ArrayList aml = zone.DIN4108_2_Zone.getMainResultsDIN4108_2();

						foreach ( C_MainResult cm in aml )
						{
							List_MainResult.Insert( nrMR, cm );
							nrMR++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets result LED 0 to 0 for no warnings, 1 for warnings, or 2 for an error, then
		/// refreshes the info forms unless the skip rule below applies.
		/// </summary>
		public static void FillErrorResults_Form_InfoInMainWindow()
		{
			if ( coBatchMode )
				return;


			bool coNewForms = true;

			if ( OKcalcActVar )
			{
				if ( Scope_PassiveHouse() )
				{
					dBuildingPart_PH bp = VariantAct.PH_Variant.getPH_BuildingType( 0 );

					// In this scope the warning state comes from the first building part's warning
					// codes, not from Warnings.
					if ( bp.phpp_case.warningCodes.Count > 0 )
					{
						FormMainWindow.setResLed_( 0, 1 );
					}
					else
						FormMainWindow.setResLed_( 0, 0 );
				}
				else
				{
					if ( Warnings.Count > 0 )
						FormMainWindow.setResLed_( 0, 1 );
					else
						FormMainWindow.setResLed_( 0, 0 );

					if ( Scope_WUFIplus() )
					{
						// The info forms are kept only if the previous check was OK and the
						// show-warnings switch is on and unchanged since it was last shown.
						if ( OKcalcPreviousCheck && FormMainWindow.coShowResultsWarnings && FormMainWindow.coShowResultsWarnings == FormMainWindow.coLastShowResultsWarnings )
							coNewForms = false;
					}
				}
			}
			else
			{
				if ( ErrorObject_ != null )
				{
					// Fills ObjectNamesList with the path of the error object for the refreshed
					// error display.
					coToStringWithName = false;
					( ( C_Basic ) ErrorObject_ ).doDefault( Num_doDefault.doToString );
					coToStringWithName = true;
				}

				FormMainWindow.setResLed_( 0, 2 );
			}

			if ( coNewForms )
				FormInfoInMainWindow_.RefeshErrorResults();
		}

		public static bool GetData_ifCoded( object o, out Int32 nrFile, out Int32 nrColumn )
		{
			bool OKcoded = false;
			nrFile = 0;
			nrColumn = 0;

			return OKcoded;
		}

		public static void setNumbersTo( object o )
		{
			enObjectTypeNr T = ( enObjectTypeNr ) Enum.Parse( typeof( enObjectTypeNr ), o.GetType().Name );
		}

		/// <summary>
		/// Must run before data changes are reported, since it connects Data_Changed to SC_D. It
		/// also builds the caption text and the footnote, which is the caption text followed by the
		/// user's company.
		/// </summary>
		public static void InitData()
		{
			SC_D.setNotifyChange_( new SC_D.Notify_Change( Data_Changed ) );

			ProgramNameVersion = "WUFI®Passive " + SC_D.tr( "V." ) + Application.ProductVersion;
			sFootnote_ = ProgramNameVersion;

			sFootnote_ = sFootnote_ + ": " + CFG.getUserCompany();
		}

		/// <summary>
		/// When the option is set, the building name and the variant name are added after six
		/// spaces, joined by " / " if both are present. For building "House" and variant "V1" the
		/// footnote gains "      House / V1"; empty names are left out.
		/// </summary>
		public static string sFootnote()
		{
			string s = sFootnote_;

			if ( Options.ProjectNameCaseFootnote.Val )
			{
				string s1 = "";

				if ( d.dProjectData.Building_Name.s != "" )
					s1 = d.dProjectData.Building_Name.s;

				if ( VariantAct.Name.s != "" )
				{
					if ( s1 != "" )
						s1 += " / ";

					s1 += VariantAct.Name.s;
				}

				if ( s1 != "" )
					s += "      " + s1;
			}

			return s;
		}

		/// <summary>
		/// In batch mode the caption shows the batch label instead of the file name.
		/// </summary>
		public static string getMainWindowCaption()
		{
			string s = ProgramNameVersion;

			if ( coBatchMode )
				s += " " + SC_D.tr( "Batch mode" );
			else
			{

				if ( fileName != "" )
					s += "          " + fileName;
			}

			return s;
		}
	  
		public static void setVariantAct(d_Variant pV)
    {
				// Switching variants is refused during that calculation.
				if ( isWUFIplusCalculating )
				return; //beim Beenden des Calculators inherit FormOnTopChanged wird das Variant geändert - stört aber wegen isCalculatingExtra

			// Selecting the already active variant does nothing, so no check or refresh runs.
			if ( VariantAct == pV )
				return;
			
			// Clearing this flag forces FillErrorResults_Form_InfoInMainWindow to rebuild the info
			// forms for the new variant.
			OKcalcPreviousCheck = false;

			VariantAct = pV;
			d.NrActVariant.Val = VariantAct.IdentNr.Val;

			FillList_MainResultsInfoMainWindow();

			if ( !coBatchMode )
			{
				formOGL.ObjectSelectedExtern( pV.Building, pV.Building );

				setFontActVariant();

				Options.SetToolTip(VariantAct);
			}

			// The closing change call runs the full data check for the new variant and notifies
			// the active form, unless changes are being ignored.
			Data_Changed( null, pV );
    }

    /// <summary>
    /// Returns false when there is no active form. It returns true when a new form is being forced.
    /// Otherwise it returns false if the active form's data has the same type as o, after loading o
    /// into that form's tabs, and true if the types differ.
    /// </summary>
    public static bool coNewForm( object o )
    {
      if ( ActForm == null )
        return false;
      else
      {
        if ( !coNotForceNewForm )
          return true;
        else
        {
          bool BaseDataOK = false;

          // Types not in this chain leave BaseDataOK false, so a new form is always asked for.
          if ( o is d_Variant )
            BaseDataOK = ActForm.pData is d_Variant;
          else if ( o is d_Building )
            BaseDataOK = ActForm.pData is d_Building;
          else if ( o is d_Zone )
            BaseDataOK = ActForm.pData is d_Zone;
          else if ( o is d_Component )
            BaseDataOK = ActForm.pData is d_Component;
          else if ( o is d_HVACsys )
            BaseDataOK = ActForm.pData is d_HVACsys;
          else if ( o is dBuildingPart_PH )
            BaseDataOK = ActForm.pData is dBuildingPart_PH;
          else if ( o is d_Data )
            BaseDataOK = ActForm.pData is d_Data;

          if ( BaseDataOK )
            ActForm.setDataTabs( o );

          return !BaseDataOK;

        }
      }
    }

    /// <summary>
    ///     ''' create a dialog form without attaching it to a window
    ///     ''' 
    ///     ''' </summary>
    ///     ''' <param name="o">New object (calculation, building, ...)</param>
    ///     ''' <param name="titles">Title for every tab</param>
    ///     ''' <param name="formsInt">Forms which contains the data edit</param>
    ///     ''' <param name="IndexRowTabs">define the position where to put the tabControl</param>
    ///     ''' <returns></returns>
    public static Form_BaseIntDialog CreateFormTabs( Int32 NrDialog, Int32 IndexRowTabs, object o, string[] titles, Form[] formsInt, Int_N tabIndex )
    {
      // Builds the dialog without showing it or giving it a parent; setForm does the embedding.
      var f11 = new Form_BaseIntDialog();
      f11.NrDialog = NrDialog;
      f11.IndexRowTabs = IndexRowTabs;
		 f11.tabIndex = tabIndex;
      f11.CreateTabs( 3, titles, formsInt );
      f11.setDataTabs( o );
      return ( Form_BaseIntDialog ) f11;
    }
	  
	  
		 public static Form_BaseIntDialog CreateFormTabs( Int32 NrDialog, Int32 IndexRowTabs, object o, Int_N tabIndex, params object[] oo )
		 {
			 var f11 = new Form_BaseIntDialog();
			 f11.NrDialog = NrDialog;
			 f11.IndexRowTabs = IndexRowTabs;
			 f11.tabIndex = tabIndex;
			 
			 // This overload passes the loose object list on to CreateTabs as the tab definition
			 // instead of title and form arrays.
			 f11.CreateTabs( oo );
			 
			 f11.setDataTabs( o );
			 return ( Form_BaseIntDialog ) f11;
		 }

    /// <summary>
    ///     ''' setzt eine Datenmaske in den Hauptdialog
    ///     ''' </summary>
    ///     ''' <param name="o">New object (calculation, building, ...)</param>
    ///     ''' <param name="titles">Title for every tab</param>
    ///     ''' <param name="formsInt">Forms which contains the data edit</param>
    ///     ''' <returns></returns>
    ///     ''' 
    public static void setNewFormTabs( Int32 NrDialog, object o, string[] titles, Form[] formsInt, Int_N tabIndex )
    {
      try
      {
        // The row index for the tabs is 0 here. ActObject is set before setForm, which overwrites
        // it only when it receives a non-null object.
        Form_BaseIntDialog f = CreateFormTabs( NrDialog, 0, o, titles, formsInt, tabIndex );
        ActObject = o;
        FormMainWindow.HideAllButtonsToolStripProject();
        setForm( f, null );
      }
      catch ( Exception )
      {
      }
    }
	  
	   public static void setNewFormTabs( Int32 NrDialog, object o, Int_N tabIndex, params object[] oo )
	   {
		   try
		   {
			   Form_BaseIntDialog f = CreateFormTabs( NrDialog, 0, o, tabIndex, oo );
			   ActObject = o;
			   FormMainWindow.HideAllButtonsToolStripProject();
			   setForm( f, null );
		   }
		   catch ( Exception )
		   {
		   }
	   }

		/// <summary>
		/// Does nothing when AllowSetForm is false.
		/// </summary>
		public static void setForm(Form_BaseIntDialog FB, object o)
		{
			if (AllowSetForm)
			{
				try
				{
					//form für oData,  die im TabDataMaske in den Liste vorhanden ist
					FB.setFormOnTopOrObjectChanged(new Procedure_NoParams(FormOnTopChanged));

              FormMainWindow.HideAllButtonsToolStripProject();

              FB.Visible = false;
              // TopLevel must be false before Parent is set, because Windows Forms does not allow
              // a top-level form to be placed inside another control.
              FB.TopLevel = false;
              FB.BackColor = parentControlForms.BackColor;
              FB.SuspendLayout();
              FB.Left = 0;
              FB.Top = 0;
              FB.Width = parentControlForms.Width;
              FB.Height = parentControlForms.Height;
              FB.ResumeLayout();
              FB.Dock = System.Windows.Forms.DockStyle.Fill;
              FB.Parent = parentControlForms;

              // The previous form is only hidden, not closed or disposed.
              if (ActForm != null)
                ActForm.Visible = false;

              ActForm = FB;

              if (o != null)
              {
                FB.setData(o);
                ActObject = o;
              }

              FB.Visible = true;

              // Setting this allows coNewForm to reuse the form just shown for later objects of
              // the same type.
              coNotForceNewForm = true;
            }
            catch ( Exception )
            {
            }
         }
      }


		public static void ActForm_DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			if ((object)ActForm != null)
				ActForm?.DoDefault(BaseDialogDefault);
		}


    /// <summary>
    /// Moves Child to the top-left corner and sizes it to the parent's client area; null arguments
    /// leave everything unchanged.
    /// </summary>
    public static void AdjustSize( Control Child, Control cParent )
    {
      if ( Child != null && cParent != null )
      {
        Child.Top = 0;
        Child.Left = 0;
        Child.Width = cParent.ClientSize.Width;
        Child.Height = cParent.ClientSize.Height;
      }
    }

    public static void doDefault_TreeNode( Num_doDefault dodef, LinkedTreeNode TN )
    {
      switch ( dodef )
      {
        case Num_doDefault.InputChanged:
          {
            // Input changes and refresh requests are both passed up to the parent node's data as a
            // refresh.
            object o1 = ( ( LinkedTreeNode ) TN.Parent ).pData;
            ( ( C_Basic ) o1 ).doDefault( Num_doDefault.TN_DataRefresh );
          }

          break;

        case Num_doDefault.getTreeNodeSelected:
          {
            TN.TreeView.SelectedNode = TN;
          }

          break;

        case Num_doDefault.TN_DataRefresh:
          {
            object o1 = ( ( LinkedTreeNode ) TN.Parent ).pData;
            ( ( C_Basic ) o1 ).doDefault( Num_doDefault.TN_DataRefresh );
          }

          break;

        case Num_doDefault.doToString:
					{
						// Inserting at index 0 while moving up to the parent nodes builds the path
						// root first: a zone node under a building node under a variant node gives
						// [variant, building, zone].
						ObjectNamesList.Insert( 0, TN.pData.ToString() );

            if ( ( ( TreeNode ) TN ).Parent != null )
            {
              object o = ( ( LinkedTreeNode ) ( ( TreeNode ) TN ).Parent ).pData;
              ( ( C_Basic ) o ).doDefault( Num_doDefault.doToString );
            }
          }

          break;

        case Num_doDefault.ToErrorObject:
          {
            // When going to an error object whose node is already selected, selecting it again may
            // not have any effect, so InputChanged is sent to its data. Otherwise the node is
            // selected.
            if ( Form_BaseIntDialog.isGoingToErrorObject && TN.TreeView != null && ( object ) TN.TreeView.SelectedNode == TN )
            {
              ( ( C_Basic ) TN.pData ).doDefault( Num_doDefault.InputChanged );
            }
            else
            {
              if ( TN.TreeView != null )
              {
                TN.TreeView.SelectedNode = TN;
              }
            }
          }

          break;
      }
    }

    /// <summary>
    /// Resets the running object counters, including ActIndexFile used by FileColumn_OK, so index
    /// numbering starts again at 0.
    /// </summary>
    public static void setActIndexObjectsToZero()
    {
      ActIndexConstruction = 0;
      ActIndexWindowType = 0;
      ActIndexSolarProtection = 0;
      ActIndexWindowOverhang = 0;
      ActIndexComponent = 0;
      ActIndexOptionalClimate = 0;
      ActIndexFile = 0;
      ActIndex3Dobject = 0;
      ActIndex3DMaterial = 0;
    }

		public static void start_DB_Universal(int artDB, bool coModal, Procedure_1int1double OnSelectedDataEvClosing, params int[] iAddCond)
		{

			// Pads the list with nulls so artDB is a valid index; with artDB 3 and a count of 1,
			// three nulls are added to reach count 4.
			while ( listFormDBU.Count < artDB + 1 )
            {
				listFormDBU.Add(null);
            }

            bool newcall = false;

            if (listFormDBU[artDB] == null)
				newcall = true;
            else
            {
                // An open form is reused only for a non-modal call with the same ArtDB and the
                // same extra conditions, element by element. No conditions match only a stored
                // null, not an empty array.
                bool coreuse = listFormDBU[artDB].ArtDB == artDB && !coModal;

                if ( coreuse )
                {
                    if ( iAddCond.Length == 0 )
                    {
                        coreuse = listFormDBU[artDB].iAddCond_ == null;
                    }
                    else
                    {
                        coreuse = listFormDBU[artDB].iAddCond_ != null;

                        if ( coreuse )
                            coreuse = listFormDBU[artDB].iAddCond_.Length == iAddCond.Length;

                        if ( coreuse )
                        {
                            for ( int iC = 0; iC < iAddCond.Length; iC++ )
                            {
                                if ( listFormDBU[artDB].iAddCond_[iC] != iAddCond[iC] )
                                    coreuse = false;
                            }
                        }
                    }

                }
                
                // A change of unit system since the form was created also prevents reuse.
                if ( coreuse && listFormDBU[artDB].unitSystemCreated == SC_D.UnitSystem )
                {
                    listFormDBU[artDB].OnSelectedDataEvClosing = OnSelectedDataEvClosing;
                    listFormDBU[artDB].Show();
                    listFormDBU[artDB].BringToFront();
                }
                else
                {
                    // A form that cannot be reused is closed with status 1, disposed, and removed
                    // from its slot before a new one is built.
                    listFormDBU[artDB].nrstatus = 1;
                    listFormDBU[artDB].Close();
                    listFormDBU[artDB].Dispose();
                    listFormDBU[artDB] = null;
                    newcall = true;
                }
            }

			if ( newcall )
			{
				try
				{
					Form_DB_Universal formDall = new Form_DB_Universal( artDB, OnSelectedDataEvClosing, iAddCond );

					// A modal form blocks until closed, is disposed right after, and is never
					// stored in the list. coDBediting stays true until formDBU_Closing sees status
					// 2.
					if ( coModal )
					{
						formDall.nrstatus = 2;
						coDBediting = true;
						formDall.ShowDialog();
						formDall.Dispose();
					}
					else
					{
						// Only non-modal forms are kept in their slot for later reuse.
						listFormDBU[artDB] = formDall;

						formDall.Show();
						formDall.BringToFront();
					}
				}
				catch ( Exception ex )
				{
					MessageBox.Show( ex.Message );
				}
			}
		}


        /// <summary>
        /// Status 2 ends the modal editing state, and status 0 frees the form's slot.
        /// </summary>
        public static void formDBU_Closing( int artDB, int nrstatus)
        {
            if ( nrstatus == 2 )
                coDBediting = false;

			if (nrstatus == 0)
			{
				//das Dialog wurde zugemacht
				listFormDBU[artDB] = null;
			}

			// For status values below 100 the main window is shown again and brought to the front.
			if ( nrstatus < 100 ) //0 ... 99
			{
				FormMainWindow.Visible = true;

				// Setting TopMost on and then off again raises the main window above other windows
				// without keeping it always on top.
				FormMainWindow.TopMost = true;
				FormMainWindow.BringToFront();
				FormMainWindow.TopMost = false;
			}
        }
      
   }
}
