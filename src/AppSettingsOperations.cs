/*
 * Writes the custom predefined word list placement setting to the settings file in the working
 * folder. It builds one key, separator and value line from AppLocalCurrentContext and passes it to
 * AppFileOperations.CreateTextFile.
 */
using System;
using AppObjectsAndFunctions;
using System.IO;

namespace AppAllEnglishWords
{
    public class AppSettingsOperations
    {
        public AppSettingsOperations()
        { }

        #region SaveApplicationSettings ( 1 )

        public void SaveApplicationSettings()
        {
            // The bool is turned into text by concatenation, so the value is True or False;
            // MainWindow reads it back by uppercasing it and comparing with TRUE.
            String fullPairs = AppDefs.APPLICATION_SETTINGS_CUSTOM_PREDEFINED_WORD_LISTS_SHOW_ABOVE_OR_BELOW + AppDefs.FILES_APPLICATION_SETTINGS_FILE_SEPARATOR + AppLocalCurrentContext.GetInstance().CustomPredefinedListAboveOrBelow + AppDefs.NEWLINE;

            string folder = AppPrimaryCurrentContext.GetInstance().WorkingFolder;
            string settingsFilePath = System.IO.Path.Combine(folder, AppDefs.FILES_APPLICATION_SETTINGS_FILE);


            AppFileOperations fileOp = new AppFileOperations();
            fileOp.CreateTextFile(settingsFilePath, fullPairs);
        }

        #endregion SaveApplicationSettings
    }
}
