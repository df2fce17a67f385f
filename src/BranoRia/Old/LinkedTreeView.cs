/*
 * A tree view whose selection drives payload behaviour. After a node is selected, its pData is
 * cast to C_Basic and doDefault is called with Num_doDefault.Default, unless the static
 * doDefaultSelection switch is off. It also offers a recursive containment search and a
 * depth-first clear of the node hierarchy, and it prepares a bold, underlined variant of its font
 * for callers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BranoRia
{
    public class LinkedTreeView : TreeView
    {
        /// <summary>
        /// Static, so turning it off suppresses the default action in every LinkedTreeView until it
        /// is restored.
        /// </summary>
        public static bool doDefaultSelection = true;
        private System.ComponentModel.IContainer components = null;
        public Font fontActVariant;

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
            this.SuspendLayout();
            // 
            // linkedTreeView
            // 
            this.LineColor = System.Drawing.Color.Black;
            this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LinkedTreeView_AfterSelect);
            this.ResumeLayout(false);

        }

        public LinkedTreeView()
        {
            InitializeComponent();

            CheckForIllegalCrossThreadCalls = false;

            fontActVariant = new Font(this.Font, FontStyle.Bold | FontStyle.Underline);
        }

        public LinkedTreeView(IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            InitializeComponent();

            fontActVariant = new Font(this.Font, FontStyle.Bold | FontStyle.Underline);
        }

        private void LinkedTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every node in this view must be a LinkedTreeNode and any non-null pData a C_Basic,
            // or these casts throw InvalidCastException.
            LinkedTreeNode tn = (LinkedTreeNode)e.Node;

            if (tn.pData != null)
            {
                if (doDefaultSelection)
                    ((C_Basic)tn.pData).doDefault(Num_doDefault.Default);
            }
        }

        /// <summary>
        /// Searches depth-first through all descendants of nodes for the exact instance TN
        /// (reference equality). After a match, the remaining siblings are still iterated but not
        /// descended into; an empty collection returns false.
        /// </summary>
        public bool ContainsLinkedTreeNode(TreeNodeCollection nodes, LinkedTreeNode TN)
        {
            bool b = false;
            foreach (TreeNode tn in nodes)
            {
                if (tn == TN) b = true;
                if (!b) b = ContainsLinkedTreeNode(tn.Nodes, TN);
            }
            return b;
        }

        public void ClearAllNodes()
        {
            // foreach casts each root node to LinkedTreeNode, so every root must be one.
            foreach (LinkedTreeNode ltn in Nodes)
            {
                ClearAllNodes(ltn);
            }
            Nodes.Clear();
        }// ClearAllNodes

        /// <summary>
        /// Clears descendants bottom-up before clearing this node's own collection; tn itself stays
        /// in its parent.
        /// </summary>
        public void ClearAllNodes(LinkedTreeNode tn)
        {
            foreach (LinkedTreeNode ltn in tn.Nodes)
            {
                ClearAllNodes(ltn);
            }

            tn.Nodes.Clear();
        }// ClearAllNodes
    }
}
