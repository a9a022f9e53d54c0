// Stand-in for the Infragistics.Win basics (appearances, enums), the Misc button, the text editor
// and the tool tip manager, written from what the program calls on them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, False, True }
	public enum EmbeddableElementDisplayStyle { VisualStudio2005 }
	public enum GradientAlignment { Element }
	public enum GradientStyle { Vertical }
	public enum ToolTipImage { Default }
	public enum UIElementBorderStyle { Inset }
	public enum UIElementButtonStyle { WindowsVista }

	public class FontData
	{
		/// <summary>
		/// Stored only: no bold, italic, strikeout or underline is applied to any control by this
		/// stub, unlike the library, which draws text with these font settings.
		/// </summary>
		public string BoldAsString { get; set; }
		public string ItalicAsString { get; set; }
		public string StrikeoutAsString { get; set; }
		public string UnderlineAsString { get; set; }
	}

	// Colours and image of an element; a control that shows it repaints when it changes.
	public abstract class AppearanceBase
	{
		Color backColor = Color.Empty, foreColor = Color.Empty;
		object image;
		internal string Key;
		internal event EventHandler Changed;

		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		/// <summary>
		/// Stored only: BackColor2 and the gradient settings are never painted here, whereas the
		/// library paints a gradient from BackColor to BackColor2 in the given BackGradientStyle.
		/// </summary>
		public Color BackColor2 { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public Color BorderColor { get; set; }
		public FontData FontData { get; } = new FontData();
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		// An Image, or an index into the owner's image list.
		public object Image { get { return image; } set { image = value; OnChanged(); } }
		public string TextHAlignAsString { get; set; }

		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		internal Image GetImage(ImageList list)
		{
			if (image is Image) return (Image)image;
			if (image is int && list != null && (int)image >= 0 && (int)image < list.Images.Count) return list.Images[(int)image];
			return null;
		}
	}

	public class Appearance : AppearanceBase
	{
		public Appearance() { }
		public Appearance(string key, int id) { Key = key; }
	}

	public class AppearancesCollection
	{
		readonly List<AppearanceBase> list = new List<AppearanceBase>();

		public int Add(AppearanceBase appearance) { list.Add(appearance); return list.Count - 1; }

		public AppearanceBase this[string key] { get { return list.Find(a => a.Key == key); } }
	}

	// Shows an appearance on a control: its colours (where set) and its image.
	internal class AppearanceLink
	{
		readonly Control control;
		readonly Color backColor, foreColor;
		AppearanceBase appearance;

		public AppearanceLink(Control control) { this.control = control; backColor = control.BackColor; foreColor = control.ForeColor; }

		public AppearanceBase Appearance
		{
			get { return appearance; }
			set
			{
				if (appearance != null) appearance.Changed -= Apply;
				appearance = value;
				if (appearance != null) appearance.Changed += Apply;
				Apply(null, EventArgs.Empty);
			}
		}

		void Apply(object sender, EventArgs e)
		{
			Color back = appearance == null ? Color.Empty : appearance.BackColor;
			Color fore = appearance == null ? Color.Empty : appearance.ForeColor;
			control.BackColor = back.IsEmpty ? backColor : back;
			control.ForeColor = fore.IsEmpty ? foreColor : fore;
			if (control is ButtonBase) ((ButtonBase)control).Image = appearance == null ? null : appearance.GetImage(null);
		}
	}
}

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
		readonly AppearanceLink link;

		public UltraButton() { link = new AppearanceLink(this); ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; }

		public AppearanceBase Appearance { get { return link.Appearance; } set { link.Appearance = value; } }
		public AppearancesCollection Appearances { get; } = new AppearancesCollection();
		public UIElementButtonStyle ButtonStyle { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }

		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace Infragistics.Win.UltraWinToolTip
{
	public class UltraToolTipInfo
	{
		public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
		{
			// Only the text is kept: the image, title and enabled flag are ignored, and a plain
			// ToolTip shows the text, whereas the library's tip also shows the title.
			ToolTipText = toolTipText;
		}

		public string ToolTipText { get; set; }
	}

	public class UltraToolTipManager : Component
	{
		readonly ToolTip tip = new ToolTip();

		public UltraToolTipManager(IContainer container) { if (container != null) container.Add(this); }

		public Control ContainingControl { get; set; }

		public void SetUltraToolTip(Control control, UltraToolTipInfo toolTipInfo)
		{
			tip.SetToolTip(control, toolTipInfo == null ? null : toolTipInfo.ToolTipText);
		}

		protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
	}
}

// Imported by the program but nothing in them is used.
namespace Infragistics.Win.UltraWinStatusBar { internal class Placeholder { } }
namespace Infragistics.Win.AppStyling { internal class Placeholder { } }
namespace Infragistics.Win.UltraWinTabs { internal class Placeholder { } }
