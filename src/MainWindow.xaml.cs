/*
 * Main application window. The constructor sets the icon and a title that depends on the license
 * state, and creates the custom word lists directory if it is missing. It then reads the placement
 * setting from the settings file into AppLocalCurrentContext, fills the action combo box with five
 * entries and opens a search tab with no close button. The browse button adds a new tab for the
 * selected action, while picking one of the two folder entries in the combo box opens that folder
 * at once. Each tab's user control gets this window and its own TabItem. On closing,
 * AppSettingsOperations writes the setting back to the same file the constructor reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Diagnostics;
using System.Speech.Synthesis;
using AppAllEnglishWords.UserControls;
using System.Collections;
using AppObjectsAndFunctions;
using System.Windows.Media.Imaging;
using System.Threading;
namespace AppAllEnglishWords
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Private Members ( 1 )

        /// <summary>
        /// Holds the most recent AppError built by a handler; each catch replaces it and then calls
        /// HandleError(true, false) on it.
        /// </summary>
        private AppError error;


        #endregion Private Members

        #region Constructors/Destructors ( 1 )

        public MainWindow()
        {
            InitializeComponent();

            string folder = AppPrimaryCurrentContext.GetInstance().WorkingFolder;

            // The icon is decoded from the relative resource stream and stored in
            // AppPrimaryDefs.ICON before being assigned to this window.
            AppPrimaryDefs.ICON = BitmapFrame.Create(Application.GetResourceStream(new Uri("AllEnglishWords.ico", UriKind.Relative)).Stream);

            this.Icon = AppPrimaryDefs.ICON;

            this.Title = AppPrimaryDefs.APPLICATION_NAME + " " + AppPrimaryDefs.APPLICATION_VERSION;

            // The else-if tests the exact opposite of the if, so one of the two branches always
            // runs. If either PrimaryA or ActiveLicenseKey is empty, the license prompt is
            // appended; otherwise PrimaryBType followed by " License" is appended.
            if (AppPrimaryCurrentContext.GetInstance().PrimaryA.Equals(String.Empty) || AppCurrentContext.GetInstance().ActiveLicenseKey.Equals(String.Empty))
            {
                this.Title += " - Please provide a valid license key to use all the features of the application!";
            }
            else if (!AppPrimaryCurrentContext.GetInstance().PrimaryA.Equals(String.Empty) && !AppCurrentContext.GetInstance().ActiveLicenseKey.Equals(String.Empty))
            {
                this.Title = this.Title + " - " + AppPrimaryCurrentContext.GetInstance().PrimaryBType + " License";
            }
            


            // Everything from here to the initial tab is covered by one catch, so a failure
            // anywhere in settings reading or combo and tab setup is reported as a GUI
            // initialization error.
            try
            {
                
                if (!Directory.Exists(AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory))
                {
                    // This inner catch reports a directory creation failure but lets construction
                    // go on, so settings are still read and the tabs are still built.
                    try
                    {
                        Directory.CreateDirectory(AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory);
                    }
                    catch (Exception e)
                    {
                        this.error = new AppError(AppDefs.ERROR_GUI_INITIALIZATION_ERROR, AppDefs.ERROR_GUI_INITIALIZATION_ERROR_DETAILS,
                                                  e.Message + AppDefs.NEWLINE + e.StackTrace, AppDefs.ERROR_GUI_INITIALIZATION_ERROR_TEXT);
                        this.error.HandleError(true, false);
                    }
                }

                // The path is built the same way as in
                // AppSettingsOperations.SaveApplicationSettings, so the file written when the
                // window closes is the one read here on the next start.
                string settingsFilePath = System.IO.Path.Combine(folder, AppDefs.FILES_APPLICATION_SETTINGS_FILE);


                if (System.IO.File.Exists(settingsFilePath))
                {
                    AppStringOperations opStrings = new AppStringOperations();


                    // Each line of the file is split at the settings separator into a key and a
                    // value, the same layout that SaveApplicationSettings writes.
                    Hashtable settings = opStrings.ReadPropertiesFromFileInHashTable(settingsFilePath, AppDefs.FILES_APPLICATION_SETTINGS_FILE_SEPARATOR);

                    if (settings != null)
                    {
                        // This is the only key read. If the file is missing, the table is null or
                        // the key is absent, CustomPredefinedListAboveOrBelow keeps whatever value
                        // it already had.
                        if (settings.Contains(AppDefs.APPLICATION_SETTINGS_CUSTOM_PREDEFINED_WORD_LISTS_SHOW_ABOVE_OR_BELOW))
                        {
                            try
                            {
                                object customListAboveValue = settings[AppDefs.APPLICATION_SETTINGS_CUSTOM_PREDEFINED_WORD_LISTS_SHOW_ABOVE_OR_BELOW];

                                // The comparison ignores case, so True or true gives true, while
                                // False, an empty value or any other text gives false. The catch
                                // below also sets false when the value cannot be read, for example
                                // when it is null.
                                if (customListAboveValue.ToString().ToUpper().Equals("TRUE"))
                                {
                                    AppLocalCurrentContext.GetInstance().CustomPredefinedListAboveOrBelow = true;
                                }
                                else
                                {
                                    AppLocalCurrentContext.GetInstance().CustomPredefinedListAboveOrBelow = false;
                                }
                                                      
                            }
                            catch
                            {
                                AppLocalCurrentContext.GetInstance().CustomPredefinedListAboveOrBelow = false;
                            }
                        }
                    }
                }
                

                lblVisitUs.Visibility = Visibility.Hidden;
                // These exact strings are matched again in btnBrowse_Click and
                // cmbFilePath_SelectionChanged, so renaming an entry means changing it in all
                // three places.
                cmbFilePath.Items.Add("Predefined Word Lists Search/Processing");
                cmbFilePath.Items.Add("Generate Phrases Based On Words In A Textbox");
                cmbFilePath.Items.Add("Generate Phrases Based On Predefined Lists Of Words");
                cmbFilePath.Items.Add("Open The Folder With The Predefined Word Lists");
                cmbFilePath.Items.Add("Open The Folder With The Predefined Custom Word Lists");

                // Index 0 is the search entry, which cmbFilePath_SelectionChanged ignores, so
                // selecting it here opens no folder.
                cmbFilePath.SelectedIndex = 0;

                // Tabs defined in the designer are removed, and the first search tab is added with
                // its close button hidden so at least one fixed tab stays open.
                tabControl1.Items.Clear();
                AddWordListsSearchTabItem(true);
            }
            catch (Exception me)
            {
                this.error = new AppError(AppDefs.ERROR_GUI_INITIALIZATION_ERROR, AppDefs.ERROR_GUI_INITIALIZATION_ERROR_DETAILS, 
                                          me.Message + AppDefs.NEWLINE + me.StackTrace, AppDefs.ERROR_GUI_INITIALIZATION_ERROR_TEXT);
                this.error.HandleError(true, false);
            }
        }       
        #endregion Constructors/Destructors

        #region Private Methods ( 13 )

        #region Window_SizeChanged ( 1 )

        /// <summary>
        /// Lays out the controls by hand: canvas2 is pinned to the top right, 5 pixels from the
        /// edge, and the tab control fills the space below its top edge. For example, with canvas1
        /// 800 wide and canvas2 200 wide, canvas2's left is 800 - 200 - 5 = 595. Any exception is
        /// ignored, so a failed resize leaves the previous layout.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                Canvas.SetLeft(this.canvas2, this.canvas1.ActualWidth - this.canvas2.ActualWidth-5);
                Canvas.SetTop(this.canvas2, 0);

                this.tabControl1.Width = this.canvas1.ActualWidth-2;
                this.tabControl1.Height = this.canvas1.ActualHeight - Canvas.GetTop(this.tabControl1);

                this.canvasAddress.Width = this.canvas1.ActualWidth-5;

                Canvas.SetLeft(this.btnBrowse, this.canvasAddress.Width - this.btnBrowse.ActualWidth-5);

                // The combo box takes the width that the browse button, the address label and a 30
                // pixel margin leave free.
                this.cmbFilePath.Width = this.canvasAddress.Width - this.btnBrowse.ActualWidth - this.lblAddress.ActualWidth-30;
            }
            catch
            {
            }
        }

        #endregion Window_SizeChanged

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // The link's absolute URI is handed to the shell; setting Handled stops WPF from
                // also navigating to it.
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
            catch (Exception ne)
            {
                this.error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS, AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_DETAILS,
                                         ne.Message + AppDefs.NEWLINE + ne.StackTrace, AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_TEXT);
                this.error.HandleError(true, false);
            }
        }


        #region btnRegister_Click ( 1 )

        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The window is passed both to the constructor and as ParentWindow. Owner makes
                // the dialog belong to this window, and ShowDialog blocks until it closes.
                EnterLicense registerWindow = new EnterLicense(this) { ParentWindow = this, Owner = this };

                registerWindow.ShowDialog();
            }
            catch (Exception me)
            {
                this.error = new AppError(AppLocalDefinitions.ERROR_COULD_NOT_OPEN_REGISTRATION_WINDOW, AppLocalDefinitions.ERROR_COULD_NOT_OPEN_REGISTRATION_WINDOW_DETAILS,
                                         me.Message + AppDefs.NEWLINE + me.StackTrace, AppLocalDefinitions.ERROR_COULD_NOT_OPEN_REGISTRATION_WINDOW_TEXT);
                this.error.HandleError(true, false);
                return;
            }
        }

        #endregion btnRegister_Click

        #region btnSettings_Click ( 1 )
        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
            // Opens the settings dialog modally; unlike the other handlers it has no catch.
            Change chg = new Change();
            chg.ShowDialog();
        }

        #endregion btnSettings_Click

        #region AddWordListsSearchTabItem ( 1 )

        /// <summary>
        /// Adds a new tab item that contains the word processung user control used to search words in the list.
        /// </summary>
        /// <param name="hideCLoseButton">Indicates a value used to hide the close button for the tab item.</param>
        public void AddWordListsSearchTabItem(bool hideCLoseButton)
        {
            //---Create the new tab item that will contain the word processing user control--

            TabItem newTabItem = new TabItem() { Header = "Word Lists Search", Name = "wordListSearch" };
            // The tab is added with a plain string header, which is replaced at the end by a panel
            // with an icon and a label.
            this.tabControl1.Items.Add(newTabItem);
            WordProcessingUC wordProcessingUC = new WordProcessingUC();
            // The user control gets this window and the tab that hosts it, so it has the TabItem
            // needed to call CloseThisTab.
            wordProcessingUC.ParentForm = this;
            wordProcessingUC.HostedInThisTabItem = newTabItem;
            newTabItem.Content = wordProcessingUC;

            //--------Create a header for the new tab item----------------------
            StackPanel panal = new StackPanel();
            panal.Orientation = Orientation.Horizontal;
            Image img = new Image();
            // The image comes from a pack URI inside the application assembly; when called from
            // the constructor, a failure here falls into its outer catch.
            img.Source = new BitmapImage(new Uri(@"pack://application:,,,/AppAllEnglishWords;component/img/search24.png"));
            img.Width = 24;
            img.Height = img.Width;
            panal.Children.Add(img);
            Label label = new Label();
            label.Content = "Word Lists Search";
            panal.Children.Add(label);
            newTabItem.Header = panal;
            //-------------------------------------------------------------

            if (hideCLoseButton)
            { wordProcessingUC.HideCloseButton(); }
        }
        #endregion AddWordListsSearchTabItem

        #region btnBrowse_Click ( 1 )

        /// <summary>
        /// Compares the selected entry's text, ignoring case, against the three tab-creating
        /// entries; each match adds a new tab, so repeated clicks add more tabs. The two folder
        /// entries are handled in cmbFilePath_SelectionChanged, so clicking browse on them does
        /// nothing.
        /// </summary>
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cmbFilePath.SelectedItem != null)
                {
                    if (cmbFilePath.SelectedItem.ToString().ToUpper().Equals(("Predefined Word Lists Search/Processing").ToUpper()))
                    {
                        // Tabs opened from here pass false, so unlike the first search tab they
                        // show a close button.
                        AddWordListsSearchTabItem(false);
                    }

                    if (cmbFilePath.SelectedItem.ToString().ToUpper().Equals("Generate Phrases Based On Words In A Textbox".ToUpper()))
                    {
                        AddNewGenerateBasedOnWordsInATextboxTab(string.Empty);
                    }

                    if (cmbFilePath.SelectedItem.ToString().ToUpper().Equals("Generate Phrases Based On Predefined Lists Of Words".ToUpper()))
                    {
                        AddNewGenerateBasedOnPredefinedListsOfWordsTab(string.Empty);
                    }
                }
            }
            catch (Exception me)
            {
                this.error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB, AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB_DETAILS,
                                         me.Message + AppDefs.NEWLINE + me.StackTrace, AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB_TEXT);
                this.error.HandleError(true, false);
            }
        }

        #endregion btnBrowse_Click

        #region AddNewGenerateBasedOnWordsInATextboxTab ( 1 )

        /// <summary>
        /// Adds a new tab item that contains the word generation user control used to generate phrases based on words in the textbox.
        /// </summary>
        /// <param name="contentForMainTextBox">The text inserted into the text box.</param>
        public void AddNewGenerateBasedOnWordsInATextboxTab(string contentForMainTextBox)
        {
            //Create the new tab item that will contain the word generation user control
            TabItem newTabItem = new TabItem() { Header = "Phrases Based On Textbox", Name = "generatePhrasesBasedOnWordsInATexbox" };
            // Same pattern as the search tab, except the content is created after the header and
            // the text box is filled with contentForMainTextBox, which is empty when called from
            // btnBrowse_Click.
            this.tabControl1.Items.Add(newTabItem);

            //Create a header for the new tab item
            StackPanel panal = new StackPanel();
            panal.Orientation = Orientation.Horizontal;
            Image img = new Image();
            img.Source = new BitmapImage(new Uri(@"pack://application:,,,/AppAllEnglishWords;component/img/text2.png"));
            img.Width = 24;
            img.Height = img.Width;
            panal.Children.Add(img);
            Label label = new Label();
            label.Content = "Phrases Based On Textbox";
            panal.Children.Add(label);
            newTabItem.Header = panal;

            WordGenerationUC wordGenUC = new WordGenerationUC();
            wordGenUC.ParentForm = this;
            wordGenUC.HostedInThisTabItem = newTabItem;
            wordGenUC.SetTextBox1Text(contentForMainTextBox);
            newTabItem.Content = wordGenUC;
        }

        #endregion AddNewGenerateBasedOnWordsInATextboxTab

        #region AddNewGenerateBasedOnPredefinedListsOfWordsTab ( 1 )

        /// <summary>
        /// Adds a new tab item that contains the word generation user control used to generate phrases based on predefined lists of words.
        /// </summary>
        public void AddNewGenerateBasedOnPredefinedListsOfWordsTab(string contentForMainTextBox)
        {
            //Create the new tab item that will contain the word generation user control
            TabItem newTabItem = new TabItem() { Header = "Phrases Based On Lists", Name = "generatePhrasesBasedOnPredefinedListsOfWords" };
            // Builds the tab the same way as AddNewGenerateBasedOnWordsInATextboxTab, with a
            // different icon and a WordGenerationOnPredefinedListsUC as content.
            this.tabControl1.Items.Add(newTabItem);

            //Create a header for the new tab item
            StackPanel panal = new StackPanel();
            panal.Orientation = Orientation.Horizontal;
            Image img = new Image();
            img.Source = new BitmapImage(new Uri(@"pack://application:,,,/AppAllEnglishWords;component/img/list2.png"));
            img.Width = 24;
            img.Height = img.Width;
            panal.Children.Add(img);
            Label label = new Label();
            label.Content = "Phrases Based On Lists";
            panal.Children.Add(label);
            newTabItem.Header = panal;

            WordGenerationOnPredefinedListsUC wordGenUC = new WordGenerationOnPredefinedListsUC();
            wordGenUC.ParentForm = this;
            wordGenUC.HostedInThisTabItem = newTabItem;
            
            newTabItem.Content = wordGenUC;
        }

        #endregion AddNewGenerateBasedOnPredefinedListsOfWordsTab


        #region CloseThisTab ( 1 )

        /// <summary>
        /// Removes the given tab from the tab control; the hosted user controls get the TabItem
        /// they need for this call through HostedInThisTabItem.
        /// </summary>
        public void CloseThisTab(TabItem tabItem)
        {
            this.tabControl1.Items.Remove(tabItem);
        }

        #endregion CloseThisTab

        /// <summary>
        /// Opens a folder as soon as a folder entry is picked. Unlike btnBrowse_Click, the match is
        /// case-sensitive through Equals. Because the combo box stays on that entry, picking it
        /// again raises no new SelectionChanged, so the folder does not open a second time until
        /// another entry is chosen first.
        /// </summary>
        private void cmbFilePath_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object selectedItem = cmbFilePath.SelectedValue;
            if (selectedItem != null)
            {
                if (selectedItem.Equals("Open The Folder With The Predefined Word Lists"))
                {
                    try
                    {
                        // The relative name is resolved against the process's current directory
                        // and opened by the shell.
                        Process.Start("PredefinedLists");
                    }
                    catch
                    {
                        // The details constant is passed in the slot where other handlers put the
                        // exception message, so this report does not include the exception text.
                        this.error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS, AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_DETAILS,
                                         AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_DETAILS, AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_TEXT);
                        this.error.HandleError(true, false);
                    }

                }

                if (selectedItem.Equals("Open The Folder With The Predefined Custom Word Lists"))
                {
                    try
                    {
                        // Opens the same directory the constructor creates when it is missing.
                        Process.Start(AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory);
                    }
                    catch
                    {
                        this.error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS, AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_DETAILS,
                                         AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_DETAILS, AppLocalDefinitions.ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_TEXT);
                        this.error.HandleError(true, false);
                    }

                    
                }
            }
        }

        /// <summary>
        /// Saves the placement setting to the settings file while the window closes, then pauses
        /// 100 ms. Any exception is ignored, so a failed save never stops the window from closing.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                AppSettingsOperations settingsOperations = new AppSettingsOperations();
                settingsOperations.SaveApplicationSettings();
                System.Threading.Thread.Sleep(100);
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the newly selected tab holds a WordGenerationUC, its result label is updated. Tabs
        /// with other content are skipped, and any exception is ignored.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if(tabControl1.SelectedItem!=null)
                {
                    TabItem selectedItem = (TabItem)tabControl1.SelectedItem;
                    if(selectedItem.Content is WordGenerationUC)
                    {
                        WordGenerationUC wordGen = (WordGenerationUC)selectedItem.Content;
                        wordGen.UpdateResultLabel();
                    }
                }
            }
            catch
            {
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            // Shows the help window modally; like btnSettings_Click it has no catch.
            Help help = new Help();
            help.ShowDialog();
        }

        #endregion Private Methods
    }
}
