namespace FormAutomater
{
    using System;
    using System.Windows.Forms;

    public static class LocalExtensions {
        /// <summary>
        /// Selects an object in combobox.
        /// </summary>
        /// <param name="cb">The combobox to select an item in</param>
        /// <param name="ob">The object we want to select.</param>
        public static void SelectIndexOf(this ComboBox cb, Object ob) {
            // IndexOf returns -1 when the object is not in the list, which clears the selection
            // instead of failing.
            cb.SelectedIndex = cb.Items.IndexOf(ob);
        }
    }
}
