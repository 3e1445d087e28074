/*
 * Switches the form between a running state and an idle state, and holds small UI helpers.
 * SetStateProses runs only when Session.LastProcess equals ProcessMark: it locks the input
 * controls, shows progress, turns the process button into a stop button, enables both save timers
 * and then calls GetDetail. SetStateUpdateOnView undoes this, stamps the session's update time and
 * saves the session.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.PanelFooter;
using Obsalin.Shared;
using Sunny.UI;
using Z.ExtensionMethods;
using Timer = System.Windows.Forms.Timer;

namespace Obsalin
{
    public partial class FrmRumah123Com : FrmWithCallBack
    {
        private void SetStateProses()
        {
            // The continue button is hidden even when the mark check below fails and nothing else
            // changes.
            BtnContinue.Visible = false;
            if (Session.LastProcess == ProcessMark)
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                BtnProses.Enabled = true;
                
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                // GetDetail runs last, so the session flags and timers are already set when it
                // starts.
                GetDetail();
            }
        }

        private void SetStateWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void RestoreFilterUrlsSetting()
        {
            // A null or empty filter setting skips filter setup entirely.
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // StringSplitOptions.None keeps empty entries, so adjacent separators yield empty
                // filter strings.
                var arrs = Session.Cfg.FilterUrls.Split(Module1.SERT("쨢", 2082589278), StringSplitOptions.None);
                Browser.InitFilterUrl(arrs, CoreWebView2WebResourceContext.All);
            }
        }

        private void SetStateUpdateOnView()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when at least one result exists.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            // Continue reappears only if the last process still matches this form's mark.
            BtnContinue.Visible = Session.LastProcess == ProcessMark;
            
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        private void IncrementProgres()
        {
            Progres.Value += 1;
        }
    }
}
