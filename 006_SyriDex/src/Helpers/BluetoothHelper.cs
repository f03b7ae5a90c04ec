/*
 * Checks and switches on the first Bluetooth radio through the Windows radio API.
 */
using Windows.Devices.Radios;

namespace SyriDex.Helpers;

public class BluetoothHelper
{
  public static async Task<bool> IsBluetoothEnabledAsync()
  {
    IReadOnlyList<Radio> radios = await Radio.GetRadiosAsync();
    Radio? bluetoothRadio = radios.FirstOrDefault(radio => radio.Kind == RadioKind.Bluetooth);
    // False when no Bluetooth radio exists or its state is anything but On.
    return bluetoothRadio is { State: RadioState.On };
  }

  public static async Task<bool> EnableBluetoothAsync()
  {
    RadioAccessStatus accessStatus = await Radio.RequestAccessAsync();
    if (accessStatus == RadioAccessStatus.Allowed)
    {
      IReadOnlyList<Radio> radios = await Radio.GetRadiosAsync();
      Radio? bluetoothRadio = radios.FirstOrDefault(radio => radio.Kind == RadioKind.Bluetooth);
      if (bluetoothRadio != null && bluetoothRadio.State != RadioState.On)
      {
        await bluetoothRadio.SetStateAsync(RadioState.On);
        // True after asking a found, not-on radio to turn On; denied access, a missing radio or
        // one already on give false.
        return true;
      }
    }

    return false;
  }
}
