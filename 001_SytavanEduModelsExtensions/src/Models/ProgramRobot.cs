/*
 * Holds the fixed set of robot families a program can target and converts between them and a
 * program's stored robot list. Each family is built by the private constructor, which derives the
 * id from the SDK's ToyTypes value and the four icon paths from CanvasIdentifier and the svg flag.
 * GetChooseRobotList and GetLegacyChooseRobotList build new instances on every call.
 * GetProgramRobots filters those two lists by a program's robot ids, and GetEduProgramRobots maps
 * families back to list entries.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.Edu.Models
{
    /// <summary>
    /// A robot a program is written for. RobotId is the id a program's robot list carries
    /// (EduProgramRobot.RobotId); here it is the SDK's ToyTypes value of the family.
    /// CanvasIdentifier is the robot name the editors and the JavaScript runtime use.
    /// </summary>
    public class ProgramRobot
    {
        /// <summary>
        /// Sentinel entry with ToyTypes.Invalid as its id, an empty display name and png icons
        /// under the name "none"; GetProgramRobotType returns it when no family's id matches.
        /// </summary>
        public static readonly ProgramRobot NONE = new ProgramRobot(ToyTypes.Invalid, 0, "", "none", false, false);

        /// <summary>
        /// Leaves every property at its default, so strings are null and ids and orders are 0.
        /// </summary>
        public ProgramRobot()
        {
        }

        private ProgramRobot(ToyTypes toyType, int order, string displayName, string canvasIdentifier, bool isImageSvg, bool showInDisplay)
        {
            RobotId = (int)toyType;
            // Sort order and bitmask index both take the same order argument, so each family's
            // bitmask index equals its display position, from 0 for BOLT+ to 10 for R2-Q5.
            DisplaySortOrder = order;
            BitmaskIndex = order;
            DisplayName = displayName;
            CanvasIdentifier = canvasIdentifier;
            IsImageSvg = isImageSvg;
            ShowInDisplay = showInDisplay;
            // For example, ("bolt", svg) gives "/Images/Robots/bolt_mini.svg", while ("sprk", png)
            // gives "/Images/Robots/sprk_large.png".
            var extension = isImageSvg ? "svg" : "png";
            MiniIcon = $"/Images/Robots/{canvasIdentifier}_mini.{extension}";
            LargeIcon = $"/Images/Robots/{canvasIdentifier}_large.{extension}";
            SelectedIcon = $"/Images/Robots/{canvasIdentifier}_selected.{extension}";
            UnselectedIcon = $"/Images/Robots/{canvasIdentifier}_unselected.{extension}";
        }

        public int RobotId { get; set; }
        public int DisplaySortOrder { get; set; }
        public string MiniIcon { get; set; }
        public string LargeIcon { get; set; }
        public string SelectedIcon { get; set; }
        public string UnselectedIcon { get; set; }
        public string CanvasIdentifier { get; set; }
        public string DisplayName { get; set; }
        public int BitmaskIndex { get; set; }
        public bool IsImageSvg { get; set; }
        public bool ShowInDisplay { get; set; }

        /// <summary>
        /// Orders 0 to 4 follow list position; ShowInDisplay is true only for BOLT+, BOLT and RVR.
        /// </summary>
        public static List<ProgramRobot> GetChooseRobotList()
        {
            return new List<ProgramRobot>
            {
                new ProgramRobot(ToyTypes.SytavanBoltPlus, 0, "BOLT+", "boltplus", true, true),
                new ProgramRobot(ToyTypes.SytavanBolt, 1, "BOLT", "bolt", true, true),
                new ProgramRobot(ToyTypes.SytavanRvr, 2, "RVR", "rvr", true, true),
                new ProgramRobot(ToyTypes.SytavanMini, 3, "Mini", "mini", true, false),
                new ProgramRobot(ToyTypes.SprkPlus, 4, "SPRK+", "sprk", false, false),
            };
        }

        /// <summary>
        /// Orders continue at 5 to 10, so the two lists together never share an order or bitmask
        /// index; all of these use png icons and are hidden.
        /// </summary>
        public static List<ProgramRobot> GetLegacyChooseRobotList()
        {
            return new List<ProgramRobot>
            {
                new ProgramRobot(ToyTypes.Sytavan, 5, "Sytavan", "sytavan", false, false),
                new ProgramRobot(ToyTypes.Ollie, 6, "Ollie", "ollie", false, false),
                new ProgramRobot(ToyTypes.Bb8, 7, "BB-8", "bb8", false, false),
                new ProgramRobot(ToyTypes.Bb9E, 8, "BB-9E", "bb9e", false, false),
                new ProgramRobot(ToyTypes.R2D2, 9, "R2-D2", "r2d2", false, false),
                new ProgramRobot(ToyTypes.R2Q5, 10, "R2-Q5", "r2q5", false, false),
            };
        }

        /// <summary>
        /// The program robots for a program's robot list, in display order; ids no family has are
        /// left out.
        /// </summary>
        public static List<ProgramRobot> GetProgramRobots(IEnumerable<EduProgramRobot>? robots)
        {
            // A null list yields no ids and so an empty result. The output follows family order,
            // not input order, and a repeated id still gives one entry: input ids [RVR, BOLT,
            // BOLT] give [BOLT, RVR].
            var ids = robots?.Select(robot => robot.RobotId).ToList() ?? new List<int>();
            return GetChooseRobotList().Concat(GetLegacyChooseRobotList())
                .Where(programRobot => ids.Contains(programRobot.RobotId))
                .ToList();
        }

        /// <summary>
        /// Keeps the given order; Name receives the family's DisplayName, such as "BOLT+".
        /// </summary>
        public static List<EduProgramRobot> GetEduProgramRobots(List<ProgramRobot> robots)
        {
            return robots.Select(robot => new EduProgramRobot { RobotId = robot.RobotId, Name = robot.DisplayName }).ToList();
        }
    }
}
