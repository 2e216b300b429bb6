/*
 * Holds static state and helpers: window and counter fields, settings read through
 * Module_Registry, the C: volume serial, duplicate-instance detection, exception logging to
 * timestamped files, modal message and question dialogs, launching the updater, and DES encryption
 * of strings as Base64. The dialog helpers and UpdateApplication go through _mainWindow's
 * Dispatcher, so it must be set first. ReadEnvironmentInfo gives the shared DES provider its key
 * and IV before decrypting the stored password, and DecryptData depends on that having happened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using CashMaker.Helper;
using CashMaker.Models;
using static CashMaker.Models.CoupangInfos;
using MessageBox = System.Windows.Forms.MessageBox;


namespace CashMaker
{
    public class Module_Main
    {
        /// <summary>
        /// Must be set before the dialog helpers or UpdateApplication run, since they go through
        /// its Dispatcher; while it is null, the dialog helpers show nothing.
        /// </summary>
        public static Window _mainWindow { get; set; } = null;

        public static Thread noticeThr;

        public static EnvironmentInfoType EnvironmentInfo = new EnvironmentInfoType();

        /// <summary>
        /// The provider used by DecryptData; its key and IV are set only in ReadEnvironmentInfo.
        /// </summary>
        public static DESCryptoServiceProvider DES = new DESCryptoServiceProvider();

        public static MyInfo myInfo = new MyInfo();

        public static int FreeCnt = 0;
        public static int WorkCnt = 0;
        public static bool IsFree = false;

        public static List<CoupangApi> ApiKeys = new List<CoupangApi>();

        /// <summary>
        /// Eight ASCII bytes, the length DES requires; used as both key and IV.
        /// </summary>
        public static byte[] DESKey = Encoding.ASCII.GetBytes("ABCDEFGH");

        public static string GetHdd()
        {
            try
            {
                // Asks WMI for drive C: and returns its volume serial; any failure is logged and
                // gives an empty string.
                ManagementObject dsk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + "C" + @":""");
                dsk.Get();
                return dsk["VolumeSerialNumber"].ToString();
            }
            catch (Exception ee)
            {
                SaveExceptionMessage(ee.ToString());
                return string.Empty;
            }
        }

        public static readonly string regPath = @"Software\LandaDex\CashMaker";

        public static readonly string productName = "CashMaker";
        public static readonly string applicationName = "CashMaker";
        public static string startupPath { get; set; } = System.Windows.Forms.Application.StartupPath;

        public static string isUserID = string.Empty;
        public static bool isLogin = false;

        public static bool GetOverlapStatus()
        {
            // Matches running processes by the product name; the current process counts too, so
            // more than one means another instance, and an error is also reported as one.
            try
            {
                //https://stackoverflow.com/questions/657962/detect-if-a-winform-is-already-running

                System.Diagnostics.Process[] processes = Process.GetProcessesByName(System.Windows.Forms.Application.ProductName);
                // this would get all the results. if this is not the only instance, 
                // some other app used the same meta info.

                if (processes.GetLength(0) > 1)
                    return true; // already an instance of this app running
                else
                    return false;
            }
            catch (Exception ee)
            {
                SaveExceptionMessage(ee.ToString());
                return true;
            }

        }
        public static void SaveExceptionMessage(string text)
        {
            try
            {
                Debug.WriteLine("SaveExceptionMessage::" + text);
                // Writes one file per second-stamped name under an Exception folder beside the
                // executable; two messages in the same second overwrite each other, and any write
                // failure, such as a missing folder, is swallowed.
                File.WriteAllBytes(startupPath + @"\Exception\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt", Encoding.UTF8.GetBytes(text));
            }
            catch
            {
            }
        }

        public static bool IsYesNo = false;

        public static void ShowWin_MessageBox(string title, string prompt, string data = null, Window ownerWindow = null)
        {
            if (!string.IsNullOrEmpty(data))
            {
                SaveExceptionMessage(data);
            }

            try
            {
                // Invoke runs the dialog on the main window's UI thread and, because ShowDialog is
                // modal, blocks the caller until it closes, so worker threads can call this
                // method.
                _mainWindow.Dispatcher.Invoke(new Action(() =>
                {
                    CashMaker.Windows.Win_MessageBox subWin = new CashMaker.Windows.Win_MessageBox();
                    if (ownerWindow is not null)
                        subWin.Owner = ownerWindow;
                    else if (_mainWindow is not null)
                    {
                        try
                        {
                            subWin.Owner = _mainWindow;
                        }
                        catch
                        {
                            subWin.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        }

                    }
                    else
                        subWin.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                    if (string.IsNullOrEmpty(title))
                        subWin.Title = productName;
                    else
                        subWin.Title = title;

                    // Both branches show the whole prompt, since text without '\n' splits into one
                    // element equal to itself.
                    string[] promptArray = prompt.Split('\n');
                    if (promptArray.Length == 1)
                    {
                        subWin.Description_Label1.Text = promptArray[0];
                    }
                    else
                    {
                        subWin.Description_Label1.Text = prompt;
                    }


                    subWin.Topmost = true;
                    subWin.ShowDialog();
                }));
            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());

                try
                {
                    // Fallback when the custom dialog fails: the bare prompt appears in a plain
                    // message box, and if that also fails, nothing is shown.
                    _mainWindow.Dispatcher.Invoke(new Action(() =>
                    {
                        System.Windows.Forms.MessageBox.Show(prompt);
                    }));
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Follows the same flow as ShowWin_MessageBox with the question dialog, except that a
        /// failure while setting the owner is not caught locally and drops to the plain message-box
        /// fallback.
        /// </summary>
        public static void ShowWin_QuestionBox(string title, string prompt, string data = null, Window ownerWindow = null)
        {
            if (!string.IsNullOrEmpty(data))
            {
                SaveExceptionMessage(data);
            }

            try
            {
                _mainWindow.Dispatcher.Invoke(() =>
                {
                    CashMaker.Windows.Win_QuestionBox subWin = new CashMaker.Windows.Win_QuestionBox();
                    if (ownerWindow is not null)
                    {
                        subWin.Owner = ownerWindow;
                    }
                    else if (_mainWindow is not null)
                    {
                        subWin.Owner = _mainWindow;
                    }
                    else
                        subWin.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                    if (string.IsNullOrEmpty(title))
                    {
                        subWin.Title = productName;
                    }
                    else
                        subWin.Title = title;

                    string[] promptArray = prompt.Split('\n');
                    if (promptArray.Length == 1)
                    {
                        subWin.Description_Label1.Text = promptArray[0];
                    }
                    else
                    {
                        subWin.Description_Label1.Text = prompt;
                    }


                    subWin.Topmost = true;
                    subWin.ShowDialog();
                });
            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());

                try
                {
                    _mainWindow.Dispatcher.Invoke(() =>
                    {
                        MessageBox.Show(prompt);
                    });
                }
                catch
                { }
            }
        }

        public static void WindowMinimize(Window window)
        {
            window.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Only hides the main window, keeping it alive; any other window passed in is left as it
        /// is.
        /// </summary>
        public static void WindowClose(Window window)
        {
            if (window == _mainWindow)
            {
                _mainWindow.Hide();
            }
        }

        public static void UpdateApplication()
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("최신버전이 있습니다. 업데이트를 진행하시겠습니까?", "", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // The updater gets four space-separated arguments: connection method, host,
                // application name and update path.
                string arg = $"{APIHelper.connectMethod} {APIHelper.serviceHost} {applicationName} {APIHelper.updatePath}";
                Process.Start(System.Windows.Forms.Application.StartupPath + @"\UpdateModule.exe", arg);
                // Shutdown is marshalled to the UI thread so that this works when called from
                // another thread.
                _mainWindow.Dispatcher.Invoke(new Action(() =>
                {
                    System.Windows.Application.Current.Shutdown();
                }));
            }
        }

        public static void ReadEnvironmentInfo()
        {
            try
            {

                // Values are parsed with bool.Parse, so they must read True or False in any case;
                // anything else throws and skips every later read in this method.
                EnvironmentInfo.LoginIDSaveFlag = bool.Parse(Module_Registry.ReadRegKey(regPath, "LoginIDSaveFlag", true).ToString());
                EnvironmentInfo.AutoLogin = bool.Parse(Module_Registry.ReadRegKey(regPath, "AutoLogin", false).ToString());

                // Must come before the LoginPassword decryption below, which uses this shared
                // provider.
                DES.Key = DESKey;
                DES.IV = DESKey;

                EnvironmentInfo.Guid = ((string)Module_Registry.ReadRegKey(regPath, "GUID", Guid.NewGuid().ToString()));

                EnvironmentInfo.LoginIDSaveFlag = bool.Parse(Module_Registry.ReadRegKey(regPath, "LoginIDSaveFlag", true).ToString());

                EnvironmentInfo.LoginID = (string)Module_Registry.ReadRegKey(regPath, "LoginID", "");
                EnvironmentInfo.LoginPassword = DecryptData((string)Module_Registry.ReadRegKey(regPath, "LoginPassword", ""));

            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());
            }
        }

        public static string Pay_key = "";
        public static string CODE = "";
        public static string Product_Price = "";
        public static string PRODUCTNAME = "";
        public static string KakaoUrl = "";

        /// <summary>
        /// Only the exact, case-sensitive strings Yes and No change IsYesNo; any other input, null
        /// included, keeps the previous value.
        /// </summary>
        public static void YesNo(string type)
        {
            try
            {
                if (type == "No")
                    IsYesNo = false;

                if (type == "Yes")
                    IsYesNo = true;
            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());
            }
        }

        //데이터 암호화
        public static string EncryptData(string Data)
        {
            // Null input throws here, outside the try; empty input gives an empty string.
            if (Data.Length == 0)
                return "";

            try
            {
                // A fresh provider uses DESKey as both key and IV, the same pair
                // ReadEnvironmentInfo loads for DecryptData. Default CBC mode and PKCS7 padding
                // round up to whole 8-byte blocks: 3 input bytes give 8 bytes (12 Base64
                // characters), and 8 input bytes give 16 (24 characters).
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream MS = new MemoryStream();
                CryptoStream CS = new CryptoStream(MS, des.CreateEncryptor(DESKey, DESKey), CryptoStreamMode.Write);
                byte[] Buffer = Encoding.UTF8.GetBytes(Data);

                CS.Write(Buffer, 0, Buffer.Length);
                CS.FlushFinalBlock();
                CS.Dispose();
                return Convert.ToBase64String(MS.ToArray());

            }
            catch (Exception ee)
            {
                // On failure the error is shown and logged, and the method returns an empty
                // string, the same result as empty input.
                ShowWin_MessageBox("NShopCategoryParser", "데이터 암호화중 문제가 발생하였습니다. 잠시후 다시 시도해주세요.", ee.ToString());
                return "";
            }
        }

        // 데이터 복호화
        public static string DecryptData(string Data)
        {
            if (Data.Length == 0)
                return "";

            try
            {
                MemoryStream MS = new MemoryStream();
                CryptoStream CS = new CryptoStream(MS, DES.CreateDecryptor(), CryptoStreamMode.Write);
                // Bad Base64 or a failed padding check throws and ends in the catch, which returns
                // an empty string.
                byte[] Buffer = Convert.FromBase64String(Data);

                CS.Write(Buffer, 0, Buffer.Length);
                CS.FlushFinalBlock();
                CS.Dispose();

                // GetBuffer returns the whole internal array, which can be longer than the
                // decrypted data; its unused bytes are zeros, and Replace strips them together
                // with any NUL characters in the text itself.
                return Encoding.UTF8.GetString(MS.GetBuffer()).Replace("\0", "");

            }
            catch (Exception ee)
            {
                ShowWin_MessageBox("NShopCategoryParser", "데이터 복호화중 문제가 발생하였습니다. 잠시후 다시 시도해주세요.", ee.ToString());
                return "";
            }
        }
    }
}
