using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AppObjectsAndFunctions
{
    public class AppFileOperations
    {
        /// <summary>
        /// Writes the content to the file, replacing it; says whether it did.
        /// </summary>
        public bool CreateTextFile(string filePath, string content)
        {
            try
            {
                File.WriteAllText(filePath, content, Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The files of the folder; an empty array when it has none.
        /// </summary>
        public string[] GetFilesFromFolder(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return new string[0];
            }
            return Directory.GetFiles(folder);
        }

        /// <summary>
        /// The lines of the UTF-8 file; an empty list when there is no such file. A file that can't be read throws,
        /// so that the caller reports it.
        /// </summary>
        public List<string> ReadTextFileAsStringList(string filePath)
        {
            try
            {
                return File.ReadAllLines(filePath, Encoding.UTF8).ToList();
            }
            catch (FileNotFoundException)
            {
                return new List<string>();
            }
            catch (DirectoryNotFoundException)
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// The text of the UTF-8 file; null when there is no such file. A file that can't be read throws, so that the
        /// caller reports it.
        /// </summary>
        public string ReadTextFile(string filePath)
        {
            try
            {
                return File.ReadAllText(filePath, Encoding.UTF8);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
            catch (DirectoryNotFoundException)
            {
                return null;
            }
        }
    }
}
