using System;

namespace AppObjectsAndFunctions
{
    public class AppPrimaryCurrentContext
    {
        private static AppPrimaryCurrentContext _appPrimaryInstance;

        private string workingFolder;

        public static AppPrimaryCurrentContext GetInstance()
        {
            if (_appPrimaryInstance == null)
            {
                _appPrimaryInstance = new AppPrimaryCurrentContext();
            }
            return _appPrimaryInstance;
        }

        public AppPrimaryCurrentContext()
        {
            this.workingFolder = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// The program's own folder: it holds the settings file and the PredefinedCustomLists folder.
        /// </summary>
        public string WorkingFolder
        {
            get { return workingFolder; }
        }

        /// <summary>
        /// The holder of the registered licence; empty while no licence is active.
        /// </summary>
        public string PrimaryA
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// The type of the registered licence; empty while no licence is active.
        /// </summary>
        public string PrimaryBType
        {
            get { return String.Empty; }
        }
    }
}
