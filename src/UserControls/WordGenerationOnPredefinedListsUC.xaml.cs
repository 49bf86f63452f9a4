/*
 * Provides a tab page that generates N-tuples and phrases as WordGenerationUC does, but from the
 * words of predefined lists loaded into memory instead of the lines of a source text box. Lists are
 * loaded as in the search tab: each load replaces the words in memory, or adds to them when the
 * "in addition" box is checked. The host must set ParentForm and HostedInThisTabItem before Close
 * is used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using AppObjectsAndFunctions;

namespace AppAllEnglishWords.UserControls
{
    public partial class WordGenerationOnPredefinedListsUC : UserControl
    {
        private MainWindow parentForm;
        /// <summary>
        /// Handed back to the main window so it knows which tab to remove.
        /// </summary>
        private TabItem hostedInThisTabItem;
        /// <summary>
        /// Words of the loaded lists; every random word is drawn from them.
        /// </summary>
        private List<string> words;
        /// <summary>
        /// Seeded once in the constructor and shared by both kinds of generation.
        /// </summary>
        private Random rnd;
        private AppTools tools;
        /// <summary>
        /// Replaced by each new failure before it is shown.
        /// </summary>
        private AppError error;

        public WordGenerationOnPredefinedListsUC()
        {
            InitializeComponent();

            // Unless both the licence holder and the licence key are set, the result box and both
            // save buttons are disabled. Generate can still fill the box, but the text can't be
            // edited or saved.
            if (AppPrimaryCurrentContext.GetInstance().PrimaryA.Equals(String.Empty) ||
                AppCurrentContext.GetInstance().ActiveLicenseKey.Equals(String.Empty))
            {
                this.textBox2.IsEnabled = false;
                this.btnSaveResult.IsEnabled = false;
                this.btnSaveResultAsPredefinedList.IsEnabled = false;
            }
            // Tuple sizes 2 to 20 as strings; index 0 selects "2".
            for (int i = 2; i <= 20; i++)
            {
                this.cmbNTuple.Items.Add(i.ToString());
            }
            this.cmbNTuple.SelectedIndex = 0;
            // Counts 100, 200 … 1000. The count is later read by parsing Text, so whatever text
            // the box holds must parse as an integer.
            for (int i = 100; i <= 1000; i = i + 100)
            {
                this.cmbHowManyNTuplesToGenerate.Items.Add(i);
            }
            this.cmbHowManyNTuplesToGenerate.Text = "100";

            words = new List<string>();
            // The cast keeps only the low 32 bits of the tick count, which may be negative.
            rnd = new Random((int)DateTime.Now.Ticks);

            AppLocalCurrentContext.GetInstance().FillInComboboxWithThePredefinedLists(this.cmbSelectWordList);
            AppLocalCurrentContext.GetInstance().InitializeSequenceCombobox(this.cmbSequence);

            this.tools = new AppTools();
        }

        public TabItem HostedInThisTabItem
        {
            get { return hostedInThisTabItem; }
            set { hostedInThisTabItem = value; }
        }

        public MainWindow ParentForm
        {
            set { this.parentForm = value; }
            get { return this.parentForm; }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Forces a collection after the tab is removed, so the memory it held, word list
            // included, can be reclaimed. Any exception from it is ignored.
            this.parentForm.CloseThisTab(this.hostedInThisTabItem);
            try
            {
                GC.Collect();
            }
            catch { }
        }

        private void btnLoadWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecked, earlier lists and words are dropped, so the load replaces them.
                // Checked, the new words are appended and duplicates are kept, so a word in two
                // lists is drawn twice as often.
                if (!this.chkInAdditionToTheLoadedWords.IsChecked.Value)
                {
                    this.cmbSelectedWordLists.Items.Clear();
                    words.Clear();
                }

                words.AddRange(AppLocalCurrentContext.GetInstance().LoadWordsIntoComboBox(this.cmbSelectWordList, this.cmbSelectedWordLists));

                // Shows the first loaded list instead of a blank box; skipped when nothing has
                // been loaded.
                if (this.cmbSelectedWordLists.Items.Count > 0)
                {
                    this.cmbSelectedWordLists.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Any failure during the load is shown but not traced. By then words may already
                // have been cleared.
                error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST,
                                              AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST_DETAILS,
                                              ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                                              AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST_TEXT);
                error.HandleError(true, false);
            }
        }

        private string GetRandomWordFromMemory()
        {
            // Next(Count) gives 0 to Count-1. With no words this would be Next(0), which is 0, and
            // the indexing would throw, so callers first check Count through
            // ReadHowManyFromLoadedWords.
            return this.words[rnd.Next(this.words.Count)];
        }

        private void ShowWarning(int code, string details, string text)
        {
            // The same text serves as details and full details, shown with a warning icon.
            error = new AppError(code, AppPrimaryDefs.ERROR_TYPE_WARNING, details, details, text);
            error.HandleError(true, false);
        }

        /// <summary>
        /// Reads "How many" and checks that words are loaded; shows a warning and returns false when either fails.
        /// </summary>
        private bool ReadHowManyFromLoadedWords(out Int32 howMany)
        {
            // Empty or non-numeric text fails here. Zero or a negative count passes and then
            // generates nothing, because the loop in Generate never runs.
            if (!Int32.TryParse(this.cmbHowManyNTuplesToGenerate.Text, out howMany))
            {
                ShowWarning(AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_TEXT);
                return false;
            }
            if (this.words.Count == 0)
            {
                ShowWarning(AppLocalDefinitions.ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST_TEXT);
                return false;
            }
            return true;
        }

        private void btnGenerateRandomWords_Click(object sender, RoutedEventArgs e)
        {
            Int32 howMany;
            if (!ReadHowManyFromLoadedWords(out howMany))
            {
                return;
            }
            // SelectedValue is an item string such as "3". For 3, the lambda draws one word and
            // then two more, joined by single spaces, for example "sea tree sky". Draws are
            // independent, so a tuple can repeat a word.
            int tupleCount = Int32.Parse(this.cmbNTuple.SelectedValue.ToString());

            Generate(howMany, () =>
            {
                String str = GetRandomWordFromMemory();
                for (int j = 2; j <= tupleCount; j++)
                {
                    str = str + " " + GetRandomWordFromMemory();
                }
                return str;
            });
        }

        private void btnGenerateSequences_Click(object sender, RoutedEventArgs e)
        {
            Int32 howMany;
            if (!ReadHowManyFromLoadedWords(out howMany))
            {
                return;
            }
            String initialSequence = this.cmbSequence.Text;
            if (initialSequence.Equals(String.Empty))
            {
                ShowWarning(AppLocalDefinitions.ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED_TEXT);
                return;
            }
            // The check ignores case, so "#random#" counts too.
            if (!initialSequence.ToUpper().Contains("#RANDOM#"))
            {
                ShowWarning(AppLocalDefinitions.ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM,
                    AppLocalDefinitions.ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM_TEXT);
                return;
            }

            Generate(howMany, () =>
            {
                // Every "#RANDOM#" of the template gets its own random word.
                StringBuilder sBuilder = new StringBuilder(initialSequence);
                // Each search restarts from the beginning on an uppercased copy. For "#RANDOM# and
                // #random#", the first match at 0 becomes "sea", giving "sea and #random#", and
                // the next search finds position 8.
                int position = initialSequence.ToUpper().IndexOf("#RANDOM#");
                while (position >= 0)
                {
                    // 8 is the length of "#RANDOM#".
                    sBuilder.Remove(position, 8).Insert(position, GetRandomWordFromMemory());
                    position = sBuilder.ToString().ToUpper().IndexOf("#RANDOM#");
                }
                return sBuilder.ToString();
            });
        }

        /// <summary>
        /// Runs generateOne "How many" times on the dispatcher, as WordGenerationUC does: a result already in the
        /// result text is skipped, the first result replaces the text and the others are put on top.
        /// </summary>
        private void Generate(Int32 howMany, Func<String> generateOne)
        {
            // BeginInvoke queues the whole run on the dispatcher and returns at once, so the click
            // handler finishes before generation starts.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    // Disabling the control blocks new clicks while DoEvents lets queued work run
                    // partway through the loop.
                    this.IsEnabled = false;
                    for (int i = 1; i <= howMany; i++)
                    {
                        // Fires at i = 2, 52, 102 and so on. For 100 results, the label shows the
                        // current index and the window gets a turn plus 10 ms twice.
                        if (i % 50 == 2)
                        {
                            this.lblResultCount.Content = i;
                            tools.DoEvents(10);
                        }
                        String str = generateOne();
                        // Contains matches substrings anywhere in the text, so a result that is
                        // part of a longer line already present is also skipped. Skipped results
                        // are not retried, so fewer than howMany lines can appear.
                        if (!textBox2.Text.Contains(str))
                        {
                            // The old text is replaced only when the first result is new. If it
                            // was skipped, the old text stays and later results go on top of it.
                            if (i == 1)
                            {
                                textBox2.Text = str;
                            }
                            else
                            {
                                textBox2.Text = str + AppDefs.NEWLINE + textBox2.Text;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reported the same way as a load failure: shown, not traced.
                    error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES,
                        AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES_DETAILS,
                        ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                        AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES_TEXT);
                    error.HandleError(true, false);
                }
                finally
                {
                    // Re-enabling in finally keeps the control usable after an error. The pause
                    // gives layout a turn before LineCount, which depends on it, is read.
                    this.IsEnabled = true;
                    tools.DoEvents(20);
                    this.lblResultCount.Content = this.textBox2.LineCount + " items";
                }
            }));
        }

        public void UpdateResultLabel()
        {
            // An empty box still reports one line, so that case is shown as 0 items.
            if (this.textBox2.LineCount == 1 && this.textBox2.Text.Equals(String.Empty))
            {
                this.lblResultCount.Content = "0 items";
                return;
            }
            this.lblResultCount.Content = this.textBox2.LineCount + " items";
        }

        private void canvas1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Stretches the result box to the canvas's bottom edge and to its right edge less 2
            // pixels.
            this.textBox2.Height = this.canvas1.ActualHeight - Canvas.GetTop(this.textBox2);
            this.textBox2.Width = this.canvas1.ActualWidth - Canvas.GetLeft(this.textBox2) - 2;
        }

        private void btnSaveResult_Click(object sender, RoutedEventArgs e)
        {
            // The first argument is the folder handed on: empty here, the custom lists folder in
            // the next handler.
            WordGenerationUC.SelectFileAndSaveContentToFile(String.Empty, this.textBox2.Text);
        }

        private void btnSaveResultAsPredefinedList_Click(object sender, RoutedEventArgs e)
        {
            WordGenerationUC.SelectFileAndSaveContentToFile(AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory, this.textBox2.Text);
        }

        private void btnClearTextResult_Click(object sender, RoutedEventArgs e)
        {
            this.textBox2.Clear();
            UpdateResultLabel();
        }

        /// <summary>
        /// GotFocus bubbles, so focus moving to any child control refreshes the count.
        /// </summary>
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            UpdateResultLabel();
        }
    }
}
