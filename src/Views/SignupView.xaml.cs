using System.Windows.Controls;

namespace CashMaker.Views
{
    public partial class SignupView : UserControl
    {
        public SignupView()
        {
            InitializeComponent();
        }
    }
}
