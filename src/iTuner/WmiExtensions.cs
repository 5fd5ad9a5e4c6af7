/*
 * Runs the searcher's query and returns its first result as a ManagementObject, or null when the
 * query returns nothing.
 */
using System.Management;

namespace iTuner
{
    public static class WmiExtensions
    {
        public static ManagementObject First(this ManagementObjectSearcher searcher)
        {
            ManagementObject result = null;
            foreach (var resultLoop in searcher.Get())
            {
                result = (ManagementObject)resultLoop;
                // Leaving after one item means later results are never cast.
                break;
            }
            return result;
        }
    }
}
