/*
 * Exposes one event carrying ForceBatteryRefreshResponseEventArgs to its subscribers.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IForceBatteryRefreshResponse
    {
        event EventHandler<ForceBatteryRefreshResponseEventArgs> ForceBatteryRefreshResponseHandler;
    }
}
