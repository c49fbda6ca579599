using System;
using System.Configuration;
using System.IO;

/// <summary>
/// 
/// Complete assembly for handling settings files.
/// 
/// </summary>
namespace cs_net_lib {
    /// <summary>
    /// Class for handling settings files.
    /// </summary>
    public class Settings {
        private string _file = "";
        private Configuration config = null;

        private bool _comma;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public Settings() => decimalPointsChar();

        /// <summary>
        /// Class consturctor, opens settings file.
        /// </summary>
        /// <param name="file">Settings file name.</param>
        public Settings(string file) {
            _file = file;
            decimalPointsChar();
        }

        /// <summary>
        /// Settings file name.
        /// </summary>
        public string FileName {
            get { return _file; }
            set { _file = value; }
        }

        /// <summary>
        /// Opens settings file. If file doesn't exist, new file will be created.
        /// </summary>
        public void Open() {
            try {
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = _file;
                config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            }
            catch (System.Exception) {
                try {
                    // Seems like file is damaged, so try to delete it and open again.
                    if (File.Exists(_file)) {
                        File.Delete(_file);
                        Open();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Saves changes made to settings.
        /// </summary>
        public void Save() {
            if (config == null) {
                return;
            }
            try {
                config.Save();
            }
            catch {
                Open();
                config.Save();
            }
        }

        /// <summary>
        /// Writes value to settings.
        /// </summary>
        /// <remarks>
        /// Value must be saved by calling Save() method.
        /// </remarks>
        /// <param name="name">Key of the value.</param>
        /// <param name="value">Value to save.</param>
        public void Write(string name, string value) {
            setKey(name, value);
        }

        /// <summary>
        /// Writes value to settings.
        /// </summary>
        /// <remarks>
        /// Value must be saved by calling Save() method.
        /// </remarks>
        /// <param name="name">Key of the value.</param>
        /// <param name="value">Value to save.</param>
        public void Write(string name, int value) {
            setKey(name, value.ToString());
        }

        /// <summary>
        /// Writes value to settings.
        /// </summary>
        /// <remarks>
        /// Value must be saved by calling Save() method.
        /// </remarks>
        /// <param name="name">Key of the value.</param>
        /// <param name="value">Value to save.</param>
        public void Write(string name, bool value) {
            setKey(name, value.ToString());
        }

        /// <summary>
        /// Writes value to settings.
        /// </summary>
        /// <remarks>
        /// Value must be saved by calling Save() method.
        /// </remarks>
        /// <param name="name">Key of the value.</param>
        /// <param name="value">Value to save.</param>
        public void Write(string name, double value) {
            setKey(name, value2string(value));
        }

        /// <summary>
        /// Reads value from settings.
        /// </summary>
        /// <param name="name">Key of the value.</param>
        /// <param name="defaultValue">Default value.</param>
        /// <returns>Value from settings or default if not found.</returns>
        public string Read(string name, string defaultValue) {
            return getKey(name, defaultValue);
        }

        /// <summary>
        /// Reads value from settings.
        /// </summary>
        /// <param name="name">Key of the value.</param>
        /// <param name="defaultValue">Default value.</param>
        /// <returns>Value from settings or default if not found.</returns>
        public int Read(string name, int defaultValue) {
            return int.Parse(getKey(name, defaultValue.ToString()));
        }

        /// <summary>
        /// Reads value from settings.
        /// </summary>
        /// <param name="name">Key of the value.</param>
        /// <param name="defaultValue">Default value.</param>
        /// <returns>Value from settings or default if not found.</returns>
        public bool Read(string name, bool defaultValue) {
            return bool.Parse(getKey(name, defaultValue.ToString()));
        }

        /// <summary>
        /// Reads value from settings.
        /// </summary>
        /// <param name="name">Key of the value.</param>
        /// <param name="defaultValue">Default value.</param>
        /// <returns>Value from settings or default if not found.</returns>
        public double Read(string name, double defaultValue) {
            return string2value(getKey(name,
                                       value2string(defaultValue)));
        }

        private void setKey(string key, string value) {
            if (config == null) {
                return;
            }
            KeyValueConfigurationElement _key =
                config.AppSettings.Settings[key];
            if (_key != null) {
                _key.Value = value;
            }
            else {
                config.AppSettings.Settings.Add(key, value);
            }
        }

        private string getKey(string key, string defaultValue) {
            if (config == null) {
                return defaultValue;
            }

            KeyValueConfigurationElement _key =
                config.AppSettings.Settings[key];

            if (_key != null) {
                return _key.Value;
            }

            return defaultValue;
        }

        private void decimalPointsChar() {
            double piValue = 0.1;
            string pi = piValue.ToString();
            if (pi[1] != ',') {
                return;
            }
            _comma = true;
        }

        private string value2string(double value) {
            string _string = value.ToString();

            if (_comma) {
                _string = _string.Replace(',', '.');
            }

            return _string;
        }

        private double string2value(string _string) {
            if (_comma) {
                _string = _string.Replace('.', ',');
            }

            return double.Parse(_string);
        }
    }
}
