/*
 * Wraps the remote service's controller actions as static methods. Each builds a form-field
 * dictionary, sends it through WebController.POST and parses the JSON reply with JObject. Most
 * requests carry a dbControl naming the server action plus siteUrl, CONNECTCODE "PC" and CLASS.
 * Reply fields are copied into a RepData, a model collection or Module_Main's shared static state.
 * Most RepData methods start resultData at "N", overwrite it from the reply's result field, and on
 * an exception put a contact-the-administrator message in Msg and log through SaveExceptionMessage
 * instead of throwing. UserLogin fills Module_Main.myInfo, which the account, count, site-list,
 * price and image calls send back later, so a successful login has to come first.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using CashMaker.Models;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Threading;
using System.Text;

namespace CashMaker.Helper
{
    public class APIHelper
    {
        /// <summary>
        /// connectMethod and serviceHost are joined in front of every request path in this class.
        /// GetImg also puts them in front of the image path the server returns.
        /// </summary>
        public static readonly string connectMethod = "https://";
        public static readonly string serviceHost = "service-host.example";
        public static string PayCode = "";
        /// <summary>
        /// Sent as the CLASS field in most requests, next to CONNECTCODE "PC" and siteUrl.
        /// </summary>
        public static readonly string className = "CashMaker";
        public static readonly string chatLink = "";
        /// <summary>
        /// Has a trailing slash. GetPayInfo, GetKakaoInfo and the two notice-list methods post
        /// here. The other methods write "/lib/control.siso" without the slash, or use
        /// "/lib/db.confirm.siso".
        /// </summary>
        public static readonly string ControllerPath = "/lib/control.siso/";
        /// <summary>
        /// Mutable shared state, written by GetStartCheck from updateFile and by GetCheck from
        /// di_file_update whenever the server reports a version that differs from the running one.
        /// </summary>
        public static string updatePath = "";

        /// <summary>
        /// Asks for payment details for the month key and stores them in Module_Main. It returns
        /// only true or false, so the key, price and product name reach the rest of the program
        /// through the three Module_Main fields set below.
        /// </summary>
        public static bool GetPayInfo(string month, string Id, string PW, bool IsWP = false)
        {
            try
            {
                string WpPayKey = string.Empty;
                string Go_URL = APIHelper.connectMethod + APIHelper.serviceHost + APIHelper.ControllerPath;
                // IsWP only picks which dbControl action is requested. Every other field is the
                // same for both.
                if (IsWP == true)
                    WpPayKey = "getWpPaymenetKey";
                else
                    WpPayKey = "getPaymenetKey";

                // HARDWARE_NO is read fresh from GetHdd on every call. Id and password are
                // URL-encoded here before the dictionary goes to POST.
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    {"dbControl" , WpPayKey },
                    {"m_lite_is" ,"N"},
                    {"CLASS" , APIHelper.className },
                    {"CONNECTCODE" ,"PC"},
                    {"siteUrl" , APIHelper.serviceHost },
                    {"MKEY" , month },
                    {"HARDWARE_NO" , Module_Main.GetHdd() },
                    {"m_id" , HttpUtility.UrlEncode(Id)},
                    {"m_pass",HttpUtility.UrlEncode(PW)}

                };

                string response = WebController.POST(dic, Go_URL);
                JObject jo = JObject.Parse(response);
                // The cast yields null when result is missing, and the Equals call then throws
                // into the catch. Either way the user sees the same restart message as for a
                // non-"Y" reply.
                if (((string)jo["result"]).Equals("Y"))
                {
                    // Key, price and product are stored only after result is "Y". If one of them
                    // is missing, ToString throws and the catch shows the failure message, but any
                    // fields already assigned keep their new values.
                    Module_Main.Pay_key = jo["key"].ToString();
                    Module_Main.Product_Price = jo["price"].ToString();
                    Module_Main.PRODUCTNAME = jo["product"].ToString();
                    return true;
                }
                Module_Main.ShowWin_MessageBox($"" , "정보 불러오기에 실패하였습니다. 프로그램 종료 후 재실행부탁드립니다.");
                return false;
            }
            catch
            {
                Module_Main.ShowWin_MessageBox("", "정보 불러오기에 실패하였습니다. 프로그램 종료 후 재실행부탁드립니다.");
                
                return false;
            }
        }

        /// <summary>
        /// Returns the member's site list, or an empty collection when result is not "Y". It
        /// returns null when the request, the parse or any step outside the per-item try fails.
        /// </summary>
        public static ObservableCollection<SiteInfoList> Search()
        {
            try
            {
                ObservableCollection<SiteInfoList> ResData = new ObservableCollection<SiteInfoList>();
                // pagenum stays 0, so only the first page the server returns is requested.
                int pagenum = 0;
                Dictionary<string, string> receive = new Dictionary<string, string>();
                receive.Add("siteUrl", APIHelper.serviceHost);
                receive.Add("CONNECTCODE", "PC");
                receive.Add("CLASS", APIHelper.className);
                // _APP_MEM_IDX and m_id come from myInfo, which UserLogin fills; before a login
                // they hold whatever myInfo started with.
                receive.Add("_APP_MEM_IDX", Module_Main.myInfo.m_uniq);
                receive.Add("dbControl", "getWpList");
                receive.Add("pagenum", pagenum.ToString());

                receive.Add("m_id",HttpUtility.UrlEncode(Module_Main.myInfo.m_id));

                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("Content-Type", "application/x-www-form-urlencoded");
                // Unlike the other calls, this uses the longer POST overload with an explicit form
                // Content-Type header and UTF-8 encoding.
                string response = WebController.POST(receive, APIHelper.connectMethod + APIHelper.serviceHost + "/lib/control.siso", null, null, Encoding.UTF8, headers, null, null);
                JObject jo = JObject.Parse(response);
                if (jo["result"].ToString().Equals("Y"))
                {
                    // If data is missing or not an array, the as-cast gives null and foreach
                    // throws. That lands in the outer catch and the whole search returns null.
                    foreach (JToken item in jo["data"] as JArray)
                    {
                        string SiteUrl = "https://" + item["w_wp_site"].ToString().Trim();
                        
                        try
                        {
                            // A member whose site is not created yet gets this Korean placeholder
                            // text in siteUrl instead of a bare scheme.
                            if (SiteUrl.Equals("https://"))
                                SiteUrl = "사이트 생성 대기중";

                            SiteInfoList SiteInfo = new SiteInfoList();
                            SiteInfo.siteUrl = SiteUrl;
                            // A missing id, password or w_idx field throws inside the per-item
                            // try, so only that entry is skipped by the continue below.
                            SiteInfo.id = item["w_wp_site_id"].ToString().Trim();
                            SiteInfo.pw = item["w_wp_site_pw"].ToString().Trim();
                            SiteInfo.w_idx = item["w_idx"].ToString().Trim();
                            try
                            {
                                // Remaining days are end-date ticks minus now. ts.Days truncates
                                // toward zero, so 9 days 20 hours gives "D-9", and an end date two
                                // days past gives "D--2". The date is parsed with the current
                                // culture. If parsing fails, expireDate stays unset but the item
                                // is still added.
                                TimeSpan ts = new TimeSpan(DateTime.Parse(item["w_wp_site_edate"].ToString().Trim()).Ticks - DateTime.Now.Ticks);
                                SiteInfo.expireDate = "D-" + ts.Days.ToString();
                            }
                            catch
                            {

                            }
                            ResData.Add(SiteInfo);
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }

                    }
                }
                // Reached both after the loop and when result is not "Y", so an empty collection
                // means no sites or a non-"Y" reply.
                return ResData;
            }
            catch (ThreadAbortException en)
            {
                // A thread abort while waiting on the request is handled like any other failure
                // and gives null. A ThreadAbortException is re-raised by the runtime at the end of
                // the catch.
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Start-up check. It sets resultData to "Y" when an update is available and loads the
        /// shared Coupang API keys. When type is non-null it also returns the terms text in
        /// StringData.
        /// </summary>
        public static RepData GetStartCheck(string type = null)
        {
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    {"dbControl" ,"getStartCheck"},
                    {"siteUrl" , serviceHost },
                    {"CONNECTCODE","PC"},
                    {"CLASS" , className }
                };
                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                if(jo["ver"]!= null)
                {
                    if (Application.ProductVersion != jo["ver"].ToString() && jo["ver"].ToString() != string.Empty)
                    {
                        RD.resultData = "Y";
                        // resultData is already "Y" here. If updateFile is missing, ToString
                        // throws and the method returns "Y" with the administrator message in Msg.
                        updatePath = jo["updateFile"].ToString();
                    }
                }
                // di_api_key is newline-separated text; each line becomes one CoupangApi entry.
                if(jo["di_api_key"] != null)
                {
                    List<string> coList = ((string)jo["di_api_key"]).Split('\n').ToList();
                    foreach (string item in coList)
                    {
                        // Each line has the form key|secret with an optional third |channel part,
                        // and every part is trimmed, which also strips a trailing carriage return.
                        // A line without '|', including an empty line after a final newline,
                        // throws at co[1]. The catch then ends the loop, and keys appended before
                        // that line stay in the list.
                        string[] co = item.Split('|');
                        CoupangInfos.CoupangApi api = new CoupangInfos.CoupangApi();
                        api.Apikey = co[0].Trim();
                        api.SecertKey = co[1].Trim();
                        if (co.Length > 2)
                            api.ChId = co[2].Trim();

                        // Entries are appended to the shared Module_Main.ApiKeys, which is not
                        // cleared first here.
                        Module_Main.ApiKeys.Add(api);
                    }
                }
                // Only whether type is null matters; its value is never read. Missing terms give
                // an empty string.
                if(type != null)
                {
                    RD.StringData = jo["terms"] != null ? jo["terms"].ToString() : string.Empty;
                }
            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }

        /// <summary>
        /// Same version test as GetStartCheck, but against di_update_ver. On a difference it starts
        /// the update itself through Module_Main.UpdateApplication instead of leaving that to the
        /// caller.
        /// </summary>
        public static RepData GetCheck(string type = null)
        {
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                    { "dbControl", "getFile"},
                    { "siteUrl", serviceHost },
                    { "CONNECTCODE","PC"},
                    {"CLASS" , className }

                };
                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                if (jo["di_update_ver"] != null)
                {
                    if (Application.ProductVersion != jo["di_update_ver"].ToString() && jo["di_update_ver"].ToString() != string.Empty)
                    {
                        RD.resultData = "Y";
                        // updatePath is assigned before UpdateApplication is invoked. If
                        // di_file_update is missing, the throw happens first, the update call is
                        // skipped, and resultData stays "Y" with the error message.
                        updatePath = jo["di_file_update"].ToString();
                        Module_Main.UpdateApplication();
                    }
                }
            }
            catch (Exception ex)
            {
                
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }

        /// <summary>
        /// Posts only dbControl, without the siteUrl, CLASS and CONNECTCODE fields the other calls
        /// send. Every failure is swallowed without logging, so KakaoUrl keeps its previous value.
        /// </summary>
        public static void GetKakaoInfo()
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("dbControl", "getKakaoUrl");
                string response = WebController.POST(dic, APIHelper.connectMethod + APIHelper.serviceHost + APIHelper.ControllerPath);
                JObject jo = JObject.Parse(response);
                try
                {
                    Module_Main.KakaoUrl = jo["url"].ToString();
                }
                catch (Exception ex)
                {
                }
            }
            catch (ThreadAbortException en)
            {

            }
            catch (Exception ex)
            {

            }
        }

        //popup - CheckDomain
        public static bool CheckDomain(string Domain)
        {
            // Returns true only when result is exactly "Y". A missing result, any other value, or
            // an exception (which is logged) gives false. Both _APP_MEM_IDX and _SEC_CODE carry
            // the same myInfo.m_uniq value.
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {

                { "dbControl", "getDomainSearch"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"_APP_MEM_IDX" ,Module_Main.myInfo.m_uniq},
                {"_SEC_CODE" , Module_Main.myInfo.m_uniq},
                {"_DOMAIN" ,Domain},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                if(jo["result"] != null)
                {
                    if(jo["result"].ToString()== "Y")
                        return true;
                }
            }
            catch (Exception ex)
            {
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return false;
        }
        //login - DuplicationMemberIDCK
        public static RepData DuplicationMemberIDCK(string userID)
        {
            // ID availability check, posted to the db.confirm.siso endpoint instead of
            // control.siso. A null userID throws at Trim inside the try and yields the
            // administrator message.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {

                { "dbControl", "duplicationMemberIDCK"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"m_id", HttpUtility.UrlEncode(userID.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/db.confirm.siso");
                JObject jo = JObject.Parse(response);
                // resultData is the server's result text as-is, so callers may see values other
                // than "Y" or "N". Missing keys fall back to "N" and an empty Msg.
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
    
            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        //login - MemberEMAILConfirm
        public static RepData MemberEMAILConfirm(string userEmail)
        {
            // Same endpoint and reply handling as the ID check, with the trimmed, URL-encoded
            // e-mail sent as m_email.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {

                { "dbControl", "memberEMAILConfirm"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"m_email", HttpUtility.UrlEncode( userEmail.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/db.confirm.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;

            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        //login - SetCustomerMemberOTPPC
        public static RepData SetCustomerMemberOTPPC(string userPhone)
        {
            // Asks the server to send an SMS code to the phone number. The code the server returns
            // in its OTP field is handed to the caller in StringData, or an empty string when the
            // field is absent.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                { "dbControl", "regMobileSendSMS"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"m_hp", HttpUtility.UrlEncode( userPhone.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
                RD.StringData = jo["OTP"] != null ? jo["OTP"].ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        //login - ConfirmOTPMember
        public static RepData ConfirmOTPMember(string certNumber, string userPhone)
        {
            // Sends the entered code and the phone number together, so both must match what was
            // used for the SMS request. Only result and message come back.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {

                { "dbControl", "setmobileOTPMemberCheck"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"OTP", HttpUtility.UrlEncode( certNumber.Trim())},
                {"m_hp", HttpUtility.UrlEncode( userPhone.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        //login - SetMemberUserRegi
        public static RepData SetMemberUserRegi(string userID, string userPW, string userPWConfirm, string userName, string userEmail, string userPhone)
        {
            // Every field is trimmed and URL-encoded. The password and its confirmation are both
            // sent to the server, with no comparison between them in this method. A null argument
            // throws at Trim and ends in the administrator message.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                { "dbControl", "setMemberUserRegi"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"m_id", HttpUtility.UrlEncode(userID.Trim())},
                {"m_pass", HttpUtility.UrlEncode(userPW.Trim())},
                {"m_pass_confirm",HttpUtility.UrlEncode(userPWConfirm.Trim())},
                {"m_name", HttpUtility.UrlEncode(userName.Trim())},
                {"m_email", HttpUtility.UrlEncode(userEmail.Trim())},
                {"m_hp", HttpUtility.UrlEncode(userPhone.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        //login - UserLogin
        public static RepData UserLogin(string userID, string userPW)
        {
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                // The hardware number is only checked here and not included in the login request.
                // An empty value stops the login before any request is sent.
                string HD = Module_Main.GetHdd();

                if(string.IsNullOrEmpty(HD))
                {
                    RD.Msg = "관리자에게 문의해주세요";
                    return RD;
                }
                Dictionary<string, string> dic = new Dictionary<string, string> {

                { "dbControl", "setMemberUserLoginCkNew"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"userid", HttpUtility.UrlEncode(userID.Trim())},
                {"userpw", HttpUtility.UrlEncode(userPW.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
                // A rejected login returns at once with the server's own message in Msg.
                if (RD.resultData.ToString() == "N")
                {
                    return RD;
                }

                // On "Y", Msg is cleared and the credentials are cached exactly as passed in,
                // untrimmed, although the request sent trimmed copies. Later calls send these
                // cached values back.
                if (RD.resultData.ToString() == "Y")
                {
                    RD.Msg = string.Empty;
                    Module_Main.myInfo.m_id = userID;
                    Module_Main.myInfo.m_pw = userPW;
                    // If MEMCODE is missing, this throws after m_id and m_pw are already cached.
                    // The method then returns resultData "Y" with the administrator message in
                    // Msg.
                    Module_Main.myInfo.m_uniq = jo["MEMCODE"].ToString();
                }
                else
                {
                    // Any result other than "Y" or "N" shows the whole reply JSON in a message
                    // box, and RD carries that result text back.
                    Module_Main.ShowWin_MessageBox($"", jo.ToString());
                }
            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }

        //dash board - GetAccountInfo
        public static RepData GetAccountInfo()
        {
            // Loads the profile into myInfo and then refreshes the work counters. It needs the
            // m_uniq, m_id and m_pw cached by UserLogin.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {

                { "dbControl", "getMyInfo"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"_APP_MEM_IDX" ,Module_Main.myInfo.m_uniq},
                {"userid",HttpUtility.UrlEncode(Module_Main.myInfo.m_id.Trim())},
                {"userpw",HttpUtility.UrlEncode(Module_Main.myInfo.m_pw.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
                // Profile fields are read from the reply's "date" object. If it or a field is
                // missing, the throw leaves earlier fields set and resultData as the server sent
                // it, and GetCnt is not reached.
                Module_Main.myInfo.m_name = jo["date"]["m_name"].ToString();
                Module_Main.myInfo.m_hp = jo["date"]["m_hp"].ToString();
                Module_Main.myInfo.m_email = jo["date"]["m_email"].ToString();
                Module_Main.myInfo._m_expire_datetime = jo["date"]["m_expire_datetime"].ToString();
                // Runs only after all four profile fields parsed. GetCnt catches and logs its own
                // failures, so they never change this method's RD.
                GetCnt();
            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        //dash board - SetMemberUserEdit2
        public static RepData Modify(string Name,string hp,string Mail,string PW,string CPW)
        {
            // Profile edit: sends the new name, phone, e-mail and both password fields for the
            // member in m_uniq.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                { "dbControl", "setMemberUserEdit2"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"_APP_MEM_IDX" , Module_Main.myInfo.m_uniq },
                {"m_name",HttpUtility.UrlEncode(Name.Trim())},
                {"m_pass",HttpUtility.UrlEncode(PW.Trim())},
                {"m_pass_confirm",HttpUtility.UrlEncode(CPW.Trim())},
                {"m_email",HttpUtility.UrlEncode(Mail.Trim())},
                {"m_hp", HttpUtility.UrlEncode(hp.Trim()) },
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
                // On "Y" the server message is shown and name, phone and e-mail are cached.
                // myInfo.m_pw is left as it was, so later calls that send m_pw keep sending the
                // earlier value.
                if (RD.resultData.ToString() == "Y")
                {
                    Module_Main.ShowWin_MessageBox($"", RD.Msg);
                    Module_Main.myInfo.m_name = Name;
                    Module_Main.myInfo.m_hp = hp;
                    Module_Main.myInfo.m_email = Mail;
                }

            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        //dash board - GetBuyItem
        public static RepData GetBuyItem()
        {
            // resultData is a PayItem collection here, not "Y"/"N", and there is no result check:
            // the data array is read whatever result says. On an exception, items already parsed
            // stay in the collection and nothing is logged.
            RepData RD = new RepData();
            RD.resultData = new ObservableCollection<PayItem>();
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                { "dbControl", "getBuyList"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"_APP_MEM_IDX" , Module_Main.myInfo.m_uniq}
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
                // A missing or non-array data gives null from the as-cast. foreach then throws and
                // the catch replaces Msg.
                JArray jdata = jo["data"] as JArray;
                foreach (JObject item in jdata)
                {
                    PayItem itemdata = new PayItem();
                    itemdata.Name = item["goodname"].ToString();
                    itemdata.Price = item["price"].ToString();
                    itemdata.Method = item["pay_payment_class"].ToString();
                    // Only the payment date is trimmed; the other fields are kept as the server
                    // sent them.
                    itemdata.PayDate = item["pay_date"].ToString().Trim();
                    itemdata.ExpDate = item["expire_datetime"].ToString();
                    (RD.resultData as ObservableCollection<PayItem>).Add(itemdata);
                }

            }
            catch (Exception ex)
            {
                RD.Msg = "관리자에게 문의해주세요.";
            }
            return RD;
        }
        //get id
        public static RepData GetIDFind(string userName, string userPhone)
        {
            // Account-ID lookup by name and phone. The found ID goes into StringData only when
            // result is "Y", so StringData stays unset otherwise.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                { "dbControl", "getIDFind"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"m_name", HttpUtility.UrlEncode(userName.Trim())},
                {"m_hp",HttpUtility.UrlEncode(userPhone.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
                if (RD.resultData.Equals("Y"))
                {
                    RD.StringData = jo["id"].ToString();
                }
            }
            catch (Exception ex)
            {
                
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        //get pw
        public static RepData GetPWFind(string userName, string userID , string userPhone)
        {
            // Password lookup: only result and message come back, and no credential is returned to
            // the client.
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                { "dbControl", "getPWFind"},
                { "siteUrl", serviceHost },
                { "CONNECTCODE","PC"},
                {"CLASS" , className },
                {"m_name",HttpUtility.UrlEncode(userName.Trim())},
                {"m_id",HttpUtility.UrlEncode(userID.Trim())},
                {"m_hp",HttpUtility.UrlEncode(userPhone.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }

        public static RepData GetPaymentKey(int mkey)
        {
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                { "dbControl", ""},
                { "", ""},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);

            }
            catch (Exception ex)
            {
                
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }

        /// <summary>
        /// Loads the price list for the given product label, sent as _NAME. The dictionary is built
        /// before the try, so a failure in GetHdd or a null myInfo reaches the caller as an
        /// exception. A failure inside the try is logged and returns the entries parsed so far.
        /// </summary>
        public static List<PayList> GetPayList(string Type = "이용권 구매")
        {
            List<PayList> dataList = new List<PayList>();
            Dictionary<string, string> PostData = new Dictionary<string, string> {

                    {"dbControl" ,"getAPPPriceSettingList"},
                    {"_APP_MEM_IDX", Module_Main.myInfo.m_uniq},
                    {"m_lite_is", "N"},
                    {"CLASS" , className },
                    {"CONNECTCODE","PC"},
                    {"siteUrl" , serviceHost },
                    {"HARDWARE_NO" ,Module_Main.GetHdd()},
                    {"_NAME" , Type},
                    {"m_id" , HttpUtility.UrlEncode(Module_Main.myInfo.m_id)},
                    {"m_pass" , HttpUtility.UrlEncode(Module_Main.myInfo.m_pw)}
            };
            try
            {
                string response = WebController.POST(PostData, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                // Every entry must carry all six fields; the first one missing a field ends the
                // loop through the catch.
                foreach (JObject item in jo["data"] as JArray)
                {
                    PayList d = new PayList();
                    d.Name = item["pp_name"].ToString();
                    d.Percent = item["pp_per"].ToString();
                    d.Dis_Price = item["pp_price"].ToString();
                    d.Orin_Price = item["pp_price_org"].ToString();
                    d.Month = item["pp_month"].ToString();
                    d.Key = item["key"].ToString();
                    dataList.Add(d);
                }

            }
            catch (Exception ex)
            {
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return dataList;
        }

        /// <summary>
        /// Notice list for board code 1 in an ObservableCollection. Errors are reported through the
        /// RepData flags Abort and IsExcept instead of the "N" result used elsewhere.
        /// </summary>
        public static RepData GetBoardItemDataList()
        {
            RepData RD = new RepData();
            RD.resultData = new ObservableCollection<BoardItemData>();
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("dbControl", "getNoticeList");
                dic.Add("BCODE", "1");
                string response = WebController.POST(dic, connectMethod + serviceHost + ControllerPath);
                JObject jo = JObject.Parse(response);
                // A missing result throws here and lands in the outer catch, which logs and sets
                // IsExcept. A non-"Y" result returns an empty collection with no flag set.
                if (jo["result"].ToString().Equals("Y"))
                {
                    foreach (JToken item in jo["data"])
                    {
                        try
                        {
                            BoardItemData B_Data = new BoardItemData();
                            B_Data.b_idx = item["b_idx"].ToString();
                            B_Data.b_title = item["b_title"].ToString().Replace("\n", " ").Trim();
                            B_Data.b_contents = item["b_contents"].ToString().Trim();
                            // The date is parsed with the current culture and rewritten as
                            // yyyy-MM-dd. An unparseable value goes to the per-item catch.
                            B_Data.b_regdate = DateTime.Parse(item["b_regdate"].ToString()).ToString("yyyy-MM-dd");
                            // The view link uses a fixed host string plus b_idx, not the
                            // serviceHost field.
                            B_Data.Link = "https://service-host.example/notice_view.php?CODE=" + item["b_idx"].ToString();
                            B_Data.b_hits = item["b_hits"].ToString();
                            (RD.resultData as ObservableCollection<BoardItemData>).Add(B_Data);
                        }
                        catch (ThreadAbortException en)
                        {
                            // A thread abort during an item returns at once with Abort set and the
                            // items collected so far.
                            RD.Abort = true;
                            return RD;
                        }
                        catch (Exception ex)
                        {
                            // Any other per-item failure stops the loop and returns the items
                            // gathered so far. Msg holds the full exception text and nothing is
                            // logged, unlike the outer catch.
                            RD.Msg = ex.ToString();
                            RD.IsExcept = true;
                            return RD;
                        }
                    }
                    return RD;
                }
                return RD;
            }
            catch (ThreadAbortException en)
            {
                RD.Abort = true;
                return RD;
            }
            catch (Exception ex)
            {
                Module_Main.SaveExceptionMessage(ex.ToString());
                RD.IsExcept = true;
                return RD;
            }
        }

        /// <summary>
        /// Same flow as GetBoardItemDataList, with three differences. It reads board code 14,
        /// collects into a List instead of an ObservableCollection, and does not trim the title or
        /// the contents. Callers must cast resultData to List&lt;BoardItemData&gt;.
        /// </summary>
        public static RepData GetTmpList()
        {
            RepData RD = new RepData();
            RD.resultData = new List<BoardItemData>();
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("dbControl", "getNoticeList");
                dic.Add("BCODE", "14");
                string response = WebController.POST(dic, connectMethod + serviceHost + ControllerPath);
                JObject jo = JObject.Parse(response);
                if (jo["result"].ToString().Equals("Y"))
                {
                    foreach (JToken item in jo["data"])
                    {
                        try
                        {
                            BoardItemData B_Data = new BoardItemData();
                            B_Data.b_idx = item["b_idx"].ToString();
                            B_Data.b_title = item["b_title"].ToString().Replace("\n", " ");
                            B_Data.b_contents = item["b_contents"].ToString();
                            B_Data.b_regdate = DateTime.Parse(item["b_regdate"].ToString()).ToString("yyyy-MM-dd");
                            B_Data.Link = "https://service-host.example/notice_view.php?CODE=" + item["b_idx"].ToString();
                            B_Data.b_hits = item["b_hits"].ToString();
                            (RD.resultData as List<BoardItemData>).Add(B_Data);
                        }
                        catch (ThreadAbortException en)
                        {
                            RD.Abort = true;
                            return RD;
                        }
                        catch (Exception ex)
                        {
                            RD.Msg = ex.ToString();
                            RD.IsExcept = true;
                            return RD;
                        }
                    }
                    return RD;
                }
                return RD;
            }
            catch (ThreadAbortException en)
            {
                RD.Abort = true;
                return RD;
            }
            catch (Exception ex)
            {
                Module_Main.SaveExceptionMessage(ex.ToString());
                RD.IsExcept = true;
                return RD;
            }
        }


        /// <summary>
        /// Reports Cnt to the server as sc_cnt together with the cached login, and returns the
        /// server's result and message.
        /// </summary>
        public static RepData SetCnt(int Cnt)
        {
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                    { "dbControl", "setSuccessCnt"},
                    { "siteUrl", serviceHost },
                    {"sc_cnt" , Cnt.ToString() },
                    { "CONNECTCODE","PC"},
                    {"CLASS" , className },
                    {"_APP_MEM_IDX" , Module_Main.myInfo.m_uniq},
                    {"userid",HttpUtility.UrlEncode(Module_Main.myInfo.m_id.Trim())},
                    {"userpw",HttpUtility.UrlEncode(Module_Main.myInfo.m_pw.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }
        /// <summary>
        /// Reads the member's success count and the free-use interval into Module_Main. It then
        /// derives IsFree from them.
        /// </summary>
        public static RepData GetCnt()
        {
            RepData RD = new RepData();
            RD.resultData = "N";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string> {
                    { "dbControl", "setSuccessCntList"},
                    { "siteUrl", serviceHost },
                    { "CONNECTCODE","PC"},
                    {"CLASS" , className },
                    {"_APP_MEM_IDX" , Module_Main.myInfo.m_uniq},
                    {"userid",HttpUtility.UrlEncode(Module_Main.myInfo.m_id.Trim())},
                    {"userpw",HttpUtility.UrlEncode(Module_Main.myInfo.m_pw.Trim())},
                };

                string response = WebController.POST(dic, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                RD.resultData = jo["result"] != null ? jo["result"].ToString() : "N";
                RD.Msg = jo["message"] != null ? jo["message"].ToString() : string.Empty;
                // int.Parse throws on a missing or non-numeric value, which the catch logs. If
                // only cnt fails, WorkCnt has already been updated and FreeCnt and IsFree keep
                // their old values.
                Module_Main.WorkCnt = int.Parse(jo["data"]["sc_cnt"].ToString());
                Module_Main.FreeCnt = int.Parse(jo["cnt"].ToString());
                // A zero interval is replaced by 3 so the modulo below never divides by zero.
                if (Module_Main.FreeCnt == 0)
                    Module_Main.FreeCnt = 3;
                // IsFree is true when the work count is a multiple of the interval. For example,
                // interval 3 with count 6 gives true, count 7 gives false, and count 0 gives true.
                Module_Main.IsFree = (Module_Main.WorkCnt % Module_Main.FreeCnt) == 0;
            }
            catch (Exception ex)
            {
                
                RD.Msg = "관리자에게 문의해주세요.";
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return RD;
        }

        /// <summary>
        /// Returns the popup image address, or an empty string when the request or the parse fails.
        /// The dictionary is built outside the try, so failures in GetHdd or myInfo reach the
        /// caller.
        /// </summary>
        public static string GetImg()
        {
            //getPopImg
            string Url = "";
            Dictionary<string, string> PostData = new Dictionary<string, string>() {
                        { "dbControl" , "getPopImg" },
                        { "_APP_MEM_IDX" ,Module_Main.myInfo.m_uniq},
                        { "m_lite_is" , "N"},
                        { "CLASS" , className},
                        {"CONNECTCODE","PC"},
                        {"siteUrl" , serviceHost },
                        {"HARDWARE_NO" , Module_Main.GetHdd()},
                        {"m_id" ,HttpUtility.UrlEncode( Module_Main.myInfo.m_id)},
                        {"m_pass" , HttpUtility.UrlEncode(Module_Main.myInfo.m_pw)}
                    };
            try
            {
                string response = WebController.POST(PostData, connectMethod + serviceHost + "/lib/control.siso");
                JObject jo = JObject.Parse(response);
                // The img value is appended directly after the host, so the server's path has to
                // supply its own leading slash.
                Url = connectMethod+ serviceHost + jo["img"].ToString();
            }
            catch (Exception ex)
            {
                Module_Main.SaveExceptionMessage(ex.ToString());
            }
            return Url;
        }
    }
}
