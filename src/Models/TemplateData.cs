/*
 * Holds one post template: title, selection indexes, order mode and icon, the ordered text blocks
 * in contentListView, options and chosen categories. Nearly every setter raises a change
 * notification and, when a view model with a worker is present, calls that worker's SaveWorker so
 * each edit is written out at once. The up and down commands move a non-fixed TemplateContent past
 * neighbours whose isFix is set, leaving fixed blocks in place.
 */
using CashMaker.Utils;
using CashMaker.Models;
using Newtonsoft.Json;
using CashMaker.ViewModels;
using System.Collections.ObjectModel;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace CashMaker.Models
{
    public class TemplateData : ObservableObject
    {
        /// <summary>
        /// Excluded from JSON so the template is saved without the view model; it is used only to
        /// reach the worker for auto-saving.
        /// </summary>
        [JsonIgnore]
        public WorkSettingViewModel _workSettingViewModel;

        /// <summary>
        /// The view model may be null; setters then still notify but never save.
        /// </summary>
        public TemplateData(WorkSettingViewModel workSettingViewModel)
        {
            this._workSettingViewModel = workSettingViewModel;
        }


        private string _title = string.Empty;
        public string title
        {
            set
            {
                _title = value;
                OnPropertyChanged("title");
                // Both checks matter: a template made without a view model, or before the view
                // model's worker exists, skips saving instead of throwing.
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _title;
            }
        }


        private string _SIdx = string.Empty;
        public string SIdx
        {
            set
            {
                _SIdx = value;
                OnPropertyChanged("SIdx");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SIdx;
            }
        }


        /// <summary>
        /// IsFocused is UI state only: it is not written to JSON and setting it does not trigger a
        /// save.
        /// </summary>
        [JsonIgnore]
        private bool _isFocused;
        [JsonIgnore]
        public bool IsFocused
        {
            set
            {
                _isFocused = value;
                OnPropertyChanged("IsFocused");
            }
            get
            {
                return _isFocused;
            }
        }
        private string _SIdx1 = string.Empty;
        public string SIdx1
        {
            set
            {
                _SIdx1 = value;
                OnPropertyChanged("SIdx1");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SIdx1;
            }
        }
        private string _SIdx2 = string.Empty;
        public string SIdx2
        {
            set
            {
                _SIdx2 = value;
                OnPropertyChanged("SIdx2");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SIdx2;
            }
        }

        /// <summary>
        /// Starts as a fixed Korean label and is stored as text, not a flag, so code that reads it
        /// compares strings.
        /// </summary>
        private string _IsRd = "순서랜덤";
        public string IsRd
        {
            set
            {
                _IsRd = value;
                OnPropertyChanged("IsRd");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _IsRd;
            }
        }

        private string _Img = "/Resources/random_icon_off@2x.png";
        public string Img
        {
            set
            {
                _Img = value;
                OnPropertyChanged("Img");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _Img;
            }
        }

        /// <summary>
        /// Only assigning a whole new collection saves; adding, removing or reordering blocks
        /// inside it, including MoveItemUp and MoveItemDown, does not call SaveWorker.
        /// </summary>
        private ObservableCollection<TemplateContent> _contentListView = new ObservableCollection<TemplateContent>();
        public ObservableCollection<TemplateContent> contentListView
        {
            set
            {
                _contentListView = value;
                OnPropertyChanged("contentListView");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _contentListView;
            }
        }


        private TemplateOptions _options = new TemplateOptions();
        public TemplateOptions options
        {
            set
            {
                _options = value;
                OnPropertyChanged("options");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _options;
            }
        }


        /// <summary>
        /// Unlike its neighbours, Idx has no notification or save and starts null.
        /// </summary>
        public string Idx
        {
            get; set;
        } = null;


        /// <summary>
        /// SelCategoryList is not written to JSON, yet setting it still triggers a save of the
        /// other fields.
        /// </summary>
        [JsonIgnore]
        private List<GCategory> _SelCategoryList = null;
        [JsonIgnore]
        public List<GCategory> SelCategoryList
        {
            set
            {
                _SelCategoryList = value;
                OnPropertyChanged("SelCategoryList");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SelCategoryList;
            }
        }


        /// <summary>
        /// SelCategory, SelCategory1 and SelCategory2 start null and are saved to JSON; because
        /// GCategory skips its child list, each is stored without children.
        /// </summary>
        private GCategory _SelCategory = null;
        public GCategory SelCategory
        {
            set
            {
                _SelCategory = value;
                OnPropertyChanged("SelCategory");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SelCategory;
            }
        }

        private GCategory _SelCategory1 = null;
        public GCategory SelCategory1
        {
            set
            {
                _SelCategory1 = value;
                OnPropertyChanged("SelCategory1");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SelCategory1;
            }
        }
        private GCategory _SelCategory2 = null;
        public GCategory SelCategory2
        {
            set
            {
                _SelCategory2 = value;
                OnPropertyChanged("SelCategory2");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SelCategory2;
            }
        }




        /// <summary>
        /// The full category tree is left out of JSON, so after loading it starts empty and must be
        /// filled again.
        /// </summary>
        [JsonIgnore]
        private ObservableCollection<RootCate> _categoryList = new ObservableCollection<RootCate>();
        [JsonIgnore]
        public ObservableCollection<RootCate> categoryList
        {
            set
            {
                _categoryList = value;
                OnPropertyChanged("categoryList");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _categoryList;
            }
        }

        /// <summary>
        /// These two lists are saved; changing them in place does not trigger a save, only
        /// assigning a new collection does.
        /// </summary>
        private ObservableCollection<GCategory> _SelCategoryList1 = new ObservableCollection<GCategory>();
        public ObservableCollection<GCategory> SelCategoryList1
        {
            set
            {
                _SelCategoryList1 = value;
                OnPropertyChanged("SelCategoryList1");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SelCategoryList1;
            }
        }

        private ObservableCollection<GCategory> _SelCategoryList2 = new ObservableCollection<GCategory>();
        public ObservableCollection<GCategory> SelCategoryList2
        {
            set
            {
                _SelCategoryList2 = value;
                OnPropertyChanged("SelCategoryList2");
                if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                    _workSettingViewModel.worker.SaveWorker();
            }
            get
            {
                return _SelCategoryList2;
            }
        }


        [JsonIgnore]
        private ICommand _IsUpCommand;
        /// <summary>
        /// Built on first read and kept; the command parameter must be the TemplateContent to move,
        /// and IsUp ignores anything else.
        /// </summary>
        [JsonIgnore]
        public ICommand IsUpCommand
        {
            get
            {
                if (_IsUpCommand == null)
                {
                    _IsUpCommand = new RelayCommand(param => this.IsUp(param));
                }

                return _IsUpCommand;
            }
        }

        [JsonIgnore]
        private ICommand _IsDownCommand;
        [JsonIgnore]
        public ICommand IsDownCommand
        {
            get
            {
                if (_IsDownCommand == null)
                {
                    _IsDownCommand = new RelayCommand(param => this.IsDown(param));
                }

                return _IsDownCommand;
            }
        }


        public void IsUp(object parameter)
        {
            TemplateContent info;
            if ((info = parameter as TemplateContent) != null)
            {
                MoveItemUp(info);
            }
        }

        public void IsDown(object parameter)
        {
            TemplateContent info;
            if ((info = parameter as TemplateContent) != null)
            {
                MoveItemDown(info);
            }
        }

        /// <summary>
        /// Moves tc one non-fixed slot up. A fixed tc never moves. If fixed blocks sit right above
        /// it, tc trades places with the nearest non-fixed block above that run, and the fixed
        /// blocks keep their positions.
        /// </summary>
        private void MoveItemUp(TemplateContent tc)
        {
            var index = contentListView.IndexOf(tc);
            if (tc.isFix)
            {
                return;
            }
            // Walk back over the run of fixed blocks just above tc, so index ends on the first
            // fixed block of that run, or stays on tc if there is none.
            while (index > 0 && contentListView[index - 1].isFix)
            {
                index--;
            }

            // If index reached 0, only fixed blocks sit above tc and nothing moves.
            if (index > 0)
            {
                if (index > 0 && !contentListView[index - 1].isFix && !contentListView[index].isFix)
                {
                    contentListView.Move(index, index - 1);
                }
                else
                {
                    // Example: [A, B, F, C] with F fixed and tc = C. Index walks from 3 to 2; B at
                    // 1 is not fixed and F at 2 is, so C's slot receives B and slot 1 receives C,
                    // giving [A, C, F, B]. Index becomes 1, and the loop stops because slot 1 now
                    // holds the non-fixed C. IndexOf(tc) is re-read each pass because tc's slot is
                    // the one overwritten.
                    while (index > 0 && !contentListView[index - 1].isFix && contentListView[index].isFix)
                    {
                        TemplateContent isRunItem = contentListView[contentListView.IndexOf(tc)];
                        contentListView[contentListView.IndexOf(tc)] = contentListView[index - 1];
                        contentListView[index - 1] = isRunItem;
                        index--;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of MoveItemUp toward the end of the list. The bound 4 lets index+1 reach at most
        /// 4, so the list must hold at least five blocks, and a block at index 4 or beyond never
        /// moves down.
        /// </summary>
        private void MoveItemDown(TemplateContent tc)
        {
            var index = contentListView.IndexOf(tc);

            if (tc.isFix)
            {
                return;
            }
            // Walk forward over the run of fixed blocks just below tc, stopping on the last fixed
            // block of that run.
            while (index < 4 && contentListView[index + 1].isFix)
            {
                index++;
            }

            if (index < 4)
            {
                if (index < 4 && !contentListView[index + 1].isFix && !contentListView[index].isFix)
                {
                    contentListView.Move(index, index + 1);
                }
                else
                {
                    // Example: [A, F, B, C, D] with F fixed and tc = A. Index walks from 0 to 1; B
                    // at 2 is not fixed, so A and B trade places, giving [B, F, A, C, D], and the
                    // loop ends at index 2.
                    while (index < 4 && !contentListView[index + 1].isFix && contentListView[index].isFix)
                    {
                        TemplateContent isRunItem = contentListView[contentListView.IndexOf(tc)];
                        contentListView[contentListView.IndexOf(tc)] = contentListView[index + 1];
                        contentListView[index + 1] = isRunItem;
                        index++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// One text block of a template; isFix marks blocks that the move commands jump over and never
    /// move themselves. Neither setter saves, so edits to a block reach the file only when
    /// something else triggers SaveWorker.
    /// </summary>
    public class TemplateContent : ObservableObject
    {
        private bool _isFix = false;
        public bool isFix
        {
            set
            {
                _isFix = value;
                OnPropertyChanged("isFix");
            }
            get
            {
                return _isFix;
            }
        }
        private string _contentText = string.Empty;
        public string contentText
        {
            set
            {
                _contentText = value;
                OnPropertyChanged("contentText");
            }
            get
            {
                return _contentText;
            }
        }
    }
}
