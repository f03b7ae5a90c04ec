using Microsoft.UI.Xaml;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT;

namespace SyriDex.Helpers;

public class FolderPickerHelper : BasePickerHelper
{
  public async Task<StorageFolder> PickSingleFolderAsync(
    PickerLocationId suggestedStartLocation, string[] filters)
  {
    FolderPicker picker = new FolderPicker();

    picker.SuggestedStartLocation = suggestedStartLocation;
    // Filters must be non-null; they narrow which files the folder view lists.
    foreach (string filter in filters)
    {
      picker.FileTypeFilter.Add(filter);
    }

    if (Window.Current == null)
    {
      // We don't have a window yet, so we're likely in a desktop app. Initialize the picker with the
      // active window handle.
      IInitializeWithWindow initializeWithWindowPicker = picker.As<IInitializeWithWindow>();
      IntPtr hwnd = GetActiveWindow();
      initializeWithWindowPicker.Initialize(hwnd);
    }

    // Null when the user cancels.
    return await picker.PickSingleFolderAsync();
  }
}
