/*
 * Derives a number for this machine from the first processor's ProcessorId, stores an activation
 * number per product code under the current user's registry key, and checks that number against
 * the machine number. The constructor fixes SoftCode and MachineID. CheckSerialNumber reads the
 * stored value through LoadRegisterySn and tests it with CheckActiveCode, and SaveRegisterySn
 * writes the value that later reads return.
 */
using System;
using Microsoft.Win32;
using System.Management;
using System.Windows.Forms;

namespace eLearning
{
    public class RegSnClass
    {
        public int SoftCode;
        public int MachineID;

        public RegSnClass(int sClassID)
        {
            SoftCode = sClassID;
            MachineID = GetMachineID();
        }

        public bool CheckSerialNumber()
        {
            // Code 10000, and any code of 20000 or above, passes without a stored value.
            if (SoftCode == 10000) return true;
            if (SoftCode >= 20000) return true;

            int ActiveCode = LoadRegisterySn();
            // Zero or a negative value means nothing usable was stored, so the check fails before
            // any arithmetic.
            if (ActiveCode < 1) return false;
            return CheckActiveCode(ActiveCode);
        }

        public int ProvideCheckMachineID(int CDKey)
        {
            Random Rnd = new Random();

            // The random term adds 11 times a value from 0 to 8, so repeated calls with the same
            // inputs can return different results.
            return ((11 * Rnd.Next(9)) + 2 + 11813 + SoftCode + CDKey + MachineID);
        }

        public bool CheckActiveCode(int ActiveCode)
        {
            if (ActiveCode < SoftCode + 11813) return false;

            // After the fixed offsets are removed, the rest must be a multiple of 13. The
            // subtraction can go negative, and a negative multiple of 13 still gives a C#
            // remainder of 0.
            int SoftKey = ActiveCode - 3 - 11813 - SoftCode - MachineID;

            if (SoftKey % 13 == 0) return true;
            return false;
        }

        private int LoadRegisterySn()
        {
            int ActiveCode = 0;
            try
            {
                RegistryKey RegWrite2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\ValroRen\\eLearning");
                if (RegWrite2 != null)
                {
                    // The result is 0 when the key or the value is missing. A non-numeric string
                    // throws, is shown in a message box, and also leaves 0.
                    ActiveCode = Convert.ToInt32((string)RegWrite2.GetValue(SoftCode.ToString()));
                    RegWrite2.Close();
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا در خواندن كد فعال سازی نرم افزار", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ActiveCode;
        }

        public void SaveRegisterySn(int sn)
        {
            try
            {
                RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ValroRen\\eLearning");
                if (reg != null)
                {
                    reg.SetValue(SoftCode.ToString(), sn.ToString(), RegistryValueKind.String);
                    reg.Flush();
                    reg.Close();
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا در ذخیره كد فعال سازی نرم افزار", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private int GetMachineID()
        {
            string UIDstr = "";
            int UIDint = 0;
            char[] UIDchars;
            try
            {
                SelectQuery selQueryCPU = new SelectQuery("Win32_Processor");
                ManagementObjectSearcher searchCPU = new ManagementObjectSearcher(selQueryCPU);
                ManagementObjectCollection mobjsCPU = searchCPU.Get();
                foreach (ManagementObject mObjCPU in mobjsCPU)
                {
                    UIDstr += (string)(mObjCPU.Properties["ProcessorId"].Value);
                    break;
                }
            }
            catch
            {
                UIDstr = "";
            }
            UIDstr = "UID=" + UIDstr;
            UIDchars = UIDstr.Trim().ToLower().ToCharArray();
            // Sums the character codes. With no processor ID only "uid=" remains, giving
            // 117+105+100+61 = 383.
            foreach (char c in UIDchars) UIDint += Convert.ToInt32(c);

            return UIDint;
        }
    }
}
