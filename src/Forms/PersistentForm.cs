using System.Windows.Forms;
using Common.Misc;

namespace Common.Forms {
	/// <summary>
	/// A form whose subclasses keep their settings in the current user's registry, under a key
	/// named after the form class.
	/// </summary>
	public class PersistentForm : Form {
		protected RegistrySettings _reg;

		public PersistentForm() {
			_reg = new RegistrySettings(@"Software\Common\" + this.GetType().Name);
		}
	}
}
