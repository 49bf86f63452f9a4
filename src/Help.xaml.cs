/*
 * Shows a fixed help text in a read-only, wrapping text box inside a window that closes on OK or
 * on Escape. The constructor builds the whole text once, and nothing else changes it.
 */
using System;
using System.Windows.Controls;
using AppObjectsAndFunctions;
using System.Windows;
using System.Windows.Input;

namespace AppAllEnglishWords
{
    public partial class Help : Window
    {
        public Help()
        {
            // Must run first: it creates textBox1, which the constructor fills.
            InitializeComponent();
            // Uses the shared application icon from AppPrimaryDefs, so this window matches the
            // rest of the program.
            this.Icon = AppPrimaryDefs.ICON;

            // The text is built as one concatenation with Environment.NewLine between lines. Blank
            // lines come from consecutive NewLine terms and indents from "\t". The box wraps, so
            // long sentences flow across lines and only the explicit breaks start new paragraphs.
            // The N-tuple example includes pairs with a repeated word, because the generator picks
            // each word by an independent random line index and can choose the same line twice.
            // The "#RANDOM#" templates use the placeholder text the phrase generator searches for,
            // so a change to that token needs matching changes here.
            this.textBox1.Text = "Text Search And Word Generation - Help System" + Environment.NewLine +
            Environment.NewLine +
            "The Text Search And Word Generation application allows working with predefined lists of words:" + Environment.NewLine +
            "- you can search in those lists according to specific conditions" + Environment.NewLine +
            "- you can work with multiple lists loaded in memory in the same time" + Environment.NewLine +
            "- you can filter out words from those lists" + Environment.NewLine +
            "- you can create your own predefined custom lists" + Environment.NewLine +
            "- you can create N-tuple words, simply specify the N and click on a button" + Environment.NewLine +
            "- you can create phrases based on the words in those lists, in this case you need to provide the template/model of the phrase" + Environment.NewLine +
            "- you can save the results the application generates" + Environment.NewLine +
            Environment.NewLine +
            "The application has its own predefined lists but you can create your own predefined custom lists of words as well." + Environment.NewLine +
            Environment.NewLine +
            "In order to create predefined custom lists of words the application needs to be registered." + Environment.NewLine +
            Environment.NewLine +
            "Within the lists of words there is one called 'All English Words' which contain the English words." + Environment.NewLine +
            Environment.NewLine +
            Environment.NewLine +
            "The application has three different types of tabs it can work with:"  + Environment.NewLine +
            "1. Word Lists Search" + Environment.NewLine +
            "2. Phrases Based On Text" + Environment.NewLine +
            "3. Phrases Based On Lists" + Environment.NewLine +
            Environment.NewLine +
            Environment.NewLine +
            "1. The 'Word Lists Search' Tab" + Environment.NewLine +
            "In the Word Lists Search tab you can filter lists of words so you can create your own list of words which you can save as a file." + Environment.NewLine +
            Environment.NewLine +
            "You can work either with a single list or with multiple lists which you can load into memory (notice the In Addition To The Already Loaded Words Checkbox)" + Environment.NewLine +
            Environment.NewLine +
            "This tab has a section where you can specify the filter conditions and when you type in a word and press Enter, the loaded lists will be filtered based on those conditions." + Environment.NewLine +
            Environment.NewLine +
            "If you add multiple conditions, then the resulting filtered words must match all those conditions." + Environment.NewLine +
            Environment.NewLine +
            "There is a Speak button which speaks out selected words from the filtered textbox. " + Environment.NewLine +
            Environment.NewLine +
            "If you don't want to add a condition to the loaded words from the predefined lists, you can simply press Enter in the search field and all the loaded words will be shown in the resulting textbox." + Environment.NewLine +
            Environment.NewLine +
            "Once you have a set of resulting words in this tab, you can press the 'Send Words To New Tab' button which will open a tab called 'Phrases Based On Text'." + Environment.NewLine +
            Environment.NewLine +
            Environment.NewLine +
            "2. The 'Phrases Based On Text' Tab" + Environment.NewLine +
            "This tab has functionality to generate:" + Environment.NewLine +
            "\t- N-tuple words " + Environment.NewLine +
            "\tas well as" + Environment.NewLine +
            "\t- phrases based on a custom phrase model." + Environment.NewLine +
            Environment.NewLine +
            "Before generating the N-tuple words you can specify the value of N. " + Environment.NewLine +
            Environment.NewLine +
            "For example if N = 2 and you have the following words in the source:" + Environment.NewLine +
            "word 1" + Environment.NewLine +
            "word 2" + Environment.NewLine +
            "word 3" + Environment.NewLine +
            "then possible resulting N-tuples will be:" + Environment.NewLine +
            "word 1 word 2" + Environment.NewLine +
            "word 1 word 3" + Environment.NewLine +
            "word 2 word 3" + Environment.NewLine +
            "word 3 word 1" + Environment.NewLine +
            "word 3 word 2" + Environment.NewLine +
            "word 3 word 3" + Environment.NewLine +
            "word 2 word 2" + Environment.NewLine +
            "word 1 word 1" + Environment.NewLine +
            "basically any combination between the existing words in the source text, because each word is selected" + Environment.NewLine +
            "randomly from the source." + Environment.NewLine +
            Environment.NewLine +
            "Before generating the phrases, you can specify the template/model based on which the phrase will be generated" + Environment.NewLine +
            Environment.NewLine +
            "Here are several examples of templates/models but the model can be any text you like, the only conditon is that the template/model should have at least once instance of the word #RANDOM#" + Environment.NewLine +
            Environment.NewLine +
            "Examples of templates/models used to generate phrases:" + Environment.NewLine +
            "word1 #RANDOM# word2 #RANDOM# word3" + Environment.NewLine +
            "https://#RANDOM#.com" + Environment.NewLine +
            "https://#RANDOM##RANDOM#.com" + Environment.NewLine +
            "My name is #RANDOM#!" + Environment.NewLine +
            "I like #RANDOM# because #RANDOM#!" + Environment.NewLine +
            "#RANDOM# #RANDOM#" + Environment.NewLine +
            "#RANDOM# #RANDOM# #RANDOM#" + Environment.NewLine +
            "#RANDOM# #RANDOM# #RANDOM# #RANDOM#" + Environment.NewLine +
            Environment.NewLine +
            Environment.NewLine +
            "3. The 'Phrases Based On Lists' Tab" + Environment.NewLine +
            Environment.NewLine +
            "This tab has functionality to generate:" + Environment.NewLine +
            "\t- N-tuple words " + Environment.NewLine +
            "\tas well as" + Environment.NewLine +
            "\t- phrases based on a custom phrase model." + Environment.NewLine +
            Environment.NewLine +
            "So it is basically similar to the previous tab except that this tab (Phrases Based On Lists) generates the N-Tuples and " +
            "Phrases based on predefined lists loaded into memory. The difference now is that the loaded words are not shown in a " +
            "text box, they are taken directly from memory in the generation process." + Environment.NewLine +
            Environment.NewLine +
            Environment.NewLine +
            "REGISTERED VERSUS UNREGISTERED:" + Environment.NewLine +
            Environment.NewLine +
            "The following functionalities are available in the registered version in addition to the functionalities present in the unregistered version:" + Environment.NewLine +
            "- saving of results (in the unregistered version all Save buttons are grayed out)" + Environment.NewLine +
            "- editing of text field contents (in the unregistered version the text fields cannot be edited)" + Environment.NewLine +
            "- working with predefined custom lists (in the unregistered version the predefined custom lists are not loaded)" + Environment.NewLine;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Closing is the only action; nothing is passed back to the code that opened the
            // window.
            this.Close();
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Handled on KeyUp, so the window closes when Escape is released; all other keys are
            // ignored.
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
    }
}
