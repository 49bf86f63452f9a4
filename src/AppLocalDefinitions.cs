/*
 * Holds the message catalogue used when building AppError objects. Each message has a numeric
 * code, a longer _DETAILS string and a shorter _TEXT string, all sharing one name stem. Every
 * member is static and is read through the type name, as LoadWordsIntoComboBox does for the
 * custom-list warning; the empty constructor does no work. The members are plain static fields
 * rather than const, so they can be reassigned at run time.
 */
using System.Linq;
using System.Windows;
using AppObjectsAndFunctions;

namespace AppAllEnglishWords
{
    /// <summary>
    /// Nothing ties a code to its two strings except the shared name stem, so renaming one part of
    /// a message means renaming all three.
    /// </summary>
    public class AppLocalDefinitions
    {
        public AppLocalDefinitions()
        {
        }


        #region PUBLIC STATIC CONSTANT STRING VARIABLES: MESSAGES

        /// <summary>
        /// Codes are written in hexadecimal starting from 0x01, though they do not appear in
        /// numeric order; see the predefined-list message.
        /// </summary>
        public static int WELCOME_TO_OUR_APPLICATION_ADDRESS = 0x01;

        public static string WELCOME_TO_OUR_APPLICATION_ADDRESS_DETAILS =
            "Welcome!";

        public static string WELCOME_TO_OUR_APPLICATION_ADDRESS_TEXT =
            "Welcome!";

        /// <summary>
        /// Texts for a failure to navigate to a chosen address.
        /// </summary>
        public static int ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS = 0x02;

        public static string
              ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_DETAILS =
                  "Could not navigate to selected address correctly!";

        public static string
              ERROR_GUI_COULD_NOT_NAVIGATE_TO_SELECTED_ADDRESS_TEXT =
                  "Could not navigate to selected address!";



        /// <summary>
        /// Registration window failure; its TEXT directs the user to the DETAILS string.
        /// </summary>
        public static int ERROR_COULD_NOT_OPEN_REGISTRATION_WINDOW = 0x03;

        public static string ERROR_COULD_NOT_OPEN_REGISTRATION_WINDOW_DETAILS =
            "Could not open registration window!";


        public static string ERROR_COULD_NOT_OPEN_REGISTRATION_WINDOW_TEXT =
            "Could not open registration window! See the details!";

        public static int ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB = 0x04;

        public static string ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB_DETAILS =
            "Could not add the new tab to the interface!";


        public static string ERROR_GUI_COULD_NOT_ADD_THE_NEW_TAB_TEXT =
            "Could not add the new tab!";

        /// <summary>
        /// Raised when speaking the selected word fails.
        /// </summary>
        public static int ERROR_GUI_COULD_NOT_SPEAK_THE_WORD = 0x05;

        public static string ERROR_GUI_COULD_NOT_SPEAK_THE_WORD_DETAILS =
            "Could not speak the selected word!";

        public static string ERROR_GUI_COULD_NOT_SPEAK_THE_WORD_TEXT =
            "Could not speak the selected word!";

        /// <summary>
        /// Used when Speak is pressed with no word selected; DETAILS explains that the selected
        /// word is what gets spoken.
        /// </summary>
        public static int ERROR_GUI_PLEASE_SELECT_A_WORD = 0x06;

        public static string ERROR_GUI_PLEASE_SELECT_A_WORD_DETAILS =
            "Please select a word! The application will speak the selected word.";


        public static string ERROR_GUI_PLEASE_SELECT_A_WORD_TEXT =
            "Please select a word from the text box below!";

        /// <summary>
        /// Failures while loading a chosen word list and while filtering its words by the selected
        /// conditions.
        /// </summary>
        public static int ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST = 0x07;

        public static string ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST_DETAILS =
            "There was an issue trying to download the selected word list!";


        public static string ERROR_GUI_COULD_NOT_LOAD_SELECTED_WORD_LIST_TEXT =
            "Could not load selected word list!";


        public static int ERROR_GUI_COULD_NOT_FILTER_THE_WORDS_BASED_ON_SELECTED_CONDITIONS = 0x08;
        public static string ERROR_GUI_COULD_NOT_FILTER_THE_WORDS_BASED_ON_SELECTED_CONDITIONS_DETAILS =
            "There was an issue trying to filter the words from the predefined list based on the selected conditions!";
        public static string ERROR_GUI_COULD_NOT_FILTER_THE_WORDS_BASED_ON_SELECTED_CONDITIONS_TEXT =
            "Could not filter the words based on the selected conditions!";

        /// <summary>
        /// Failure to read the contents of a user-chosen text file.
        /// </summary>
        public static int ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE = 0x09;

        public static string ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE_DETAILS =
            "There was an issue trying to load the contents of the selected text file!";


        public static string ERROR_GUI_COULD_NOT_LOAD_THE_CONTENTS_OF_THE_SELECTED_FILE_TEXT =
            "Could not load the contents of the selected text file!";

        /// <summary>
        /// Phrase generation failure. The messages coded 0x0E to 0x10 describe its input problems:
        /// empty source text, a missing model, and a model without #RANDOM#.
        /// </summary>
        public static int ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES = 0x0A;

        public static string ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES_DETAILS =
            "There was an issue trying to generate the phrases!";


        public static string ERROR_GUI_COULD_NOT_ADD_GENERATE_PHRASES_TEXT =
            "Could not generate phrases!";


        /// <summary>
        /// Coded 0x13 although it is placed between 0x0A and 0x0B; its DETAILS and TEXT strings are
        /// identical.
        /// </summary>
        public static int ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST = 0x13;

        public static string ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST_DETAILS =
            "Please load the words from a predefined list! Please ensure your list has words in it!";


        public static string ERROR_GUI_PLEASE_LOAD_THE_WORDS_FROM_A_PREDEFINED_LIST_TEXT =
            "Please load the words from a predefined list! Please ensure your list has words in it!";


        /// <summary>
        /// Used when a filter condition being added is already in the list.
        /// </summary>
        public static int ERROR_GUI_THIS_CONDITION_IS_ALREADY_IN_THE_LIST = 0x0B;

        public static string ERROR_GUI_THIS_CONDITION_IS_ALREADY_IN_THE_LIST_DETAILS =
            "This condition is already in the list!";


        public static string ERROR_GUI_THIS_CONDITION_IS_ALREADY_IN_THE_LIST_TEXT =
            "This condition is already in the list!";


        public static int ERROR_GUI_THE_FILE_DOES_NOT_EXIST = 0x0C;


        public static string ERROR_GUI_THE_FILE_DOES_NOT_EXIST_DETAILS =
            "The file does not exist!";

        public static string ERROR_GUI_THE_FILE_DOES_NOT_EXIST_TEXT =
            "The file does not exist!";

        /// <summary>
        /// The How Many field must hold a valid number.
        /// </summary>
        public static int ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY = 0x0D;

        public static string ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_DETAILS =
            "Please enter a valid number in the How Many field!";

        public static string ERROR_GUI_PLEASE_SELECT_A_CORRECT_VALUE_FOR_HOW_MANY_TEXT =
            "Please enter a valid number in the How Many field!";

        public static int ERROR_GUI_THERE_IS_NO_TEXT_IN_THE_SOURCE_FIELD = 0x0E;

        public static string ERROR_GUI_THERE_IS_NO_TEXT_IN_THE_SOURCE_FIELD_DETAILS =
            "There is no text in the source field! Please either edit the source text field manually or load the contents of a file into it!";


        public static string ERROR_GUI_THERE_IS_NO_TEXT_IN_THE_SOURCE_FIELD_TEXT =
            "There is no text in the source field!";

        public static int ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED = 0x0F;

        public static string ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED_DETAILS =
            "Please specify the model based on which the phrases are generated!";


        public static string ERROR_GUI_PLEASE_SPECIFY_THE_MODEL_BASED_ON_WHICH_PHRASES_ARE_GENERATED_TEXT =
            "Please specify the model based on which the phrases are generated!";

        /// <summary>
        /// The literal #RANDOM# here is the same marker used in the templates of
        /// InitializeSequenceCombobox; if the marker changes, both places must change together.
        /// </summary>
        public static int ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM = 0x10;

        public static string ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM_DETAILS =
            "The model based on which phrases are generated, should contain at least one #RANDOM# string!";

        public static string ERROR_GUI_THE_MODEL_SHOULD_CONTAIN_AT_LEAST_ONE_RANDOM_TEXT =
            "The model based on which phrases are generated, should contain at least one #RANDOM# string!";


        /// <summary>
        /// Used by LoadWordsIntoComboBox with ERROR_TYPE_WARNING when a custom list is chosen while
        /// PrimaryA or ActiveLicenseKey is empty; its DETAILS string is passed in two argument
        /// positions there.
        /// </summary>
        public static int ERROR_GUI_CANNOT_USE_CUSTOM_LISTS_IN_TRIAL_MODE = 0x11;

        public static string ERROR_GUI_CANNOT_USE_CUSTOM_LISTS_IN_TRIAL_MODE_DETAILS =
            "Cannot use predefined custom lists in trial mode! " +
            "Please register the application by purchasing a registration code, to be able to use all the features of the application!";

        public static string ERROR_GUI_CANNOT_USE_CUSTOM_LISTS_IN_TRIAL_MODE_TEXT =
            "Please register the application by purchasing a registration code, to be able to use predefined custom word lists!";


        /// <summary>
        /// Messages for Speak while unregistered; TEXT explains that words in the textbox under the
        /// Speak button cannot be selected.
        /// </summary>
        public static int ERROR_GUI_SPEAK_TRIAL_MODE = 0X11;

        public static string ERROR_GUI_SPEAK_TRIAL_MODE_DETAILS =
            "Cannot use predefined custom lists in trial mode! " +
            "Please register the application by purchasing a registration code, to be able to use all the features of the application!";

        public static string ERROR_GUI_SPEAK_TRIAL_MODE_TEXT =
            "The Speak functionality works with words from the textbox underneath the Speak button. The application is not registered meaning you can't select those words!";

        /// <summary>
        /// Used when the license server turns down a key; the application then stays unregistered.
        /// </summary>
        public static int ERROR_GUI_THE_LICENSE_KEY_WAS_NOT_ACCEPTED = 0x12;

        public static string ERROR_GUI_THE_LICENSE_KEY_WAS_NOT_ACCEPTED_DETAILS =
            "The license server did not accept this license key! The application stays unregistered.";

        public static string ERROR_GUI_THE_LICENSE_KEY_WAS_NOT_ACCEPTED_TEXT =
            "The license key was not accepted!";

        #endregion

    } 
}
