/*
 * Holds one row of report data (an entity name, two review-item strings and a decimal success
 * rate), and each of its four setters stores the new value and then raises PropertyChanged with
 * that property's name, even when the value is unchanged, so bound views refresh.
 */
using System.ComponentModel;
using System.Windows.Controls;

namespace GroupingChartSL {
    /// <summary>
    /// Represents a single Item of the Account Report, for example the entity which performed the action.
    /// </summary>
    public class AccountReportItem : INotifyPropertyChanged {

        string _EntityName = string.Empty;
        public string EntityName {
            get {
                return this._EntityName;
            }
            set {
                this._EntityName = value;
                this.RaisePropertyChanged("EntityName");
            }
        }
        
        string _ReviewItemType = string.Empty;
        public string ReviewItemType {
            get {
                return this._ReviewItemType;
            }
            set {
                this._ReviewItemType = value;
                this.RaisePropertyChanged("ReviewItemType");
            }
        }

        string _ReviewItem = string.Empty;
        public string ReviewItem {
            get {
                return _ReviewItem;
            }
            set {
                this._ReviewItem = value;
                this.RaisePropertyChanged("ReviewItem");
            }
        }

        /// <summary>
        /// Starts at zero; an int such as a Random.Next result converts to decimal implicitly when
        /// assigned.
        /// </summary>
        decimal _SuccessRate = 0.0M;
        public decimal SuccessRate {
            get {
                return _SuccessRate;
            }
            set {
                this._SuccessRate = value;
                this.RaisePropertyChanged("SuccessRate");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check matters because invoking the event with no subscribers would throw; the
        /// name passed must match a property name exactly for bindings to update.
        /// </summary>
        void RaisePropertyChanged(string name) {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
