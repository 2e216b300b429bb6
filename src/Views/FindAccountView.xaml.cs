using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class FindAccountView : UserControl
    {
        public FindAccountView()
        {
            InitializeComponent();
        }
    }
}
