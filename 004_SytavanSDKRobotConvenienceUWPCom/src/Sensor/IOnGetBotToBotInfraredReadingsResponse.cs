
/*
 * Internal one-method contract that takes the args type IGetBotToBotInfraredReadingsResponse
 * publishes as an event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGetBotToBotInfraredReadingsResponse
    {
        void OnGetBotToBotInfraredReadingsResponse(GetBotToBotInfraredReadingsResponseEventArgs args);
    }
}
