namespace Logo_W
{
    partial class Form_Logo_W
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
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Title = new System.Windows.Forms.Label();
            this.label_VersionLine = new System.Windows.Forms.Label();
            this.label_Licence = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_DBVersion = new System.Windows.Forms.Label();
            this.label_Expire = new System.Windows.Forms.Label();
            this.label_Info = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            this.label_Name.Font = new System.Drawing.Font("Arial", 26F, System.Drawing.FontStyle.Bold);
            this.label_Name.Location = new System.Drawing.Point(20, 15);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(440, 45);
            this.label_Name.TabIndex = 0;
            // 
            // label_Title
            // 
            this.label_Title.Font = new System.Drawing.Font("Arial", 11F);
            this.label_Title.Location = new System.Drawing.Point(22, 65);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(440, 40);
            this.label_Title.TabIndex = 1;
            // 
            // label_VersionLine
            // 
            this.label_VersionLine.Location = new System.Drawing.Point(22, 110);
            this.label_VersionLine.Name = "label_VersionLine";
            this.label_VersionLine.Size = new System.Drawing.Size(440, 18);
            this.label_VersionLine.TabIndex = 2;
            // 
            // label_Licence
            // 
            this.label_Licence.Location = new System.Drawing.Point(22, 140);
            this.label_Licence.Name = "label_Licence";
            this.label_Licence.Size = new System.Drawing.Size(440, 18);
            this.label_Licence.TabIndex = 3;
            // 
            // label_Version
            // 
            this.label_Version.Location = new System.Drawing.Point(22, 160);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(440, 18);
            this.label_Version.TabIndex = 4;
            // 
            // label_DBVersion
            // 
            this.label_DBVersion.Location = new System.Drawing.Point(22, 180);
            this.label_DBVersion.Name = "label_DBVersion";
            this.label_DBVersion.Size = new System.Drawing.Size(440, 18);
            this.label_DBVersion.TabIndex = 5;
            // 
            // label_Expire
            // 
            this.label_Expire.Location = new System.Drawing.Point(22, 200);
            this.label_Expire.Name = "label_Expire";
            this.label_Expire.Size = new System.Drawing.Size(440, 18);
            this.label_Expire.TabIndex = 6;
            // 
            // label_Info
            // 
            this.label_Info.Location = new System.Drawing.Point(22, 230);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(330, 18);
            this.label_Info.TabIndex = 7;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(385, 225);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 25);
            this.button_OK.TabIndex = 8;
            this.button_OK.Text = "OK";
            // 
            // Form_Logo_W
            // 
            this.AcceptButton = this.button_OK;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 262);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_VersionLine);
            this.Controls.Add(this.label_Licence);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.label_DBVersion);
            this.Controls.Add(this.label_Expire);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Logo_W";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.Form_Logo_W_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Label label_VersionLine;
        private System.Windows.Forms.Label label_Licence;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_DBVersion;
        private System.Windows.Forms.Label label_Expire;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.Button button_OK;
    }
}
