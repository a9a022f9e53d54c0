// Stand-in for ComponentOne's C1Chart (C1.Win.C1Chart): a 2-D line chart that paints itself with GDI+,
// fits its axes to the data, shows a legend and labels, zooms/pans with the mouse and saves itself as an image.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;

namespace C1.Win.C1Chart
{
	public enum LinePatternEnum { Solid }
	public enum SeriesDisplayEnum { Show, Exclude }
	public enum SymbolShapeEnum { None }

	// One array of values (X or Y) of a series. The PointData array of a series stands for X and Y together.
	public class ChartDataArray
	{
		internal readonly ArrayList Items = new ArrayList();
		readonly ChartDataSeries pairOf;

		internal ChartDataArray(ChartDataSeries pairOf) { this.pairOf = pairOf; }

		public int Add(object value)
		{
			if(pairOf == null) return Items.Add(value);
			PointF p = (PointF)value;
			pairOf.Y.Add((double)p.Y);
			return pairOf.X.Add((double)p.X);
		}
		public void Clear()
		{
			if(pairOf == null) { Items.Clear(); return; }
			pairOf.X.Clear();
			pairOf.Y.Clear();
		}
		public int Length
		{
			get { return pairOf == null ? Items.Count : Math.Min(pairOf.X.Length, pairOf.Y.Length); }
		}
		public void RemoveAt(int index)
		{
			if(pairOf == null) { Items.RemoveAt(index); return; }
			pairOf.X.RemoveAt(index);
			pairOf.Y.RemoveAt(index);
		}
	}

	public class LineStyle
	{
		public Color Color { get; set; } = Color.Black;
		/// <summary>
		/// Stored only: lines are always drawn solid in the given colour and thickness, whereas
		/// C1Chart draws the dash pattern chosen here.
		/// </summary>
		public LinePatternEnum Pattern { get; set; }
		public int Thickness { get; set; } = 1;
	}

	/// <summary>
	/// Never read when drawing, so no point symbols appear in this stub; C1Chart draws the chosen
	/// symbol at each point.
	/// </summary>
	public class ChartSymbolStyle
	{
		public Color Color { get; set; }
		public SymbolShapeEnum Shape { get; set; }
	}

	public class ChartDataSeries
	{
		public ChartDataSeries()
		{
			X = new ChartDataArray(null);
			Y = new ChartDataArray(null);
			PointData = new ChartDataArray(this);
		}
		public SeriesDisplayEnum Display { get; set; } = SeriesDisplayEnum.Show;
		public string Label { get; set; } = "";
		public LineStyle LineStyle { get; } = new LineStyle();
		public ChartSymbolStyle SymbolStyle { get; } = new ChartSymbolStyle();
		public ChartDataArray X { get; }
		public ChartDataArray Y { get; }
		public ChartDataArray PointData { get; }
	}

	public class ChartDataSeriesCollection
	{
		internal readonly List<ChartDataSeries> Items = new List<ChartDataSeries>();

		public int Add(ChartDataSeries series)
		{
			lock(Items) { Items.Add(series); return Items.Count - 1; }
		}
		public void RemoveAll()
		{
			lock(Items) Items.Clear();
		}
		internal ChartDataSeries[] ToArray()
		{
			lock(Items) return Items.ToArray();
		}
	}

	public class PointStyle
	{
		public int SeriesIndex { get; set; }
	}

	public class PointStylesCollection
	{
		internal readonly List<PointStyle> Items = new List<PointStyle>();
		public PointStyle this[int index] { get { return Items[index]; } }
	}

	public class ChartData
	{
		public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
		public PointStylesCollection PointStylesList { get; } = new PointStylesCollection();
	}

	public class ChartGroup
	{
		readonly C1Chart chart;
		internal ChartGroup(C1Chart chart) { this.chart = chart; }
		public ChartData ChartData { get; } = new ChartData();

		// The data coordinates of a pixel of the control, as the chart was last drawn; true inside the plot area.
		public bool CoordToDataCoord(int x, int y, ref double dataX, ref double dataY)
		{
			return chart.PixelToData(x, y, ref dataX, ref dataY);
		}
	}

	public class ChartGroups
	{
		internal readonly ChartGroup[] Items;
		/// <summary>
		/// Both groups share the X and Y axes here and are fitted together, whereas C1Chart plots
		/// the second group against its Y2 axis.
		/// </summary>
		internal ChartGroups(C1Chart chart) { Items = new ChartGroup[] { new ChartGroup(chart), new ChartGroup(chart) }; }
		public ChartGroup this[int index] { get { return Items[index]; } }
	}

	public class AxisScrollBar
	{
		public double Scale { get; set; } = 1;
	}

	public class Axis
	{
		public bool AutoMax { get; set; } = true;
		public bool AutoMin { get; set; } = true;
		public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
		// The bounds in use; kept while AutoMin/AutoMax are off.
		internal double Min = 0, Max = 1;
		internal bool IsDate;
	}

	/// <summary>
	/// This stub holds no zones, so Clear does nothing; in C1Chart it removes the plot area's alarm
	/// zones.
	/// </summary>
	public class AlarmZonesCollection
	{
		public void Clear() { }
	}

	public class PlotArea
	{
		public AlarmZonesCollection AlarmZones { get; } = new AlarmZonesCollection();
	}

	public class Area
	{
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
		public bool Inverted { get; set; }
		public PlotArea PlotArea { get; } = new PlotArea();
	}

	public class Legend
	{
		public bool Visible { get; set; }
	}

	/// <summary>
	/// Enabled is stored, but no tooltip is ever shown here, unlike C1Chart, which shows tooltips
	/// when it is set.
	/// </summary>
	public class ChartToolTip
	{
		public bool Enabled { get; set; }
	}

	// Actions by index: 0 rotate (nothing to do in 2-D), 1 scale, 2 translate, 3 zoom box.
	public class InteractionAction
	{
		public Keys Modifier { get; set; }
	}

	public class InteractionActionCollection
	{
		internal readonly InteractionAction[] Items =
		{
			new InteractionAction { Modifier = Keys.None },
			new InteractionAction { Modifier = Keys.Control },
			new InteractionAction { Modifier = Keys.Shift },
			new InteractionAction { Modifier = Keys.Alt }
		};
		public InteractionAction this[int index] { get { return Items[index]; } }
	}

	public class Interaction
	{
		public bool Enabled { get; set; }
		public InteractionActionCollection Actions { get; } = new InteractionActionCollection();
	}

	// A text drawn on the chart (named so to keep clear of System.Windows.Forms.Label).
	public class ChartLabel
	{
		public string Text { get; set; } = "";
	}

	public class ChartLabels
	{
		internal readonly List<ChartLabel> Items = new List<ChartLabel>();
		public ChartLabel this[int index] { get { return Items[index]; } }
	}

	public class C1Chart : Control, ISupportInitialize
	{
		string propBag = "";
		readonly Timer repaint = new Timer();
		// The plot rectangle and axis bounds of the last drawing, for CoordToDataCoord.
		Rectangle lastPlot;
		double lastHMin, lastHMax, lastVMin, lastVMax;
		bool drawn;
		// Mouse interaction in progress: the action index, the start and the last point of the drag.
		int dragAction = -1;
		Point dragStart, dragLast;

		public C1Chart()
		{
			ChartGroups = new ChartGroups(this);
			DoubleBuffered = true;
			ResizeRedraw = true;
			// The callers add points from worker threads and never ask for a repaint.
			repaint.Interval = 500;
			// C1Chart repaints itself when its data changes. This stub instead redraws on a 500 ms
			// timer while visible, so new points can appear up to half a second late.
			repaint.Tick += delegate { if(Visible) Invalidate(); };
			repaint.Start();
		}

		public Area ChartArea { get; } = new Area();
		public ChartGroups ChartGroups { get; }
		public ChartLabels ChartLabels { get; } = new ChartLabels();
		public Interaction Interaction { get; } = new Interaction();
		public Legend Legend { get; } = new Legend();
		public ChartToolTip ToolTip { get; } = new ChartToolTip();
		public bool UseAntiAliasedGraphics { get; set; }

		// The designer's saved settings: the legend's visibility, the labels and the point styles of group 0 are taken from it.
		public string PropBag
		{
			get { return propBag; }
			set
			{
				// C1Chart restores its whole saved layout from this XML; only the three items
				// named above are applied here.
				propBag = value;
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);
				XmlElement legend = doc.SelectSingleNode("//Legend") as XmlElement;
				if(legend != null) Legend.Visible = legend.GetAttribute("Visible") == "True";
				ChartLabels.Items.Clear();
				foreach(XmlNode n in doc.SelectNodes("//LabelsCollection/Label"))
					ChartLabels.Items.Add(new ChartLabel { Text = n["Text"] == null ? "" : n["Text"].InnerText });
				List<PointStyle> styles = ChartGroups[0].ChartData.PointStylesList.Items;
				styles.Clear();
				foreach(XmlNode n in doc.SelectNodes("//ChartGroupsCollection/ChartGroup[1]//PointStylesList/PointStyle"))
					styles.Add(new PointStyle { SeriesIndex = n["SeriesIndex"] == null ? 0 : int.Parse(n["SeriesIndex"].InnerText) });
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		public void SaveImage(string fileName, ImageFormat format)
		{
			using(Bitmap bmp = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
			{
				using(Graphics g = Graphics.FromImage(bmp))
					Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
				// GDI+ has no EMF encoder: Save writes PNG data under that name (seen under Mono).
				bmp.Save(fileName, format);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing) repaint.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics, ClientRectangle);
		}

		static double Value(object o)
		{
			return o is DateTime ? ((DateTime)o).ToOADate() : Convert.ToDouble(o);
		}

		// The horizontal and the vertical axis on the screen (X and Y swap places when inverted).
		Axis HAxis { get { return ChartArea.Inverted ? ChartArea.AxisY : ChartArea.AxisX; } }
		Axis VAxis { get { return ChartArea.Inverted ? ChartArea.AxisX : ChartArea.AxisY; } }

		void Draw(Graphics g, Rectangle bounds)
		{
			g.SmoothingMode = UseAntiAliasedGraphics ? SmoothingMode.AntiAlias : SmoothingMode.None;
			g.TextRenderingHint = UseAntiAliasedGraphics ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
			using(SolidBrush back = new SolidBrush(BackColor)) g.FillRectangle(back, bounds);

			// Copy the points of the shown series, each under the lock of its series (workers append under it).
			List<ChartDataSeries> shown = new List<ChartDataSeries>();
			List<double[]> xs = new List<double[]>(), ys = new List<double[]>();
			double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
			bool xDate = false;
			foreach(ChartGroup group in ChartGroups.Items)
				foreach(ChartDataSeries s in group.ChartData.SeriesList.ToArray())
				{
					if(s.Display != SeriesDisplayEnum.Show) continue;
					double[] x, y;
					lock(s)
					{
						int n = Math.Min(s.X.Length, s.Y.Length);
						x = new double[n];
						y = new double[n];
						for(int i = 0; i < n; i++)
						{
							x[i] = Value(s.X.Items[i]);
							y[i] = Value(s.Y.Items[i]);
						}
						if(n > 0 && s.X.Items[0] is DateTime) xDate = true;
					}
					for(int i = 0; i < x.Length; i++)
					{
						xMin = Math.Min(xMin, x[i]); xMax = Math.Max(xMax, x[i]);
						yMin = Math.Min(yMin, y[i]); yMax = Math.Max(yMax, y[i]);
					}
					shown.Add(s); xs.Add(x); ys.Add(y);
				}
			ChartArea.AxisX.IsDate = xDate;
			ChartArea.AxisY.IsDate = false;
			Fit(ChartArea.AxisX, xMin, xMax);
			Fit(ChartArea.AxisY, yMin, yMax);

			// Layout: axis annotations left and below, the legend on the right.
			int legendWidth = 0;
			if(Legend.Visible)
				foreach(ChartDataSeries s in shown)
					legendWidth = Math.Max(legendWidth, (int)g.MeasureString(s.Label, Font).Width + 40);
			Rectangle plot = Rectangle.FromLTRB(bounds.Left + 70, bounds.Top + 10, bounds.Right - 15 - legendWidth, bounds.Bottom - 40);
			if(plot.Width < 10 || plot.Height < 10) return;
			Axis h = HAxis, v = VAxis;
			lastPlot = plot;
			lastHMin = h.Min; lastHMax = h.Max; lastVMin = v.Min; lastVMax = v.Max;
			drawn = true;

			g.FillRectangle(Brushes.White, plot);
			using(Pen grid = new Pen(Color.LightGray))
			using(SolidBrush text = new SolidBrush(Color.Black))
			{
				StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
				StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
				for(int i = 0; i <= 5; i++)
				{
					float px = plot.Left + plot.Width * i / 5f;
					float py = plot.Bottom - plot.Height * i / 5f;
					g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
					g.DrawLine(grid, plot.Left, py, plot.Right, py);
					g.DrawString(Annotation(h, h.Min + (h.Max - h.Min) * i / 5), Font, text, px, plot.Bottom + 3, center);
					g.DrawString(Annotation(v, v.Min + (v.Max - v.Min) * i / 5), Font, text, plot.Left - 3, py, right);
				}
			}
			g.DrawRectangle(Pens.Gray, plot);

			GraphicsState state = g.Save();
			g.SetClip(plot);
			for(int k = 0; k < shown.Count; k++)
			{
				double[] x = xs[k], y = ys[k];
				PointF[] pts = new PointF[x.Length];
				for(int i = 0; i < x.Length; i++)
					pts[i] = ChartArea.Inverted ? ToPixel(plot, y[i], x[i]) : ToPixel(plot, x[i], y[i]);
				using(Pen pen = new Pen(shown[k].LineStyle.Color, shown[k].LineStyle.Thickness))
				{
					if(pts.Length > 1) g.DrawLines(pen, pts);
					else if(pts.Length == 1) g.DrawEllipse(pen, pts[0].X - 2, pts[0].Y - 2, 4, 4);
				}
			}
			g.Restore(state);

			if(Legend.Visible)
			{
				float ly = plot.Top;
				foreach(ChartDataSeries s in shown)
				{
					using(Pen pen = new Pen(s.LineStyle.Color, Math.Max(2, s.LineStyle.Thickness)))
						g.DrawLine(pen, plot.Right + 10, ly + 7, plot.Right + 30, ly + 7);
					g.DrawString(s.Label, Font, Brushes.Black, plot.Right + 35, ly);
					ly += Font.Height + 4;
				}
			}

			float labelY = plot.Top + 2;
			// Every non-empty label is stacked down the top left corner of the plot, whereas
			// C1Chart places each label by its own attachment and position settings.
			foreach(ChartLabel label in ChartLabels.Items)
			{
				if(string.IsNullOrEmpty(label.Text)) continue;
				SizeF size = g.MeasureString(label.Text, Font);
				RectangleF r = new RectangleF(plot.Left + 2, labelY, size.Width + 4, size.Height + 2);
				g.FillRectangle(Brushes.LightCoral, r);
				g.DrawRectangle(Pens.Maroon, r.X, r.Y, r.Width, r.Height);
				g.DrawString(label.Text, Font, Brushes.DarkBlue, r.X + 2, r.Y + 1);
				labelY += r.Height + 2;
			}

			if(dragAction == 3)
				using(Pen box = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
					g.DrawRectangle(box, Math.Min(dragStart.X, dragLast.X), Math.Min(dragStart.Y, dragLast.Y),
						Math.Abs(dragLast.X - dragStart.X), Math.Abs(dragLast.Y - dragStart.Y));
		}

		// Sets the automatic bounds of an axis to the data; an empty or flat range gets some width.
		static void Fit(Axis a, double min, double max)
		{
			if(min > max) return;
			if(min == max) { min -= 0.5; max += 0.5; }
			if(a.AutoMin) a.Min = min;
			if(a.AutoMax) a.Max = max;
			if(a.Max <= a.Min) a.Max = a.Min + 1;
		}

		static string Annotation(Axis a, double value)
		{
			if(!a.IsDate) return Math.Round(value, 4).ToString("G6");
			DateTime t = DateTime.FromOADate(value);
			return t.ToString("HH:mm:ss") + "\n" + t.ToString("dd.MM.yy");
		}

		PointF ToPixel(Rectangle plot, double hv, double vv)
		{
			double px = plot.Left + (hv - HAxis.Min) / (HAxis.Max - HAxis.Min) * plot.Width;
			double py = plot.Bottom - (vv - VAxis.Min) / (VAxis.Max - VAxis.Min) * plot.Height;
			return new PointF((float)Math.Max(-1e6, Math.Min(1e6, px)), (float)Math.Max(-1e6, Math.Min(1e6, py)));
		}

		// Pixel -> data (horizontal and vertical screen axis values) by the last drawing.
		void ToData(int x, int y, out double hv, out double vv)
		{
			hv = lastHMin + (double)(x - lastPlot.Left) / lastPlot.Width * (lastHMax - lastHMin);
			vv = lastVMin + (double)(lastPlot.Bottom - y) / lastPlot.Height * (lastVMax - lastVMin);
		}

		internal bool PixelToData(int x, int y, ref double dataX, ref double dataY)
		{
			if(!drawn) return false;
			double hv, vv;
			ToData(x, y, out hv, out vv);
			if(ChartArea.Inverted) { dataX = vv; dataY = hv; }
			else { dataX = hv; dataY = vv; }
			return lastPlot.Contains(x, y);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if(!Interaction.Enabled || e.Button != MouseButtons.Left || !drawn || !lastPlot.Contains(e.Location)) return;
			for(int i = 0; i < Interaction.Actions.Items.Length; i++)
				if(Interaction.Actions.Items[i].Modifier == ModifierKeys)
				{
					dragAction = i;
					dragStart = dragLast = e.Location;
					Capture = true;
					return;
				}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if(dragAction == 1 || dragAction == 2)
			{
				Axis h = HAxis, v = VAxis;
				double hSpan = h.Max - h.Min, vSpan = v.Max - v.Min;
				int dx = e.X - dragLast.X, dy = e.Y - dragLast.Y;
				if(dragAction == 2)
				{
					// Translate: the data follows the mouse.
					double shiftH = -dx * hSpan / lastPlot.Width, shiftV = dy * vSpan / lastPlot.Height;
					SetBounds(h, h.Min + shiftH, h.Max + shiftH);
					SetBounds(v, v.Min + shiftV, v.Max + shiftV);
				}
				else
				{
					// Scale about the point where the drag began: right and up zoom in, left and down zoom out.
					double ch, cv;
					ToData(dragStart.X, dragStart.Y, out ch, out cv);
					double fh = Math.Exp(-dx / 100.0), fv = Math.Exp(dy / 100.0);
					SetBounds(h, ch - (ch - h.Min) * fh, ch + (h.Max - ch) * fh);
					SetBounds(v, cv - (cv - v.Min) * fv, cv + (v.Max - cv) * fv);
				}
				lastHMin = h.Min; lastHMax = h.Max; lastVMin = v.Min; lastVMax = v.Max;
			}
			if(dragAction >= 0)
			{
				dragLast = e.Location;
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if(dragAction == 3 && Math.Abs(e.X - dragStart.X) > 3 && Math.Abs(e.Y - dragStart.Y) > 3)
			{
				double h1, v1, h2, v2;
				ToData(dragStart.X, dragStart.Y, out h1, out v1);
				ToData(e.X, e.Y, out h2, out v2);
				SetBounds(HAxis, Math.Min(h1, h2), Math.Max(h1, h2));
				SetBounds(VAxis, Math.Min(v1, v2), Math.Max(v1, v2));
			}
			if(dragAction >= 0)
			{
				dragAction = -1;
				Capture = false;
				Invalidate();
			}
		}

		static void SetBounds(Axis a, double min, double max)
		{
			if(!(max > min)) return;
			a.AutoMin = a.AutoMax = false;
			a.Min = min;
			a.Max = max;
		}
	}
}
