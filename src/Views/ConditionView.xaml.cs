using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class ConditionView : UserControl
    {
        public ConditionView()
        {
            InitializeComponent();
        }
    }
}
