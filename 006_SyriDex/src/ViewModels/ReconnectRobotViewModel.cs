/*
 * Holds the text and icon for a dialog that offers to reconnect a robot. The constructor fills the
 * fixed title and button labels from localized resources. SetRobot must then be called to fill the
 * robot's name, icon, help message and question. Until then those stay null, except the icon,
 * which starts at the SYTAVAN robot's path.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

using Sytavan.Edu.Models;

namespace SyriDex.ViewModels;

public class ReconnectRobotViewModel : ObservableObject
{
    private string _title;
    public string Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }
    private string _reconnectMessage;
    public string ReconnectMessage
    {
        get => _reconnectMessage;
        set => SetProperty(ref _reconnectMessage, value);
    }
    private string _reconnectQuestion;
    public string ReconnectQuestion
    {
        get => _reconnectQuestion;
        set => SetProperty(ref _reconnectQuestion, value);
    }
    private string _robotName;
    public string RobotName
    {
        get => _robotName;
        set => SetProperty(ref _robotName, value);
    }
    /// <summary>
    /// Default icon shown until SetRobot replaces it with the given robot type's own icon.
    /// </summary>
    private string _robotImageUrl = RobotType.SYTAVAN.ChooseRobotIconPath;
    public string RobotImageUrl
    {
        get => _robotImageUrl;
        set => SetProperty(ref _robotImageUrl, value);
    }
    private string _reconnectButton;
    public string ReconnectButton
    {
        get => _reconnectButton;
        set => SetProperty(ref _reconnectButton, value);
    }
    private string _cancelButton;
    public string CancelButton
    {
        get => _cancelButton;
        set => SetProperty(ref _cancelButton, value);
    }

    public ReconnectRobotViewModel()
    {
        Title = "reconnect_question_title".GetLocalized();
        CancelButton = "cancel".GetLocalized();
        ReconnectButton = "reconnect".GetLocalized();
    }

    public void SetRobot(RobotType robotType, string name)
    {
        RobotImageUrl = robotType.ChooseRobotIconPath;
        RobotName = name;
        // The localized help text is a format string whose first placeholder receives the robot
        // type's display name.
        ReconnectMessage = string.Format("reconnect_help_message".GetLocalized(), robotType.DisplayName);

        // Only a robot whose ToyType equals BOLT_PLUS's gets the question that names the robot
        // type; every other type gets the generic question.
        if (robotType?.ToyType == RobotType.BOLT_PLUS.ToyType)
        {
            ReconnectQuestion = string.Format("reconnect_question_bolt_plus".GetLocalized(), robotType.DisplayName);
        }
        else
        {
            ReconnectQuestion = "reconnect_question".GetLocalized();
        }
    }
}
