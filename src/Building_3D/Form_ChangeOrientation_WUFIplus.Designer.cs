using System;
using System.Drawing;
using System.Windows.Forms;


using TallaNia;
using BranoRia;

namespace Building_3D
{
	public class Form_ChangeOrientation_WUFIplus : RS_Forms.Form_BaseIntDialog
	{
		BranoRia.Int_NV typeOrient;
		BranoRia.Int_NV Orient;
		BranoRia.String_NV AzimuthN;

		private Label label6;
		private LinkedTextBox linkedTextBox_Azimuth;
		private Label label5;
		private Label label4;
		private LinkedGroupRadioButton linkedGroupRadioButton_TypeOrientation;
		private EvreNia.GraphEdit_OrientationAzimuth graphEdit_OrientationAzimuth1;
		private LinkedComboBox linkedComboBox_OrientMainFacade;
		private System.ComponentModel.IContainer components = null;

		public Form_ChangeOrientation_WUFIplus(object o)
		{
			InitializeComponent();

			Translate();
			HelpID = 23;
			label6.Text = SC_D.sGener(false, "(",
				 true, "Azimuth", false, ": 0° - 360° ",
				 true, "clockwise from north",
				 false, ")");
			label5.Text = SC_D.sGener("Azimuth", false, " [°]");
			
			
			setData(o);
		}
		
		
		
		public override void setData(object o)
		{
			set_Data(o);
			
			if (o is d_GenerateBuilding) 
			{
				var b = (d_GenerateBuilding)o;
				
				typeOrient = b.TypeOrientationAzimuth;
				Orient	   = b.OrientationMainFacade_;
				AzimuthN   = b.AzimuthMainFacade_N;
			}
			else if (o is d_Component)
			{
				var b = (d_Component)o;
				
				typeOrient = b.TypeOrientationAzimuth_NV;
				Orient	   = b.Orientation_NV;
				AzimuthN   = b.AzimuthN_NV;
			}
			
			linkedGroupRadioButton_TypeOrientation.setData(typeOrient);
			
			linkedComboBox_OrientMainFacade.setData(Orient);
			
			linkedTextBox_Azimuth.setData(AzimuthN);
			
			set_graphEditOrientationAzimuth();
		
		}
		
		
		void set_graphEditOrientationAzimuth()
		{
			if (typeOrient.Val == (int) enumTypeOrientationAzimuth.enumOrient)
			{
				graphEdit_OrientationAzimuth1.setData(EvreNia.enumOrientationAzimuth.Orientation, Orient,AzimuthN);
				linkedTextBox_Azimuth.setData(AzimuthN);
				linkedTextBox_Azimuth.Enabled = false;
				linkedComboBox_OrientMainFacade.Enabled = true;
			}
			else
			{
				if (!AzimuthN.OK)
				{
					AzimuthN.setValue_SI(0);
					linkedTextBox_Azimuth.setData(AzimuthN);
				}
			
				graphEdit_OrientationAzimuth1.setData(EvreNia.enumOrientationAzimuth.Azimuth, Orient,AzimuthN);
				linkedComboBox_OrientMainFacade.setData(Orient);
				linkedTextBox_Azimuth.Enabled = true;
				linkedComboBox_OrientMainFacade.Enabled = false;
				
			}
				
		}
		
		



		void EditorChangedData_intern(object sender, object o)
		{
			if (sender == graphEdit_OrientationAzimuth1)
			{
				linkedComboBox_OrientMainFacade.setData(Orient);
				linkedTextBox_Azimuth.UpdateData();
			}
			else if ((sender == linkedComboBox_OrientMainFacade) || (sender == linkedTextBox_Azimuth) || (sender == linkedGroupRadioButton_TypeOrientation))
			{
				set_graphEditOrientationAzimuth();
			}
			
			if (datachanged != null) datachanged();
		}

		
		// damit die Events erst aktiv geschaltet werden, wenn der Dialog 
		// schon sichtbar ist.
		void Form_ChangeOrientation_WUFIplus_Shown(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				graphEdit_OrientationAzimuth1.setNotifyChange(EditorChangedData_intern);
				linkedComboBox_OrientMainFacade.setNotifyChange(EditorChangedData_intern);
				linkedTextBox_Azimuth.setNotifyChange_(EditorChangedData_intern);
				linkedGroupRadioButton_TypeOrientation.setNotifyChange(EditorChangedData_intern);
			}

		}

		
		void Form_ChangeOrientation_WUFIplus_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(Pens.DarkGray, 0,0, Width, Height);
		}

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
			this.label6 = new Label();
			this.linkedTextBox_Azimuth = new LinkedTextBox();
			this.label5 = new Label();
			this.label4 = new Label();
			this.linkedGroupRadioButton_TypeOrientation = new LinkedGroupRadioButton();
			this.graphEdit_OrientationAzimuth1 = new EvreNia.GraphEdit_OrientationAzimuth();
			this.linkedComboBox_OrientMainFacade = new LinkedComboBox();
			this.SuspendLayout();
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = SystemColors.ActiveCaption;
			this.label6.Location = new Point(14, 171);
			this.label6.Name = "label6";
			this.label6.Size = new Size(26, 15);
			this.label6.TabIndex = 27;
			this.label6.Text = "x_x";
			// 
			// linkedTextBox_Azimuth
			// 
			this.linkedTextBox_Azimuth.LabelAssociated = this.label5;
			this.linkedTextBox_Azimuth.Location = new Point(89, 136);
			this.linkedTextBox_Azimuth.Name = "linkedTextBox_Azimuth";
			this.linkedTextBox_Azimuth.Notify_Changes = true;
			this.linkedTextBox_Azimuth.Size = new Size(90, 21);
			this.linkedTextBox_Azimuth.TabIndex = 26;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(60, 138);
			this.label5.Name = "label5";
			this.label5.Size = new Size(26, 15);
			this.label5.TabIndex = 25;
			this.label5.Text = "x_x";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(21, 110);
			this.label4.Name = "label4";
			this.label4.Size = new Size(67, 15);
			this.label4.TabIndex = 24;
			this.label4.Text = "Orientation";
			// 
			// linkedGroupRadioButton_TypeOrientation
			// 
			this.linkedGroupRadioButton_TypeOrientation.Items = new string[] { "Item1", "Item2" };
			this.linkedGroupRadioButton_TypeOrientation.Items_Dynamical = true;
			this.linkedGroupRadioButton_TypeOrientation.Location = new Point(12, 14);
			this.linkedGroupRadioButton_TypeOrientation.Name = "linkedGroupRadioButton_TypeOrientation";
			this.linkedGroupRadioButton_TypeOrientation.Notify_Changes = false;
			this.linkedGroupRadioButton_TypeOrientation.Size = new Size(240, 85);
			this.linkedGroupRadioButton_TypeOrientation.TabIndex = 23;
			this.linkedGroupRadioButton_TypeOrientation.TabStop = false;
			this.linkedGroupRadioButton_TypeOrientation.Text = "xxx";
			this.linkedGroupRadioButton_TypeOrientation.Translate = false;
			// 
			// graphEdit_OrientationAzimuth1
			// 
			this.graphEdit_OrientationAzimuth1.Azimuth_Deg = 180d;
			this.graphEdit_OrientationAzimuth1.Description_Orientation = true;
			this.graphEdit_OrientationAzimuth1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.graphEdit_OrientationAzimuth1.Kind_Edit = EvreNia.enumOrientationAzimuth.Azimuth;
			this.graphEdit_OrientationAzimuth1.Location = new Point(271, 7);
			this.graphEdit_OrientationAzimuth1.Name = "graphEdit_OrientationAzimuth1";
			this.graphEdit_OrientationAzimuth1.Notify_Changes = false;
			this.graphEdit_OrientationAzimuth1.Size = new Size(184, 186);
			this.graphEdit_OrientationAzimuth1.TabIndex = 22;
			// 
			// linkedComboBox_OrientMainFacade
			// 
			this.linkedComboBox_OrientMainFacade.FormattingEnabled = true;
			this.linkedComboBox_OrientMainFacade.Items_Dynamical = true;
			this.linkedComboBox_OrientMainFacade.LabelAssociated = this.label4;
			this.linkedComboBox_OrientMainFacade.Location = new Point(89, 106);
			this.linkedComboBox_OrientMainFacade.Name = "linkedComboBox_OrientMainFacade";
			this.linkedComboBox_OrientMainFacade.Notify_Changes = false;
			this.linkedComboBox_OrientMainFacade.Size = new Size(160, 23);
			this.linkedComboBox_OrientMainFacade.TabIndex = 21;
			// 
			// Form_ChangeOrientation_WUFIplus
			// 
			this.AutoScaleDimensions = new SizeF(7f, 15f);
			this.ClientSize = new Size(468, 204);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.linkedTextBox_Azimuth);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.linkedGroupRadioButton_TypeOrientation);
			this.Controls.Add(this.graphEdit_OrientationAzimuth1);
			this.Controls.Add(this.linkedComboBox_OrientMainFacade);
			this.Name = "Form_ChangeOrientation_WUFIplus";
			this.Shown += new EventHandler(this.Form_ChangeOrientation_WUFIplus_Shown);
			this.Paint += new PaintEventHandler(this.Form_ChangeOrientation_WUFIplus_Paint);
			this.Controls.SetChildIndex(this.linkedComboBox_OrientMainFacade, 0);
			this.Controls.SetChildIndex(this.graphEdit_OrientationAzimuth1, 0);
			this.Controls.SetChildIndex(this.linkedGroupRadioButton_TypeOrientation, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.linkedTextBox_Azimuth, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
