// Stand-in for the host program's shared library: what a plug-in implements and reads from its host.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin.Shared;

namespace Obsalin
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }

    // The host's window around a plug-in's form, which fills it.
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmWithCallBack frmPlugin)
        {
            ClientSize = frmPlugin.Size;
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }

    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string method)
        {
            Console.Error.WriteLine($"{method}: {message}");
        }
    }

    public static class BaseConfig<T> where T : new()
    {
        public static T Current = new T();
    }

    // The captions, in English.
    public class CT
    {
        public string Start = "Start";
        public string Stop = "Stop";
        public string Options = "Options";
        public string Filters = "Filters";
        public string Login = "Login";
        public string Username = "Username";
        public string Password = "Password";
        public string IsSaveOnlyHasPhone = "Save only leads with a phone";
        public string Interval = "Interval";
        public string GetDetail = "Get detail";
        public string NextPage = "Next page";
        public string Seconds = "seconds";
        public string FilterBlockedUrls = "Blocked URLs, one a line";
        public string ResetDefault = "Reset to default";
        public string PhoneInitial = "Phone initial";
    }
}
