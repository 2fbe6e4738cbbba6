// The start: plays the plug-in's part for GroupingChartSL.App, then prints its chart as a plain text renderer would.
using System;
using System.Linq;
using Telerik.Windows.Controls;

var app = new GroupingChartSL.App();
app.Run();
var view = ((RadChart)app.RootVisual.FindName("chart")).DefaultView;
var axis = view.ChartArea.AxisX;
Console.WriteLine(view.ChartLegend.Header);
Console.WriteLine($"X axis: {axis.MinValue}..{axis.MaxValue}, {axis.LayoutMode}");
foreach (var series in view.ChartArea.DataSeries)
    Console.WriteLine(series.LegendLabel + ": " + string.Join(", ", series.Select(p => $"{p.XCategory} = {p.YValue}")));
