/*
 * Dialog letting the user choose whether custom list entries sit above or below the built-in
 * lists, by editing the flag on the shared AppLocalCurrentContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AppAllEnglishWords;
using AppObjectsAndFunctions;

namespace AppAllEnglishWords
{
    /// <summary>
    /// Interaction logic for Change.xaml
    /// </summary>
    public partial class Change : Window
    {
        /// <summary>
        /// Mirrors the stored flag into the radio buttons, so the dialog opens showing the current
        /// choice.
        /// </summary>
        public Change()
        {
            InitializeComponent();
            this.Icon = AppPrimaryDefs.ICON;
            if (AppLocalCurrentContext.GetInstance().CustomPredefinedListAboveOrBelow == true)
            {
                this.rdoCustomPredefinedAbove.IsChecked = true;
            }
            else
            {
                this.rdoCustomPredefinedBelow.IsChecked = true;
            }
        }

        /// <summary>
        /// Stores whether Above is checked; the lists are rebuilt in the new order only at the next
        /// fill.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            bool rdoCustomPredefinedClicked = rdoCustomPredefinedAbove.IsChecked.Value;
            AppLocalCurrentContext.GetInstance().CustomPredefinedListAboveOrBelow = rdoCustomPredefinedClicked;
            this.Close();
        }

        private void rdoCustomPredefinedBelow_Checked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Escape closes the dialog without saving.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        
    }
}
