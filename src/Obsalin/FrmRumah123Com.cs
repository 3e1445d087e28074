/*
 * Collects agent names and phone numbers from rumah123.com listings of one category into a session
 * that is kept as JSON beside the executable, one file per account. Start clears the session, and
 * GetDetail then loops. Each turn it fetches the next unvisited target through GetLead, or reads
 * another list page through GetTargets when no target is left. It stops when the result count
 * reaches the limit, when a page adds no new target, or when IsProcessing turns false. Every fetch
 * is preceded by a random Wait. SaveLead ignores, updates or inserts each lead according to the
 * phone filters.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using MiniExcelLibs;
using Newtonsoft.Json;
using Obsalin.Shared;

namespace Obsalin
{
    public partial class FrmRumah123Com : FrmWithCallBack
    {
        /// <summary>
        /// Start writes this into Session.LastProcess, and GetDetail blanks it only when a run
        /// finishes, not when the run is stopped or fails.
        /// </summary>
        private static readonly string ProcessMark = Module1.SERT("ffd20815934aa51c8d3a8357d9948bd3", 934316593);
        private readonly Random Random = new Random();
        /// <summary>
        /// For example, account Code "demo" with Id 1 gives Rumah123_demo_1.json in the base
        /// directory.
        /// </summary>
        private readonly string SessionFile;
        private AppSession Session;
        /// <summary>
        /// Set by Wait and counted down once a second by TimerWaiting_Tick for the label.
        /// </summary>
        private int WaitingSeconds;

        public FrmRumah123Com(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Rumah123_{account.Code}_{account.Id}.json");
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(account.Code, account.Id.ToString(), new AppSettings());
            Result.Datas.AddRange(Session.Results);
            Session.SetData(Result.Datas, Session.Logs);
            Result.RefreshData();
            // FindStringExact gives -1 when the saved category is missing or not among the items,
            // so the first item, "jual/rumah", is chosen.
            Category.SelectedIndex = Math.Max(0, Category.FindStringExact(Session.Category));
            LimitResults.Text = Session.TargetLimit.ToString();
            RestoreFilterUrlsSetting();
            SetStateUpdateOnView();
        }

        public void Start()
        {
            Session.Category = Category.Text;
            // Non-numeric limit text throws a FormatException here, before the session is touched.
            Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
            Session.LastProcess = ProcessMark;
            // Passing true clears the previous run's targets, visited ids and results before the
            // file is written.
            SaveSession(true);
            SetStateProses();
        }

        public void ResetCount()
        {
            // Only the counters are reset; the results and targets stay.
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            SaveSession(false);
        }

        private void SaveSession(bool isNewProcess)
        {
            if (isNewProcess)
            {
                Session.Targets.Clear();
                Session.ListIds.Clear();
                Session.Results.Clear();
                Session.Page = 1;
                Result.RefreshData();
            }
            // The whole session is serialized each time, overwriting the file.
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session));
        }

        private async void GetDetail()
        {
            var isFinished = false;
            Progres.Maximum = Session.TargetLimit;
            // Clamped because a ProgressBar throws when Value exceeds Maximum; with a limit of 50
            // and 60 results, the value is 50.
            Progres.Value = Math.Min(Result.Datas.Count, Session.TargetLimit);
            try
            {
                // IsProcessing is checked only between steps, so a stop takes effect after the
                // current await completes.
                while (Session.IsProcessing && !isFinished)
                {
                    // This takes the first target, in the order found, whose id has not yet been
                    // visited.
                    var target = Session.Targets.FirstOrDefault(x => !Session.ListIds.Contains(x.Id));
                    if (Result.Datas.Count >= Session.TargetLimit)
                    {
                        isFinished = true;
                    }
                    else if (target != null)
                    {
                        await GetLead(target);
                    }
                    else
                    {
                        // A list page that yields no new id ends the run as finished.
                        isFinished = !await GetTargets();
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the loop ends with isFinished false, so LastProcess keeps the
                // mark.
                App.Debug(ex.Message, "GetDetail");
            }

            if (isFinished) Session.LastProcess = "";
            SetStateUpdateOnView();
        }

        // Reads the next list page of the category; false when it brings no new target.
        private async Task<bool> GetTargets()
        {
            // The first list page uses the list interval, and later pages use the next-page
            // interval.
            if (Session.Page == 1)
                await Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
            else
                await Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);

            var url = $"https://www.rumah123.com/{Session.Category}/?page={Session.Page}";
            var document = new HtmlParser().ParseDocument(await Browser.GetHtml(url));
            Session.Page++;
            var count = Session.Targets.Count;
            foreach (var link in document.QuerySelectorAll("a[href*='/properti/']"))
            {
                // A relative href is resolved against the page URL. For "/properti/abc-123/" the
                // last segment "abc-123/" trims to the id "abc-123".
                var address = new Uri(new Uri(url), link.GetAttribute("href"));
                var id = address.Segments.Last().Trim('/');
                if (Session.Targets.All(x => x.Id != id))
                    Session.Targets.Add(new LeadTarget { Id = id, Url = address.AbsoluteUri });
            }
            return Session.Targets.Count > count;
        }

        private async Task GetLead(LeadTarget target)
        {
            await Wait(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
            var html = await Browser.GetHtml(target.Url);
            // The id is marked visited before the empty check, so an empty page is never retried.
            Session.ListIds.Add(target.Id);
            if (html.Length == 0) return;

            var document = new HtmlParser().ParseDocument(html);
            // A missing agent name or tel: link yields "", and Substring(4) drops the "tel:"
            // prefix.
            SaveLead(new Lead
            {
                Name = document.QuerySelector(".agent-name")?.TextContent.Trim() ?? "",
                Phone = document.QuerySelector("a[href^='tel:']")?.GetAttribute("href").Substring(4) ?? "",
                Url = target.Url
            });
        }

        private void SaveLead(Lead lead)
        {
            // Normalizes to the number after the country or trunk prefix: "+62 812-3456" gives
            // "8123456", and "0812" gives "812".
            var digits = new string(lead.Phone.Where(char.IsDigit).ToArray());
            if (digits.StartsWith("62"))
                digits = digits.Substring(2);
            else if (digits.StartsWith("0"))
                digits = digits.Substring(1);
            // For example, "81, 85" gives two prefixes, trimmed when compared, and "8123456"
            // passes.
            var initials = Session.Cfg.FilterPhoneInitial.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Duplicates are matched on the raw phone text, not the digits, and an empty phone
            // never matches.
            var existing = Result.Datas.FirstOrDefault(x => lead.Phone != "" && x.Phone == lead.Phone);

            // An empty phone is ignored only when IsSaveOnlyHasPhone is set, and it is never
            // checked against the prefixes. Otherwise a phone is ignored when prefixes exist and
            // none matches.
            if (lead.Phone == "" ? Session.Cfg.IsSaveOnlyHasPhone : initials.Length > 0 && !initials.Any(x => digits.StartsWith(x.Trim())))
            {
                Session.JmlIgnored++;
            }
            else if (existing != null)
            {
                existing.Name = lead.Name;
                existing.Url = lead.Url;
                Session.JmlUpdate++;
            }
            else
            {
                Result.Datas.Add(lead);
                IncrementProgres();
                Session.JmlInsert++;
            }
            Result.RefreshData();
        }

        private async Task Wait(int min, int max)
        {
            // Random.Next excludes its upper bound, so max + 1 lets the wait reach max: 3 to 5
            // gives 3, 4 or 5 seconds. A min above max + 1 throws.
            WaitingSeconds = Random.Next(min, max + 1);
            Waiting.Text = $"{WaitingSeconds} {BaseConfig<CT>.Current.Seconds}";
            Waiting.Visible = true;
            TimerWaiting.Start();
            await Task.Delay(WaitingSeconds * 1000);
            SetStateWaiting();
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            // Pre-decrement, so the first tick shows one second less.
            Waiting.Text = $"{--WaitingSeconds} {BaseConfig<CT>.Current.Seconds}";
        }

        private void timerSaveSetting_Tick(object sender, EventArgs e)
        {
            SaveSession(false);
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            // Stopping only clears the flag and disables the button; GetDetail ends at its next
            // check.
            if (Session.IsProcessing)
            {
                Session.IsProcessing = false;
                BtnProses.Enabled = false;
            }
            else
            {
                Start();
            }
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // Unlike Start, this keeps the session's targets, visited ids and results.
            SetStateProses();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmRumah123ComSetting(Session))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    RestoreFilterUrlsSetting();
                    // Runs only when the dialog returns OK; a cancelled dialog leaves the settings
                    // file unchanged.
                    SaveSession(false);
                }
            }
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel|*.xlsx", FileName = "Leads.xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) ExportToExcel(dialog.FileName);
            }
        }

        private void ExportToExcel(string fileName)
        {
            try
            {
                // overwriteFile replaces an existing file, and failures are only logged.
                MiniExcel.SaveAs(fileName, Result.Datas, overwriteFile: true);
            }
            catch (Exception ex)
            {
                App.Debug(ex.Message, "ExportToExcel");
            }
        }

        private void FrmRumah123Com_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the flag ends the GetDetail loop at its next check, and the session is
            // written before the form closes.
            Session.IsProcessing = false;
            SaveSession(false);
        }
    }
}
