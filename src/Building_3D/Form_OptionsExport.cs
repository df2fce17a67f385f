/*
 * Shows the export options page of a settings dialog and binds each visible check box to one
 * member of a d_Options object. The constructor builds the controls and runs Translate. It then
 * overwrites the caption of the batch-mode group box. setData must be called afterwards with the
 * options object, which it casts and hands member by member to the check boxes' own setData. Three
 * general export switches sit above a group box of batch-mode result outputs, and the asterisk in
 * that group's caption points to the footnote label inside the group.
 */
namespace Building_3D {
  using System;
  using System.Windows.Forms;
  using BranoRia;
  using RS_Forms;
  using TallaNia;
  using JALLELIO;
  using System.Drawing;

  /// <summary>
  /// Derives from Form_BaseIntDialog, which supplies the setData override point as well as the
  /// Translate method and HelpID property used in the constructor.
  /// </summary>
  public class Form_OptionsExport :Form_BaseIntDialog {

        #region Attribute

        /// <summary>
        /// Options object received by the latest setData call; it stays null until then, and every
        /// binding in setData reads its members.
        /// </summary>
        d_Options opt;

        #endregion Attribute
        private GroupBox groupBoxResultsBatchMode;
        private LinkedCheckBox linkedCheckBox12;
        private LinkedCheckBox linkedCheckBox9;
        private LinkedCheckBox linkedCheckBox11;
        private LinkedCheckBox linkedCheckBox8;
        private LinkedCheckBox linkedCheckBox10;
        private Label label1;
        private LinkedCheckBox linkedCheckBox7;
        private LinkedCheckBox linkedCheckBox6;
        private LinkedCheckBox linkedCheckBox5;
        private LinkedCheckBox linkedCheckBox4;
        private LinkedCheckBox linkedCheckBox3;
        private LinkedCheckBox linkedCheckBox2;
        private LinkedCheckBox linkedCheckBox1;
        private LinkedCheckBox linkedCheckBoxStartWordApp;
        private LinkedCheckBox linkedCheckBoxSearchFiles;
        private LinkedCheckBox linkedCheckBox_DateTimeSusFormat;
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first: until it has, every control field is null, and the
        /// caption assignment below would throw.
        /// </summary>
        public Form_OptionsExport () {
      InitializeComponent ();

      Translate ();

      HelpID = 1468;

      // Assigned after Translate, so this translated caption plus an asterisk replaces any earlier
      // text; the asterisk matches the one that opens label1's footnote inside the group.
      groupBoxResultsBatchMode.Text = SC_D.tr ("Component output results in batch mode") + "*";
    }
        
    /// <summary>
    /// Expects o to be a d_Options: any other type throws InvalidCastException at the cast. A null
    /// o leaves opt null, so the first member access throws NullReferenceException. Each call
    /// rebinds every listed check box to the new object's members.
    /// </summary>
    public override void setData (object o) {
      opt = (d_Options)o;

            // The three general switches placed above the group box are bound first; each
            // LinkedCheckBox receives the option member it displays.
            this.linkedCheckBox_DateTimeSusFormat.setData(opt.DateTime_System);
            this.linkedCheckBoxSearchFiles.setData(opt.AllowSearchFilesMeasuredData);
            this.linkedCheckBoxStartWordApp.setData(opt.StartWordAfterExport);
            // Batch-mode outputs: check boxes 1 to 9 map one to one to the Output_*_BatchMode
            // members by this list, not by their place on screen. For example, linkedCheckBox9 is
            // the top row at y 25, yet it holds Output_SurfaceConditions_BatchMode.
            this.linkedCheckBox1.setData(opt.Output_MonitorPos_BatchMode);
      this.linkedCheckBox2.setData(opt.Output_WCLayers_BatchMode);
      this.linkedCheckBox3.setData(opt.Output_RHLayers_BatchMode);
      this.linkedCheckBox4.setData(opt.Output_TLayers_BatchMode);
      this.linkedCheckBox5.setData(opt.Output_MaxMeanMinCycles_BatchMode);
      this.linkedCheckBox6.setData(opt.Output_HeatMoistureFluxes_BatchMode);
      this.linkedCheckBox7.setData(opt.Output_BoundaryConditions_BatchMode);
      this.linkedCheckBox9.setData(opt.Output_SurfaceConditions_BatchMode);
      this.linkedCheckBox8.setData(opt.Output_ResultsWindows_BatchMode);
    }

    /// <summary>
    /// Standard dispose pattern: the container is released only on an explicit dispose (disposing
    /// true), while the base call runs on both paths so the form's own resources are freed too.
    /// </summary>
    protected override void Dispose (bool disposing) {
      if ( disposing && (components != null) ) {
        components.Dispose ();
      }

      base.Dispose (disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Creates and configures all controls. Layout is suspended on the group box and on the form
    /// while properties are set, so that positions are computed once at the end rather than after
    /// every change.
    /// </summary>
    private void InitializeComponent () {
      this.groupBoxResultsBatchMode = new System.Windows.Forms.GroupBox();
      this.linkedCheckBox12 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox9 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox11 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox8 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox10 = new TallaNia.LinkedCheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.linkedCheckBox7 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox6 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox5 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox4 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox3 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox2 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBoxStartWordApp = new TallaNia.LinkedCheckBox();
      this.linkedCheckBoxSearchFiles = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox_DateTimeSusFormat = new TallaNia.LinkedCheckBox();
      this.groupBoxResultsBatchMode.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxResultsBatchMode
      // 
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox12);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox9);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox11);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox8);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox10);
      this.groupBoxResultsBatchMode.Controls.Add(this.label1);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox7);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox6);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox5);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox4);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox3);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox2);
      this.groupBoxResultsBatchMode.Controls.Add(this.linkedCheckBox1);
      // The group box spans 500 by 293 pixels starting at y 103, just below the three general
      // check boxes at y 16, 42 and 69.
      this.groupBoxResultsBatchMode.Location = new System.Drawing.Point(12, 103);
      this.groupBoxResultsBatchMode.Name = "groupBoxResultsBatchMode";
      this.groupBoxResultsBatchMode.Size = new System.Drawing.Size(500, 293);
      this.groupBoxResultsBatchMode.TabIndex = 3;
      this.groupBoxResultsBatchMode.TabStop = false;
      this.groupBoxResultsBatchMode.Text = "Component output results in batch mode";
      // 
      // linkedCheckBox12
      // 
      this.linkedCheckBox12.AutoSize = true;
      this.linkedCheckBox12.Location = new System.Drawing.Point(20, -27);
      this.linkedCheckBox12.Name = "linkedCheckBox12";
      this.linkedCheckBox12.Notify_Changes = true;
      this.linkedCheckBox12.Set_Text = false;
      this.linkedCheckBox12.Size = new System.Drawing.Size(97, 19);
      this.linkedCheckBox12.TabIndex = 2;
      this.linkedCheckBox12.Text = "Reference(s)";
      this.linkedCheckBox12.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox9
      // 
      this.linkedCheckBox9.AutoSize = true;
      // The visible rows inside the group sit 26 pixels apart, at y 25, 51, 77, 103, 129, 155,
      // 181, 207 and 233, and the footnote label follows at y 264 below the last row.
      this.linkedCheckBox9.Location = new System.Drawing.Point(13, 25);
      this.linkedCheckBox9.Name = "linkedCheckBox9";
      this.linkedCheckBox9.Notify_Changes = true;
      this.linkedCheckBox9.Set_Text = false;
      this.linkedCheckBox9.Size = new System.Drawing.Size(292, 19);
      this.linkedCheckBox9.TabIndex = 8;
      this.linkedCheckBox9.Text = "Surface: temperature, rel. humidity, water content";
      this.linkedCheckBox9.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox11
      // 
      this.linkedCheckBox11.AutoSize = true;
      this.linkedCheckBox11.Location = new System.Drawing.Point(20, -52);
      this.linkedCheckBox11.Name = "linkedCheckBox11";
      this.linkedCheckBox11.Notify_Changes = true;
      this.linkedCheckBox11.Set_Text = false;
      this.linkedCheckBox11.Size = new System.Drawing.Size(92, 19);
      this.linkedCheckBox11.TabIndex = 1;
      this.linkedCheckBox11.Text = "Value range";
      this.linkedCheckBox11.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox8
      // 
      this.linkedCheckBox8.AutoSize = true;
      this.linkedCheckBox8.Location = new System.Drawing.Point(13, 233);
      this.linkedCheckBox8.Name = "linkedCheckBox8";
      this.linkedCheckBox8.Notify_Changes = true;
      this.linkedCheckBox8.Set_Text = false;
      this.linkedCheckBox8.Size = new System.Drawing.Size(189, 19);
      this.linkedCheckBox8.TabIndex = 7;
      this.linkedCheckBox8.Text = "Windows solar gains, shading";
      this.linkedCheckBox8.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox10
      // 
      this.linkedCheckBox10.AutoSize = true;
      this.linkedCheckBox10.Location = new System.Drawing.Point(12, -77);
      this.linkedCheckBox10.Name = "linkedCheckBox10";
      this.linkedCheckBox10.Notify_Changes = true;
      this.linkedCheckBox10.Set_Text = false;
      this.linkedCheckBox10.Size = new System.Drawing.Size(93, 19);
      this.linkedCheckBox10.TabIndex = 0;
      this.linkedCheckBox10.Text = "General info";
      this.linkedCheckBox10.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      // The system Highlight colour sets the footnote apart from the check box texts.
      this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
      this.label1.Location = new System.Drawing.Point(21, 264);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(222, 15);
      this.label1.TabIndex = 3;
      // Footnote referred to by the asterisk that the constructor appends to the group caption.
      this.label1.Text = "*Component must be chosen for results";
      // 
      // linkedCheckBox7
      // 
      this.linkedCheckBox7.AutoSize = true;
      this.linkedCheckBox7.Location = new System.Drawing.Point(13, 181);
      this.linkedCheckBox7.Name = "linkedCheckBox7";
      this.linkedCheckBox7.Notify_Changes = true;
      this.linkedCheckBox7.Set_Text = false;
      this.linkedCheckBox7.Size = new System.Drawing.Size(415, 19);
      this.linkedCheckBox7.TabIndex = 6;
      this.linkedCheckBox7.Text = "Boundary conditions (air temperature, rel. humidity, solar radiation, rain)";
      this.linkedCheckBox7.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox6
      // 
      this.linkedCheckBox6.AutoSize = true;
      this.linkedCheckBox6.Location = new System.Drawing.Point(13, 155);
      this.linkedCheckBox6.Name = "linkedCheckBox6";
      this.linkedCheckBox6.Notify_Changes = true;
      this.linkedCheckBox6.Set_Text = false;
      this.linkedCheckBox6.Size = new System.Drawing.Size(138, 19);
      this.linkedCheckBox6.TabIndex = 5;
      this.linkedCheckBox6.Text = "Heat/Moisture fluxes";
      this.linkedCheckBox6.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox5
      // 
      this.linkedCheckBox5.AutoSize = true;
      this.linkedCheckBox5.Location = new System.Drawing.Point(13, 207);
      this.linkedCheckBox5.Name = "linkedCheckBox5";
      this.linkedCheckBox5.Notify_Changes = true;
      this.linkedCheckBox5.Set_Text = false;
      this.linkedCheckBox5.Size = new System.Drawing.Size(259, 19);
      this.linkedCheckBox5.TabIndex = 4;
      this.linkedCheckBox5.Text = "Profile: Max/Mean/Min., freeze-thaw cycles";
      this.linkedCheckBox5.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox4
      // 
      this.linkedCheckBox4.AutoSize = true;
      this.linkedCheckBox4.Location = new System.Drawing.Point(13, 129);
      this.linkedCheckBox4.Name = "linkedCheckBox4";
      this.linkedCheckBox4.Notify_Changes = true;
      this.linkedCheckBox4.Set_Text = false;
      this.linkedCheckBox4.Size = new System.Drawing.Size(176, 19);
      this.linkedCheckBox4.TabIndex = 3;
      this.linkedCheckBox4.Text = "Mean temperature of layers";
      this.linkedCheckBox4.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox3
      // 
      this.linkedCheckBox3.AutoSize = true;
      this.linkedCheckBox3.Location = new System.Drawing.Point(13, 103);
      this.linkedCheckBox3.Name = "linkedCheckBox3";
      this.linkedCheckBox3.Notify_Changes = true;
      this.linkedCheckBox3.Set_Text = false;
      this.linkedCheckBox3.Size = new System.Drawing.Size(197, 19);
      this.linkedCheckBox3.TabIndex = 2;
      this.linkedCheckBox3.Text = "Mean relative humidity of layers";
      this.linkedCheckBox3.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox2
      // 
      this.linkedCheckBox2.AutoSize = true;
      this.linkedCheckBox2.Location = new System.Drawing.Point(13, 77);
      this.linkedCheckBox2.Name = "linkedCheckBox2";
      this.linkedCheckBox2.Notify_Changes = true;
      this.linkedCheckBox2.Set_Text = false;
      this.linkedCheckBox2.Size = new System.Drawing.Size(182, 19);
      this.linkedCheckBox2.TabIndex = 1;
      this.linkedCheckBox2.Text = "Mean water content in layers";
      this.linkedCheckBox2.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox1
      // 
      this.linkedCheckBox1.AutoSize = true;
      this.linkedCheckBox1.Location = new System.Drawing.Point(13, 51);
      this.linkedCheckBox1.Name = "linkedCheckBox1";
      this.linkedCheckBox1.Notify_Changes = true;
      this.linkedCheckBox1.Set_Text = false;
      this.linkedCheckBox1.Size = new System.Drawing.Size(120, 19);
      this.linkedCheckBox1.TabIndex = 0;
      this.linkedCheckBox1.Text = "Monitor positions";
      this.linkedCheckBox1.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBoxStartWordApp
      // 
      this.linkedCheckBoxStartWordApp.AutoSize = true;
      this.linkedCheckBoxStartWordApp.Location = new System.Drawing.Point(25, 69);
      this.linkedCheckBoxStartWordApp.Name = "linkedCheckBoxStartWordApp";
      this.linkedCheckBoxStartWordApp.Notify_Changes = true;
      this.linkedCheckBoxStartWordApp.Set_Text = false;
      this.linkedCheckBoxStartWordApp.Size = new System.Drawing.Size(244, 19);
      this.linkedCheckBoxStartWordApp.TabIndex = 9;
      this.linkedCheckBoxStartWordApp.Text = "Start appropriate application after export";
      this.linkedCheckBoxStartWordApp.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBoxSearchFiles
      // 
      this.linkedCheckBoxSearchFiles.AutoSize = true;
      this.linkedCheckBoxSearchFiles.Location = new System.Drawing.Point(25, 42);
      this.linkedCheckBoxSearchFiles.Name = "linkedCheckBoxSearchFiles";
      this.linkedCheckBoxSearchFiles.Notify_Changes = true;
      this.linkedCheckBoxSearchFiles.Set_Text = false;
      this.linkedCheckBoxSearchFiles.Size = new System.Drawing.Size(236, 19);
      this.linkedCheckBoxSearchFiles.TabIndex = 8;
      this.linkedCheckBoxSearchFiles.Text = "Allow to search for files/measured data";
      this.linkedCheckBoxSearchFiles.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox_DateTimeSusFormat
      // 
      this.linkedCheckBox_DateTimeSusFormat.AutoSize = true;
      // The general switches share x 25 and are stacked at y 16, 42 and 69, outside the group box,
      // so they belong to the form itself.
      this.linkedCheckBox_DateTimeSusFormat.Location = new System.Drawing.Point(25, 16);
      this.linkedCheckBox_DateTimeSusFormat.Name = "linkedCheckBox_DateTimeSusFormat";
      this.linkedCheckBox_DateTimeSusFormat.Notify_Changes = true;
      this.linkedCheckBox_DateTimeSusFormat.Set_Text = false;
      this.linkedCheckBox_DateTimeSusFormat.Size = new System.Drawing.Size(268, 19);
      this.linkedCheckBox_DateTimeSusFormat.TabIndex = 7;
      this.linkedCheckBox_DateTimeSusFormat.Text = "Use Date/Time system format for export data";
      this.linkedCheckBox_DateTimeSusFormat.UseVisualStyleBackColor = true;
      // 
      // Form_OptionsExport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(749, 495);
      this.Controls.Add(this.linkedCheckBoxStartWordApp);
      this.Controls.Add(this.linkedCheckBoxSearchFiles);
      this.Controls.Add(this.linkedCheckBox_DateTimeSusFormat);
      this.Controls.Add(this.groupBoxResultsBatchMode);
      this.Name = "Form_OptionsExport";
      // Each SetChildIndex(..., 0) moves its control to the front, ahead of anything already in
      // the collection. Tracing the four calls gives a final order of StartWordApp 0, SearchFiles
      // 1, DateTime 2 and the group box 3.
      this.Controls.SetChildIndex(this.groupBoxResultsBatchMode, 0);
      this.Controls.SetChildIndex(this.linkedCheckBox_DateTimeSusFormat, 0);
      this.Controls.SetChildIndex(this.linkedCheckBoxSearchFiles, 0);
      this.Controls.SetChildIndex(this.linkedCheckBoxStartWordApp, 0);
      // The group box is resumed before the form so its children are in place for the form's pass.
      // ResumeLayout(false) skips an immediate layout, and the PerformLayout call that follows
      // forces one explicit pass.
      this.groupBoxResultsBatchMode.ResumeLayout(false);
      this.groupBoxResultsBatchMode.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
        #endregion Vom Windows Form-Designer generierter Code
    }
}
