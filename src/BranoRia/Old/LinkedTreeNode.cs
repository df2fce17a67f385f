/*
 * A tree node that carries an arbitrary payload object in pData alongside its text and image
 * indices; LinkedTreeView and LinkedToolStripMenuItem read that payload when the node is selected
 * or clicked.
 */
using System.Windows.Forms;

namespace BranoRia
{
    public class LinkedTreeNode : TreeNode
    {
        public object pData;

        public LinkedTreeNode()
        {
            pData = null;
        }

        public LinkedTreeNode(string text, object o)
        {
            Text = text;
            pData = o;
        }

        public LinkedTreeNode(string text, object o, int ImageIndex, int selectedIndex)
        {
            Text = text;
            pData = o;
            this.ImageIndex = ImageIndex;
            SelectedImageIndex = selectedIndex;
        }

        /// <summary>
        /// Updates display only; pData is left unchanged.
        /// </summary>
        public void SetData(string text, int ImageIndex, int selectedIndex)
        {
            Text = text;
            this.ImageIndex = ImageIndex;
            SelectedImageIndex = selectedIndex;
        }
    }
}
