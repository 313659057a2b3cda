/*
 * Shows a unit-conversion dialog: the user picks a unit type, a source value and a source unit,
 * and the list view shows that value converted into the units of that type. Choosing a type or
 * toggling the common-units box rebuilds the source-unit list through PopulateUnitContext.
 * Changing the value or the source unit runs EvaluateUnit again, while changing the digit count
 * only reformats the last results. Settings are read from _reg when the form loads and written
 * back when it closes. _currentUnit stays null until a unit type is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.Forms {
	public partial class UnitConversionForm : Common.Forms.PersistentForm {

		/// <summary>
		/// The selected unit type; the handlers return early while it is null.
		/// </summary>
		Unit _currentUnit = null;
		/// <summary>
		/// The last conversion results keyed by unit name, which PopulateResult lists in key order.
		/// </summary>
		SortedList<string, double> _resultList;


		public UnitConversionForm() {
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			cmbUnitType.Items.Clear();
			cmbUnitType.Items.AddRange(AllUnits.Instance.GetAllUnitTypes());

			lvwDest.View = View.Details;
			lvwDest.Columns.Add("Unit", 150);
			// A width of -2 lets the ListView size the column automatically.
			lvwDest.Columns.Add("Value", -2);
			lvwDest.AllowDrop = false;
			lvwDest.HideSelection = false;
			lvwDest.FullRowSelect = true;
			lvwDest.HeaderStyle = ColumnHeaderStyle.Nonclickable;

			// Order matters here. Selecting the type fires cmbUnitType_SelectedIndexChanged, which
			// fills the source-unit list, and the check box may rebuild that list again, so the
			// saved source unit is restored only after both. A stored -1 leaves nothing selected,
			// and an index past the end falls back to 0.
			int index = _reg.GetInt("UnitType", -1);
			if (index >= cmbUnitType.Items.Count) index = 0;
			cmbUnitType.SelectedIndex = index;

			txtSource.Value = _reg.GetDouble("SourceValue", 1);
			chkUseCommon.Checked = _reg.GetBool("UseCommon", true);
			index = _reg.GetInt("SourceUnit", -1);
			if (index >= cmbSourceUnit.Items.Count) index = 0;
			cmbSourceUnit.SelectedIndex = index;
			txtDigits.Value = _reg.GetInt("ShowDigits", 5);
		}

		protected override void OnClosed(EventArgs e) {
			// Indexes are saved as they are, -1 included, and restored by position, so they depend
			// on the units list keeping its order.
			_reg.SetValue("UnitType", cmbUnitType.SelectedIndex);
			_reg.SetValue("SourceValue", txtSource.Value);
			_reg.SetValue("UseCommon", chkUseCommon.Checked);
			_reg.SetValue("SourceUnit", cmbSourceUnit.SelectedIndex);
			_reg.SetValue("ShowDigits", txtDigits.Value);
			base.OnClosed(e);
		}

		private void PopulateUnitType() {
			int index = cmbUnitType.SelectedIndex;
			cmbUnitType.Items.Clear();
			cmbUnitType.Items.AddRange(AllUnits.Instance.GetAllUnitTypes());
			// Clamps the old index, so -1 becomes 0 and an index past the new end also becomes 0.
			if (cmbUnitType.Items.Count > 0) cmbUnitType.SelectedIndex = index < cmbUnitType.Items.Count ? Math.Max(index, 0) : 0;
		}

		private void PopulateUnitContext() {
			// When the units file changes, it is parsed again and the unit-type list is rebuilt.
			// Rebuilding keeps the user's type choice where the new list still has that index.
			if (AllUnits.Instance.UnitFileChanged) {
				AllUnits.Instance.UnitFileChanged = false;
				AllUnits.Instance.ParseUnits();
				this.PopulateUnitType();
			}

			int index = cmbUnitType.SelectedIndex;
			if (index == -1) return;
			_currentUnit = AllUnits.Instance[index];

			// Set before GetUnitNames so that the source-unit list follows the check box.
			_currentUnit.UseCommon = chkUseCommon.Checked;

			cmbSourceUnit.Items.Clear();
			cmbSourceUnit.Items.AddRange(_currentUnit.GetUnitNames());
			if (cmbSourceUnit.Items.Count > 0) cmbSourceUnit.SelectedIndex = 0;

			// Syncs the unit's source index with the combo box before evaluating, giving -1 when
			// the type has no units.
			_currentUnit.SourceUnitIndex = cmbSourceUnit.SelectedIndex;

			this.EvaluateUnit();
		}

		private void EvaluateUnit() {
			if (this._currentUnit == null) return;
			_resultList = this._currentUnit.Evaluate(txtSource.Value);
			if (_resultList == null) return;
			this.PopulateResult();
		}

		private void PopulateResult() {
			if (this._resultList == null) return;
			String spec = "#,##0.00";
			// Always shows at least two decimals, and each digit above 2 adds an optional place.
			// For example, 5 gives "#,##0.00###", so 1234.5 shows as 1,234.50 and 0.123456 as
			// 0.12346.
			if (txtDigits.Value > 2) spec += new string('#', txtDigits.Value - 2);
			lvwDest.Items.Clear();
			ListViewItem item;
			foreach (String s in _resultList.Keys) {
				item = lvwDest.Items.Add(s);
				item.SubItems.Add(_resultList[s].ToString(spec));
			}
		}

		private void btnClose_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void cmbUnitType_SelectedIndexChanged(object sender, EventArgs e) {
			this.PopulateUnitContext();
		}

		private void txtSource_TextChanged(object sender, EventArgs e) {
			this.EvaluateUnit();
		}

		private void cmbSourceUnit_SelectedIndexChanged(object sender, EventArgs e) {
			if (_currentUnit == null) return;
			// Returns early when the unit already has this source index, so no evaluation runs.
			if (_currentUnit.SourceUnitIndex == cmbSourceUnit.SelectedIndex) return;
			_currentUnit.SourceUnitIndex = cmbSourceUnit.SelectedIndex;

			this.EvaluateUnit();
		}

		private void txtDigits_TextChanged(object sender, EventArgs e) {
			// Only reformats the cached results; no conversion is run.
			this.PopulateResult();
		}

		private void chkUseCommon_CheckedChanged(object sender, EventArgs e) {
			this.PopulateUnitContext();
		}

		private void lnkCustomize_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The path is the application folder path with units.txt appended directly, and it is
			// handed to StartProcess.
			string file = Common.Misc.Util.AppPath() + @"units.txt";
			Common.Misc.Util.StartProcess(file);

		}

	}
}
