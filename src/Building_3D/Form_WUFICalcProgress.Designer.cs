namespace Building_3D
{
    partial class Form_WUFICalcProgress
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_Start = new System.Windows.Forms.Label();
            this.label_End = new System.Windows.Forms.Label();
            this.label_ActTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_percent = new System.Windows.Forms.Label();
            this.groupBox_Progress = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(10, 34);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(583, 18);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // label_Start
            // 
            this.label_Start.AutoSize = true;
            this.label_Start.Location = new System.Drawing.Point(10, 68);
            this.label_Start.Name = "label_Start";
            this.label_Start.Size = new System.Drawing.Size(35, 13);
            this.label_Start.TabIndex = 1;
            this.label_Start.Text = "label1";
            // 
            // label_End
            // 
            this.label_End.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_End.Location = new System.Drawing.Point(456, 66);
            this.label_End.Name = "label_End";
            this.label_End.Size = new System.Drawing.Size(134, 18);
            this.label_End.TabIndex = 2;
            this.label_End.Text = "label2";
            this.label_End.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ActTime
            // 
            this.label_ActTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ActTime.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label_ActTime.Location = new System.Drawing.Point(6, 70);
            this.label_ActTime.Name = "label_ActTime";
            this.label_ActTime.Size = new System.Drawing.Size(587, 18);
            this.label_ActTime.TabIndex = 3;
            this.label_ActTime.Text = "xx";
            this.label_ActTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Begin date/time";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(126, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(350, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Act, date/time";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(520, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "End date/time";
            // 
            // label_percent
            // 
            this.label_percent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_percent.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label_percent.Location = new System.Drawing.Point(10, 16);
            this.label_percent.Name = "label_percent";
            this.label_percent.Size = new System.Drawing.Size(584, 18);
            this.label_percent.TabIndex = 8;
            this.label_percent.Text = "0 %";
            this.label_percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_Progress
            // 
            this.groupBox_Progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Progress.Controls.Add(this.label2);
            this.groupBox_Progress.Controls.Add(this.progressBar1);
            this.groupBox_Progress.Controls.Add(this.label_Start);
            this.groupBox_Progress.Controls.Add(this.label_End);
            this.groupBox_Progress.Controls.Add(this.label_percent);
            this.groupBox_Progress.Controls.Add(this.label1);
            this.groupBox_Progress.Controls.Add(this.label3);
            this.groupBox_Progress.Controls.Add(this.label_ActTime);
            this.groupBox_Progress.Location = new System.Drawing.Point(6, 6);
            this.groupBox_Progress.Name = "groupBox_Progress";
            this.groupBox_Progress.Size = new System.Drawing.Size(604, 94);
            this.groupBox_Progress.TabIndex = 13;
            this.groupBox_Progress.TabStop = false;
            this.groupBox_Progress.Text = "Calculation progress";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(254, 108);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(102, 24);
            this.button2.TabIndex = 10;
            this.button2.Text = "Cancel";
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button3_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_WUFICalcProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 141);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox_Progress);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "Form_WUFICalcProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xx";
            this.Shown += new System.EventHandler(this.Form_WUFICalcProgress_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_WUFICalcProgress_KeyDown);
            this.groupBox_Progress.ResumeLayout(false);
            this.groupBox_Progress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_Start;
        private System.Windows.Forms.Label label_End;
        private System.Windows.Forms.Label label_ActTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_percent;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox_Progress;
        private System.Windows.Forms.Timer timer1;
    }
}
