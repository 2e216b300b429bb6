using CashMaker.Utils;

namespace CashMaker.Models
{
    public class Title : ObservableObject
    {
        private bool _isChecked = false;
        private string _title = string.Empty;

        public bool isChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                OnPropertyChanged("isChecked");
            }
        }

        public string title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged("title");
            }
        }
    }
}
