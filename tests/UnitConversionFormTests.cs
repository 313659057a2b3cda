/*
 * Tests that drive UnitConversionForm through its controls, found by name, and check the results
 * shown in its list view. They also check the units file parser. The constructor runs before each
 * test and clears the form's saved settings, so every dialog starts from its defaults. The tests
 * share that registry key, units.txt and the AllUnits singleton, so parallel runs are turned off.
 * Most expected numbers depend on the first type in the shipped units file, which has 11 units, 8
 * of them common, including Meters, Kilometers and Nautical Miles.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common.Forms;
using Common.Misc;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Tests {
	public class UnitConversionFormTests {
		/// <summary>
		/// This is the key PersistentForm builds: Software\Common\ followed by the form's class
		/// name.
		/// </summary>
		private const string KeyName = @"Software\Common\UnitConversionForm";
		private static readonly string UnitsFile = Util.AppPath() + "units.txt";

		public UnitConversionFormTests() {
			// Passing false means no exception is thrown when the key does not exist yet.
			Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
		}

		/// <summary>
		/// The invariant culture fixes the number format expected in the results, such as
		/// "2,500.00". Show followed by DoEvents lets the form finish loading before the test uses
		/// it.
		/// </summary>
		private static UnitConversionForm Open() {
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			UnitConversionForm form = new UnitConversionForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static T Find<T>(Form form, string name) where T : Control {
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// The row is matched on the unit name in its first column, and the converted value is read
		/// from its second column. The helper returns null when the unit is not listed.
		/// </summary>
		private static string Result(Form form, string unit) {
			ListViewItem item = Find<ListView>(form, "lvwDest").FindItemWithText(unit, false, 0, false);
			return item == null ? null : item.SubItems[1].Text;
		}

		/// <summary>
		/// The original file is written back and parsed again even if the action throws, so later
		/// tests see the default unit types.
		/// </summary>
		private static void WithUnitsFile(string text, Action action) {
			string original = File.ReadAllText(UnitsFile);
			try {
				File.WriteAllText(UnitsFile, text);
				action();
			} finally {
				File.WriteAllText(UnitsFile, original);
				AllUnits.Instance.ParseUnits();
			}
		}

		[Fact]
		public void ConvertsValueIntoEveryUnitOfTheType() {
			using (UnitConversionForm form = Open()) {
				Find<ComboBox>(form, "cmbUnitType").SelectedIndex = 0;
				Find<TextBox>(form, "txtSource").Text = "2.5";
				Find<ComboBox>(form, "cmbSourceUnit").SelectedItem = "Kilometers";
				// 2.5 kilometres is 2.5 × 1000 = 2500 in the base unit, and Meters has factor 1,
				// so it shows 2,500.00.
				Assert.Equal("2,500.00", Result(form, "Meters"));
				Assert.Equal("2.50", Result(form, "Kilometers"));
			}
		}

		[Fact]
		public void CommonUnitsOnlyListsTheCommonUnits() {
			using (UnitConversionForm form = Open()) {
				Find<ComboBox>(form, "cmbUnitType").SelectedIndex = 0;
				CheckBox common = Find<CheckBox>(form, "chkUseCommon");
				common.Checked = true;
				Assert.Equal(8, Find<ComboBox>(form, "cmbSourceUnit").Items.Count);
				Assert.Equal(8, Find<ListView>(form, "lvwDest").Items.Count);
				Assert.Null(Result(form, "Nautical Miles"));
				common.Checked = false;
				Assert.Equal(11, Find<ComboBox>(form, "cmbSourceUnit").Items.Count);
				// 0.00054 is 1 / 1852 rounded, which matches the 1852 metres per nautical mile
				// that the last test expects.
				Assert.Equal("0.00054", Result(form, "Nautical Miles"));
			}
		}

		[Fact]
		public void ShowDigitsAddsDecimalsBeyondTwoUpToFifty() {
			using (UnitConversionForm form = Open()) {
				Find<ComboBox>(form, "cmbUnitType").SelectedIndex = 0;
				Find<TextBox>(form, "txtSource").Text = "1.23456789";
				TextBox digits = Find<TextBox>(form, "txtDigits");
				digits.Text = "5";
				Assert.Equal("1.23457", Result(form, "Meters"));
				digits.Text = "0";
				Assert.Equal("1.23", Result(form, "Meters"));
				digits.Text = "99";
				Assert.Equal("1.23456789", Result(form, "Meters"));
			}
		}

		[Fact]
		public void CloseSavesSettingsThatTheNextDialogRestores() {
			using (UnitConversionForm form = Open()) {
				Find<ComboBox>(form, "cmbUnitType").SelectedIndex = 2;
				Find<CheckBox>(form, "chkUseCommon").Checked = false;
				Find<ComboBox>(form, "cmbSourceUnit").SelectedIndex = 6;
				Find<TextBox>(form, "txtSource").Text = "3.5";
				Find<TextBox>(form, "txtDigits").Text = "7";
				// The Close button hides the dialog and saves its settings, which the second
				// dialog then reads back.
				Find<Button>(form, "btnClose").PerformClick();
				Assert.False(form.Visible);
			}
			using (UnitConversionForm form = Open()) {
				Assert.Equal(2, Find<ComboBox>(form, "cmbUnitType").SelectedIndex);
				Assert.False(Find<CheckBox>(form, "chkUseCommon").Checked);
				Assert.Equal(6, Find<ComboBox>(form, "cmbSourceUnit").SelectedIndex);
				Assert.Equal("3.5", Find<TextBox>(form, "txtSource").Text);
				Assert.Equal("7", Find<TextBox>(form, "txtDigits").Text);
			}
		}

		[Fact]
		public void SavedIndexPastTheEndFallsBackToTheFirst() {
			RegistrySettings reg = new RegistrySettings(KeyName);
			// SetValue stores 99 as text. This is past the end of both lists, so the form falls
			// back to index 0.
			reg.SetValue("UnitType", 99);
			reg.SetValue("SourceUnit", 99);
			using (UnitConversionForm form = Open()) {
				Assert.Equal(0, Find<ComboBox>(form, "cmbUnitType").SelectedIndex);
				Assert.Equal(0, Find<ComboBox>(form, "cmbSourceUnit").SelectedIndex);
			}
		}

		[Fact]
		public void ChangedUnitsFileIsReadAgainKeepingTheChosenType() {
			using (UnitConversionForm form = Open()) {
				ComboBox unitType = Find<ComboBox>(form, "cmbUnitType");
				unitType.SelectedIndex = 1;
				WithUnitsFile("[Alpha]\n*A = 1\n[Beta]\n*B = 1\n*C = 4\n", delegate {
					DateTime end = DateTime.Now.AddSeconds(10);
					while (!AllUnits.Instance.UnitFileChanged && DateTime.Now < end) Thread.Sleep(50);
					Find<CheckBox>(form, "chkUseCommon").Checked = false;
					Assert.Equal(2, unitType.Items.Count);
					Assert.Equal("Beta", unitType.Text);
					// Assuming a value of 1 given in B (factor 1), C's factor of 4 gives 1 × 1 / 4
					// = 0.25.
					Assert.Equal("0.25", Result(form, "C"));
				});
			}
		}

		[Fact]
		public void UnitsFileMarksCommonUnitsAndSkipsLinesThatDoNotRead() {
			// The parser skips the comment line, the blank line, "not a unit" (which has no '=')
			// and "C = x" (whose factor does not parse). Beta still counts as a type even though
			// it has no units, which gives two types.
			WithUnitsFile("# comment\n[Alpha]\n*A = 1\nB = 0.5\nnot a unit\nC = x\n\n[Beta]\n", delegate {
				AllUnits.Instance.ParseUnits();
				Assert.Equal(2, AllUnits.Instance.GetAllUnitTypes().Length);
				Unit alpha = AllUnits.Instance[0];
				Assert.Equal("Alpha", alpha.ToString());
				Assert.Equal(new string[] { "A", "B" }, alpha.GetUnitNames());
				alpha.UseCommon = true;
				Assert.Equal(new string[] { "A" }, alpha.GetUnitNames());
			});
		}

		[Fact]
		public void EvaluateGivesNullWhenTheSourceUnitIsNotInTheList() {
			// Index 8 is past the end of the 8 common units, so Evaluate returns null. In the full
			// list of 11 it is Nautical Miles, so 1 × 1852 divided by the Meters factor of 1 gives
			// 1852.
			Unit length = AllUnits.Instance[0];
			length.UseCommon = true;
			length.SourceUnitIndex = 8;
			Assert.Null(length.Evaluate(1));
			length.UseCommon = false;
			Assert.Equal(1852, length.Evaluate(1)["Meters"]);
		}
	}
}
