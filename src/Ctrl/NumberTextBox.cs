using System;
using System.Windows.Forms;

namespace Common.Ctrl {
	/// <summary>
	/// Text box whose Value is the whole number typed, held within MinValue..MaxValue; text that is
	/// not a number reads as 0, held the same way.
	/// </summary>
	public class IntTextBox : TextBox {
		private int _minValue = int.MinValue;
		private int _maxValue = int.MaxValue;

		public int MinValue {
			get { return _minValue; }
			set { _minValue = value; }
		}

		public int MaxValue {
			get { return _maxValue; }
			set { _maxValue = value; }
		}

		public int Value {
			get {
				int value;
				int.TryParse(this.Text, out value);
				return Math.Min(Math.Max(value, _minValue), _maxValue);
			}
			set { this.Text = value.ToString(); }
		}
	}

	/// <summary>
	/// Text box whose Value is the number typed, held within MinValue..MaxValue; text that is not a
	/// number reads as 0, held the same way.
	/// </summary>
	public class DoubleTextBox : TextBox {
		private double _minValue = double.MinValue;
		private double _maxValue = double.MaxValue;

		public double MinValue {
			get { return _minValue; }
			set { _minValue = value; }
		}

		public double MaxValue {
			get { return _maxValue; }
			set { _maxValue = value; }
		}

		public double Value {
			get {
				double value;
				double.TryParse(this.Text, out value);
				return Math.Min(Math.Max(value, _minValue), _maxValue);
			}
			set { this.Text = value.ToString(); }
		}
	}
}
