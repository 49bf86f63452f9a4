/*
 * Tests file and settings helpers against the program's own folder: the saved custom-list choice
 * read back through the same parser and key, shipped lists found by a relative path, a list saved
 * in the custom lists folder, the empty and null answers for missing files, and how property lines
 * are split. The tests create and delete files there, and one changes the process's current
 * directory.
 */
using System.Collections;
using System.IO;
using System.Linq;
using AppAllEnglishWords;
using AppObjectsAndFunctions;
using Xunit;

namespace AppAllEnglishWords.Tests
{
    public class SettingsAndListsTests
    {
        private static string SettingsFilePath()
        {
            return Path.Combine(AppPrimaryCurrentContext.GetInstance().WorkingFolder, AppDefs.FILES_APPLICATION_SETTINGS_FILE);
        }

        /// <summary>
        /// Null when the file can't be read or the key is absent; ToString on null then throws and
        /// fails the test.
        /// </summary>
        private static object ReadSavedChoice()
        {
            Hashtable settings = new AppStringOperations().ReadPropertiesFromFileInHashTable(SettingsFilePath(), AppDefs.FILES_APPLICATION_SETTINGS_FILE_SEPARATOR);
            return settings[AppDefs.APPLICATION_SETTINGS_CUSTOM_PREDEFINED_WORD_LISTS_SHOW_ABOVE_OR_BELOW];
        }

        [Fact]
        public void TheSavedCustomListChoiceReadsBackAsMainWindowReadsIt()
        {
            AppLocalCurrentContext context = AppLocalCurrentContext.GetInstance();
            try
            {
                context.CustomPredefinedListAboveOrBelow = true;
                new AppSettingsOperations().SaveApplicationSettings();
                // Uppercasing makes the comparison ignore case, so a saved "True" passes.
                Assert.Equal("TRUE", ReadSavedChoice().ToString().ToUpper());

                context.CustomPredefinedListAboveOrBelow = false;
                new AppSettingsOperations().SaveApplicationSettings();
                Assert.Equal("FALSE", ReadSavedChoice().ToString().ToUpper());
            }
            finally
            {
                // Runs even when an assertion fails, which also removes any settings file already
                // in the folder.
                File.Delete(SettingsFilePath());
            }
        }

        [Fact]
        public void ShippedListsReadThroughTheProgramsOwnPath()
        {
            // The list paths below are relative and resolve against the current directory. This
            // change stays in force for every later test in the process.
            Directory.SetCurrentDirectory(AppPrimaryCurrentContext.GetInstance().WorkingFolder);
            AppFileOperations fileOps = new AppFileOperations();

            // Each word must be a whole line. The non-ASCII one checks that the file is read as
            // UTF-8.
            Assert.Contains("above", fileOps.ReadTextFileAsStringList(@"PredefinedLists\words.txt"));
            Assert.Contains("читать", fileOps.ReadTextFileAsStringList(@"PredefinedLists\russianVerbs.txt"));
        }

        [Fact]
        public void AListSavedInTheCustomListsFolderIsListedAndReadBack()
        {
            string folder = AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory;
            string file = Path.Combine(folder, "my list.txt");
            Directory.CreateDirectory(folder);
            AppFileOperations fileOps = new AppFileOperations();
            try
            {
                // Encoding.UTF8 writes a byte-order mark, which reading must not leave on "mer".
                // "forêt" checks the non-ASCII round trip.
                Assert.True(fileOps.CreateTextFile(file, "mer" + AppDefs.NEWLINE + "forêt"));

                // GetFiles joins names to the folder as given, so the entry matches the
                // Path.Combine result.
                Assert.Contains(file, fileOps.GetFilesFromFolder(folder));
                Assert.Equal(new[] { "mer", "forêt" }, fileOps.ReadTextFileAsStringList(file));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
            // With the folder gone, an empty array comes back instead of an exception.
            Assert.Empty(fileOps.GetFilesFromFolder(folder));
        }

        [Fact]
        public void FilesThatCannotBeReadGiveTheAnswersTheCallersCheckFor()
        {
            string missing = Path.Combine(AppPrimaryCurrentContext.GetInstance().WorkingFolder, "missing.txt");
            AppFileOperations fileOps = new AppFileOperations();

            Assert.Empty(fileOps.ReadTextFileAsStringList(missing));
            Assert.Null(fileOps.ReadTextFile(missing));
            Assert.Null(new AppStringOperations().ReadPropertiesFromFileInHashTable(missing, AppDefs.FILES_APPLICATION_SETTINGS_FILE_SEPARATOR));
            // The file's folder would be a missing file, so the write fails and false comes back.
            Assert.False(fileOps.CreateTextFile(Path.Combine(missing, "list.txt"), "word"));
        }

        [Fact]
        public void PropertiesSplitAtTheFirstSeparatorAndLinesWithoutOneArePassedOver()
        {
            string file = Path.Combine(AppPrimaryCurrentContext.GetInstance().WorkingFolder, "properties.txt");
            // Uses "\n" endings, which ReadAllLines also splits on.
            new AppFileOperations().CreateTextFile(file, "no separator here\nKEY=a=b\n");
            try
            {
                Hashtable properties = new AppStringOperations().ReadPropertiesFromFileInHashTable(file, "=");

                // The first line has no "=" and is dropped, while "KEY=a=b" is split only at its
                // first "=".
                Assert.Single(properties);
                Assert.Equal("a=b", properties["KEY"]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
