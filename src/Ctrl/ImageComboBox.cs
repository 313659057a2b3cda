/*
 * Owner-drawn drop-down combo boxes whose entries draw and measure themselves. ImageComboBox
 * paints the background and focus, hands each ImageComboBoxItem to its own Draw, and widens the
 * drop-down to the widest measured item. ColorComboBox fills itself with one ColorComboBoxItem per
 * KnownColor, each painting a colour swatch beside its text, and maps the selection to and from a
 * Color. Items are matched by their ToString text, so ColorComboBoxItem's ToString must stay the
 * raw colour name that the Color setter searches for.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Common.Ctrl {
	public class ImageComboBox : ComboBox {
		private int _fittedWidth = 0;

		/// <summary>
		/// Owner-draw mode sends all painting through OnDrawItem, and an unsorted list keeps items
		/// in the order they were added.
		/// </summary>
		public ImageComboBox() {
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Font = SystemInformation.MenuFont;

			this.Sorted = false;
		}

		protected override void OnDrawItem(DrawItemEventArgs e) {
			if (!this.Enabled) {
				e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
			} else {
				e.DrawBackground();
			}
			e.DrawFocusRectangle();

			// Index -1 is the edit area with nothing selected, so the control's Text is drawn at
			// the top-left of the bounds.
			if (e.Index == -1) {
				using (SolidBrush brush = new SolidBrush(e.ForeColor)) {
					e.Graphics.DrawString(this.Text, e.Font, brush, e.Bounds.Location);
				}
				return;
			}

			// Items of any other type get only the background and focus rectangle, with no text.
			ImageComboBoxItem item = this.Items[e.Index] as ImageComboBoxItem;
			if (item != null) {
				item.Draw(e);
			}
			base.OnDrawItem(e);
		}

		protected override void OnDropDown(EventArgs e) {
			// The width is measured only on the first drop-down, from at most 50 items, and then
			// reused, so items added later do not change it.
			if (_fittedWidth == 0) {
				_fittedWidth = GetFittedWidth(50);
			}
			this.DropDownWidth = _fittedWidth;
			base.OnDropDown(e);
		}

		protected int GetFittedWidth() {
			return GetFittedWidth(-1);
		}

		/// <summary>
		/// Starts from the control's own width, so the result is never narrower than the box. A
		/// maxItems of -1 means every item. The counter drops once per item of any type, so 50
		/// stops after the fiftieth entry.
		/// </summary>
		protected int GetFittedWidth(int maxItems) {
			if (maxItems == -1) maxItems = Items.Count;
			int dropDownWidth = this.Width;

			using (Graphics g = this.CreateGraphics()) {
				int width;
				// Items of any other type are skipped, as in OnDrawItem, but still count.
				foreach (object obj in Items) {
					ImageComboBoxItem item = obj as ImageComboBoxItem;
					if (item != null) {
						width = item.GetRequiredWidth(g, this.Font);
						if (width > dropDownWidth) dropDownWidth = width;
					}
					if (--maxItems <= 0) break;
				}
			}
			return dropDownWidth;
		}

	}

	public class ColorComboBox : ImageComboBox {
		public ColorComboBox() {
			Initialize();
		}

		/// <summary>
		/// Adds one entry per KnownColor value in enum order, and each further call appends another
		/// full set.
		/// </summary>
		public void Initialize() {
			foreach (KnownColor color in Enum.GetValues(typeof(KnownColor))) {
				this.Items.Add(new ColorComboBoxItem(Color.FromKnownColor(color)));
			}
		}

		public Color Color {
			get {
				ColorComboBoxItem item = this.SelectedItem as ColorComboBoxItem;
				// With nothing selected, the getter reports Black.
				if (item == null) return Color.Black;
				return item.Color;
			}
			set {
				// FindStringExact compares against each item's ToString, which is the colour's
				// Name. A name not in the list gives -1, which clears the selection.
				this.SelectedIndex = this.FindStringExact(value.Name);
			}
		}
	}

	public class ImageComboBoxItem {
		/// <summary>
		/// Holds the value that ToString, measuring and drawing all read, so it must be set before
		/// the item is listed or drawn.
		/// </summary>
		protected object _data;

		public ImageComboBoxItem() { }

		public object Data {
			get { return _data; }
			set { _data = value; }
		}

		public override string ToString() {
			return _data.ToString();
		}

		public virtual int GetRequiredWidth(Graphics g, Font f) {
			return g.MeasureString(_data.ToString(), f).ToSize().Width;
		}

		public virtual void Draw(DrawItemEventArgs e) {
			using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap)) {
				sf.LineAlignment = StringAlignment.Center;
				using (SolidBrush brush = new SolidBrush(e.ForeColor)) {
					e.Graphics.DrawString(_data.ToString(), e.Font, brush, e.Bounds, sf);
				}
			}
		}
	}

	public class ColorComboBoxItem : ImageComboBoxItem {
		public ColorComboBoxItem(Color color) {
			this._data = color;
		}

		public Color Color {
			get { return (Color)_data; }
			set { _data = value; }
		}

		public string Text {
			get { return Common.Misc.Util.ProperSpace(Color.Name); }
		}

		public override string ToString() {
			return Color.Name;
		}

		public override int GetRequiredWidth(Graphics g, Font f) {
			// The extra 20 pixels match the swatch column, since Draw starts the text at X = 20.
			return g.MeasureString(this.Text, f).ToSize().Width + 20;
		}

		public override void Draw(DrawItemEventArgs e) {
			// Builds the swatch: bounds of height 16 become 15, the width is set to 17, and
			// Inflate(-1, -1) shrinks it to a 15 by 13 box one pixel inside the top-left corner.
			Rectangle rect = e.Bounds;
			rect.Height -= 1;
			rect.Width = 17;
			rect.Inflate(-1, -1);
			using (SolidBrush brush = new SolidBrush(this.Color)) {
				e.Graphics.FillRectangle(brush, rect);
			}
			using (Pen pen = new Pen(SystemColors.ControlDark)) {
				e.Graphics.DrawRectangle(pen, rect);
			}

			rect = e.Bounds;
			rect.X = 20;
			// Centres one line of text, so bounds of height 18 with a 14-pixel font move the text
			// down 2 pixels.
			rect.Y += (rect.Height - e.Font.Height) / 2;
			using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap)) {
				using (SolidBrush brush = new SolidBrush(e.ForeColor)) {
					e.Graphics.DrawString(Text, e.Font, brush, rect, sf);
				}
			}
		}
	}
}
