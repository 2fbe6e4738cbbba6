using System;
using System.ComponentModel;
using Telerik.Windows.Data;

namespace GroupingChartSL {
    /// <summary>
    /// Emulation of a Report that provides the required information for the Report.
    /// </summary>
    public class AccountReport : INotifyPropertyChanged {
        /// <summary>
        /// Report Category on which basis the Report is created. For example if we 
        /// produce a report on accounts, the category may be "Account Types"
        /// </summary>
        string _CategoryName = string.Empty;
        public string CategoryName {
            get {
                return this._CategoryName;
            }
            set {
                this._CategoryName = value;
                this.RaisePropertyChanged("CategoryName");
            }
        }
                
        /// <summary>
        /// Report Items that are the data source for the Report.
        /// </summary>
        ObservableItemCollection<AccountReportItem> _Items;
        public ObservableItemCollection<AccountReportItem> Items {
            get {
                return this._Items;
            }
            set {
                this._Items = value;
                this.RaisePropertyChanged("Items");
            }
        }
        public AccountReport() {
            CategoryName = "Section Header";
            Items = new ObservableItemCollection<AccountReportItem>();
            
            // Every entity gets all five review items, so the report holds 5 × 5 = 25 items and
            // each review item appears once per entity.
            string[] entities = new string[] { "Entity 1", "Entity 2", "Entity 3", "Entity 4", "Entity 5" };
            // One Random is shared by the whole loop, and its clock-based seed gives each new
            // report different rates.
            Random random = new Random();
            foreach (string entity in entities) {
                // Next excludes its upper bound, so item #1 gets 1 to 99. The others get 0 up to
                // one below the second argument, such as 0 to 6 for item #5.
                Items.Add(new AccountReportItem() { ReviewItem = "Item #1 Content", EntityName = entity, SuccessRate = random.Next(1, 100) });
                Items.Add(new AccountReportItem() { ReviewItem = "Item #2 Content", EntityName = entity, SuccessRate = random.Next(00, 28) });
                Items.Add(new AccountReportItem() { ReviewItem = "Item #3 Content", EntityName = entity, SuccessRate = random.Next(00, 59) });
                Items.Add(new AccountReportItem() { ReviewItem = "Item #4 Content", EntityName = entity, SuccessRate = random.Next(00, 18) });
                Items.Add(new AccountReportItem() { ReviewItem = "Item #5 Content", EntityName = entity, SuccessRate = random.Next(00, 07) });
            }
        }
        
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        void RaisePropertyChanged(string name) {
            // PropertyChanged is null until something subscribes.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
