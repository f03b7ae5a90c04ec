using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;

// ReSharper disable StringLiteralTypo

namespace SyriDex.ViewModels.Header;

/// <summary>
/// Holds visibility flags and localized labels for the editor's "more" menu. Every label is read
/// once in the constructor, so a language change after construction is not picked up.
/// </summary>
internal class EditorsMoreButtonViewModel : ObservableObject
{
    /// <summary>
    /// True to show Block program dropdown items.
    /// </summary>
    private bool _isBlockProgram;
    public bool IsBlockProgram
    {
        get => _isBlockProgram;
        set => SetProperty(ref _isBlockProgram, value);
    }

    /// <summary>
    /// True to show Text program dropdown items.
    /// </summary>
    private bool _isTextProgram;
    public bool IsTextProgram
    {
        get => _isTextProgram;
        set => SetProperty(ref _isTextProgram, value);
    }

    
    /// <summary>
    /// True to show Draw project dropdown items.
    /// </summary>
    private bool _isDrawProgram;
    public bool IsDrawProgram
    {
        get => _isDrawProgram;
        set => SetProperty(ref _isDrawProgram, value);
    }


    /// <summary>
    /// True to show either Text or Block project dropdown items
    /// </summary>
    private bool _isTextOrBlockProgram;
    /// <summary>
    /// This flag is set independently of IsTextProgram and IsBlockProgram; callers must keep it
    /// consistent with them.
    /// </summary>
    public bool IsTextOrBlockProgram
    {
        get => _isTextOrBlockProgram;
        set => SetProperty(ref _isTextOrBlockProgram, value);
    }

    
    /// <summary>
    /// True to show Python project dropdown items
    /// </summary>
    private bool _isPythonProgram;
    public bool IsPythonProgram
    {
        get => _isPythonProgram;
        set => SetProperty(ref _isPythonProgram, value);
    }

    
    /// <summary>
    /// True to show JavaScript project dropdown items
    /// </summary>
    private bool _isJavaScriptProgram;
    public bool IsJavaScriptProgram
    {
        get => _isJavaScriptProgram;
        set => SetProperty(ref _isJavaScriptProgram, value);
    }

    /// <summary>
    /// Value of 'Sensor Data'
    /// </summary>
    private string _sensorData;
    public string SensorData
    {
        get => _sensorData;
        set => SetProperty(ref _sensorData, value);
    }
    
    /// <summary>
    /// Value of 'JavaScript Code'
    /// </summary>
    private string _javascriptCode;
    public string JavascriptCode
    {
        get => _javascriptCode;
        set => SetProperty(ref _javascriptCode, value);
    }
    
    /// <summary>
    /// Value of 'Show Block Canvas Help'
    /// </summary>
    private string _blockCanvasHelp;
    public string BlockCanvasHelp
    {
        get => _blockCanvasHelp;
        set => SetProperty(ref _blockCanvasHelp, value);
    }

    
    /// <summary>
    /// Value of 'Show Draw Canvas Help'
    /// </summary>
    private string _drawCanvasHelp;
    public string DrawCanvasHelp
    {
        get => _drawCanvasHelp;
        set => SetProperty(ref _drawCanvasHelp, value);
    }

    
    /// <summary>
    /// Value of 'Show Text Canvas Help'
    /// </summary>
    private string _textCanvasHelp;
    public string TextCanvasHelp
    {
        get => _textCanvasHelp;
        set => SetProperty(ref _textCanvasHelp, value);
    }
    
    /// <summary>
    /// Value of 'Text Screen Library'
    /// </summary>
    private string _textScreenLibrary;
    public string TextScreenLibrary
    {
        get => _textScreenLibrary;
        set => SetProperty(ref _textScreenLibrary, value);
    }

    /// <summary>
    /// Value of 'Auto-Format Code'
    /// </summary>
    private string _autoFormatCode;
    public string AutoFormatCode
    {
        get => _autoFormatCode;
        set => SetProperty(ref _autoFormatCode, value);
    }

    /// <summary>
    /// Value of 'Clean Up Blocks'
    /// </summary>
    private string _cleanUpBlocks;
    public string CleanUpBlocks
    {
        get => _cleanUpBlocks;
        set => SetProperty(ref _cleanUpBlocks, value);
    }

    /// <summary>
    /// Value of 'Reset View'
    /// </summary>
    private string _resetView;
    public string ResetView
    {
        get => _resetView;
        set => SetProperty(ref _resetView, value);
    }
    
    private string _drawHelp; 
    /// <summary>
    /// DrawHelp, BlockHelp and TextHelp load the same resource keys as DrawCanvasHelp,
    /// BlockCanvasHelp and TextCanvasHelp, so each pair shows identical text.
    /// </summary>
    public string DrawHelp
    {
        get => _drawHelp;
        set => SetProperty(ref _drawHelp, value);
    }
    
    private string _blockHelp ;
    public string BlockHelp
    {
        get => _blockHelp;
        set => SetProperty(ref _blockHelp, value);
    }

    
    private string _textHelp;
    public string TextHelp
    {
        get => _textHelp;
        set => SetProperty(ref _textHelp, value);
    }

    private string _downloadProgram;
    public string DownloadProgram 
    { 
        get => _downloadProgram;
        set => SetProperty(ref _downloadProgram, value);
    }
    
    private string _convertToPython;
    public string ConvertToPython 
    { 
        get => _convertToPython;
        set => SetProperty(ref _convertToPython, value);
    }
    
    private string _convertToJavaScript;
    public string ConvertToJavaScript 
    { 
        get => _convertToJavaScript;
        set => SetProperty(ref _convertToJavaScript, value);
    }
    
    /// <summary>
    /// Each key must exist in the resource file; the label text comes entirely from GetLocalized.
    /// </summary>
    public EditorsMoreButtonViewModel()
    {
        SensorData = "sensor_data".GetLocalized();
        JavascriptCode = "javascript_code".GetLocalized();
        BlockCanvasHelp = "block_canvas_help".GetLocalized();
        DrawCanvasHelp = "draw_canvas_help".GetLocalized();
        TextCanvasHelp = "text_canvas_help".GetLocalized();
        // AutoFormatCode reads the key "reformat_code", not a key matching its property name.
        AutoFormatCode = "reformat_code".GetLocalized();
        CleanUpBlocks = "clean_up_blocks".GetLocalized();
        ResetView = "reset_view".GetLocalized();
        DrawHelp = "draw_canvas_help".GetLocalized();
        BlockHelp = "block_canvas_help".GetLocalized();
        TextHelp = "text_canvas_help".GetLocalized();
        TextScreenLibrary = "text_screen_library".GetLocalized();
        DownloadProgram = "download_program".GetLocalized();
        ConvertToPython = "convert_to_python".GetLocalized();
        // The key keeps its capital S, "convert_to_javaScript"; resource lookup must match this
        // exact spelling.
        ConvertToJavaScript = "convert_to_javaScript".GetLocalized();
    }
}
