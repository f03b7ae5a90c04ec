/*
 * Event that delivers ConfigureCollisionDetectionResponseEventArgs, the args type
 * IOnConfigureCollisionDetectionResponse also takes.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public interface IConfigureCollisionDetectionResponse
    {
        event EventHandler<ConfigureCollisionDetectionResponseEventArgs> ConfigureCollisionDetectionResponseHandler;
    }
}
