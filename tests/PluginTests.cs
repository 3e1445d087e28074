/*
 * Runs the rumah123 plug-in end to end against a local HTTP server that serves canned pages from
 * the "site" folder beside the test binary. The static constructor starts that server once and
 * records every path asked of it in Requested, which the blocked-address test reads. Each test
 * opens a plug-in for an account, reaches its private session and its controls by name, starts a
 * run and pumps Windows messages until it ends. Tests that open the same account again check what
 * was stored across instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiniExcelLibs;
using Obsalin;
using Obsalin.PanelFooter;
using Obsalin.Shared;
using Xunit;

public class PluginTests
{
    /// <summary>
    /// Shared with the server thread, so it is only changed inside a lock on the list.
    /// </summary>
    private static readonly List<string> Requested;

    // Serves stubs/site on 127.0.0.1 for the plug-in's Browser, as the README's python server does.
    static PluginTests()
    {
        var site = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
        var requested = Requested = new List<string>();
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:8731/");
        listener.Start();
        Environment.SetEnvironmentVariable("BROWSER_SITE", "http://127.0.0.1:8731");
        new Thread(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                lock (requested) requested.Add(context.Request.Url.AbsolutePath);
                // Trim drops the outer slashes, so "/jual/rumah/" maps to
                // site/jual/rumah/index.html; a path with no such file gets a 404.
                var file = Path.Combine(site, context.Request.Url.AbsolutePath.Trim('/'), "index.html");
                if (File.Exists(file))
                {
                    var bytes = File.ReadAllBytes(file);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
        // Under Mono the listener's first request got no answer when a test window's run made it.
        new WebClient().DownloadString("http://127.0.0.1:8731/jual/rumah/");
    }

    private static AppPlugin Open(Account account)
    {
        // With this context set, any await that captures it resumes on this thread, and it runs
        // only when RunToEnd or a dialog pumps messages.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var plugin = new AppPlugin(account, null);
        plugin.PluginForm().Show();
        return plugin;
    }

    // A plug-in for a new account, with no waits and no phone initials.
    private static AppPlugin NewPlugin(out Account account)
    {
        // A fresh code per call keeps tests apart, while later Open(account) calls in the same
        // test expect to find this run's stored data.
        account = new Account { Code = Guid.NewGuid().ToString("N"), Id = 7 };
        var plugin = Open(account);
        // These changes are made on this instance's settings only; the blocked-address test
        // applies NoWaits again to a reopened plug-in.
        NoWaits(SessionOf(plugin).Cfg);
        SessionOf(plugin).Cfg.FilterPhoneInitial = "";
        return plugin;
    }

    private static void NoWaits(AppSettings cfg)
    {
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
    }

    private static AppSession SessionOf(AppPlugin plugin)
    {
        // The field is private and read by reflection, so renaming it breaks every test at run
        // time with a null reference rather than at compile time.
        return (AppSession)typeof(FrmRumah123Com).GetField("Session", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin.FrmPlugin);
    }

    private static T Find<T>(Control form, string name) where T : Control
    {
        // Searches all nested controls; Single throws on no match or on more than one, so each
        // name must be unique within the form.
        return (T)form.Controls.Find(name, true).Single();
    }

    private static void RunToEnd(AppPlugin plugin)
    {
        var until = DateTime.Now.AddSeconds(30);
        // Gives up silently after 30 seconds, leaving the following assertions to fail; DoEvents
        // lets UI-thread work and continuations run.
        while ((SessionOf(plugin).IsProcessing || !Find<Button>(plugin.FrmPlugin, "BtnProses").Enabled) && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    // Clicks the options button and acts on the dialog that it shows.
    private static void WithOptions(AppPlugin plugin, Action<FrmRumah123ComSetting> act)
    {
        // The timer is started before the click so it can tick inside any message loop the click
        // runs, such as a modal dialog's.
        using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FrmRumah123ComSetting>().FirstOrDefault();
                if (dialog == null) return;
                // Stopped before acting so the action runs once; if no dialog ever opens, the
                // timer is disposed and the action never runs.
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            Find<Button>(plugin.FrmPlugin, "BtnOtherOptions").PerformClick();
        }
    }

    [Fact]
    public void PluginIsNamedForItsAccountAndShowsItsForm()
    {
        var plugin = Open(new Account { Code = "agent", Id = 42 });

        Assert.StartsWith("agent", plugin.Name());
        Assert.EndsWith("42", plugin.Name());
        Assert.Contains(plugin.FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
    }

    [Fact]
    public void RunCollectsTheSiteLeadsAndTheyAreShownAgain()
    {
        var plugin = NewPlugin(out var account);
        // Start only begins the run; RunToEnd then waits for it to finish.
        plugin.Start().Wait();
        RunToEnd(plugin);

        var session = SessionOf(plugin);
        // An empty LastProcess marks a finished run; the stopped and failed-page tests expect it
        // to be set.
        Assert.Equal("", session.LastProcess);
        Assert.Equal(new[] { "Budi Santoso:081234567890", "Sari:", "Andi:+6281398765432" }, session.Results.Select(x => x.Name + ":" + x.Phone));
        Assert.Equal(new[] { 3, 1, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        // A second plug-in for the same account shows the three stored leads in its result panel.
        Assert.Equal(3, Find<PanelResult>(Open(account).FrmPlugin, "Result").Datas.Count);
    }

    [Fact]
    public void LeadsWithoutPhoneOrWithOtherInitialsAreIgnored()
    {
        var plugin = NewPlugin(out _);
        SessionOf(plugin).Cfg.IsSaveOnlyHasPhone = true;
        // Budi's 081234567890 continues 812 after the leading 0, so he is kept; Sari has no phone
        // and Andi's number continues 813, so both are counted as ignored.
        SessionOf(plugin).Cfg.FilterPhoneInitial = "812";
        plugin.Start().Wait();
        RunToEnd(plugin);

        var session = SessionOf(plugin);
        Assert.Equal(new[] { "Budi Santoso:081234567890" }, session.Results.Select(x => x.Name + ":" + x.Phone));
        Assert.Equal(new[] { 1, 1, 2 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
    }

    [Fact]
    public void StoppedRunIsContinuedAfterReopeningAndCountsReset()
    {
        var plugin = NewPlugin(out var account);
        plugin.Start().Wait();
        // Clicking the process button while the run is going stops it before any lead is stored.
        Find<Button>(plugin.FrmPlugin, "BtnProses").PerformClick();
        RunToEnd(plugin);
        Assert.NotEqual("", SessionOf(plugin).LastProcess);
        Assert.Empty(SessionOf(plugin).Results);
        plugin.Stop();

        var reopened = Open(account);
        Find<Button>(reopened.FrmPlugin, "BtnContinue").PerformClick();
        RunToEnd(reopened);
        Assert.Equal("", SessionOf(reopened).LastProcess);
        Assert.Equal(3, SessionOf(reopened).Results.Count);
        Assert.False(Find<Button>(reopened.FrmPlugin, "BtnContinue").Visible);

        reopened.ResetCount();
        var session = SessionOf(Open(account));
        Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
    }

    [Fact]
    public void PageThatFailsToLoadLeavesTheRunUnfinished()
    {
        var plugin = NewPlugin(out _);
        // No page under site matches this category, so the server answers 404 and the run must
        // stay unfinished.
        Find<ComboBox>(plugin.FrmPlugin, "Category").Text = "sewa/apartemen";
        plugin.Start().Wait();
        RunToEnd(plugin);

        Assert.NotEqual("", SessionOf(plugin).LastProcess);
        Assert.Empty(SessionOf(plugin).Results);
    }

    [Fact]
    public void BlockedAddressIsNotFetched()
    {
        var plugin = NewPlugin(out var account);
        WithOptions(plugin, dialog =>
        {
            Find<TextBox>(dialog, "FilterUrls").Text = "https://www.rumah123.com/properti/rumah-menteng";
            Find<Button>(dialog, "btnOK").PerformClick();
        });

        // The filter must hold both for the instance whose dialog was confirmed and for a newly
        // opened one.
        foreach (var opened in new[] { plugin, Open(account) })
        {
            NoWaits(SessionOf(opened).Cfg);
            // Cleared under the lock because the server thread appends to the list concurrently.
            lock (Requested) Requested.Clear();
            opened.Start().Wait();
            RunToEnd(opened);
            Assert.DoesNotContain("/properti/rumah-menteng/", Requested);
            Assert.Contains("/properti/rumah-bekasi/", Requested);
        }
    }

    [Fact]
    public void OptionsAreStoredOnOkAndShownAgain()
    {
        var plugin = NewPlugin(out var account);
        WithOptions(plugin, dialog =>
        {
            Find<TextBox>(dialog, "Username").Text = "agent";
            Find<TextBox>(dialog, "Password").Text = "secret";
            Find<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 1;
            Find<TextBox>(dialog, "FilterPhoneInitial").Text = "+6281";
            Find<TextBox>(dialog, "IntervalDetailMax").Text = "0";
            Find<TextBox>(dialog, "FilterUrls").Text = "https://www.rumah123.com/properti/";
            Find<Button>(dialog, "btnOK").PerformClick();
        });

        var reopened = Open(account);
        var cfg = SessionOf(reopened).Cfg;
        Assert.Equal("agent", cfg.Username);
        // The stored password differs from what was typed, yet the dialog shows "secret" again
        // when reopened.
        Assert.NotEqual("secret", cfg.Password);
        // "+6281" is stored as "81", a typed detail maximum of 0 is stored as 4, and the trailing
        // slash of the address is dropped.
        Assert.Equal("81", cfg.FilterPhoneInitial);
        Assert.Equal(4, cfg.IntervalDetailMax);
        Assert.Equal("https://www.rumah123.com/properti", cfg.FilterUrls);
        WithOptions(reopened, dialog =>
        {
            Assert.Equal("secret", Find<TextBox>(dialog, "Password").Text);
            Assert.Equal(1, Find<ComboBox>(dialog, "PhoneFormat").SelectedIndex);
            Find<Button>(dialog, "BtnReset").PerformClick();
            Assert.Equal("", Find<TextBox>(dialog, "Username").Text);
            Assert.Equal(new AppSettings().IntervalListMax.ToString(), Find<TextBox>(dialog, "IntervalListMax").Text);
            // Cancel closes the dialog after the reset, so the defaults it showed are not stored.
            Find<Button>(dialog, "btnCancel").PerformClick();
        });
    }

    [Fact]
    public void ExportWritesTheResults()
    {
        var plugin = NewPlugin(out _);
        plugin.Start().Wait();
        RunToEnd(plugin);
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
        // Invoking by reflection wraps any exception from the export in a
        // TargetInvocationException.
        typeof(FrmRumah123Com).GetMethod("ExportToExcel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin.FrmPlugin, new object[] { file });

        // MiniExcel maps the sheet's header row onto Lead properties, so the rows must match the
        // results in content and order.
        var rows = MiniExcel.Query<Lead>(file).Select(x => x.Name + ":" + x.Phone);
        Assert.Equal(SessionOf(plugin).Results.Select(x => x.Name + ":" + x.Phone), rows);
    }
}
