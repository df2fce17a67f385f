namespace BranoRia
{
	/// <summary>
	/// A control or menu item with its original, untranslated text, kept by SC_D.tr(type, c, str) while
	/// the names are retained, so that Translate_RetainedOrigNames can translate it again.
	/// type: 0 Control.Text, 1 ToolStripMenuItem.Text, 2 ToolStripItem.Text, 3 ToolStripItem.ToolTipText.
	/// </summary>
	public class T_Object_String
	{
		public byte type;
		public object o;
		public string name;
		public T_Object_String(byte type, object o, string name)
		{
			this.type = type;
			this.o = o;
			this.name = name;
		}
	}
}
