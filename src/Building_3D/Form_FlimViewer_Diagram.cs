/*
 * Shows simulation result curves on a 24-hour diagram, with a clock, a date/progress display, two
 * level bars and a legend of curve checkboxes. setData_ stores the data set, builds the axes,
 * bars, labels and one legend checkbox per curve, then opens the gate that DoDefault checks. Each
 * Startup tick reads the current simulated time and curve values from SC_WUFIplus. It then moves
 * the diagram's X position and refreshes the bars, the clock and the date display. The flags
 * coFirst and coLabelRefresh and the value lastHour carry state from one tick to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RS_Film;
using RS_Forms;
using BranoRia;

namespace Building_3D
{
	public class Form_FlimViewer_Diagram : Form_BaseFilm
	{
		#region Datos
		private Film_Text Text_Bottom;
		private Film_Various film_Clock1;
		private Film_Diagram Diagram;
		private Film_Level LevelBars_1;
		private Film_Labels Labels_Left;
		private Film_Text Text_Left;
		private Film_Level LevelBars_2;
		private Film_Labels Labels_Right;
		private Film_Labels Labels_Time;
		private Film_Date_Progress film_Date_Progress1;
		private Film_Various film_Various_LegenDiagram;

		/// <summary>
		/// Null until setData_ runs. DoDefault reads it, which is only reached after coExit has
		/// been cleared.
		/// </summary>
		private d_FilmDiagram dfd=null;
		private bool coFirst=true;
		private bool coExit=true;
		private bool coLabelRefresh=false;
		/// <summary>
		/// Starts at 0, so a first tick at midnight is not taken for a wrap.
		/// </summary>
		private double lastHour=0;
		private System.ComponentModel.IContainer components=null;
		#endregion
		public Form_FlimViewer_Diagram()
		{
			// DoDefault returns early while coExit is true. This keeps ticks from drawing until
			// setData_ has supplied data.
			coExit=true;
			InitializeComponent();
			HelpID=93;
			film_Various_LegenDiagram.Coordinator=null;
			Text_Bottom.Caption=SC_D.tr("Time")+" [h]";
			Text_Left.Caption=SC_D.tr("Temperature")+" [°C]";
			getStartPosition();
			BackColor=Color.White;
		}
		public void setData_(d_FilmDiagram dfd)
		{
			// The legend is uncoupled from the diagram while its checkboxes are rebuilt.
			// setElements_ couples it again at its end.
			film_Various_LegenDiagram.Coordinator=null;
			// Ticks are blocked during the rebuild and resumed only after AfterNewData has run.
			coExit=true;
			this.dfd=dfd;
			coFirst=true;

			// this.dfd must be assigned first, because setElements_ reads its ranges and curve
			// colors.
			setElements_(dfd.Amax.get_Unitid(),dfd.dA.get_Unitid(),
				dfd.AmaxR.get_Unitid(),dfd.dAR.get_Unitid(),
				dfd.NumUnitX);
			foreach (TcurveFilm vVC in dfd.ListCurvesFilm)
			{
				vVC.indexDataLast=-1;
				vVC.checkboxS=new TallaNia.LinkedCheckBox();
				vVC.checkboxS.NotifyChanges=false;
				vVC.checkboxS.Parent = film_Various_LegenDiagram;
				vVC.checkboxS.Text="";
				vVC.checkboxS.Set_Text=false;
				// The initial state is set before CheckedChanged is subscribed, so it does not
				// trigger AfterNewData.
				vVC.checkboxS.setData(vVC.draw);
				// Square and without text, so only the box shows in the legend.
				vVC.checkboxS.Width= vVC.checkboxS.Height;
				vVC.checkboxS.NotifyChanges=false;
				((CheckBox)vVC.checkboxS).CheckedChanged+=new EventHandler(checkBoxCurve_CheckedChanged);
			}
			// Checkbox events are subscribed above, so any later toggle also reaches AfterNewData
			// via checkBoxCurve_CheckedChanged.
			AfterNewData(true);
			coExit=false;
		}
		private void setElements_(UNITid NumUnit,UNITid NumUnitdY,
			UNITid NumUnit_Right,UNITid NumUnit_RightdY,
			UNITid NumUnit_Bottom)
		{
			// Label font size scales with form height. For example, a startHeight of 674 gives 18.
			int vl=(int)(startHeight*0.028);
			Diagram.NewData_();
			// The X axis spans one day, 0 to 24 h, with a tick every 2 h.
			Diagram.InitAxis_SI(0,24.0,2,dfd.Amin.Val,dfd.Amax.Val,dfd.dA.Val,0.0,0.0,0,
				NumUnit,NumUnitdY,NumUnit_Right,NumUnit_RightdY,NumUnit_Bottom);
			Diagram.InitCurves(dfd.ListCurvesFilm);
			Diagram.setParams(true,true,false,Color.LightGray);
			// Light-gray bands start at hours 0 and 18.
			Diagram.AddRectangle(0,0.0,6.0,0.0,Color.LightGray,Color.LightGray,true,false,1);
			Diagram.AddRectangle(18.0,0.0,6.0,0.0,Color.LightGray,Color.LightGray,true,false,1);

			// ** LEVEL BAR *
			LevelBars_1.InitBar(true,true,dfd.ZeroBased,dfd.CurveFilm(0).col.Val);
			LevelBars_1.CoordinateWithControl(Diagram,0);

			Labels_Left.Init(true,true,Color.Black,vl,FontStyle.Bold,"#0.##",true);
			Labels_Left.CoordinateWithControl(Diagram,0);
			// The labels are refreshed once, on the first tick after setup.
			coLabelRefresh=true;

			// ** LEVEL BAR 2 *
			LevelBars_2.InitBar(true,true,dfd.ZeroBased,dfd.CurveFilm(1).col.Val);
			LevelBars_2.CoordinateWithControl(Diagram,0);

			Labels_Right.Init(true,false,Color.Black,vl,FontStyle.Bold,"#0.##",true);
			Labels_Right.CoordinateWithControl(Diagram,0);

			Labels_Time.Init(false,false,Color.Black,vl,FontStyle.Bold,"#0.##",true);
			Labels_Time.CoordinateWithControl(Diagram,0);
			// ** *

			Text_Left.Caption=dfd.descrLeft_+" "+SC_D.sUnit(dfd.Amin.get_Unitid(),true);
			// The legend is coupled only after InitCurves has given the diagram its curves.
			film_Various_LegenDiagram.Coordinator=Diagram;
		}
		/// <summary>
		/// Fills Val for every curve in Diagram.curves, which InitCurves built from
		/// dfd.ListCurvesFilm. Each value is read from the DLL result using that curve's KindResult
		/// and index_dll.
		/// </summary>
		private void getData()
		{
			for (var vK=0;vK<Diagram.curves.Count;vK++)
			{
				var vV=(TcurveFilm) Diagram.curves[vK];
				vV.Val=SC_WUFIplus.getResult_dll(vV.KindResult,vV.index_dll);
			}
		}
		/// <summary>
		/// Only the Startup kind does any work. Other kinds are ignored.
		/// </summary>
		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			if (coExit)
				return;

			if (BaseDialogDefault==Num_BaseDialogDefault.Startup)
			{
				double curHrs=SC_WUFIplus.Act_DateTime.TimeOfDay.TotalHours;
				film_Clock1.Clock_setHour(curHrs);
				film_Clock1.Refresh();
				// On the first tick after new data, every curve's first index is reset.
				if (coFirst)
				{
					for (var vK=0;vK<Diagram.curves.Count;vK++)
						Diagram.setCurveFirstIndex_(vK,-1);
				}
				getData();
				// The clock wrapped past midnight, for example from 23.5 to 0.0. The curve is
				// first drawn out to 24 before restarting at 0.
				if (curHrs< 0.01)
				{
					// The 4-hour threshold separates a real wrap from a start near midnight. With
					// lastHour 23.5 and curHrs 0.0, the curve is drawn to 24 and then set to 0.
					// With lastHour 0 it goes straight to 0.
					if (lastHour>4.0)
					{
						Diagram.setNewX(24.0);
						Diagram.Refresh();
					}
				}
				Diagram.setNewX(curHrs);
				Diagram.Refresh();
				if (Diagram.curves.Count>0)
				{
					// Reads the value that getData just stored for curve 0.
					LevelBars_1.setValue(dfd.CurveFilm(0).Val);
					LevelBars_1.Refresh();
				}
				if (Diagram.curves.Count>1)
				{
					LevelBars_2.setValue(dfd.CurveFilm(1).Val);
					LevelBars_2.Refresh();
				}
				film_Date_Progress1.setData(SC_WUFIplus.Act_DateTime.Day,SC_WUFIplus.Act_DateTime.Month,SC_WUFIplus.Act_DateTime.Year,
					SC_WUFIplus.ActDayWeek,SC_WUFIplus.ProgressPercent);
				film_Date_Progress1.Refresh();
				// Cleared here, so first indexes are reset only on the first tick after each
				// setData_.
				coFirst=false;
				// The next tick uses this to detect the midnight wrap.
				lastHour=curHrs;
				if (coLabelRefresh)
				{
					coLabelRefresh=false;
					Labels_Left.Refresh();
					Labels_Right.Refresh();
				}
			}
		}
		/// <summary>
		/// Fires for every legend checkbox that setData_ created.
		/// </summary>
		private void checkBoxCurve_CheckedChanged(object sender, EventArgs e)
		{
			AfterNewData(true);
		}

		#region generado
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When called with false, only the base class cleanup runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each SetChildIndex call at the end moves its control to index 0. The last one, the
		/// legend, therefore ends up frontmost in the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.Text_Bottom = new Film_Text();
			this.film_Clock1 = new Film_Various();
			this.Diagram = new Film_Diagram();
			this.LevelBars_1 = new Film_Level();
			this.Labels_Left = new Film_Labels();
			this.Text_Left = new Film_Text();
			this.LevelBars_2 = new Film_Level();
			this.Labels_Right = new Film_Labels();
			this.Labels_Time = new Film_Labels();
			this.film_Date_Progress1 = new Film_Date_Progress();
			this.film_Various_LegenDiagram = new Film_Various();
			this.SuspendLayout();
			// 
			// Text_Bottom
			// 
			this.Text_Bottom.BackColor = System.Drawing.Color.White;
			this.Text_Bottom.Border_Thickness = 0;
			this.Text_Bottom.Caption = "xx";
			this.Text_Bottom.LineAlignment = System.Drawing.StringAlignment.Near;
			this.Text_Bottom.Location = new System.Drawing.Point(483, 620);
			this.Text_Bottom.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.Text_Bottom.Name = "Text_Bottom";
			this.Text_Bottom.Size = new System.Drawing.Size(83, 17);
			this.Text_Bottom.TabIndex = 1;
			this.Text_Bottom.TextAlignment = System.Drawing.StringAlignment.Center;
			this.Text_Bottom.TextColor = System.Drawing.Color.Black;
			this.Text_Bottom.TextStyle = System.Drawing.FontStyle.Bold;
			this.Text_Bottom.type = RS_Film.TypeFilm.Title;
			this.Text_Bottom.UseBitMap = true;
			this.Text_Bottom.Vertical = false;
			// 
			// film_Clock1
			// 
			this.film_Clock1.BackColor = System.Drawing.Color.White;
			this.film_Clock1.Border_Thickness = 0;
			this.film_Clock1.Location = new System.Drawing.Point(997, 44);
			this.film_Clock1.Margin = new System.Windows.Forms.Padding(5);
			this.film_Clock1.Name = "film_Clock1";
			this.film_Clock1.Size = new System.Drawing.Size(128, 116);
			this.film_Clock1.TabIndex = 2;
			this.film_Clock1.type = RS_Film.TypeFilm.Clock;
			this.film_Clock1.UseBitMap = true;
			// 
			// Diagram
			// 
			this.Diagram.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Diagram.BackColor = System.Drawing.Color.White;
			this.Diagram.Border_Thickness = 2;
			this.Diagram.Location = new System.Drawing.Point(173, 37);
			this.Diagram.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.Diagram.Name = "Diagram";
			this.Diagram.Size = new System.Drawing.Size(736, 549);
			this.Diagram.TabIndex = 3;
			this.Diagram.type = RS_Film.TypeFilm.Title;
			this.Diagram.UseBitMap = true;
			// 
			// LevelBars_1
			// 
			this.LevelBars_1.BackColor = System.Drawing.Color.White;
			this.LevelBars_1.Border_Thickness = 0;
			this.LevelBars_1.Location = new System.Drawing.Point(109, 27);
			this.LevelBars_1.Margin = new System.Windows.Forms.Padding(5);
			this.LevelBars_1.Name = "LevelBars_1";
			this.LevelBars_1.Size = new System.Drawing.Size(29, 566);
			this.LevelBars_1.TabIndex = 4;
			this.LevelBars_1.type = RS_Film.TypeFilm.Title;
			this.LevelBars_1.UseBitMap = true;
			// 
			// Labels_Left
			// 
			this.Labels_Left.BackColor = System.Drawing.Color.White;
			this.Labels_Left.Border_Thickness = 0;
			this.Labels_Left.Location = new System.Drawing.Point(77, 10);
			this.Labels_Left.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.Labels_Left.Name = "Labels_Left";
			this.Labels_Left.Size = new System.Drawing.Size(31, 603);
			this.Labels_Left.TabIndex = 5;
			this.Labels_Left.type = RS_Film.TypeFilm.Title;
			this.Labels_Left.UseBitMap = true;
			// 
			// Text_Left
			// 
			this.Text_Left.BackColor = System.Drawing.Color.White;
			this.Text_Left.Border_Thickness = 0;
			this.Text_Left.Caption = "xx";
			this.Text_Left.LineAlignment = System.Drawing.StringAlignment.Far;
			this.Text_Left.Location = new System.Drawing.Point(40, 10);
			this.Text_Left.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.Text_Left.Name = "Text_Left";
			this.Text_Left.Size = new System.Drawing.Size(24, 583);
			this.Text_Left.TabIndex = 6;
			this.Text_Left.TextAlignment = System.Drawing.StringAlignment.Center;
			this.Text_Left.TextColor = System.Drawing.Color.Black;
			this.Text_Left.TextStyle = System.Drawing.FontStyle.Bold;
			this.Text_Left.type = RS_Film.TypeFilm.Title;
			this.Text_Left.UseBitMap = false;
			this.Text_Left.Vertical = true;
			// 
			// LevelBars_2
			// 
			this.LevelBars_2.BackColor = System.Drawing.Color.White;
			this.LevelBars_2.Border_Thickness = 0;
			this.LevelBars_2.Location = new System.Drawing.Point(141, 32);
			this.LevelBars_2.Margin = new System.Windows.Forms.Padding(5);
			this.LevelBars_2.Name = "LevelBars_2";
			this.LevelBars_2.Size = new System.Drawing.Size(29, 559);
			this.LevelBars_2.TabIndex = 8;
			this.LevelBars_2.type = RS_Film.TypeFilm.Title;
			this.LevelBars_2.UseBitMap = true;
			// 
			// Labels_Right
			// 
			this.Labels_Right.BackColor = System.Drawing.Color.White;
			this.Labels_Right.Border_Thickness = 0;
			this.Labels_Right.Location = new System.Drawing.Point(912, 20);
			this.Labels_Right.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.Labels_Right.Name = "Labels_Right";
			this.Labels_Right.Size = new System.Drawing.Size(31, 574);
			this.Labels_Right.TabIndex = 9;
			this.Labels_Right.type = RS_Film.TypeFilm.Title;
			this.Labels_Right.UseBitMap = true;
			// 
			// Labels_Time
			// 
			this.Labels_Time.BackColor = System.Drawing.Color.White;
			this.Labels_Time.Border_Thickness = 0;
			this.Labels_Time.Location = new System.Drawing.Point(157, 591);
			this.Labels_Time.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.Labels_Time.Name = "Labels_Time";
			this.Labels_Time.Size = new System.Drawing.Size(765, 20);
			this.Labels_Time.TabIndex = 10;
			this.Labels_Time.type = RS_Film.TypeFilm.Title;
			this.Labels_Time.UseBitMap = true;
			// 
			// film_Date_Progress1
			// 
			this.film_Date_Progress1.BackColor = System.Drawing.Color.White;
			this.film_Date_Progress1.Border_Thickness = 0;
			this.film_Date_Progress1.Location = new System.Drawing.Point(969, 170);
			this.film_Date_Progress1.Margin = new System.Windows.Forms.Padding(5);
			this.film_Date_Progress1.Name = "film_Date_Progress1";
			this.film_Date_Progress1.Size = new System.Drawing.Size(180, 62);
			this.film_Date_Progress1.TabIndex = 39;
			this.film_Date_Progress1.type = RS_Film.TypeFilm.Title;
			this.film_Date_Progress1.UseBitMap = true;
			// 
			// film_Various_LegenDiagram
			// 
			this.film_Various_LegenDiagram.BackColor = System.Drawing.Color.White;
			this.film_Various_LegenDiagram.Border_Thickness = 0;
			this.film_Various_LegenDiagram.Location = new System.Drawing.Point(950, 258);
			this.film_Various_LegenDiagram.Name = "film_Various_LegenDiagram";
			this.film_Various_LegenDiagram.Size = new System.Drawing.Size(208, 369);
			this.film_Various_LegenDiagram.TabIndex = 40;
			this.film_Various_LegenDiagram.type = RS_Film.TypeFilm.Various_LegendDiagram;
			this.film_Various_LegenDiagram.UseBitMap = false;
			// 
			// Form_FlimViewer_Diagram
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1171, 674);
			this.Controls.Add(this.film_Various_LegenDiagram);
			this.Controls.Add(this.film_Date_Progress1);
			this.Controls.Add(this.Labels_Time);
			this.Controls.Add(this.Labels_Right);
			this.Controls.Add(this.LevelBars_2);
			this.Controls.Add(this.Text_Left);
			this.Controls.Add(this.Labels_Left);
			this.Controls.Add(this.LevelBars_1);
			this.Controls.Add(this.Diagram);
			this.Controls.Add(this.film_Clock1);
			this.Controls.Add(this.Text_Bottom);
			this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.Name = "Form_FlimViewer_Diagram";
			this.Controls.SetChildIndex(this.Text_Bottom, 0);
			this.Controls.SetChildIndex(this.film_Clock1, 0);
			this.Controls.SetChildIndex(this.Diagram, 0);
			this.Controls.SetChildIndex(this.LevelBars_1, 0);
			this.Controls.SetChildIndex(this.Labels_Left, 0);
			this.Controls.SetChildIndex(this.Text_Left, 0);
			this.Controls.SetChildIndex(this.LevelBars_2, 0);
			this.Controls.SetChildIndex(this.Labels_Right, 0);
			this.Controls.SetChildIndex(this.Labels_Time, 0);
			this.Controls.SetChildIndex(this.film_Date_Progress1, 0);
			this.Controls.SetChildIndex(this.film_Various_LegenDiagram, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
