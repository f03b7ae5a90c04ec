/*
 * Provides one shared instance through which a "robot options clicked" signal reaches any
 * subscriber. Callers raise it with RobotOptionsClicked, and every handler attached at that moment
 * runs.
 */
using Microsoft.UI.Xaml;
using System;

namespace SyriDex.Helpers
{
    /// <summary>
    /// Handler: RobotOptionsCommunication.Instance.RobotOptionsClickedEventHandler += 
    ///     RobotOptionsCommunication_RobotOptionsClickedEventHandler;
    ///     
    /// Event: RobotOptionsCommunications.Instance.RobotOptionsClicked();
    /// </summary>
    
    class RobotOptionsCommunications
    {
        /// <summary>
        /// Lazy creates the single instance on the first read of Instance. With default settings
        /// this creation is thread-safe.
        /// </summary>
        private static readonly Lazy<RobotOptionsCommunications> lazy =
            new Lazy<RobotOptionsCommunications>(() => new RobotOptionsCommunications());

        public static RobotOptionsCommunications Instance { get { return lazy.Value; } }

        public event EventHandler<EventArgs> RobotOptionsClickedEventHandler;

        /// <summary>
        /// The private constructor forces all access through Instance, so publishers and
        /// subscribers share one event.
        /// </summary>
        private RobotOptionsCommunications()
        {
        }

        /// <summary>
        /// The routed event arguments are not passed on; handlers always receive this instance as
        /// sender and EventArgs.Empty.
        /// </summary>
        public void RobotOptionsClicked(RoutedEventArgs args)
        {
            RobotOptionsClickedEventHandler?.Invoke(this, EventArgs.Empty);

        }
    }
}
