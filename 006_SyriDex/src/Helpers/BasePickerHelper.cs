/*
 * Supplies picker subclasses with the User32 active-window lookup and the COM interface that binds
 * a picker to a window.
 */
using System.Runtime.InteropServices;

namespace SyriDex.Helpers;

public class BasePickerHelper
{
  [DllImport("User32")]
  public static extern IntPtr GetActiveWindow();

  [ComImport]
  [Guid("3E68D4BD-7135-4D10-8018-9FB6D9F33FA1")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IInitializeWithWindow
  {
    void Initialize([In] IntPtr hwnd);
  }
}
