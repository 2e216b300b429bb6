/*
 * The work page: the work rows with their site types, templates, delays and post counts, blank
 * rows added by hand, deleting, starting and stopping the checked rows' runs, and the title and
 * link popups. init points every row at this page's lists and its template at the template with
 * the same Idx.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CashMaker.Models;
using CashMaker.Utils;

namespace CashMaker.ViewModels
{
    public class SetWorkViewModel : ObservableObject, IPageViewModel
    {
        public string Name => "SetWorkViewModel";

        private WorkSettingViewModel _workSettingViewModel;
        private bool _checkAll = false;
        private int _siteUrlWidth = 200;
        private int _titleWidth = 150;
        private ICommand _CheckAllCommand;
        private ICommand _AddRowCommand;
        private ICommand _DeleteRowCommand;
        private ICommand _StartWorkCommand;
        private ICommand _StopWorkCommand;
        private ICommand _ShowTitlePopupCommand;
        private ICommand _ShowLinkPopupCommand;

        public SetWorkViewModel(WorkSettingViewModel work)
        {
            _workSettingViewModel = work;
        }

        public ObservableCollection<WorkListData> workListItems { get; } = new ObservableCollection<WorkListData>();

        /// <summary>
        /// Site types by index: 0 Tistory, 1 WordPress.
        /// </summary>
        public ObservableCollection<string> siteListItems { get; } = new ObservableCollection<string> { "티스토리", "워드프레스" };

        /// <summary>
        /// Minutes between two posts.
        /// </summary>
        public ObservableCollection<int> workDelayList { get; } = new ObservableCollection<int> { 1, 5, 10, 30, 60 };

        /// <summary>
        /// Posts in a run.
        /// </summary>
        public ObservableCollection<int> workCountList { get; } = new ObservableCollection<int> { 1, 3, 5, 10, 20 };

        public bool checkAll
        {
            get { return _checkAll; }
            set { _checkAll = value; OnPropertyChanged("checkAll"); }
        }

        public int siteUrlWidth
        {
            get { return _siteUrlWidth; }
            set { _siteUrlWidth = value; OnPropertyChanged("siteUrlWidth"); }
        }

        public int titleWidth
        {
            get { return _titleWidth; }
            set { _titleWidth = value; OnPropertyChanged("titleWidth"); }
        }

        public void init()
        {
            foreach (WorkListData row in workListItems)
            {
                row.siteType = siteListItems;
                row.workTemplateList = _workSettingViewModel.settemplateViewModel.templates;
                row.useDelay = workDelayList;
                row.workCount = workCountList;
                row.Template = row.Template == null ? null : row.workTemplateList.FirstOrDefault(x => x.Idx == row.Template.Idx);
            }
        }

        public ICommand CheckAllCommand
        {
            get
            {
                if (_CheckAllCommand == null)
                {
                    _CheckAllCommand = new RelayCommand(param =>
                    {
                        foreach (WorkListData row in workListItems) row.isCheck = checkAll;
                    });
                }
                return _CheckAllCommand;
            }
        }

        public ICommand AddRowCommand
        {
            get
            {
                if (_AddRowCommand == null)
                {
                    _AddRowCommand = new RelayCommand(param => AddRow());
                }
                return _AddRowCommand;
            }
        }

        public ICommand DeleteRowCommand
        {
            get
            {
                if (_DeleteRowCommand == null)
                {
                    _DeleteRowCommand = new RelayCommand(param =>
                    {
                        foreach (WorkListData row in workListItems.Where(x => x.isCheck).ToList())
                        {
                            row.StopWork();
                            workListItems.Remove(row);
                        }
                        _workSettingViewModel.worker.SaveWorker();
                    });
                }
                return _DeleteRowCommand;
            }
        }

        public ICommand StartWorkCommand
        {
            get
            {
                if (_StartWorkCommand == null)
                {
                    _StartWorkCommand = new RelayCommand(param => StartWork());
                }
                return _StartWorkCommand;
            }
        }

        public ICommand StopWorkCommand
        {
            get
            {
                if (_StopWorkCommand == null)
                {
                    _StopWorkCommand = new RelayCommand(param =>
                    {
                        foreach (WorkListData row in workListItems.Where(x => x.isCheck)) row.StopWork();
                    });
                }
                return _StopWorkCommand;
            }
        }

        public ICommand ShowTitlePopupCommand
        {
            get
            {
                if (_ShowTitlePopupCommand == null)
                {
                    _ShowTitlePopupCommand = new RelayCommand(param => _workSettingViewModel.isVisibleSetTitlePopup = true);
                }
                return _ShowTitlePopupCommand;
            }
        }

        public ICommand ShowLinkPopupCommand
        {
            get
            {
                if (_ShowLinkPopupCommand == null)
                {
                    _ShowLinkPopupCommand = new RelayCommand(param => _workSettingViewModel.isVisibleSetLinkPopup = true);
                }
                return _ShowLinkPopupCommand;
            }
        }

        /// <summary>
        /// A blank row whose site fields the member fills in.
        /// </summary>
        public void AddRow()
        {
            WorkListData row = new WorkListData(_workSettingViewModel)
            {
                listNum = (workListItems.Count + 1).ToString("D2"),
                siteType = siteListItems,
                workTemplateList = _workSettingViewModel.settemplateViewModel.templates,
                useDelay = workDelayList,
                workCount = workCountList,
                Sdelay = workDelayList[0],
                SworkCount = workCountList[0],
                Idx = DateTime.Now.Ticks.ToString(),
                EsiteType = true,
                EsiteURL = true,
                EworkID = true,
                EworkPW = true,
            };
            workListItems.Add(row);
            _workSettingViewModel.worker.SaveWorker();
        }

        /// <summary>
        /// Starts the runs of the checked rows; each needs a template.
        /// </summary>
        public void StartWork()
        {
            WorkListData[] rows = workListItems.Where(x => x.isCheck).ToArray();
            if (rows.Length == 0)
            {
                Module_Main.ShowWin_MessageBox("", "작업할 항목을 선택해주세요.");
            }
            else if (rows.Any(x => x.Template == null))
            {
                Module_Main.ShowWin_MessageBox("", "작업할 항목의 템플릿을 선택해주세요.");
            }
            else
            {
                foreach (WorkListData row in rows) row.StartWork();
            }
        }

        public void WindowMaximMize(Window mainWindow)
        {
            if (mainWindow.WindowState == WindowState.Maximized)
            {
                siteUrlWidth = 400;
                titleWidth = 300;
            }
            else
            {
                siteUrlWidth = 200;
                titleWidth = 150;
            }
        }
    }
}
