/*
 * Adds model number and chassis id queries to SytavanV2Toy for its Mini and Hugo subclasses. The
 * constructor builds both commands with this toy, and each operation forwards unchanged through
 * void and Task overloads, with or without a targetId. Each reply comes back through an explicit
 * interface implementation that raises the matching public event with this toy as sender.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Mini and Hugo toys: the v2 toy plus the model number and chassis id they share.
    /// </summary>
    internal abstract class SytavanMiniHugoToy : SytavanV2Toy, IOnGetModelNumberResponse, IOnGetChassisIdResponse
    {
        private readonly GetModelNumberCommand _getModelNumberCommand;
        private readonly GetChassisIdCommand _getChassisIdCommand;

        /// <summary>
        /// Protected and takes three arguments, supplying false itself as SytavanV2Toy's last
        /// argument. Subclasses such as SytavanMiniToy therefore cannot pass their own value.
        /// </summary>
        protected SytavanMiniHugoToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString, false)
        {
            // Runs after the base constructor returns, so both command fields are null for the
            // whole of base construction.
            _getModelNumberCommand = new GetModelNumberCommand(this);
            _getChassisIdCommand = new GetChassisIdCommand(this);
        }

        /// <summary>
        /// A handler attached after a reply arrives does not receive that reply, since the event
        /// stores nothing.
        /// </summary>
        public event EventHandler<GetModelNumberResponseEventArgs> GetModelNumberResponseHandler;
        public void GetModelNumber() => _getModelNumberCommand.GetModelNumber();
        public void GetModelNumber(byte targetId) => _getModelNumberCommand.GetModelNumber(targetId);
        public Task GetModelNumberAsync() => _getModelNumberCommand.GetModelNumberAsync();
        public Task GetModelNumberAsync(byte targetId) => _getModelNumberCommand.GetModelNumberAsync(targetId);
        /// <summary>
        /// Reachable only through IOnGetModelNumberResponse. It forwards args with this toy as
        /// sender and drops them when nothing has subscribed.
        /// </summary>
        void IOnGetModelNumberResponse.OnGetModelNumberResponse(GetModelNumberResponseEventArgs args) => GetModelNumberResponseHandler?.Invoke(this, args);

        public event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;
        public void GetChassisId() => _getChassisIdCommand.GetChassisId();
        public void GetChassisId(byte targetId) => _getChassisIdCommand.GetChassisId(targetId);
        public Task GetChassisIdAsync() => _getChassisIdCommand.GetChassisIdAsync();
        public Task GetChassisIdAsync(byte targetId) => _getChassisIdCommand.GetChassisIdAsync(targetId);
        /// <summary>
        /// Same pattern as the model number callback, on its own event, so chassis id replies never
        /// reach model number subscribers.
        /// </summary>
        void IOnGetChassisIdResponse.OnGetChassisIdResponse(GetChassisIdResponseEventArgs args) => GetChassisIdResponseHandler?.Invoke(this, args);
    }
}
