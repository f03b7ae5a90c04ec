/*
 * Hides a scanning progress indicator once the robot manager reports a found toy. It subscribes in
 * the constructor and unsubscribes in the finalizer.
 */
using CommunityToolkit.Mvvm.ComponentModel;

using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;

namespace SyriDex.ViewModels;

public class RobotViewModel : ObservableObject
{
    private bool _showProgress = true;

    public bool ShowProgress
    {
        get => _showProgress;
        set => SetProperty(ref _showProgress, value);
    }

    public RobotViewModel()
    {
        RobotManager.Instance.ToyFound += ToyFoundHandler;
    }
    
    ~RobotViewModel()
    {
        RobotManager.Instance.ToyFound -= ToyFoundHandler;
    }
  
    private void ToyFoundHandler(object sender, ScanningRobot e)
    {
        Logger.Instance.Debug("ToyFoundHandler Name: " + e.ToyName);
        // Any found toy hides the progress, and nothing here shows it again. The property is set
        // on whatever thread raises ToyFound.
        ShowProgress = false;
    }
}
