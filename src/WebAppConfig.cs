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

        public static string ReferrerValue
        {
            // Throws if the key is missing from appSettings, because ToString is called on null.
            get { return ConfigurationManager.AppSettings["ReferrerValue"].ToString(); }
            // Changes only the in-memory settings for this process; web.config is not written.
            set { ConfigurationManager.AppSettings["ReferrerValue"] = value; }
        }

        public static string LoginPath
        {
            get { return ConfigurationManager.AppSettings["LoginPath"].ToString(); }
            set { ConfigurationManager.AppSettings["LoginPath"] = value; }
        }
    }
}
