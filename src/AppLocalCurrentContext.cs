/*
 * Builds and reads the lists of word sources shown in two combo boxes. One shared instance,
 * created on the first GetInstance call, holds two settings: the folder of user-supplied list
 * files, and a flag that puts those files above or below the built-in lists.
 * FillInComboboxWithThePredefinedLists fills the selection combo box with fixed labels and adds
 * one "CUSTOM LIST: " entry per file in that folder. LoadWordsIntoComboBox later maps the selected
 * label back to a text file, reads its lines and records the loaded list in a second combo box.
 * The labels written by the first method must match, character for character, the strings compared
 * by the second.
 */
using System;
using System.Collections.Generic;
using AppObjectsAndFunctions;
using System.IO;
using System.Windows.Controls;

namespace AppAllEnglishWords
{
    public class AppLocalCurrentContext
    {
        /// <summary>
        /// Shared instance handed out by GetInstance; LoadCustomList and the custom-list branch of
        /// LoadWordsIntoComboBox read the folder from it rather than from this.
        /// </summary>
        private static AppLocalCurrentContext _appLocalInstance;

        /// <summary>
        /// Folder scanned for custom list files; the constructor sets it to the working folder
        /// joined with PredefinedCustomLists, and the property can replace it.
        /// </summary>
        private string myCustomPredefinedListsDirectory;
        /// <summary>
        /// Helper used both to list the custom folder and to read text files into lists of lines.
        /// </summary>
        private AppFileOperations fileOps;
        /// <summary>
        /// True places custom list entries at the top of the selection combo box, false at the
        /// bottom; false is the starting value.
        /// </summary>
        private bool customPredefinedListAboveOrBelow;

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards. The
        /// constructor is public, so an instance built with new is a separate object that does not
        /// share this one's settings.
        /// </summary>
        public static AppLocalCurrentContext GetInstance()
        {
            if (_appLocalInstance == null)
            {
                _appLocalInstance = new AppLocalCurrentContext();
            }
            return _appLocalInstance;
        }

        /// <summary>
        /// Needs AppPrimaryCurrentContext to supply WorkingFolder at construction time, because the
        /// custom folder path is fixed here. Example: a working folder W gives
        /// W\PredefinedCustomLists.
        /// </summary>
        public AppLocalCurrentContext()
        {
            string customListsFolderName = "PredefinedCustomLists";

            this.myCustomPredefinedListsDirectory = Path.Combine(AppPrimaryCurrentContext.GetInstance().WorkingFolder, customListsFolderName);
            this.fileOps = new AppFileOperations();
            this.customPredefinedListAboveOrBelow = false; //LET's SET UP SOME VALID VALUE.
        }

        public string MyCustomPredefinedListsDirectory
        {
            get { return myCustomPredefinedListsDirectory; }
            set { myCustomPredefinedListsDirectory = value; }
        }

        /// <summary>
        /// Appends items without clearing cmbBox first, so a second call leaves two copies of every
        /// entry. With the flag true the order is custom files, a "_" separator, then the built-in
        /// groups. With it false the order is the built-in groups, "_", then the custom files. The
        /// "_" next to the custom entries is added even when the folder holds no files.
        /// </summary>
        public void FillInComboboxWithThePredefinedLists(ComboBox cmbBox)
        {
            // Custom entries go first when the flag is true.
            if (this.customPredefinedListAboveOrBelow == true)
            {
                LoadCustomList(cmbBox);
                cmbBox.Items.Add("_");
            }

            // Each built-in label below is one of the strings tested in LoadWordsIntoComboBox. The
            // number in brackets is part of the label text, so changing it here means changing the
            // matching comparison there too.
            cmbBox.Items.Add("All English Words (466551)");
            cmbBox.Items.Add("All French Words (336526)");
            cmbBox.Items.Add("Romanian Words (184694)");
            // "_" items act as group separators; selecting one matches no branch in
            // LoadWordsIntoComboBox, which then returns an empty list.
            cmbBox.Items.Add("_");

            cmbBox.Items.Add("English Verbs (6057)");
            cmbBox.Items.Add("French Verbs (7077)");
            cmbBox.Items.Add("Russian Verbs (15693)");
            cmbBox.Items.Add("_");

            cmbBox.Items.Add("French Det (57)");
            cmbBox.Items.Add("French Nouns (89737)");
            cmbBox.Items.Add("French Pronouns (245)");
            cmbBox.Items.Add("French Adjectives (49003)");
            cmbBox.Items.Add("French Adverbs (4270)");
            cmbBox.Items.Add("French Conjunctions (135)");
            cmbBox.Items.Add("French Prepositions (282)");

            cmbBox.Items.Add("_");
            cmbBox.Items.Add("All Country Names (195)");
            cmbBox.Items.Add("All USA State Names (50)");
            cmbBox.Items.Add("City Names (199000+)");
            cmbBox.Items.Add("Places (10196)");

            cmbBox.Items.Add("_");
            cmbBox.Items.Add("Worldwide First Names (19948)");
            cmbBox.Items.Add("Worldwide Last Names (88305)");
            cmbBox.Items.Add("Popular Baby Boy Names (1000)");
            cmbBox.Items.Add("Popular Baby Girl Names (1000)");

            cmbBox.Items.Add("_");
            cmbBox.Items.Add("Star Names (88)");
            cmbBox.Items.Add("Galaxy Names (37)");
            cmbBox.Items.Add("Constellations Names (88)");

            cmbBox.Items.Add("_");
            cmbBox.Items.Add("Color Names (1129)");
            cmbBox.Items.Add("Brand Names (3462)");
            cmbBox.Items.Add("Fashion Brand Names (244)");

            cmbBox.Items.Add("_");
            cmbBox.Items.Add("Flower Names (189)");
            cmbBox.Items.Add("Flower Names One Word (476)");
            cmbBox.Items.Add("Animal Names (594)");
            cmbBox.Items.Add("Dinosaur Names (1532)");

            // Custom entries go last when the flag is false.
            if (this.customPredefinedListAboveOrBelow == false)
            {
                cmbBox.Items.Add("_");
                LoadCustomList(cmbBox);
            }

            // Selects the first item, which depends on the flag. False gives "All English Words
            // (466551)". True gives the first custom file, or the "_" separator when the folder
            // has no files. Changing SelectedIndex raises the combo box's SelectionChanged event.
            cmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends one entry per path returned for the custom folder, showing only the file name
        /// after the prefix. Example: a path ending in \PredefinedCustomLists\mywords.txt becomes
        /// "CUSTOM LIST: mywords.txt". LoadWordsIntoComboBox strips this same prefix, including its
        /// trailing space, to rebuild the path.
        /// </summary>
        public void LoadCustomList(ComboBox cmbBox)
        {
            // Reads the folder from the shared instance, not from this object's field.
            string customPredefinedListsDirectory = GetInstance().MyCustomPredefinedListsDirectory;
            string[] fileList = fileOps.GetFilesFromFolder(customPredefinedListsDirectory);

            if (fileList.Length > 0)
            {
                for (int i = 0; i < fileList.Length; i++)
                {
                    cmbBox.Items.Add("CUSTOM LIST: " + Path.GetFileName(fileList[i]));
                }
            }
        }

        /// <summary>
        /// Compares the selected label of cmbSelectWordList against the built-in labels one after
        /// another. The first exact match reads the matching file under the relative
        /// PredefinedLists folder and appends a label ending in the file name to
        /// cmbSelectedWordLists. Returns the lines read, or an empty list when nothing matches, as
        /// for a "_" separator. SelectedValue must be non-null, since ToString is called on it
        /// before any comparison.
        /// </summary>
        public List<string> LoadWordsIntoComboBox(ComboBox cmbSelectWordList, ComboBox cmbSelectedWordLists)
        {
            // Starts empty, so a selection that matches nothing, or that the custom-list check
            // stops, returns an empty list rather than null.
            List<string> wordsFromFile = new List<string>();

            // Example: selecting "All English Words (466551)" reads PredefinedLists\words.txt and
            // adds "All English Words (466551) (words.txt)" to the second combo box.
            if (cmbSelectWordList.SelectedValue.ToString().Equals("All English Words (466551)") == true)
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\words.txt");
                cmbSelectedWordLists.Items.Add("All English Words (466551) (words.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("All Country Names (195)") == true)
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\countrynames.txt");
                cmbSelectedWordLists.Items.Add("All Country Names (195) (countrynames.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("All USA State Names (50)") == true)
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\usastates.txt");
                cmbSelectedWordLists.Items.Add("All USA State Names (50) (usastates.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Worldwide First Names (19948)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\worldwideFirstnames19948.txt");
                cmbSelectedWordLists.Items.Add("Worldwide First Names (19948) (worldwideFirstnames19948.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Worldwide Last Names (88305)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\worldwideSurnames88305.txt");
                cmbSelectedWordLists.Items.Add("Worldwide Last Names (88305) (worldwideSurnames88305.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Color Names (1129)"))
            {

                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\colornames.txt");
                cmbSelectedWordLists.Items.Add("Color Names (1129) (colornames.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Flower Names (189)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\flowernames.txt");
                cmbSelectedWordLists.Items.Add("Flower Names (189) (flowernames.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Animal Names (594)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\animals.txt");
                cmbSelectedWordLists.Items.Add("Animal Names (594) (animals.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Dinosaur Names (1532)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\dinosaurs.txt");
                cmbSelectedWordLists.Items.Add("Dinosaur Names (1532) (dinosaurs.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Places (10196)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\places.txt");
                cmbSelectedWordLists.Items.Add("Places (10196) (places.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("City Names (199000+)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\citynames199000.txt");
                cmbSelectedWordLists.Items.Add("City Names (199000+) (citynames199000.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Popular Baby Boy Names (1000)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\popularbabyboynames1000.txt");
                cmbSelectedWordLists.Items.Add("Popular Baby Boy Names (1000) (popularbabyboynames1000.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Popular Baby Girl Names (1000)"))
            {

                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\popularbabygirlnames1000.txt");
                cmbSelectedWordLists.Items.Add("Popular Baby Girl Names (1000) (popularbabygirlnames1000.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Brand Names (3462)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\brands.txt");
                cmbSelectedWordLists.Items.Add("Brand Names (3462) (brands.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Fashion Brand Names (244)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\fashionbrands.txt");
                cmbSelectedWordLists.Items.Add("Fashion Brand Names (244) (fashionbrands.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Galaxy Names (37)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\galaxies.txt");
                cmbSelectedWordLists.Items.Add("Galaxy Names (37) (galaxies.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Constellations Names (88)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\constellations.txt");
                cmbSelectedWordLists.Items.Add("Constellations Names (88) (constellations.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Star Names (88)"))
            {

                // The star label reads sun.txt, and the label added to the second combo box names
                // that file.
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\sun.txt");
                cmbSelectedWordLists.Items.Add("Star Names (88) (sun.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("English Verbs (6057)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\verbsList.txt");
                cmbSelectedWordLists.Items.Add("English Verbs (6057) (verbsList.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("French Verbs (7077)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\frenchVerbs.txt");
                cmbSelectedWordLists.Items.Add("French Verbs(7077) (frenchVerbs.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Russian Verbs (15693)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\russianVerbs.txt");
                cmbSelectedWordLists.Items.Add("Russian Verbs (15693) (russianVerbs.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("All French Words (336526)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\allFrenchWords.txt");
                cmbSelectedWordLists.Items.Add("All French Words (336526) (allFrenchWords.txt)");
            }

            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Flower Names One Word (476)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\flowersoneword.txt");
                cmbSelectedWordLists.Items.Add("Flower Names One Word (476) (flowersoneword.txt)");
            }

            else if (cmbSelectWordList.SelectedValue.ToString().Equals("French Nouns (89737)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\frenchNouns.txt");
                cmbSelectedWordLists.Items.Add("French Nouns (89737) (frenchNouns.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("French Pronouns (245)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\frenchPronouns.txt");
                cmbSelectedWordLists.Items.Add("French Pronouns (245) (frenchPronouns.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("French Adjectives (49003)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\frenchAdjectives.txt");
                cmbSelectedWordLists.Items.Add("French Adjectives (49003) (frenchAdjectives.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("French Adverbs (4270)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\frenchAdverbs.txt");
                cmbSelectedWordLists.Items.Add("French Adverbs (4270) (frenchAdverbs.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("French Det (57)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\frenchDet.txt");
                cmbSelectedWordLists.Items.Add("French Det (57) (frenchDet.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("French Conjunctions (135)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\frenchConjunctions.txt");
                cmbSelectedWordLists.Items.Add("French Conjunctions (135) (frenchConjunctions.txt)");
            }
            else if (cmbSelectWordList.SelectedValue.ToString().Equals("French Prepositions (282)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\frenchPrepositions.txt");
                cmbSelectedWordLists.Items.Add("French Prepositions (282) (frenchPrepositions.txt)");
            }

            else if (cmbSelectWordList.SelectedValue.ToString().Equals("Romanian Words (184694)"))
            {
                wordsFromFile = fileOps.ReadTextFileAsStringList(@"PredefinedLists\romanianWords.txt");
                cmbSelectedWordLists.Items.Add("Romanian Words (184694) (romanianWords.txt)");
            }

            else if (cmbSelectWordList.SelectedValue.ToString().StartsWith("CUSTOM LIST:") == true)
            {

                // Custom entries are tested last and by prefix only. If either PrimaryA of
                // AppPrimaryCurrentContext or ActiveLicenseKey of AppCurrentContext is empty, a
                // warning built from the custom-list trial-mode texts is raised. The still-empty
                // list is then returned, so no file is read and nothing is added to the second
                // combo box.
                if (AppPrimaryCurrentContext.GetInstance().PrimaryA.Equals(string.Empty) ||
                    AppCurrentContext.GetInstance().ActiveLicenseKey.Equals(string.Empty))
                {
                    AppError err = new AppError(AppLocalDefinitions.ERROR_GUI_CANNOT_USE_CUSTOM_LISTS_IN_TRIAL_MODE,
                     AppPrimaryDefs.ERROR_TYPE_WARNING,
                     AppLocalDefinitions.ERROR_GUI_CANNOT_USE_CUSTOM_LISTS_IN_TRIAL_MODE_DETAILS,
                     AppLocalDefinitions.ERROR_GUI_CANNOT_USE_CUSTOM_LISTS_IN_TRIAL_MODE_DETAILS,
                     AppLocalDefinitions.ERROR_GUI_CANNOT_USE_CUSTOM_LISTS_IN_TRIAL_MODE_TEXT);
                    err.HandleError(true, false);
                    return wordsFromFile;
                }

                // Removes the prefix with its trailing space to recover the file name. Example:
                // "CUSTOM LIST: mywords.txt" becomes "mywords.txt", which is then joined to the
                // custom folder of the shared instance.
                string fileName = cmbSelectWordList.SelectedValue.ToString();
                fileName = fileName.Replace("CUSTOM LIST: ", "");
                
                wordsFromFile = fileOps.ReadTextFileAsStringList(Path.Combine(AppLocalCurrentContext.GetInstance().MyCustomPredefinedListsDirectory, fileName));
                // Unlike the built-in branches, the label added here repeats the selection without
                // a file-name suffix in brackets.
                cmbSelectedWordLists.Items.Add("CUSTOM LIST: " + fileName);
            }
            return wordsFromFile;

        }

        /// <summary>
        /// Appends eight phrase templates in which each #RANDOM# marks a slot. Every template
        /// carries at least one marker, which the model-check message in AppLocalDefinitions asks
        /// for. No item is selected and the box is not cleared first.
        /// </summary>
        public void InitializeSequenceCombobox(ComboBox cmbSequence)
        {
            cmbSequence.Items.Add("word1 #RANDOM# word2 #RANDOM# word3");
            cmbSequence.Items.Add("https://#RANDOM#.com");
            cmbSequence.Items.Add("https://#RANDOM##RANDOM#.com");
            cmbSequence.Items.Add("My name is #RANDOM#!");
            cmbSequence.Items.Add("I like #RANDOM# because #RANDOM#!");
            cmbSequence.Items.Add("#RANDOM# #RANDOM#");
            cmbSequence.Items.Add("#RANDOM# #RANDOM# #RANDOM#");
            cmbSequence.Items.Add("#RANDOM# #RANDOM# #RANDOM# #RANDOM#");
        }

        /// <summary>
        /// Read only while FillInComboboxWithThePredefinedLists runs, so a change takes effect at
        /// the next fill. The Change window sets it from its radio buttons.
        /// </summary>
        public bool CustomPredefinedListAboveOrBelow
        {
            get { return customPredefinedListAboveOrBelow; }
            set { customPredefinedListAboveOrBelow = value; }
        }
    } 
}
