/*
 * Hosts one output component in a borderless, non-top-level form and fills it with one of three
 * layouts: an error list, a three-column table of main results, or a list of warnings. The
 * component's generate event is forwarded to SC_ProgData.GenerateInfoErrorResults, and the public
 * Generate methods write text or table rows into the C_OutputPredefined they are given, at fixed
 * scale. The results table and the sum of its first two column widths are kept in fields after
 * generation so that the OnDraw handler can later stretch the third column to the width the
 * component has. Every Generate method returns at once in batch mode.
 */
using System;
using BranoRia;
using System.Windows.Forms;
using RS_Output;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Summary description for Form_InfoInMainWindow.
	/// </summary>
	public class Form_InfoInMainWindow : Form
	{
		/// <summary>
		/// Table built by the latest GenerateOutputResultsStandardTable call; stays null until that
		/// runs, and OnDraw skips resizing while it is null.
		/// </summary>
		Output_SmallTable ost=null;

		/// <summary>
		/// Width in cm of columns one and two together, stored so OnDraw can give column three
		/// whatever remains.
		/// </summary>
		double sumWidt3Column_ost;
		int HelpID;

		/// <summary>
		/// True while the form's height is under 150 px; only updated while the main window's
		/// splitter flag is set.
		/// </summary>
		public bool coSmall = false;

		private System.ComponentModel.IContainer components = null;
		private Output_Component output_Component_StateResults;
	
		public Form_InfoInMainWindow()
		{
			InitializeComponent();
			HelpID = 78;

			// With TopLevel false the form can be placed inside another window as a child control.
			TopLevel = false;
			CheckForIllegalCrossThreadCalls = false;
			CheckForIllegalCrossThreadCalls = false;
			output_Component_StateResults.coClickAtPaint = false;
		}

		//*******************
		public void GenerateOutputError(C_OutputPredefined OutputPredefined)
		{
			if (SC_ProgData.coBatchMode) return;
										
			// Fixed scale is switched on before any text is placed, so row positions are in the
			// component's fixed cm coordinates.
			setFixedScale(true);                
			double x = 0, y = 0, dy = 0.55;

            // The object-name header goes on row 0, then each error follows 0.55 below the
            // previous one.
            OutputPredefined.NewText(x, y,SC_ProgData.getTextObjectNemesList() );
            y += dy;

            foreach (string s in SC_ProgData.errorList)
            {
                OutputPredefined.NewText(x, y, s);
                y += dy;                
            }                        
		}
		//******************
		public void setFixedScale(bool fixedscale)
		{
			// The property is written only when it differs from the requested value, so an
			// unchanged state leaves the component untouched.
			if (fixedscale)
			{
				if (!output_Component_StateResults.Fixed_Scale) output_Component_StateResults.Fixed_Scale=true;
			} 
			else
			{
				if (output_Component_StateResults.Fixed_Scale) output_Component_StateResults.Fixed_Scale=false;
			}
		}
      
		//******************
		public void GenerateOutputResultsStandardTable(C_OutputPredefined OutputPredefined)
		{            
			if (SC_ProgData.coBatchMode) return;						
          
			setFixedScale(true);                
			bool first=true;
           
			ost = OutputPredefined.NewSmallTable("");

			// Widths in cm: normally 5.5 + 3 = 8.5, leaving 18.5 − 8.5 = 10 for the comment
			// column; in passive-house scope 9 + 3 = 12, leaving 6.5.
			double WidthCol1 = 5.5;
			double WidthCol2 = 3;


			if (SC_ProgData.Scope_PassiveHouse())
			{
				WidthCol1 = 9;
			}

			sumWidt3Column_ost = WidthCol1 + WidthCol2;
			double WidthCol3 = 18.5 - sumWidt3Column_ost;						

            foreach (C_MainResult Res in SC_ProgData.List_MainResult) 
                 {                        
                    // Only the first row is given the row height, column widths and format arrays;
                    // later rows use the short overload. first is cleared after every iteration,
                    // so the long form is used exactly once.
                    if (first) ost.AddRow(0.55, new string[] {Res.getName()+"!!["+Res.getUnit()+"]", Res.sValue_, SC_D.tr(Res.sComment) }, new double[] { WidthCol1, WidthCol2, WidthCol3 }, new int[] { 0, 0, 0 }, new int[] { 0, 2 });
                       else ost.AddRow(new string[] { Res.getName() + "!!["+Res.getUnit()+"]", Res.sValue_, SC_D.tr(Res.sComment) }); first = false;                 
                 }
      		}
		//******************
		public void GenerateOutputWarnings(C_OutputPredefined OutputPredefined)
		{
			if (SC_ProgData.coBatchMode) return;				

			setFixedScale(true);                
			// The warnings start 0.15 down; after the heading y moves by two rows, leaving one
			// empty row before the first warning.
			double x = 0, y = 0.15, dy = 0.55;

			SC_Output.OP.NewText(x,y,SC_D.tr("Please consider:"));
			y += 2*dy;

			for (int i = 0; i <= SC_ProgData.Warnings.Count-1; i++)
			{
				// Each warning is written to SC_Output.OP at x = 0, one row (0.55) below the
				// previous one.
				SC_Output.OP.NewText(x, y,0.1, SC_ProgData.Warnings[i], false);
				y += dy;
			}
		}
		//Output_PredefinedGenerate
		private void output_Component_StateResults_OnGeneratePredefinedOutput(RS_Output.C_OutputPredefined OutputPredefined)
		{
			SC_ProgData.GenerateInfoErrorResults(OutputPredefined);
		}
		//***************
		public void RefeshErrorResults()
		{
						
			output_Component_StateResults.StartNew();
		}

		private void output_Component_StateResults_DoubleClick(object sender, EventArgs e)
		{
			// Double-click jumps to the object with the error only when the active variant's
			// calculation is not OK.
			if (!SC_ProgData.OKcalcActVar) SC_ProgData.GoToErrorObject();
		}

		private void output_Component_StateResults_OnDraw(RS_Output.C_Draw CD)
		{
		if (ost!=null)
		 {
		    if (ost.ListRows.Count>0)
			 {
					// Remaining width for column three: for example, with a scaled width of 18 cm
					// and 8.5 cm used, Wr = 18 − 8.5 − 0.05 = 9.45; a negative result is clamped
					// to 0. Only the first row's widths are changed.
					double Wr=output_Component_StateResults.WidthFixedScaled_Cm-sumWidt3Column_ost-0.05;
					if (Wr<0) Wr=0;				
					RowSmallTable r= (RowSmallTable)(ost.ListRows[0]);
					r.WidthColumns[2]=Wr;			 
			 }
		 }
		}

		private void output_Component_StateResults_MouseMove(object sender, MouseEventArgs e)
		{
			SC_ToolTip.hideTip();
		}

		private void output_Component_StateResults_ClientSizeChanged(object sender, EventArgs e)
		{
			if (SC_ProgData.FormMainWindow.coSplitterStarted)
			{
				// The 150 px threshold is checked only while the splitter is being moved;
				// regeneration happens just when the small/large state flips.
				bool sm = (Height < 150);

				if (sm != coSmall)
				{
					coSmall = sm;
					// Only the passive-house layout is regenerated when crossing the threshold;
					// other scopes just record the new state.
					if (SC_ProgData.Scope_PassiveHouse()) output_Component_StateResults.StartNew();
				}

			}
		}

		#region Vom Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.output_Component_StateResults = new RS_Output.Output_Component();
			this.SuspendLayout();
			// 
			// output_Component_StateResults
			// 
			this.output_Component_StateResults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.output_Component_StateResults.BackColor = System.Drawing.SystemColors.Window;
			this.output_Component_StateResults.ButtonOptions = true;
			this.output_Component_StateResults.ButtonSelectOutput = true;
			this.output_Component_StateResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.output_Component_StateResults.ExcellExport = true;
			this.output_Component_StateResults.Fixed_Scale = true;
			this.output_Component_StateResults.GroupExport = true;
			this.output_Component_StateResults.GroupOptions = true;
			this.output_Component_StateResults.GroupPrint = true;
			this.output_Component_StateResults.GroupView = true;
			this.output_Component_StateResults.GroupZoom = true;
			this.output_Component_StateResults.HorScrollBar = false;
			this.output_Component_StateResults.Left_Margin_Cm = 0.05D;
			this.output_Component_StateResults.Location = new System.Drawing.Point(0, 0);
			this.output_Component_StateResults.Name = "output_Component_StateResults";
			this.output_Component_StateResults.Pagination_Available = false;
			this.output_Component_StateResults.Paper_Width_Cm = 21D;
			this.output_Component_StateResults.Parent_Bkg_Color = false;
			this.output_Component_StateResults.Size = new System.Drawing.Size(634, 218);
			this.output_Component_StateResults.TabIndex = 0;
			this.output_Component_StateResults.ToolStrip = false;
			this.output_Component_StateResults.Top_Margin_Cm = 0.05D;
			this.output_Component_StateResults.VertScrollBar = true;
			this.output_Component_StateResults.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component_StateResults_OnGeneratePredefinedOutput);
			this.output_Component_StateResults.OnDraw += new RS_Output.Output_Component.Draw_(this.output_Component_StateResults_OnDraw);
			this.output_Component_StateResults.ClientSizeChanged += new System.EventHandler(this.output_Component_StateResults_ClientSizeChanged);
			this.output_Component_StateResults.DoubleClick += new System.EventHandler(this.output_Component_StateResults_DoubleClick);
			this.output_Component_StateResults.MouseMove += new System.Windows.Forms.MouseEventHandler(this.output_Component_StateResults_MouseMove);
			// 
			// Form_InfoInMainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(634, 218);
			this.ControlBox = false;
			this.Controls.Add(this.output_Component_StateResults);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_InfoInMainWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "xx";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Re-entrancy flag passed by reference to the shared NestedVisibleChanged helper.
		/// </summary>
		private bool coVisibleChanging = false;
		// Mono (X11), as in Form_BaseIntDialog.OnVisibleChanged: the window grows again from zero height when the
		// info panel is reestablished (toolStripButton_HideShowInfoWindow).
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base call is handed over as a lambda so the helper decides, using the flag,
			// whether and when it runs.
			RS_Forms.Form_BaseIntDialog.NestedVisibleChanged(ref coVisibleChanging, () => base.OnVisibleChanged(e));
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
		
	}
}
