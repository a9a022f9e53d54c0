// Stand-in for the Infragistics toolbars manager: from the designer's tools it builds the main menu
// bar as a MenuStrip and the other toolbars as ToolStrips in the top dock area; a click on a tool
// raises ToolClick with the root tool (a StateButtonTool toggles Checked first).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Bottom, Left, Right, Top }
	public enum MenuAnimationStyle { Roll }
	public enum ToolbarStyle { OfficeXP }

	public class InstanceProps
	{
		public bool IsFirstInGroup { get; set; }
		public DefaultableBoolean Visible { get; set; }
	}

	public class ToolAppearances
	{
		public AppearanceBase Appearance { get; set; }
		/// <summary>
		/// Stored only: neither this nor Appearance's colours are drawn; AddItems takes only the
		/// image from Appearance, while the library draws both appearances.
		/// </summary>
		public AppearanceBase PressedAppearanceOnToolbar { get; set; }
	}

	public class SharedProps
	{
		public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
		public string Caption { get; set; }
		public string ToolTipText { get; set; }
	}

	public abstract class ToolBase
	{
		internal UltraToolbarsManager Manager;

		protected ToolBase(string key) { Key = key; }

		public string Key { get; private set; }
		public InstanceProps InstanceProps { get; } = new InstanceProps();
		public SharedProps SharedProps { get; } = new SharedProps();
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class StateButtonTool : ToolBase
	{
		bool isChecked;

		/// <summary>
		/// optionSetKey is ignored here, so state buttons are toggled one by one; in the library,
		/// buttons that share an option set act as a group, where checking one unchecks the others.
		/// </summary>
		public StateButtonTool(string key, string optionSetKey) : base(key) { }

		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; if (Manager != null) Manager.ShowChecked(this); }
		}
	}

	public class PopupMenuTool : ToolBase
	{
		public PopupMenuTool(string key) : base(key) { }

		public ToolsCollection Tools { get; } = new ToolsCollection();
	}

	/// <summary>
	/// In this stub the tool becomes a plain button or menu item that raises ToolClick, while in
	/// the library it drops down the control it holds.
	/// </summary>
	public class PopupControlContainerTool : ToolBase
	{
		public PopupControlContainerTool(string key) : base(key) { }
	}

	public class ToolsCollection
	{
		internal readonly List<ToolBase> List = new List<ToolBase>();

		public virtual void AddRange(ToolBase[] tools) { List.AddRange(tools); }

		public ToolBase this[string key] { get { return List.Find(t => t.Key == key); } }
	}

	public class RootToolsCollection : ToolsCollection
	{
		readonly UltraToolbarsManager manager;

		internal RootToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }

		public override void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase tool in tools) tool.Manager = manager;
			base.AddRange(tools);
			manager.Changed();
		}
	}

	public class ToolbarSettings
	{
		/// <summary>
		/// Stored only: the built strips cannot be customized, redocked, floated or hidden by the
		/// user, whereas the library allows each of these when the setting permits it.
		/// </summary>
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }
		public DefaultableBoolean AllowDockTop { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public DefaultableBoolean ShowToolTips { get; set; }
		public DefaultableBoolean UseLargeImages { get; set; }
	}

	public class UltraToolbar
	{
		internal UltraToolbarsManager Manager;
		internal ToolStrip Strip;
		internal Size Size;
		bool visible = true;

		public UltraToolbar(string key) { Key = key; }

		internal string Key;
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public bool IsMainMenuBar { get; set; }
		public ToolbarSettings Settings { get; } = new ToolbarSettings();
		public string Text { get; set; }
		public ToolsCollection Tools { get; } = new ToolsCollection();

		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Manager != null) Manager.LayoutStrips(); }
		}
	}

	public class ToolbarsCollection
	{
		readonly UltraToolbarsManager manager;
		internal readonly List<UltraToolbar> List = new List<UltraToolbar>();

		internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (UltraToolbar toolbar in toolbars) toolbar.Manager = manager;
			List.AddRange(toolbars);
			manager.Changed();
		}

		public UltraToolbar this[string key] { get { return List.Find(t => t.Key == key); } }
	}

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool) { Tool = tool; }

		public ToolBase Tool { get; private set; }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	// A dock area along one side of the form; the top one holds the built strips.
	public class UltraToolbarsDockArea : Control
	{
		DockedPosition position;
		UltraToolbarsManager manager;

		public UltraToolbarsDockArea() { DockedPosition = DockedPosition.Top; }

		public DockedPosition DockedPosition
		{
			get { return position; }
			set
			{
				position = value;
				Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
					: value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
				if (manager != null) manager.Changed();
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return manager; }
			set
			{
				if (manager != null) manager.Areas.Remove(this);
				manager = value;
				if (value != null) { value.Areas.Add(this); value.Changed(); }
			}
		}
	}

	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		readonly List<KeyValuePair<StateButtonTool, ToolStripItem>> checkItems = new List<KeyValuePair<StateButtonTool, ToolStripItem>>();
		internal readonly List<UltraToolbarsDockArea> Areas = new List<UltraToolbarsDockArea>();
		ContainerControl container;
		UltraToolbarsDockArea area;
		int initializing;

		public UltraToolbarsManager(IContainer container)
		{
			if (container != null) container.Add(this);
			Toolbars = new ToolbarsCollection(this);
			Tools = new RootToolsCollection(this);
		}

		public event ToolClickEventHandler ToolClick;

		public AppearanceBase Appearance { get; set; }
		public int DesignerFlags { get; set; }
		public AppearanceBase DockAreaAppearance { get; set; }
		public ContainerControl DockWithinContainer { get { return container; } set { container = value; Changed(); } }
		/// <summary>
		/// Stored only: ShowMenuShadows and MenuAnimationStyle have no effect here, since the menus
		/// are plain ToolStrip drop-downs, unlike the library, which rolls menus open and draws
		/// shadows.
		/// </summary>
		public MenuAnimationStyle MenuAnimationStyle { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public DefaultableBoolean ShowMenuShadows { get; set; }
		public ToolbarStyle Style { get; set; }
		public ToolbarsCollection Toolbars { get; private set; }
		public RootToolsCollection Tools { get; private set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }

		public void BeginInit() { initializing++; }
		public void EndInit() { if (initializing > 0) initializing--; Changed(); }

		// Builds the strips anew once the container, the toolbars and the tools are all there.
		internal void Changed()
		{
			if (initializing > 0 || container == null) return;
			if (area != null) area.Controls.Clear();
			checkItems.Clear();
			// Only a top dock area ever receives strips; areas on the other sides stay empty,
			// whereas the library can dock toolbars on any side.
			area = Areas.FindLast(a => a.DockedPosition == DockedPosition.Top);
			if (area == null)
			{
				initializing++;
				area = new UltraToolbarsDockArea();
				area.ToolbarsManager = this;
				container.Controls.Add(area);
				initializing--;
			}
			area.Resize -= AreaResize;
			area.Resize += AreaResize;
			foreach (UltraToolbar toolbar in Toolbars.List)
			{
				toolbar.Strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
				toolbar.Strip.Dock = DockStyle.None;
				toolbar.Strip.GripStyle = ToolStripGripStyle.Hidden;
				toolbar.Strip.ShowItemToolTips = toolbar.Settings.ShowToolTips != DefaultableBoolean.False;
				AddItems(toolbar.Strip.Items, toolbar.Tools, !toolbar.IsMainMenuBar);
				toolbar.Size = toolbar.Strip.GetPreferredSize(Size.Empty);
				toolbar.Strip.AutoSize = false;
				area.Controls.Add(toolbar.Strip);
			}
			LayoutStrips();
		}

		void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool onToolbar)
		{
			foreach (ToolBase instance in tools.List)
			{
				if (instance.InstanceProps.Visible == DefaultableBoolean.False) continue;
				ToolBase tool = Tools[instance.Key] ?? instance;
				if (instance.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
				string caption = tool.SharedProps.Caption ?? tool.Key;
				AppearanceBase app = tool.SharedProps.AppearancesSmall.Appearance;
				Image image = app == null ? null : app.GetImage(null);
				ToolStripItem item;
				PopupMenuTool menu = tool as PopupMenuTool;
				if (menu != null)
				{
					ToolStripDropDownItem drop = onToolbar ? (ToolStripDropDownItem)new ToolStripDropDownButton(caption) : new ToolStripMenuItem(caption);
					AddItems(drop.DropDownItems, menu.Tools, false);
					item = drop;
				}
				else
				{
					item = onToolbar ? (ToolStripItem)new ToolStripButton(caption) : new ToolStripMenuItem(caption);
					item.Click += delegate { OnToolClick(tool); };
				}
				item.Image = image;
				item.ToolTipText = tool.SharedProps.ToolTipText;
				StateButtonTool state = tool as StateButtonTool;
				if (state != null) checkItems.Add(new KeyValuePair<StateButtonTool, ToolStripItem>(state, item));
				items.Add(item);
				if (state != null) ShowChecked(state);
			}
		}

		void OnToolClick(ToolBase tool)
		{
			StateButtonTool state = tool as StateButtonTool;
			if (state != null) state.Checked = !state.Checked;
			if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
		}

		internal void ShowChecked(StateButtonTool tool)
		{
			foreach (KeyValuePair<StateButtonTool, ToolStripItem> pair in checkItems)
			{
				if (pair.Key != tool) continue;
				if (pair.Value is ToolStripButton) ((ToolStripButton)pair.Value).Checked = tool.Checked;
				if (pair.Value is ToolStripMenuItem) ((ToolStripMenuItem)pair.Value).Checked = tool.Checked;
			}
		}

		void AreaResize(object sender, EventArgs e) { LayoutStrips(); }

		// Places the visible strips by DockedRow and DockedColumn and fits the dock area to them; a toolbar
		// gets no more than the width left in its row, the tools that do not fit go to its overflow button.
		internal void LayoutStrips()
		{
			if (area == null) return;
			List<UltraToolbar> bars = Toolbars.List.FindAll(t => t.Strip != null);
			bars.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
			int y = 0, x = 0, rowHeight = 0, row = int.MinValue;
			foreach (UltraToolbar bar in bars)
			{
				bar.Strip.Visible = bar.Visible;
				if (!bar.Visible) continue;
				if (bar.DockedRow != row) { y += rowHeight; x = 0; rowHeight = 0; row = bar.DockedRow; }
				Size size = bar.IsMainMenuBar ? bar.Size : bar.Strip.GetPreferredSize(Size.Empty);
				bar.Strip.Bounds = new Rectangle(x, y, bar.IsMainMenuBar ? Math.Max(area.Width, size.Width) : Math.Max(1, Math.Min(size.Width, area.Width - x)), size.Height);
				if (bar.IsMainMenuBar) bar.Strip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				x += bar.Strip.Width;
				rowHeight = Math.Max(rowHeight, size.Height);
			}
			area.Height = y + rowHeight;
		}
	}
}
