/*
 * Window code-behind whose two buttons each pass a chart to the DataContext's ViewModel for PNG
 * export: one passes the chart named in the window's markup, the other the chart the ViewModel
 * built in code.
 */
using Infragistics.Controls.Charts;
using System.Windows;


namespace ToImage
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ViewModel;
            // Nothing is saved when the DataContext is unset or is not a ViewModel.
            if (null != viewModel)
            {
                viewModel.PrintChart(xamChart, "view.png");
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ViewModel;
            if (null != viewModel)
            {
                viewModel.PrintChart(viewModel.ManualChart, "viewmodel.png");
            }
        }
    }
}
