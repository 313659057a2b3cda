/*
 * Tests for the number text boxes and the library's combo boxes. They set the Text or Value of
 * each control and read back what the control reports. The two helpers build an ImageComboBox 100
 * pixels wide from plain strings and measure how wide its list becomes when shown.
 */
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Common.Ctrl;
using Xunit;

namespace Common.Tests {
	public class ControlTests {
		/// <summary>
		/// The combo box is placed on a real form and dropped down, and Application.DoEvents lets
		/// the drop-down handling run before DropDownWidth is read. Disposing the form also
		/// disposes the combo box it holds.
		/// </summary>
		private static int DroppedDownWidth(ImageComboBox combo) {
			using (Form form = new Form()) {
				form.Controls.Add(combo);
				form.Show();
				combo.DroppedDown = true;
				Application.DoEvents();
				combo.DroppedDown = false;
				return combo.DropDownWidth;
			}
		}

		private static ImageComboBox Combo(params string[] texts) {
			ImageComboBox combo = new ImageComboBox();
			combo.Width = 100;
			foreach (string text in texts) {
				ImageComboBoxItem item = new ImageComboBoxItem();
				item.Data = text;
				combo.Items.Add(item);
			}
			return combo;
		}

		[Fact]
		public void NumberBoxesHoldTheTypedNumberWithinTheirBounds() {
			// DoubleTextBox parses and prints with the current culture, so the invariant culture
			// keeps "2.5" and "0.25" using a dot.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			IntTextBox digits = new IntTextBox();
			digits.MinValue = 1;
			digits.MaxValue = 50;
			digits.Text = "12";
			Assert.Equal(12, digits.Value);
			digits.Text = "99";
			Assert.Equal(50, digits.Value);
			digits.Text = "abc";
			// Text that does not parse reads as 0, which is then raised to MinValue, so the result
			// is 1.
			Assert.Equal(1, digits.Value);
			digits.Value = 7;
			Assert.Equal("7", digits.Text);

			DoubleTextBox value = new DoubleTextBox();
			value.MaxValue = 10;
			value.Text = "2.5";
			Assert.Equal(2.5, value.Value);
			value.Text = "1e6";
			Assert.Equal(10, value.Value);
			value.Text = "x";
			// MinValue is still double.MinValue, so the 0 from unparsable text stays 0.
			Assert.Equal(0, value.Value);
			value.Value = 0.25;
			Assert.Equal("0.25", value.Text);
		}

		[Fact]
		public void DropDownIsAsWideAsTheWidestOfTheFirstFiftyItems() {
			ImageComboBox combo = Combo("Short", new string('W', 60));
			bool raised = false;
			combo.DropDown += delegate { raised = true; };
			// Sixty W characters are wider than the 100-pixel box, so the list has to grow beyond
			// it.
			Assert.True(DroppedDownWidth(combo) > 100);
			Assert.True(raised);

			string[] texts = new string[51];
			for (int i = 0; i < 50; i++) texts[i] = "A";
			texts[50] = new string('W', 60);
			// The wide item sits at index 50, just past the first fifty items, so it is not
			// measured and the width stays 100.
			Assert.Equal(100, DroppedDownWidth(Combo(texts)));
		}

		[Fact]
		public void ColorComboBoxSelectsNamedColorsAndSpacesTheirNames() {
			ColorComboBox combo = new ColorComboBox();
			Assert.Equal(System.Enum.GetValues(typeof(KnownColor)).Length, combo.Items.Count);
			Assert.Equal("Active Border", ((ColorComboBoxItem)combo.Items[0]).Text);
			Assert.Equal("Light Goldenrod Yellow", new ColorComboBoxItem(Color.LightGoldenrodYellow).Text);

			combo.Color = Color.Tomato;
			Assert.Equal(Color.Tomato, combo.Color);
			// KnownColor.ActiveBorder has the value 1, so each colour's index in the list is its
			// enum value minus one.
			Assert.Equal((int)KnownColor.Tomato - 1, combo.SelectedIndex);

			combo.Color = Color.FromArgb(1, 2, 3);
			Assert.Equal(-1, combo.SelectedIndex);
			// A colour built from ARGB is not a named colour, so nothing is selected and Color
			// reads as Black.
			Assert.Equal(Color.Black, combo.Color);
		}
	}
}
