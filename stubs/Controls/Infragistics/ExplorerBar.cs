// Stand-in for the Infragistics explorer bar (the device tree): groups shown as headers with their
// items below, in a TreeView; a click on an item raises ItemCheckStateChanging and checks the item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	public enum ItemDragStyle { Allow }
	public enum ItemHotTrackStyle { ColorAndUnderline, HighlightEntireItem }
	public enum UltraExplorerBarStyle { Toolbox }

	public class AppearancesSmall
	{
		AppearanceBase appearance;

		public AppearanceBase Appearance
		{
			get { if (appearance == null) { appearance = new Appearance(); appearance.Changed += OnChanged; } return appearance; }
			set { if (appearance != null) appearance.Changed -= OnChanged; appearance = value; if (value != null) value.Changed += OnChanged; OnChanged(this, EventArgs.Empty); }
		}
		public AppearanceBase CheckedAppearance { get; set; }
		public AppearanceBase HeaderAppearance { get; set; }

		internal event EventHandler Changed;
		void OnChanged(object sender, EventArgs e) { if (Changed != null) Changed(this, e); }
	}

	public class GroupSettings
	{
		public DefaultableBoolean AllowDrag { get; set; }
		public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
		public DefaultableBoolean ShowToolTips { get; set; }
	}

	public class ItemSettings
	{
		/// <summary>
		/// Stored only: items in this stub cannot be dragged, whereas the library lets the user
		/// copy or move items by dragging when these settings allow it.
		/// </summary>
		public ItemDragStyle AllowDragCopy { get; set; }
		public ItemDragStyle AllowDragMove { get; set; }
		public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
		public UIElementBorderStyle HotTrackBorderStyle { get; set; }
		/// <summary>
		/// Stored only: nothing here underlines or highlights the item under the mouse, unlike the
		/// library, which hot-tracks items in the chosen style.
		/// </summary>
		public DefaultableBoolean HotTracking { get; set; }
		public ItemHotTrackStyle HotTrackStyle { get; set; }
		public DefaultableBoolean UseDefaultImage { get; set; }
	}

	public class CancelableItemEventArgs : CancelEventArgs
	{
		public CancelableItemEventArgs(UltraExplorerBarItem item) { Item = item; }

		public UltraExplorerBarItem Item { get; private set; }
	}

	public delegate void ItemCheckStateChangingEventHandler(object sender, CancelableItemEventArgs e);

	public class UltraExplorerBarItem
	{
		internal UltraExplorerBarGroup Group;
		internal string Text;
		bool isChecked;

		public UltraExplorerBarItem() { Settings.AppearancesSmall.Changed += delegate { Changed(); }; }

		public string Key { get; set; }
		public object Tag { get; set; }
		public ItemSettings Settings { get; } = new ItemSettings();

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				isChecked = value;
				UltraExplorerBar bar = Group == null ? null : Group.Bar;
				if (value && bar != null) bar.UncheckOthers(this);
				Changed();
			}
		}

		void Changed() { if (Group != null) Group.Changed(); }
	}

	public class UltraExplorerBarItemsCollection
	{
		readonly UltraExplorerBarGroup group;
		internal readonly List<UltraExplorerBarItem> List = new List<UltraExplorerBarItem>();

		internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) { this.group = group; }

		public UltraExplorerBarItem Add(string key, string text)
		{
			UltraExplorerBarItem item = new UltraExplorerBarItem();
			item.Key = key;
			item.Text = text;
			AddRange(new UltraExplorerBarItem[] { item });
			return item;
		}

		public void AddRange(UltraExplorerBarItem[] items)
		{
			foreach (UltraExplorerBarItem item in items) { item.Group = group; List.Add(item); }
			foreach (UltraExplorerBarItem item in items) if (item.Checked) item.Checked = true;
			group.Changed();
		}

		public void Clear() { List.Clear(); group.Changed(); }
	}

	public class UltraExplorerBarGroup
	{
		internal UltraExplorerBar Bar;
		internal string Key, Text;
		bool expanded = true;

		public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }

		public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
		public UltraExplorerBarItemsCollection Items { get; private set; }
		public ItemSettings ItemSettings { get; } = new ItemSettings();
		public GroupSettings Settings { get; } = new GroupSettings();
		public string ToolTipText { get; set; }

		internal void Changed() { if (Bar != null) Bar.Rebuild(); }
	}

	public class UltraExplorerBarGroupsCollection
	{
		readonly UltraExplorerBar bar;
		internal readonly List<UltraExplorerBarGroup> List = new List<UltraExplorerBarGroup>();

		internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

		public UltraExplorerBarGroup Add(string key, string text)
		{
			UltraExplorerBarGroup group = new UltraExplorerBarGroup();
			group.Key = key;
			group.Text = text;
			AddRange(new UltraExplorerBarGroup[] { group });
			return group;
		}

		public void AddRange(UltraExplorerBarGroup[] groups)
		{
			foreach (UltraExplorerBarGroup group in groups) { group.Bar = bar; List.Add(group); }
			bar.Rebuild();
		}

		public void Clear() { List.Clear(); bar.Rebuild(); }

		public UltraExplorerBarGroup this[string key] { get { return List.Find(g => g.Key == key); } }
	}

	public class UltraExplorerBar : Control, ISupportInitialize
	{
		readonly TreeView view = new TreeView();
		ImageList images;
		int updating;
		bool building;

		public UltraExplorerBar()
		{
			Groups = new UltraExplorerBarGroupsCollection(this);
			view.Dock = DockStyle.Fill;
			view.HideSelection = false;
			view.ShowNodeToolTips = true;
			view.FullRowSelect = true;
			view.NodeMouseClick += ViewNodeMouseClick;
			view.BeforeSelect += delegate (object sender, TreeViewCancelEventArgs e) { if (!building) e.Cancel = true; };
			view.AfterExpand += delegate (object sender, TreeViewEventArgs e) { if (!building) ((UltraExplorerBarGroup)e.Node.Tag).Expanded = true; };
			view.AfterCollapse += delegate (object sender, TreeViewEventArgs e) { if (!building) ((UltraExplorerBarGroup)e.Node.Tag).Expanded = false; };
			Controls.Add(view);
		}

		public event ItemCheckStateChangingEventHandler ItemCheckStateChanging;

		public DefaultableBoolean AcceptsFocus { get; set; }
		public AppearanceBase Appearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public int ColumnSpacing { get; set; }
		public UltraExplorerBarGroupsCollection Groups { get; private set; }
		public GroupSettings GroupSettings { get; } = new GroupSettings();
		public int GroupSpacing { get; set; }
		public ImageList ImageListSmall { get { return images; } set { images = value; Rebuild(); } }
		public ItemSettings ItemSettings { get; } = new ItemSettings();
		/// <summary>
		/// Stored only: this stub shows no context menu, unlike the library, which shows its
		/// default one when this is true.
		/// </summary>
		public bool ShowDefaultContextMenu { get; set; }
		public UltraExplorerBarStyle Style { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }

		public void BeginInit() { BeginUpdate(); }
		public void EndInit() { EndUpdate(); }
		public void BeginUpdate() { updating++; }
		public void EndUpdate() { if (updating > 0) updating--; Rebuild(); }

		internal void UncheckOthers(UltraExplorerBarItem item)
		{
			foreach (UltraExplorerBarGroup group in Groups.List)
				foreach (UltraExplorerBarItem other in group.Items.List)
					if (other != item && other.Checked) other.Checked = false;
		}

		void ViewNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			UltraExplorerBarItem item = e.Node.Tag as UltraExplorerBarItem;
			if (item == null)
			{
				if (e.Node.Bounds.Contains(e.Location)) e.Node.Toggle();
				return;
			}
			CancelableItemEventArgs args = new CancelableItemEventArgs(item);
			if (ItemCheckStateChanging != null) ItemCheckStateChanging(this, args);
			if (!args.Cancel && item.Group != null) item.Checked = true;
		}

		// Shows the groups and items anew; from another thread the work goes to the control's own.
		internal void Rebuild()
		{
			if (updating > 0) return;
			if (view.IsHandleCreated && view.InvokeRequired) { view.BeginInvoke(new MethodInvoker(Rebuild)); return; }
			lock (this) Build();
		}

		void Build()
		{
			building = true;
			view.BeginUpdate();
			view.Nodes.Clear();
			view.ImageList = images != null && images.Images.Count > 0 ? images : null;
			TreeNode selected = null;
			foreach (UltraExplorerBarGroup group in Groups.List)
			{
				TreeNode groupNode = new TreeNode(group.Text);
				groupNode.Tag = group;
				groupNode.ToolTipText = group.ToolTipText;
				groupNode.NodeFont = new Font(view.Font, FontStyle.Bold);
				groupNode.BackColor = SystemColors.ControlLight;
								foreach (UltraExplorerBarItem item in group.Items.List)
				{
					TreeNode node = new TreeNode(item.Text);
					node.Tag = item;
					// Only an int index into ImageListSmall gives a picture here; an Image object
					// set as Appearance.Image gives -1 and no picture, whereas the library shows
					// Image objects as well.
					int image = ImageIndex(item.Settings.AppearancesSmall.Appearance.Image);
					node.ImageIndex = node.SelectedImageIndex = image;
					if (item.Checked)
					{
						// Only the bar-wide CheckedAppearance is read here, and only its
						// ForeColor; the item's and group's own settings are not consulted, unlike
						// the library, which resolves appearances through item, group and control
						// levels.
						AppearanceBase app = ItemSettings.AppearancesSmall.CheckedAppearance;
						if (app != null && !app.ForeColor.IsEmpty) node.ForeColor = app.ForeColor;
						node.NodeFont = new Font(view.Font, FontStyle.Bold);
						selected = node;
					}
					groupNode.Nodes.Add(node);
				}
				view.Nodes.Add(groupNode);
				if (group.Expanded) groupNode.Expand();
			}
			view.SelectedNode = selected != null && selected.Parent.IsExpanded ? selected : null;
			view.EndUpdate();
			building = false;
		}

		int ImageIndex(object image)
		{
			if (image is int && view.ImageList != null && (int)image < view.ImageList.Images.Count) return (int)image;
			return -1;
		}
	}
}
