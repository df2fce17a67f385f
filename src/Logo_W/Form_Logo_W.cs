using System;
using System.Windows.Forms;
using BranoRia;

namespace Logo_W
{
    /// <summary>
    /// The splash form. Built with the start-up procedure it runs that procedure once it is shown
    /// (Program.Main blocks in Application.Run until it closes) and closes itself afterwards; the
    /// procedure reports its progress by setInfo and the licence data by setLicence. Built without
    /// arguments it is the About box, which stays until OK is pressed.
    /// </summary>
    public partial class Form_Logo_W : Form
    {
        Procedure_NoParams DuringStart = null;
        string sLicence = "License", sVersion = "Version", sDBVersion = "DB Version", sTimeLimited = "Time limited license";

        public Form_Logo_W()
        {
            InitializeComponent();
        }

        public Form_Logo_W(Procedure_NoParams DuringStart, string sInfo) : this()
        {
            this.DuringStart = DuringStart;
            button_OK.Visible = false;
            ControlBox = false;
            setInfo(sInfo);
        }

        private void Form_Logo_W_Shown(object sender, EventArgs e)
        {
            if (DuringStart != null)
            {
                Refresh();
                DuringStart();
                Close();
            }
        }

        public void setInfo(string s)
        {
            label_Info.Text = s;
            label_Info.Refresh();
        }

        public void setLicence(string UserCompany, string Version, string DBVersion, string ExpireTime)
        {
            label_Licence.Text = sLicence + ": " + UserCompany;
            label_Version.Text = sVersion + ": " + Version;
            label_DBVersion.Text = sDBVersion + ": " + DBVersion;
            label_Expire.Text = ExpireTime == "" ? "" : sTimeLimited + ": " + ExpireTime;
            Refresh();
        }

        public void setTexts(string VersionLine, string Title1, string Title2, string Licence, string Version,
                             string DBVersion, string About, string Name, string TimeLimited)
        {
            label_VersionLine.Text = VersionLine;
            label_Title.Text = Title1 + "\n" + Title2;
            label_Name.Text = Name;
            sLicence = Licence; sVersion = Version; sDBVersion = DBVersion; sTimeLimited = TimeLimited;
            if (DuringStart == null) Text = About;
        }
    }
}
