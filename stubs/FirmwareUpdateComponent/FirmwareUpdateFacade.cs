// Stands in for the native firmware-update component SytavanSdkRobotFirmwareUpdateComponent.FirmwareUpdateFacade
// (a WinRT component) used by the SDK's FirmwareUpdaterCoreBridge: the f: sistr channel of the updater.
namespace SytavanSdkRobotFirmwareUpdateComponent
{
    public sealed class SistrReceivedArgs
    {
        public SistrReceivedArgs(int sistrId, string sistr)
        {
            SistrId = sistrId; Sistr = sistr;
        }

        public int SistrId { get; }
        public string Sistr { get; }
    }

    public sealed class FirmwareUpdateFacade
    {
        public event EventHandler<SistrReceivedArgs> SistrReceivedHandler;

        public void Init()
        {
        }

        public void Final()
        {
        }

        public void SendSistr(string sistr)
        {
        }
    }
}
