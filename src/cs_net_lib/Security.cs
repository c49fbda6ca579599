/*
 * Checks that the program may run on this machine. It does this through a licence key stored in
 * the current user's registry or typed into a SerialNumberDialog. ObtainPermission splits the
 * program ids from SecretProgramNameString into _partids, reads the key from the registry and
 * passes it to AdvancedCheckSerialNumber. That method decodes the key, splits it on ';' and checks
 * three things: the last field against a code derived from the serial number of the startup drive,
 * the second-to-last field as an expiry date, and the earlier fields against _partids. If the
 * check fails, the dialog is offered, and a key that passes is written back to the registry. One
 * shared instance is reached through GetInstance, and it uses the static registry key name, file
 * name and Settings object set in the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;

using cs_net_lib;

namespace cs_net_lib
{
    public class Security
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        private static Security _security_instance;

        private string _secretProgramNameString;
        private string _secretVersionNumberString;
        private string _PublicProgramName;
        private string _PublicVersionNumber;
        /// <summary>
        /// These three flags decide which optional values CreateSettingsFile writes next to the
        /// key.
        /// </summary>
        private bool bpersistProgramName;
        private bool bpersistVersionNumber;
        private bool bpersistNote;
        private string _licensefilename;
        private string _note;

        /// <summary>
        /// Holds the key read from the registry or file, or accepted from the dialog. Reset and
        /// ObtainPermission clear it.
        /// </summary>
        public string licenceKey = string.Empty;
        /// <summary>
        /// Set on every return path of AdvancedCheckSerialNumber. ObtainPermission shows it only
        /// when it is not empty.
        /// </summary>
        public string returnMessage;


        /// <summary>
        /// Win32 call used only by hddSerialNumber, which reads the volume serial number through
        /// the ref parameter.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer,
               UInt32 VolumeNameSize, ref UInt32 VolumeSerialNumber,
               ref UInt32 MaximumComponentLength, ref UInt32 FileSystemFlags,
               StringBuilder FileSystemNameBuffer, UInt32 FileSystemNameSize);


        /// <summary>
        /// Program ids that the id fields of a decoded key are matched against.
        /// </summary>
        private List<string> _partids;

        private static string _keyName;
        private static string _premisionFile;
        private static Settings _settings;

        /// <summary>
        /// Private, so the only way to get an instance is GetInstance.
        /// </summary>
        private Security()
        {
            this.Reset();
        }

        private string GetLicensePath()
        {
            // The two parts are joined with no separator put in between, so any separator has to
            // be part of the file name.
            string path = Application.StartupPath + "" + GetLicenseFileName();


            return path;
        }


        private string GetLicenseFileName()
        {
            // Until LicenceFileName is set, the static file name is used and kept from then on.
            if (_licensefilename.Length == 0)
                _licensefilename = _premisionFile;

            return _licensefilename;
        }

        public string LicenceFileName
        {
            set
            {
                // Updates both the shared Settings object and the local name used by
                // GetLicensePath.
                _settings.FileName = value;
                _licensefilename = value;
            }
        }

        public bool PersistProgramName
        {
            set { this.bpersistProgramName = value; }
        }

        public bool PersistVersionNumber
        {
            set { this.bpersistVersionNumber = value; }
        }

        public bool PersistNote
        {
            set { this.bpersistNote = value; }
        }

        public string PublicProgramName
        {
            get { return this._PublicProgramName; }
            set { this._PublicProgramName = value; }
        }

        public string PublicVersionNumber
        {
            get { return this._PublicVersionNumber; }
            set { this._PublicVersionNumber = value; }
        }

        public string Note
        {
            get { return this._note; }
            set { this._note = value; }
        }

        public string SecretProgramNameString
        {
            set { this._secretProgramNameString = value; }
        }

        public string SecretVersionNumberString
        {
            set { this._secretVersionNumberString = value; }
        }

        public static Security GetInstance()
        {
            if (_security_instance == null)
                _security_instance = new Security();

            return _security_instance;
        }

        public void Reset()
        {
            this._secretProgramNameString = "";
            this._secretVersionNumberString = "";
            this.bpersistProgramName = false;
            this.bpersistVersionNumber = false;
            this.bpersistNote = false;
            this._licensefilename = string.Empty;
            this._secretProgramNameString = string.Empty;
            this._secretVersionNumberString = string.Empty;
            this._PublicProgramName = string.Empty;
            this._PublicVersionNumber = string.Empty;
            this._note = string.Empty;
            this.returnMessage = string.Empty;

            // A new list drops the ids collected by earlier ObtainPermission calls.
            _partids = new List<string>();

            licenceKey = string.Empty;
        }


        /// <summary>
        /// Returns the serial number of the given volume. If GetVolumeInformation throws, it shows
        /// the message and returns 0.
        /// </summary>
        private uint hddSerialNumber(string volume)
        {
            uint serialNum = 0;
            try
            {
                uint serNum = 0;
                uint maxCompLen = 0;
                StringBuilder VolLabel = new StringBuilder(256); // Label
                UInt32 VolFlags = 0;
                StringBuilder FSName = new StringBuilder(256); // File System Name
                string Drive = volume + "";//This contain drive path
                serialNum = 0;

                GetVolumeInformation(Drive, VolLabel, (UInt32)VolLabel.Capacity, ref serNum, ref maxCompLen,
                    ref VolFlags, FSName, (UInt32)FSName.Capacity);

                serialNum = serNum;
            }
            catch (Exception ex)
            {
                serialNum = 0;
                MessageBox.Show(ex.Message);
            }
            return serialNum;
        }

        private bool CheckLicenceKey(string name, string suffix, string key)
        {
            // Compares key with a code built from the serial number of the volume that holds the
            // startup directory. Any exception is shown and gives false.
            DirectoryInfo macroDirectory = new DirectoryInfo(Application.StartupPath);

            bool sort = false;

            // Takes the drive letter, for example "C" from the root "C:\".
            string vol = macroDirectory.Root.ToString()[0].ToString();

            try
            {
                uint hddSerial = hddSerialNumber(vol);


                // Worked example: a serial of 1000000 gives hdd 998036; its last four digits,
                // 8036, times 7 give extra = 56252. The uint subtraction wraps when the serial is
                // below 1964. Fewer than four digits makes Substring throw, which ends in false.
                uint hdd = hddSerial - 1964;
                int extra = int.Parse((hdd.ToString()).Substring((hdd.ToString()).Length - 4, 4)) * 7;

                int rdata = extra;
                name = name.ToUpper();
                string verify_name = name + suffix.Substring(0, 1);

                int sum = 0;
                // Adds up the character codes of the upper-cased name and the first character of
                // suffix.
                for (int i = 0; i < verify_name.Length; i++)
                    sum += verify_name[i];



                // The expected key is two numbers padded to five digits and joined by a dash. The
                // first is evaluated as long and can be negative. In the second, extra / 7 uses
                // integer division and gives back the four digits.
                string test = (hdd - rdata - 3 * sum).ToString("D5") + "-" +
                    ((rdata / 7 * 4) + 5 * sum).ToString("D5");


                test = test.ToUpper();
                key = key.ToUpper();


                if (test.CompareTo(key) == 0)
                    sort = true;
            }
            catch (Exception e)
            {
                sort = false;
                MessageBox.Show(e.Message);
            }

            return sort;
        }



        /// <summary>
        /// Returns true only when the key decodes to at least three ';' fields, the machine code
        /// matches, the date has not passed, and an id field passes the program check. Any
        /// exception gives false.
        /// </summary>
        public bool AdvancedCheckSerialNumber(string serialNumber, bool checkPrgNames)
        {
            try
            {
                string licenkey = this.Decode(serialNumber);

                string[] objects = licenkey.Split(';');

                // At least three fields are needed: one or more ids, then the date, then the
                // machine code.
                if (objects.Length <= 2)
                {
                    this.returnMessage = "";
                    return false;
                }
                else
                {
                    if (!this.CheckLicenceKey("", "", objects[objects.Length - 1]))
                    {
                        this.returnMessage = "";

                        return false;
                    }

                    // An empty date field turns off both the expiry check and the warning.
                    if (objects[objects.Length - 2] != "")
                    {
                        DateTime nowDate = ActualDate.GetDate();


                        int[] ddmmyy = new int[3];

                        // The date is read as day, month and year separated by dots. Fewer than
                        // three parts, or a value that is not a number, throws and ends in false.
                        string[] a_ddmmyy = objects[objects.Length - 2].Split('.');
                        for (int i = 0; i < 3; i++)
                        {
                            ddmmyy[i] = Convert.ToInt32(a_ddmmyy[i]);
                        }

                        DateTime licenDate = new DateTime(ddmmyy[2], ddmmyy[1], ddmmyy[0]);

                        // The licence date itself still counts as valid; only a later day is
                        // refused.
                        if (nowDate > licenDate)
                        {
                            this.returnMessage = "" 
                                + objects[objects.Length - 2];
                            return false;
                        }


                        // A flag stored under _keyName decides whether the warning is shown.
                        // Saving false after the warning shows it once, until ObtainPermission
                        // saves true with a new key.
                        RegistryKey rkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_keyName);

                        bool show_exp_dialog = Convert.ToBoolean((string)rkey.GetValue(
                            ""));


                        if (show_exp_dialog)
                        {
                            DateTime after_7_day = nowDate.AddDays(7.0);

                            // Warns when the licence date is no more than 7 days away. For
                            // example, with 3 days left, TotalDays gives 3.
                            if (after_7_day >= licenDate)
                            {
                                TimeSpan sp = licenDate - nowDate;
                                int days = (int)sp.TotalDays;

                                MessageBox.Show("" + days + (days > 1 ? "" : "") +
                                    "");
                                this.SaveToRegistry(false);
                            }
                        }
                    }

                    // Returns true at the first id field that is empty or found in _partids, or at
                    // the first field when checkPrgNames is false. If none qualifies, it falls
                    // through to false.
                    for (int i = 0; i < objects.Length - 2; i++)
                    {
                        bool found = false;
                        foreach (string compareString in _partids)
                        {
                            if (compareString.CompareTo(objects[i]) == 0)
                            {
                                found = true;
                                break;
                            }
                        }


                        if (checkPrgNames == false || found || objects[i] == "")
                        {
                            this.returnMessage = "" 
                                + objects[objects.Length - 2];
                            return true;
                        }

                    }

                }
            }
            catch (Exception)
            {
                this.returnMessage = "";
                return false;
            }

            this.returnMessage = "";
            return false;
        }


        /// <summary>
        /// Works on each character in turn: it adds 94 - 32, subtracts the character of StrC at the
        /// index modulo its length, and wraps results below 32 or at 126 and above by 94 into the
        /// range 32 to 125.
        /// </summary>
        private string Decode(string sin)
        {
            string StrC = "";
            string StrD = "";
            int byt1 = 0;
            int StrClen = StrC.Length;
            int StrDlen = sin.Length;

            while (byt1 < StrDlen)
            {
                int byt3 = ((sin[byt1] + 94) - StrC[byt1 % StrClen]) - 32;

                if (byt3 < 32)
                    byt3 = byt3 + 126 - 32;
                else if (byt3 >= 126)
                    byt3 = byt3 - 126 + 32;

                StrD = StrD + Convert.ToChar(byt3);

                byt1 = byt1 + 1;
            }

            return StrD;
        }

        /// <summary>
        /// Opens the shared Settings at the licence path, writes the key and the values chosen by
        /// the persist flags, and saves. It returns true whenever no exception is thrown.
        /// </summary>
        private bool CreateSettingsFile()
        {
            Settings keyFile = _settings;
            string path = GetLicensePath();

            keyFile.FileName = path;
            keyFile.Open();

            if (bpersistProgramName)
            {
                keyFile.Write("", _PublicProgramName);
            }
            if (bpersistVersionNumber)
            {
                keyFile.Write("", _PublicVersionNumber);
            }

            keyFile.Write("", licenceKey);

            if (bpersistNote)
            {
                keyFile.Write("", _note);
            }

            keyFile.Save();

            return true;
        }


        private bool SettingsFileExisting()
        {
            return File.Exists(GetLicensePath());
        }

        /// <summary>
        /// Returns false when the licence file does not exist. Otherwise it loads the key from the
        /// file into licenceKey.
        /// </summary>
        private bool ReadSettingsFromFile()
        {
            Settings keyFile = _settings;
            string path = GetLicensePath();


            if (File.Exists(path))
            {
                keyFile.FileName = path;
                keyFile.Open();
            }
            else
            {
                return false;
            }

            licenceKey = keyFile.Read("", "");

            return true;
        }

        /// <summary>
        /// Stores licenceKey and the warning flag under _keyName, creating the key if needed. Any
        /// exception gives false.
        /// </summary>
        public bool SaveToRegistry(bool show_exp_dialog)
        {
            bool ret = false;
            try
            {
                RegistryKey rkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_keyName);

                rkey.SetValue("", (object)licenceKey);
                rkey.SetValue("",
                    (object)show_exp_dialog);

                ret = true;
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// OpenSubKey returns null when the key is missing, so GetValue throws and the catch
        /// returns false.
        /// </summary>
        private bool ReadFromRegistry()
        {
            bool ret = false;
            try
            {
                RegistryKey rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_keyName);
                licenceKey = (string)rkey.GetValue("");

                if
                    (licenceKey == null)
                    ret = false;
                else
                    ret = true;
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Same as ObtainPermission(true): the serial number dialog may be shown.
        /// </summary>
        public bool ObtainPermission()
        {
            return this.ObtainPermission(true);
        }

        public bool ObtainPermission(bool showWindowForGenereteLicence)
        {
            bool result = false;

            licenceKey = string.Empty;
            this.returnMessage = string.Empty;

            try
            {
                // SecretProgramNameString holds several ids separated by ';'.
                string[] arrayStrPartIDs = _secretProgramNameString.Split(';');

                _partids.AddRange(arrayStrPartIDs);



                // The stored key is tried first; the dialog is offered only when that check fails.
                if (this.ReadFromRegistry())
                {
                    result = this.AdvancedCheckSerialNumber(licenceKey, true);
                }

                if (result == false )
                {
                    if (showWindowForGenereteLicence)
                    {
                        if (this.returnMessage != "")
                            MessageBox.Show(this.returnMessage);

                        SerialNumberDialog serialNumberWindow = new SerialNumberDialog();
                        serialNumberWindow.ShowDialog();

                        if (serialNumberWindow.DialogResult == DialogResult.OK)
                        {
                            result = this.AdvancedCheckSerialNumber(
                                serialNumberWindow.SerialNumber, true);

                            // Only a key that passes is stored, with the warning flag set to true.
                            if (result != false)
                            {
                                this.licenceKey = serialNumberWindow.SerialNumber;

                                this.SaveToRegistry(true);
                            }

                            if (this.returnMessage != "")
                                MessageBox.Show(this.returnMessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Runs before the first use of the class, so _settings exists before any instance method
        /// touches it.
        /// </summary>
        static Security()
        {
            _keyName = "";

            _premisionFile = "";

            _settings = new Settings(_premisionFile);
        }
    }
}
