/*
 * A temperature request addressed to a byte targetId, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetTemperatureTargetCommand {
        void GetTemperature( byte targetId );
        Task GetTemperatureAsync( byte targetId );
    }
}
