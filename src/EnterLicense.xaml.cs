/*
 * Lets the user type a licence key and register it. Register hands the key to LicenseServer and,
 * when activation is refused, shows a warning without tracing. Cancel or the Escape key closes the
 * window.
 */
using System.Windows;
using System.Windows.Input;
using AppObjectsAndFunctions;

namespace AppAllEnglishWords
{
    /// <summary>
    /// Interaction logic for EnterLicense.xaml
    /// </summary>
    public partial class EnterLicense : Window
    {
        private MainWindow parentWindow;
        private AppError error;

        public EnterLicense(MainWindow parentWindow)
        {
            InitializeComponent();
            this.Icon = AppPrimaryDefs.ICON;
            this.parentWindow = parentWindow;
        }

        public MainWindow ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow = value; }
        }

        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            LicenseServer licenseServer = new LicenseServer();
            // An accepted key does nothing further here, and the window stays open.
            if (!licenseServer.ActivateLicense(this.txtLicenseKey.Text))
            {
                // The details text is passed both as shown details and as full details, since this
                // error is only shown, never traced.
                error = new AppError(AppLocalDefinitions.ERROR_GUI_THE_LICENSE_KEY_WAS_NOT_ACCEPTED,
                    AppPrimaryDefs.ERROR_TYPE_WARNING,
                    AppLocalDefinitions.ERROR_GUI_THE_LICENSE_KEY_WAS_NOT_ACCEPTED_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_THE_LICENSE_KEY_WAS_NOT_ACCEPTED_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_THE_LICENSE_KEY_WAS_NOT_ACCEPTED_TEXT);
                error.HandleError(true, false);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Any other key released over the window is ignored.
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
    }
}
