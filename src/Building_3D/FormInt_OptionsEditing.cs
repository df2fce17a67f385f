/*
 * Dialog that shows tool-tip and date/time export flags from a d_Options object as linked
 * checkboxes. The constructor builds the controls before translating them. setData casts the
 * passed object and hands four option values to their checkboxes. It then hides the batch-mode
 * results group and moves the date/time checkbox up beneath the tool-tip group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RS_Forms;
using TallaNia;

namespace Building_3D
{
    public class FormInt_OptionsEditing : Form_BaseIntDialog
    {
        #region Declarations
        /// <summary>
        /// Set only by setData; stays null until setData is called.
        /// </summary>
        private d_Options opt;

        private GroupBox groupBox1;
        private LinkedCheckBox linkedCheckBoxVR;
        private LinkedCheckBox linkedCheckBox_GI;
        private LinkedCheckBox linkedCheckBoxRef;
        private GroupBox groupBoxResultsBatchMode;
        private LinkedCheckBox linkedCheckBox4;
        private LinkedCheckBox linkedCheckBox3;
        private LinkedCheckBox linkedCheckBox2;
        private LinkedCheckBox linkedCheckBox1;
        private Label label1;
        private LinkedCheckBox linkedCheckBox5;
        private LinkedCheckBox linkedCheckBox7;
        private LinkedCheckBox linkedCheckBox6;
        private LinkedCheckBox linkedCheckBox8;
        private LinkedCheckBox linkedCheckBox_DateTimeSusFormat;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor & Public methods
        public FormInt_OptionsEditing()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it works on already exist.
            Translate();
        }

        public override void setData(Object o)
        {
            // A non-d_Options argument throws InvalidCastException here. A null argument leaves
            // opt null, so the next line throws NullReferenceException.
            opt = (d_Options)o;

            linkedCheckBox_GI.setData(opt.ToolTipInfoGenerall);
            linkedCheckBoxVR.setData(opt.ToolTipValueRange);
            linkedCheckBoxRef.setData(opt.ToolTipInfoReferences);
            linkedCheckBox_DateTimeSusFormat.setData(opt.DateTime_System);
            
            // !!! Results !!!
            groupBoxResultsBatchMode.Visible = false;
            // Fills the space left by the hidden group: with designer values 15 + 120 + 5 = 140,
            // replacing the designed top of 407.
            linkedCheckBox_DateTimeSusFormat.Top = groupBox1.Top + groupBox1.Height + 5;

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkedCheckBoxRef = new TallaNia.LinkedCheckBox();
            this.linkedCheckBoxVR = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox_GI = new TallaNia.LinkedCheckBox();
            this.groupBoxResultsBatchMode = new System.Windows.Forms.GroupBox();
            this.linkedCheckBox8 = new TallaNia.LinkedCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedCheckBox7 = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox6 = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox5 = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox4 = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox3 = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox2 = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
            this.linkedCheckBox_DateTimeSusFormat = new TallaNia.LinkedCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBoxResultsBatchMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkedCheckBoxRef);
            this.groupBox1.Controls.Add(this.linkedCheckBoxVR);
            this.groupBox1.Controls.Add(this.linkedCheckBox_GI);
            this.groupBox1.Location = new System.Drawing.Point(13, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 120);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tool tip";
            // 
            // linkedCheckBoxRef
            // 
            this.linkedCheckBoxRef.AutoSize = true;
            this.linkedCheckBoxRef.Location = new System.Drawing.Point(18, 80);
            this.linkedCheckBoxRef.Name = "linkedCheckBoxRef";
            this.linkedCheckBoxRef.Notify_Changes = true;
            this.linkedCheckBoxRef.Set_Text = false;
            this.linkedCheckBoxRef.Size = new System.Drawing.Size(87, 17);
            this.linkedCheckBoxRef.TabIndex = 2;
            this.linkedCheckBoxRef.Text = "Reference(s)";
            this.linkedCheckBoxRef.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBoxVR
            // 
            this.linkedCheckBoxVR.AutoSize = true;
            this.linkedCheckBoxVR.Location = new System.Drawing.Point(18, 55);
            this.linkedCheckBoxVR.Name = "linkedCheckBoxVR";
            this.linkedCheckBoxVR.Notify_Changes = true;
            this.linkedCheckBoxVR.Set_Text = false;
            this.linkedCheckBoxVR.Size = new System.Drawing.Size(83, 17);
            this.linkedCheckBoxVR.TabIndex = 1;
            this.linkedCheckBoxVR.Text = "Value range";
            this.linkedCheckBoxVR.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBox_GI
            // 
            this.linkedCheckBox_GI.AutoSize = true;
            this.linkedCheckBox_GI.Location = new System.Drawing.Point(18, 30);
            this.linkedCheckBox_GI.Name = "linkedCheckBox_GI";
            this.linkedCheckBox_GI.Notify_Changes = true;
            this.linkedCheckBox_GI.Set_Text = false;
            this.linkedCheckBox_GI.Size = new System.Drawing.Size(85, 17);
            this.linkedCheckBox_GI.TabIndex = 0;
            this.linkedCheckBox_GI.Text = "General info";
            this.linkedCheckBox_GI.UseVisualStyleBackColor = true;
            // 
            // groupBoxResultsBatchMode
            // 
            this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox8);
            this.groupBoxResultsBatchMode.Controls.Add(this.label1);
            this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox7);
            this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox6);
            this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox5);
            this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox4);
            this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox3);
            this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox2);
            this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox1);
            this.groupBoxResultsBatchMode.Location = new System.Drawing.Point(16, 148);
            this.groupBoxResultsBatchMode.Name = "groupBoxResultsBatchMode";
            this.groupBoxResultsBatchMode.Size = new System.Drawing.Size(429, 249);
            this.groupBoxResultsBatchMode.TabIndex = 2;
            this.groupBoxResultsBatchMode.TabStop = false;
            this.groupBoxResultsBatchMode.Text = "Component output results in batch mode*";
            // 
            // linkedCheckBox8
            // 
            this.linkedCheckBox8.AutoSize = true;
            this.linkedCheckBox8.Location = new System.Drawing.Point(17, 201);
            this.linkedCheckBox8.Name = "linkedCheckBox8";
            this.linkedCheckBox8.Notify_Changes = true;
            this.linkedCheckBox8.Set_Text = false;
            this.linkedCheckBox8.Size = new System.Drawing.Size(166, 17);
            this.linkedCheckBox8.TabIndex = 7;
            this.linkedCheckBox8.Text = "Windows solar gains, shading";
            this.linkedCheckBox8.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(17, 226);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "*Component must be chosen for results";
            // 
            // linkedCheckBox7
            // 
            this.linkedCheckBox7.AutoSize = true;
            this.linkedCheckBox7.Location = new System.Drawing.Point(17, 151);
            this.linkedCheckBox7.Name = "linkedCheckBox7";
            this.linkedCheckBox7.Notify_Changes = true;
            this.linkedCheckBox7.Set_Text = false;
            this.linkedCheckBox7.Size = new System.Drawing.Size(369, 17);
            this.linkedCheckBox7.TabIndex = 6;
            this.linkedCheckBox7.Text = "Boundary conditions (Air temperature, Rel. humidity, Solar radiation, Rain)";
            this.linkedCheckBox7.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBox6
            // 
            this.linkedCheckBox6.AutoSize = true;
            this.linkedCheckBox6.Location = new System.Drawing.Point(17, 126);
            this.linkedCheckBox6.Name = "linkedCheckBox6";
            this.linkedCheckBox6.Notify_Changes = true;
            this.linkedCheckBox6.Set_Text = false;
            this.linkedCheckBox6.Size = new System.Drawing.Size(124, 17);
            this.linkedCheckBox6.TabIndex = 5;
            this.linkedCheckBox6.Text = "Heat/Moisture fluxes";
            this.linkedCheckBox6.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBox5
            // 
            this.linkedCheckBox5.AutoSize = true;
            this.linkedCheckBox5.Location = new System.Drawing.Point(17, 176);
            this.linkedCheckBox5.Name = "linkedCheckBox5";
            this.linkedCheckBox5.Notify_Changes = true;
            this.linkedCheckBox5.Set_Text = false;
            this.linkedCheckBox5.Size = new System.Drawing.Size(232, 17);
            this.linkedCheckBox5.TabIndex = 4;
            this.linkedCheckBox5.Text = "Profile: Max/Mean/Min., freeze-thaw cycles";
            this.linkedCheckBox5.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBox4
            // 
            this.linkedCheckBox4.AutoSize = true;
            this.linkedCheckBox4.Location = new System.Drawing.Point(17, 101);
            this.linkedCheckBox4.Name = "linkedCheckBox4";
            this.linkedCheckBox4.Notify_Changes = true;
            this.linkedCheckBox4.Set_Text = false;
            this.linkedCheckBox4.Size = new System.Drawing.Size(154, 17);
            this.linkedCheckBox4.TabIndex = 3;
            this.linkedCheckBox4.Text = "Mean temperature of layers";
            this.linkedCheckBox4.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBox3
            // 
            this.linkedCheckBox3.AutoSize = true;
            this.linkedCheckBox3.Location = new System.Drawing.Point(17, 76);
            this.linkedCheckBox3.Name = "linkedCheckBox3";
            this.linkedCheckBox3.Notify_Changes = true;
            this.linkedCheckBox3.Set_Text = false;
            this.linkedCheckBox3.Size = new System.Drawing.Size(173, 17);
            this.linkedCheckBox3.TabIndex = 2;
            this.linkedCheckBox3.Text = "Mean relative humidity of layers";
            this.linkedCheckBox3.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBox2
            // 
            this.linkedCheckBox2.AutoSize = true;
            this.linkedCheckBox2.Location = new System.Drawing.Point(17, 51);
            this.linkedCheckBox2.Name = "linkedCheckBox2";
            this.linkedCheckBox2.Notify_Changes = true;
            this.linkedCheckBox2.Set_Text = false;
            this.linkedCheckBox2.Size = new System.Drawing.Size(162, 17);
            this.linkedCheckBox2.TabIndex = 1;
            this.linkedCheckBox2.Text = "Mean water content in layers";
            this.linkedCheckBox2.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBox1
            // 
            this.linkedCheckBox1.AutoSize = true;
            this.linkedCheckBox1.Location = new System.Drawing.Point(17, 26);
            this.linkedCheckBox1.Name = "linkedCheckBox1";
            this.linkedCheckBox1.Notify_Changes = true;
            this.linkedCheckBox1.Set_Text = false;
            this.linkedCheckBox1.Size = new System.Drawing.Size(105, 17);
            this.linkedCheckBox1.TabIndex = 0;
            this.linkedCheckBox1.Text = "Monitor positions";
            this.linkedCheckBox1.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBox_DateTimeSusFormat
            // 
            this.linkedCheckBox_DateTimeSusFormat.AutoSize = true;
            this.linkedCheckBox_DateTimeSusFormat.Location = new System.Drawing.Point(32, 407);
            this.linkedCheckBox_DateTimeSusFormat.Name = "linkedCheckBox_DateTimeSusFormat";
            this.linkedCheckBox_DateTimeSusFormat.Notify_Changes = true;
            this.linkedCheckBox_DateTimeSusFormat.Set_Text = false;
            this.linkedCheckBox_DateTimeSusFormat.Size = new System.Drawing.Size(237, 17);
            this.linkedCheckBox_DateTimeSusFormat.TabIndex = 4;
            this.linkedCheckBox_DateTimeSusFormat.Text = "Use Date/Time system format for export data";
            this.linkedCheckBox_DateTimeSusFormat.UseVisualStyleBackColor = true;
            // 
            // FormInt_OptionsEditing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(478, 452);
            this.Controls.Add(this.linkedCheckBox_DateTimeSusFormat);
            this.Controls.Add(this.groupBoxResultsBatchMode);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormInt_OptionsEditing";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBoxResultsBatchMode, 0);
            this.Controls.SetChildIndex(this.linkedCheckBox_DateTimeSusFormat, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxResultsBatchMode.ResumeLayout(false);
            this.groupBoxResultsBatchMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
