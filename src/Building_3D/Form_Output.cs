/*
 * Shows paginated, printable output for one data object given to setData. The component's generate
 * event dispatches on the object's runtime type to that type's own output method, passing o1 as a
 * component only for window types, and then deletes empty output objects. DoDefault and
 * YourTabSelected do not redraw; they only mark the output for regeneration. Paper changes trigger
 * regeneration only for a variant in passive-house scope, and getObjectsCopyFromTo offers a
 * component with its saved results for copying.
 */
using BranoRia;
using RS_Output;
using System.Windows.Forms;

using RS_Forms;
using RS_Film;
using RS_Calculator;


namespace Building_3D
{
    //**********************
    public class Form_Output : Form_BaseIntDialog
    {


        private Output_Component output_Component1;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// o is the object whose output is shown; o1 is a second object that is used only as the
        /// component passed to a window type's output.
        /// </summary>
        object o=null;
        object o1=null;

        //**********************
        public Form_Output()
        {
				InitializeComponent();
				Translate();
				HelpID=68;
				
				output_Component1.Visible=true;
                // The constructor wires the component's callbacks and takes the Word export
                // settings from the program options.
                output_Component1.ClickExpandShrinkW = new Output_Component.ClickExpandShrinkWindow(Form_Extern.ClickExpandShrinkWindow);
                output_Component1.coRegenateAfterPaperChanged = new co_NoParams(coregenerateAfterPaperChaned);
                output_Component1.ExcellExport = false;
                output_Component1.coStartWordAfterExport = SC_ProgData.Options.StartWordAfterExport;
                output_Component1.FileNameWordExport = SC_ProgData.Options.FileNameWordExport;
                // The allow-button check ignores the button number and object and returns
                // SC_ProgData.WarnVersionExit.
                output_Component1.allowButton = new co_Nr_Object(coAllow);
                output_Component1.ButtonOptions = false;
		}
		//****************
		public override void setData(object o)
		{
					
					// The base dialog receives the object with null as its second argument; o is
					// then stored and the output restarted.
					base.set_Data(o,null);

					this.o=o;
				
					output_Component1.StartNew();
		}

		public void setData1(object o1)
		{
			// Stores the secondary object and restarts the output so it is used at once.
			this.o1=o1;
			output_Component1.StartNew();
		}


		//******************
		private bool coAllow(int nr, object o)
		{
			return SC_ProgData.WarnVersionExit();
		}

		public bool coregenerateAfterPaperChaned()
		{
			// Returns true only when o is a d_Variant and passive-house scope is active; for a
			// null or other object it returns false.
			bool v=false;

			if (o!=null)
			{
				if (o is d_Variant)
				{
					v=SC_ProgData.Scope_PassiveHouse();
				}
			}
			return v;
		}


		//Output_PredefinedGenerate
		private void output_Component1_OnGeneratePredefinedOutput(RS_Output.C_OutputPredefined OutputPredefined)
		{						
			// Types are tested in the order construction, material, window type, variant,
			// component, zone, HVAC system; the first match writes the output. If nothing matches,
			// no content is written. For a window type a null o1 is passed on as null.
			if (o is d_Construction) ((d_Construction)o).CreateOutput(OutputPredefined,false);								
			else
				if (o is d_Material) ((d_Material)o).CreateOutput_WUFIplus(OutputPredefined);								
				else
					if (o is d_WindowType) ((d_WindowType)o).CreateOutput(OutputPredefined,false,(d_Component)o1);												
					else
						if (o is d_Variant)
						{                            
                            ((d_Variant)o).CreateOutput(OutputPredefined);
                        }
						else if (o is d_Component) ((d_Component)o).CreateOutput_WUFIplus(OutputPredefined);
						else
					        if (o is d_Zone) ((d_Zone)o).CreateOutput_WUFIplus(OutputPredefined);							
						    else 
                                if (o is d_HVACsys) 
                                    ((d_HVACsys)o).CreateOutput_WUFIplus(OutputPredefined);
                            


			// Runs after every branch, including when no type matched.
			OutputPredefined.deleteEmptyObjects();     

		}

		//****************
		private void output_Component1_OnDraw_HeadingFootnote(double YtopHeading, double YbottomFootNote, paperCm paper, int pageNr, C_Draw CD)
		{
			// Heading and footnote for each page are drawn by SC_ProgData with the given page
			// number.
			SC_ProgData.Draw_HeadingFootnote(YtopHeading,YbottomFootNote,paper,pageNr,CD);
		}//Output_Draw_HeadingFootNote
		
				
		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
	
			if (BaseDialogDefault==Num_BaseDialogDefault.CalcOk_Input_Changed)  
			{
			// Only CalcOk_Input_Changed marks the output for regeneration; all other values are
			// ignored.
			output_Component1.PredefOutputNewGenerate=true;	
			}

		}
		
		//*******************
		public override void YourTabSelected()
		{
			// Regeneration is requested only when the first row of tabs is selected.
			if (IndexRowTabs==0) 
			
			{
				output_Component1.PredefOutputNewGenerate=true;	
			}
		}


		private void output_Component1_OnDraw(C_Draw CD)
		{
			// The table highlight colour is copied from the options on every draw, so a changed
			// option takes effect on the next draw.
			SC_Output.colTableHiglights=SC_ProgData.Options.ColorBkgTables.Val;
			setFormOnTop(this);
		}



		//***************
		public override void getObjectsCopyFromTo(object o_)
		{
			if (o is d_Component)
			{
				// Only a component as o is handled; a non-null o_ replaces it as the source. The
				// pair added is the component and its Results.SaveResults.
				Form_AssignData.coComponentOpaqueTransparentEssential=false;

				d_Component Vv=(d_Component)o;
				if (o_!=null) Vv=(d_Component)o_;
				listObjectsAssignData.add(new object[] { Vv, Vv.Results.SaveResults});
			}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Designer generierter Code
		private void InitializeComponent()
		{
			this.output_Component1 = new RS_Output.Output_Component();
			this.SuspendLayout();
			// 
			// output_Component1
			// 
			this.output_Component1.AutoSize = true;
			this.output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.output_Component1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.output_Component1.ButtonOptions = true;
			this.output_Component1.ButtonSelectOutput = true;
			this.output_Component1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.output_Component1.ExcellExport = false;
			this.output_Component1.Fixed_Scale = false;
			this.output_Component1.GroupExport = true;
			this.output_Component1.GroupOptions = true;
			this.output_Component1.GroupPrint = true;
			this.output_Component1.GroupView = true;
			this.output_Component1.GroupZoom = true;
			this.output_Component1.HorScrollBar = true;
			this.output_Component1.Left_Margin_Cm = 1.8D;
			this.output_Component1.Location = new System.Drawing.Point(0, 0);
			this.output_Component1.Name = "output_Component1";
			this.output_Component1.Pagination_Available = true;
			this.output_Component1.Paper_Width_Cm = 19D;
			this.output_Component1.Parent_Bkg_Color = false;
			this.output_Component1.Size = new System.Drawing.Size(621, 412);
			this.output_Component1.TabIndex = 2;
			this.output_Component1.ToolStrip = true;
			this.output_Component1.Top_Margin_Cm = 0.7D;
			this.output_Component1.VertScrollBar = true;
			this.output_Component1.Visible = false;
			this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
			this.output_Component1.OnDraw += new RS_Output.Output_Component.Draw_(this.output_Component1_OnDraw);
			this.output_Component1.OnDraw_HeadingFootnote += new RS_Output.Output_Component.DrawHeadingFootnote(this.output_Component1_OnDraw_HeadingFootnote);
			// 
			// Form_Output
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = false;
			this.ClientSize = new System.Drawing.Size(621, 412);
			this.Controls.Add(this.output_Component1);
			this.Name = "Form_Output";
			this.Controls.SetChildIndex(this.output_Component1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
