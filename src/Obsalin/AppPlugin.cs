/*
 * Wraps one account as a plugin, building a working form and a template form around it, and passes
 * start, stop and count resets to the working form.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmRumah123Com FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmRumah123Com(account, frmMenu);
            // FrmTemplate receives FrmPlugin, so the working form must be built first.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // If SERT returns null here, concatenation treats it as empty, so Code is followed
            // directly by Id.
            return
                Account.Code +
                Module1.SERT("쐑", 211272764) +
                Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public async Task Start()
        {
            // Nothing is awaited, so Start runs synchronously and the returned task is already
            // complete.
            FrmPlugin.Start();
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
