using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Common.Misc;

namespace Common.Forms {
	/// <summary>
	/// The unit types read from units.txt in the program's folder. The file is watched, and
	/// UnitFileChanged turns true when it is written or replaced.
	/// </summary>
	public class AllUnits {
		private static AllUnits _instance = null;
		private List<Unit> _units = new List<Unit>();
		private FileSystemWatcher _watcher;
		private volatile bool _unitFileChanged = false;

		private AllUnits() {
			ParseUnits();
			_watcher = new FileSystemWatcher(Util.AppPath(), "units.txt");
			_watcher.Changed += new FileSystemEventHandler(OnUnitFileChanged);
			_watcher.Created += new FileSystemEventHandler(OnUnitFileChanged);
			_watcher.Renamed += new RenamedEventHandler(OnUnitFileChanged);
			_watcher.EnableRaisingEvents = true;
		}

		public static AllUnits Instance {
			get {
				if (_instance == null) _instance = new AllUnits();
				return _instance;
			}
		}

		public bool UnitFileChanged {
			get { return _unitFileChanged; }
			set { _unitFileChanged = value; }
		}

		public Unit this[int index] {
			get { return _units[index]; }
		}

		public Unit[] GetAllUnitTypes() {
			return _units.ToArray();
		}

		/// <summary>
		/// Reads units.txt again: a "[Type]" line starts a unit type, and each "Name = factor" line
		/// after it adds a unit, common when its name starts with '*'. Blank lines, lines starting
		/// with '#' and lines that do not read are skipped; a missing file gives no types.
		/// </summary>
		public void ParseUnits() {
			List<Unit> units = new List<Unit>();
			string file = Util.AppPath() + "units.txt";
			if (File.Exists(file)) {
				Unit unit = null;
				foreach (string text in File.ReadAllLines(file)) {
					string line = text.Trim();
					if (line.Length == 0 || line.StartsWith("#")) continue;
					if (line.StartsWith("[") && line.EndsWith("]")) {
						unit = new Unit(line.Substring(1, line.Length - 2).Trim());
						units.Add(unit);
						continue;
					}
					int equals = line.IndexOf('=');
					double factor;
					if (unit == null || equals < 0 || !double.TryParse(line.Substring(equals + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out factor)) continue;
					string name = line.Substring(0, equals).Trim();
					unit.Add(name.TrimStart('*').Trim(), factor, name.StartsWith("*"));
				}
			}
			_units = units;
		}

		private void OnUnitFileChanged(object sender, FileSystemEventArgs e) {
			_unitFileChanged = true;
		}
	}

	/// <summary>
	/// One unit type. Each unit's factor is its size in the type's base unit.
	/// </summary>
	public class Unit {
		private class Entry {
			public string Name;
			public double Factor;
			public bool Common;
		}

		private string _name;
		private List<Entry> _entries = new List<Entry>();
		private bool _useCommon = false;
		private int _sourceUnitIndex = -1;

		public Unit(string name) {
			_name = name;
		}

		/// <summary>
		/// Whether the unit list holds only the common units or all of them.
		/// </summary>
		public bool UseCommon {
			get { return _useCommon; }
			set { _useCommon = value; }
		}

		/// <summary>
		/// The index in the unit list of the unit the value is given in.
		/// </summary>
		public int SourceUnitIndex {
			get { return _sourceUnitIndex; }
			set { _sourceUnitIndex = value; }
		}

		internal void Add(string name, double factor, bool common) {
			Entry entry = new Entry();
			entry.Name = name;
			entry.Factor = factor;
			entry.Common = common;
			_entries.Add(entry);
		}

		private List<Entry> GetUnitList() {
			if (!_useCommon) return _entries;
			return _entries.FindAll(delegate(Entry entry) { return entry.Common; });
		}

		public string[] GetUnitNames() {
			return GetUnitList().ConvertAll(delegate(Entry entry) { return entry.Name; }).ToArray();
		}

		/// <summary>
		/// Converts the value, given in the source unit, into every unit of the list; null when
		/// SourceUnitIndex is not an index of the list.
		/// </summary>
		public SortedList<string, double> Evaluate(double value) {
			List<Entry> list = GetUnitList();
			if (_sourceUnitIndex < 0 || _sourceUnitIndex >= list.Count) return null;
			double baseValue = value * list[_sourceUnitIndex].Factor;
			SortedList<string, double> result = new SortedList<string, double>();
			foreach (Entry entry in list) {
				result[entry.Name] = baseValue / entry.Factor;
			}
			return result;
		}

		public override string ToString() {
			return _name;
		}
	}
}
