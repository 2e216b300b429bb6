/*
 * Backs the remote machine rental page, whose one command opens the rental payment page in the
 * default browser.
 */
using CashMaker.Utils;
using System.Diagnostics;
using System.Windows.Input;

namespace CashMaker.ViewModels
{
    public class RentComputerViewModel : ObservableObject, IPageViewModel
    {
        public string Name => "RentComputerViewModel";

        private WorkSettingViewModel _workSettingViewModel;
 
        public RentComputerViewModel(WorkSettingViewModel work)
        {
            // Page model passed in by the constructor.
            _workSettingViewModel = work;  
        }

        private ICommand _PayRentComputerCommand;
        public ICommand PayRentComputerCommand
        {
            get
            {
                if(_PayRentComputerCommand == null)
                {
                    _PayRentComputerCommand = new RelayCommand((param) =>
                    {
                        try
                        {
                            // Process.Start with a web address opens it in the system's default
                            // browser. Any failure, such as no registered handler, is swallowed by
                            // the empty catch, so the page stays usable.
                            Process.Start(@"https://rental-shop.example/vmachine.php");
                        }
                        catch { }
                    }
                        );
                }
                return _PayRentComputerCommand;
            }
        }
    }
}
