// The XAML compiler's output for App.xaml.
using System;
using System.Windows;

namespace GroupingChartSL {
    public partial class App {
        public void InitializeComponent() {
            Application.LoadComponent(this, new Uri("/GroupingChartSL;component/App.xaml", UriKind.Relative));
        }
    }
}
