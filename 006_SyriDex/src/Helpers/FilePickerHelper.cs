using Microsoft.UI.Xaml;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT;

namespace SyriDex.Helpers;

public class FilePickerHelper : BasePickerHelper
{
  public async Task<StorageFile> PickSingleFileAsync(
    PickerLocationId suggestedStartLocation, string[] filters)
  {
    FileOpenPicker openPicker = new FileOpenPicker();

    openPicker.SuggestedStartLocation = suggestedStartLocation;
    // Filters must be non-null; an empty array adds no filter.
    foreach (string filter in filters)
    {
      openPicker.FileTypeFilter.Add(filter);
    }

    // Under WinUI 3 desktop Window.Current is null, so the picker needs an owner window handle
    // before it can be shown.
    if (Window.Current == null)
    {
      // We don't have a window yet, so we're likely in a desktop app. Initialize the picker with the
      // active window handle.
      IInitializeWithWindow initializeWithWindowPicker = openPicker.As<IInitializeWithWindow>();
      IntPtr hwnd = GetActiveWindow();
      initializeWithWindowPicker.Initialize(hwnd);
    }

    // Null when the user cancels.
    return await openPicker.PickSingleFileAsync();
  }
}
