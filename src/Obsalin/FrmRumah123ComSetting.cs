/*
 * Settings dialog that loads an AppSettings object into its login, phone-filter, interval and
 * URL-filter controls and writes the edited values back into the session's configuration. Load
 * copies Session.Cfg into the controls through SetCfg, then sets SdhInit so later phone-format or
 * prefix edits refresh the preview label through SetFilterPhoneInitial. Phone format, the
 * save-only-with-phone checkbox and the phone prefix filter are written to Session.Cfg as soon as
 * they change. The other fields are copied only when OK is clicked. Reset refills the controls
 * from a fresh AppSettings without touching the session directly.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Sunny.UI;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmRumah123ComSetting : UIEditForm
    {
        private AppSession Session;

        public FrmRumah123ComSetting(AppSession session)
        {
            // Set before InitializeComponent so that change events raised while the designer code
            // fills the controls do not run SetFilterPhoneInitial.
            SdhInit = false;

            InitializeComponent();
            Session = session;

            // Tab pages are given the form's background colour so they blend with the surrounding
            // form.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private bool SdhInit;
        /// <summary>
        /// Writes the format to the session immediately, so the choice sticks even if the dialog is
        /// closed without OK.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.PhoneFormat = PhoneFormat.Text;

            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmRumah123ComSetting_Load(object sender, EventArgs e)
        {
            // SetCfg runs while SdhInit is still false, so filling the controls does not trigger
            // the preview refresh on each change; one refresh follows once the flag is set.
            this.SetCfg(this.Session.Cfg);

            this.SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Default settings are shown only in the controls. Handlers that write directly to
            // Session.Cfg may still copy them there if the controls raise their change events.
            AppSettings cfg = new AppSettings();
            this.SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // t records which stage was reached, so the log tells whether a failure came from
            // copying the phone fields, normalising text or parsing numbers.
            int t = 0;
            try
            {
                t = 1;
                this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                t = 2;
                // A zero interval is replaced in the textbox itself: a zero minimum becomes 2 and
                // a zero maximum becomes 4, so "0"/"0" is saved as 2/4 seconds.
                if (this.IntervalListMin.Text == "0") this.IntervalListMin.Text = "2";
                if (this.IntervalListMax.Text == "0") this.IntervalListMax.Text = "4";
                if (this.IntervalNextPageMin.Text == "0") this.IntervalNextPageMin.Text = "2";
                if (this.IntervalNextPageMax.Text == "0") this.IntervalNextPageMax.Text = "4";
                if (this.IntervalDetailMin.Text == "0") this.IntervalDetailMin.Text = "2";
                if (this.IntervalDetailMax.Text == "0") this.IntervalDetailMax.Text = "4";

                // Only one trailing slash is stripped per click, so "site//" is saved as "site/".
                if (this.FilterUrls.Text.Right(1) == "/")
                    this.FilterUrls.Text = this.FilterUrls.Text.Left(this.FilterUrls.Text.Length - 1);

                t = 3;
                this.Session.Cfg.Username = this.Username.Text;
                // The password is stored encrypted. SetCfg reverses this with DecryptRSA using the
                // same argument.
                this.Session.Cfg.Password = this.Password.Text.EncryptRSA("");
                this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric text. The catch below logs it, but any
                // Session.Cfg fields assigned before that point keep their new values, and
                // LastUpdate is not set.
                this.Session.Cfg.IntervalListMin = Convert.ToInt32(this.IntervalListMin.Text);
                this.Session.Cfg.IntervalListMax = Convert.ToInt32(this.IntervalListMax.Text);
                this.Session.Cfg.IntervalNextPageMin = Convert.ToInt32(this.IntervalNextPageMin.Text);
                this.Session.Cfg.IntervalNextPageMax = Convert.ToInt32(this.IntervalNextPageMax.Text);
                this.Session.Cfg.IntervalDetailMin = Convert.ToInt32(this.IntervalDetailMin.Text);
                this.Session.Cfg.IntervalDetailMax = Convert.ToInt32(this.IntervalDetailMax.Text);
                this.Session.Cfg.FilterUrls = this.FilterUrls.Text;

                this.Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"t => {t}, e.Message => {ex.Message}", "btnExport_Click");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            // The password box is cleared first, so an empty stored password never leaves the
            // previous text showing.
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not in the list, which leaves
            // the combo box with no selection.
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (String.IsNullOrEmpty(cfg.Password) == false)
                this.Password.Text = cfg.Password.DecryptRSA("");

            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            this.FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // All captions come from the current CT instance, so calling this again relabels the
            // form with whatever CT then holds.
            CT CT = BaseConfig<CT>.Current;

            this.Text = CT.Options;
            this.TabOptions.Text = CT.Options;
            this.TabFilters.Text = CT.Filters;

            LblLogin.Text = CT.Login;
            LblUsername.Text = CT.Username;
            LblPassword.Text = CT.Password;
            LblOptions.Text = CT.Options;
            IsSaveOnlyHasPhone.Text = CT.IsSaveOnlyHasPhone;
            LblInterval.Text = CT.Interval;
            LblIntervalList.Text = CT.GetDetail;
            LblIntervalNextPage.Text = CT.NextPage;
            LblIntervalDetail.Text = CT.GetDetail;
            LblSecond1.Text = CT.Seconds;
            LblSecond2.Text = CT.Seconds;
            LblSecond3.Text = CT.Seconds;
            LblFilterUrls.Text = CT.FilterBlockedUrls;
            BtnReset.Text = CT.ResetDefault;
        }

        /// <summary>
        /// Builds a preview of the filtered prefixes. With the "+62" text removed from
        /// "+62812,813", the box holds "812,813". Each entry is wrapped as the prefix taken from
        /// the selected format, then the entry, then a fixed marker, and the entries are joined
        /// with commas.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string info = "";
            try
            {
                // Removing "+62" rewrites the textbox, and the cleaned value is saved to the
                // session at once.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("+62", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                // If either the format or the prefix list is empty, info stays empty. It also
                // stays empty if an exception is caught.
                if (!(String.IsNullOrEmpty(this.PhoneFormat.Text) || String.IsNullOrEmpty(this.FilterPhoneInitial.Text)))
                {
                    String prefix = PhoneFormat.Text.GetBetween("⋲", "][");

                    if (String.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        String[] initials = FilterPhoneInitial.Text.Split(',');

                        List<string> formattedInitials = new List<string>();
                        foreach (var initial in initials)
                        {
                            formattedInitials.Add(prefix + initial + "ꪴ");
                        }

                        info = String.Join(",", formattedInitials);
                    }
                }

            }
            catch (Exception ex)
            {
                App.Debug($"t => {ex.Message}", "\uE978\uE994\uE994\uE999\uE994");
            }

            // Runs even after a caught exception, so the label always ends with the translated
            // PhoneInitial text.
            this.FilterPhoneInitialInfo.Text = info + "㰹❰" + BaseConfig<CT>.Current.PhoneInitial;

        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not during
            // finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated controls. Their names are used by SetCfg, btnOK_Click and
        /// TranslateForm.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;
    }
}
