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
            String fullPairs = String.Empty;
            fullPairs = "CUSTOM_LIST_ABOVE=" + AppLocalCurrentContext.GetInstance().CustomPredefinedListAboveOrBelow + AppDefs.NEWLINE;

            string folder = AppPrimaryCurrentContext.GetInstance().WorkingFolder;
            string settingsFile = AppDefs.FILES_APPLICATION_SETTINGS_FILE;
            string settingsFilePath = System.IO.Path.Combine(folder, settingsFile);


            AppFileOperations fileOp = new AppFileOperations();
            bool res = fileOp.CreateTextFile(settingsFilePath, fullPairs);
        }

        #endregion SaveApplicationSettings
    }
}
