/*
 * Lazily created singleton that relays drive and aim clicks to subscribers as events, dropping the
 * routed event arguments.
 */
using Microsoft.UI.Xaml;

namespace SyriDex.Helpers;

internal class DriveCommunications
{
  public static DriveCommunications Instance => lazy.Value;
    
  private static readonly Lazy<DriveCommunications> lazy =
    new Lazy<DriveCommunications>(() => new DriveCommunications());
    
  private DriveCommunications(){}

  public void DriveClicked(RoutedEventArgs? a)
  {
    // With no subscribers, the null-conditional call makes a click a no-op.
    DriveClickedEventHandler?.Invoke(this, EventArgs.Empty);
  }
  
  public void AimClicked(RoutedEventArgs? a)
  {
    AimClickedEventHandler?.Invoke(this, EventArgs.Empty);
  }
  
  public event EventHandler<EventArgs>? DriveClickedEventHandler;
  public event EventHandler<EventArgs>? AimClickedEventHandler;
}
