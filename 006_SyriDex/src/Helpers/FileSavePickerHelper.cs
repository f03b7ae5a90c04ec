/*
 * Shows a save picker that offers the given extensions under one type name and returns the chosen
 * file.
 */
using Microsoft.UI.Xaml;
using Sytavan.Edu.Helper;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT;

namespace SyriDex.Helpers;

public class FileSavePickerHelper : BasePickerHelper
{
  public async Task<StorageFile> PickSaveFileAsync(
    PickerLocationId suggestedStartLocation,
    string suggestedFilename, string[] filters)
  {

    var list = new List<string>();
    string type;
    if (filters != null && filters.Length > 0)
    {
      // All filters share the name derived from the first extension, so [".csv", ".txt"] sits
      // under the name for ".csv"; a null name becomes empty.
      type = filters[0].FileExtensionToTypeName() ?? "";
      list.AddRange(filters);
    }
    else
    {
      type = "Plain Text";
      list.Add(".txt");
    }

    var savePicker = new FileSavePicker();
    savePicker.SuggestedStartLocation = suggestedStartLocation;
    savePicker.FileTypeChoices.Add(type, list);
    savePicker.SuggestedFileName = suggestedFilename;
    
    // Without a current window, the picker is bound to the active window handle before it is
    // shown.
    if (Window.Current == null)
    {
      IInitializeWithWindow initializeWithWindowPicker = savePicker.As<IInitializeWithWindow>();
      IntPtr hwnd = GetActiveWindow();
      initializeWithWindowPicker.Initialize(hwnd);
    }
    
    return await savePicker.PickSaveFileAsync();
  }
}
