	/*
	 * Shows a project's image in a dialog, fitted and centered inside a bordered panel, with a
	 * checkbox tied to the project's white-background flag. setData stores the project object and
	 * must run before setImage, which reads it to size the picture box, and the box stretches the
	 * image to whatever bounds are set.
	 */
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using RS_Forms;
	using BranoRia;
	using TallaNia;
	using EvreNia;
	using passive;
	
	namespace Building_3D
	{
	  public partial class Form_ProjectData_Image : Form_BaseIntDialog
	  {
	    private d_ProjectData dpd;
	    private Button button1;
	    private PictureBox pictureBox1;
	    private Panel panel_Picture;
	    private LinkedCheckBox linkedCheckBox_BackgroundWhite;
	    private Button button_getActualImage;
	    private OpenFileDialog openFileDialog1;
	    private IContainer components;
	
	    public Form_ProjectData_Image()
	    {
	      InitializeComponent();
	      Translate();
	      HelpID = 63;
	    }
	    public override void setData(object o)
	    {
	      // The cast throws InvalidCastException if the object passed in is not project data.
	      dpd = (d_ProjectData)o;
	      set_Data(o, null);
	      linkedCheckBox_BackgroundWhite.setData(dpd.coWhiteBackground);
	      setImage();
	    }
	
	    private void setImage()
	    {
	      pictureBox1.Image = null;
	      // Without an image the picture box keeps its previous bounds and shows nothing.
	      if (dpd.Image_Project.image != null)
	      {
	        double width, height, factor;
	        SC_D.CalcImageDimensionRectangle(this.panel_Picture.Width, this.panel_Picture.Height, dpd.Image_Project.image.Width, dpd.Image_Project.image.Height, out width, out height, out factor);
	        // Centers the box: a 473-wide panel with a 300-wide result gives Left 86. The checked
	        // casts throw on int overflow.
	        pictureBox1.Left = checked((int)((panel_Picture.Width - width) / 2));
	        pictureBox1.Top = checked((int)((panel_Picture.Height - height) / 2));
	        pictureBox1.Width = checked((int)width);
	        pictureBox1.Height = checked((int)height);
	      }
	      pictureBox1.Image = dpd.Image_Project.image;
	    }
	
	    private void Form_ProjectData_Image_Load(object sender, EventArgs e)
	    {
	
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
	      this.button1 = new System.Windows.Forms.Button();
	      this.pictureBox1 = new System.Windows.Forms.PictureBox();
	      this.panel_Picture = new System.Windows.Forms.Panel();
	      this.linkedCheckBox_BackgroundWhite = new TallaNia.LinkedCheckBox();
	      this.button_getActualImage = new System.Windows.Forms.Button();
	      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
	      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
	      this.panel_Picture.SuspendLayout();
	      this.SuspendLayout();
	      // 
	      // button1
	      // 
	      this.button1.Location = new System.Drawing.Point(331, 500);
	      this.button1.Name = "button1";
	      this.button1.Size = new System.Drawing.Size(151, 23);
	      this.button1.TabIndex = 8;
	      this.button1.Text = "Load from file";
	      this.button1.UseVisualStyleBackColor = true;
	      this.button1.Click += new System.EventHandler(this.button1_Click);
	      // 
	      // pictureBox1
	      // 
	      this.pictureBox1.Location = new System.Drawing.Point(115, 93);
	      this.pictureBox1.Name = "pictureBox1";
	      this.pictureBox1.Size = new System.Drawing.Size(229, 306);
	      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
	      this.pictureBox1.TabIndex = 0;
	      this.pictureBox1.TabStop = false;
	      // 
	      // panel_Picture
	      // 
	      this.panel_Picture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
	      this.panel_Picture.Controls.Add(this.pictureBox1);
	      this.panel_Picture.Location = new System.Drawing.Point(10, 10);
	      this.panel_Picture.Name = "panel_Picture";
	      this.panel_Picture.Size = new System.Drawing.Size(473, 480);
	      this.panel_Picture.TabIndex = 7;
	      // 
	      // linkedCheckBox_BackgroundWhite
	      // 
	      this.linkedCheckBox_BackgroundWhite.AutoSize = true;
	      this.linkedCheckBox_BackgroundWhite.Location = new System.Drawing.Point(16, 505);
	      this.linkedCheckBox_BackgroundWhite.Name = "linkedCheckBox_BackgroundWhite";
	      this.linkedCheckBox_BackgroundWhite.Notify_Changes = false;
	      this.linkedCheckBox_BackgroundWhite.Set_Text = false;
	      this.linkedCheckBox_BackgroundWhite.Size = new System.Drawing.Size(112, 17);
	      this.linkedCheckBox_BackgroundWhite.TabIndex = 6;
	      this.linkedCheckBox_BackgroundWhite.Text = "Background white";
	      this.linkedCheckBox_BackgroundWhite.UseVisualStyleBackColor = true;
	      // 
	      // button_getActualImage
	      // 
	      this.button_getActualImage.Location = new System.Drawing.Point(129, 501);
	      this.button_getActualImage.Name = "button_getActualImage";
	      this.button_getActualImage.Size = new System.Drawing.Size(170, 23);
	      this.button_getActualImage.TabIndex = 5;
	      this.button_getActualImage.Text = "Assign actual image";
	      this.button_getActualImage.UseVisualStyleBackColor = true;
	      this.button_getActualImage.Click += new System.EventHandler(this.button_getActualImage_Click_1);
	      // 
	      // openFileDialog1
	      // 
	      this.openFileDialog1.AddExtension = false;
	      this.openFileDialog1.DereferenceLinks = false;
	      this.openFileDialog1.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";
	      this.openFileDialog1.SupportMultiDottedExtensions = true;
	      // 
	      // Form_ProjectData_Image
	      // 
	      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	      this.ClientSize = new System.Drawing.Size(543, 539);
	      this.Controls.Add(this.button1);
	      this.Controls.Add(this.panel_Picture);
	      this.Controls.Add(this.linkedCheckBox_BackgroundWhite);
	      this.Controls.Add(this.button_getActualImage);
	      this.Name = "Form_ProjectData_Image";
	      this.Load += new System.EventHandler(this.Form_ProjectData_Image_Load);
	      this.Controls.SetChildIndex(this.button_getActualImage, 0);
	      this.Controls.SetChildIndex(this.linkedCheckBox_BackgroundWhite, 0);
	      this.Controls.SetChildIndex(this.panel_Picture, 0);
	      this.Controls.SetChildIndex(this.button1, 0);
	      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
	      this.panel_Picture.ResumeLayout(false);
	      this.ResumeLayout(false);
	      this.PerformLayout();
	    }
	  }
	}
