using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Helper;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorveRix.Extensions;

namespace SyriDex.Extensions;

public static class UserControlExtensions
{
    /// <summary>
    /// After showing the control, usually on the LOADED event, call this method to ensure that it will receive focus.
    /// This is often needed because the beginning activity often has focus when it is bypassed or returned from workspace
    /// </summary>
    /// <param name="control"></param>
    /// <param name="dispatcher"></param>
    public static void TrySetFocus(this UserControl control, DispatcherQueue dispatcher)
    {
        // Runs on a background thread so that the sleeps do not block the UI. Up to 3 focus
        // attempts are queued on the dispatcher.
        Task.Run(() =>
        {
            //set to true when the control has received focus
            bool success = false;

            //limit attempts to 3
            int index = 0;

            //process loop
            while (!success && index < 3)
            {
                //enqueue the focus setting operation on the main UI thread with Normal priority
                dispatcher.EnqueueAsync(() =>
                {
                    // Runs on the UI thread, while the loop reads success and index from the
                    // background thread. The loop does not await the enqueued call, so more than 3
                    // calls can be queued before index catches up.
                    success = control.Focus(FocusState.Programmatic);
                    index++;
                }, DispatcherQueuePriority.Normal);


                //if the control has still not focused,
                if (!success)
                {
                    //sleep this background thread for 50 milliseconds which will give the UI thread to finish loading.
                    Thread.Sleep(50);
                }
            }
        }).ContinueWith(
            t => t.HandleContinue("UserControlExtensions.TrySetFocus error", true)
        );
    }
}
