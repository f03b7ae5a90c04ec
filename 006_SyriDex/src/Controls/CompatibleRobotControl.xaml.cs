/*
 * Exposes a bindable collection of ProgramRobot values as a dependency property that callers and
 * the control's markup can set or bind.
 */
namespace SyriDex.Controls;

using System.Collections.Generic;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Models;

public sealed partial class CompatibleRobotControl : UserControl
{
    /// <summary>
    /// Registered with null metadata, so the default is null and the getter returns null until a
    /// value is set or bound.
    /// </summary>
    public static readonly DependencyProperty RobotTypesProperty = DependencyProperty.Register(
        nameof(RobotTypes), typeof(IEnumerable<ProgramRobot>), typeof(CompatibleRobotControl), null);

    public IEnumerable<ProgramRobot> RobotTypes
    {
        get { return (IEnumerable<ProgramRobot>)GetValue(RobotTypesProperty); }
        set { SetValue(RobotTypesProperty, value); }
    }

    public CompatibleRobotControl()
    {
        InitializeComponent();
    }
}
