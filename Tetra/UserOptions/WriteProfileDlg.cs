using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Tetra.Comm.Interfaces;
using Tetra.ProfileHandler;

namespace Tetra.UserOptions
{
    /// <summary>
    /// Picks the connected radios a profile (or cloned codeplug) is written to, of the model the
    /// profile is for (<see cref="ProfileRadioInfo.ProfileModelType"/>), with the options of the
    /// write: power off afterwards, and a new password with its protection flags and mode.
    /// </summary>
    public class WriteProfileDlg : Form
    {
        /// <summary>Whether the radios get a new password (kept for the radio tasks).</summary>
        public static bool EnablePasswordChecked;
        public static string TextNewPassword = string.Empty;
        /// <summary>Protection flags of the new password: 1 the codeplug, 2 the radio.</summary>
        public static int pFlag;

        private readonly CheckedListBox radios = new CheckedListBox { Left = 12, Top = 12, Width = 360, Height = 150, CheckOnClick = true };
        private readonly CheckBox powerOff = new CheckBox { Left = 12, Top = 170, Width = 360 };
        private readonly CheckBox password = new CheckBox { Left = 12, Top = 196, Width = 160 };
        private readonly TextBox newPassword = new TextBox { Left = 180, Top = 194, Width = 192, UseSystemPasswordChar = true };
        private readonly CheckBox protectCodeplug = new CheckBox { Left = 12, Top = 222, Width = 170 };
        private readonly CheckBox protectRadio = new CheckBox { Left = 190, Top = 222, Width = 170 };
        private readonly ComboBox mode = new ComboBox { Left = 12, Top = 248, Width = 360, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly List<string> cpuIds = new List<string>();

        public WriteProfileDlg()
        {
            IResourceService rs = ResourceServiceSingleton.LanguageResource();
            Text = rs.GetString("__profileFeature_WriteProfileDlg_Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(384, 316);
            powerOff.Text = rs.GetString("__profileFeature_WriteProfileDlg_PowerOff");
            password.Text = rs.GetString("__profileFeature_WriteProfileDlg_SetPassword");
            protectCodeplug.Text = rs.GetString("__profileFeature_WriteProfileDlg_ProtectCodeplug");
            protectRadio.Text = rs.GetString("__profileFeature_WriteProfileDlg_ProtectRadio");
            // One entry a mode: a mode's other names (Level1 of Basic) are not listed again.
            mode.Items.AddRange(Enum.GetNames(typeof(MixedProtectionMode)).GroupBy(n => Enum.Parse(typeof(MixedProtectionMode), n)).Select(g => g.First()).Cast<object>().ToArray());
            mode.SelectedItem = MixedProtectionMode.CodeplugOnly.ToString();
            foreach (var info in DeviceManagerSingleton.Instance.GetDeviceInfoList()
                .Where(d => d.Attached && (string.IsNullOrEmpty(ProfileRadioInfo.ProfileModelType) || d.ModelType.ToString() == ProfileRadioInfo.ProfileModelType)))
            {
                cpuIds.Add(info.CpuID);
                radios.Items.Add(string.Format("{0} ({1})", info.SerialNumber, info.TEI), true);
            }
            Button ok = new Button { Left = 216, Top = 282, Text = rs.GetString("__Common_Button_OK"), DialogResult = DialogResult.OK };
            Button cancel = new Button { Left = 297, Top = 282, Text = rs.GetString("__profileFeature_form_btnCancel_text"), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { radios, powerOff, password, newPassword, protectCodeplug, protectRadio, mode, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    EnablePasswordChecked = password.Checked;
                    TextNewPassword = newPassword.Text;
                    pFlag = (protectCodeplug.Checked ? 1 : 0) | (protectRadio.Checked ? 2 : 0);
                }
            };
        }

        public bool PowerOffRadio
        {
            get { return powerOff.Checked; }
        }

        public MixedProtectionMode MixedProtectionMode
        {
            get { return (MixedProtectionMode)Enum.Parse(typeof(MixedProtectionMode), (string)mode.SelectedItem); }
        }

        /// <summary>The CPU ids of the checked radios, in list order.</summary>
        public IList<string> SelectRadioCpuIdList
        {
            get { return radios.CheckedIndices.Cast<int>().Select(i => cpuIds[i]).ToList(); }
        }
    }
}
