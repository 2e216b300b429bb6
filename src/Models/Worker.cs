/*
 * The saved work of a member: work rows, templates and the nickname, title and intro lists.
 * SaveWorker writes all of it as JSON through the view model's SaveFile under Work.json.
 */
using System.Collections.ObjectModel;
using CashMaker.ViewModels;
using Newtonsoft.Json;

namespace CashMaker.Models
{
    public class Worker
    {
        [JsonIgnore]
        public WorkSettingViewModel workSettingViewModel;

        public ObservableCollection<WorkListData> workListDatas { get; set; } = new ObservableCollection<WorkListData>();
        public ObservableCollection<TemplateData> templateDatas { get; set; } = new ObservableCollection<TemplateData>();
        public ObservableCollection<Nick> NickList { get; set; } = new ObservableCollection<Nick>();
        public ObservableCollection<Title> TitleList { get; set; } = new ObservableCollection<Title>();
        public ObservableCollection<Intro> IntroList { get; set; } = new ObservableCollection<Intro>();

        public Worker(WorkSettingViewModel workSettingViewModel)
        {
            this.workSettingViewModel = workSettingViewModel;
        }

        public void SaveWorker()
        {
            string iStr = JsonConvert.SerializeObject(this).Trim();
            workSettingViewModel.SaveFile(iStr, "Work.json");
        }
    }
}
