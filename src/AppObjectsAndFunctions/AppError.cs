using System.Diagnostics;
using System.Windows;

namespace AppObjectsAndFunctions
{
    public class AppError
    {
        private int code;
        private MessageBoxImage type;
        private string details;
        private string fullDetails;
        private string text;

        public AppError(int code, string details, string fullDetails, string text)
            : this(code, MessageBoxImage.Error, details, fullDetails, text)
        {
        }

        public AppError(int code, MessageBoxImage type, string details, string fullDetails, string text)
        {
            this.code = code;
            this.type = type;
            this.details = details;
            this.fullDetails = fullDetails;
            this.text = text;
        }

        /// <summary>
        /// Shows the text and the details to the user when showError is set, and writes the code and the full details
        /// to the trace listeners when traceError is set.
        /// </summary>
        public void HandleError(bool showError, bool traceError)
        {
            if (traceError)
            {
                Trace.WriteLine(code + ": " + fullDetails);
            }
            if (showError)
            {
                MessageBox.Show(text + AppDefs.NEWLINE + AppDefs.NEWLINE + details, AppPrimaryDefs.APPLICATION_NAME, MessageBoxButton.OK, type);
            }
        }
    }
}
