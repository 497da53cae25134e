/*
 * Draws a smoothed line chart with a gradient-filled area beneath it, plus Y-axis and X-axis text
 * labels. SetData stores the values, labels and scale maximum; BuildXLabels rebuilds the X-axis
 * row; Redraw repaints the plot. Redraw clears the canvas and maps the values to canvas points. It
 * then builds two Catmull-Rom Bezier figures from the same points: an open one for the line and a
 * closed one for the fill. Redraw runs on Loaded, on every canvas SizeChanged and after SetData,
 * because the canvas size is only known after layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using WpfPoint = System.Windows.Point;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Widgets;

/// <summary>
/// Reaktif kendi kendine çizilen basit çizgi grafiği. Veri (values, x-etiketleri,
/// maxValue) dışarıdan SetData ile beslenir.
/// </summary>
public partial class UsageTrendChart : UserControl
{
    // Grafiği mümkün olduğunca yukarı itmek için minimal iç boşluk.
    private const double TopPadding = 8;
    /// <summary>
    /// Both paddings together take 14 units off the drawable height, so the highest value sits 8
    /// below the top edge and zero sits 6 above the bottom edge.
    /// </summary>
    private const double BottomPadding = 6;

    /// <summary>
    /// These sample values and labels are drawn until SetData is called. Labels are not tied to
    /// points: each label gets an equal star column, so 7 labels spread across the same width as 12
    /// points.
    /// </summary>
    private double[] _values = [14, 22, 18, 27, 21, 33, 24, 17, 28, 20, 31, 23];
    private string[] _xLabels = ["08:00", "10:00", "12:00", "14:00", "16:00", "18:00", "19:00"];
    /// <summary>
    /// Top of the Y scale. Values above it are clamped to the top edge in BuildPoints.
    /// </summary>
    private double _maxValue = 40;

    public UsageTrendChart()
    {
        InitializeComponent();
        // The first draw happens here with the defaults. The Y labels keep their XAML text
        // (40/20/0), which matches the default maximum.
        Loaded += (_, _) =>
        {
            BuildXLabels();
            Redraw();
        };
    }

    /// <summary>
    /// The arrays are kept by reference, not copied. A maximum of zero or below falls back to 40 so
    /// BuildPoints never divides by zero or flips the scale.
    /// </summary>
    public void SetData(double[] values, string[] xLabels, double maxValue)
    {
        _values = values;
        _xLabels = xLabels;
        _maxValue = maxValue <= 0 ? 40 : maxValue;

        // Y labels are rounded to whole numbers: a maximum of 50 gives "50", "25" and "0".
        YTop.Text = _maxValue.ToString("0");
        YMid.Text = (_maxValue / 2).ToString("0");
        YBottom.Text = "0";

        BuildXLabels();
        Redraw();
    }

    private void PlotCanvas_SizeChanged(object sender, SizeChangedEventArgs e) => Redraw();

    /// <summary>
    /// Clears and rebuilds the row so a new label count replaces the old columns. The first label
    /// aligns left and the last aligns right, so both sit flush with the first and last points at
    /// x=0 and x=width.
    /// </summary>
    private void BuildXLabels()
    {
        XAxisPanel.ColumnDefinitions.Clear();
        XAxisPanel.Children.Clear();

        for (var i = 0; i < _xLabels.Length; i++)
        {
            XAxisPanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var tb = new TextBlock
            {
                Text = _xLabels[i],
                FontFamily = new FontFamily("Inter"),
                FontSize = 11,
                Foreground = DashboardPageTokens.ChartAxisLabelBrush,
                HorizontalAlignment = i == 0
                    ? HorizontalAlignment.Left
                    : i == _xLabels.Length - 1
                        ? HorizontalAlignment.Right
                        : HorizontalAlignment.Center
            };
            Grid.SetColumn(tb, i);
            XAxisPanel.Children.Add(tb);
        }
    }

    private void Redraw()
    {
        // Clearing comes before the guard so stale paths vanish even when nothing can be drawn.
        PlotCanvas.Children.Clear();

        var w = PlotCanvas.ActualWidth;
        var h = PlotCanvas.ActualHeight;
        // Before layout the size is 0. Fewer than two values would make the Length-1 divisor in
        // BuildPoints zero.
        if (w <= 1 || h <= 1 || _values.Length < 2)
        {
            return;
        }

        var points = BuildPoints(w, h);

        var strokeFigure = BuildSmoothFigure(points, close: false, height: h);
        var fillFigure = BuildSmoothFigure(points, close: true, height: h);

        // The gradient uses relative brush coordinates (0,0)→(0,1), so it runs from the top to the
        // bottom of the filled shape's own bounds.
        var area = new Path
        {
            Fill = new LinearGradientBrush(
                DashboardPageTokens.ChartAreaTop,
                DashboardPageTokens.ChartAreaBottom,
                new WpfPoint(0, 0),
                new WpfPoint(0, 1)),
            Data = new PathGeometry([fillFigure]),
            IsHitTestVisible = false
        };
        // The area is added before the line so the line paints on top of it.
        PlotCanvas.Children.Add(area);

        var line = new Path
        {
            Stroke = DashboardPageTokens.ChartLineBrush,
            StrokeThickness = 2.2,
            StrokeLineJoin = PenLineJoin.Round,
            StrokeStartLineCap = PenLineCap.Round,
            StrokeEndLineCap = PenLineCap.Round,
            Data = new PathGeometry([strokeFigure])
        };

        PlotCanvas.Children.Add(line);
    }

    /// <summary>
    /// x spreads points evenly from 0 to width: 12 values on width 550 give a step of 50. For y,
    /// height 114 gives a usable height of 100. A value of 20 with max 40 normalizes to 0.5, so y =
    /// 8 + 50 = 58. A value of 60 clamps to 1, so y = 8. A negative value clamps to 0, so y = 108.
    /// </summary>
    private WpfPoint[] BuildPoints(double width, double height)
    {
        var usableHeight = height - TopPadding - BottomPadding;
        var points = new WpfPoint[_values.Length];

        for (var i = 0; i < _values.Length; i++)
        {
            var x = (width * i) / (_values.Length - 1);
            var normalized = Math.Clamp(_values[i] / _maxValue, 0, 1);
            var y = TopPadding + (1 - normalized) * usableHeight;
            points[i] = new WpfPoint(x, y);
        }

        return points;
    }

    /// <summary>
    /// Catmull-Rom tabanlı yumuşak bezier eğrisi. close=true ise alanı doldurmak
    /// için grafik altına kapatılan (geri/aşağıda) ek segmentler ekler.
    /// </summary>
    private static PathFigure BuildSmoothFigure(WpfPoint[] points, bool close, double height)
    {
        // The stroke figure is open and unfilled; the fill figure is both closed and filled.
        var figure = new PathFigure
        {
            StartPoint = points[0],
            IsClosed = close,
            IsFilled = close
        };

        var segments = new List<PathSegment>();

        // Catmull-Rom -> cubic Bezier dönüşümü (2 kontrol noktası tahminciyle).
        for (var i = 0; i < points.Length - 1; i++)
        {
            // At the ends the missing neighbour is replaced by the endpoint itself, so the end
            // tangents use a one-sided difference.
            var p0 = i == 0 ? points[i] : points[i - 1];
            var p1 = points[i];
            var p2 = points[i + 1];
            var p3 = i + 2 < points.Length ? points[i + 2] : points[i + 1];

            // Uniform Catmull-Rom to cubic Bezier. With p0=(0,50), p1=(50,30) and p2=(100,40), cp1
            // = (50+100/6, 30-10/6) ≈ (66.7, 28.3).
            var cp1 = new WpfPoint(
                p1.X + (p2.X - p0.X) / 6.0,
                p1.Y + (p2.Y - p0.Y) / 6.0);

            var cp2 = new WpfPoint(
                p2.X - (p3.X - p1.X) / 6.0,
                p2.Y - (p3.Y - p1.Y) / 6.0);

            segments.Add(new BezierSegment(cp1, cp2, p2, isStroked: true));
        }

        if (close)
        {
            // The fill drops to the full canvas height, not to the padded bottom, then runs back
            // under the first point. IsClosed adds the final edge up to StartPoint.
            segments.Add(new LineSegment(new WpfPoint(points[^1].X, height), isStroked: true));
            segments.Add(new LineSegment(new WpfPoint(points[0].X, height), isStroked: true));
        }

        figure.Segments = new PathSegmentCollection(segments);
        return figure;
    }
}
