/*
 * Builds a tabbed dialog for editing an HVAC device and picks its tabs by the program's active
 * scope. In the WUFIplus or DIN 4108-2 scope the constructor creates a General tab plus five tabs,
 * one for each usage of the device. In the PassiveHouse scope it creates only the General tab.
 * setData casts the object to d_HVACdevice, rebuilds the list of visible tab indices from the
 * usages the device uses, and hands a static selected-tab value to setDataTabs.
 */
using BranoRia;
using RS_Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
    public class Form_HVACsysDevice : Form_BaseIntDialog
    {
        /// <summary>
        /// Static, so every instance of the dialog shares these values: tabIndex1 serves the
        /// WUFIplus and DIN 4108-2 scopes and tabIndex2 serves the PassiveHouse scope.
        /// </summary>
        public static Int_N tabIndex1 = new Int_N(0);
        public static Int_N tabIndex2 = new Int_N(0);

        private System.ComponentModel.IContainer components = null;
        public Form_HVACsysDevice(int type)
        {
            InitializeComponent();
            HelpID = 85;

            if (SC_ProgData.Scope_WUFIplus()|| SC_ProgData.Scope_DIN4108_2())
            {
                int[] pN = new int[] {   (int)PeriodsNr.eight,(int)PeriodsNr.seventeen,
                    (int)PeriodsNr.nine,(int)PeriodsNr.twelfe,(int)PeriodsNr.ten,(int)PeriodsNr.eleven};
                Form[] forms = new Form[6];
                string[] tabnames = new string[6];

                // A type of 12 gets the split-device General form, and any other value gets the
                // standard one.
                if (type == 12)
                    forms[0] = new Form_HVACDeviceSplit();
                else
                    forms[0] = new Form_HVACsysDevice_Generall(false);
                tabnames[0] = "General";

                int j = 1;
                // Usage 1 is skipped, so usages 0, 2, 3, 4 and 5 fill forms[1] to forms[5], with j
                // as the next free slot: usage 0 goes to tab 1, and usage 2 to 5 go to the tab of
                // the same number.
                for (int i = 0; i < 6; i++)
                {
                    if (i == 1) continue;
                    Form_File_Period_WUFIplus fp = new Form_File_Period_WUFIplus((PeriodsNr)pN[i]);

                    fp.fep.set_indexUsageHVACdevice(i);
                    fp.fef.set_indexUsageHVACdevice(i);                   
                    forms[j] = fp;
                    tabnames[j] = d_HVACdevice.NameUsed(i);
                    j++;
                }
                CreateTabs(3, tabnames, forms);
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                CreateTabs(3, new string[] { "General" }, new Form[] { new Form_HVACsysDevice_Generall(false) });
            }
            
        }

        public override void setData(object o)
        {
            d_HVACdevice hd = (d_HVACdevice)o;
            if (SC_ProgData.Scope_DIN4108_2())
            {
                // Shows only the General tab, plus tab 3 when the device uses usage 3.
                ResetIndexe();
                AddIndex(0);
                if (hd.isUsed(3)) AddIndex(3);
                setDataTabs(o, tabIndex1);
            }
            else if (SC_ProgData.Scope_WUFIplus())
            {
                if (hd.parentHVACsys == null) // new period device
                {
                    ResetIndexe();
                    AddIndex(0);
                    setDataTabs(o, tabIndex1);
                }
                else
                {
                    // A Definition of 1 or 4 shows General plus one tab per used usage, and any
                    // other value shows only tab 0.
                    if (hd.parentHVACsys.Definition.Val == 1
                        || hd.parentHVACsys.Definition.Val == 4)
                    {
                        ResetIndexe();
                        AddIndex(0);
                        // i1 follows the same tab numbering as the constructor's j and advances
                        // whether or not the usage is used.
                        int i1 = 1;
                        int iCounter = 0;
                        int iTabIndex1 = 0;
                        for (int i = 0; i < 6; i++)
                        {
                            if (i == 1) continue;
                            if (hd.isUsed(i))
                            {
                                AddIndex(i1);
                                iCounter++;
                                iTabIndex1 = i1;
                            }
                            i1++;
                        }
                        // When exactly one usage tab is visible and General is not the remembered
                        // tab, that usage tab is selected. For example, if only usage 4 is used,
                        // tabIndex1 becomes 4.
                        if (iCounter == 1 && tabIndex1.Val > 0)
                            tabIndex1.Val = iTabIndex1;
                        setDataTabs(o, tabIndex1);
                    }
                    else
                        setDataTabs(o, tabIndex1, new int[1] { 0 });
                }
            }
            else if (SC_ProgData.Scope_PassiveHouse())
                setDataTabs(o, tabIndex2, new int[1] { 0 });
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_HVACsysDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(445, 375);
            this.Name = "Form_HVACsysDevice";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
