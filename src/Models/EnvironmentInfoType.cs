/*
 * Keeps login-related settings and a Guid in memory and mirrors each one to the registry under
 * Module_Main.regPath as soon as it is set. Only LoginIDSaveFlag also raises a change
 * notification; the other setters update the field and the registry without telling bound views.
 */
using CashMaker.Utils;
using System;

namespace CashMaker.Models
{
    public class EnvironmentInfoType: ObservableObject
    {
        /// <summary>
        /// Public field: assigning it directly bypasses the Guid setter, so nothing is written to
        /// the registry.
        /// </summary>
        public string _Guid;


        private bool _AutoLogin = false;
        private bool _LoginIDSaveFlag;
        private string _LoginID = "";
        private string _LoginPassword = "";


        public string Guid
        {
            set { 
                _Guid = value;
                Module_Registry.WriteRegKey(Module_Main.regPath, "Guid", Guid);
            }
            get
            {
                return _Guid;
            }
        }
        public bool LoginIDSaveFlag
        {
            set { 
                _LoginIDSaveFlag = value;
                Module_Registry.WriteRegKey(Module_Main.regPath, "LoginIDSaveFlag", LoginIDSaveFlag);
                OnPropertyChanged("LoginIDSaveFlag");
            }
            get
            {
                return _LoginIDSaveFlag;
            }
        }
        public bool AutoLogin
        {
            set { 
                _AutoLogin = value;
                Module_Registry.WriteRegKey(Module_Main.regPath, "AutoLogin", AutoLogin);
            }
            get
            {
                return _AutoLogin;
            }
        }
        public string LoginID
        {
            set { 
                _LoginID = value;
                Module_Registry.WriteRegKey(Module_Main.regPath, "LoginID", LoginID);
            }
            get
            {
                return _LoginID;
            }
        }
        public string LoginPassword
        {
            set { 
                _LoginPassword = value;
                // The registry receives Module_Main.EncryptData's result, while the field and the
                // getter keep the value as it was given.
                Module_Registry.WriteRegKey(Module_Main.regPath, "LoginPassword", Module_Main.EncryptData(LoginPassword));
            }
            get
            {
                return _LoginPassword;
            }
        }


    }
}
