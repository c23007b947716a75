/*
 * Activation dialog backed by RegSnClass. The user types a numeric CD key and is shown the request
 * value RegSnClass returns. Then the user types a numeric activation code; if RegSnClass accepts
 * it, the code is saved and the dialog closes with OK.
 */
using System;
using System.Windows.Forms;

namespace eLearning
{
    public partial class RegisterSnForm : Form
    {
        private RegSnClass RegSn;

        public RegisterSnForm(RegSnClass sRegSn)
        {
            InitializeComponent();
            RegSn = sRegSn;
        }

        private void RequestBtn_Click(object sender, EventArgs e)
        {
            int CDKey;
            // Trimmed text that is not a whole number within Int32 range is rejected before
            // RegSnClass is called.
            if (!Int32.TryParse(CDKeyTextBox.Text.Trim(), out CDKey))
            {
                MessageBox.Show("لطفا شماره سریال سی دی را به صورت عددی وارد نمایید.", "فعال سازی نرم افزار", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            RequestTextBox.Text = RegSn.ProvideCheckMachineID(CDKey).ToString();
        }

        private void ActiveBtn_Click(object sender, EventArgs e)
        {
            int ActiveCode;
            if (!Int32.TryParse(ActiveTextBox.Text.Trim(), out ActiveCode))
            {
                MessageBox.Show("لطفا كد فعال سازی را به صورت عددی وارد نمایید.", "فعال سازی نرم افزار", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }

            // An accepted code is saved before closing; the caller of ShowDialog sees
            // DialogResult.OK only in this case.
            if (RegSn.CheckActiveCode(ActiveCode))
            {
                RegSn.SaveRegisterySn(ActiveCode);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("كد فعال سازی وارد شده معتبر نمی باشد.", "فعال سازی نرم افزار", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }
    }
}
