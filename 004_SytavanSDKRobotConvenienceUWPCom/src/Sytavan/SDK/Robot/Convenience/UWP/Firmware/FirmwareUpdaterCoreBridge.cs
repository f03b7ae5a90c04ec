/*
 * Wraps the firmware-update component's facade. Init attaches to its sistr event and starts it,
 * Final detaches and stops it, SendSistr passes raw sistr strings through, and each received
 * string is parsed and raised again as SistrReceived.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Firmware
{
    internal sealed class FirmwareUpdaterCoreBridge
    {
        private SytavanSdkRobotFirmwareUpdateComponent.FirmwareUpdateFacade _fwuFacade = new SytavanSdkRobotFirmwareUpdateComponent.FirmwareUpdateFacade();
        public event EventHandler<ReceivedSistrEventArgs> SistrReceived;
        public FirmwareUpdaterCoreBridge()
        {
        }

        public void Init()
        {
            _fwuFacade.SistrReceivedHandler += SistrReceivedHandler;
            _fwuFacade.Init();
        }

        public void Final()
        {
            _fwuFacade.SistrReceivedHandler -= SistrReceivedHandler;
            _fwuFacade.Final();
        }

        public int SendSistr(string sistr)
        {
            SdkLogger.Instance.Debug("FirmwareUpdaterCoreBridge SendSistr " + sistr);
            _fwuFacade.SendSistr(sistr);

            // Returns 0 after every send, whatever the facade did with the message.
            return 0;
        }
        private void SistrReceivedHandler(object sender, SytavanSdkRobotFirmwareUpdateComponent.SistrReceivedArgs args)
        {
            SdkLogger.Instance.Debug($"FirmwareUpdaterCoreBridge SistrReceivedHandler SistrId: {args.SistrId} Sistr: {args.Sistr}");
            // Parsing happens here, so subscribers receive an IParsedSistr together with the sistr
            // id.
            SistrReceived?.Invoke(this, new ReceivedSistrEventArgs(args.SistrId, SistrFactory.ParseSistr(args.Sistr)));
        }
    }
}
