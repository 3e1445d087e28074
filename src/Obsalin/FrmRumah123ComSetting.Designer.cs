using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmRumah123ComSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = new UITabControl();
            this.TabOptions = new TabPage();
            this.TabFilters = new TabPage();
            this.LblLogin = new UILabel();
            this.LblUsername = new UILabel();
            this.Username = new UITextBox();
            this.LblPassword = new UILabel();
            this.Password = new UITextBox();
            this.LblOptions = new UILabel();
            this.IsSaveOnlyHasPhone = new UICheckBox();
            this.LblPhoneFormat = new UILabel();
            this.PhoneFormat = new UIComboBox();
            this.LblFilterPhoneInitial = new UILabel();
            this.FilterPhoneInitial = new UITextBox();
            this.FilterPhoneInitialInfo = new UILabel();
            this.LblInterval = new UILabel();
            this.LblIntervalList = new UILabel();
            this.IntervalListMin = new UITextBox();
            this.uiLabel11 = new UILabel();
            this.IntervalListMax = new UITextBox();
            this.LblSecond1 = new UILabel();
            this.LblIntervalNextPage = new UILabel();
            this.IntervalNextPageMin = new UITextBox();
            this.uiLabel7 = new UILabel();
            this.IntervalNextPageMax = new UITextBox();
            this.LblSecond2 = new UILabel();
            this.LblIntervalDetail = new UILabel();
            this.IntervalDetailMin = new UITextBox();
            this.uiLabel1 = new UILabel();
            this.IntervalDetailMax = new UITextBox();
            this.LblSecond3 = new UILabel();
            this.BtnReset = new UISymbolButton();
            this.LblFilterUrls = new UILabel();
            this.FilterUrls = new UITextBox();
            this.Tab1.Controls.Add(this.TabOptions);
            this.Tab1.Controls.Add(this.TabFilters);
            this.Tab1.Location = new Point(0, 0);
            this.Tab1.Name = "Tab1";
            this.Tab1.Size = new Size(520, 440);
            this.TabOptions.Name = "TabOptions";
            this.TabFilters.Name = "TabFilters";
            this.TabOptions.Controls.AddRange(new Control[] {
            this.LblLogin,
            this.LblUsername,
            this.Username,
            this.LblPassword,
            this.Password,
            this.LblOptions,
            this.IsSaveOnlyHasPhone,
            this.LblPhoneFormat,
            this.PhoneFormat,
            this.LblFilterPhoneInitial,
            this.FilterPhoneInitial,
            this.FilterPhoneInitialInfo,
            this.LblInterval,
            this.LblIntervalList,
            this.IntervalListMin,
            this.uiLabel11,
            this.IntervalListMax,
            this.LblSecond1,
            this.LblIntervalNextPage,
            this.IntervalNextPageMin,
            this.uiLabel7,
            this.IntervalNextPageMax,
            this.LblSecond2,
            this.LblIntervalDetail,
            this.IntervalDetailMin,
            this.uiLabel1,
            this.IntervalDetailMax,
            this.LblSecond3,
            this.BtnReset});
            this.TabFilters.Controls.AddRange(new Control[] {
            this.LblFilterUrls,
            this.FilterUrls});
            this.LblLogin.Location = new Point(10, 10);
            this.LblLogin.Name = "LblLogin";
            this.LblLogin.Size = new Size(300, 23);
            this.LblUsername.Location = new Point(10, 40);
            this.LblUsername.Name = "LblUsername";
            this.LblUsername.Size = new Size(150, 23);
            this.Username.Location = new Point(170, 37);
            this.Username.Name = "Username";
            this.Username.Size = new Size(200, 23);
            this.LblPassword.Location = new Point(10, 70);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new Size(150, 23);
            this.Password.Location = new Point(170, 67);
            this.Password.Name = "Password";
            this.Password.Size = new Size(200, 23);
            this.Password.PasswordChar = '*';
            this.LblOptions.Location = new Point(10, 105);
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Size = new Size(300, 23);
            this.IsSaveOnlyHasPhone.Location = new Point(10, 130);
            this.IsSaveOnlyHasPhone.Name = "IsSaveOnlyHasPhone";
            this.IsSaveOnlyHasPhone.Size = new Size(300, 23);
            this.IsSaveOnlyHasPhone.CheckedChanged += this.IsSaveOnlyHasPhone_CheckedChanged;
            this.LblPhoneFormat.Location = new Point(10, 160);
            this.LblPhoneFormat.Name = "LblPhoneFormat";
            this.LblPhoneFormat.Size = new Size(150, 23);
            this.LblPhoneFormat.Text = "Phone format";
            this.PhoneFormat.Location = new Point(170, 157);
            this.PhoneFormat.Name = "PhoneFormat";
            this.PhoneFormat.Size = new Size(200, 23);
            this.PhoneFormat.Items.AddRange(new object[] { "⋲+62][8xxxxxxxxx", "⋲0][8xxxxxxxxx" });
            this.PhoneFormat.SelectedIndexChanged += this.PhoneFormat_SelectedIndexChanged;
            this.LblFilterPhoneInitial.Location = new Point(10, 190);
            this.LblFilterPhoneInitial.Name = "LblFilterPhoneInitial";
            this.LblFilterPhoneInitial.Size = new Size(150, 23);
            this.LblFilterPhoneInitial.Text = "Phone initial";
            this.FilterPhoneInitial.Location = new Point(170, 187);
            this.FilterPhoneInitial.Name = "FilterPhoneInitial";
            this.FilterPhoneInitial.Size = new Size(200, 23);
            this.FilterPhoneInitial.TextChanged += this.FilterPhoneInitial_TextChanged;
            this.FilterPhoneInitialInfo.Location = new Point(170, 215);
            this.FilterPhoneInitialInfo.Name = "FilterPhoneInitialInfo";
            this.FilterPhoneInitialInfo.Size = new Size(320, 23);
            this.LblInterval.Location = new Point(10, 245);
            this.LblInterval.Name = "LblInterval";
            this.LblInterval.Size = new Size(300, 23);
            this.LblIntervalList.Location = new Point(10, 275);
            this.LblIntervalList.Name = "LblIntervalList";
            this.LblIntervalList.Size = new Size(150, 23);
            this.IntervalListMin.Location = new Point(170, 272);
            this.IntervalListMin.Name = "IntervalListMin";
            this.IntervalListMin.Size = new Size(50, 23);
            this.uiLabel11.Location = new Point(225, 275);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new Size(15, 23);
            this.uiLabel11.Text = "-";
            this.IntervalListMax.Location = new Point(245, 272);
            this.IntervalListMax.Name = "IntervalListMax";
            this.IntervalListMax.Size = new Size(50, 23);
            this.LblSecond1.Location = new Point(300, 275);
            this.LblSecond1.Name = "LblSecond1";
            this.LblSecond1.Size = new Size(100, 23);
            this.LblIntervalNextPage.Location = new Point(10, 305);
            this.LblIntervalNextPage.Name = "LblIntervalNextPage";
            this.LblIntervalNextPage.Size = new Size(150, 23);
            this.IntervalNextPageMin.Location = new Point(170, 302);
            this.IntervalNextPageMin.Name = "IntervalNextPageMin";
            this.IntervalNextPageMin.Size = new Size(50, 23);
            this.uiLabel7.Location = new Point(225, 305);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new Size(15, 23);
            this.uiLabel7.Text = "-";
            this.IntervalNextPageMax.Location = new Point(245, 302);
            this.IntervalNextPageMax.Name = "IntervalNextPageMax";
            this.IntervalNextPageMax.Size = new Size(50, 23);
            this.LblSecond2.Location = new Point(300, 305);
            this.LblSecond2.Name = "LblSecond2";
            this.LblSecond2.Size = new Size(100, 23);
            this.LblIntervalDetail.Location = new Point(10, 335);
            this.LblIntervalDetail.Name = "LblIntervalDetail";
            this.LblIntervalDetail.Size = new Size(150, 23);
            this.IntervalDetailMin.Location = new Point(170, 332);
            this.IntervalDetailMin.Name = "IntervalDetailMin";
            this.IntervalDetailMin.Size = new Size(50, 23);
            this.uiLabel1.Location = new Point(225, 335);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(15, 23);
            this.uiLabel1.Text = "-";
            this.IntervalDetailMax.Location = new Point(245, 332);
            this.IntervalDetailMax.Name = "IntervalDetailMax";
            this.IntervalDetailMax.Size = new Size(50, 23);
            this.LblSecond3.Location = new Point(300, 335);
            this.LblSecond3.Name = "LblSecond3";
            this.LblSecond3.Size = new Size(100, 23);
            this.BtnReset.Location = new Point(10, 370);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new Size(150, 30);
            this.BtnReset.Click += this.BtnReset_Click;
            this.LblFilterUrls.Location = new Point(10, 10);
            this.LblFilterUrls.Name = "LblFilterUrls";
            this.LblFilterUrls.Size = new Size(300, 23);
            this.FilterUrls.Location = new Point(10, 37);
            this.FilterUrls.Name = "FilterUrls";
            this.FilterUrls.Size = new Size(480, 340);
            this.FilterUrls.Multiline = true;
            this.btnOK.Click += this.btnOK_Click;
            this.ClientSize = new Size(520, 476);
            this.Controls.Add(this.Tab1);
            this.Name = "FrmRumah123ComSetting";
            this.Load += this.FrmRumah123ComSetting_Load;
        }
    }
}
