using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BranoRia
{
    partial class GraphEdit_Points 
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphEdit_Points));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBox1,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(413, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(83, 22);
            this.toolStripLabel1.Text = "Country/Region";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.AutoSize = false;
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBox1.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(230, 21);
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(50, 22);
            this.toolStripButton1.Text = "Arrange";
            this.toolStripButton1.ToolTipText = "Set picture to right position";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // panel1
            // 
            this.panel1.CausesValidation = false;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(413, 299);
            this.panel1.TabIndex = 1;
            this.panel1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.mouseWheel);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 400;
            // 
            // GraphEdit_Points
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GraphEdit_Points";
            this.Size = new System.Drawing.Size(413, 324);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolTip toolTip1;

        private bool mousedown = false;
        private int Xmousedown;
        private int Ymousedown;

        public double ScaleXY = 1;
        public double MouseWheelDelta = 0.02;
        public double maxScale = 5.0;
        
        public ArrayList List_GraphEditData = new ArrayList(); 
        public ArrayList List_GraphEditData_Fragments = new ArrayList();
        public GraphEditData lastGED = null;
        public GraphEditData chosenGED = null;
        
        private object pData = null;

        private Image image_ = null;
        private Bitmap bm = null;

        private int ImageWidth;
        private int ImageHeight;

        public bool NotifyChanges = true;
        
        //Image display and toolstrip
        private int image_Top;
        private int image_Left;
        private int image_Width;
        private int image_Height;
        private bool toolstrip = false;
        private bool ZoomAble = false;
        private bool ImageStretched = false;
        
        public double ScaleXY_Start;

        //Middle
        public double middleX;
        public double middleY;

        public delegate void Notify_Change(object sender, object o);
        private Notify_Change NotifyChange;

        public delegate void EditDataClicked(int indexData, object oData, ref bool mark);
        public event EditDataClicked OnEditDataClicked;

        public delegate void NewPosition(object oData, double PosRelX, double PosRelY);
        public event NewPosition OnNewPosition;

        private bool SetNewPosition = false;

        public GraphEdit_Points()
        {
            InitializeComponent();
        }

        public void setNotifyChange(Notify_Change NotifyChange)
        {
            this.NotifyChange += NotifyChange;
        }

        public void setData(object o)
        {
            pData = o;
            object obj = null;
            if (o is C_BaseData) (o as C_BaseData).EditedObject(true,ref obj);
            else if (o is C_BaseData_N) (o as C_BaseData_N).EditedObject(true,ref obj);
            if (obj is int) setSelectedDataIdentNr((int)obj);
        }

        public Image Image
        {
            get
            {
                return image_;
            }
            set 
            {
                if (value != null)
                {
                    Clear_List();
                    ImageWidth = value.Width;
                    ImageHeight = value.Height;
                    image_ = value;
                    SetGeometry(true); 
                }
                else 
                {
                    Clear_List();
                    image_ = null;
                }
            }
        }

        //Zoom, or the complete map should be desplayed
        public bool Zoom_Able
        {
            get 
            {
                return ZoomAble;
            }
            set
            {
                ZoomAble = value;
                SetGeometry(true); 
            }
        }

        public bool Image_Stretched
        {
            get
            {
                return ImageStretched;
            }
            set
            {
                ImageStretched = value;
                SetGeometry(true);
            }
        }

       
        private void SetGeometry(bool coStart)
        {
            //Calculate left upper Edge of image and ScaleXY, if you want to set the graphics not in the original size
            if (image_ != null)
            {
                //Initialize variables
                if (coStart)
                {
                    //Printer 
                    if (ImageStretched)
                    {
                        ScaleXY = 1;
                        image_Width = panel1.Width;
                        image_Height = panel1.Height;
                        image_Left = 0;
                        image_Top = 0;
                    }
                    else
                    {
                        //Zoom or not
                        if (ZoomAble)
                        {
                            double ScaleX = (double)panel1.Width / (double)ImageWidth;
                            double ScaleY = (double)panel1.Height / (double)ImageHeight;
                            ScaleXY = Math.Min(ScaleX, ScaleY);
                        }
                        else
                        {
                            ScaleXY = 1;
                        }
                        image_Width = (int)(ImageWidth * ScaleXY);
                        image_Height = (int)(ImageHeight * ScaleXY);

                        image_Left = (panel1.Width - image_Width) / 2;
                        image_Top = (panel1.Height - image_Height) / 2;
                    }
                    ScaleXY_Start = ScaleXY;
                    
                }
                //Activate drawing
                draw();			
            }

        }

    
        private void mousemove(int X, int Y)
        {
            //Move Map
            if (X != Xmousedown || Y != Ymousedown)
                this.Cursor = Cursors.Hand;

            int new_image_Left = X - Xmousedown + image_Left;
            int new_image_Top = Y - Ymousedown + image_Top;

            //Border movement to the minimum and maximum
            if (new_image_Left > 0)
                new_image_Left = 0;
            else
            {
                if (new_image_Left + image_Width < panel1.Width)
                    new_image_Left = panel1.Width - image_Width;
            }

            if (new_image_Top > 0)
                new_image_Top = 0;
            else
            {
                if (new_image_Top + image_Height < panel1.Height)
                    new_image_Top = panel1.Height - image_Height;
            }

            //Center the picture, if smaller as panel
            if (image_Width < panel1.Width)
                new_image_Left = (panel1.Width - image_Width) / 2;
            if (image_Height < panel1.Height)
                new_image_Top = (panel1.Height - image_Height) / 2;

            image_Left = new_image_Left;
            image_Top = new_image_Top;

            Xmousedown = X;
            Ymousedown = Y;

            draw();

        }

        private void LessDistance(GraphEditData ged, int iX, int iY, ref double dist, ref GraphEditData gd)
        {
            //gd has the closest distance
            double distnow =
            Math.Pow(ged.iX - iX, 2) +
            Math.Pow(ged.iY - iY, 2);

            if (distnow < dist)
            {
               
                dist = distnow;
                gd = ged;

            }
        }

        private GraphEditData findNearest_GraphEditData(int iX, int iY)
        {
            GraphEditData gd = null;
            double dist = 1E10;

            foreach (GraphEditData ged in List_GraphEditData)
                LessDistance(ged, iX, iY, ref dist, ref gd);

            if (SetNewPosition && chosenGED != null)
                LessDistance(chosenGED, iX, iY, ref dist, ref gd);

            if (gd != null)
            {
                if ((int)Math.Sqrt(dist) > gd.iRadius)
                    gd = null;
            }
            return gd;
        }


        private void CheckToolTip(int iX, int iY)
        {
            //Includes the ToolTip
            GraphEditData new_GraphEditData = findNearest_GraphEditData(iX, iY);

            if (new_GraphEditData == null)
                toolTip1.Active = false;
            else
            {
                if (!toolTip1.Active || lastGED != new_GraphEditData)
                {
                    //New point found
                    toolTip1.SetToolTip(panel1, new_GraphEditData.name);
                    toolTip1.Active = true;
                }
            }
            lastGED = new_GraphEditData;
            
        }

        private void CalciXiY(GraphEditData ged)
        {
            //Calculate the x and y position in picture
            //By relative x and y given by GraphEdit
	        ged.iX = (int)(ged.relX * image_Width);
	        ged.iY = (int)(ged.relY * image_Height);
        }

        private void mousewheel(int Delta)
        {
            //Mousewheel zoom
            if (Delta > 0)
            {
                //With this size no zooming makes sense
                if (image_Width <= panel1.Width && image_Height <= panel1.Height)
                    return;
                if (ScaleXY > 0.02)
                   ScaleXY -= MouseWheelDelta ;
	            
            }
            else
                if (Delta < 0)
                {
                    if (ScaleXY < maxScale )
                        ScaleXY += MouseWheelDelta  ;
	            
                }
          
            //New sizes of image
            int image_Width_new, image_Height_new;
            if (ImageStretched)
            {
                image_Width_new = (int)(ScaleXY * panel1.Width);
                image_Height_new = (int)(ScaleXY * panel1.Height);
            }
            else
            {
                image_Width_new = (int)(ScaleXY * ImageWidth);
                image_Height_new = (int)(ScaleXY * ImageHeight);
            }

            int new_image_Top;
            int new_image_Left;

            if (image_Width_new < panel1.Width && image_Height_new < panel1.Height )
                SetGeometry(true);
            else
            {

                image_Width = image_Width_new;
                image_Height = image_Height_new;
     
                new_image_Left = (int)(-middleX * image_Width + panel1.Width / 2);
                new_image_Top = (int)(-middleY * image_Height + panel1.Height / 2);

                //Border movement to the minimum and maximum
                if (new_image_Left > 0)
                    new_image_Left = 0;
                else
                {
                    if (new_image_Left + image_Width < panel1.Width)
                       new_image_Left = panel1.Width - image_Width;
                }

                if (new_image_Top > 0)
                    new_image_Top = 0;
                else
                {
                    if (new_image_Top + image_Height < panel1.Height)
                        new_image_Top = panel1.Height - image_Height;
                }
                    
                //Center the picture, if smaller as panel
                if (image_Width < panel1.Width)
                    new_image_Left = (panel1.Width - image_Width) / 2;
                if (image_Height < panel1.Height)
                    new_image_Top = (panel1.Height - image_Height) / 2;

                image_Left = new_image_Left;
                image_Top = new_image_Top;
            }
            //Activate drawing
            draw();

        }

        private void mouseWheel(object sender, MouseEventArgs e)
        {
            if (ZoomAble) mousewheel(e.Delta);
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            if (Math.Abs(ScaleXY_Start - ScaleXY) < 1E-6)
            {
                //Nothing had been changed before
                SetGeometry(true);
            }
            else
                mousewheel(0);
            
        }

        public void Clear_List()
        {
            List_GraphEditData.Clear();
            chosenGED = null;
        }

        public void NewGraphEditData(string name, double relX, double relY, Color color, int iRadius, object o)
        {
            List_GraphEditData.Add(new GraphEditData(name, relX, relY, color, iRadius, o, List_GraphEditData.Count));
        }

        public void NewGraphEditData(string name, double relX, double relY, Color color, int iRadius, object o,int Ident_Nr)
        {
            List_GraphEditData.Add(new GraphEditData(name, relX, relY, color, iRadius, o,Ident_Nr)); 
        }

        public void setNewGraphEditData(string name, double relX, double relY, Color color, int iRadius, object o)
        {
            //Set the chose icon by pure commands
            if (SetNewPosition)
            {
                chosenGED = new GraphEditData(name, relX, relY, color, iRadius, o, 0); 
                draw();
            }
        }


        public void setSelectedDataIndex(int index_)
        {
            if (!SetNewPosition)
            {
                //Set the chose icon by pure commands
                if (index_ >= 0 && index_ < List_GraphEditData.Count)
                    chosenGED = (GraphEditData)List_GraphEditData[index_];
                else
                    chosenGED = null;
                draw();
            }
        }

        public void setSelectedDataIdentNr(int IdentNr)
        {
            if (!SetNewPosition)
            {
                //Set the chose icon by pure commands
                chosenGED = null;
                foreach (GraphEditData ged in List_GraphEditData)
                {
                    if (ged.Ident_Nr == IdentNr) chosenGED = ged;
                }
                draw();
            }

        }

        //Fragments
        public void NewGraphEditData_Fragments(string name, double relX, double relY, double dX, double dY)
        {
            List_GraphEditData_Fragments.Add(new GraphEditData(name, relX, relY, dX,dY));
            if (toolstrip) toolStripComboBox1.Items.Add(name);
        }

        public void setFragment(double relX, double relY, double dX, double dY)
        {
            //If the complete area shoud be shown
            if (Math.Abs(relX) < 1E-10 && Math.Abs(relY) < 1E-10 && Math.Abs(dX - 1) < 1E-10 && Math.Abs(dY - 1) < 1E-10)
            {
                SetGeometry(true);
            }
            else
            {

                int image_Left_n = 0, image_Top_n = 0;

                int restx;

                double ImageWidth_c = ImageWidth * dX;
                double ImageHeight_c = ImageHeight * dY;

                ScaleXY = Math.Min(panel1.Width / ImageWidth_c, panel1.Height / ImageHeight_c );

                image_Width = (int)(ImageWidth * ScaleXY);
                image_Height = (int)(ImageHeight * ScaleXY);

                if (image_Width > panel1.Width  )
                {
                    image_Left_n =  - (int)(relX * image_Width);
                    restx = panel1.Width - (int)(image_Width * dX);
                    if (restx > 0) image_Left_n += restx / 2;
                }
                else 
                  image_Left_n = (panel1.Width - image_Width) / 2;

                if (image_Height < panel1.Height)
                {
                    image_Top_n = (panel1.Height - image_Height) / 2;
                }
                else
                {
                    image_Top_n = - (int)(relY * image_Height);
                    restx = panel1.Height - (int)(image_Height * dY);
                    if (restx > 0) image_Top_n += restx / 2;
                }
               
                image_Left = image_Left_n;
                image_Top = image_Top_n;
            }

            draw();


        }

        public void setFragment(int indexFragment)
        {
            if (indexFragment < List_GraphEditData_Fragments.Count && indexFragment >= 0)
            {
                GraphEditData ged = (GraphEditData)List_GraphEditData_Fragments[indexFragment];
                setFragment(ged.relX, ged.relY, ged.dX, ged.dY);

                if (toolstrip)
                {
                    if (toolStripComboBox1.SelectedIndex != indexFragment)
                        toolStripComboBox1.SelectedIndex = indexFragment;

                    draw();
                }
            }
        }
             
        //Combobox 
        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            setFragment(toolStripComboBox1.SelectedIndex);
        }

        //Arrange
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            setFragment(toolStripComboBox1.SelectedIndex);

            
        }
        //end toolstrip

        #region Draw & Mouse

        public void draw()
        {
            //Make whole thing a bit faster
            if (panel1.Width <= 0 || panel1.Height <= 0)
                return;
            if (bm == null)
                bm = new Bitmap(panel1.Width, panel1.Height);
            else if (bm.Height != panel1.Height || bm.Width != panel1.Width)
            {
                bm.Dispose();
                bm = new Bitmap(panel1.Width, panel1.Height);
            }

            if (image_ != null)
            {
                Graphics g = Graphics.FromImage(bm);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.Clear(panel1.BackColor);

                //Draw image
                g.DrawImage(image_, image_Left, image_Top, image_Width, image_Height);

	            foreach (GraphEditData ged in List_GraphEditData )
	            {
                    CalciXiY(ged);
                    g.FillEllipse(new SolidBrush(ged.color),
		            	image_Left + ged.iX - ged.iRadius,
		            	image_Top + ged.iY - ged.iRadius,
		            	2 * ged.iRadius,
		            	2 * ged.iRadius);
                    g.DrawEllipse(Pens.Gray,
		            		image_Left + ged.iX - ged.iRadius,
		            		image_Top + ged.iY - ged.iRadius,
		            		2 * ged.iRadius,
		            		2 * ged.iRadius);
	            }
                //Draw chosen Position
                if (chosenGED != null)
                {
                    CalciXiY(chosenGED);
                    g.DrawEllipse(new Pen(Color.Red, 3),
		            		image_Left + chosenGED.iX - chosenGED.iRadius - 1,
		            		image_Top + chosenGED.iY - chosenGED.iRadius - 1,
		            		2 * chosenGED.iRadius + 2,
		            		2 * chosenGED.iRadius + 2);
                }
               
                g.Dispose();
                g = Graphics.FromHwnd(panel1.Handle);
                g.DrawImage(bm, 0, 0);
                g.Dispose();

                middleX = (double)(panel1.Width / 2 - image_Left) / image_Width;
                middleY = (double)(panel1.Height / 2 - image_Top) / image_Height;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if (bm != null) e.Graphics.DrawImage(bm, 0, 0);
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown = true;
            Xmousedown = e.X;
            Ymousedown = e.Y;
            panel1.Focus();

            if (SetNewPosition)
            {
                if (chosenGED != null)
                {
                    chosenGED.relX = ((double)Xmousedown - image_Left) / (double)image_Width;
                    chosenGED.relY = ((double)Ymousedown - image_Top) / (double)image_Height;
                    //Change the real data
                    if (OnNewPosition != null)
                        OnNewPosition(chosenGED.o, chosenGED.relX, chosenGED.relY);
                    //Draw
                    draw();
                }
            }
            else
            {
                GraphEditData new_chosenGED = findNearest_GraphEditData(e.X - image_Left, e.Y - image_Top);

                if (new_chosenGED != null && new_chosenGED != chosenGED)
                {
                    bool mark = true;
                    if (OnEditDataClicked != null)
                    {
                        mark = false;
                        OnEditDataClicked(new_chosenGED.Ident_Nr, new_chosenGED.o, ref mark);
                    }

                    if (mark)
                    {

                        //Change the edited point
                        if (pData != null)
                        {
                            chosenGED = new_chosenGED;
                            draw();
                            object ls = chosenGED.Ident_Nr;
                            if (pData is C_BaseData) (pData as C_BaseData).EditedObject(false,ref ls);
                            else if (pData is C_BaseData_N) (pData as C_BaseData_N).EditedObject(false,ref ls);

                            if (NotifyChange != null)
                                NotifyChange(this, pData);

                            //Notifies the MainClass
                            if (NotifyChanges) SC_D.DataChangedNotify(this, pData);

                            SC_D.Data_Changed();
                        }
                    }
                }
            }
        }

    

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            mousedown = false;
            this.Cursor = Cursors.Default;
            lastGED = null;
            CheckToolTip(e.X - image_Left, e.Y - image_Top);
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {

            if (mousedown)
            {
                mousemove(e.X, e.Y);
            }
            CheckToolTip(e.X - image_Left, e.Y - image_Top);
        }
#endregion

        //Gives out the visible catalogue-area of map in rel coordinates
        public  void getCatalogueArea(out double xrel, out double yrel, out double dx, out double dy)
        {
            xrel = -(double)image_Left / image_Width ;
            yrel = -(double)image_Top / image_Height;
            dx = (double)panel1.Width / (double)image_Width;
            dy = (double)panel1.Height / (double)image_Height;
        }

    }
}
