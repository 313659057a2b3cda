using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace Common.Misc {
	public static class Util {
		/// <summary>
		/// Puts a space between the words of a run-together name: "ActiveBorder" gives "Active Border".
		/// </summary>
		public static string ProperSpace(string name) {
			return Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
		}

		/// <summary>
		/// The folder that holds the program's files, ending in a directory separator.
		/// </summary>
		public static string AppPath() {
			string path = AppDomain.CurrentDomain.BaseDirectory;
			if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) path += Path.DirectorySeparatorChar;
			return path;
		}

		/// <summary>
		/// Opens a file with the desktop's program for it. Mono's Process.Start(file) never reaches
		/// xdg-open, so on Unix it is called by name.
		/// </summary>
		public static void StartProcess(string file) {
			if (Environment.OSVersion.Platform == PlatformID.Unix) {
				Process.Start("xdg-open", "\"" + file + "\"");
			} else {
				Process.Start(file);
			}
		}
	}
}
