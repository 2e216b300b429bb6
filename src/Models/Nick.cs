using CashMaker.Utils;

namespace CashMaker.Models
{
    public class Nick : ObservableObject
    {
        private bool _isChecked = false;
        private string _nick = string.Empty;

        public bool isChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                OnPropertyChanged("isChecked");
            }
        }

        public string nick
        {
            get { return _nick; }
            set
            {
                _nick = value;
                OnPropertyChanged("nick");
            }
        }
    }
}
