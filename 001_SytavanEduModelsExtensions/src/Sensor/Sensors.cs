/*
 * Sensor readings recorded during a program run, each tagged with its program id, session index
 * and date. Every reading type maps its own fields onto the four generic DataValue slots that a
 * graph reads through ISensorData. SensorBase supplies the shared fields and returns 0 for any
 * slot a subclass does not override. DistanceSensor is derived by copying from a LocationSensor,
 * RobotSensorDataType names the kinds of data, and SensorSessionResults collects session ids.
 */
namespace Sytavan.Edu.Models.Sensor
{
    /// <summary>
    /// One sensor reading of a program run. DataValueA..D are the lines a graph's buttons A-D draw
    /// (a total or magnitude in A and the axes in B, C, D; colour and ambient light start at A);
    /// values a sensor lacks are 0.
    /// </summary>
    public interface ISensorData
    {
        long Id { get; set; }
        DateTimeOffset Date { get; set; }
        string ProgramId { get; set; }
        long SessionIndex { get; set; }
        float DataValueA { get; }
        float DataValueB { get; }
        float DataValueC { get; }
        float DataValueD { get; }
    }

    public abstract class SensorBase : ISensorData
    {
        public long Id { get; set; }
        public DateTimeOffset Date { get; set; }
        public string ProgramId { get; set; }
        public long SessionIndex { get; set; }
        /// <summary>
        /// Subclasses override only the slots they fill; every other slot reads 0.
        /// </summary>
        public virtual float DataValueA => 0;
        public virtual float DataValueB => 0;
        public virtual float DataValueC => 0;
        public virtual float DataValueD => 0;
    }

    public class AccelerationSensor : SensorBase
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float Magnitude { get; set; }
        /// <summary>
        /// For example, X 0.1, Y 0.2, Z 0.9 and Magnitude 0.93 give A 0.93, B 0.1, C 0.2 and D 0.9.
        /// </summary>
        public override float DataValueA => Magnitude;
        public override float DataValueB => X;
        public override float DataValueC => Y;
        public override float DataValueD => Z;
    }

    public class AmbientLightSensor : SensorBase
    {
        public float AmbientLight { get; set; }
        public override float DataValueA => AmbientLight;
    }

    /// <summary>
    /// Pitch, roll and yaw go to B, C and D, while A reads the base 0.
    /// </summary>
    public class AttitudeSensor : SensorBase
    {
        public float Pitch { get; set; }
        public float Roll { get; set; }
        public float Yaw { get; set; }
        public override float DataValueB => Pitch;
        public override float DataValueC => Roll;
        public override float DataValueD => Yaw;
    }

    /// <summary>
    /// The short channels widen to float; D reads 0, and Index, Confidence and IsValid are not
    /// plotted.
    /// </summary>
    public class ColorSensor : SensorBase
    {
        public short Red { get; set; }
        public short Green { get; set; }
        public short Blue { get; set; }
        public short Index { get; set; }
        public float Confidence { get; set; }
        public bool IsValid { get; set; }
        public override float DataValueA => Red;
        public override float DataValueB => Green;
        public override float DataValueC => Blue;
    }

    /// <summary>
    /// Only the axes are plotted, in B, C and D; A reads the base 0.
    /// </summary>
    public class GyroscopeSensor : SensorBase
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float Magnitude { get; set; }
        public override float DataValueB => X;
        public override float DataValueC => Y;
        public override float DataValueD => Z;
    }

    /// <summary>
    /// Position goes to A and B; the distance totals are plotted through DistanceSensor instead.
    /// </summary>
    public class LocationSensor : SensorBase
    {
        public float X { get; set; }
        public float Y { get; set; }
        public double TotalDistance { get; set; }
        public double TotalDistanceX { get; set; }
        public double TotalDistanceY { get; set; }
        public override float DataValueA => X;
        public override float DataValueB => Y;
    }

    public class VelocitySensor : SensorBase
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Magnitude { get; set; }
        public override float DataValueA => Magnitude;
        public override float DataValueB => X;
        public override float DataValueC => Y;
    }

    /// <summary>Distance travelled, derived from a location reading; never stored.</summary>
    public class DistanceSensor : SensorBase
    {
        /// <summary>
        /// Copies the shared fields and the three totals, but not X and Y, so a distance reading
        /// keeps the location's id, date and session.
        /// </summary>
        public DistanceSensor(LocationSensor location)
        {
            Id = location.Id;
            Date = location.Date;
            ProgramId = location.ProgramId;
            SessionIndex = location.SessionIndex;
            TotalDistance = location.TotalDistance;
            TotalDistanceX = location.TotalDistanceX;
            TotalDistanceY = location.TotalDistanceY;
        }

        public double TotalDistance { get; set; }
        public double TotalDistanceX { get; set; }
        public double TotalDistanceY { get; set; }
        /// <summary>
        /// Each double is narrowed to float, so a total keeps only about seven significant digits
        /// when drawn.
        /// </summary>
        public override float DataValueA => (float)TotalDistance;
        public override float DataValueB => (float)TotalDistanceX;
        public override float DataValueC => (float)TotalDistanceY;
    }

    public enum RobotSensorDataType
    {
        Acceleration,
        AmbientLight,
        Color,
        Distance,
        Gyroscope,
        Location,
        Orientation,
        Velocity
    }

    public class SensorSessionResults
    {
        /// <summary>
        /// Starts empty.
        /// </summary>
        public List<long> SessionIds { get; set; } = new List<long>();
    }
}
