// Stand-in for Infragistics' XamDataChart (NuGet package Infragistics.WPF.Charts, not served here).
// Own code, with only the members that ToImage uses: it draws each scatter-line series
// as a line through its points, with a square on each point.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Charts")]

namespace Infragistics.Controls.Charts
{
    public enum MarkerType
    {
        Automatic,
        Square
    }

    public abstract class NumericAxis : FrameworkElement
    {
        /// <summary>
        /// Interval and Title are only stored: this stub draws no axis lines, labels, gridlines or
        /// titles, unlike Infragistics, which draws them on the chart.
        /// </summary>
        public double Interval { get; set; }
        /// <summary>
        /// Defaults to 0 here, and an unset range is not taken from the data, unlike Infragistics,
        /// which fits the axis range to the data.
        /// </summary>
        public double MinimumValue { get; set; }
        public double MaximumValue { get; set; }
        public object Title { get; set; }
    }

    public class NumericXAxis : NumericAxis
    {
    }

    public class NumericYAxis : NumericAxis
    {
    }

    public class ScatterLineSeries : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(ScatterLineSeries), new PropertyMetadata(Redraw));
        public static readonly DependencyProperty XAxisProperty =
            DependencyProperty.Register(nameof(XAxis), typeof(NumericXAxis), typeof(ScatterLineSeries), new PropertyMetadata(Redraw));
        public static readonly DependencyProperty YAxisProperty =
            DependencyProperty.Register(nameof(YAxis), typeof(NumericYAxis), typeof(ScatterLineSeries), new PropertyMetadata(Redraw));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public NumericXAxis XAxis { get => (NumericXAxis)GetValue(XAxisProperty); set => SetValue(XAxisProperty, value); }
        public NumericYAxis YAxis { get => (NumericYAxis)GetValue(YAxisProperty); set => SetValue(YAxisProperty, value); }
        public string XMemberPath { get; set; }
        public string YMemberPath { get; set; }
        public MarkerType MarkerType { get; set; }

        static void Redraw(DependencyObject series, DependencyPropertyChangedEventArgs e)
        {
            (((ScatterLineSeries)series).Parent as XamDataChart)?.InvalidateVisual();
        }
    }

    public class XamDataChart : Control
    {
        public ObservableCollection<NumericAxis> Axes { get; } = new ObservableCollection<NumericAxis>();
        public ObservableCollection<ScatterLineSeries> Series { get; } = new ObservableCollection<ScatterLineSeries>();

        public XamDataChart()
        {
            Series.CollectionChanged += (sender, e) =>
            {
                foreach (ScatterLineSeries series in e.NewItems)
                {
                    AddLogicalChild(series);
                }
                InvalidateVisual();
            };
        }

        protected override IEnumerator LogicalChildren => Series.GetEnumerator();

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Background, null, new Rect(RenderSize));
            var pen = new Pen(Foreground, 2);
            foreach (var series in Series)
            {
                if (series.ItemsSource == null || series.XAxis == null || series.YAxis == null)
                {
                    continue;
                }
                var points = new List<Point>();
                foreach (var item in series.ItemsSource)
                {
                    double x = ReadValue(item, series.XMemberPath);
                    double y = ReadValue(item, series.YMemberPath);
                    points.Add(new Point(
                        (x - series.XAxis.MinimumValue) / (series.XAxis.MaximumValue - series.XAxis.MinimumValue) * ActualWidth,
                        (series.YAxis.MaximumValue - y) / (series.YAxis.MaximumValue - series.YAxis.MinimumValue) * ActualHeight));
                }
                for (int i = 1; i < points.Count; i++)
                {
                    drawingContext.DrawLine(pen, points[i - 1], points[i]);
                }
                // Automatic draws no marker in this stub, while Infragistics picks a marker shape
                // for each series.
                if (series.MarkerType == MarkerType.Square)
                {
                    foreach (var point in points)
                    {
                        drawingContext.DrawRectangle(Foreground, null, new Rect(point.X - 4, point.Y - 4, 8, 8));
                    }
                }
            }
        }

        static double ReadValue(object item, string memberPath)
        {
            return Convert.ToDouble(item.GetType().GetProperty(memberPath).GetValue(item));
        }
    }
}
