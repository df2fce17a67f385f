using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;

namespace RS_Forms
{
	/// <summary>
	/// Base of the dialogs shown in the main window's right panel (SC_ProgData.setForm) and of the
	/// pages inside them. A dialog gets its data object through setData; set_Data keeps it and joins
	/// the linked edit controls to EditorChangedData, while the controls themselves report every edit
	/// to the program (SC_D.DataChangedNotify), which runs the checks and answers with
	/// DoDefault(Data_Changed). CreateTabs puts pages (other dialogs) on a tab control; setDataTabs
	/// shows the pages asked for, hands them the data and selects the page kept in tabIndex.
	/// </summary>
	public class Form_BaseIntDialog : Form
	{
		public int HelpID = 0;
		public object pData = null;
		/// <summary>
		/// Object whose comment the comment window shows; pData is used when it is null.
		/// </summary>
		public object pDataComment = null;
		/// <summary>
		/// Number the data object is asked with (NrActDialog) which pages to show.
		/// </summary>
		public int NrDialog = 0;
		/// <summary>
		/// Nesting depth of the tab row: 0 for the dialog in the main window, 1 for pages inside it,
		/// ... It picks this dialog's page out of IndexPagesFormErrorObject.
		/// </summary>
		public int IndexRowTabs = 0;
		/// <summary>
		/// Creation index of the selected page, shared through the static field the caller passes.
		/// </summary>
		public Int_N tabIndex = null;
		private int_b tabIndex_b = null;
		public Procedure_NoParams datachanged = null;

		public static int NrActDialog = 0;
		public static bool isGoingToErrorObject = false;
		/// <summary>
		/// Page path to the object of the last error, one creation index per tab row.
		/// </summary>
		public static int[] IndexPagesFormErrorObject = null;
		public static Form_BaseIntDialog FormOnTop = null;
		public static ToolStripButton ButtonAssignData = null;
		public static myArrayList listObjectsAssignData = new myArrayList();

		private static List<int> listIndexe = new List<int>();

		private TabControl tabControl = null;
		private TabPage[] tabPages = new TabPage[0];
		private Form[] tabForms = new Form[0];
		private int[] indexeShown = new int[0];
		private bool coSettingTabs = false;
		private bool coEditorsConnected = false;
		private Procedure_NoParams procFormOnTopOrObjectChanged = null;

		public Form_BaseIntDialog()
		{
			// A dialog lives inside another control (the main window's panel, a tab page, the panel
			// of Form_Edit_NameAndData), which a top-level form cannot.
			TopLevel = false;
			Font = SC_D.fontForms;
			FormBorderStyle = FormBorderStyle.None;
		}

		#region data
		public void Translate()
		{
			SC_D.Translate_Form(this);
		}

		/// <summary>
		/// Keeps the data object (and the object for the comment window, the first of oo) and joins
		/// the linked edit controls of this dialog to EditorChangedData.
		/// </summary>
		public void set_Data(object o, params object[] oo)
		{
			pData = o;
			pDataComment = (oo != null && oo.Length > 0) ? oo[0] : null;
			connectEditors();
			notifyFormOnTopOrObjectChanged();
		}

		public virtual void setData(object o)
		{
			setDataTabs(o);
		}

		/// <summary>
		/// Called by the linked edit controls of this dialog after each edit.
		/// </summary>
		public virtual void EditorChangedData(object sender, object o)
		{
		}

		public virtual void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			foreach (int i in (int[])indexeShown.Clone())
			{
				if (tabForms[i] is Form_BaseIntDialog) ((Form_BaseIntDialog)tabForms[i]).DoDefault(BaseDialogDefault);
			}
		}

		/// <summary>
		/// Fills listObjectsAssignData with the object o (the dialog's own object when o is null)
		/// and the values of it that "Assign data" copies to other objects.
		/// </summary>
		public virtual void getObjectsCopyFromTo(object o)
		{
		}

		public void AddTo_listObjectsAssignData(object o, Num_GetObjects NumGetObjects)
		{
			if (o is C_Basic) listObjectsAssignData.add(((C_Basic)o).getObjectsArray(NumGetObjects));
		}

		/// <summary>
		/// Joins every linked control that takes a Notify_Change (setNotifyChange or
		/// setNotifyChange_) to EditorChangedData, once. Pages that are dialogs join their own.
		/// </summary>
		private void connectEditors()
		{
			if (coEditorsConnected) return;
			coEditorsConnected = true;
			connectEditors(Controls);
		}

		private void connectEditors(Control.ControlCollection cc)
		{
			Type[] tNotify = new Type[] { typeof(Notify_Change) };
			foreach (Control c in cc)
			{
				if (c is Form_BaseIntDialog) continue;
				MethodInfo mi = c.GetType().GetMethod("setNotifyChange", tNotify);
				if (mi == null) mi = c.GetType().GetMethod("setNotifyChange_", tNotify);
				if (mi != null) mi.Invoke(c, new object[] { new Notify_Change(EditorChangedData) });
				else connectEditors(c.Controls);
			}
		}
		#endregion data

		#region tabs
		/// <summary>
		/// One page per form, titled by titles (translated). Every caller passes 3 for kindTabs; the
		/// tab control fills the dialog.
		/// </summary>
		public void CreateTabs(int kindTabs, string[] titles, Form[] forms)
		{
			tabControl = new TabControl();
			tabControl.Dock = DockStyle.Fill;
			tabPages = new TabPage[forms.Length];
			tabForms = forms;
			indexeShown = new int[forms.Length];
			for (int i = 0; i < forms.Length; i++)
			{
				TabPage tp = new TabPage(SC_D.tr(titles[i]));
				Form f = forms[i];
				f.TopLevel = false;
				f.FormBorderStyle = FormBorderStyle.None;
				f.Dock = DockStyle.Fill;
				tp.Controls.Add(f);
				tabPages[i] = tp;
				tabControl.TabPages.Add(tp);
				indexeShown[i] = i;
			}
			tabControl.SelectedIndexChanged += new EventHandler(tabControl_SelectedIndexChanged);
			Controls.Add(tabControl);
			tabControl.BringToFront();
		}

		/// <summary>
		/// Pairs of title and form: "General", new Form_X(), "Report", new Form_Y(), ...
		/// </summary>
		public void CreateTabs(params object[] oo)
		{
			int n = oo.Length / 2;
			string[] titles = new string[n];
			Form[] forms = new Form[n];
			for (int i = 0; i < n; i++)
			{
				titles[i] = (string)oo[2 * i];
				forms[i] = (Form)oo[2 * i + 1];
			}
			CreateTabs(3, titles, forms);
		}

		/// <summary>
		/// Titles the page that holds f, on this dialog or on a page inside it.
		/// </summary>
		public void setTextTabPage(Form f, string text)
		{
			for (int i = 0; i < tabForms.Length; i++)
			{
				if (tabForms[i] == f) tabPages[i].Text = text;
				else if (tabForms[i] is Form_BaseIntDialog) ((Form_BaseIntDialog)tabForms[i]).setTextTabPage(f, text);
			}
		}

		public static void ResetIndexe()
		{
			listIndexe.Clear();
		}

		/// <summary>
		/// Adds a page (creation index) to those the next setDataTabs shows; a page added twice is
		/// shown once.
		/// </summary>
		public static void AddIndex(int index)
		{
			if (!listIndexe.Contains(index)) listIndexe.Add(index);
		}

		/// <summary>
		/// Called by the data object while it is asked (Num_doDefault.setFormIndexesTab) which pages
		/// dialog NrActDialog shows.
		/// </summary>
		public static void SetTabIndexe(params int[] indexe)
		{
			foreach (int i in indexe) AddIndex(i);
		}

		/// <summary>
		/// The data object chooses the pages: it is asked with Num_doDefault.setFormIndexesTab and
		/// answers through SetTabIndexe. Without an answer all pages are shown.
		/// </summary>
		public void setDataTabs(object o)
		{
			ResetIndexe();
			NrActDialog = NrDialog;
			if (o is C_Basic) ((C_Basic)o).doDefault(Num_doDefault.setFormIndexesTab);
			showTabs(o);
		}

		/// <summary>
		/// Shows the pages indexe (creation indexes), or those added by AddIndex when none are given.
		/// </summary>
		public void setDataTabs(object o, Int_N tabIndex, params int[] indexe)
		{
			this.tabIndex = tabIndex;
			tabIndex_b = null;
			if (indexe.Length > 0)
			{
				ResetIndexe();
				SetTabIndexe(indexe);
			}
			showTabs(o);
		}

		public void setDataTabs(object o, int_b tabIndex, params int[] indexe)
		{
			tabIndex_b = tabIndex;
			this.tabIndex = null;
			if (indexe.Length > 0)
			{
				ResetIndexe();
				SetTabIndexe(indexe);
			}
			showTabs(o);
		}

		private void showTabs(object o)
		{
			pData = o;
			connectEditors();
			List<int> shown = new List<int>();
			foreach (int i in listIndexe)
			{
				if (i >= 0 && i < tabForms.Length) shown.Add(i);
			}
			if (listIndexe.Count == 0)
			{
				for (int i = 0; i < tabForms.Length; i++) shown.Add(i);
			}
			indexeShown = shown.ToArray();

			coSettingTabs = true;
			if (tabControl != null)
			{
				// none selected while the pages come off: Mono keeps the index of a removed page while a
				// control on it hands the focus on, and the tab control then reads that page
				tabControl.SelectedIndex = -1;
				tabControl.TabPages.Clear();
				foreach (int i in indexeShown) tabControl.TabPages.Add(tabPages[i]);
			}
			foreach (int i in indexeShown)
			{
				if (tabForms[i] is Form_BaseIntDialog page)
				{
					page.setData(o);
					// a page that keeps its object in its own field has the one it was handed
					if (page.pData == null) page.pData = o;
				}
				// shown once it has its data: Mono raises a form's Shown as it becomes visible
				tabForms[i].Visible = true;
			}
			if (indexeShown.Length > 0)
			{
				int sel = -1;
				if (tabIndex != null) sel = tabIndex.Val;
				else if (tabIndex_b != null) sel = tabIndex_b.Val;
				if (isGoingToErrorObject && IndexPagesFormErrorObject != null && IndexRowTabs < IndexPagesFormErrorObject.Length)
				{
					sel = IndexPagesFormErrorObject[IndexRowTabs];
					setTabIndex(sel);
				}
				int pos = Array.IndexOf(indexeShown, sel);
				if (pos < 0) pos = 0;
				tabControl.SelectedIndex = pos;
			}
			coSettingTabs = false;
			notifyFormOnTopOrObjectChanged();
		}

		private void setTabIndex(int index)
		{
			if (tabIndex != null) tabIndex.Val = index;
			else if (tabIndex_b != null) tabIndex_b.Val = index;
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (coSettingTabs) return;
			int pos = tabControl.SelectedIndex;
			if (pos < 0 || pos >= indexeShown.Length) return;
			setTabIndex(indexeShown[pos]);
			Form_BaseIntDialog f = tabForms[indexeShown[pos]] as Form_BaseIntDialog;
			if (f != null) f.YourTabSelected();
			notifyFormOnTopOrObjectChanged();
		}

		/// <summary>
		/// Called when this dialog's page is selected; a tab dialog passes it to its selected page.
		/// </summary>
		public virtual void YourTabSelected()
		{
			Form_BaseIntDialog f = selectedDialog();
			if (f != null) f.YourTabSelected();
		}

		private Form_BaseIntDialog selectedDialog()
		{
			if (tabControl == null) return null;
			int pos = tabControl.SelectedIndex;
			if (pos < 0 || pos >= indexeShown.Length) return null;
			return tabForms[indexeShown[pos]] as Form_BaseIntDialog;
		}
		#endregion tabs

		#region form on top
		/// <summary>
		/// The innermost dialog on the selected pages.
		/// </summary>
		public Form_BaseIntDialog getFormOnTop()
		{
			Form_BaseIntDialog f = selectedDialog();
			if (f != null) return f.getFormOnTop();
			return this;
		}

		/// <summary>
		/// proc runs whenever the selected page or the data object of this dialog (or of a page
		/// in it) changes; SC_ProgData.setForm sets it for the dialog in the main window.
		/// </summary>
		public void setFormOnTopOrObjectChanged(Procedure_NoParams proc)
		{
			procFormOnTopOrObjectChanged = proc;
		}

		/// <summary>
		/// The last dialog drawn; help asks it for its HelpID after the panel is refreshed.
		/// </summary>
		public static void setFormOnTop(Form_BaseIntDialog f)
		{
			FormOnTop = f;
		}

		/// <summary>
		/// Tells the dialog in the main window (the outermost one) that the page or object on top
		/// changed: its procedure runs and "Assign data" is enabled when the dialog on top offers
		/// values to assign.
		/// </summary>
		private void notifyFormOnTopOrObjectChanged()
		{
			Form_BaseIntDialog top = this;
			for (Control c = Parent; c != null; c = c.Parent)
			{
				if (c is Form_BaseIntDialog) top = (Form_BaseIntDialog)c;
			}
			if (top.procFormOnTopOrObjectChanged == null) return;
			top.procFormOnTopOrObjectChanged();
			if (ButtonAssignData != null)
			{
				Form_BaseIntDialog f = top.getFormOnTop();
				listObjectsAssignData.Clear();
				if (f.pData != null) f.getObjectsCopyFromTo(null);
				ButtonAssignData.Enabled = listObjectsAssignData.Count > 0;
				listObjectsAssignData.Clear();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			connectEditors();
			base.OnLoad(e);
		}

		private bool coVisibleChanging = false;
		/// <summary>
		/// Mono (X11) maps a dialog that grows from zero size and tells it again that it is shown, while
		/// its window manager sets the same bounds once more: that nested call is left out (see README).
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if (NestedVisibleChanged(ref coVisibleChanging, () => base.OnVisibleChanged(e))) return;
			if (Visible) notifyFormOnTopOrObjectChanged();
		}

		/// <summary>
		/// A form's base OnVisibleChanged, run unless it is running already (changing): true for that nested
		/// call, which is left out. Form_InfoInMainWindow leaves it out the same way.
		/// </summary>
		internal static bool NestedVisibleChanged(ref bool changing, Action baseOnVisibleChanged)
		{
			if (changing) return true;
			changing = true;
			try { baseOnVisibleChanged(); }
			finally { changing = false; }
			return false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			setFormOnTop(this);
			base.OnPaint(e);
		}
		#endregion form on top
	}
}
