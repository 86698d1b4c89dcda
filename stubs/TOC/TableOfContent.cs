// Stand-in for the table-of-contents (legend) library: a tree of styles by source and group.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Chart.TOC.Interface;

namespace LANNOLOR.Chart.TOC
{
    public class TableOfContent : UserControl
    {
        private const string DefaultSource = "default";
        private readonly TreeView _tree;
        private readonly ToolStripButton _remove, _up, _down;
        private List<IStyleAppearance> _styles = new List<IStyleAppearance>();
        private bool _updating;

        public TableOfContent()
        {
            _tree = new TreeView { Name = "treeView", Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false, AllowDrop = true };
            _tree.AfterCheck += Tree_AfterCheck;
            _tree.AfterSelect += (s, e) => UpdateButtons();
            _tree.DragEnter += (s, e) => OnDragEnter(e);
            _tree.DragDrop += (s, e) => OnDragDrop(e);
            var strip = new ToolStrip { Name = "toolStrip", Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            var add = new ToolStripButton("Add") { Name = "buttonAdd", ToolTipText = "Add result item" };
            _remove = new ToolStripButton("Remove") { Name = "buttonRemove" };
            _up = new ToolStripButton("Up") { Name = "buttonUp" };
            _down = new ToolStripButton("Down") { Name = "buttonDown" };
            add.Click += (s, e) => OnAddItem?.Invoke(this, EventArgs.Empty);
            _remove.Click += (s, e) => RemoveSelected();
            _up.Click += (s, e) => MoveSelected(-1);
            _down.Click += (s, e) => MoveSelected(1);
            strip.Items.AddRange(new ToolStripItem[] { add, _remove, _up, _down });
            Controls.Add(_tree);
            Controls.Add(strip);
            AllowDrop = true;
            UpdateButtons();
        }

        public event EventHandler<TocEventArgs> OnAppearanceChanged;
        public event EventHandler OnStyleRemoved;
        public event EventHandler OnSequenceChanged;
        public event EventHandler OnAddItem;
        public event DragEventHandler OnDroppedObject;

        /// <summary>The listed styles in their order; a set list is copied and shown at once.</summary>
        public IEnumerable<IStyleAppearance> StyleAppeareanceList
        {
            get { return _styles; }
            set
            {
                _styles = value == null ? new List<IStyleAppearance>() : value.ToList();
                UpdateContent();
            }
        }

        public void AddStyleAppearance(IStyleAppearance style)
        {
            if (style != null && !_styles.Contains(style))
                _styles.Add(style);
            UpdateContent();
        }

        public void RemoveStyleAppearance(IStyleAppearance style)
        {
            _styles.Remove(style);
            UpdateContent();
        }

        /// <summary>Rebuilds the tree: source nodes, their group nodes, then the entries.</summary>
        public void UpdateContent()
        {
            var selected = _tree.SelectedNode;
            object selectedTag = selected == null ? null : selected.Tag is IStyleAppearance ? selected.Tag : selected.FullPath;
            _updating = true;
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (var style in _styles)
            {
                var parent = Child(_tree.Nodes, string.IsNullOrEmpty(style.TocSource) ? DefaultSource : style.TocSource, Grouping.Source);
                if (!string.IsNullOrEmpty(style.TocGroupName))
                    parent = Child(parent.Nodes, style.TocGroupName, Grouping.Group);
                parent.Nodes.Add(new TreeNode(style.Title ?? style.Name) { Tag = style, Checked = style.Visible });
            }
            RefreshChecks(_tree.Nodes);
            _tree.ExpandAll();
            _tree.SelectedNode = AllNodes(_tree.Nodes).FirstOrDefault(n => n.Tag is IStyleAppearance ? n.Tag == selectedTag : Equals(n.FullPath, selectedTag));
            _tree.EndUpdate();
            _updating = false;
            UpdateButtons();
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            e.Effect = DragDropEffects.Copy;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            OnDroppedObject?.Invoke(this, e);
        }

        private static TreeNode Child(TreeNodeCollection nodes, string text, Grouping grouping)
        {
            var node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text && Equals(n.Tag, grouping));
            if (node == null)
                nodes.Add(node = new TreeNode(text) { Tag = grouping });
            return node;
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (var child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        private static List<IStyleAppearance> Styles(TreeNode node)
        {
            return new[] { node }.Concat(AllNodes(node.Nodes)).Select(n => n.Tag).OfType<IStyleAppearance>().ToList();
        }

        // A source or group node is checked while any of its entries is visible.
        private static bool RefreshChecks(TreeNodeCollection nodes)
        {
            bool any = false;
            foreach (TreeNode node in nodes)
            {
                var style = node.Tag as IStyleAppearance;
                bool check = style != null ? style.Visible : RefreshChecks(node.Nodes);
                if (node.Checked != check)
                    node.Checked = check;
                any |= check;
            }
            return any;
        }

        private void Tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_updating)
                return;
            var styles = Styles(e.Node);
            foreach (var style in styles)
                style.Visible = e.Node.Checked;
            _updating = true;
            RefreshChecks(_tree.Nodes);
            _updating = false;
            var single = e.Node.Tag as IStyleAppearance;
            if (single != null)
                OnAppearanceChanged?.Invoke(single, new TocEventArgs(Grouping.Default));
            else
                OnAppearanceChanged?.Invoke(styles, new TocEventArgs((Grouping)e.Node.Tag));
        }

        private void UpdateButtons()
        {
            var node = _tree.SelectedNode;
            _remove.Enabled = node != null && Styles(node).Any(s => s.AllowRemoveFromToc);
            _up.Enabled = node != null && node.PrevNode != null;
            _down.Enabled = node != null && node.NextNode != null;
        }

        // Removes every removable style of the selected node; each removed style is the sender.
        private void RemoveSelected()
        {
            var node = _tree.SelectedNode;
            if (node == null)
                return;
            var removed = Styles(node).Where(s => s.AllowRemoveFromToc).ToList();
            _styles.RemoveAll(removed.Contains);
            UpdateContent();
            foreach (var style in removed)
                OnStyleRemoved?.Invoke(style, EventArgs.Empty);
        }

        // Moves the selected entry, group or source past its neighbour; the list takes the tree's order.
        private void MoveSelected(int step)
        {
            var node = _tree.SelectedNode;
            if (node == null || (step < 0 ? node.PrevNode : node.NextNode) == null)
                return;
            var parent = node.Parent;
            var order = (parent == null ? _tree.Nodes : parent.Nodes).Cast<TreeNode>().ToList();
            int index = order.IndexOf(node);
            order[index] = order[index + step];
            order[index + step] = node;
            var styles = new List<IStyleAppearance>();
            Collect(null, _tree.Nodes, parent, order, styles);
            _styles = styles.Concat(_styles.Except(styles)).ToList();
            UpdateContent();
            OnSequenceChanged?.Invoke(this, EventArgs.Empty);
        }

        private static void Collect(TreeNode node, TreeNodeCollection nodes, TreeNode movedParent, List<TreeNode> order, List<IStyleAppearance> styles)
        {
            if (node != null && node.Tag is IStyleAppearance)
                styles.Add((IStyleAppearance)node.Tag);
            foreach (var child in node == movedParent ? order : nodes.Cast<TreeNode>().ToList())
                Collect(child, child.Nodes, movedParent, order, styles);
        }
    }
}
