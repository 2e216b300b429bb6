/*
 * The template page: the templates with their blocks, order mode and category choices, and the
 * nickname, opening-paragraph and title lists. Every change is saved through the worker. The
 * category tree comes from the data file Resources/Categories.json: the partner program's
 * product categories, each with the keywords that are searched by name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using CashMaker.Models;
using CashMaker.Utils;
using Newtonsoft.Json.Linq;

namespace CashMaker.ViewModels
{
    public class SetTemplateViewModel : ObservableObject, IPageViewModel
    {
        public string Name => "SetTemplateViewModel";

        private WorkSettingViewModel _workSettingViewModel;
        private JArray _categoryData;
        private GCategory _RootCategory;
        private GCategory _SelCategory;
        private string _newNick = string.Empty;
        private string _newIntro = string.Empty;
        private string _newTitle = string.Empty;
        private ICommand _AddTemplateCommand;
        private ICommand _DeleteTemplateCommand;
        private ICommand _OrderCommand;
        private ICommand _AddNickCommand;
        private ICommand _DeleteNickCommand;
        private ICommand _AddIntroCommand;
        private ICommand _DeleteIntroCommand;
        private ICommand _AddTitleCommand;
        private ICommand _DeleteTitleCommand;

        public SetTemplateViewModel(WorkSettingViewModel work)
        {
            _workSettingViewModel = work;
        }

        public ObservableCollection<TemplateData> templates { get; } = new ObservableCollection<TemplateData>();
        public ObservableCollection<Nick> NickList { get; } = new ObservableCollection<Nick>();
        public ObservableCollection<Intro> IntroList { get; } = new ObservableCollection<Intro>();
        public ObservableCollection<Title> TitleList { get; } = new ObservableCollection<Title>();

        public GCategory RootCategory
        {
            get { return _RootCategory; }
            set { _RootCategory = value; OnPropertyChanged("RootCategory"); }
        }

        public GCategory SelCategory
        {
            get { return _SelCategory; }
            set { _SelCategory = value; OnPropertyChanged("SelCategory"); }
        }

        public string newNick
        {
            get { return _newNick; }
            set { _newNick = value; OnPropertyChanged("newNick"); }
        }

        public string newIntro
        {
            get { return _newIntro; }
            set { _newIntro = value; OnPropertyChanged("newIntro"); }
        }

        public string newTitle
        {
            get { return _newTitle; }
            set { _newTitle = value; OnPropertyChanged("newTitle"); }
        }

        /// <summary>
        /// With no parent, builds RootCategory from the data file. With a parent, selects it and
        /// loads its keywords into its GCategoryList when they are not loaded yet, or always with
        /// isReload.
        /// </summary>
        public void GetCate(GCategory parent, bool isReload)
        {
            if (_categoryData == null)
            {
                using (Stream stream = typeof(SetTemplateViewModel).Assembly.GetManifestResourceStream("CashMaker.Resources.Categories.json"))
                using (StreamReader reader = new StreamReader(stream))
                {
                    _categoryData = JArray.Parse(reader.ReadToEnd());
                }
            }

            if (parent == null)
            {
                RootCategory = new GCategory
                {
                    GCategoryList = _categoryData.Select(x => new GCategory { Code = (string)x["Code"], SName = (string)x["SName"] }).ToList()
                };
                return;
            }

            SelCategory = parent;
            if (parent.GCategoryList.Count == 0 || isReload)
            {
                JToken keywords = _categoryData.FirstOrDefault(x => (string)x["Code"] == parent.Code)?["Keywords"];
                parent.GCategoryList = (keywords ?? new JArray()).Select(x => new GCategory { Code = parent.Code, SName = (string)x, IsOnlySearch = true }).ToList();
            }
        }

        /// <summary>
        /// Loads the categories when needed and gives every template its choice lists.
        /// </summary>
        public void init()
        {
            if (RootCategory == null) GetCate(null, false);
            foreach (TemplateData template in templates)
            {
                SetChoices(template);
            }
        }

        /// <summary>
        /// The first choice lists the categories, the second the chosen category's keywords;
        /// SelCategory, the one the run posts from, is the keyword when one is chosen, else the
        /// category. Saved choices are matched again by code and name.
        /// </summary>
        private void SetChoices(TemplateData template)
        {
            template.PropertyChanged -= Template_PropertyChanged;
            template.PropertyChanged += Template_PropertyChanged;
            GCategory category = template.SelCategory1;
            GCategory keyword = template.SelCategory2;
            template.SelCategoryList1 = new ObservableCollection<GCategory>(RootCategory.GCategoryList);
            template.SelCategory1 = template.SelCategoryList1.FirstOrDefault(x => x.Code == category?.Code) ?? template.SelCategoryList1.FirstOrDefault();
            template.SelCategory2 = template.SelCategoryList2.FirstOrDefault(x => x.SName == keyword?.SName);
        }

        private void Template_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            TemplateData template = (TemplateData)sender;
            if (e.PropertyName == "SelCategory1" && template.SelCategory1 != null)
            {
                GetCate(template.SelCategory1, false);
                template.SelCategoryList2 = new ObservableCollection<GCategory>(template.SelCategory1.GCategoryList);
                template.SelCategory = template.SelCategory1;
            }
            else if (e.PropertyName == "SelCategory2" && template.SelCategory2 != null)
            {
                template.SelCategory = template.SelCategory2;
            }
        }

        public ICommand AddTemplateCommand
        {
            get
            {
                if (_AddTemplateCommand == null)
                {
                    _AddTemplateCommand = new RelayCommand(param => AddTemplate());
                }
                return _AddTemplateCommand;
            }
        }

        public ICommand DeleteTemplateCommand
        {
            get
            {
                if (_DeleteTemplateCommand == null)
                {
                    _DeleteTemplateCommand = new RelayCommand(param =>
                    {
                        templates.Remove(param as TemplateData);
                        _workSettingViewModel.worker.SaveWorker();
                    });
                }
                return _DeleteTemplateCommand;
            }
        }

        /// <summary>
        /// Switches the template's order mode between random and fixed, with its icon.
        /// </summary>
        public ICommand OrderCommand
        {
            get
            {
                if (_OrderCommand == null)
                {
                    _OrderCommand = new RelayCommand(param =>
                    {
                        TemplateData template = (TemplateData)param;
                        bool toFixed = template.IsRd == "순서랜덤";
                        template.IsRd = toFixed ? "순서고정" : "순서랜덤";
                        template.Img = toFixed ? "/Resources/random_icon_on@2x.png" : "/Resources/random_icon_off@2x.png";
                    });
                }
                return _OrderCommand;
            }
        }

        public ICommand AddNickCommand
        {
            get
            {
                if (_AddNickCommand == null)
                {
                    _AddNickCommand = new RelayCommand(param => { if (AddEntry(NickList, newNick, new Nick { nick = newNick })) newNick = string.Empty; });
                }
                return _AddNickCommand;
            }
        }

        public ICommand DeleteNickCommand
        {
            get
            {
                if (_DeleteNickCommand == null)
                {
                    _DeleteNickCommand = new RelayCommand(param => DeleteChecked(NickList, x => x.isChecked));
                }
                return _DeleteNickCommand;
            }
        }

        public ICommand AddIntroCommand
        {
            get
            {
                if (_AddIntroCommand == null)
                {
                    _AddIntroCommand = new RelayCommand(param => { if (AddEntry(IntroList, newIntro, new Intro { intro = newIntro })) newIntro = string.Empty; });
                }
                return _AddIntroCommand;
            }
        }

        public ICommand DeleteIntroCommand
        {
            get
            {
                if (_DeleteIntroCommand == null)
                {
                    _DeleteIntroCommand = new RelayCommand(param => DeleteChecked(IntroList, x => x.isChecked));
                }
                return _DeleteIntroCommand;
            }
        }

        public ICommand AddTitleCommand
        {
            get
            {
                if (_AddTitleCommand == null)
                {
                    _AddTitleCommand = new RelayCommand(param => { if (AddEntry(TitleList, newTitle, new Title { title = newTitle })) newTitle = string.Empty; });
                }
                return _AddTitleCommand;
            }
        }

        public ICommand DeleteTitleCommand
        {
            get
            {
                if (_DeleteTitleCommand == null)
                {
                    _DeleteTitleCommand = new RelayCommand(param => DeleteChecked(TitleList, x => x.isChecked));
                }
                return _DeleteTitleCommand;
            }
        }


        /// <summary>
        /// A new template: its Idx is the current ticks, with five blocks and the category choices.
        /// </summary>
        public void AddTemplate()
        {
            TemplateData template = new TemplateData(_workSettingViewModel) { Idx = DateTime.Now.Ticks.ToString() };
            for (int i = 0; i < 5; i++)
            {
                template.contentListView.Add(new TemplateContent());
            }
            if (RootCategory == null) GetCate(null, false);
            SetChoices(template);
            templates.Add(template);
            _workSettingViewModel.worker.SaveWorker();
        }

        private bool AddEntry<T>(ObservableCollection<T> list, string text, T entry)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                Module_Main.ShowWin_MessageBox("", "내용을 입력해주세요.");
                return false;
            }
            list.Add(entry);
            _workSettingViewModel.worker.SaveWorker();
            return true;
        }

        private void DeleteChecked<T>(ObservableCollection<T> list, Func<T, bool> isChecked)
        {
            foreach (T entry in list.Where(isChecked).ToList())
            {
                list.Remove(entry);
            }
            _workSettingViewModel.worker.SaveWorker();
        }
    }
}
