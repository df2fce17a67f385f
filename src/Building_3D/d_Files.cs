/*
 * Keeps the list of measured-data files, shows it as one tree node and passes the used files to
 * the simulation engine. The constructor builds the list and the node, and doDefault answers tree
 * events by opening the files form or refreshing the node text. startWUFIplusCalc runs in two
 * stages: it first checks every file with CountUsed above 0, and only if all pass does it send the
 * active file index, each file's basic data and its scaled column values. Files whose CountUsed is
 * 0, as SetZeroCountUsed leaves them, are neither checked nor sent.
 */
using System.Windows.Forms;

using TallaNia;
using BranoRia;


namespace Building_3D
{
     public class d_Files : C_Basic
     {
          public List_Files ListFiles;

          public LinkedTreeNode TN;

          public d_Files()
          {
               ListFiles = new List_Files();
               ListFiles.SetMinUniqeIdentNr(1);

               // The node text comes from ToString, and RefreshNodeText later sets it from the
               // same call, so both always show the same label.
               TN = new LinkedTreeNode(ToString(), this, ImageList_TreeNodes.File, ImageList_TreeNodes.File);
          }

          //--------------------------------------------------
          public override void getObjects(Num_GetObjects NumGetObjects)
          {
               // Cloning copies nothing of this object; all other modes pass the file list.
               if (NumGetObjects == Num_GetObjects.Clone || NumGetObjects == Num_GetObjects.CloneNew)
               {
               }
               else
                    base.getObjects(ListFiles);
          }
          //-------------------------------------------------
          public override void doDefault(Num_doDefault dodef)
          {
               // The shared tree-node handling runs for every event, before the event-specific
               // cases below.
               SC_ProgData.doDefault_TreeNode(dodef, TN);

               switch (dodef)
               {
                    case Num_doDefault.DoubleClick:
                         // Returns before the form is opened when the warning asks to stop.
                         if (SC_ProgData.WarnVersionExit()) return;
                         SC_ProgData.formOGL.ObjectSelectedExtern(SC_ProgData.VariantAct.Building, SC_ProgData.VariantAct.Building);
                         // NICHT formOGL.ObjectSelectedExtern() var, null !!!! weil bei Files nicht auf das Gebaude gewechselt wird.
                         SC_ProgData.setForm(new Form_Files(), this);
                         break;

                    case Num_doDefault.RefreshNodeText:
                         TN.Text = this.ToString();
                         break;
               }
          }
          //------------------------------
          public void SetZeroCountUsed()
          {
               // After this reset, startWUFIplusCalc skips every file until some counts are raised
               // again.
               foreach (d_File D in ListFiles)
                    D.CountUsed = 0;
          }

          public override string ToString()
          {
               return SC_D.tr("Files") + " / " + SC_D.tr("Measured data");
          }

         
          
          public bool startWUFIplusCalc(out string ertext)
          {
               ertext = "";
               bool retval = true;
               d_File D;

               for (int i = 0; i < ListFiles.Count; i++)
               {
                    // Checking stops at the first failing file, so ertext describes only that
                    // file.
                    if (retval)
                    {
                         D = (d_File)ListFiles[i];
                         if (D.CountUsed > 0)
                         {
                              retval = D.CheckData(true, false, out ertext, 1);
                              if (retval == false)
                              {
                                   // Files are numbered from 1 in the message.
                                   string sHead = "File " + (i + 1).ToString();
                                   if (D.FileName.s.Length > 0) sHead += ": " + D.FileName.s;
                                   // The header goes in front of the check message, giving for
                                   // example "File 2: name" on the first line and the reason below
                                   // it.
                                   ertext = sHead + "\n" + ertext;
                              }
                         }
                    }
               }


               if (retval)
               {
                    // Nothing reaches the engine when any used file failed its check, and the
                    // active file index is sent before any file data.
                    SC_WUFIplus.setFiles_dll(SC_WUFIplus.idVar, SC_ProgData.ActIndexFile);

                    d_FileColumn D1;
                    for (int i = 0; i < ListFiles.Count; i++)         // Basic
                    {
                         D = (d_File)ListFiles[i];
                         if (D.CountUsed > 0)
                         {
                              // The count restarts for each file, so column indices are numbered
                              // within their own file.
                              int count = 0;
                              for (int k = 0; k < D.ListColumn.Count; k++)
                              {
                                   D1 = (d_FileColumn)D.ListColumn[k];
                                   // Only columns with a unit (Unit >= 0) get an engine index,
                                   // numbered without gaps. Units 2, -1, 5 give indices 0 and 1,
                                   // with count 2.
                                   if (D1.Unit.Val >= 0)
                                   {
                                        D1.index_dll = count;
                                        count += 1;
                                   }
                              }
                              // A file with no column that has a unit is not sent at all.
                              if (count > 0)
                              {
                                   // coSI chooses whether each value is converted from IP units
                                   // before Fact is applied.
                                   bool coSI = D.UnitSystem.Val == enumUnitSystem.SI;
                                   // The column count passed is the number of columns that have a
                                   // unit, matching the indices just assigned.
                                   SC_WUFIplus.setFileBasicData_dll(SC_WUFIplus.idVar,D.index_dll, D.IdentNr.Val, count, D.CountValues, D.TimeStep.getTimeStep_sec());

                                   for (int k = 0; k < D.ListColumn.Count; k++)     // Werte
                                   {
                                        D1 = (d_FileColumn)D.ListColumn[k];
                                        if (D1.Unit.Val >= 0)
                                        {
                                             // Fact is looked up in the units list by the column's
                                             // unit number, and every value of the column is
                                             // multiplied by it after any unit conversion.
                                             double Fact = (double)(SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units, D1.Unit.Val, 2));
                                             // A new array is filled, so the column's stored
                                             // Values are not changed by conversion or scaling.
                                             double[] d2 = new double[D1.Values.Length];
                                             for (int ii = 0; ii < d2.Length; ii++)
                                             {
                                                  if (!coSI)
                                                       d2[ii] = SC_D.convert((UNITid)D1.Unit.Val, D1.Values[ii], TUnitSystem.IP);
                                                  else
                                                       d2[ii] = D1.Values[ii];
                                                  d2[ii] *= Fact;       // j, W, m3/h --> kJ, W, m3/h
                                             }
                                             // Each column is addressed by its file's index_dll
                                             // and by the per-file index from the numbering loop
                                             // above.
                                             SC_WUFIplus.setFileColumnValues_dll(SC_WUFIplus.idVar,D.index_dll, D1.index_dll, D1.IdentNr.Val, d2);
                                        }
                                   }
                              }
                         }
                    }
               }
               // This returns false with the first failing file's message. It returns true when
               // all used files pass, and also when the list is empty or no file is used.
               return retval;
          }
     }
}
