/*
 * Sends a color-identification request carrying an RGB colour and a confidence threshold, and
 * collects the reply's data bytes for the toy. The constructor registers this object for Io
 * command 0x46, so replies arrive at HandleApiReponse. That handler copies up to 24 bytes and
 * passes them, with a status from the source byte, to the toy if it implements the response
 * interface. The sync and async senders build the same four-byte payload and differ only in how
 * the command is sent.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
	internal sealed class GetColorIdentificationReportCommand : IGetColorIdentificationReportCommand, IGetColorIdentificationReportTargetCommand, IApiResponseHandler
	{
		private readonly Toy _toy;

		internal GetColorIdentificationReportCommand(Toy toy)
		{
			_toy = toy;
			_toy.RegisterApiResponseHandler(DeviceId.Io, 0x46, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// A null or empty reply raises no callback.
			if (data == null || data.Length == 0) return;

			var received = new List<byte>(data);
			var offset = 0;

			//Parse Bytes We Received Here
			var colorRgbData = new List<byte>();
			// At most 24 bytes are kept and the loop stops at dataLength, so a reply with
			// dataLength 9 gives a 9-byte array and one with 30 is cut to 24.
			for (var i = 0; i < 24; i++)
			{
				if (offset >= dataLength) break;
				var colorRgbDataTemp = received.GetRange(offset, 1)[0];
                offset++;
                colorRgbData.Add(colorRgbDataTemp);
            }

			var args = new GetColorIdentificationReportResponseEventArgs(new ResponseStatus(source), colorRgbData.ToArray());

			if (_toy is IOnGetColorIdentificationReportResponse handler)
			{
				handler.OnGetColorIdentificationReportResponse(args);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}

		
		public void GetColorIdentificationReport(byte red, byte green, byte blue, byte confidenceThreshold)
		{
			var targetId = (byte) 0xFF; // default target
			// Both public overloads end in the same private builder; the shorter one only supplies
			// 0xFF as the target.
			GetColorIdentificationReportInternal( red,  green,  blue,  confidenceThreshold,  targetId);
		}

		public void GetColorIdentificationReport(byte red, byte green, byte blue, byte confidenceThreshold, byte targetId)
		{
			GetColorIdentificationReportInternal( red,  green,  blue,  confidenceThreshold,  targetId);
		}

		private void GetColorIdentificationReportInternal(byte red, byte green, byte blue, byte confidenceThreshold, byte targetId)
		{
			
			// The payload byte order is fixed as red, green, blue, then confidenceThreshold, so
			// (255, 0, 0, 200) is sent as FF 00 00 C8.
			var apiPayload = new List<byte>();
						apiPayload.Add(red);
						apiPayload.Add(green);
						apiPayload.Add(blue);
						apiPayload.Add(confidenceThreshold);
			_toy.SendApiCommand( DeviceId.Io, 0x46, apiPayload.ToArray(), targetId);
		}

		
		public async Task GetColorIdentificationReportAsync(byte red, byte green, byte blue, byte confidenceThreshold)
		{
			var targetId = (byte) 0xFF; // default target
			await GetColorIdentificationReportInternalAsync( red,  green,  blue,  confidenceThreshold,  targetId);
		}

		public async Task GetColorIdentificationReportAsync(byte red, byte green, byte blue, byte confidenceThreshold, byte targetId)
		{
			await GetColorIdentificationReportInternalAsync( red,  green,  blue,  confidenceThreshold,  targetId);
		}

		private async Task GetColorIdentificationReportInternalAsync(byte red, byte green, byte blue, byte confidenceThreshold, byte targetId)
		{
			
			// Builds the same four bytes as the synchronous path, so both overloads send an
			// identical command.
			var apiPayload = new List<byte>();
						apiPayload.Add(red);
						apiPayload.Add(green);
						apiPayload.Add(blue);
						apiPayload.Add(confidenceThreshold);
			await _toy.SendApiCommandAsync( DeviceId.Io, 0x46, apiPayload.ToArray(), targetId);
		}
	}
}
