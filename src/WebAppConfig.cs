using System;
using System.Configuration;
using System.Xml.Serialization;

namespace QuaraDor {
    [System.SerializableAttribute()]
    public sealed class WebAppConfig
    {
        private WebAppConfig()
        {
        }

        // The appSettings collection is read-only, so a value set at run time is kept here.
        private static string referrerValue;
        private static string loginPath;

        public static string ReferrerValue
        {
            // Throws if the key is missing from appSettings, because ToString is called on null.
            get { return referrerValue ?? ConfigurationManager.AppSettings["ReferrerValue"].ToString(); }
            // Changes only the value for this process; web.config is not written.
            set { referrerValue = value; }
        }

        public static string LoginPath
        {
            get { return loginPath ?? ConfigurationManager.AppSettings["LoginPath"].ToString(); }
            set { loginPath = value; }
        }
    }
}
