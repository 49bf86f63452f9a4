/*
 * Stand-in for the maker's licence server, which cannot be had here. It refuses every key, so the
 * program stays unregistered and every trial check stays in force.
 */
namespace AppObjectsAndFunctions
{
    public class LicenseServer
    {
        /// <summary>
        /// Asks the server to activate the key; the answer is always a refusal.
        /// </summary>
        public bool ActivateLicense(string licenseKey)
        {
            return false;
        }
    }
}
