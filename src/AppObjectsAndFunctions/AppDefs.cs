/*
 * Holds the program's shared constants: the newline used to join message parts, the settings file
 * name and its key-value separator, the key under which the custom-list position is saved, and,
 * for each interface error, a numeric code with a details text and a headline text for AppError.
 */
using System;

namespace AppObjectsAndFunctions
{
    public class AppDefs
    {
        public static string NEWLINE = Environment.NewLine;

        /// <summary>
        /// A bare file name; the tests join it to WorkingFolder to reach the settings file.
        /// </summary>
        public static string FILES_APPLICATION_SETTINGS_FILE = "settings.txt";

        public static string FILES_APPLICATION_SETTINGS_FILE_SEPARATOR = "=";

        public static string APPLICATION_SETTINGS_CUSTOM_PREDEFINED_WORD_LISTS_SHOW_ABOVE_OR_BELOW = "CUSTOM_LIST_ABOVE";

        /// <summary>
        /// AppError writes the code to the trace only when tracing is asked for.
        /// </summary>
        public static int ERROR_GUI_INITIALIZATION_ERROR = 0x101;

        public static string ERROR_GUI_INITIALIZATION_ERROR_DETAILS =
            "There was an issue trying to initialize the interface!";

        public static string ERROR_GUI_INITIALIZATION_ERROR_TEXT =
            "Could not initialize the interface!";

        public static int ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION = 0x102;

        public static string ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_DETAILS =
            "This condition uses the text typed in the search box: please type a search term in the search box at the left first!";

        public static string ERROR_GUI_PLEASE_TYPE_A_SEARCH_TERM_IN_THE_SEARCH_BOX_AT_THE_LEFT_IN_ORDER_TO_ADD_THIS_CONDITION_TEXT =
            "Please type a search term in the search box at the left in order to add this condition!";
    }
}
