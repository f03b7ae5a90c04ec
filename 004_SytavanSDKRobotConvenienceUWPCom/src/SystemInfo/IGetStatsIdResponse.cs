/*
 * StatsId replies reach subscribers as GetStatsIdResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetStatsIdResponse {
        event EventHandler<GetStatsIdResponseEventArgs> GetStatsIdResponseHandler;
    }
}
