/*
 * One row of the work page: the blog (type, address, ID, password), the template, the delay and
 * post count, and the run that posts to it. Setters notify and, once the row belongs to a view
 * model with a worker, save the work like TemplateData's. The run (thr_Work) writes one article
 * after another: the template's category products from the partner API, a title, an opening
 * paragraph, the template's blocks and the products, with a thumbnail, published to Tistory
 * (site type 0) or WordPress (site type 1), and counted after each published post.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using CashMaker.CoupangWorker;
using CashMaker.CustomControls;
using CashMaker.Helper;
using CashMaker.TstoryWork;
using CashMaker.Utils;
using CashMaker.ViewModels;
using CashMaker.WorkflowApi.Wordpress;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;

namespace CashMaker.Models
{
    public class WorkListData : ObservableObject
    {
        [JsonIgnore]
        public WorkSettingViewModel _workSettingViewModel;

        /// <summary>
        /// The run of this row; LogOut and the stop command abort it.
        /// </summary>
        [JsonIgnore]
        public Thread thr_Work;

        /// <summary>
        /// The blog session's cookies, from the sign-in at the start of a Tistory run.
        /// </summary>
        [JsonIgnore]
        public CookieContainer Cookies;

        private static readonly Random random = new Random();

        public WorkListData(WorkSettingViewModel workSettingViewModel)
        {
            this._workSettingViewModel = workSettingViewModel;
        }

        private bool _isCheck;
        private string _listNum = string.Empty;
        private ObservableCollection<string> _siteType;
        private string _siteIndex = "0";
        private ObservableCollection<TemplateData> _workTemplateList;
        private string _siteURL = string.Empty;
        private string _articleTitle = string.Empty;
        private string _workID = string.Empty;
        private string _workPW = string.Empty;
        private string _workIPList = string.Empty;
        private ObservableCollection<int> _useDelay;
        private ObservableCollection<int> _workCount;
        private int _Sdelay;
        private int _SworkCount;
        private string _SCIdx = "0";
        private string _SDIdx = "0";
        private string _Idx;
        private bool _EsiteType;
        private bool _EsiteURL;
        private bool _EworkID;
        private bool _EworkPW;
        private TemplateData _Template;
        private string _workStatus = string.Empty;

        public bool isCheck { get { return _isCheck; } set { Set(ref _isCheck, value, "isCheck"); } }
        public string listNum { get { return _listNum; } set { Set(ref _listNum, value, "listNum"); } }
        [JsonIgnore]
        public ObservableCollection<string> siteType { get { return _siteType; } set { Set(ref _siteType, value, "siteType"); } }
        public string siteIndex { get { return _siteIndex; } set { Set(ref _siteIndex, value, "siteIndex"); } }
        [JsonIgnore]
        public ObservableCollection<TemplateData> workTemplateList { get { return _workTemplateList; } set { Set(ref _workTemplateList, value, "workTemplateList"); } }
        public string siteURL { get { return _siteURL; } set { Set(ref _siteURL, value, "siteURL"); } }
        public string articleTitle { get { return _articleTitle; } set { Set(ref _articleTitle, value, "articleTitle"); } }
        public string workID { get { return _workID; } set { Set(ref _workID, value, "workID"); } }
        public string workPW { get { return _workPW; } set { Set(ref _workPW, value, "workPW"); } }
        public string workIPList { get { return _workIPList; } set { Set(ref _workIPList, value, "workIPList"); } }
        [JsonIgnore]
        public ObservableCollection<int> useDelay { get { return _useDelay; } set { Set(ref _useDelay, value, "useDelay"); } }
        [JsonIgnore]
        public ObservableCollection<int> workCount { get { return _workCount; } set { Set(ref _workCount, value, "workCount"); } }
        /// <summary>
        /// Minutes between two posts of a run.
        /// </summary>
        public int Sdelay { get { return _Sdelay; } set { Set(ref _Sdelay, value, "Sdelay"); } }
        /// <summary>
        /// Posts in a run.
        /// </summary>
        public int SworkCount { get { return _SworkCount; } set { Set(ref _SworkCount, value, "SworkCount"); } }
        public string SCIdx { get { return _SCIdx; } set { Set(ref _SCIdx, value, "SCIdx"); } }
        public string SDIdx { get { return _SDIdx; } set { Set(ref _SDIdx, value, "SDIdx"); } }
        public string Idx { get { return _Idx; } set { Set(ref _Idx, value, "Idx"); } }
        public bool EsiteType { get { return _EsiteType; } set { Set(ref _EsiteType, value, "EsiteType"); } }
        public bool EsiteURL { get { return _EsiteURL; } set { Set(ref _EsiteURL, value, "EsiteURL"); } }
        public bool EworkID { get { return _EworkID; } set { Set(ref _EworkID, value, "EworkID"); } }
        public bool EworkPW { get { return _EworkPW; } set { Set(ref _EworkPW, value, "EworkPW"); } }
        public TemplateData Template { get { return _Template; } set { Set(ref _Template, value, "Template"); } }

        /// <summary>
        /// The progress of the row's run.
        /// </summary>
        [JsonIgnore]
        public string workStatus
        {
            get { return _workStatus; }
            set
            {
                _workStatus = value;
                OnPropertyChanged("workStatus");
            }
        }

        private void Set<T>(ref T field, T value, string name)
        {
            field = value;
            OnPropertyChanged(name);
            if (_workSettingViewModel != null && _workSettingViewModel.worker != null)
                _workSettingViewModel.worker.SaveWorker();
        }

        #region Run

        /// <summary>
        /// Starts the row's run unless it is running.
        /// </summary>
        public void StartWork()
        {
            if (thr_Work != null && thr_Work.IsAlive) return;
            thr_Work = new Thread(Run) { IsBackground = true };
            thr_Work.Start();
        }

        public void StopWork()
        {
            if (thr_Work != null && thr_Work.IsAlive)
            {
                thr_Work.Abort();
                workStatus = "중지";
            }
        }

        private void Run()
        {
            try
            {
                Cookies = null;
                for (int i = 1; i <= SworkCount; i++)
                {
                    workStatus = i + "/" + SworkCount + " 작성중";
                    RepData result = PostOne();
                    workStatus = i + "/" + SworkCount + ("Y".Equals(result.resultData) ? " 발행완료" : " 실패 " + result.Msg);
                    if (i < SworkCount)
                    {
                        Thread.Sleep(TimeSpan.FromMinutes(Sdelay));
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                workStatus = "오류 " + ex.Message;
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Writes and publishes one article; a published one is counted.
        /// </summary>
        private RepData PostOne()
        {
            SetTemplateViewModel templatePage = _workSettingViewModel.settemplateViewModel;
            GetApi api = new GetApi(_workSettingViewModel);
            JArray products = api.GetProducts(Template.SelCategory, 5);

            string title = MakeTitle(articleTitle, templatePage.TitleList);
            string intro = RandomEntry(templatePage.IntroList)?.intro ?? string.Empty;
            string body = MakeBody(intro, OrderBlocks(Template), products.Select(x => ProductHtml(x, api.ShortUrl(x["productUrl"].ToString()))));

            string nick = RandomEntry(templatePage.NickList)?.nick ?? string.Empty;
            // A new file each post.
            string file = Path.Combine(Path.GetTempPath(), "thumbnail" + DateTime.Now.Ticks + ".png");
            if (random.Next(2) == 0) new ImageGenerator().MakeBg(nick, file);
            else new ImageGenerator1().MakeBg(nick, file);

            // A site listed on the info page signs in with its own ID and password.
            SiteInfoList site = _workSettingViewModel.setinfoViewModel.siteInfoList?.FirstOrDefault(x => x.siteUrl.Replace("https:", "http:") == siteURL.Replace("https:", "http:"));
            string id = site?.id ?? workID, pw = site?.pw ?? workPW;

            RepData result;
            if (siteIndex == "0")
            {
                if (Cookies == null)
                {
                    Cookies = CoupangLoginWithChrome.SignIn("https://www.tistory.com/auth/login", By.CssSelector("a.link_kakao_id"), By.Name("loginId"), id,
                        By.Name("password"), pw, url => url.StartsWith("https://www.tistory.com") && !url.Contains("/auth/login"));
                }
                PostWorker postWorker = new PostWorker();
                result = postWorker.Posting(this, postWorker.GetImgWebUrlVer2(file, file, this) + body, title);
            }
            else
            {
                WordpressClient client = new WordpressClient(siteURL, id, pw);
                string image = "<p><img src=\"" + client.UploadFile(file) + "\"></p>";
                result = new RepData { resultData = "Y", StringData = client.NewPost(title, image + body) };
            }

            if ("Y".Equals(result.resultData))
            {
                APIHelper.SetCnt(1);
                APIHelper.GetCnt();
            }
            return result;
        }

        /// <summary>
        /// The row's title, or a random entry of the title list when it is empty.
        /// </summary>
        public static string MakeTitle(string articleTitle, IList<Title> titles)
        {
            if (!string.IsNullOrWhiteSpace(articleTitle)) return articleTitle;
            return RandomEntry(titles)?.title ?? articleTitle;
        }

        /// <summary>
        /// A random entry of the list, or null when it is empty.
        /// </summary>
        private static T RandomEntry<T>(IList<T> list) where T : class
        {
            return list.Count == 0 ? null : list[random.Next(list.Count)];
        }

        /// <summary>
        /// The template's blocks in order; in the random mode the blocks that are not fixed trade
        /// places among themselves, and fixed blocks keep theirs.
        /// </summary>
        public static List<TemplateContent> OrderBlocks(TemplateData template)
        {
            List<TemplateContent> blocks = template.contentListView.ToList();
            if (template.IsRd == "순서랜덤")
            {
                List<TemplateContent> free = blocks.Where(x => !x.isFix).ToList();
                free.Shuffle();
                for (int i = 0, n = 0; i < blocks.Count; i++)
                {
                    if (!blocks[i].isFix) blocks[i] = free[n++];
                }
            }
            return blocks;
        }

        /// <summary>
        /// The opening paragraph, the blocks and then the products.
        /// </summary>
        public static string MakeBody(string intro, IEnumerable<TemplateContent> blocks, IEnumerable<string> products)
        {
            StringBuilder body = new StringBuilder("<p>" + intro + "</p>");
            foreach (TemplateContent block in blocks)
            {
                body.Append("<p>" + block.contentText.Replace("\n", "<br>") + "</p>");
            }
            foreach (string product in products)
            {
                body.Append(product);
            }
            return body.ToString();
        }

        public static string ProductHtml(JToken product, string link)
        {
            return "<p><img src=\"" + product["productImage"] + "\"></p><p><a href=\"" + link + "\">" + product["productName"] + "</a></p><p>"
                + product["productPrice"] + "원</p>";
        }

        #endregion
    }
}
