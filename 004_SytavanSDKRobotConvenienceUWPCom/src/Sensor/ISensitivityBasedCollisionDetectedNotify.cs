/*
 * Single event through which subscribers receive SensitivityBasedCollisionDetectedNotifyEventArgs
 * for collision notifications.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISensitivityBasedCollisionDetectedNotify
    {
        event EventHandler<SensitivityBasedCollisionDetectedNotifyEventArgs> SensitivityBasedCollisionDetectedNotifyHandler;
    }
}
