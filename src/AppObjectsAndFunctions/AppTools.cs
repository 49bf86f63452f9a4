using System;
using System.Threading;
using System.Windows.Threading;

namespace AppObjectsAndFunctions
{
    public class AppTools
    {
        /// <summary>
        /// Lets the dispatcher do its pending work, drawing included, then waits the given milliseconds.
        /// </summary>
        public void DoEvents(int milliseconds)
        {
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
            Thread.Sleep(milliseconds);
        }
    }
}
