using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class SetTemplateView : UserControl
    {
        public SetTemplateView()
        {
            InitializeComponent();
        }
    }
}
