using System;
using System.Globalization;
using Microsoft.Win32;

namespace Common.Misc {
	/// <summary>
	/// Named values kept under one key of the current user's registry. A value that is missing or
	/// does not read gives the default.
	/// </summary>
	public class RegistrySettings {
		private string _keyName;

		public RegistrySettings(string keyName) {
			_keyName = keyName;
		}

		public int GetInt(string name, int defaultValue) {
			int value;
			return int.TryParse(Read(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public double GetDouble(string name, double defaultValue) {
			double value;
			return double.TryParse(Read(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public bool GetBool(string name, bool defaultValue) {
			bool value;
			return bool.TryParse(Read(name), out value) ? value : defaultValue;
		}

		/// <summary>
		/// Stores an int, double or bool as text that the Get methods read back.
		/// </summary>
		public void SetValue(string name, object value) {
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(_keyName)) {
				key.SetValue(name, Convert.ToString(value, CultureInfo.InvariantCulture));
			}
		}

		private string Read(string name) {
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(_keyName)) {
				if (key == null) return null;
				return Convert.ToString(key.GetValue(name), CultureInfo.InvariantCulture);
			}
		}
	}
}
