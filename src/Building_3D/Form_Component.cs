/*
 * Edits one d_Component in a tabbed dialog whose page set depends on the program scope: WUFIplus
 * or DIN4108_2 get nine pages, PassiveHouse gets four. The constructor builds the pages once.
 * setData then casts the passed object to d_Component, recalculates its area, picks page indices
 * from the component's properties and hands the data to the pages. DoDefault and OGLselected both
 * rely on setData having run first, because they read dC.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BranoRia;
using RS_Forms;

using RS_Output;
using RS_Film;
using MelmeLio;
using TallaNia;

namespace Building_3D
{
    public class Form_Component: Form_BaseIntDialog
    {
        /// <summary>
        /// Assigned only in setData, so DoDefault and OGLselected need setData to have been called
        /// before them.
        /// </summary>
        public d_Component dC;

        /// <summary>
        /// Static, so all Form_Component instances share this one value; setData passes it to
        /// setDataTabs after the AddIndex calls.
        /// </summary>
        public static Int_N tabIndex = new Int_N(0);

        /// <summary>
        /// Created only in the WUFIplus or DIN4108_2 scope and null under PassiveHouse.
        /// </summary>
        Form_FilmViewer_ChoosingBase ffcb = null;
        Form_Component_Generall fcg = null;
        /// <summary>
        /// Created only in the PassiveHouse scope; the WUFIplus list makes its own solar protection
        /// page without keeping a reference here.
        /// </summary>
        Form_Component_SolarProtection fc_sp = null;
       
        /// <summary>
        /// Created only in the WUFIplus or DIN4108_2 scope.
        /// </summary>
        Form_Component_WUFIplus_Report fc_rep = null;

        private System.ComponentModel.IContainer components = null;
        
        
        public Form_Component()
        {
           InitializeComponent();
            HelpID = 1386;
         
          // If neither scope matches, no tabs are created and all page fields stay null.
          if (SC_ProgData.Scope_WUFIplus()||SC_ProgData.Scope_DIN4108_2())
           {
               ffcb = new global::Building_3D.Form_FilmViewer_ChoosingBase();
               fcg = new Form_Component_Generall();
               fc_rep = new Form_Component_WUFIplus_Report();
                
                CreateTabs(3,
                new string[]
                {"General", "Assembly", "Surface", "Initial conditions", "Numerics", "Solar protection", "Film",
                        "Air flow", "Report: data & results"},
                new Form[]
                { fcg,new Form_ComponentAssembly(0), new Form_ComponentWUFIplus_Surface(), new Form_Component_WUFIplus_InitialCond(), 
                    new Form_Component_WUFIplus_Numerics(), new Form_Component_SolarProtection(), ffcb, new Form_Component_AirFlowModel(1), fc_rep});

               
           }
          else if (SC_ProgData.Scope_PassiveHouse())
            {
                fcg = new Form_Component_Generall();
                fc_sp = new Form_Component_SolarProtection(); 
                
                CreateTabs(3,
                new string[]
                {"General", "Assembly", "Surface", "Solar protection"},
                new Form[]
                { fcg,new Form_ComponentAssembly(0), new Form_ComponentWUFIplus_Surface(),  
                    fc_sp}); 
            }
        }
        public override void setData(object o)
        {
            // Indices are cleared first, so each call rebuilds the selection from the component's
            // current state.
            ResetIndexe();
            set_Data(o, null);
           
            dC = (d_Component)o;
            // The area is recalculated before any page receives the data.
            dC.CalcArea();

            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                if (SC_ProgData.isWUFIplusCalculating)
                {
                    // While a WUFIplus calculation runs, only index 6, the Film page, is added.
                    AddIndex(6);
                    setDataTabs(o, tabIndex);
                }
                else
                {
                    bool cWUF = dC.isRelevantCalcWUFIplus();
                    AddIndex(0);
                    // For example, an opaque component in a heated zone that is relevant for
                    // WUFIplus gets indices 0 to 4: General, Assembly, Surface, Initial conditions
                    // and Numerics.
                    if (dC.is_AtHeatedZone())
                    {
                        if (dC.is_Opaque() & cWUF)
                        {
                            AddIndex(1);
                            AddIndex(2);
                            AddIndex(3);
                            AddIndex(4);
                        }
                        else if (dC.is_Transparent() & cWUF)
                        {
                            AddIndex(1);
                            AddIndex(2);
                            // should not be desplayed in case of a partition
                            if (!dC.is_InnerPartition() && !dC.is_ToAttachedZone())
                                AddIndex(5);
                        }

                        // Openings can get the Air flow page (7); every other heated-zone
                        // component gets the Report page (8).
                        if (dC.is_Opening())
                        {
                            if (dC.AirFlow.canBeAirFlowRelevant())
                                AddIndex(7);
                        }
                        if (!dC.is_Opening())
                            AddIndex(8);
                    }
                    else
                    {
                        if (dC.AirFlow.canBeAirFlowRelevant())
                            AddIndex(7);
                    }

                    if (dC.is_AirFlowRelevant())
                        AddIndex(8);
                    setDataTabs(o, tabIndex);
                }
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                // These indices refer to the four-page PassiveHouse list, so 2 is Surface and 3 is
                // Solar protection.
                bool cPH = dPH_Component.isRelevantCalc_PH(dC);
                AddIndex(0);
                if (dC.is_AtHeatedZone())
                {
                    if (cPH)
                        AddIndex(1);
                    
                    if (dC.is_Opaque() & cPH)
                        AddIndex(2);
                 
                    if (dC.relevantForPreprocessPHShading())
                            AddIndex(3);
                   
                }
                else if (dC.is_AtAttachedZone())
                    AddIndex(1);
                setDataTabs(o, tabIndex);
            }
        }

        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            base.DoDefault(BaseDialogDefault);
            // Only the Num_BaseDialog_criges default reloads the pages from the current component.
            if (BaseDialogDefault == Num_BaseDialogDefault.Num_BaseDialog_criges)
            {
                setData(dC);
            }
        }
        /// <summary>
        /// Passes the selection on to the pages that keep references in this form's fields.
        /// </summary>
        public void OGLselected()
        {
            if (SC_ProgData.isWUFIplusCalculating)
            {
               // ffcb is set only in the WUFIplus or DIN4108_2 scope.
               ffcb.OGLselected();
            }
            else
            {
            
                if (dC.Results.SaveResults.Val)
                {
                    // fc_rep exists only in the WUFIplus or DIN4108_2 scope.
                    if (fc_rep != null)
                        fc_rep.fcr.fcb.OGLselected();
                }
                fcg.OGLselected();
                
                if (dC.is_Transparent())
                {
                    // fc_sp is set only under PassiveHouse, so this branch acts only in that
                    // scope.
                    if (fc_sp != null)
                        fc_sp.OGLselected();
                }
            }
        }

          /// <summary>
          /// Disposes the designer container only on explicit disposal, then lets the base class
          /// release the rest.
          /// </summary>
          protected override void Dispose(bool disposing)
        {
              if (disposing && (components != null))
              {
                  components.Dispose();
              }
            
            base.Dispose(disposing);
        }

          private void InitializeComponent()
          {
              this.SuspendLayout();
              this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
              this.ClientSize = new System.Drawing.Size(447, 256);
              this.Name = "Form_Component";
              this.ResumeLayout(false);

          }

       
       
         
    }
}
