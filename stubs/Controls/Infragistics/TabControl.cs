// Stand-in for the Infragistics tab control: a System.Windows.Forms.TabControl inside, one page per
// UltraTab holding the tab's UltraTabPageControl; hidden tabs are taken out of it and put back in order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	public enum ViewStyle { Standard }

	public class UltraTabPageControl : Control { }

	public class UltraTabSharedControlsPage : Control { }

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }

		public UltraTab Tab { get; private set; }
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class UltraTab
	{
		internal UltraTabControl Owner;
		internal readonly TabPage Page = new TabPage();
		UltraTabPageControl tabPage;
		bool visible = true;

		public UltraTab() { }
		public UltraTab(bool isShared) { }

		/// <summary>
		/// Stored only: tabs in this stub cannot be dragged to a new place, whereas the library
		/// lets the user move them when this allows it.
		/// </summary>
		public DefaultableBoolean AllowMoving { get; set; }
		public string Key { get; set; }
		public object Tag { get; set; }
		public string Text { get { return Page.Text; } set { Page.Text = value; } }

		public UltraTabPageControl TabPage
		{
			get { return tabPage; }
			set
			{
				if (tabPage != null) Page.Controls.Remove(tabPage);
				tabPage = value;
				if (value != null) { value.Dock = DockStyle.Fill; Page.Controls.Add(value); }
			}
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Owner != null) Owner.ShowTabs(); }
		}

		public bool Selected
		{
			get { return Owner != null && Owner.Inner.SelectedTab == Page; }
			set { if (value && visible && Owner != null) { Owner.Inner.SelectedTab = Page; Owner.CheckSelection(); } }
		}
	}

	public class UltraTabsCollection
	{
		readonly UltraTabControl owner;
		internal readonly List<UltraTab> List = new List<UltraTab>();

		internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

		public int Count { get { return List.Count; } }
		public UltraTab this[int index] { get { return List[index]; } }
		public UltraTab this[string key] { get { return List.Find(t => t.Key == key); } }

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs) { tab.Owner = owner; List.Add(tab); }
			owner.ShowTabs();
		}
	}

	public class UltraTabControl : Control, ISupportInitialize
	{
		internal readonly TabControl Inner = new TabControl();
		UltraTab lastSelected;

		public UltraTabControl()
		{
			Tabs = new UltraTabsCollection(this);
			Inner.Dock = DockStyle.Fill;
			Inner.SelectedIndexChanged += delegate { CheckSelection(); };
			Controls.Add(Inner);
		}

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		/// <summary>
		/// Stored only: controls put on this page are never shown, whereas in the library the
		/// shared page's controls appear on every tab.
		/// </summary>
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }
		public UltraTabsCollection Tabs { get; private set; }
		public DefaultableBoolean UseHotTracking { get; set; }
		public ViewStyle ViewStyle { get; set; }

		public void BeginInit() { }
		public void EndInit() { }

		// Puts the pages of the visible tabs into the inner control, in the order of the tabs.
		internal void ShowTabs()
		{
			int index = 0;
			foreach (UltraTab tab in Tabs.List)
			{
				bool shown = Inner.TabPages.Contains(tab.Page);
				if (tab.Visible && !shown) Inner.TabPages.Insert(index, tab.Page);
				if (!tab.Visible && shown) Inner.TabPages.Remove(tab.Page);
				if (tab.Visible) index++;
			}
			CheckSelection();
		}

		// Raises SelectedTabChanged when the selected tab is not the one last reported.
		internal void CheckSelection()
		{
			UltraTab selected = Tabs.List.Find(t => t.Visible && Inner.SelectedTab == t.Page);
			if (selected == lastSelected) return;
			lastSelected = selected;
			if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(selected));
		}
	}
}
