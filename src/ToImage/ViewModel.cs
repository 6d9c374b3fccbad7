/*
 * Builds three sample points and a scatter-line chart over them in code, and writes any chart to a
 * PNG file. The constructor fills Data before building the chart, because the series takes that
 * list as its ItemsSource. PrintChart sizes its bitmap from the chart's actual size, so the chart
 * must already be laid out.
 */
using Infragistics.Controls.Charts;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace ToImage
{
    public class ViewModel
    {
        XamDataChart _manualChart;
        List<PointXY> _data;

        public XamDataChart ManualChart { get => _manualChart; set => _manualChart = value; }
        public List<PointXY> Data { get => _data; set => _data = value; }

        public ViewModel()
        {
            SetupData();
            SetupManualChart();
        }

        void SetupData()
        {
            Data = new List<PointXY>();
            Data.Add(new PointXY(0,0));
            Data.Add(new PointXY(1, 1));
            Data.Add(new PointXY(5, 1));
        }

        void SetupManualChart()
        {
            ManualChart = new XamDataChart();
            ManualChart.Background = System.Windows.Media.Brushes.White;
            var scatterXAxis = new NumericXAxis { Name = "XAxis" };
            scatterXAxis.Interval = 1.0;
            // The axes run from -1 to 6 on X and from -1 to 2 on Y. This leaves a one-unit margin
            // around the sample points, which span (0,0) to (5,1).
            scatterXAxis.MinimumValue = -1.0;
            scatterXAxis.MaximumValue = 6;
            scatterXAxis.Title = "X Units";
            ManualChart.Axes.Add(scatterXAxis);
            var scatterYAxis = new NumericYAxis { Name = "YAxis" };
            scatterYAxis.Interval = 1.0;
            scatterYAxis.MinimumValue = -1.0;
            scatterYAxis.MaximumValue = 2.0;
            scatterYAxis.Title = "Y Units";
            ManualChart.Axes.Add(scatterYAxis);
            var series = new ScatterLineSeries { XMemberPath = nameof(PointXY.X), YMemberPath = nameof(PointXY.Y) };
            series.ItemsSource = Data;
            series.MarkerType = MarkerType.Square;
            series.XAxis = scatterXAxis;
            series.YAxis = scatterYAxis;
            ManualChart.Series.Add(series);

            //make it a certain size to ensure it starts with that size no matter the size of the 
            //container we put it inside.

            int height = 600;
            int width = 800;
            ManualChart.Height = height;
            ManualChart.Width = width;

            // PrintChart takes its bitmap size from ActualWidth and ActualHeight, so the chart is
            // laid out here from these values rather than from any container.
            ManualChart.RenderSize = new System.Windows.Size(width, height);
            ManualChart.UpdateLayout();
        }

        public void PrintChart(XamDataChart chart, string path)
        {
            int width = (int)chart.ActualWidth;
            int height = (int)chart.ActualHeight;

            // At 96 DPI one device-independent unit maps to one pixel, and Pbgra32 keeps the alpha
            // channel.
            RenderTargetBitmap rtb = new RenderTargetBitmap(width, height, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
            rtb.Render(chart);
            PngBitmapEncoder png = new PngBitmapEncoder();
            png.Frames.Add(BitmapFrame.Create(rtb));
            // File.Create overwrites any existing file at path, and the using block closes the
            // file before it is opened below.
            using (var s = System.IO.File.Create(path))
            {
                png.Save(s);
            }

            System.Diagnostics.Process.Start(path);
        }
    }
}
