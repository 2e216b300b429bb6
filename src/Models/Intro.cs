using CashMaker.Utils;

namespace CashMaker.Models
{
    public class Intro : ObservableObject
    {
        private bool _isChecked = false;
        private string _intro = string.Empty;

        public bool isChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                OnPropertyChanged("isChecked");
            }
        }

        public string intro
        {
            get { return _intro; }
            set
            {
                _intro = value;
                OnPropertyChanged("intro");
            }
        }
    }
}
