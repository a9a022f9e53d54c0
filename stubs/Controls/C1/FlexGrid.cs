// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): a drawn grid of cells with named styles, check boxes,
// drop-down lists and editor controls, edited in place (BeforeEdit/AfterEdit). Row 0 and column 0 are ordinary cells;
// merging, sorting, dragging, trees and the StyleInfo text are kept as plain data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
	public enum BorderStyleEnum { Light3D, None }
}

namespace C1.Win.C1FlexGrid
{
	using C1.Win.C1FlexGrid.Util.BaseControls;

	public enum AllowDraggingEnum { None }
	public enum AllowMergingEnum { Free }
	public enum AllowSortingEnum { None }
	public enum CheckEnum { Checked, Unchecked }
	public enum DrawModeEnum { OwnerDraw }
	public enum FocusRectEnum { Heavy, None }
	public enum ImageAlignEnum { CenterCenter }
	public enum KeyActionEnum { None }
	public enum SelectionModeEnum { Row }
	public enum ShowButtonsEnum { Always }
	public enum TextAlignEnum { CenterCenter, LeftCenter }
	public enum TreeStyleFlags { Complete }

	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col) { Row = row; Col = col; }
		public int Row { get; private set; }
		public int Col { get; private set; }
		public bool Cancel { get; set; }
	}

	public delegate void RowColEventHandler(object sender, RowColEventArgs e);

	public class CellStyle
	{
		public Color BackColor { get; set; }
		// Items separated by '|', shown as a drop-down list.
		public string ComboList { get; set; }
		// Stored value -> shown text; the drop-down lists the texts and stores the key.
		public IDictionary DataMap { get; set; }
		public Type DataType { get; set; }
		// A control (a Button, say) shown over the cell while it is edited.
		public Control Editor { get; set; }
		public ImageAlignEnum ImageAlign { get; set; }
		// Stored value -> Image drawn in the cell.
		public IDictionary ImageMap { get; set; }
		public TextAlignEnum TextAlign { get; set; }

		public CellStyle() { TextAlign = TextAlignEnum.LeftCenter; }
	}

	public class CellStyleCollection
	{
		Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();

		// A name that is there already gets a new, empty style.
		public CellStyle Add(string name)
		{
			CellStyle s = new CellStyle();
			styles[name] = s;
			return s;
		}

		// null for a name never added.
		public CellStyle this[string name]
		{
			get { CellStyle s; styles.TryGetValue(name, out s); return s; }
		}
	}

	public struct CellRange
	{
		C1FlexGrid grid;
		int r1, c1, r2, c2;

		internal CellRange(C1FlexGrid grid, int r1, int c1, int r2, int c2)
		{
			this.grid = grid; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
		}

		public CellStyle Style
		{
			get { return grid.GetCellStyle(r1, c1); }
			set
			{
				for (int r = r1; r <= r2; r++)
					for (int c = c1; c <= c2; c++)
						grid.SetCellStyle(r, c, value);
			}
		}
	}

	public class RowCol
	{
		public bool AllowMerging { get; set; }
		public Type DataType { get; set; }
		public object UserData { get; set; }
	}

	public class Row : RowCol
	{
		public int Height { get; set; }
		public Row() { Height = -1; }
	}

	public class Column : RowCol
	{
		C1FlexGrid grid;
		internal Column(C1FlexGrid grid) { this.grid = grid; Width = -1; }

		public int Width { get; set; }

		// The caption is the text of the column's cell in row 0.
		public string Caption
		{
			get { return Convert.ToString(grid[0, grid.Cols.IndexOf(this)]); }
			set { grid[0, grid.Cols.IndexOf(this)] = value; }
		}
	}

	public class RowCollection
	{
		C1FlexGrid grid;
		internal List<Row> List = new List<Row>();
		internal RowCollection(C1FlexGrid grid) { this.grid = grid; DefaultSize = 17; }

		public int Count
		{
			get { return List.Count; }
			set
			{
				while (List.Count < value) List.Add(new Row());
				if (List.Count > value) List.RemoveRange(value, List.Count - value);
				grid.Resized();
			}
		}
		public int DefaultSize { get; set; }
		public int MinSize { get; set; }
		public Row this[int index] { get { return List[index]; } }
	}

	public class ColumnCollection
	{
		C1FlexGrid grid;
		internal List<Column> List = new List<Column>();
		internal ColumnCollection(C1FlexGrid grid) { this.grid = grid; }

		public int Count
		{
			get { return List.Count; }
			set
			{
				while (List.Count < value) List.Add(new Column(grid));
				if (List.Count > value) List.RemoveRange(value, List.Count - value);
				grid.Resized();
			}
		}
		public Column this[int index] { get { return List[index]; } }
		internal int IndexOf(Column c) { return List.IndexOf(c); }
	}

	public class GridTree
	{
		public TreeStyleFlags Style { get; set; }
	}

	public class C1FlexGrid : ScrollableControl, ISupportInitialize
	{
		class Cell
		{
			public object Data;
			public CellStyle Style;
		}

		const int DefaultWidth = 60;

		Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
		RowCollection rows;
		ColumnCollection cols;
		CellStyleCollection styles = new CellStyleCollection();
		GridTree tree = new GridTree();
		string columnInfo;
		int curRow = -1, curCol = -1;
		// The cell being edited and the control doing it (null when no edit is open).
		int editRow, editCol, editLast;
		Control editor;
		string editText;

		public C1FlexGrid()
		{
			// Both collections start empty in this stub, unlike C1FlexGrid, which starts with 50
			// rows and 10 columns, the first of each fixed.
			rows = new RowCollection(this);
			cols = new ColumnCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
				ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
			AutoScroll = true;
			BackColor = SystemColors.Window;
		}

		public event RowColEventHandler BeforeEdit;
		public event RowColEventHandler AfterEdit;

		/// <summary>
		/// These grid settings, down to ShowSort, are only stored and nothing here reads them,
		/// unlike C1FlexGrid, where each changes how the grid acts or looks. Merging here depends
		/// on the row's AllowMerging alone.
		/// </summary>
		public AllowDraggingEnum AllowDragging { get; set; }
		public AllowMergingEnum AllowMerging { get; set; }
		public AllowSortingEnum AllowSorting { get; set; }
		public BorderStyleEnum BorderStyle { get; set; }
		/// <summary>
		/// OwnerDraw raises no OwnerDrawCell event in this stub, as it does in C1FlexGrid. Cells
		/// are always drawn by DrawCell.
		/// </summary>
		public DrawModeEnum DrawMode { get; set; }
		public FocusRectEnum FocusRect { get; set; }
		public KeyActionEnum KeyActionEnter { get; set; }
		public SelectionModeEnum SelectionMode { get; set; }
		public ShowButtonsEnum ShowButtons { get; set; }
		public bool ShowCellLabels { get; set; }
		public bool ShowSort { get; set; }
		public string StyleInfo { get; set; }
		public GridTree Tree { get { return tree; } }
		public CellStyleCollection Styles { get { return styles; } }
		public RowCollection Rows { get { return rows; } }
		public ColumnCollection Cols { get { return cols; } }

		// Only the column count (first number) and the "N{Width:W" widths are used.
		public string ColumnInfo
		{
			get { return columnInfo; }
			set
			{
				columnInfo = value;
				cols.Count = int.Parse(value.Substring(0, value.IndexOf(',')));
				foreach (Match m in Regex.Matches(value, @"(\d+)\{Width:(\d+)"))
					cols[int.Parse(m.Groups[1].Value)].Width = int.Parse(m.Groups[2].Value);
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		#region Cells
		static long Key(int row, int col) { return ((long)row << 32) | (uint)col; }

		Cell GetCell(int row, int col, bool create)
		{
			Cell c;
			if (!cells.TryGetValue(Key(row, col), out c) && create)
				cells[Key(row, col)] = c = new Cell();
			return c;
		}

		public object this[int row, int col]
		{
			get { return GetData(row, col); }
			set { SetData(row, col, value); }
		}

		public object GetData(int row, int col)
		{
			Cell c = GetCell(row, col, false);
			return c == null ? null : c.Data;
		}

		// A value of another type than the cell's DataType is converted to it where it can be.
		public bool SetData(int row, int col, object data)
		{
			Type t = DataTypeOf(row, col);
			if (t != null && data != null && !t.IsInstanceOfType(data))
			{
				object v = Parse(Convert.ToString(data, CultureInfo.InvariantCulture), t);
				if (v != null) data = v;
			}
			GetCell(row, col, true).Data = data;
			Invalidate();
			// This is always true here, even when the value could not be converted and was stored
			// as it came. C1FlexGrid's SetData returns false when the value can't be assigned.
			return true;
		}

		internal CellStyle GetCellStyle(int row, int col)
		{
			Cell c = GetCell(row, col, false);
			return c == null ? null : c.Style;
		}

		public void SetCellStyle(int row, int col, CellStyle style)
		{
			GetCell(row, col, true).Style = style;
			Invalidate();
		}

		public void SetCellStyle(int row, int col, string styleName)
		{
			SetCellStyle(row, col, styles[styleName]);
		}

		public CellRange GetCellRange(int r1, int c1, int r2, int c2)
		{
			return new CellRange(this, r1, c1, r2, c2);
		}

		// A check box is a cell holding a bool.
		public void SetCellCheck(int row, int col, CheckEnum check)
		{
			SetData(row, col, check == CheckEnum.Checked);
		}

		public CheckEnum GetCellCheck(int row, int col)
		{
			// Any cell not holding true gives Unchecked here, even one with no check box, where
			// C1FlexGrid gives CheckEnum.None.
			return true.Equals(GetData(row, col)) ? CheckEnum.Checked : CheckEnum.Unchecked;
		}

		// Empties every cell (values and styles); rows, columns and named styles stay.
		public void Clear()
		{
			CloseEditor();
			cells.Clear();
			Invalidate();
		}

		internal void Resized()
		{
			List<long> gone = new List<long>();
			foreach (long k in cells.Keys)
				if ((int)(k >> 32) >= rows.Count || (int)k >= cols.Count)
					gone.Add(k);
			foreach (long k in gone)
				cells.Remove(k);
			Invalidate();
		}

		Type DataTypeOf(int row, int col)
		{
			CellStyle s = GetCellStyle(row, col);
			if (s != null && s.DataType != null) return s.DataType;
			if (row < rows.Count && rows[row].DataType != null) return rows[row].DataType;
			if (col < cols.Count) return cols[col].DataType;
			return null;
		}

		bool IsCheck(int row, int col)
		{
			return GetData(row, col) is bool || DataTypeOf(row, col) == typeof(bool);
		}

		string TextOf(int row, int col)
		{
			object d = GetData(row, col);
			CellStyle s = GetCellStyle(row, col);
			if (d != null && s != null && s.DataMap != null && s.DataMap.Contains(d))
				return Convert.ToString(s.DataMap[d]);
			return Convert.ToString(d, CultureInfo.CurrentCulture);
		}

		// Text typed into a cell: "1,5" and "1.5" both give 1.5; null when it is no value of the type.
		static object Parse(string text, Type type)
		{
			if (type == typeof(string)) return text;
			try
			{
				return Convert.ChangeType(text.Trim().Replace(',', '.'), type, CultureInfo.InvariantCulture);
			}
			catch (FormatException) { return null; }
			catch (OverflowException) { return null; }
			catch (InvalidCastException) { return null; }
		}
		#endregion

		#region Layout and drawing
		int RowHeight(int row)
		{
			int h = rows[row].Height >= 0 ? rows[row].Height : rows.DefaultSize;
			return Math.Max(h, rows.MinSize);
		}

		int ColWidth(int col)
		{
			return cols[col].Width >= 0 ? cols[col].Width : DefaultWidth;
		}

		// The cells first..last of a row, in client coordinates.
		Rectangle CellRect(int row, int first, int last)
		{
			int y = 0, x = 0, w = 0;
			for (int r = 0; r < row; r++) y += RowHeight(r);
			for (int c = 0; c < first; c++) x += ColWidth(c);
			for (int c = first; c <= last; c++) w += ColWidth(c);
			return new Rectangle(x + AutoScrollPosition.X, y + AutoScrollPosition.Y, w, RowHeight(row));
		}

		// In a row with AllowMerging, adjacent cells with the same text (check boxes aside) show as one cell;
		// an edit of it goes to all of them and is reported for the first.
		void MergeRange(int row, int col, out int first, out int last)
		{
			first = last = col;
			string t = TextOf(row, col);
			if (!rows[row].AllowMerging || IsCheck(row, col) || t.Length == 0)
				return;
			while (first > 0 && !IsCheck(row, first - 1) && TextOf(row, first - 1) == t) first--;
			while (last < cols.Count - 1 && !IsCheck(row, last + 1) && TextOf(row, last + 1) == t) last++;
		}

		bool HitTest(Point p, out int row, out int col)
		{
			row = col = -1;
			int y = AutoScrollPosition.Y, x = AutoScrollPosition.X;
			for (int r = 0; r < rows.Count && row < 0; r++)
				if (p.Y < (y += RowHeight(r))) row = r;
			for (int c = 0; c < cols.Count && col < 0; c++)
				if (p.X < (x += ColWidth(c))) col = c;
			return row >= 0 && col >= 0;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Size extent = Size.Empty;
			for (int r = 0; r < rows.Count; r++) extent.Height += RowHeight(r);
			for (int c = 0; c < cols.Count; c++) extent.Width += ColWidth(c);
			if (AutoScrollMinSize != extent)
				AutoScrollMinSize = extent;

			Graphics g = e.Graphics;
			g.Clear(BackColor);
			int y = AutoScrollPosition.Y;
			for (int r = 0; r < rows.Count && y < ClientSize.Height; r++)
			{
				int h = RowHeight(r);
				if (y + h > 0)
					for (int c = 0; c < cols.Count; c++)
					{
						int first, last;
						MergeRange(r, c, out first, out last);
						Rectangle rc = CellRect(r, first, last);
						if (c == first && rc.Right > 0 && rc.Left < ClientSize.Width)
							DrawCell(g, r, c, rc);
					}
				y += h;
			}
			base.OnPaint(e);
		}

		void DrawCell(Graphics g, int row, int col, Rectangle rc)
		{
			CellStyle s = GetCellStyle(row, col);
			if (s != null && !s.BackColor.IsEmpty)
				using (Brush b = new SolidBrush(s.BackColor))
					g.FillRectangle(b, rc);
			object d = GetData(row, col);
			if (IsCheck(row, col))
				ControlPaint.DrawCheckBox(g, rc.X + (rc.Width - 13) / 2, rc.Y + (rc.Height - 13) / 2, 13, 13,
					true.Equals(d) ? ButtonState.Checked : ButtonState.Normal);
			else
			{
				Image img = (s != null && s.ImageMap != null && d != null) ? s.ImageMap[d] as Image : null;
				if (img != null)
					g.DrawImage(img, rc.X + (rc.Width - img.Width) / 2, rc.Y + (rc.Height - img.Height) / 2, img.Width, img.Height);
				using (StringFormat f = new StringFormat(StringFormatFlags.NoWrap))
				using (Brush b = new SolidBrush(ForeColor))
				{
					f.LineAlignment = StringAlignment.Center;
					f.Alignment = (s != null && s.TextAlign == TextAlignEnum.CenterCenter) ? StringAlignment.Center : StringAlignment.Near;
					f.Trimming = StringTrimming.EllipsisCharacter;
					g.DrawString(TextOf(row, col), Font, b, new Rectangle(rc.X + 2, rc.Y, rc.Width - 4, rc.Height), f);
				}
			}
			g.DrawRectangle(SystemPens.ControlDark, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
			if (row == curRow && col == curCol)
				g.DrawRectangle(SystemPens.Highlight, rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 3);
		}
		#endregion

		#region Editing
		// A click selects a cell and toggles a check box, opens a drop-down list or shows the editor control;
		// a double click or a typed character opens a text box on the other cells.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int r, c, last;
			CommitEdit();
			Focus();
			if (e.Button != MouseButtons.Left || !HitTest(e.Location, out r, out c))
				return;
			MergeRange(r, c, out c, out last);
			curRow = r; curCol = c;
			Invalidate();
			CellStyle s = GetCellStyle(r, c);
			if (IsCheck(r, c) || (s != null && (s.Editor != null || s.DataMap != null || !string.IsNullOrEmpty(s.ComboList))))
				StartEdit(r, c, null);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (editor == null && curRow >= 0 && curRow < rows.Count && curCol < cols.Count && !IsCheck(curRow, curCol))
				StartEdit(curRow, curCol, null);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled && editor == null && e.KeyChar >= ' ' && curRow >= 0 && curRow < rows.Count && curCol < cols.Count)
			{
				e.Handled = true;
				StartEdit(curRow, curCol, e.KeyChar.ToString());
			}
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			CommitEdit();
			base.OnScroll(se);
		}

		void StartEdit(int row, int col, string typed)
		{
			RowColEventArgs args = new RowColEventArgs(row, col);
			if (BeforeEdit != null)
				BeforeEdit(this, args);
			if (args.Cancel)
				return;
			if (IsCheck(row, col))
			{
				SetData(row, col, !true.Equals(GetData(row, col)));
				if (AfterEdit != null)
					AfterEdit(this, new RowColEventArgs(row, col));
				return;
			}
			CellStyle s = GetCellStyle(row, col);
			editRow = row;
			MergeRange(row, col, out editCol, out editLast);
			if (s != null && s.Editor != null)
			{
				editor = s.Editor;
				editText = null;
			}
			else if (s != null && (s.DataMap != null || !string.IsNullOrEmpty(s.ComboList)))
				editor = NewComboBox(s, GetData(row, col));
			else
			{
				TextBox tb = new TextBox();
				tb.BorderStyle = System.Windows.Forms.BorderStyle.None;
				tb.Text = editText = TextOf(row, col);
				if (typed != null)
					tb.Text = typed;
				tb.KeyDown += delegate(object sender, KeyEventArgs e)
				{
					if (e.KeyCode == Keys.Enter) { e.Handled = true; CommitEdit(); }
					else if (e.KeyCode == Keys.Escape) { e.Handled = true; CloseEditor(); Focus(); }
				};
				tb.Leave += delegate { CommitEdit(); };
				editor = tb;
			}
			editor.Bounds = CellRect(row, editCol, editLast);
			Controls.Add(editor);
			editor.Visible = true;
			editor.Focus();
			if (editor is TextBox)
				((TextBox)editor).SelectionStart = ((TextBox)editor).Text.Length;
			else if (editor is ComboBox)
				((ComboBox)editor).DroppedDown = true;
		}

		ComboBox NewComboBox(CellStyle s, object value)
		{
			ComboBox cb = new ComboBox();
			cb.DropDownStyle = ComboBoxStyle.DropDownList;
			if (s.DataMap != null)
			{
				ArrayList keys = new ArrayList(s.DataMap.Keys);
				keys.Sort();
				foreach (object key in keys)
					cb.Items.Add(new MapItem(key, Convert.ToString(s.DataMap[key])));
				if (s.ImageMap != null)
				{
					cb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
					cb.DrawItem += delegate(object sender, DrawItemEventArgs e)
					{
						e.DrawBackground();
						if (e.Index >= 0)
						{
							Image img = s.ImageMap[((MapItem)cb.Items[e.Index]).Key] as Image;
							if (img != null)
								e.Graphics.DrawImage(img, e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - img.Height) / 2, img.Width, img.Height);
						}
					};
				}
				foreach (MapItem mi in cb.Items)
					if (mi.Key.Equals(value)) cb.SelectedItem = mi;
			}
			else
			{
				// Empty items, such as the one a leading '|' gives, are dropped, the list is never
				// editable, and "..." becomes a plain item. In C1FlexGrid a leading '|' lets the
				// user type any value, and "..." shows an ellipsis button.
				foreach (string item in s.ComboList.Split('|'))
					if (item.Length > 0) cb.Items.Add(item);
				cb.SelectedItem = Convert.ToString(value);
			}
			editText = cb.Text;
			cb.SelectionChangeCommitted += delegate { CommitEdit(); };
			cb.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter) { e.Handled = true; CommitEdit(); }
				else if (e.KeyCode == Keys.Escape) { e.Handled = true; CloseEditor(); Focus(); }
			};
			cb.Leave += delegate { CloseEditor(); };
			return cb;
		}

		class MapItem
		{
			public object Key;
			string text;
			public MapItem(object key, string text) { Key = key; this.text = text; }
			public override string ToString() { return text; }
		}

		// Takes the editor off the grid; returns it (null when no edit was open).
		Control RemoveEditor()
		{
			Control ed = editor;
			editor = null;
			if (ed != null)
			{
				Controls.Remove(ed);
				if (!(ed is TextBox || ed is ComboBox))
					ed.Visible = false;
				else if (IsHandleCreated)
					BeginInvoke(new MethodInvoker(ed.Dispose));
			}
			return ed;
		}

		// Ends the edit without storing anything; an editor control's cell still gets AfterEdit.
		void CloseEditor()
		{
			Control ed = RemoveEditor();
			if (ed != null && editText == null && AfterEdit != null)
				AfterEdit(this, new RowColEventArgs(editRow, editCol));
		}

		// Stores the edited value typed by the cell's DataType (else the type of the value it held) and raises
		// AfterEdit. An unchanged text, or one that is no value of that type, ends the edit without either.
		void CommitEdit()
		{
			if (editor == null)
				return;
			if (editText == null)
			{
				CloseEditor();
				return;
			}
			object value;
			if (editor is ComboBox && ((ComboBox)editor).SelectedItem is MapItem)
			{
				value = ((MapItem)((ComboBox)editor).SelectedItem).Key;
				if (value.Equals(GetData(editRow, editCol)))
				{
					CloseEditor();
					return;
				}
			}
			else
			{
				string text = editor.Text;
				if (text == editText)
				{
					CloseEditor();
					return;
				}
				Type t = DataTypeOf(editRow, editCol);
				object old = GetData(editRow, editCol);
				if (t == null)
					t = old != null ? old.GetType() : typeof(string);
				value = Parse(text, t);
			}
			bool focused = editor.Focused || editor.ContainsFocus;
			RemoveEditor();
			if (focused)
				Focus();
			if (value == null)
				return;
			for (int c = editCol; c <= editLast; c++)
				GetCell(editRow, c, true).Data = value;
			Invalidate();
			if (AfterEdit != null)
				AfterEdit(this, new RowColEventArgs(editRow, editCol));
		}
		#endregion
	}
}
