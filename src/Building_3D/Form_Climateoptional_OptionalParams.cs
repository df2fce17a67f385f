/*
 * Edits the optional climate parameters of a d_Climate_Optional. setData fills four combo boxes
 * (temperature, relative humidity, radiation, rain) from the entries in
 * dco.Climate.OptionalParams_.List. It then binds each box to its Nr value and each text box to
 * its matching user value in OptionalParams. seteditors shows a text box only while its combo's
 * selected number equals 99999. The combo boxes have Notify_Changes set, and EditorChangedData
 * reruns seteditors when a combo box reports a change, so visibility follows the selection.
 * setData must run before seteditors, because OptionalParams is only assigned in setData.
 */
using System.Drawing;
using System.Windows.Forms;
using RS_Forms;
using TallaNia;
using BranoRia;
using System.ComponentModel;
 

namespace Building_3D
{
	public class Form_Climateoptional_OptionalParams : Form_BaseIntDialog
	{
        private d_ClimateOptional_OptionalParams OptionalParams;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private TallaNia.LinkedComboBox linkedComboBox_Temperature;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private LinkedComboBox linkedComboBox_RH;
        private Label label5;
        private LinkedComboBox linkedComboBox_Radiation;
        private Label label6;
        private LinkedComboBox linkedComboBox_Rain;
        private LinkedTextBox linkedTextBox_Temperature;
        private LinkedTextBox linkedTextBox_RH;
        private LinkedTextBox linkedTextBox_Radiation;
        private LinkedTextBox linkedTextBox_Rain;

        /// <summary>
        /// Set only in setData; null until then.
        /// </summary>
        d_Climate_Optional dco = null;

		private System.ComponentModel.IContainer components = null;

        public Form_Climateoptional_OptionalParams()
		{
			InitializeComponent();
            Translate();

            // HelpID comes from the base dialog.
            HelpID = 35;
        }

        public override void setData(object o)
        {
            // Throws InvalidCastException if o is not a d_Climate_Optional.
            dco = (d_Climate_Optional)o;
            set_Data(o);
            OptionalParams = dco.OptionalParams;
            label2.Text = dco.Climate.filename;
            // Cleared so that calling setData again does not duplicate entries.
            linkedComboBox_Temperature.Items.Clear();
            linkedComboBox_RH.Items.Clear();
            linkedComboBox_Radiation.Items.Clear();
            linkedComboBox_Rain.Items.Clear();

            int Temperature_RH, variable;
            string s;
            // In each entry, int 0 is the item id and, with double 2, builds the display name; int
            // 1 picks the box. An entry (5, 2, …) goes to the RH box with id 5. Entries whose int
            // 1 is not between 1 and 4 are not shown.
            foreach (VarListData v in dco.Climate.OptionalParams_.List)
            {
                Temperature_RH = v.getInt(0);
                variable = v.getInt(1);
                s = d_Climate.getNameParam_(Temperature_RH, v.getDouble(2));
                if (variable == 1)
                    linkedComboBox_Temperature.Add_Item(s, Temperature_RH, v);
                else if (variable == 2)
                    linkedComboBox_RH.Add_Item(s, Temperature_RH, v);
                else if (variable == 3)
                    linkedComboBox_Radiation.Add_Item(s, Temperature_RH, v);
                else if (variable == 4)
                    linkedComboBox_Rain.Add_Item(s, Temperature_RH, v);
            }

            // Bound after the items are added, so the stored number can match an item id.
            linkedComboBox_Temperature.setData(OptionalParams.NrTemperature);
            linkedComboBox_RH.setData(OptionalParams.NrRH);
            linkedComboBox_Radiation.setData(OptionalParams.NrRadiation);
            linkedComboBox_Rain.setData(OptionalParams.NrRain);
            linkedTextBox_Temperature.setData(OptionalParams.Temperature_User);
            linkedTextBox_RH.setData(OptionalParams.RH_User);
            linkedTextBox_Radiation.setData(OptionalParams.Radiation_User);
            linkedTextBox_Rain.setData(OptionalParams.Rain_User);

            seteditors();
        }

        /// <summary>
        /// Only combo boxes trigger this; edits in the text boxes leave visibility unchanged.
        /// </summary>
        public override void EditorChangedData(object sender, object o)
        {
            if (sender is LinkedComboBox)
                seteditors();
        }

        public void seteditors()
        {
            // Each text box is visible only while its combo's Val equals 99999.
            linkedTextBox_Temperature.Visible = OptionalParams.NrTemperature.Val == 99999;
            linkedTextBox_RH.Visible = OptionalParams.NrRH.Val == 99999;
            linkedTextBox_Radiation.Visible = OptionalParams.NrRadiation.Val == 99999;
            linkedTextBox_Rain.Visible = OptionalParams.NrRain.Val == 99999;
        }
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedComboBox_Temperature = new TallaNia.LinkedComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linkedComboBox_RH = new TallaNia.LinkedComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.linkedComboBox_Radiation = new TallaNia.LinkedComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.linkedComboBox_Rain = new TallaNia.LinkedComboBox();
            this.linkedTextBox_Temperature = new TallaNia.LinkedTextBox();
            this.linkedTextBox_RH = new TallaNia.LinkedTextBox();
            this.linkedTextBox_Radiation = new TallaNia.LinkedTextBox();
            this.linkedTextBox_Rain = new TallaNia.LinkedTextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(115, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "xx_x";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Main weather file:";
            // 
            // linkedComboBox_Temperature
            // 
            this.linkedComboBox_Temperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_Temperature.FormattingEnabled = true;
            this.linkedComboBox_Temperature.Items_Dynamical = false;
            this.linkedComboBox_Temperature.LabelAssociated = null;
            this.linkedComboBox_Temperature.Location = new System.Drawing.Point(9, 55);
            this.linkedComboBox_Temperature.Name = "linkedComboBox_Temperature";
            this.linkedComboBox_Temperature.Notify_Changes = true;
            this.linkedComboBox_Temperature.Size = new System.Drawing.Size(451, 23);
            this.linkedComboBox_Temperature.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "Temperature";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "Relative humidity";
            // 
            // linkedComboBox_RH
            // 
            this.linkedComboBox_RH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_RH.FormattingEnabled = true;
            this.linkedComboBox_RH.Items_Dynamical = false;
            this.linkedComboBox_RH.LabelAssociated = null;
            this.linkedComboBox_RH.Location = new System.Drawing.Point(9, 118);
            this.linkedComboBox_RH.Name = "linkedComboBox_RH";
            this.linkedComboBox_RH.Notify_Changes = true;
            this.linkedComboBox_RH.Size = new System.Drawing.Size(451, 23);
            this.linkedComboBox_RH.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 159);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "Radiation";
            // 
            // linkedComboBox_Radiation
            // 
            this.linkedComboBox_Radiation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_Radiation.FormattingEnabled = true;
            this.linkedComboBox_Radiation.Items_Dynamical = false;
            this.linkedComboBox_Radiation.LabelAssociated = null;
            this.linkedComboBox_Radiation.Location = new System.Drawing.Point(9, 178);
            this.linkedComboBox_Radiation.Name = "linkedComboBox_Radiation";
            this.linkedComboBox_Radiation.Notify_Changes = true;
            this.linkedComboBox_Radiation.Size = new System.Drawing.Size(451, 23);
            this.linkedComboBox_Radiation.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 219);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 15);
            this.label6.TabIndex = 17;
            this.label6.Text = "Rain";
            // 
            // linkedComboBox_Rain
            // 
            this.linkedComboBox_Rain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_Rain.FormattingEnabled = true;
            this.linkedComboBox_Rain.Items_Dynamical = false;
            this.linkedComboBox_Rain.LabelAssociated = null;
            this.linkedComboBox_Rain.Location = new System.Drawing.Point(9, 238);
            this.linkedComboBox_Rain.Name = "linkedComboBox_Rain";
            this.linkedComboBox_Rain.Notify_Changes = true;
            this.linkedComboBox_Rain.Size = new System.Drawing.Size(451, 23);
            this.linkedComboBox_Rain.TabIndex = 16;
            // 
            // linkedTextBox_Temperature
            // 
            this.linkedTextBox_Temperature.LabelAssociated = null;
            this.linkedTextBox_Temperature.Location = new System.Drawing.Point(469, 55);
            this.linkedTextBox_Temperature.Name = "linkedTextBox_Temperature";
            this.linkedTextBox_Temperature.Notify_Changes = true;
            this.linkedTextBox_Temperature.Size = new System.Drawing.Size(104, 21);
            this.linkedTextBox_Temperature.TabIndex = 18;
            // 
            // linkedTextBox_RH
            // 
            this.linkedTextBox_RH.LabelAssociated = null;
            this.linkedTextBox_RH.Location = new System.Drawing.Point(469, 118);
            this.linkedTextBox_RH.Name = "linkedTextBox_RH";
            this.linkedTextBox_RH.Notify_Changes = true;
            this.linkedTextBox_RH.Size = new System.Drawing.Size(104, 21);
            this.linkedTextBox_RH.TabIndex = 19;
            // 
            // linkedTextBox_Radiation
            // 
            this.linkedTextBox_Radiation.LabelAssociated = null;
            this.linkedTextBox_Radiation.Location = new System.Drawing.Point(469, 178);
            this.linkedTextBox_Radiation.Name = "linkedTextBox_Radiation";
            this.linkedTextBox_Radiation.Notify_Changes = true;
            this.linkedTextBox_Radiation.Size = new System.Drawing.Size(104, 21);
            this.linkedTextBox_Radiation.TabIndex = 20;
            // 
            // linkedTextBox_Rain
            // 
            this.linkedTextBox_Rain.LabelAssociated = null;
            this.linkedTextBox_Rain.Location = new System.Drawing.Point(469, 238);
            this.linkedTextBox_Rain.Name = "linkedTextBox_Rain";
            this.linkedTextBox_Rain.Notify_Changes = true;
            this.linkedTextBox_Rain.Size = new System.Drawing.Size(104, 21);
            this.linkedTextBox_Rain.TabIndex = 21;
            // 
            // Form_Climateoptional_OptionalParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(614, 306);
            this.Controls.Add(this.linkedTextBox_Rain);
            this.Controls.Add(this.linkedTextBox_Radiation);
            this.Controls.Add(this.linkedTextBox_RH);
            this.Controls.Add(this.linkedTextBox_Temperature);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.linkedComboBox_Rain);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.linkedComboBox_Radiation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.linkedComboBox_RH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.linkedComboBox_Temperature);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Form_Climateoptional_OptionalParams";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.linkedComboBox_Temperature, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.linkedComboBox_RH, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.linkedComboBox_Radiation, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.linkedComboBox_Rain, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_Temperature, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_RH, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_Radiation, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_Rain, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        #endregion
    }
}
