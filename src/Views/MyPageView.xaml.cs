using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class MyPageView : UserControl
    {
        public MyPageView()
        {
            InitializeComponent();
        }
    }
}
