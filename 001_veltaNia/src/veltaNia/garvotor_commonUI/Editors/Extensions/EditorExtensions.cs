/*
 * Replaces a DevExpress combo box item's list inside one BeginInit/EndInit batch, putting back the
 * buttons it had beforehand.
 */
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.Linq;

namespace veltaNia.garvotor_commonUI.Editors.Extensions {
	
	public static class EditorExtensions {

		public static void ReinitializeItems(this RepositoryItemComboBox comboBox, IEnumerable<object> items) {
			// Arrange
			var defaultButtons = comboBox.Buttons.ToArray();

			// Act
			comboBox.BeginInit();
			comboBox.Items.Clear();
			comboBox.Items.AddRange(items.ToArray());
			// Re-adds the button array copied before BeginInit, so the buttons match their earlier
			// state.
			comboBox.Buttons.Clear();
			comboBox.Buttons.AddRange(defaultButtons);
			comboBox.EndInit();
		}
	}
}
