/*
 * Checks the education models' rules with fixed inputs. The rules covered are device names to
 * robot families, list sort and filter settings to query-string keys, sensor readings to four
 * graph slots, HTTP status plus error to success, error JSON to a message, and program robots to
 * and from robot ids. Each test builds its own inputs and asserts on the result, so no test
 * depends on another.
 */
using System.Collections.Specialized;
using System.Net;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Models.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.Edu.Models.Tests
{
    public class ModelRulesTests
    {
        /// <summary>
        /// Prefix matching ignores case, as the lower-case "sb-1a2b" row shows, and only the part
        /// before the dash decides the family.
        /// </summary>
        [Theory]
        [InlineData("SB-1A2B", ToyTypes.SytavanBolt)]
        [InlineData("sb-1a2b", ToyTypes.SytavanBolt)]
        [InlineData("BP-77C0", ToyTypes.SytavanBoltPlus)]
        [InlineData("RV-0F11", ToyTypes.SytavanRvr)]
        [InlineData("SM-AB12", ToyTypes.SytavanMini)]
        [InlineData("SK-9911", ToyTypes.SprkPlus)]
        [InlineData("SYTAVAN-RRG", ToyTypes.Sytavan)]
        [InlineData("2B-4411", ToyTypes.Ollie)]
        [InlineData("BB-8C2E", ToyTypes.Bb8)]
        [InlineData("GB-1234", ToyTypes.Bb9E)]
        [InlineData("D2-5E6F", ToyTypes.R2D2)]
        [InlineData("Q5-0A0B", ToyTypes.R2Q5)]
        public void DeviceNameGivesItsRobotFamily(string name, ToyTypes expected)
        {
            // The conditional access turns an unknown name into null, which would fail against any
            // expected family.
            Assert.Equal(expected, RobotType.GetRobotTypeFromDeviceName(name)?.ToyType);
        }

        /// <summary>
        /// A name needs a known prefix and a dash: "BOLT" has neither, "HG-0001" has a prefix with
        /// no family here, and empty or null names also give null.
        /// </summary>
        [Theory]
        [InlineData("HG-0001")]
        [InlineData("BOLT")]
        [InlineData("")]
        [InlineData(null)]
        public void UnknownDeviceNameGivesNoFamily(string? name)
        {
            Assert.Null(RobotType.GetRobotTypeFromDeviceName(name!));
        }

        /// <summary>
        /// The same sort can map to different keys per list type. For example, ByUpdatedDate gives
        /// "modified_date_recent" for MY_PROGRAMS but "modified_desc" for WORKBOOK, and Relevancy
        /// writes no order_by at all.
        /// </summary>
        [Theory]
        [InlineData(SortByType.Relevancy, DataManipulationType.MY_PROGRAMS, null)]
        [InlineData(SortByType.MostLiked, DataManipulationType.COMMUNITY_LESSONS, "likes_desc")]
        [InlineData(SortByType.ByUpdatedDate, DataManipulationType.MY_PROGRAMS, "modified_date_recent")]
        [InlineData(SortByType.ByUpdatedDate, DataManipulationType.WORKBOOK, "modified_desc")]
        [InlineData(SortByType.ByCreatedDate, DataManipulationType.SYTAVAN_PROGRAMS, "created_date_recent")]
        [InlineData(SortByType.AlphaOrderAZ, DataManipulationType.CSF_LESSONS, "alphabetize")]
        [InlineData(SortByType.AlphaOrderZA, DataManipulationType.TEACHERS, "alphabetize_desc")]
        [InlineData(SortByType.Featured, DataManipulationType.SYTAVAN_PROGRAMS, "featured")]
        public void SortBecomesTheOrderByOfTheList(SortByType sortBy, DataManipulationType dataType, string? expected)
        {
            var query = new NameValueCollection();

            new DataManipulation { OrderBy = sortBy }.AppendManipulationQuery(query, dataType);

            Assert.Equal(expected, query["order_by"]);
        }

        [Fact]
        public void SearchAndFiltersBecomeQueryKeysExceptForRefreshOnlyLists()
        {
            // Sets every filter at once so a single call shows each one's query key.
            var manipulation = new DataManipulation
            {
                SearchQuery = " rover ",
                CanvasType = EduCanvasType.TEXT,
                RobotTypes = ProgramRobot.GetChooseRobotList().Take(2).ToList(),
                EduGradeLevel = new EduTag { Id = 3 },
                EduLanguage = new EduTag { Id = 4 },
                EduStandard = new EduTag { Id = 5 },
                EduThemeTag = new EduTag { Id = 6 },
                IsLikes = true,
            };
            // The order_by is put in first, and the manipulation sets no OrderBy, so this checks
            // that an existing sort survives the call.
            var query = new NameValueCollection { { "order_by", "featured" } };
            var refreshOnly = new NameValueCollection();

            manipulation.AppendManipulationQuery(query, DataManipulationType.COMMUNITY_LESSONS);
            manipulation.AppendManipulationQuery(refreshOnly, DataManipulationType.REFRESH_ONLY);

            // The surrounding spaces of " rover " are trimmed before the value is written.
            Assert.Equal("rover", query["search"]);
            Assert.Equal("featured", query["order_by"]);
            Assert.Equal("text", query["canvas_type"]);
            // Robot ids are joined with commas in list order, so the first two entries of the
            // choose list must be BoltPlus and then Bolt.
            Assert.Equal($"{(int)ToyTypes.SytavanBoltPlus},{(int)ToyTypes.SytavanBolt}", query["robots"]);
            // IsLikes true is written as "1", and each tag contributes its numeric Id as text.
            Assert.Equal(new[] { "3", "4", "5", "6", "1" }, new[] { query["grade_level"], query["language"], query["standard"], query["theme_tag"], query["liked"] });
            // The seven settings given above yield a filter count of 7.
            Assert.Equal(7, manipulation.NumberOfFilters);
            // A REFRESH_ONLY list adds no keys at all, even with the same settings.
            Assert.Empty(refreshOnly);
        }

        /// <summary>
        /// Each row gives a sensor and the values it must expose in slots A to D. Slot A carries
        /// the single or combined value, and unused slots are 0. For example, velocity (3, 4) with
        /// magnitude 5 gives 5, 3, 4, 0. The gyroscope leaves A at 0 despite magnitude 4, while
        /// acceleration puts its magnitude there. A DistanceSensor reads the total distances of the
        /// location it wraps, not X and Y.
        /// </summary>
        public static TheoryData<ISensorData, float[]> SensorRows => new()
        {
            { new AmbientLightSensor { AmbientLight = 120f }, new[] { 120f, 0f, 0f, 0f } },
            { new LocationSensor { X = 3f, Y = 4f }, new[] { 3f, 4f, 0f, 0f } },
            { new AttitudeSensor { Pitch = 1f, Roll = 2f, Yaw = 3f }, new[] { 0f, 1f, 2f, 3f } },
            { new GyroscopeSensor { X = 1f, Y = 2f, Z = 3f, Magnitude = 4f }, new[] { 0f, 1f, 2f, 3f } },
            { new AccelerationSensor { X = 1f, Y = 2f, Z = 3f, Magnitude = 4f }, new[] { 4f, 1f, 2f, 3f } },
            { new VelocitySensor { X = 3f, Y = 4f, Magnitude = 5f }, new[] { 5f, 3f, 4f, 0f } },
            { new DistanceSensor(new LocationSensor { TotalDistanceX = 3, TotalDistanceY = 4, TotalDistance = 5 }), new[] { 5f, 3f, 4f, 0f } },
        };

        [Theory]
        [MemberData(nameof(SensorRows))]
        public void SensorValuesFillTheSlotsTheGraphsRead(ISensorData sensor, float[] expected)
        {
            Assert.Equal(expected, new[] { sensor.DataValueA, sensor.DataValueB, sensor.DataValueC, sensor.DataValueD });
        }

        /// <summary>
        /// Success needs a 2xx code and no error. OK with a PlatformError fails, as do 404 and a
        /// zero status.
        /// </summary>
        [Theory]
        [InlineData(HttpStatusCode.OK, false, true)]
        [InlineData(HttpStatusCode.NoContent, false, true)]
        [InlineData(HttpStatusCode.NotFound, false, false)]
        [InlineData(HttpStatusCode.OK, true, false)]
        [InlineData((HttpStatusCode)0, false, false)]
        public void ServerResponseSucceedsOnlyOnTwoHundredsWithoutError(HttpStatusCode code, bool withError, bool expected)
        {
            var response = withError
                ? new ServerResponse<string>(code, new PlatformError(401))
                : new ServerResponse<string>(code, "data");

            Assert.Equal(expected, response.IsSuccessful);
            // A response built from an error alone is never successful, whatever the row.
            Assert.False(new ServerResponse<string>(new GeneralError(111)).IsSuccessful);
        }

        [Fact]
        public void PlatformErrorMessageFallsBackToTheFirstListedError()
        {
            // The JSON has no top-level message, so Message comes from the first entry of
            // "errors".
            var error = Newtonsoft.Json.JsonConvert.DeserializeObject<PlatformError>("{\"code\":400,\"errors\":[{\"code\":7,\"message\":\"bad title\"}]}")!;

            Assert.Equal(400, error.Code);
            Assert.Equal("bad title", error.Message);
        }

        [Fact]
        public void ProgramRobotsMapToAndFromTheProgramsRobotList()
        {
            var chosen = new List<ProgramRobot> { RobotType.RVR.GetProgramRobotType(), RobotType.BB8.GetProgramRobotType() };

            var eduRobots = ProgramRobot.GetEduProgramRobots(chosen);
            // Id 999 matches no program robot, and the result holds only the two known robots, so
            // unknown ids are dropped rather than mapped.
            var back = ProgramRobot.GetProgramRobots(eduRobots.Append(new EduProgramRobot { RobotId = 999 }));

            Assert.Equal(new[] { (int)ToyTypes.SytavanRvr, (int)ToyTypes.Bb8 }, eduRobots.Select(r => r.RobotId));
            Assert.Equal(new[] { "RVR", "BB-8" }, back.Select(r => r.DisplayName));
            // A default RobotType maps to the shared NONE instance itself, not to a copy.
            Assert.Same(ProgramRobot.NONE, new RobotType().GetProgramRobotType());
        }
    }
}
