/*
 * Supplies the localized text for the robot connection screen: failure titles and help messages,
 * button labels and a status line naming the robot type. The constructor finds the type of the
 * robot currently connecting and picks either the Bolt Plus help message or the general one.
 * SetConnectedRobot later rewrites the status line on the dispatcher queue captured when the
 * object was created.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using LorveRix.Manager;
using Sytavan.Edu.Models;

namespace SyriDex.ViewModels
{
    public class ConnectionAnimationViewModel : ObservableObject
    {
        /// <summary>
        /// A plain public field read from Config once per instance; it raises no change
        /// notification.
        /// </summary>
        public string ConnectionHelpUrl = Config.Instance.ConnectionHelpUrl;
        /// <summary>
        /// Captures the queue of the thread that creates the object, so SetConnectedRobot posts its
        /// update back to that thread; on a thread without a dispatcher queue this would be null.
        /// </summary>
        private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        private string _failedConnectionTitle;
        private string _failedConnectionTitleInCharger;
        private string _connectionHelpMessage;
        private string _connectionHelpMessageInCharger;
        private string _retryButton;
        private string _cancelButton;
        private string _needHelp;
        private string _connectingRobot;

        /// <summary>
        /// Properties of the connection animation view
        /// </summary>
        public string FailedConnectionTitle { get => _failedConnectionTitle; set => SetProperty(ref _failedConnectionTitle, value); }
        public string FailedConnectionTitleInCharger { get => _failedConnectionTitleInCharger; set => SetProperty(ref _failedConnectionTitleInCharger, value); }
        public string ConnectionHelpMessage { get => _connectionHelpMessage; set => SetProperty(ref _connectionHelpMessage, value); }
        public string ConnectionHelpMessageInCharger { get => _connectionHelpMessageInCharger; set => SetProperty(ref _connectionHelpMessageInCharger, value); }
        public string RetryButton { get => _retryButton; set => SetProperty(ref _retryButton, value); }
        public string CancelButton { get => _cancelButton; set => SetProperty(ref _cancelButton, value); }
        public string NeedHelp { get => _needHelp; set => SetProperty(ref _needHelp, value); }
        public string ConnectingRobot { get => _connectingRobot; set => SetProperty(ref _connectingRobot, value); }

        /// <summary>
        /// Constructor of the connection animation
        /// </summary>
        public ConnectionAnimationViewModel()
        {
            this.FailedConnectionTitle = "failed_to_connect_to_robot".GetLocalized("Resources");
            this.FailedConnectionTitleInCharger = "failed_to_connect_to_robot_in_charger".GetLocalized("Resources");
            this.CancelButton = "cancel".GetLocalized("Resources");
            this.RetryButton = "retry".GetLocalized("Resources");
            this.NeedHelp = "need_help".GetLocalized("Resources");
            // The ?. operator passes a null toy name when no robot is connecting, and the null
            // checks below allow robotType itself to be null; string.Format then fills the
            // placeholder with an empty string for a null DisplayName.
            var robotType = RobotType.GetRobotTypeFromDeviceName(RobotManager.Instance.GetConnectingRobot()?.ToyName);
            ConnectingRobot = string.Format("connecting_to_robot".GetLocalized("Resources"), robotType?.DisplayName);

            // Robot types are matched on ToyType, so any type sharing Bolt Plus's ToyType gets the
            // Bolt Plus help text and every other type gets the general message, each with the
            // display name inserted.
            if (robotType?.ToyType == RobotType.BOLT_PLUS.ToyType)
            {
                ConnectionHelpMessage = string.Format("connection_help_message_bolt_plus".GetLocalized("Resources"), robotType?.DisplayName);
            }
            else
            {
                ConnectionHelpMessage = string.Format("connection_help_message".GetLocalized("Resources"), robotType?.DisplayName);
            }
            ConnectionHelpMessageInCharger = "connection_help_message_in_charger".GetLocalized("Resources");
        }

        /// <summary>
        /// This method is used to update the connection text on the screen once the robot successfully connects
        /// </summary>
        public async void SetConnectedRobot(RobotType robotType)
        {
            // The text change runs on the captured queue at normal priority, so PropertyChanged is
            // raised on that thread rather than on the caller's.
            await _dispatcherQueue.EnqueueAsync(() =>
            {
                ConnectingRobot = string.Format("connected_to_robot".GetLocalized("Resources"), robotType?.DisplayName);
            }, DispatcherQueuePriority.Normal);
            
        }
    }
}
