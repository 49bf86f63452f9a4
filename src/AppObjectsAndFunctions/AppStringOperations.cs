using System.Collections;
using System.IO;

namespace AppObjectsAndFunctions
{
    public class AppStringOperations
    {
        /// <summary>
        /// Reads the file's lines as key and value, split at the first separator; a line without it is passed over.
        /// Returns null when the file can't be read.
        /// </summary>
        public Hashtable ReadPropertiesFromFileInHashTable(string filePath, string separator)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(filePath);
            }
            catch
            {
                return null;
            }

            Hashtable properties = new Hashtable();
            foreach (string line in lines)
            {
                int position = line.IndexOf(separator);
                if (position >= 0)
                {
                    properties[line.Substring(0, position)] = line.Substring(position + separator.Length);
                }
            }
            return properties;
        }
    }
}
