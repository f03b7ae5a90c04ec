/*
 * Displays a sensor chart with four toggle buttons and reports which of the buttons are enabled.
 * When the control loads, it creates a GraphState with all four flags enabled and passes the graph
 * type to its view model. It also chooses accent styles from application resources: red, green,
 * blue and yellow for color graphs, and blue, green, purple and yellow otherwise. Each click
 * handler updates its own flag in that shared state field and raises GraphButtonClicked with it.
 */
using System;
using LiveChartsCore;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using SyriDex.Models;
using SyriDex.ViewModels;

namespace SyriDex.Controls;

public sealed partial class SensorGraphControl : UserControl
{
	public static readonly DependencyProperty TitleProperty =
		DependencyProperty.Register(
			nameof(Title),
			typeof(string),
			typeof(TextBlock),
			null);

	public string Title
	{
		get => (string)GetValue(TitleProperty);
		set => SetValue(TitleProperty, value);
	}

	public static readonly DependencyProperty SeriesProperty =
		DependencyProperty.Register(
			nameof(Series),
			typeof(ISeries[]),
			typeof(LiveChartsCore.SkiaSharpView.WinUI.CartesianChart),
			null);

	public ISeries[] Series
	{
		get => (ISeries[])GetValue(SeriesProperty);
		set => SetValue(SeriesProperty, value);
	}

	public static readonly DependencyProperty GraphTypeProperty =
		DependencyProperty.Register(
			nameof(GraphType),
			typeof(SensorGraphType),
			typeof(SensorGraphControl),
			null);

	public SensorGraphType GraphType
	{
		get => (SensorGraphType)GetValue(GraphTypeProperty);
		set => SetValue(GraphTypeProperty, value);
	}

	/// <summary>
	/// Created in the Loaded handler, then updated field by field by the four click handlers.
	/// </summary>
	private GraphState _graphButtonState;

	public SensorGraphControlViewModel ViewModel = new SensorGraphControlViewModel();
	
	public SensorGraphControl()
	{
		InitializeComponent();
		// Setup waits for Loaded because properties set in XAML are applied after the constructor
		// runs, so GraphType could still hold its default here.
		Loaded += SensorGraphControl_Loaded;
	}

	public event EventHandler<GraphState> GraphButtonClicked;

	private void SensorGraphControl_Loaded(object sender, RoutedEventArgs e)
	{
		_graphButtonState = new GraphState()
		{
			SensorGraphType = GraphType,
			ButtonAEnabled = true,
			ButtonBEnabled = true,
			ButtonCEnabled = true,
			ButtonDEnabled = true,
		};
		
		ViewModel.SetGraphType(GraphType);

		// Set Accent Colors
		if (GraphType is SensorGraphType.Color)
		{
			// The resource indexer throws when a key is missing, and "as Style" yields null when
			// the resource has another type.
			var redStyle = Application.Current.Resources["GraphToggleButtonRedStyle"] as Style;
			ButtonA.Style = redStyle;

			var greenStyle = Application.Current.Resources["GraphToggleButtonGreenStyle"] as Style;
			ButtonB.Style = greenStyle;

			var blueStyle = Application.Current.Resources["GraphToggleButtonBlueStyle"] as Style;
			ButtonC.Style = blueStyle;

			var yellowStyle = Application.Current.Resources["GraphToggleButtonYellowStyle"] as Style;
			ButtonD.Style = yellowStyle;
		}
		else
		{
			var blueStyle = Application.Current.Resources["GraphToggleButtonBlueStyle"] as Style;
			ButtonA.Style = blueStyle;

			var greenStyle = Application.Current.Resources["GraphToggleButtonGreenStyle"] as Style;
			ButtonB.Style = greenStyle;

			var purpleStyle = Application.Current.Resources["GraphToggleButtonPurpleStyle"] as Style;
			ButtonC.Style = purpleStyle;

			var yellowStyle = Application.Current.Resources["GraphToggleButtonYellowStyle"] as Style;
			ButtonD.Style = yellowStyle;
		}
	}

	private void ButtonA_Click(object sender, RoutedEventArgs e)
	{
		var toggle = sender as ToggleButton;
		if (toggle != null)
		{
			// Enabled is the inverse of IsChecked: a checked toggle sets the flag to false, and a
			// null (indeterminate) IsChecked counts as unchecked, which sets the flag to true.
			_graphButtonState.ButtonAEnabled = !toggle.IsChecked.GetValueOrDefault();
		}

		// The event is raised even when sender is not a ToggleButton, and then carries the state
		// unchanged.
		GraphButtonClicked?.Invoke(this, _graphButtonState);
	}

	private void ButtonB_Click(object sender, RoutedEventArgs e)
	{
		var toggle = sender as ToggleButton;
		if (toggle != null)
		{
			_graphButtonState.ButtonBEnabled = !toggle.IsChecked.GetValueOrDefault();
		}

		GraphButtonClicked?.Invoke(this, _graphButtonState);
	}

	private void ButtonC_Click(object sender, RoutedEventArgs e)
	{
		var toggle = sender as ToggleButton;
		if (toggle != null)
		{
			_graphButtonState.ButtonCEnabled = !toggle.IsChecked.GetValueOrDefault();
		}

		GraphButtonClicked?.Invoke(this, _graphButtonState);
	}

	/// <summary>
	/// Each handler changes only its own flag, so the other three keep their earlier values.
	/// </summary>
	private void ButtonD_Click(object sender, RoutedEventArgs e)
	{
		var toggle = sender as ToggleButton;
		if (toggle != null)
		{
			_graphButtonState.ButtonDEnabled = !toggle.IsChecked.GetValueOrDefault();
		}

		GraphButtonClicked?.Invoke(this, _graphButtonState);
	}
}
