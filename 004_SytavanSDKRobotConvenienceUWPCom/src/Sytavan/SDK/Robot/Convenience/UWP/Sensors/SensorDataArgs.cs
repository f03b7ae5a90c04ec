/*
 * A base for sensor event data. The constructor requires a float array of exactly the length each
 * subclass passes. ToString chooses a readable format by testing the runtime type of the instance.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sensors
{
    public abstract class SensorDataArgs : EventArgs
    {
        private readonly float[] _data;

        public SensorDataArgs(float[] data, int length)
        {
            // These checks run before any subclass constructor body, so subclass reads such as
            // data[2] stay in range. Null is tested first so that Length is never read on null,
            // and both failures throw a plain Exception.
            if (data == null)
            {
                throw new Exception("No data provided!");
            }
            if (data.Length != length)
            {
                throw new Exception("Data length doesn't match expected length!");
            }
            _data = data;
        }

        public override string ToString()
        {
            // The type tests run top to bottom and the first match wins. A subclass that overrides
            // ToString uses its own text instead of these branches.
            if (this is SensorDataLocatorArgs locator)
            {
                return $"SensorDataLocator X: {locator.X} Y: {locator.Y}";
            }
            if (this is SensorDataVelocityArgs velocity)
            {
                return $"SensorDataVelocity X: {velocity.X} Y: {velocity.Y}";
            }
            if (this is SensorDataSpeedArgs speed)
            {
                return $"SensorDataSpeedArgs Speed: {speed.Speed}";
            }
            if (this is SensorDataQuaternionArgs quaternion)
            {
                return $"SensorDataQuaternion Q0: {quaternion.Q0} Q1: {quaternion.Q1} Q2: {quaternion.Q2} Q3: {quaternion.Q3}";
            }
            if (this is SensorDataGyroscopeArgs gyroscope)
            {
                return $"SensorDataGyroscope X: {gyroscope.X} Y: {gyroscope.Y} Z: {gyroscope.Z}";
            }
            if (this is SensorDataAttitudeArgs attitude)
            {
                return $"SensorDataAttitude Pitch: {attitude.Pitch} Yaw: {attitude.Yaw} Roll: {attitude.Roll}";
            }
            if (this is SensorDataAmbientLightArgs ambient)
            {
                return $"SensorDataAmbientLight AmbientLight: {ambient.AmbientLight}";
            }
            if (this is SensorDataAccelerationArgs acceleration)
            {
                return $"SensorDataAcceleration X: {acceleration.X} Y: {acceleration.Y} Z: {acceleration.Z}";
            }
            // base.ToString() here is object.ToString, so an unlisted type prints its full type
            // name after the prefix.
            return $"SensorDataUnknown: {base.ToString()}";
        }
    }
}
