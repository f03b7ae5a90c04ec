/*
 * Declares event-only interfaces for six notify messages, among them battery state, collision,
 * sleep, gyro max and sensor streaming. Each exposes one EventHandler event, and no command,
 * Target or internal callback interface is declared in this group.
 */
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Async
{
    public interface IBatteryStateChangedNotify
    {
        event EventHandler<BatteryStateChangedNotifyEventArgs> BatteryStateChangedNotifyHandler;
    }

    public interface ICollisionDetectedNotify
    {
        event EventHandler<CollisionDetectedNotifyEventArgs> CollisionDetectedNotifyHandler;
    }

    public interface IDidSleepNotify
    {
        event EventHandler<DidSleepNotifyEventArgs> DidSleepNotifyHandler;
    }

    public interface IGyroMaxNotify
    {
        event EventHandler<GyroMaxNotifyEventArgs> GyroMaxNotifyHandler;
    }

    public interface ISensorStreamingDataNotify
    {
        event EventHandler<SensorStreamingDataNotifyEventArgs> SensorStreamingDataNotifyHandler;
    }

    public interface IWillSleepNotify
    {
        event EventHandler<WillSleepNotifyEventArgs> WillSleepNotifyHandler;
    }
}
