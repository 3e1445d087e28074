using System.Drawing;
using System.Windows.Forms;
using Obsalin.PanelFooter;
using Obsalin.Shared;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmRumah123Com
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Category = new UIComboBox();
            this.LimitResults = new UITextBox();
            this.BtnProses = new UISymbolButton();
            this.BtnContinue = new UISymbolButton();
            this.BtnOtherOptions = new UISymbolButton();
            this.SaveToList = new UIComboBox();
            this.BtnAddList = new UISymbolButton();
            this.BtnRefreshList = new UISymbolButton();
            this.BtnActions = new UISymbolButton();
            this.BtnExportToExcel = new UISymbolButton();
            this.Progres = new UIProcessBar();
            this.Waiting = new UILabel();
            this.Browser = new Browser();
            this.Result = new PanelResult();
            this.timerSaveSetting = new Timer(this.components);
            this.timerSaveToDb = new Timer(this.components);
            this.TimerWaiting = new Timer(this.components);
            this.Category.Items.AddRange(new object[] { "jual/rumah", "sewa/rumah", "jual/apartemen", "sewa/apartemen" });
            this.Category.Location = new Point(10, 10);
            this.Category.Name = "Category";
            this.Category.Size = new Size(200, 23);
            this.LimitResults.Location = new Point(220, 10);
            this.LimitResults.Name = "LimitResults";
            this.LimitResults.Size = new Size(60, 23);
            this.BtnProses.Location = new Point(290, 8);
            this.BtnProses.Name = "BtnProses";
            this.BtnProses.Size = new Size(100, 27);
            this.BtnProses.Click += this.BtnProses_Click;
            this.BtnContinue.Location = new Point(400, 8);
            this.BtnContinue.Name = "BtnContinue";
            this.BtnContinue.Size = new Size(100, 27);
            this.BtnContinue.Text = "Continue";
            this.BtnContinue.Click += this.BtnContinue_Click;
            this.BtnOtherOptions.Location = new Point(510, 8);
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnOtherOptions.Size = new Size(100, 27);
            this.BtnOtherOptions.Text = "Options";
            this.BtnOtherOptions.Click += this.BtnOtherOptions_Click;
            this.SaveToList.Location = new Point(10, 45);
            this.SaveToList.Name = "SaveToList";
            this.SaveToList.Size = new Size(200, 23);
            this.BtnAddList.Location = new Point(220, 43);
            this.BtnAddList.Name = "BtnAddList";
            this.BtnAddList.Size = new Size(80, 27);
            this.BtnAddList.Text = "Add list";
            this.BtnRefreshList.Location = new Point(310, 43);
            this.BtnRefreshList.Name = "BtnRefreshList";
            this.BtnRefreshList.Size = new Size(80, 27);
            this.BtnRefreshList.Text = "Refresh";
            this.BtnActions.Location = new Point(400, 43);
            this.BtnActions.Name = "BtnActions";
            this.BtnActions.Size = new Size(100, 27);
            this.BtnActions.Text = "Actions";
            this.BtnExportToExcel.Location = new Point(510, 43);
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.Size = new Size(100, 27);
            this.BtnExportToExcel.Text = "Export to Excel";
            this.BtnExportToExcel.Click += this.BtnExportToExcel_Click;
            this.Progres.Location = new Point(10, 80);
            this.Progres.Name = "Progres";
            this.Progres.Size = new Size(400, 20);
            this.Waiting.Location = new Point(420, 80);
            this.Waiting.Name = "Waiting";
            this.Waiting.Size = new Size(190, 20);
            this.Browser.Location = new Point(10, 105);
            this.Browser.Name = "Browser";
            this.Browser.Size = new Size(600, 20);
            this.Result.Location = new Point(10, 130);
            this.Result.Name = "Result";
            this.Result.Size = new Size(600, 300);
            this.timerSaveSetting.Interval = 60000;
            this.timerSaveSetting.Tick += this.timerSaveSetting_Tick;
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += this.TimerWaiting_Tick;
            this.ClientSize = new Size(620, 440);
            this.Controls.AddRange(new Control[] {
            this.Category,
            this.LimitResults,
            this.BtnProses,
            this.BtnContinue,
            this.BtnOtherOptions,
            this.SaveToList,
            this.BtnAddList,
            this.BtnRefreshList,
            this.BtnActions,
            this.BtnExportToExcel,
            this.Progres,
            this.Waiting,
            this.Browser,
            this.Result});
            this.Name = "FrmRumah123Com";
            this.FormClosing += this.FrmRumah123Com_FormClosing;
        }

        private UIComboBox Category;
        private UITextBox LimitResults;
        private UISymbolButton BtnProses;
        private UISymbolButton BtnContinue;
        private UISymbolButton BtnOtherOptions;
        private UIComboBox SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UISymbolButton BtnActions;
        private UISymbolButton BtnExportToExcel;
        private UIProcessBar Progres;
        private UILabel Waiting;
        private Browser Browser;
        private PanelResult Result;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;
        private Timer TimerWaiting;
    }
}
