/*
 * Pairs an internal callback with a public event, both typed on the scan response args class.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnI2CScanResponse
    {
        void OnI2CScanResponse(I2CScanResponseEventArgs args);
    }

    public interface II2CScanResponse
    {
        event EventHandler<I2CScanResponseEventArgs> I2CScanResponseHandler;
    }
}
