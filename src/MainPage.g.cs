// The XAML compiler's output for MainPage.xaml.
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace GroupingChartSL {
    public partial class MainPage {
        internal RadChart chart;

        public void InitializeComponent() {
            Application.LoadComponent(this, new Uri("/GroupingChartSL;component/MainPage.xaml", UriKind.Relative));
            chart = (RadChart)FindName("chart");
        }
    }
}
