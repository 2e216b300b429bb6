using System.Windows.Controls;

namespace CashMaker.Views.Pages.WorkSetting.SetInfo
{
    public partial class SetInfoView : UserControl
    {
        public SetInfoView()
        {
            InitializeComponent();
        }
    }
}
