/*
 * Holds the base addresses that pages read as the script object "$url" and that Url uses to build
 * page links. One shared instance is created on first call to Instance, read from urlconfig.json
 * in the startup folder when that file exists and parses. A missing file or a parse failure leaves
 * the built-in defaults. Creating the instance also sets the IM test-environment flag from the
 * melretra address.
 */
using Galrarix.Melretra.Library;
using Galrarix.WinForm;
using sytabex.addin;
using Newtonsoft.Json;
using NetDimension.NanUI;
using System.IO;
using System.Runtime.CompilerServices;

namespace sytabex.addin
{
    [JSObject(JSName = "$url")]
    public class JsUrl : IAddin
    {
        /// <summary>
        /// Set once by Instance and returned for every later call.
        /// </summary>
        public static JsUrl instance;

        [JSProperty(JSName = "img")]
        public string img { get; set; } = "https://img.webhost.example";

        [JSProperty(JSName = "rs")]
        public string rs { get; set; } = "https://rs.webhost.example";
        

        [JSProperty(JSName = "downs3")]
        public string downs3 { get; set; } = "https://downs3.webhost.example";

        [JSProperty(JSName = "pdmapi")]
        public string pdmapi { get; set; } = "https://pdmapi.webhost.example";

        [JSProperty(JSName = "melretra")]
        public string melretra { get; set; } = "https://melretra.webhost.example";

        [JSProperty(JSName = "pdm")]
        public string pdm { get; set; } = "https://pdm.webhost.example";

        [JSProperty(JSName = "worker")]
        public string worker { get; set; } = "https://worker.webhost.example";

        [JSProperty(JSName = "uc")]
        public string uc { get; set; } = "https://uc.webhost.example";

        [JSProperty(JSName = "local")]
        public string local { get; set; } = "http://local.webhost.example/web";

        private JsUrl() { }

        public static JsUrl Instance()
        {
            if (instance == null)
            {
                var file = Path.Combine(Common.StartupPath, "urlconfig.json");
                if (File.Exists(file))
                {
                    try
                    {
                        // Keys absent from the file keep their default addresses when the
                        // constructor's initializers run; a bad file is ignored here and caught by
                        // the null check below.
                        instance = JsonConvert.DeserializeObject<JsUrl>(File.ReadAllText(file));
                    }
                    catch { }
                }
                else
                {
                    instance = new JsUrl();
                }
                if (instance == null)
                    instance = new JsUrl();

                // Any melretra address that lacks the text "melretra" switches IM to the test environment.
                Config.IsImTestEnv = !instance.melretra.Contains("melretra");
            }
            return instance;
        }

        public BaseBrowser Owner { get; set; }

        public IAddin GetInstance(BaseBrowser owner)
        {
            // Every page shares the one instance; owner is not stored.
            return this;
        }
    }
}

namespace sytabex.addin
{
    class Url
    {
        private const string Local = "{0}/{1}.html{2}";
        private const string Server = "{0}{1}";
        /// <summary>
        /// Joins the local base, page name and optional query; "offline" gives the local base
        /// followed by "/offline.html".
        /// </summary>
        public static string LocalFormat(string url_name,string url_query="")
        {
            return string.Format(Local, JsUrl.Instance().local, url_name, url_query);
        }

        /// <summary>
        /// Plain concatenation: no separator is added between the domain and the suffix.
        /// </summary>
        public static string ServerFormat(string sub_domain,string url_subfix = "")
        {
            return string.Format(Server, sub_domain, url_subfix);
        }
    }
}
