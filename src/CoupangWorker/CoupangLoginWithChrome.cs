/*
 * Signs into a site in Chrome through Selenium and keeps the session's cookies: the shop account
 * check of the info page, and the blog sign-in of the posting run.
 */
using System;
using System.Net;
using CashMaker.ViewModels;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using static CashMaker.Models.CoupangInfos;

namespace CashMaker.CoupangWorker
{
    public class CoupangLoginWithChrome
    {
        public static readonly string loginUrl = "https://login.coupang.com/login/login.pang";

        private WorkSettingViewModel _workSettingViewModel;

        public CoupangLoginWithChrome(WorkSettingViewModel workSettingViewModel)
        {
            _workSettingViewModel = workSettingViewModel;
        }

        /// <summary>
        /// Signs in with the saved shop ID and password, up to tryCount times; on success the
        /// cookies are kept in the ID info.
        /// </summary>
        public bool Checkid(int tryCount)
        {
            CoupangIDInfo info = _workSettingViewModel.coupangWorker._CoupangIDInfo;
            for (int i = 0; i < tryCount; i++)
            {
                CookieContainer cookies = SignIn(loginUrl, null, By.Id("login-email-input"), info.UserId, By.Id("login-password-input"), info.UserPw,
                    url => !url.Contains("login.coupang.com"));
                if (cookies != null)
                {
                    info.Cookies = cookies;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens loginUrl, clicks loginButton when given, types the ID and password and waits for
        /// an address that isSignedIn accepts. Returns the cookies, or null when the sign-in does
        /// not finish in time.
        /// </summary>
        public static CookieContainer SignIn(string loginUrl, By loginButton, By idField, string id, By pwField, string pw, Func<string, bool> isSignedIn)
        {
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;
            using (ChromeDriver driver = new ChromeDriver(service, new ChromeOptions()))
            {
                WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(60));
                driver.Navigate().GoToUrl(loginUrl);
                if (loginButton != null)
                {
                    wait.Until(d => d.FindElement(loginButton)).Click();
                }
                wait.Until(d => d.FindElement(idField)).SendKeys(id);
                driver.FindElement(pwField).SendKeys(pw + Keys.Enter);
                try
                {
                    wait.Until(d => isSignedIn(d.Url));
                }
                catch (WebDriverTimeoutException)
                {
                    return null;
                }

                CookieContainer cookies = new CookieContainer();
                foreach (OpenQA.Selenium.Cookie cookie in driver.Manage().Cookies.AllCookies)
                {
                    cookies.Add(new System.Net.Cookie(cookie.Name, cookie.Value, cookie.Path, cookie.Domain));
                }
                return cookies;
            }
        }
    }
}
