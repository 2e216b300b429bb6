/*
 * Name and value pair, both strings starting empty, whose setters each raise a change notification
 * under the property's name for bound views.
 */
using CashMaker.Utils;


namespace CashMaker.Models
{
    public class IPCount : ObservableObject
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

        public string values
        {
            get
            {
                return _values;
            }
            set
            {
                _values = value;
                OnPropertyChanged("values");
            }
        }


        private string _name = string.Empty;

        private string _values = string.Empty;
    }
}
