using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class WorkSettingView : UserControl
    {
        public WorkSettingView()
        {
            InitializeComponent();
        }
    }
}
