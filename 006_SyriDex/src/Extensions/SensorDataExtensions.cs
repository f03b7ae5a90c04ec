/*
 * Turns sensor readings into CSV text and localized labels by pattern matching on the concrete
 * sensor class. CsvHeader writes a localized time column, then one column for each value that the
 * private Has* checks report for that class. ToCsv writes one reading's values in the same order
 * but with no time value, so a row lines up with the header only once a time value is put in front
 * of it. The Has* flags and the field counts in ToCsv must stay in step for every class, or rows
 * and header drift apart. Unlisted sensor classes get empty strings and false.
 */
using System;
using System.Globalization;
using System.Text;
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models.Sensor;

namespace SyriDex.Extensions;

public static class SensorDataExtensions {
    /// <summary>
    /// Appends only the header text, with no line break, to the caller's builder. Each value column
    /// is the description without units, a dash, the value label and the units label. For a
    /// VelocitySensor the keys give time_seconds, then velocity - x cms_s, velocity - y cms_s and
    /// velocity - total cms_s, each key localized. An unlisted sensor class yields just the time
    /// column.
    /// </summary>
    public static void CsvHeader(this ISensorData sensorData, StringBuilder sb) {
        //generate header based on the data values the sensor type provides, after the time column
        //ie for a location sensor, x, y, but not t.
        //for a velocity sensor, x, y, m but not the t

        sb.Append($"{"time_seconds".GetLocalized()}");

        // Units are stripped here because each column already appends the units label after its
        // value label; passing false would print them twice.
        var sensorDescription = sensorData.GetSensorDescription(true);

        // The checks run A, B, C, then magnitude, the field order ToCsv uses; DistanceSensor
        // reports no C value, so its header has x, y and total, matching TotalDistanceX,
        // TotalDistanceY and TotalDistance.
        if (sensorData.HasDataValueA()) {
            sb.Append($",{sensorDescription} - {sensorData.GetDataValueALabel()} {sensorData.GetUnitsLabel()}");
        }
        
        if (sensorData.HasDataValueB()) {
            sb.Append($",{sensorDescription} - {sensorData.GetDataValueBLabel()} {sensorData.GetUnitsLabel()}");
        }
        
        if (sensorData.HasDataValueC()) {
            sb.Append($",{sensorDescription} - {sensorData.GetDataValueCLabel()} {sensorData.GetUnitsLabel()}");
        }
        
        if (sensorData.HasMagnitude()) {
            sb.Append($",{sensorDescription} - {sensorData.GetMagnitudeLabel()} {sensorData.GetUnitsLabel()}");
        }
    }
    
    /// <summary>
    /// Formats one reading as comma-separated values with no time column and no line break, or
    /// returns an empty string for an unlisted class. Each fractional value is cast to decimal,
    /// rounded to two places with midpoints away from zero and printed with F2, so -0.125 becomes
    /// -0.13 rather than the banker's -0.12, and 3 prints as 3.00. The invariant culture keeps a
    /// period as the decimal separator, so a locale that writes decimal commas cannot split one
    /// value into two CSV fields.
    /// </summary>
    public static string ToCsv(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor accelerationSensor:
                return string.Format(CultureInfo.InvariantCulture, "{0:F2},{1:F2},{2:F2},{3:F2}", Math.Round((decimal) accelerationSensor.X, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) accelerationSensor.Y, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) accelerationSensor.Z, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) accelerationSensor.Magnitude, 2, MidpointRounding.AwayFromZero));
            case AttitudeSensor attitudeSensor:
                return string.Format(CultureInfo.InvariantCulture, "{0:F2},{1:F2},{2:F2}", Math.Round((decimal) attitudeSensor.Pitch, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) attitudeSensor.Roll, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) attitudeSensor.Yaw, 2, MidpointRounding.AwayFromZero));
            case ColorSensor colorSensor:
                // Colour channels are printed as they are, with no rounding or fixed decimals.
                return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", colorSensor.Red, colorSensor.Green, colorSensor.Blue);
            case GyroscopeSensor gyroscopeSensor:
                return string.Format(CultureInfo.InvariantCulture, "{0:F2},{1:F2},{2:F2}", Math.Round((decimal) gyroscopeSensor.X, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) gyroscopeSensor.Y, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) gyroscopeSensor.Z, 2, MidpointRounding.AwayFromZero));
            case LocationSensor locationSensor:
                return string.Format(CultureInfo.InvariantCulture, "{0:F2},{1:F2}", Math.Round((decimal) locationSensor.X, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) locationSensor.Y, 2, MidpointRounding.AwayFromZero));
            case VelocitySensor velocitySensor:
                return string.Format(CultureInfo.InvariantCulture, "{0:F2},{1:F2},{2:F2}", Math.Round((decimal) velocitySensor.X, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) velocitySensor.Y, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) velocitySensor.Magnitude, 2, MidpointRounding.AwayFromZero));
            case DistanceSensor distanceSensor:
                return string.Format(CultureInfo.InvariantCulture, "{0:F2},{1:F2},{2:F2}", Math.Round((decimal) distanceSensor.TotalDistanceX, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) distanceSensor.TotalDistanceY, 2, MidpointRounding.AwayFromZero), Math.Round((decimal) distanceSensor.TotalDistance, 2, MidpointRounding.AwayFromZero));
            case AmbientLightSensor ambientLightSensor:
                return string.Format(CultureInfo.InvariantCulture, "{0:F2}", Math.Round((decimal) ambientLightSensor.AmbientLight, 2, MidpointRounding.AwayFromZero));
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Returns the localized name of the sensor class, followed by a space and the units label
    /// unless stripUnits is true. DistanceSensor and AmbientLightSensor have no units label, so
    /// their unstripped form ends in a space; unlisted classes give an empty string.
    /// </summary>
    public static string GetSensorDescription(this ISensorData sensorData, bool stripUnits = false) {
        switch (sensorData) {
            case AccelerationSensor:
                if (stripUnits) return "accelerometer".GetLocalized();
                return "accelerometer".GetLocalized() + " " + sensorData.GetUnitsLabel();
            case AttitudeSensor:
                if (stripUnits) return "orientation".GetLocalized();
                return "orientation".GetLocalized() + " " + sensorData.GetUnitsLabel();
            case ColorSensor:
                if (stripUnits) return "color_sensor".GetLocalized();
                return "color_sensor".GetLocalized() + " " + sensorData.GetUnitsLabel();
            case AmbientLightSensor:
                if (stripUnits) return "ambient_light".GetLocalized();
                return "ambient_light".GetLocalized() + " " + sensorData.GetUnitsLabel();
            case GyroscopeSensor:
                if (stripUnits) return "gyro".GetLocalized();
                return "gyro".GetLocalized() + " " + sensorData.GetUnitsLabel();
            case LocationSensor:
                if (stripUnits) return "location".GetLocalized();
                return "location".GetLocalized() + " " + sensorData.GetUnitsLabel();
            case VelocitySensor:
                if (stripUnits) return "velocity".GetLocalized();
                return "velocity".GetLocalized() + " " + sensorData.GetUnitsLabel();
            case DistanceSensor:
                if (stripUnits) return "distance".GetLocalized();
                return "distance".GetLocalized() + " " + sensorData.GetUnitsLabel();
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Picks the localized horizontal-axis title: x position for a location sensor, time for the
    /// other listed classes, and empty for distance, ambient light and any other class.
    /// </summary>
    private static string GetXAxisLabel(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor:
                return "time_seconds".GetLocalized();
            case AttitudeSensor:
                return "time_seconds".GetLocalized();
            case ColorSensor:
                return "time_seconds".GetLocalized();
            case GyroscopeSensor:
                return "time_seconds".GetLocalized();
            case LocationSensor:
                return "position_x_cm".GetLocalized();
            case VelocitySensor:
                return "time_seconds".GetLocalized();
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Picks the localized vertical-axis title, y position for location and a measured quantity for
    /// the other listed classes; distance and ambient light get an empty string.
    /// </summary>
    private static string GetYAxisLabel(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor:
                return "acceleration_gs".GetLocalized();
            case AttitudeSensor:
                return "rotation_degrees".GetLocalized();
            case ColorSensor:
                return "rgb_value_label".GetLocalized();
            case GyroscopeSensor:
                return "rotation_rate_degress_per_second".GetLocalized();
            case LocationSensor:
                return "position_y_cm".GetLocalized();
            case VelocitySensor:
                return "velocity_cm_s".GetLocalized();
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// DistanceSensor and AmbientLightSensor fall to the default and get an empty string, so their
    /// header columns end after the value label and a space.
    /// </summary>
    private static string GetUnitsLabel(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor:
                return "g".GetLocalized();
            case AttitudeSensor:
                return "degrees".GetLocalized();
            case ColorSensor:
                return "rgb_value".GetLocalized();
            case GyroscopeSensor:
                return "degrees_s".GetLocalized();
            case LocationSensor:
                return "cm".GetLocalized();
            case VelocitySensor:
                return "cms_s".GetLocalized();
            default:
                return string.Empty;
        }
    }
    
    /// <summary>
    /// Names the first value column; gyroscope columns take pitch, roll and yaw labels while ToCsv
    /// reads its X, Y and Z fields in that order, and ambient light is labelled lux.
    /// </summary>
    private static string GetDataValueALabel(this ISensorData sensorData) {
        
        switch (sensorData) {
            case AccelerationSensor:
                return "x".GetLocalized();
            case AttitudeSensor:
                return "pitch".GetLocalized();
            case ColorSensor:
                return "red".GetLocalized();
            case GyroscopeSensor:
                return "pitch".GetLocalized(); 
            case LocationSensor:
                return "x".GetLocalized();
            case VelocitySensor:
                return "x".GetLocalized();
            case DistanceSensor:
                return "x".GetLocalized();
            case AmbientLightSensor:
                return "lux".GetLocalized();
            default:
                return string.Empty;
        }
    }
    
    /// <summary>
    /// Names the second value column; ambient light gets an empty string, which CsvHeader never
    /// asks for because HasDataValueB is false for it.
    /// </summary>
    private static string GetDataValueBLabel(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor:
                return "y".GetLocalized();
            case AttitudeSensor:
                return "roll".GetLocalized();
            case ColorSensor:
                return "green".GetLocalized();  
            case GyroscopeSensor:
                return "roll".GetLocalized();
            case LocationSensor:
                return "y".GetLocalized();
            case VelocitySensor:
                return "y".GetLocalized();
            case DistanceSensor:
                return "y".GetLocalized();
            default:
                return string.Empty;
        }
    }
    
    /// <summary>
    /// Names the third value column; location, velocity and ambient light get an empty string, and
    /// CsvHeader asks for this label only when HasDataValueC is true.
    /// </summary>
    private static string GetDataValueCLabel(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor:
                return "z".GetLocalized();
            case AttitudeSensor:
                return "yaw".GetLocalized();
            case ColorSensor:
                return "blue".GetLocalized();
            case GyroscopeSensor:
                return "yaw".GetLocalized();
            case DistanceSensor:
                return "total".GetLocalized();
            default:
                return string.Empty;
        }
    }
    
    /// <summary>
    /// Every class gets the same total label; CsvHeader asks for it only where HasMagnitude is
    /// true, that is acceleration, velocity and distance.
    /// </summary>
    private static string GetMagnitudeLabel(this ISensorData sensorData) {
        return "total".GetLocalized();
    }

    /// <summary>
    /// True for all eight listed classes, so each supported sensor has at least one value column;
    /// any other class makes CsvHeader write only the time column.
    /// </summary>
    private static bool HasDataValueA(this ISensorData sensorData)
    {
        switch (sensorData) {
            case AccelerationSensor:
                return true;
            case AttitudeSensor:
                return true;
            case ColorSensor:
                return true;
            case GyroscopeSensor:
                return true;
            case LocationSensor:
                return true;
            case VelocitySensor:
                return true;
            case DistanceSensor:
                return true;
            case AmbientLightSensor:
                return true;
            default:
                return false;
        }
    }
    
    /// <summary>
    /// True for every listed class except AmbientLightSensor, which has a single value.
    /// </summary>
    private static bool HasDataValueB(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor:
                return true;
            case AttitudeSensor:
                return true;
            case ColorSensor:
                return true;
            case GyroscopeSensor:
                return true;
            case LocationSensor:
                return true;
            case VelocitySensor:
                return true;
            case DistanceSensor:
                return true;
            default:
                return false;
        }
    }
    
    /// <summary>
    /// True for acceleration, attitude, colour and gyroscope, whose ToCsv rows have three axis
    /// fields; location, velocity, distance and ambient light return false.
    /// </summary>
    private static bool HasDataValueC(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor:
                return true;
            case AttitudeSensor:
                return true;
            case ColorSensor:
                return true;
            case GyroscopeSensor:
                return true;
            case LocationSensor:
                return false;
            case VelocitySensor:
                return false;
            default:
                return false;
        }
    }
    
    /// <summary>
    /// Adds a fourth column for acceleration and a third for velocity and distance, each being the
    /// Magnitude or TotalDistance field that ToCsv prints last.
    /// </summary>
    private static bool HasMagnitude(this ISensorData sensorData) {
        switch (sensorData) {
            case AccelerationSensor:
                return true;
            case AttitudeSensor:
                return false;
            case ColorSensor:
                return false;
            case GyroscopeSensor:
                return false;
            case LocationSensor:
                return false;
            case VelocitySensor:
                return true;
            case DistanceSensor:
                return true;
            default:
                return false;
        }
    }
}
