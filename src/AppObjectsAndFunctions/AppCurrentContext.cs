using System;

namespace AppObjectsAndFunctions
{
    public class AppCurrentContext
    {
        private static AppCurrentContext _appInstance;

        public static AppCurrentContext GetInstance()
        {
            if (_appInstance == null)
            {
                _appInstance = new AppCurrentContext();
            }
            return _appInstance;
        }

        /// <summary>
        /// The active licence key; empty while no licence is active, and nothing in this program activates one.
        /// </summary>
        public string ActiveLicenseKey
        {
            get { return String.Empty; }
        }
    }
}
