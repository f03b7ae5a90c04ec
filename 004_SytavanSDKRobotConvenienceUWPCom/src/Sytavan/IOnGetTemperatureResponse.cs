/*
 * An internal callback that shares GetTemperatureResponseEventArgs with the public
 * IGetTemperatureResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnGetTemperatureResponse {
        void OnGetTemperatureResponse( GetTemperatureResponseEventArgs args );
    }
}
