using System;
using System.Drawing;
using System.Windows.Forms;
using Common.Ctrl;
using Common.Forms;

namespace Example {
	/// <summary>
	/// The short example: a window that hosts the library's combo boxes and opens its Unit
	/// Conversion dialog.
	/// </summary>
	static class Program {
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Form form = new Form();
			form.Text = "Common Example";

			ColorComboBox colors = new ColorComboBox();
			colors.SetBounds(12, 12, 200, 21);
			colors.SelectedIndexChanged += delegate {
				// A form can't take a transparent colour, so those are passed over.
				if (colors.Color.A == 255) form.BackColor = colors.Color;
			};

			ImageComboBox images = new ImageComboBox();
			images.SetBounds(12, 45, 200, 21);
			foreach (string text in new string[] { "Short", "A longer item", "The longest item, wider than the box itself" }) {
				ImageComboBoxItem item = new ImageComboBoxItem();
				item.Data = text;
				images.Items.Add(item);
			}

			Button button = new Button();
			button.Text = "Unit Conversion...";
			button.SetBounds(12, 80, 200, 25);
			button.Click += delegate {
				using (UnitConversionForm dialog = new UnitConversionForm()) {
					dialog.ShowDialog(form);
				}
			};

			form.Controls.AddRange(new Control[] { colors, images, button });
			Application.Run(form);
		}
	}
}
