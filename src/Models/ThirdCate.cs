/*
 * Leaf of the category tree: a name and url pair that raises a change notification whenever either
 * is set, with both starting as empty strings rather than null.
 */
using CashMaker;
using CashMaker.Utils;

namespace CashMaker.Models
{
    public class ThirdCate : ObservableObject
    {
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("name");
            }
        }
        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
                OnPropertyChanged("url");
            }
        }
        private string _name = string.Empty;
        private string _url = string.Empty;
    }
}
