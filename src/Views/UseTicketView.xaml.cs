using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class UseTicketView : UserControl
    {
        public UseTicketView()
        {
            InitializeComponent();
        }
    }
}
