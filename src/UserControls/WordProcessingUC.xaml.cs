/*
 * A WPF user control that loads word lists and filters them through a stack of text conditions,
 * showing the matches in a result box that can be spoken aloud or sent to a new tab. Words reach
 * the shared words field in three ways: the bundled list at construction, the predefined lists
 * through the load button, or any text file split by lines or by custom separator characters.
 * btnAddCondition_Click writes each condition as one text line in txtBoxSearchConditions, with the
 * chosen character count or typed term embedded. When Enter is pressed in the search box,
 * txtSearchFor_KeyUp parses those lines back by fixed prefixes and character positions, and keeps
 * a word only if it passes every line. ParentForm and HostedInThisTabItem must be assigned before
 * the close or new-tab buttons are used.
 */
namespace AppAllEnglishWords.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using Microsoft.Win32;
    using System.Windows.Threading;
    using AppObjectsAndFunctions;
    using System.Speech;//Reference - System.Speech
    using System.Speech.Synthesis;

    /// <summary>
    /// Interaction logic for WordProcessingUC.xaml
    /// </summary>
    public partial class WordProcessingUC : UserControl
    {
        #region Class-level Variables

        /// <summary>
        /// Owning window. btnClose_Click and btnOpenNewTabToWorkWithThisResult_Click both call into
        /// it, so ParentForm must be set before either button is pressed.
        /// </summary>
        private MainWindow parentForm;
        /// <summary>
        /// The tab handed back to parentForm.CloseThisTab when the close button is pressed.
        /// </summary>
        private TabItem hostedInThisTabItem;
        /// <summary>
        /// Working word list that the Enter search filters. It starts as the bundled words.txt and
        /// is later replaced or extended by the load buttons.
        /// </summary>
        private List<string> words;
        private AppTools tools;
        /// <summary>
        /// False while the search box shows its grey prompt text, and true once the user has
        /// focused the box and the prompt was cleared. The two focus handlers use it to swap the
        /// prompt in and out.
        /// </summary>
        private Boolean searchFieldGotFocusedTheFirstTime;
        private AppFileOperations fileOps;
        /// <summary>
        /// Holds the most recent AppError built by any handler. Each handler overwrites it before
        /// reporting.
        /// </summary>
        private AppError error;
        /// <summary>
        /// Created on the first Speak click that passes the checks, then reused for later clicks;
        /// btnClose_Click disposes it.
        /// </summary>
        private SpeechSynthesizer speechSynthesizer;

        #endregion


        #region Constructors

        public WordProcessingUC()
        {
            // The helper objects are built before the try block because it reads the bundled list
            // through fileOps; each combo box is then filled and given a selection at index 0.
            InitializeComponent();

            fileOps = new AppFileOperations();
            this.words = new List<string>();
            tools = new AppTools();

            // With an empty PrimaryA or no active license key, the result box is disabled.
            // btnSpeak_Click repeats the same test and refuses to speak.
            if (AppPrimaryCurrentContext.GetInstance().PrimaryA.Equals(String.Empty) ||
               AppCurrentContext.GetInstance().ActiveLicenseKey.Equals(String.Empty))
            {
                GeneratorListTextbox.IsEnabled = false;
            }

            try
            {
                // The path is relative, so it resolves against the process working directory. If
                // this read throws, every later setup step in the block is skipped and only the
                // error report appears.
                this.words = this.fileOps.ReadTextFileAsStringList(@"PredefinedLists\words.txt");
                this.canvas3.Visibility = Visibility.Hidden;
                AppLocalCurrentContext.GetInstance().FillInComboboxWithThePredefinedLists(this.cmbSelectWordList);


                // A display entry for the preloaded list only. btnLoadWords_Click clears it when
                // it replaces the words.
                this.cmbSelectedWordLists.Items.Add("All English Words (466551) (words.txt)");
                this.cmbSelectedWordLists.SelectedIndex = 0;
            
                // This grey prompt pairs with searchFieldGotFocusedTheFirstTime = false.
                // btnAddCondition_Click compares against this exact string to tell that no term
                // was typed.
                this.txtSearchFor.Foreground = new SolidColorBrush(Colors.LightGray);
                this.txtSearchFor.Text = "Type in the word or part of the word here and then press Enter!";
                this.searchFieldGotFocusedTheFirstTime = false;

                // The values 1 to 25 replace the X in the length conditions. The largest has two
                // digits, which is why the filter reads at most two digit characters.
                for (int i = 1; i <= 25; i++)
                {
                    this.cmbCharacterCount.Items.Add(i);
                }
                this.cmbCharacterCount.SelectedIndex = 0;

                // These texts are matched exactly or by prefix in txtSearchFor_KeyUp and
                // btnAddCondition_Click, so renaming an item here needs the same change in both
                // places.
                this.cmbBoxSearchConditions.Items.Add("WORD STARTS WITH");
                this.cmbBoxSearchConditions.Items.Add("WORD ENDS WITH");
                this.cmbBoxSearchConditions.Items.Add("WORD CONTAINS");
                this.cmbBoxSearchConditions.Items.Add("WORD STARTS WITH THIS FIXED X TEXT");
                this.cmbBoxSearchConditions.Items.Add("WORD ENDS WITH THIS FIXED X TEXT");
                this.cmbBoxSearchConditions.Items.Add("WORD CONTAINS THIS FIXED X TEXT");
                this.cmbBoxSearchConditions.Items.Add("WORD LENGTH EQUAL TO X CHARACTER(S)");
                this.cmbBoxSearchConditions.Items.Add("WORD LENGTH HIGHER OR EQUAL TO X CHARACTER(S)");
                this.cmbBoxSearchConditions.Items.Add("WORD LENGTH SMALLER OR EQUAL TO X CHARACTER(S)");
                // This item matches none of the filter's tests, so a condition line with this text
                // leaves results unchanged.
                this.cmbBoxSearchConditions.Items.Add("DO YOU NEED A NEW CONDITION? LET US KNOW!");
                this.cmbBoxSearchConditions.SelectedIndex = 0;

                // This is the only choice. When the predefined-separator radio button is checked,
                // the file is read line by line.
                this.cmbPredfinedSeparators.Items.Add("NEW LINE");
                this.cmbPredfinedSeparators.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                error = new AppError(AppDefs.ERROR_GUI_INITIALIZATION_ERROR,
                                               AppDefs.ERROR_GUI_INITIALIZATION_ERROR_DETAILS,
                                               ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                                               AppDefs.ERROR_GUI_INITIALIZATION_ERROR_TEXT);

                error.HandleError(true, false);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Speaks the highlighted part of the result box. The checks run in order: license state
        /// first, then a non-empty selection, then lazy creation of the synthesizer.
        /// </summary>
        private void btnSpeak_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AppPrimaryCurrentContext.GetInstance().PrimaryA.Equals(String.Empty) ||
                     AppCurrentContext.GetInstance().ActiveLicenseKey.Equals(String.Empty))
                {
                    error = new AppError(AppLocalDefinitions.ERROR_GUI_SPEAK_TRIAL_MODE,
                                                 AppPrimaryDefs.ERROR_TYPE_WARNING,
                                                 AppLocalDefinitions.ERROR_GUI_SPEAK_TRIAL_MODE_DETAILS,
                                                 AppLocalDefinitions.ERROR_GUI_SPEAK_TRIAL_MODE_DETAILS,
                                                 AppLocalDefinitions.ERROR_GUI_SPEAK_TRIAL_MODE_TEXT);

                    error.HandleError(true, false);

                    return;
                }

                if (GeneratorListTextbox.SelectedText.Equals(String.Empty))
                {
                    error = new AppError(AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_WORD,
                                                 AppPrimaryDefs.ERROR_TYPE_INFO,
                                                 AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_WORD_DETAILS,
                                                 AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_WORD_DETAILS,
                                                 AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_WORD_TEXT);

                    error.HandleError(true, false);

                    return;
                }

                if (speechSynthesizer == null)
                {
                    // Volume uses a 0 to 100 scale, so 100 is the maximum. Rate runs from -10 to
                    // 10 with 0 as normal, so -2 speaks slightly slower.
                    speechSynthesizer = new SpeechSynthesizer();
                    speechSynthesizer.Volume = 100;
                    speechSynthesizer.Rate = -2;
                }

                // SpeakAsync returns at once and queues the text, so repeated clicks play one
                // after another while the UI keeps responding.
                speechSynthesizer.SpeakAsync(GeneratorListTextbox.SelectedText);
            }
            catch (Exception ex)
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_SPEAK_THE_WORD,
                                               AppLocalDefinitions.ERROR_GUI_COULD_NOT_SPEAK_THE_WORD_DETAILS,
                                               ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                                               AppLocalDefinitions.ERROR_GUI_COULD_NOT_SPEAK_THE_WORD_TEXT);

                error.HandleError(true, false);
            }
        }

        /// <summary>
        /// Loads the lists chosen in cmbSelectWordList. With "in addition" unchecked it replaces
        /// the current words and the list of loaded names; with it checked it appends to both.
        /// </summary>
        private void btnLoadWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Boolean inAdditionToTheLoadedWords = this.chkInAdditionToTheLoadedWords.IsChecked.Value;

                if (!inAdditionToTheLoadedWords)
                {
                    // Both are emptied before the load call. If that call then throws, words stays
                    // empty, and the next Enter search asks for a list to be loaded.
                    this.cmbSelectedWordLists.Items.Clear();
                    words.Clear();
                }

                List<String> loadedWords = AppLocalCurrentContext.GetInstance().LoadWordsIntoComboBox(this.cmbSelectWordList, this.cmbSelectedWordLists);

                if (inAdditionToTheLoadedWords)
                {
                    words.AddRange(loadedWords);
                }
                else
                {
                    // This takes the returned list object itself, so later changes to words, such
                    // as the Clear in custom-separator loading, act on that same object.
                    words = loadedWords;
                }

                if (this.cmbSelectedWordLists.Items.Count > 0)
                {
                    this.cmbSelectedWordLists.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST,
                                              AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST_DETAILS,
                                              ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                                              AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST_TEXT);

                error.HandleError(true, false);
            }
          
            try
            {
                // Forces a collection after large lists have been swapped. Any exception from it
                // is ignored.
                GC.Collect();
            }
            catch
            {

            }
        }

         /// <summary>
         /// Runs the search only on Enter. Every line of txtBoxSearchConditions is one condition,
         /// and a word is kept only when it passes all of them; with no condition lines, every word
         /// is kept.
         /// </summary>
         private void txtSearchFor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Return))
            {
                // An empty list leaves nothing to filter, so the user is told to load a list and
                // the search stops.
                if (this.words.Count == 0)
                {
                    error = new AppError(AppLocalDefinitions.ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST,
                                                 AppPrimaryDefs.ERROR_TYPE_WARNING,
                                                 AppLocalDefinitions.ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST_DETAILS,
                                                 AppLocalDefinitions.ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST_DETAILS,
                                                 AppLocalDefinitions.ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST_TEXT);

                    error.HandleError(true, false);

                    return;
                }

                // Cleared before the queued work starts, so the old result is gone while
                // processing runs.
                this.GeneratorListTextbox.Text = String.Empty;
                // The filtering is queued on the control's dispatcher, so this handler returns
                // first. The load button, search box and canvas2 are disabled during the run and
                // re-enabled in finally, even if filtering throws.
                this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            this.lblFoundThisNumberOfWords.Content = "Please wait! Processing!";
                            this.lblFoundThisNumberOfWords.Foreground = new SolidColorBrush(Colors.Red);
                            this.tools.DoEvents(10);

                            StringBuilder strFilteredWords = new StringBuilder();
                            this.btnLoadWords.IsEnabled = false;
                            this.txtSearchFor.IsEnabled = false;
                            this.canvas2.IsEnabled = false;
                            // The search text as it is now. The fixed-text conditions ignore it
                            // and use the term saved inside their own line.
                            String searchFor = this.txtSearchFor.Text;
                            int totCount = 0;
                            int foundCount = 0;

                            List<String> allSelectedSearchConditions = new List<string>();

                            // Lines are split on '\n' and then stripped of '\r', so Windows and
                            // Unix line endings give the same condition strings. Empty lines are
                            // dropped.
                            foreach (String str in this.txtBoxSearchConditions.Text.Split('\n'))
                            {
                                if (!str.Equals(String.Empty))
                                {
                                    allSelectedSearchConditions.Add(str.Replace("\r", ""));
                                }
                            }

                            Boolean addIt = false;
                            String txtMaxLengthSecondDigit;
                            String txtMaxLengthFirstDigit;
                            int maxLength;

                            String txtMinLengthSecondDigit;
                            String txtMinLengthFirstDigit;
                            int minLength;

                            String txtExactLengthSecondDigit;
                            String txtExactLengthFirstDigit;
                            int exactLength;

                            String txtStartsWithFixed;
                            int startsWithLastSpaceIndex;
                            String startsWithFixedWord;

                            String txtEndsWithFixed;
                            int endsWithLastSpaceIndex;
                            String endsWithFixedWord;

                            String txtContainsFixed;
                            int containsLastSpaceIndex;
                            String containsFixedWord; 
                            
                            foreach (String word in words)
                            {
                                totCount++;
                                // Each word starts as a match. Any failing condition clears the
                                // flag, and no later condition sets it back.
                                addIt = true;

                                foreach (String sSearchCondition in allSelectedSearchConditions)
                                {
                                    // The three plain conditions compare against the live search
                                    // text, ignoring case under the current culture. An empty
                                    // search text matches every word in all three.
                                    if (sSearchCondition.Equals("WORD STARTS WITH"))
                                    {
                                        if (!word.StartsWith(searchFor, true, null))
                                        {
                                            addIt = false;
                                        }
                                    }
                                    else if (sSearchCondition.Equals("WORD ENDS WITH"))
                                    {
                                        if (!word.EndsWith(searchFor, true, null))
                                        {
                                            addIt = false;
                                        }
                                    }
                                    else if (sSearchCondition.Equals("WORD CONTAINS"))
                                    {
                                        if (word.IndexOf(searchFor, StringComparison.CurrentCultureIgnoreCase) < 0)
                                        {
                                            addIt = false;
                                        }
                                    }
                                    else 
                                    {
                                        // Parameterised lines carry their own value, so they are
                                        // recognised by prefix instead of by exact text.
                                        if (sSearchCondition.Contains("WORD LENGTH SMALLER OR EQUAL TO "))
                                        {
                                            // The prefix "WORD LENGTH SMALLER OR EQUAL TO " is 32
                                            // characters, so the first digit is at index 32 and
                                            // the next character at 33. For "...TO 7 CHARACTER(S)"
                                            // index 33 is a space and the limit is 7; for "...TO
                                            // 12 CHARACTER(S)" it is 1*10+2 = 12. A line that ends
                                            // right after the digit makes Substring throw here,
                                            // outside the inner try, which ends the whole search
                                            // in the outer catch.
                                            txtMaxLengthSecondDigit = sSearchCondition.Substring(33, 1);
                                            txtMaxLengthFirstDigit = sSearchCondition.Substring(32, 1);

                                            maxLength = -1;

                                            // A non-digit character makes int.Parse throw. The
                                            // empty catch then leaves addIt unchanged, so that
                                            // line filters nothing.
                                            try
                                            {
                                                maxLength = int.Parse(txtMaxLengthFirstDigit);

                                                if (!txtMaxLengthSecondDigit.Equals(" "))
                                                {
                                                    maxLength = (maxLength * 10) + int.Parse(txtMaxLengthSecondDigit);
                                                }

                                                // The word passes when its length is at most the
                                                // limit.
                                                if (word.Length > maxLength)
                                                {
                                                    addIt = false;
                                                }
                                            }
                                            catch
                                            {

                                            }

                                            // Moves straight to the next condition line, skipping
                                            // the remaining tests for this one.
                                            continue;
                                        }
                                        else if (sSearchCondition.Contains("WORD LENGTH HIGHER OR EQUAL TO "))
                                        {
                                            // The prefix "WORD LENGTH HIGHER OR EQUAL TO " is 31
                                            // characters, so the digits sit at 31 and 32. "...TO 3
                                            // CHARACTER(S)" gives 3, and "...TO 15 CHARACTER(S)"
                                            // gives 15.
                                            txtMinLengthSecondDigit = sSearchCondition.Substring(32, 1);
                                            txtMinLengthFirstDigit = sSearchCondition.Substring(31, 1);

                                            minLength = -1;

                                            try
                                            {
                                                minLength = int.Parse(txtMinLengthFirstDigit);

                                                if (!txtMinLengthSecondDigit.Equals(" "))
                                                {
                                                    minLength = (minLength * 10) + int.Parse(txtMinLengthSecondDigit);
                                                }

                                                // The word passes when its length is at least the
                                                // minimum.
                                                if (word.Length < minLength)
                                                {
                                                    addIt = false;
                                                }
                                            }
                                            catch
                                            {

                                            }

                                            continue;
                                        }
                                        else if (sSearchCondition.Contains("WORD LENGTH EQUAL TO "))
                                        {
                                            // The prefix "WORD LENGTH EQUAL TO " is 21 characters,
                                            // so the digits sit at 21 and 22. "...TO 5
                                            // CHARACTER(S)" keeps only five-letter words.
                                            txtExactLengthSecondDigit = sSearchCondition.Substring(22, 1);
                                            txtExactLengthFirstDigit = sSearchCondition.Substring(21, 1);

                                            exactLength = -1;

                                            try
                                            {
                                                exactLength = int.Parse(txtExactLengthFirstDigit);

                                                if (!txtExactLengthSecondDigit.Equals(" "))
                                                {
                                                    exactLength = (exactLength * 10) + int.Parse(txtExactLengthSecondDigit);
                                                }

                                                if (word.Length != exactLength)
                                                {
                                                    addIt = false;
                                                }
                                            }
                                            catch
                                            {

                                            }

                                            continue;
                                        }
                                        else if (sSearchCondition.Contains("WORD STARTS WITH THIS FIXED "))
                                        {
                                            // The line layout is prefix + term + " TEXT", and this
                                            // prefix is 28 characters. Cutting the prefix leaves
                                            // "abc TEXT", and everything before the last space
                                            // gives "abc", so a term with inner spaces such as
                                            // "ice cream" stays intact.
                                            txtStartsWithFixed = sSearchCondition.Substring(28);

                                            startsWithLastSpaceIndex = txtStartsWithFixed.LastIndexOf(" ");

                                            // If no space remains, LastIndexOf returns -1 and
                                            // Substring throws, which ends the search in the outer
                                            // catch.
                                            startsWithFixedWord = txtStartsWithFixed.Substring(0, startsWithLastSpaceIndex);
                                          
                                            if (!word.StartsWith(startsWithFixedWord, true, null))
                                            {
                                                addIt = false;
                                            }
                                        }
                                        else if (sSearchCondition.Contains("WORD ENDS WITH THIS FIXED "))
                                        {
                                            // Same layout as the starts-with line, with a
                                            // 26-character prefix.
                                            txtEndsWithFixed = sSearchCondition.Substring(26);

                                            endsWithLastSpaceIndex = txtEndsWithFixed.LastIndexOf(" ");

                                            endsWithFixedWord = txtEndsWithFixed.Substring(0, endsWithLastSpaceIndex);

                                            if (!word.EndsWith(endsWithFixedWord, true, null))
                                            {
                                                addIt = false;
                                            }
                                        }
                                        else if (sSearchCondition.Contains("WORD CONTAINS THIS FIXED "))
                                        {
                                            // Same layout with a 25-character prefix. The match
                                            // ignores case, like the plain CONTAINS test.
                                            txtContainsFixed = sSearchCondition.Substring(25);

                                            containsLastSpaceIndex = txtContainsFixed.LastIndexOf(" ");

                                            containsFixedWord = txtContainsFixed.Substring(0, containsLastSpaceIndex);

                                            if (word.IndexOf(containsFixedWord, StringComparison.CurrentCultureIgnoreCase) < 0)
                                            {
                                                addIt = false;
                                            }
                                        }
                                    }
                                }

                                if (addIt)
                                {
                                    // Each match is followed by '\n', so the result box holds one
                                    // word per line and ends with a newline.
                                    strFilteredWords.Append(word + "\n");
                                    foundCount++;
                                }
                            }

                            // The result text and the count are written once, after the loop, not
                            // once per word.
                            this.GeneratorListTextbox.Text = strFilteredWords.ToString();
                            this.lblFoundThisNumberOfWords.Content = "Found " + foundCount.ToString() + " words/phrases!";
                            this.lblFoundThisNumberOfWords.Foreground = new SolidColorBrush(Colors.Black);
                        }
                        catch (Exception ex)
                        {
                            error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_FILTER_THE_WORDS_BASED_ON_SELECTED_CONDITIONS,
                                                         AppLocalDefinitions.ERROR_GUI_COULD_NOT_FILTER_THE_WORDS_BASED_ON_SELECTED_CONDITIONS_DETAILS,
                                                         ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                                                         AppLocalDefinitions.ERROR_GUI_COULD_NOT_FILTER_THE_WORDS_BASED_ON_SELECTED_CONDITIONS_TEXT);

                            error.HandleError(true, false);
                        }
                        finally
                        {
                            this.canvas2.IsEnabled = true;
                            this.txtSearchFor.IsEnabled = true;
                            this.btnLoadWords.IsEnabled = true;
                        }
                }));//end of Dispatcher.BeginInvoke((Action)
            }//end of if (e.Key.Equals(e.Key
        }

        /// <summary>
        /// Restores the grey prompt when the box is left empty, and resets the flag so the next
        /// focus clears the prompt again.
        /// </summary>
        private void txtSearchFor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.txtSearchFor.Text.Equals(String.Empty))
            {
                this.txtSearchFor.Foreground = new SolidColorBrush(Colors.LightGray);
                searchFieldGotFocusedTheFirstTime = false;
                this.txtSearchFor.Text = "Type in the word or part of the word here and then press Enter!";
            }
        }

        /// <summary>
        /// Clears the box only while the flag says the prompt is showing, so typed text survives
        /// later focus changes.
        /// </summary>
        private void txtSearchFor_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!searchFieldGotFocusedTheFirstTime)
            {
                this.txtSearchFor.Foreground = new SolidColorBrush(Colors.Black);
                this.searchFieldGotFocusedTheFirstTime = true;
                this.txtSearchFor.Text = String.Empty;
            }
        }

        /// <summary>
        /// Lets the parent run the layout step directly. The handler ignores its arguments, so
        /// nulls are passed.
        /// </summary>
        public void Call_UserControl_SizeChanged()
        {
            this.UserControl_SizeChanged(null, null);
        }

        /// <summary>
        /// Heights follow canvas1: at an ActualHeight of 600, the result box gets 600-117-35 = 448
        /// and canvas2 gets 513. The condition box reads canvas2.ActualHeight, which is the
        /// laid-out value and may not yet reflect the height just assigned.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // A canvas1 height under 152 gives a negative Height here, which WPF rejects by
                // throwing. The empty catch then leaves all three sizes as they were.
                this.GeneratorListTextbox.Height = this.canvas1.ActualHeight - 117 - 35;
                this.canvas2.Height = this.canvas1.ActualHeight - 87;
                this.txtBoxSearchConditions.Height = this.canvas2.ActualHeight + 40;
            }
            catch
            {

            }
        }
   
        private void cmbBoxSearchConditions_KeyUp(object sender, KeyEventArgs e)
        {
        
        }

        /// <summary>
        /// Adds the chosen condition as the new first line of txtBoxSearchConditions. X is replaced
        /// with the character count or the typed term, in the exact layout the Enter search parses.
        /// </summary>
        private void btnAddCondition_Click(object sender, RoutedEventArgs e)
        {
            //Validations to make sure it does not already exist
            if (this.cmbBoxSearchConditions.SelectedValue != null)
            {
                // The duplicate test compares the selected item's text with each existing line
                // after removing '\r'. On a match, a warning is shown instead of adding the line.
                if (!this.txtBoxSearchConditions.Text.Replace("\r", "").Split('\n').Contains(this.cmbBoxSearchConditions.SelectedValue.ToString()))
                {
                    if (this.cmbBoxSearchConditions.SelectedValue.ToString().ToUpper().StartsWith("WORD LENGTH SMALLER OR EQUAL TO "))
                    {
                        // cmbCharacterCount holds 1 to 25; choosing 12, for example, gives "WORD
                        // LENGTH SMALLER OR EQUAL TO 12 CHARACTER(S)".
                        this.txtBoxSearchConditions.Text = "WORD LENGTH SMALLER OR EQUAL TO " + this.cmbCharacterCount.SelectedValue.ToString() + " CHARACTER(S)" + AppDefs.NEWLINE + this.txtBoxSearchConditions.Text;
                    }
                    else if (this.cmbBoxSearchConditions.SelectedValue.ToString().ToUpper().StartsWith("WORD LENGTH HIGHER OR EQUAL TO "))
                    {
                        this.txtBoxSearchConditions.Text = "WORD LENGTH HIGHER OR EQUAL TO " + this.cmbCharacterCount.SelectedValue.ToString() + " CHARACTER(S)" + AppDefs.NEWLINE + this.txtBoxSearchConditions.Text;
                    }
                    else if (this.cmbBoxSearchConditions.SelectedValue.ToString().ToUpper().StartsWith("WORD LENGTH EQUAL TO "))
                    {
                        this.txtBoxSearchConditions.Text = "WORD LENGTH EQUAL TO " + this.cmbCharacterCount.SelectedValue.ToString() + " CHARACTER(S)" + AppDefs.NEWLINE + this.txtBoxSearchConditions.Text;
                    }
                    else if (this.cmbBoxSearchConditions.SelectedValue.ToString().ToUpper().StartsWith("WORD STARTS WITH THIS FIXED "))
                    {
                        // If the prompt text is still in the box, nothing was typed, so the
                        // condition is refused.
                        if (this.txtSearchFor.Text.Equals("Type in the word or part of the word here and then press Enter!"))
                        {
                            error = new AppError(AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION,
                                                   AppPrimaryDefs.ERROR_TYPE_WARNING,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_DETAILS,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_DETAILS,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_TEXT);

                            error.HandleError(true, false);
                            return;
                        }

                        // Typing "pre" yields "WORD STARTS WITH THIS FIXED pre TEXT". The term is
                        // captured now, so later edits of the search box do not change this line.
                        this.txtBoxSearchConditions.Text = "WORD STARTS WITH THIS FIXED " + this.txtSearchFor.Text + " TEXT" + AppDefs.NEWLINE + this.txtBoxSearchConditions.Text;
                    }
                    else if (this.cmbBoxSearchConditions.SelectedValue.ToString().ToUpper().StartsWith("WORD ENDS WITH THIS FIXED "))
                    {
                        if (this.txtSearchFor.Text.Equals("Type in the word or part of the word here and then press Enter!"))
                        {
                            error = new AppError(AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION,
                                                   AppPrimaryDefs.ERROR_TYPE_WARNING,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_DETAILS,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_DETAILS,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_TEXT);

                            error.HandleError(true, false);
                            return;
                        }

                        this.txtBoxSearchConditions.Text = "WORD ENDS WITH THIS FIXED " + this.txtSearchFor.Text + " TEXT" + AppDefs.NEWLINE + this.txtBoxSearchConditions.Text;
                    }
                    else if (this.cmbBoxSearchConditions.SelectedValue.ToString().ToUpper().StartsWith("WORD CONTAINS THIS FIXED "))
                    {
                        if (this.txtSearchFor.Text.Equals("Type in the word or part of the word here and then press Enter!"))
                        {
                            error = new AppError(AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION,
                                                   AppPrimaryDefs.ERROR_TYPE_WARNING,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_DETAILS,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_DETAILS,
                                                   AppDefs.ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_TEXT);

                            error.HandleError(true, false);
                            return;
                        }

                        this.txtBoxSearchConditions.Text = "WORD CONTAINS THIS FIXED " + this.txtSearchFor.Text + " TEXT" + AppDefs.NEWLINE + this.txtBoxSearchConditions.Text;
                    }
                    else
                    {
                        // Plain conditions and the request item are added as their item text,
                        // unchanged.
                        this.txtBoxSearchConditions.Text = this.cmbBoxSearchConditions.SelectedValue + AppDefs.NEWLINE + this.txtBoxSearchConditions.Text;
                    }
                }
                else
                {
                    error = new AppError(AppLocalDefinitions.ERROR_GUI_THIS_CONDITION_IS_ALREADY_IN_THE_LIST,
                                           AppPrimaryDefs.ERROR_TYPE_WARNING,
                                           AppLocalDefinitions.ERROR_GUI_THIS_CONDITION_IS_ALREADY_IN_THE_LIST_DETAILS,
                                           AppLocalDefinitions.ERROR_GUI_THIS_CONDITION_IS_ALREADY_IN_THE_LIST_DETAILS,
                                           AppLocalDefinitions.ERROR_GUI_THIS_CONDITION_IS_ALREADY_IN_THE_LIST_TEXT);

                    error.HandleError(true, false);
                }
            }
        }

        /// <summary>
        /// Loads the file named in txtFilePath as the new word list and shows it in the result box
        /// with its count. The two radio buttons choose how the file is split.
        /// </summary>
        private void btnBrowseTextFileAndLoad_Click(object sender, RoutedEventArgs e)
        {
            String sFile = this.txtFilePath.Text;
            
            if(!System.IO.File.Exists(sFile))
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_THE_FILE_DOES_NOT_EXIST,
                                       AppPrimaryDefs.ERROR_TYPE_WARNING,
                                       AppLocalDefinitions.ERROR_GUI_THE_FILE_DOES_NOT_EXIST_DETAILS,
                                       AppLocalDefinitions.ERROR_GUI_THE_FILE_DOES_NOT_EXIST_DETAILS,
                                       AppLocalDefinitions.ERROR_GUI_THE_FILE_DOES_NOT_EXIST_TEXT);

                error.HandleError(true, false);

                return;
            }

            String separators = this.txtSeparators.Text;
            StringBuilder strFile = new StringBuilder();
            int count = 0;

            try
            {
                if (this.rdoPredfinedSeparators.IsChecked.HasValue &&
                    this.rdoPredfinedSeparators.IsChecked.Value == true)
                {
                    // Reading line by line replaces words with a new list.
                    words = this.fileOps.ReadTextFileAsStringList(sFile);

                    foreach (String str in words)
                    {
                        strFile.AppendLine(str);
                        count++;
                    }
                }
                else if (this.rdoCustomSeparators.IsChecked.HasValue &&
                         this.rdoCustomSeparators.IsChecked.Value == true)
                {
                    // Custom mode empties the current list in place, then refills it from the
                    // split.
                    words.Clear();
                    String strFileContents = this.fileOps.ReadTextFile(sFile);

                    if (strFileContents != null)
                    {
                        // Each character of txtSeparators acts as a separator, and empty pieces
                        // are kept: with ",;" the text "a,b;;c" gives a, b, an empty entry and c,
                        // for a count of 4. An empty separator box makes Split break on white
                        // space instead.
                        String[] lines = strFileContents.Split(separators.ToCharArray());

                        foreach (String str in lines)
                        {
                            words.Add(str);
                            strFile.AppendLine(str);
                            count++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE,
                                       AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE_DETAILS,
                                       ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                                       AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE_TEXT);

                error.HandleError(true, false);
            }

            // This runs even after a caught exception, so the box and count show whatever was
            // gathered before the failure. With neither radio button checked, both show an empty
            // result and 0.
            this.GeneratorListTextbox.Text = strFile.ToString();
            this.lblFoundThisNumberOfWords.Content = "Found " + count.ToString() + " words/phrases!";
        }

        /// <summary>
        /// Only picks a path: the first chosen file goes into txtFilePath, and loading waits for
        /// btnBrowseTextFileAndLoad_Click. Cancelling leaves the box unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog oFile = new OpenFileDialog();

            oFile.Title = "Select the text file!";
            oFile.Filter = "Text (*.txt)|*.txt|Text (*.text)|*.text|All Files (*.*)|*.*";
            oFile.FilterIndex = 0;
            oFile.RestoreDirectory = false;
            oFile.Multiselect = true;

            Nullable<Boolean> result = oFile.ShowDialog();

            if (result.HasValue)
            {
                if (result.Value == true)
                {
                    String[] strFiles = oFile.FileNames;

                    if (strFiles != null)
                    {
                        if (strFiles.Count() > 0)
                        {
                            this.txtFilePath.Text = strFiles[0];
                        }
                    }
                }
            }
        }

        #endregion

        #region Public Properties

        public MainWindow ParentForm
        {
            get
            {
                return parentForm;
            }
            set
            {
                parentForm = value;
            }
        }

        public TabItem HostedInThisTabItem
        {
            get
            {
                return hostedInThisTabItem;
            }
            set
            {
                hostedInThisTabItem = value;
            }
        }

        #endregion

        #region Public Methods

        public void HideCloseButton()
        {
            this.btnClose.Visibility = Visibility.Hidden;
        }

        #endregion

        #region Private Methods

        private void btnGenerateWords_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Asks the parent to close the hosting tab, then disposes the synthesizer if one was
        /// created. ParentForm and HostedInThisTabItem must be set before this runs.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.parentForm.CloseThisTab(this.hostedInThisTabItem);

            if (speechSynthesizer != null)
            {
                speechSynthesizer.Dispose();
            }

            try
            {
                GC.Collect();
            }
            catch
            {

            }
        }

        #endregion

        /// <summary>
        /// Removes every condition line, after which the Enter search keeps every word.
        /// </summary>
        private void btnClearSearchSettings_Click(object sender, RoutedEventArgs e)
        {
            this.txtBoxSearchConditions.Text = String.Empty;
        }

        private void btnClearTextResult_Click(object sender, RoutedEventArgs e)
        {
            // Clearing also empties the text that Speak and the new-tab button read.
            this.GeneratorListTextbox.Text = String.Empty;
        }

        /// <summary>
        /// Hands the current result text to the parent, which opens a new tab built from it. A
        /// failure there is reported through AppError instead of propagating.
        /// </summary>
        private void btnOpenNewTabToWorkWithThisResult_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.parentForm.AddNewGenerateBasedOnWordsInATextboxTab(this.GeneratorListTextbox.Text);
            }
            catch (Exception ex)
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB,
                                              AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB_DETAILS,
                                              ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                                              AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB_TEXT);

                error.HandleError(true, false);
            }
        }
    }
}
