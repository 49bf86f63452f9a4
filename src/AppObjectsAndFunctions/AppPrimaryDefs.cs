/*
 * Holds program-wide display values: the window icon (null until something assigns it), the name
 * AppError uses as every message box title, the version and two message box images.
 */
using System.Windows;
using System.Windows.Media;

namespace AppObjectsAndFunctions
{
    public class AppPrimaryDefs
    {
        public static ImageSource ICON;

        public static string APPLICATION_NAME = "Text Search And Word Generation";

        public static string APPLICATION_VERSION = "1.0";

        public static MessageBoxImage ERROR_TYPE_WARNING = MessageBoxImage.Warning;

        public static MessageBoxImage ERROR_TYPE_INFO = MessageBoxImage.Information;
    }
}
