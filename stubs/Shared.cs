// Stand-in for the host's Obsalin.Shared library; Browser stands in for its WebView2 browser, which
// cannot run here: it fetches pages over HTTP, from BROWSER_SITE when that variable is set.
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Obsalin.Shared
{
    public class FrmWithCallBack : Form { }

    public class Lead
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
    }

    public class LeadTarget
    {
        public string Id { get; set; }
        public string Url { get; set; }
    }

    public class Log { }

    public class Browser : Label
    {
        private string[] BlockedUrls = new string[0];

        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            BlockedUrls = urls.Where(x => x.Length > 0).ToArray();
        }

        public async Task<string> GetHtml(string url)
        {
            Text = url;
            if (BlockedUrls.Any(x => url.StartsWith(x, StringComparison.Ordinal))) return "";
            var site = Environment.GetEnvironmentVariable("BROWSER_SITE");
            var address = string.IsNullOrEmpty(site) ? url : site.TrimEnd('/') + new Uri(url).PathAndQuery;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return await client.DownloadStringTaskAsync(address);
            }
        }
    }
}
