using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace GroupingChartSL {
    public partial class MainPage : UserControl {
        public MainPage() {
            InitializeComponent();
        }
        
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // A fresh report is built on every Loaded event, so the chart shows new random rates
            // each time.
            AccountReport report = new AccountReport();
            chart.ItemsSource = report.Items;
            //Define legend header
            chart.DefaultView.ChartLegend.Header = report.CategoryName;
                        
            //Adding SeriesMapping for the StackedBarSeries
            SeriesMapping mapping = AddSeriesMapping(new StackedBarSeriesDefinition(), "ReviewItem", "SuccessRate");
            chart.SeriesMappings.Add(mapping);

            //Set the range and layout of the X axis
            chart.DefaultView.ChartArea.AxisX.MinValue = 0;
            // The range is fixed at 0 to 100 instead of being computed from the data.
            chart.DefaultView.ChartArea.AxisX.MaxValue = 100;
            chart.DefaultView.ChartArea.AxisX.LayoutMode = AxisLayoutMode.Inside;
           }
        
        /// <summary>
        /// Adds a SeriesMapping to the provided ChartSeriesMappingCollection. 
        /// Set the needed SeriesDefinition and mapping properties depending on your needs.
        /// </summary>
        private SeriesMapping AddSeriesMapping(ISeriesDefinition seriesDefinition, string categoryName, string fieldName) {
            // Grouping by EntityName yields one series per entity. categoryName supplies the
            // category and fieldName the value, so the call above stacks five entity bars per
            // review item.
            SeriesMapping seriesMapping = new SeriesMapping();
            seriesMapping.SeriesDefinition = seriesDefinition;
            
            // setting the grouping descriptor
            seriesMapping.GroupingSettings.GroupDescriptors.Add(new ChartGroupDescriptor("EntityName"));
            // setting our desired mappings
            seriesMapping.ItemMappings.Add(new ItemMapping() { DataPointMember = DataPointMember.XCategory, FieldName = categoryName });
            seriesMapping.ItemMappings.Add(new ItemMapping() { DataPointMember = DataPointMember.YValue, FieldName = fieldName });

            // The mapping is only returned; the caller adds it to chart.SeriesMappings.
            return seriesMapping;
        }
    }
}
