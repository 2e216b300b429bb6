/*
 * The ticket page: the page's image, the plans of APIHelper.GetPayList and the card payment page
 * of the chosen plan, opened in the default browser.
 */
using System.Collections.Generic;
using System.Web;
using System.Windows.Input;
using CashMaker.Helper;
using CashMaker.Models;
using CashMaker.Utils;

namespace CashMaker.ViewModels
{
    public class UseTicketViewModel : ObservableObject, IPageViewModel
    {
        public string Name => "UseTicketViewModel";

        private WorkSettingViewModel _workSettingViewModel;
        private string _ImgPath = string.Empty;
        private List<PayList> _payList = new List<PayList>();
        private PayList _selPay;
        private ICommand _BuyTicketCommand;

        public UseTicketViewModel(WorkSettingViewModel work)
        {
            _workSettingViewModel = work;
        }

        public string ImgPath
        {
            get { return _ImgPath; }
            set { _ImgPath = value; OnPropertyChanged("ImgPath"); }
        }

        public List<PayList> payList
        {
            get { return _payList; }
            set { _payList = value; OnPropertyChanged("payList"); }
        }

        public PayList selPay
        {
            get { return _selPay; }
            set { _selPay = value; OnPropertyChanged("selPay"); }
        }

        public void Init()
        {
            payList = APIHelper.GetPayList();
        }

        public ICommand BuyTicketCommand
        {
            get
            {
                if (_BuyTicketCommand == null)
                {
                    _BuyTicketCommand = new RelayCommand(param => BuyTicket());
                }
                return _BuyTicketCommand;
            }
        }

        /// <summary>
        /// Opens the card payment page of the chosen plan's month.
        /// </summary>
        public void BuyTicket()
        {
            if (selPay == null)
            {
                Module_Main.ShowWin_MessageBox("", "구매하실 이용권을 선택해주세요.");
                return;
            }
            if (!APIHelper.GetPayInfo(selPay.Month, Module_Main.myInfo.m_id, Module_Main.myInfo.m_pw)) return;

            string returnUrl = APIHelper.connectMethod + APIHelper.serviceHost + "/payment/productcom.siso";
            string notiUrl = APIHelper.connectMethod + APIHelper.serviceHost + "/payment/noti.siso";
            string URL = "PRODUCTNAME=" + HttpUtility.UrlEncode(Module_Main.PRODUCTNAME) + "&PRICE=" + HttpUtility.UrlEncode(Module_Main.Product_Price) + "&key=" + HttpUtility.UrlEncode(Module_Main.Pay_key)
                + "&MONTH=" + selPay.Month + "&returnUrl=" + HttpUtility.UrlEncode(SetInfoViewModel.Base64Encoding(returnUrl)) + "&notiUrl=" + HttpUtility.UrlEncode(SetInfoViewModel.Base64Encoding(notiUrl))
                + "&ID=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_id) + "&CODE=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_uniq) + "&NAME=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_name) + "&EMAIL=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_email)
                + "&TEL=" + HttpUtility.UrlEncode(Module_Main.myInfo.m_hp) + "&ZEROEXTEND2=" + APIHelper.className + "&zero_id=partnersaddon";
            System.Diagnostics.Process.Start(APIHelper.connectMethod + APIHelper.serviceHost + "/payment/card.new.siso?" + URL);
        }
    }
}
