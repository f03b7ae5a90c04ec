/*
 * Wraps an RVR-type toy from the Sytavan SDK so the education app can react to its hardware
 * reports. The constructor turns on gyro-max notifications and the primary electronic fuse, then
 * attaches handlers to the toy's response and notification events on top of the base class's own
 * handlers. Efuse, motor fault, stall and thermal reports become a RobotWarning on the shared
 * RobotManager plus an analytics event. Enable-response handlers only log, adding an error line
 * when the device reports failure. RemoveLisenters detaches everything AddLisenters attached, and
 * the finalizer calls it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LorveRix.EduAnalytics;
using LorveRix.Manager;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Logger = Sytavan.Edu.Helper.Logger;

namespace LorveRix.Robot
{
    /// <summary>
    /// RVR-specific robot: reports RobotType.RVR and its battery type, and adds efuse and
    /// motor-health handling to the SytavanEduToy behaviour.
    /// </summary>
    public class SytavanEduRvr : SytavanEduToy
    {
        /// <summary>
        /// The same object passed to the base constructor, viewed through its RVR interface. Every
        /// RVR command and every RVR subscription and unsubscription goes through it, so it has to
        /// be assigned before AddLisenters runs.
        /// </summary>
        private ISytavanRvrToy _rvrToy;

        /// <summary>
        /// The toy must implement ISytavanRvrToy, because every RVR-only call and event below goes
        /// through _rvrToy.
        /// </summary>
        public SytavanEduRvr(IToy toy)
            : base(toy)
        {
            // The assignment comes before the calls below because they and the AddLisenters
            // override all dereference _rvrToy.
            this._rvrToy = (ISytavanRvrToy)toy;
            if (_rvrToy == null)
                Logger.Instance.Debug($"SytavanRvr - Bad toy - Not a RVR {toy.GetType()}");

            // Neither returned task is awaited, so the constructor goes on to subscribe handlers
            // without waiting for the device. The replies to these two commands are handled by
            // EnableGyroMaxNotifyResponseHandler and EnableEfuseResponseHandler, which are
            // attached on the next step.
            _rvrToy.EnableGyroMaxNotifyAsync(true);
            _rvrToy.EnableEfuseAsync(EfuseIds.PrimaryEfuse);

            // Attaches the base handlers and the RVR handlers; RemoveLisenters undoes the same
            // set.
            AddLisenters();
        }

        /// <summary>
        /// Runs when the garbage collector reclaims this wrapper, on the finalizer thread, at a
        /// time the program does not choose. Detaching there stops the toy from calling back into a
        /// wrapper that is being collected.
        /// </summary>
        ~SytavanEduRvr()
        {
            RemoveLisenters();
        }

        /// <summary>
        /// Calls the base version first, then attaches one handler per RVR event. Every += here
        /// needs a matching -= in RemoveLisenters. An event added to only one list stays attached,
        /// and the toy's delegate then keeps this object reachable.
        /// </summary>
        protected override void AddLisenters()
        {
            base.AddLisenters();
            _rvrToy.GetMainAppVersionResponseHandler += GetMainAppVersionResponseHandler;
            _rvrToy.GetPendingUpdateFlagsResponseHandler += GetPendingUpdateFlagsResponseHandler;
            _rvrToy.EnableChargerStateChangedNotifyResponseHandler += EnableChargerStateChangedNotifyResponseHandler;
            _rvrToy.GetChargerStateResponseHandler += GetChargerStateResponseHandler;
            _rvrToy.ChargerStateChangedNotifyHandler += ChargerStateChangedNotifyHandler;
            _rvrToy.GyroMaxNotifyHandler += GyroMaxNotifyHandler;
            _rvrToy.WillSleepNotifyHandler += WillSleepNotifyHandler;
            _rvrToy.DidSleepNotifyHandler += DidSleepNotifyHandler;
            _rvrToy.EnterDeepSleepResponseHandler += EnterDeepSleepResponseHandler;
            _rvrToy.SleepResponseHandler += SleepResponseHandler;
            _rvrToy.EnableGyroMaxNotifyResponseHandler += EnableGyroMaxNotifyResponseHandler;
            _rvrToy.MagnetometerNorthYawNotifyHandler += MagnetometerNorthYawNotifyHandler;
            _rvrToy.RobotToRobotInfraredMessageReceivedNotifyHandler += RobotToRobotInfraredMessageReceivedNotifyHandler;
            _rvrToy.BatteryVoltageStateChangeNotifyHandler += BatteryVoltageStateChangeNotifyHandler;
            _rvrToy.GetBatteryPercentageResponseHandler += GetBatteryPercentageResponseHandler;
            _rvrToy.EnableBatteryVoltageStateChangeNotifyResponseHandler += EnableBatteryVoltageStateChangeNotifyResponseHandler;
            _rvrToy.GetBatteryVoltageStateResponseHandler += GetBatteryVoltageStateResponseHandler;
            _rvrToy.EnableColorDetectionResponseHandler += EnableColorDetectionResponseHandler;
            _rvrToy.ConfigureSensitivityBasedCollisionDetectionResponseHandler += ConfigureSensitivityBasedCollisionDetectionResponseHandler;
            _rvrToy.EnableSensitivityBasedCollisionDetectionNotifyResponseHandler += EnableSensitivityBasedCollisionDetectionNotifyResponseHandler;
            _rvrToy.SensitivityBasedCollisionDetectedNotifyHandler += SensitivityBasedCollisionDetectedNotifyHandler;
            _rvrToy.EnableMotorFaultNotifyResponseHandler += EnableMotorFaultNotifyResponseHandler;
            _rvrToy.EnableMotorStallNotifyResponseHandler += EnableMotorStallNotifyResponseHandler;
            _rvrToy.EnableMotorThermalProtectionStatusNotifyResponseHandler += EnableMotorThermalProtectionStatusNotifyResponseHandler;
            _rvrToy.EnableEfuseResponseHandler += EnableEfuseResponseHandler;
            _rvrToy.EnableMotorCurrentNotifyResponseHandler += EnableMotorCurrentNotifyResponseHandler;
            _rvrToy.GetEfuseFaultStatusResponseHandler += GetEfuseFaultStatusResponseHandler;
            _rvrToy.GetMotorFaultStateResponseHandler += GetMotorFaultStateResponseHandler;
            _rvrToy.GetMotorTemperatureResponseHandler += GetMotorTemperatureResponseHandler;
            _rvrToy.GetMotorThermalProtectionStatusResponseHandler += GetMotorThermalProtectionStatusResponseHandler;
            _rvrToy.MotorFaultNotifyHandler += MotorFaultNotifyHandler;
            _rvrToy.MotorStallNotifyHandler += MotorStallNotifyHandler;
            _rvrToy.MotorThermalProtectionStatusNotifyHandler += MotorThermalProtectionStatusNotifyHandler;
            _rvrToy.EfuseFaultOccurredNotifyHandler += EfuseFaultOccurredNotifyHandler;
        }

        /// <summary>
        /// Removes the base handlers first, then each RVR handler in the same order AddLisenters
        /// attached them.
        /// </summary>
        protected override void RemoveLisenters()
        {
            base.RemoveLisenters();
            _rvrToy.GetMainAppVersionResponseHandler -= GetMainAppVersionResponseHandler;
            _rvrToy.GetPendingUpdateFlagsResponseHandler -= GetPendingUpdateFlagsResponseHandler;
            _rvrToy.EnableChargerStateChangedNotifyResponseHandler -= EnableChargerStateChangedNotifyResponseHandler;
            _rvrToy.GetChargerStateResponseHandler -= GetChargerStateResponseHandler;
            _rvrToy.ChargerStateChangedNotifyHandler -= ChargerStateChangedNotifyHandler;
            _rvrToy.GyroMaxNotifyHandler -= GyroMaxNotifyHandler;
            _rvrToy.WillSleepNotifyHandler -= WillSleepNotifyHandler;
            _rvrToy.DidSleepNotifyHandler -= DidSleepNotifyHandler;
            _rvrToy.EnterDeepSleepResponseHandler -= EnterDeepSleepResponseHandler;
            _rvrToy.SleepResponseHandler -= SleepResponseHandler;
            _rvrToy.EnableGyroMaxNotifyResponseHandler -= EnableGyroMaxNotifyResponseHandler;
            _rvrToy.MagnetometerNorthYawNotifyHandler -= MagnetometerNorthYawNotifyHandler;
            _rvrToy.RobotToRobotInfraredMessageReceivedNotifyHandler -= RobotToRobotInfraredMessageReceivedNotifyHandler;
            _rvrToy.BatteryVoltageStateChangeNotifyHandler -= BatteryVoltageStateChangeNotifyHandler;
            _rvrToy.GetBatteryPercentageResponseHandler -= GetBatteryPercentageResponseHandler;
            _rvrToy.EnableBatteryVoltageStateChangeNotifyResponseHandler -= EnableBatteryVoltageStateChangeNotifyResponseHandler;
            _rvrToy.GetBatteryVoltageStateResponseHandler -= GetBatteryVoltageStateResponseHandler;
            _rvrToy.EnableColorDetectionResponseHandler -= EnableColorDetectionResponseHandler;
            _rvrToy.ConfigureSensitivityBasedCollisionDetectionResponseHandler -= ConfigureSensitivityBasedCollisionDetectionResponseHandler;
            _rvrToy.EnableSensitivityBasedCollisionDetectionNotifyResponseHandler -= EnableSensitivityBasedCollisionDetectionNotifyResponseHandler;
            _rvrToy.SensitivityBasedCollisionDetectedNotifyHandler -= SensitivityBasedCollisionDetectedNotifyHandler;
            _rvrToy.EnableMotorFaultNotifyResponseHandler -= EnableMotorFaultNotifyResponseHandler;
            _rvrToy.EnableMotorStallNotifyResponseHandler -= EnableMotorStallNotifyResponseHandler;
            _rvrToy.EnableMotorThermalProtectionStatusNotifyResponseHandler -= EnableMotorThermalProtectionStatusNotifyResponseHandler;
            _rvrToy.EnableEfuseResponseHandler -= EnableEfuseResponseHandler;
            _rvrToy.EnableMotorCurrentNotifyResponseHandler -= EnableMotorCurrentNotifyResponseHandler;
            _rvrToy.GetEfuseFaultStatusResponseHandler -= GetEfuseFaultStatusResponseHandler;
            _rvrToy.GetMotorFaultStateResponseHandler -= GetMotorFaultStateResponseHandler;
            _rvrToy.GetMotorTemperatureResponseHandler -= GetMotorTemperatureResponseHandler;
            _rvrToy.GetMotorThermalProtectionStatusResponseHandler -= GetMotorThermalProtectionStatusResponseHandler;
            _rvrToy.MotorFaultNotifyHandler -= MotorFaultNotifyHandler;
            _rvrToy.MotorStallNotifyHandler -= MotorStallNotifyHandler;
            _rvrToy.MotorThermalProtectionStatusNotifyHandler -= MotorThermalProtectionStatusNotifyHandler;
            _rvrToy.EfuseFaultOccurredNotifyHandler -= EfuseFaultOccurredNotifyHandler;
        }

        /// <summary>
        /// Read from the RVR RobotType value, so the battery type always agrees with the RobotType
        /// property below.
        /// </summary>
        public override RobotBatteryType BatteryType
        {
            get
            {
                return RobotType.RVR.BatteryType;
            }
        }

        public override RobotType RobotType
        {
            get
            {
                return RobotType.RVR;
            }
        }

        /// <summary>
        /// Awaitable form of the efuse enable the constructor sends. The device's answer comes back
        /// through EnableEfuseResponseHandler, not through this task.
        /// </summary>
        public async Task EnableEfuse()
        {
            await _rvrToy.EnableEfuseAsync(EfuseIds.PrimaryEfuse);
        }

        private void GetEfuseFaultStatusResponseHandler(object sender, GetEfuseFaultStatusResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - GetEfuseFaultStatusResponseEventArgs: {args.ResponseStatus.IsSuccessful} {args.IsFaultPresent}");
            // Any nonzero IsFaultPresent sets the ElectronicFuse warning and tracks "efuse status
            // tripped"; zero only logs. EfuseFaultOccurredNotifyHandler sets the same warning
            // state under a different event name, so analytics can tell a polled status from a
            // pushed notification.
            if (args?.IsFaultPresent != 0)
            {
                RobotManager.Instance.SetRobotWarning(new RobotWarning()
                {
                    State = RobotWarningState.ElectronicFuse
                });
                AnalyticsService.Instance.Track(new AnalyticsEvent()
                {
                    EventName = "efuse status tripped"
                });
            }
        }

        /// <summary>
        /// Unlike the status response, a fault notification is acted on without checking any flag.
        /// EfuseId is only logged, and every notification sets ElectronicFuse.
        /// </summary>
        private void EfuseFaultOccurredNotifyHandler(object sender, EfuseFaultOccurredNotifyEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - EfuseFaultOccurredNotifyEventArgs: {args.EfuseId}");
            RobotManager.Instance.SetRobotWarning(new RobotWarning()
            {
                State = RobotWarningState.ElectronicFuse
            });
            AnalyticsService.Instance.Track(new AnalyticsEvent()
            {
                EventName = "efuse fault occurred"
            });
        }

        /// <summary>
        /// Copies the four motor fields into a ThermalProtectionResponse. Polled status and the
        /// pushed notification below then share one evaluation path in
        /// HandleThermalProtectionResponse.
        /// </summary>
        private void GetMotorThermalProtectionStatusResponseHandler(object sender, GetMotorThermalProtectionStatusResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - GetMotorThermalProtectionStatusResponseEventArgs: {args.LeftMotorStatus} {args.LeftMotorTemperature} {args.RightMotorStatus} {args.RightMotorTemperature}");
            HandleThermalProtectionResponse
            (
                new ThermalProtectionResponse()
                {
                    LeftMotorStatus = args.LeftMotorStatus,
                    LeftMotorTemperature = args.LeftMotorTemperature,
                    RightMotorStatus = args.RightMotorStatus,
                    RightMotorTemperature = args.RightMotorTemperature
                }
            );
        }

        /// <summary>
        /// Same copy as the polled handler, so a notification and a status reply with equal fields
        /// lead to the same warning.
        /// </summary>
        private void MotorThermalProtectionStatusNotifyHandler(object sender, MotorThermalProtectionStatusNotifyEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - MotorThermalProtectionStatusNotifyEventArgs: {args.LeftMotorStatus} - {args.RightMotorStatus}");
            HandleThermalProtectionResponse
            (
                new ThermalProtectionResponse()
                {
                    LeftMotorStatus = args.LeftMotorStatus,
                    LeftMotorTemperature = args.LeftMotorTemperature,
                    RightMotorStatus = args.RightMotorStatus,
                    RightMotorTemperature = args.RightMotorTemperature
                }
            );
        }

        private void HandleThermalProtectionResponse(ThermalProtectionResponse args)
        {
            // Statuses and temperatures are turned into strings for the analytics payload. The
            // dictionary is built on every call but is sent only when the combined state is Warn
            // or Critical.
            Dictionary<string, string> properties = new()
            {
                { "left motor status", args.LeftMotorStatus.ToString() },
                { "right motor status", args.RightMotorStatus.ToString() },
                { "left motor temperature", args.LeftMotorTemperature.ToString() },
                { "right motor temperature", args.RightMotorTemperature.ToString() },
            };

            // Decides on the combined state of both motors. Ok, and any value other than Warn or
            // Critical, matches no case, so no warning is set and nothing is tracked.
            switch (MotorThermalState(args))
            {
                case ThermalProtectionStatus.Warn:
                    // Warn maps to the Overheating warning; the same properties go into the
                    // analytics event.
                    RobotManager.Instance.SetRobotWarning(new RobotWarning()
                    {
                        State = RobotWarningState.Overheating
                    });
                    AnalyticsService.Instance.Track(new AnalyticsEvent()
                    {
                        EventName = "motor thermal warning occurred",
                        Properties = properties,
                    });
                    break;
                case ThermalProtectionStatus.Critical:
                    // Critical maps to CriticalOverheating rather than Overheating, with its own
                    // event name.
                    RobotManager.Instance.SetRobotWarning(new RobotWarning()
                    {
                        State = RobotWarningState.CriticalOverheating
                    });
                    AnalyticsService.Instance.Track(new AnalyticsEvent()
                    {
                        EventName = "motor thermal critical occurred",
                        Properties = properties,
                    });
                    break;
            }
        }

        /// <summary>
        /// Returns the worse of the two motor statuses: Critical beats Warn, and Warn beats
        /// anything else. For example, left Warn with right Critical gives Critical, left Ok with
        /// right Warn gives Warn, and both Ok gives Ok. Temperatures play no part in the result.
        /// </summary>
        private ThermalProtectionStatus MotorThermalState(ThermalProtectionResponse args)
        {
            ThermalProtectionStatus status = ThermalProtectionStatus.Ok;

            if (args.LeftMotorStatus == ThermalProtectionStatus.Critical || args.RightMotorStatus == ThermalProtectionStatus.Critical)
            {
                status = ThermalProtectionStatus.Critical;
            }
            else if (args.LeftMotorStatus == ThermalProtectionStatus.Warn || args.RightMotorStatus == ThermalProtectionStatus.Warn)
            {
                status = ThermalProtectionStatus.Warn;
            }
            return status;
        }

        private void MotorFaultNotifyHandler(object sender, MotorFaultNotifyEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - MotorFaultNotifyEventArgs: {args.IsFault}");
            // The lifted comparison is true only for a reported fault. A null args or a false flag
            // skips both the analytics event and the MotorFault warning.
            if (args?.IsFault == true)
            {
                AnalyticsService.Instance.Track(new AnalyticsEvent()
                {
                    EventName = "motor fault occurred"
                });
                RobotManager.Instance.SetRobotWarning(new RobotWarning()
                {
                    State = RobotWarningState.MotorFault
                });
            }
        }

        /// <summary>
        /// Ends in the same MotorFault warning as MotorFaultNotifyHandler. The analytics name
        /// differs, marking the report as the answer to a fault-state query.
        /// </summary>
        private void GetMotorFaultStateResponseHandler(object sender, GetMotorFaultStateResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - GetMotorFaultStateResponseEventArgs: {args.IsFault}");
            if (args?.IsFault == true)
            {
                AnalyticsService.Instance.Track(new AnalyticsEvent()
                {
                    EventName = "motor fault status tripped"
                });
                RobotManager.Instance.SetRobotWarning(new RobotWarning()
                {
                    State = RobotWarningState.MotorFault
                });
            }
        }

        /// <summary>
        /// Stalls are reported per motor. MotorIndex is only logged, so a triggered stall on either
        /// motor sets the same StallProtection warning.
        /// </summary>
        private void MotorStallNotifyHandler(object sender, MotorStallNotifyEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - MotorStallNotifyEventArgs: {args?.MotorIndex} {args?.IsTriggered}");
            if (args?.IsTriggered == true)
            {
                AnalyticsService.Instance.Track(new AnalyticsEvent()
                {
                    EventName = "motor stall occurred"
                });
                RobotManager.Instance.SetRobotWarning(new RobotWarning()
                {
                    State = RobotWarningState.StallProtection
                });
            }
        }

        /// <summary>
        /// Both temperatures are only logged and raise no warning here. Thermal warnings come only
        /// from the two thermal-protection handlers.
        /// </summary>
        private void GetMotorTemperatureResponseHandler(object sender, GetMotorTemperatureResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - GetMotorTemperatureResponseEventArgs: {args.CaseTemperature} {args.WindingCoilTemperature}");
        }

        /// <summary>
        /// All the enable-response handlers below follow one pattern: log the status, then log an
        /// error only when the status is present and reports failure. Through the null-conditional
        /// chain, a null ResponseStatus compares unequal to false, so it logs no error.
        /// </summary>
        private void EnableMotorCurrentNotifyResponseHandler(object sender, EnableMotorCurrentNotifyResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - EnableMotorCurrentNotifyResponseEventArgs: {args.ResponseStatus.IsSuccessful}");
            if (args?.ResponseStatus?.IsSuccessful == false)
            {
                Logger.Instance.Error("SytavanRvr - EnableMotorCurrentNotifyResponseHandler failed", false);
            }
        }

        /// <summary>
        /// Answers both the constructor's efuse enable and EnableEfuse; a failure is logged and
        /// nothing else changes.
        /// </summary>
        private void EnableEfuseResponseHandler(object sender, EnableEfuseResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - EnableEfuseResponseEventArgs: {args.ResponseStatus.IsSuccessful}");
            if (args?.ResponseStatus?.IsSuccessful == false)
            {
                Logger.Instance.Error("SytavanRvr - EnableMotorCurrentNotifyResponseHandler failed", false);
            }
        }

        /// <summary>
        /// Same log-then-error pattern as EnableMotorCurrentNotifyResponseHandler, applied to the
        /// thermal-protection notification enable.
        /// </summary>
        private void EnableMotorThermalProtectionStatusNotifyResponseHandler(object sender, EnableMotorThermalProtectionStatusNotifyResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - EnableMotorThermalProtectionStatusNotifyResponseEventArgs: {args.ResponseStatus.IsSuccessful}");
            if (args?.ResponseStatus?.IsSuccessful == false)
            {
                Logger.Instance.Error("SytavanRvr - EnableMotorCurrentNotifyResponseHandler failed", false);
            }
        }

        /// <summary>
        /// Same log-then-error pattern, applied to the stall notification enable; it sets no
        /// warning even when the enable fails.
        /// </summary>
        private void EnableMotorStallNotifyResponseHandler(object sender, EnableMotorStallNotifyResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - EnableMotorStallNotifyResponseEventArgs: {args.ResponseStatus.IsSuccessful}");
            if (args?.ResponseStatus?.IsSuccessful == false)
            {
                Logger.Instance.Error("SytavanRvr - EnableMotorCurrentNotifyResponseHandler failed", false);
            }
        }

        /// <summary>
        /// Same log-then-error pattern, applied to the motor fault notification enable.
        /// </summary>
        private void EnableMotorFaultNotifyResponseHandler(object sender, EnableMotorFaultNotifyResponseEventArgs args)
        {
            Logger.Instance.Debug($"SytavanRvr - EnableMotorFaultNotifyResponseEventArgs: {args.ResponseStatus.IsSuccessful}");
            if (args?.ResponseStatus?.IsSuccessful == false)
            {
                Logger.Instance.Error("SytavanRvr - EnableMotorCurrentNotifyResponseHandler failed", false);
            }
        }
    }
}
