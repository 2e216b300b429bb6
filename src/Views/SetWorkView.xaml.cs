using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class SetWorkView : UserControl
    {
        public SetWorkView()
        {
            InitializeComponent();
        }
    }
}
