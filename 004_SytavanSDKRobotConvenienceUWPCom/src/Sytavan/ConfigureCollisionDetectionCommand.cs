/*
 * Packs five collision-detection settings behind a fixed detection method and sends them under
 * DidValues.SytavanBasic with id 18. Replies become a ConfigureCollisionDetectionResponseEventArgs
 * carrying only the status from the source byte. The constructor registers this instance under the
 * same pair, and the toy gets the event only if it implements
 * IOnConfigureCollisionDetectionResponse. Overloads without a target id use 255, and the async
 * path rebuilds the same payload before awaiting the send.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class ConfigureCollisionDetectionCommand : IConfigureCollisionDetectionCommand, IConfigureCollisionDetectionTargetCommand, global::Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal ConfigureCollisionDetectionCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, 18, this);
        }

        void global::Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply payload is not read; the status comes from the source byte alone.
            var eventArgs = new ConfigureCollisionDetectionResponseEventArgs(new global::Sytavan.SDK.Robot.Convenience.UWP.API.ResponseStatus(source));

            if (_toy is IOnConfigureCollisionDetectionResponse response)
            {
                response.OnConfigureCollisionDetectionResponse(eventArgs);
            }
        }

        void global::Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {

        }

        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime)
        {
            byte targetId = 255;

            this.ConfigureCollisionDetectionInternal(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
        }

        public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId)
        {
            this.ConfigureCollisionDetectionInternal(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
        }

        private void ConfigureCollisionDetectionInternal(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId)
        {
            var values = new List<byte>();
            // The method byte is always CollisionDetectionMethods.Default and leads the payload;
            // callers cannot choose another method.
            byte collisionMethod = (byte)CollisionDetectionMethods.Default;
            values.Add(collisionMethod);
            // The remaining five bytes follow in a fixed order. For example, (100, 50, 100, 50,
            // 10) gives the six-byte payload {Default, 100, 50, 100, 50, 10}. Each value is a
            // single byte, so no byte-order handling is needed.
            values.Add(xThreshold);
            values.Add(xSpeed);
            values.Add(yThreshold);
            values.Add(ySpeed);
            values.Add(deadTime);


            this._toy.SendApiCommand(DidValues.SytavanBasic, 18, values.ToArray(), targetId);
        }


        public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime)
        {
            byte targetId = 255;

            await this.ConfigureCollisionDetectionInternalAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
        }

        public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId)
        {
            await this.ConfigureCollisionDetectionInternalAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
        }

        private async Task ConfigureCollisionDetectionInternalAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId)
        {
            var values = new List<byte>();
            // This must produce the same byte order as ConfigureCollisionDetectionInternal, since
            // both paths send under the same pair.
            byte collisionMethod = (byte)CollisionDetectionMethods.Default;
            values.Add(collisionMethod);
            values.Add(xThreshold);
            values.Add(xSpeed);
            values.Add(yThreshold);
            values.Add(ySpeed);
            values.Add(deadTime);

            await this._toy.SendApiCommandAsync(DidValues.SytavanBasic, 18, values.ToArray(), targetId);
        }
    }
}
