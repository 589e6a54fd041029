using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Funzioni di supporto comuni alle pagine del plug-in.
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// Seleziona nel ComboBox la voce il cui indice è il valore della funzione.
        /// </summary>
        public static void InitComboBoxFunction(byte function, ref ComboBox comboBox)
        {
            comboBox.SelectedIndex = function;
        }

        /// <summary>
        /// Ritorna l'indice della voce selezionata nel ComboBox come valore della funzione.
        /// </summary>
        public static byte GetComboBoxFunction(ComboBox comboBox)
        {
            return (byte)comboBox.SelectedIndex;
        }
    }
}
