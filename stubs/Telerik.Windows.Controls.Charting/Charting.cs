// Replacement of the chart control library: binds the items into data series for a renderer to read, draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Data {
    public class ObservableItemCollection<T> : ObservableCollection<T> { }
}

namespace Telerik.Windows.Controls {
    public class RadChart : FrameworkElement {
        IEnumerable itemsSource;

        public RadChart() {
            SeriesMappings.CollectionChanged += (sender, e) => Bind();
        }

        /// <summary>
        /// Only assigning this property rebinds; later changes inside the assigned collection are
        /// not followed in this stub, while RadChart updates its series when a source implementing
        /// INotifyCollectionChanged changes.
        /// </summary>
        public IEnumerable ItemsSource {
            get { return itemsSource; }
            set { itemsSource = value; Bind(); }
        }
        public ChartDefaultView DefaultView { get; } = new ChartDefaultView();
        public ObservableCollection<SeriesMapping> SeriesMappings { get; } = new ObservableCollection<SeriesMapping>();

        // One series a group of items of each mapping, one point an item, its members read from the mapped fields.
        void Bind() {
            List<DataSeries> dataSeries = DefaultView.ChartArea.DataSeries;
            dataSeries.Clear();
            if (itemsSource == null)
                return;
            foreach (SeriesMapping mapping in SeriesMappings) {
                var groups = itemsSource.Cast<object>().GroupBy(item =>
                    string.Join(", ", mapping.GroupingSettings.GroupDescriptors.Select(d => Field(item, d.Member))));
                foreach (var group in groups) {
                    var series = new DataSeries { LegendLabel = group.Key, Definition = mapping.SeriesDefinition };
                    foreach (object item in group) {
                        var point = new DataPoint();
                        foreach (ItemMapping itemMapping in mapping.ItemMappings) {
                            object value = Field(item, itemMapping.FieldName);
                            if (itemMapping.DataPointMember == DataPointMember.XCategory)
                                point.XCategory = Convert.ToString(value);
                            else
                                point.YValue = Convert.ToDouble(value);
                        }
                        series.Add(point);
                    }
                    dataSeries.Add(series);
                }
            }
        }

        static object Field(object item, string name) => item.GetType().GetProperty(name).GetValue(item);
    }
}

namespace Telerik.Windows.Controls.Charting {
    public enum DataPointMember { XCategory, YValue }
    public enum AxisLayoutMode { Inside }
    public interface ISeriesDefinition { }
    public class StackedBarSeriesDefinition : ISeriesDefinition { }

    public class ChartGroupDescriptor(string member) {
        public string Member { get; } = member;
    }

    public class GroupingSettings {
        public List<ChartGroupDescriptor> GroupDescriptors { get; } = new List<ChartGroupDescriptor>();
    }

    public class ItemMapping {
        public DataPointMember DataPointMember { get; set; }
        public string FieldName { get; set; }
    }

    public class SeriesMapping {
        public ISeriesDefinition SeriesDefinition { get; set; }
        public GroupingSettings GroupingSettings { get; } = new GroupingSettings();
        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();
    }

    public class DataPoint {
        public string XCategory { get; set; }
        public double YValue { get; set; }
    }

    public class DataSeries : List<DataPoint> {
        public string LegendLabel { get; set; }
        public ISeriesDefinition Definition { get; set; }
    }

    public class ChartLegend {
        public object Header { get; set; }
    }

    public class AxisX {
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public AxisLayoutMode LayoutMode { get; set; }
    }

    public class ChartArea {
        public AxisX AxisX { get; } = new AxisX();
        public List<DataSeries> DataSeries { get; } = new List<DataSeries>();
    }

    public class ChartDefaultView {
        public ChartLegend ChartLegend { get; } = new ChartLegend();
        public ChartArea ChartArea { get; } = new ChartArea();
    }
}
