using Sytavan.Edu.Helper;
using System.Threading.Tasks;

namespace LorveRix.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Task extension to allow for easier exception error handling with a ContinueWith().
        /// </summary>
        /// <param name="t">The base Task</param>
        /// <param name="message">A string to use to filter crash on reporting systems</param>
        /// <param name="shareWithBugSnag">if it should be shared with bugsnag or not</param>
        public static void HandleContinue(this Task t, string message, bool shareWithBugSnag = true)
        {
            if (t.IsFaulted)
            {

                if (t.Exception != null)
                {
                    // The exception is the AggregateException wrapping every fault of the task.
                    Logger.Instance.Error(t.Exception, message, shareWithBugSnag);
                }
                else
                {
                    Logger.Instance.Error(message, shareWithBugSnag);
                }
            }
        }
    }
}
