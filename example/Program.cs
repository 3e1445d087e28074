using System.Windows.Forms;
using Obsalin;

// The host's part: creates the plug-in for an account and shows its window.
internal static class Program
{
    [System.STAThread]
    private static void Main()
    {
        var account = new Account { Code = "demo", Id = 1 };
        var plugin = new AppPlugin(account, null);
        var form = plugin.PluginForm();
        form.Text = plugin.Name();
        Application.Run(form);
    }
}
