/*
 * Provides a tab page that turns a source list of words, one per line in the left text box, into
 * random results in the right text box. Both generators follow the same pattern. They read the
 * "How many" combo and queue a loop on the dispatcher. Each pick is a random line index from the
 * source box, any candidate already found in the result text is skipped, and new results are
 * prepended so the newest is on top. One generator joins N random words with spaces; the other
 * fills every "#RANDOM#" placeholder of a template. The host must set ParentForm and
 * HostedInThisTabItem before Close is used.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using AppObjectsAndFunctions;
using System.Text;
using System.Linq;

namespace AppAllEnglishWords.UserControls
{
    public partial class WordGenerationUC : UserControl
    {
        /// <summary>
        /// Owning window, assigned through ParentForm by the code that creates this control; used
        /// only to close the hosting tab.
        /// </summary>
        private MainWindow parentForm;
        /// <summary>
        /// Tab that contains this control, passed back to the parent window on close.
        /// </summary>
        private TabItem hostedInThisTabItem;

        /// <summary>
        /// Lines last read by Load; each loaded file replaces the list rather than adding to it.
        /// </summary>
        private List<string> words;
        /// <summary>
        /// File reader used by Load; saving creates its own AppFileOperations instance.
        /// </summary>
        private AppFileOperations fileOps;
        /// <summary>
        /// One generator for the whole control, so picks within and across runs continue the same
        /// sequence instead of being reseeded.
        /// </summary>
        private Random rnd;
        private AppTools tools;
        /// <summary>
        /// Holds the most recent AppError so it can be raised through HandleError.
        /// </summary>
        private AppError error;

        public WordGenerationUC()
        {
            // Must run first: it creates the named controls that the following lines disable and
            // fill.
            InitializeComponent();
            this.fileOps = new AppFileOperations();

            // When either the PrimaryA value or the active licence key is an empty string, both
            // text boxes and all four save buttons are disabled. Load, Clear and both generators
            // stay usable, so text can still be loaded and generated into the disabled boxes by
            // code.
            if (AppPrimaryCurrentContext.GetInstance().PrimaryA.Equals(String.Empty) ||
                AppCurrentContext.GetInstance().ActiveLicenseKey.Equals(String.Empty))
            {
                this.textBox1.IsEnabled = false;
                this.textBox2.IsEnabled = false;
                this.btnSaveSource.IsEnabled = false;
                this.btnSaveResult.IsEnabled = false;
                this.btnSaveResultAsPredefinedList.IsEnabled = false;
                this.btnSaveSourceAsPredefinedList.IsEnabled = false;
            }
            // N choices are the strings "2" to "20"; index 0 selects "2", which the generators
            // parse from SelectedValue.
            for (int i = 2; i <= 20; i++)
            {
                this.cmbNTuple.Items.Add(i.ToString());
            }
            this.cmbNTuple.SelectedIndex = 0;
            // Preset counts 100, 200, … 1000 are added as ints, but the combo is editable and the
            // handlers parse its Text, so any typed integer is accepted.
            for (int i = 100; i <= 1000; i = i + 100)
            {
                this.cmbHowManyNTuplesToGenerate.Items.Add(i);
            }
            this.cmbHowManyNTuplesToGenerate.Text = "100";
            
            words = new List<string>();
            // Casting the tick count to int keeps only its low 32 bits, which still gives a seed
            // that differs between runs.
            rnd = new Random((int)DateTime.Now.Ticks);

            AppLocalCurrentContext.GetInstance().InitializeSequenceCombobox(this.cmbSequence);

            this.tools = new AppTools();
        } 
      
        /// <summary>
        /// Replaces the whole source list; the generators pick by line, so callers should put one
        /// word or phrase per line.
        /// </summary>
        public void SetTextBox1Text(String text)
        {
            this.textBox1.Text = text;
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
            // Relies on parentForm and hostedInThisTabItem having been set; a garbage collection
            // follows once the tab is gone, and any exception from it is ignored.
            this.parentForm.CloseThisTab(this.hostedInThisTabItem);
            try
            {
                GC.Collect();
            }
            catch { }
        }

        private string GetRandomWordFromText(int wordCount)
        {
            // Picks a line index from 0 to wordCount − 1 and strips carriage returns and line
            // feeds from both ends, because GetLineText returns the line together with its line
            // break. With three source lines, Next(3) yields 0, 1 or 2; an empty line yields an
            // empty word.
            return this.textBox1.GetLineText(rnd.Next(wordCount)).Trim("\r\n".ToCharArray());
        }

        /// <summary>
        /// Generates N-tuples.
        /// </summary>
        private void btnGenerateRandomWords_Click(object sender, RoutedEventArgs e)
        {
            // Builds N-tuples: N random source lines joined by single spaces, repeated "How many"
            // times. A count that does not parse as an integer shows a warning and nothing is
            // generated.
            Int32 howMany = 1;
            try
            {
                howMany = Int32.Parse(this.cmbHowManyNTuplesToGenerate.Text);
            }
            catch 
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY,
                    AppPrimaryDefs.ERROR_TYPE_WARNING,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_TEXT);
                error.HandleError(true, false);
                return;
            }

            // BeginInvoke queues the loop on the UI thread and returns, so the click handler
            // finishes before generation starts; the loop still runs on the UI thread and touches
            // the controls directly.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                int resultCount = 0;
                try
                {
                    // The whole control is disabled during the run; the finally block re-enables
                    // it even when the catch returns early.
                    this.IsEnabled = false;

                    // Taken once before the loop, so every pick in this run draws from the same
                    // number of lines.
                    int wordCount = textBox1.LineCount;
                    String str = String.Empty;
                    int tupleCount = Int32.Parse(this.cmbNTuple.SelectedValue.ToString());

                    for (int i = 1; i <= howMany; i++)
                    {
                        // Progress is shown at i = 2, 52, 102, …, each time followed by
                        // tools.DoEvents(10); meanwhile the label holds a bare number instead of
                        // "n items".
                        if (i % 50 == 2)
                        {
                            this.lblResultCount.Content = i;
                            tools.DoEvents(10);
                        }
                        for (int j = 1; j <= tupleCount; j++)
                        {
                            // With N = 3 and picks "red", "big", "cat" the tuple becomes "red big
                            // cat"; the first word starts the string, so there is no leading
                            // space.
                            if (j == 1)
                            {
                                str = GetRandomWordFromText(wordCount);
                            }
                            else 
                            {
                                str = str + " " + GetRandomWordFromText(wordCount);

                            }
                        }
                        // Contains is a substring test on the whole result text, so a tuple is
                        // dropped both when it equals an earlier line and when it occurs inside a
                        // longer one; with "red big cat" present, "big cat" is skipped. A run can
                        // therefore add fewer than "How many" results.
                        if (!textBox2.Text.Contains(str))
                        {
                            // On the first iteration the new tuple replaces the result box instead
                            // of being prepended, so a run starts a fresh list. If that first
                            // tuple was already present, the old text stays and later tuples are
                            // added above it.
                            if (i == 1)
                            {
                                textBox2.Text = str;
                            }
                            else
                            {
                                textBox2.Text = str + AppDefs.NEWLINE + textBox2.Text;
                            }
                            resultCount++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception raised during the run is reported with its message and stack
                    // trace and ends the run.
                    error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES,
                        AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES_DETAILS,
                        ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                        AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES_TEXT);
                    error.HandleError(true, false);
                    return;
                }
                finally
                {
                    this.IsEnabled = true;
                    tools.DoEvents(20);
                    // The final count comes from the result box's line count, not from the number
                    // of tuples added in this run.
                    this.lblResultCount.Content = this.textBox2.LineCount + " items";
                }
                
            }));
        }

        public void UpdateResultLabel()
        {
            // An empty TextBox still reports one line, so that case is shown as "0 items" rather
            // than "1 items".
            if (this.textBox2.LineCount == 1 && this.textBox2.Text.Equals(String.Empty))
            {
                this.lblResultCount.Content = "0 items";
                return;
            }
            this.lblResultCount.Content = this.textBox2.LineCount + " items";
        }

        /// <summary>
        /// Appends every line of the given box to words, line breaks included as GetLineText
        /// returns them, without clearing the list first.
        /// </summary>
        private void GetLinesCollectionFromTextBox(TextBox textBox)
        {
            for (int i = 0; i < textBox.LineCount; i++)
            {
                words.Add(textBox.GetLineText(i));
            }
        }

        private void canvas1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The source box stretches to the bottom, leaving 40 units above it for its label and
            // buttons, since it starts at 34.
            this.textBox1.Height = this.canvas1.ActualHeight - 40;
            this.textBox2.Height = this.canvas1.ActualHeight - Canvas.GetTop(this.textBox2);
            this.textBox2.Width = this.canvas1.ActualWidth - Canvas.GetLeft(this.textBox2) - 2;
            // The template combo fills the remaining width: canvas2 starts at 218 and the combo at
            // 146 inside it, so a 900-wide canvas gives 900 − 218 − 146 = 536.
            this.cmbSequence.Width = this.canvas1.ActualWidth - Canvas.GetLeft(this.canvas2) - Canvas.GetLeft(this.cmbSequence);
            
            // Right-aligns Close in canvas2's coordinates; at width 900 with a 60-wide button its
            // left edge is 900 − 218 − 60 = 622.
            Canvas.SetLeft(this.btnClose, this.canvas1.ActualWidth - Canvas.GetLeft(this.canvas2) - this.btnClose.ActualWidth);
        }

        private void btnSaveSourceAsPredefinedList_Click(object sender, RoutedEventArgs e)
        {
            // Starts in the custom predefined lists directory, the same folder Load opens by
            // default.
            SelectFileAndSaveContentToFile(AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory, this.textBox1.Text);
        }

        /// <summary>
        /// Shows a save dialog and writes contentToWrite only when the user confirms; cancelling
        /// writes nothing. An empty filePath leaves the dialog's default folder.
        /// </summary>
        public static void SelectFileAndSaveContentToFile(String filePath, String contentToWrite)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            if (!filePath.Equals(String.Empty))
            {
                sfd.InitialDirectory = filePath;
            }
            sfd.Filter = "Text (*.txt)|*.txt|Text (*.text)|*.text|All Files (*.*)|*.*";
            // FilterIndex is 1-based, so 1 selects the "*.txt" filter.
            sfd.FilterIndex = 1;

            if (sfd.ShowDialog() == true)
            {
                String filename = sfd.FileName;
                AppFileOperations fileOp = new AppFileOperations();
                fileOp.CreateTextFile(filename, contentToWrite);
            }
        }

        private void btnSaveResultAsPredefinedList_Click(object sender, RoutedEventArgs e)
        {
            SelectFileAndSaveContentToFile(AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory, this.textBox2.Text);
        }

        private void btnClearTextSource_Click(object sender, RoutedEventArgs e)
        {
            this.textBox1.Clear();
        }

        private void btnClearTextResult_Click(object sender, RoutedEventArgs e)
        {
            this.textBox2.Clear();
            // The cleared box is empty, which UpdateResultLabel reports as "0 items".
            UpdateResultLabel();
        }

        private void btnSaveSource_Click(object sender, RoutedEventArgs e)
        {
            // A plain save starts in the dialog's default folder instead of the lists directory.
            SelectFileAndSaveContentToFile(String.Empty, this.textBox1.Text);
        }

        private void btnSaveResult_Click(object sender, RoutedEventArgs e)
        {
            SelectFileAndSaveContentToFile(String.Empty, this.textBox2.Text);
        }

        /// <summary>
        /// Generate sequences.
        /// </summary>
        private void btnGenerateSequences_Click(object sender, RoutedEventArgs e)
        {
            // Fills a template: every "#RANDOM#" in the template text gets its own random source
            // line, repeated "How many" times. Checks run in this order: count parses, source not
            // empty, template not empty, template contains the placeholder. The first failing
            // check shows a warning and returns.
            Int32 howMany = 1;
            try
            {
                howMany = Int32.Parse(this.cmbHowManyNTuplesToGenerate.Text);
            }
            catch
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY,
                    AppPrimaryDefs.ERROR_TYPE_WARNING,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_TEXT);
                error.HandleError(true, false);
                return;
            }

            int wordCount = textBox1.LineCount;

            if (this.textBox1.Text.Equals(String.Empty))
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_THERE_IS_NO_TEXT_IN_THE_SOURCE_FIELD,
                    AppPrimaryDefs.ERROR_TYPE_WARNING,
                    AppLocalDefinitions.ERROR_GUI_THERE_IS_NO_TEXT_IN_THE_SOURCE_FIELD_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_THERE_IS_NO_TEXT_IN_THE_SOURCE_FIELD_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_THERE_IS_NO_TEXT_IN_THE_SOURCE_FIELD_TEXT);
                error.HandleError(true, false);
                return;
            }

            if (this.cmbSequence.Text.Equals(String.Empty))
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED,
                    AppPrimaryDefs.ERROR_TYPE_WARNING,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED_TEXT);
                error.HandleError(true, false);
                return;
            }

            String initialSequence = this.cmbSequence.Text;
            String sequence = this.cmbSequence.Text;
            // Uppercasing before the test makes this check case-insensitive; the loop below finds the
            // placeholder the same way.
            if (sequence.Equals(String.Empty) || !(sequence.ToUpper().Contains("#RANDOM#")))
            {
                error = new AppError(AppLocalDefinitions.ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM,
                    AppPrimaryDefs.ERROR_TYPE_WARNING,
                    AppLocalDefinitions.ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM_DETAILS,
                    AppLocalDefinitions.ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM_TEXT);
                error.HandleError(true, false);
                return;                
            }

            // As with N-tuples, the loop is queued on the UI thread and disables the control while
            // it runs.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                int resultCount = 0;
                try
                {
                    this.IsEnabled = false;
                    StringBuilder sBuilder = new StringBuilder();

                    for (int i = 1; i <= howMany; i++)
                    {
                        if (i%50 == 2)
                        {
                            this.lblResultCount.Content = i;
                            tools.DoEvents(10);
                        }
                        // The builder is reset to the untouched template on each iteration, so
                        // placeholders are filled anew instead of being carried over.
                        sBuilder.Clear();
                        sBuilder.Append(initialSequence);

                        sequence = initialSequence;

                        int position = 0;
                        while (position >= 0)
                        {
                            position = sequence.ToUpper().IndexOf("#RANDOM#");
                            if (position < 0)
                            {
                                break;
                            }
                            sBuilder = sBuilder.Remove(position, 8).Insert(position, this.GetRandomWordFromText(wordCount));
                            sequence = sBuilder.ToString();
                        }
                        // Uses the same substring-based duplicate test and newest-first insertion
                        // as the N-tuple loop.
                        if (!textBox2.Text.Contains(sBuilder.ToString()))
                        {
                            if (i == 1)
                            {
                                textBox2.Text = sBuilder.ToString();
                            }
                            else 
                            {
                                textBox2.Text = sBuilder.ToString() + AppDefs.NEWLINE + textBox2.Text;

                            }
                            resultCount++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES,
                        AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES_DETAILS,
                        ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                        AppLocalDefinitions.ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES_TEXT);
                    error.HandleError(true, false);
                    return;
                }
                finally
                {
                    this.IsEnabled = true;
                    tools.DoEvents(20);
                    // Runs after the catch's return as well, so the count label is refreshed on
                    // every path.
                    this.lblResultCount.Content = this.textBox2.LineCount + " items";
                }
            }));
        }

        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            // Loads one or more text files into the source box. Each selected file replaces words
            // and the source text in turn, so only the last file that yields lines stays visible.
            // A file that reads as null or empty leaves the box as it was.
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory;
                ofd.Title = "Select the text file!";
                ofd.Filter = "Text (*.txt)|*.txt|Text (*.text)|*.text|All Files (*.*)|*.*";
                ofd.FilterIndex = 0;
                ofd.RestoreDirectory = false;
                ofd.Multiselect = true;

                String message = String.Empty;

                if (ofd.ShowDialog() == true)
                {
                    String[] fileNames = ofd.FileNames;
                    if (fileNames != null && fileNames.Count() > 0)
                    {
                        foreach (String fileName in fileNames)
                        {
                            this.words = this.fileOps.ReadTextFileAsStringList(fileName);
                            StringBuilder sb = new StringBuilder();
                            if (this.words != null && this.words.Count > 0)
                            {
                                // Lines are joined with AppDefs.NEWLINE and no trailing break, so
                                // the box's line count equals the number of words read.
                                int count = 0;
                                foreach (String word in this.words)
                                {
                                    count++;
                                    if (count == 1)
                                    {
                                        sb.Append(word);
                                    }
                                    else
                                    {
                                        sb.Append(AppDefs.NEWLINE + word);
                                    }
                                }
                                this.textBox1.Text = sb.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog or while reading is reported with its message and
                // stack trace; the source keeps whatever text was set before the failure.
                error = new AppError(AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE,
                    AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE_DETAILS,
                    ex.Message + AppDefs.NEWLINE + ex.StackTrace,
                    AppLocalDefinitions.ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE_TEXT);
                error.HandleError(true, false);
            }
        }



        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            // GotFocus bubbles, so focus entering any child control refreshes the count label.
            UpdateResultLabel();
        }
    }
}
