using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class NoticeView : UserControl
    {
        public NoticeView()
        {
            InitializeComponent();
        }
    }
}
