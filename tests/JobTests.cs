using System;
using System.IO;
using System.Linq;
using System.Windows;
using GroupingChartSL;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Xunit;

// The plug-in stand-in's state is static: the job tests stand in one class, which runs one test at a time.
public class JobTests {
    /// <summary>
    /// xUnit makes a new instance for each test, so each test captures standard error into its own
    /// empty writer, which is where HtmlWindow.Eval sends page script.
    /// </summary>
    readonly StringWriter error = new StringWriter();

    public JobTests() {
        Console.SetError(error);
    }

    [Fact]
    public void StartShowsTheReportChart() {
        var app = new App();
        app.Run();
        var chart = (RadChart)Assert.IsType<MainPage>(app.RootVisual).FindName("chart");
        Assert.Equal("Section Header", chart.DefaultView.ChartLegend.Header);
        var series = chart.DefaultView.ChartArea.DataSeries;
        Assert.Equal(Enumerable.Range(1, 5).Select(i => "Entity " + i), series.Select(s => s.LegendLabel));
        int[] highest = { 99, 27, 58, 17, 6 };
        foreach (var s in series) {
            Assert.IsType<StackedBarSeriesDefinition>(s.Definition);
            Assert.Equal(Enumerable.Range(1, 5).Select(i => $"Item #{i} Content"), s.Select(p => p.XCategory));
            for (int i = 0; i < 5; i++)
                Assert.InRange(s[i].YValue, i == 0 ? 1 : 0, highest[i]);
        }
        Assert.Empty(error.ToString());
    }

    [Fact]
    public void UnhandledErrorIsReportedToThePageAndTheAppGoesOn() {
        var app = new App();
        // Queued before Run adds Startup and Loaded, so the failing call runs first, and the
        // series count below shows that the later calls still ran.
        Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("bad \"value\"\r\nnext"));
        app.Run();
        // The expected text shows the message rewritten for the script: the double quotes become
        // single quotes and the CRLF becomes an escaped \n.
        Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application bad 'value'\\nnext", error.ToString());
        Assert.Equal(5, ((RadChart)app.RootVisual.FindName("chart")).DefaultView.ChartArea.DataSeries.Count);
    }
}
