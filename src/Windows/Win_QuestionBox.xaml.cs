using System.Windows;

namespace CashMaker.Windows
{
    /// <summary>
    /// Yes and No store the answer in Module_Main.IsYesNo through Module_Main.YesNo, then close.
    /// </summary>
    public partial class Win_QuestionBox : Window
    {
        public Win_QuestionBox()
        {
            InitializeComponent();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            Module_Main.YesNo("Yes");
            Close();
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Module_Main.YesNo("No");
            Close();
        }
    }
}
