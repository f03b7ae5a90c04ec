/*
 * An internal callback that shares ConfigureLocatorResponseEventArgs with the public
 * IConfigureLocatorResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnConfigureLocatorResponse {
        void OnConfigureLocatorResponse( ConfigureLocatorResponseEventArgs args );
    }
}
