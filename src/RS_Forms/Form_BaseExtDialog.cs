using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;

namespace RS_Forms
{
	/// <summary>
	/// Base of the dialogs opened in their own window (ShowDialog). They edit a copy; the bar at the
	/// bottom (panel1, with OK, Cancel and Help in panel2) closes them. OK closes only when
	/// CanCloseAfterOKpressed allows it; when dataChanged(true) the copy is written back
	/// (CopyBackChangedData) and, unless setDataChangeAtClose says otherwise, the program is told
	/// that its data changed. Cancel with changed data asks first. AfterClosed follows either way.
	/// </summary>
	public class Form_BaseExtDialog : Form_BaseIntDialog
	{
		public delegate void Procedure_Help(object o);
		public delegate void Procedure_HelpKey(object o, ref KeyEventArgs e);

		/// <summary>
		/// Set by the main window: shows the help topic of a dialog (or of a help number).
		/// </summary>
		public static Procedure_Help ProcHelp = null;
		public static Procedure_HelpKey ProcHelpe = null;

		/// <summary>
		/// The dialog hosted inside; help shows its topic.
		/// </summary>
		public Form fbid = null;

		/// <summary>
		/// Set when OK closed the dialog with changed data, which were copied back.
		/// </summary>
		public bool DataChanged = false;

		protected Panel panel1;
		protected Panel panel2;
		protected Button button_OK;
		protected Button button_Cancel;
		protected Button button_Help;

		private bool OKpressed = false;

		public Form_BaseExtDialog()
		{
			// Opened in its own window.
			TopLevel = true;
			panel1 = new Panel();
			panel2 = new Panel();
			button_OK = new Button();
			button_Cancel = new Button();
			button_Help = new Button();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			SuspendLayout();

			button_OK.Location = new Point(8, 12);
			button_OK.Name = "button_OK";
			button_OK.Size = new Size(110, 31);
			button_OK.TabIndex = 0;
			button_OK.Text = "OK";
			button_OK.Click += new EventHandler(button_OK_Click);

			button_Cancel.Location = new Point(126, 12);
			button_Cancel.Name = "button_Cancel";
			button_Cancel.Size = new Size(110, 31);
			button_Cancel.TabIndex = 1;
			button_Cancel.Text = "Cancel";
			button_Cancel.Click += new EventHandler(button_Cancel_Click);

			button_Help.Location = new Point(244, 12);
			button_Help.Name = "button_Help";
			button_Help.Size = new Size(110, 31);
			button_Help.TabIndex = 2;
			button_Help.Text = "Help";
			button_Help.Click += new EventHandler(button_Help_Click);

			panel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			panel2.Controls.Add(button_OK);
			panel2.Controls.Add(button_Cancel);
			panel2.Controls.Add(button_Help);
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(363, 50);
			panel2.TabIndex = 0;

			panel1.Controls.Add(panel2);
			panel1.Dock = DockStyle.Bottom;
			panel1.Name = "panel1";
			panel1.Size = new Size(363, 54);
			panel1.TabIndex = 100;

			FormBorderStyle = FormBorderStyle.Sizable;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			KeyPreview = true;
			Controls.Add(panel1);
			panel2.ResumeLayout(false);
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}

		public virtual bool CanCloseAfterOKpressed(ref string ertext)
		{
			return true;
		}

		public virtual bool dataChanged(bool OKpressed)
		{
			return false;
		}

		public virtual void CopyBackChangedData()
		{
		}

		/// <summary>
		/// coSet false: the written-back data are no project data, so no change is reported.
		/// </summary>
		public virtual void setDataChangeAtClose(out bool coSet)
		{
			coSet = true;
		}

		public virtual void AfterClosed(bool OKpressed)
		{
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			string ertext = "";
			if (!CanCloseAfterOKpressed(ref ertext))
			{
				if (ertext != "") MessageBox.Show(SC_D.tr(ertext), SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (dataChanged(true))
			{
				CopyBackChangedData();
				DataChanged = true;
				bool coSet;
				setDataChangeAtClose(out coSet);
				if (coSet)
				{
					SC_D.DataChangedNotify(this, null);
					SC_D.Data_Changed();
				}
			}
			OKpressed = true;
			DialogResult = DialogResult.OK;
			if (!Modal) Close();
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			if (!Modal) Close();
		}

		private void button_Help_Click(object sender, EventArgs e)
		{
			if (ProcHelp != null) ProcHelp(fbid != null ? fbid : this);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (ProcHelpe != null && e.KeyCode == Keys.F1) ProcHelpe(fbid != null ? fbid : this, ref e);
			base.OnKeyDown(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			// Mono's ShowDialog disables every other open form, the dialogs placed inside this one too.
			foreach (Form f in Application.OpenForms) if (f != this && Contains(f)) f.Enabled = true;
			base.OnLoad(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Cancel or the close box with edits asks first; No keeps the dialog open.
			if (!OKpressed && dataChanged(false))
			{
				e.Cancel = MessageBox.Show(SC_D.tr("Data has been changed") + ".\n\n" + SC_D.tr("Do you really want to Cancel ?"),
					SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
			}
			base.OnFormClosing(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			AfterClosed(OKpressed);
		}
	}
}
