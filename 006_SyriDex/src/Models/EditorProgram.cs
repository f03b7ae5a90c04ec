/*
 * Bridges stored program files and the editor's JSON. EditorProgram pairs a program type with a
 * file, and EditorProgramFile wraps an EduProgramFile. The wrapper exposes the record's fields
 * under Json.NET names, so serialization reads and writes the wrapped record directly. Conversions
 * happen in the accessors: dates go through round-trip strings, the canvas enum through lower-case
 * names, and robots through EditorRobot objects. ToJson instead defers to the wrapped record's own
 * serializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class EditorProgram
    {
        public EditorProgramType ProgramType { get; set; }
        
        public IEditorProgramFile ProgramFile { get; set; }
    }

    public class EditorProgramFile : IEditorProgramFile
    {
        /// <summary>
        /// Every accessor reads or writes this wrapped record; the wrapper holds no values of its
        /// own.
        /// </summary>
        private EduProgramFile _eduProgramFile;

        public EditorProgramFile(EduProgramFile programFile)
        {
            this._eduProgramFile = programFile;
        }

        public long LocalDatabaseId => this._eduProgramFile.ProgramId;

        [Newtonsoft.Json.JsonProperty("identifier",NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Identifier
        {
            get => this._eduProgramFile.Identifier;
            set => this._eduProgramFile.Identifier = value;
        }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name
        {
            get => this._eduProgramFile.Name;
            set => this._eduProgramFile.Name = value;
        }

        [Newtonsoft.Json.JsonProperty("summary", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Summary
        {
            get => this._eduProgramFile.Summary;
            set => this._eduProgramFile.Summary = value;
        }

        [Newtonsoft.Json.JsonProperty("data", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Data
        {
            get => this._eduProgramFile.Data;
            set => this._eduProgramFile.Data = value;
        }

        [Newtonsoft.Json.JsonProperty("modified_on", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedOn
        {
            // Uses the round-trip "O" format so the offset and fractional seconds survive a read
            // back through Parse. Parse throws a FormatException on text it cannot read.
            get => this._eduProgramFile.ModifiedOn.ToString("O");
            set => this._eduProgramFile.ModifiedOn = DateTimeOffset.Parse(value);
        }

        [Newtonsoft.Json.JsonProperty("program_type", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramType
        {
            // The enum name is lower-cased, so DRAW becomes "draw" and TEXT becomes "text", and
            // the setter maps both back.
            get => this._eduProgramFile.CanvasType.ToString().ToLowerInvariant();
            set
            {
                switch (value)
                {
                    case "draw":
                        this._eduProgramFile.CanvasType = EduCanvasType.DRAW;
                        break;
                    case "text":
                        this._eduProgramFile.CanvasType = EduCanvasType.TEXT;
                        break;
                    // Any other string, including "block" or null, lands on BLOCK through the
                    // default branch.
                    case "blocks":
                        this._eduProgramFile.CanvasType = EduCanvasType.BLOCK;
                        break;
                    default:
                        this._eduProgramFile.CanvasType = EduCanvasType.BLOCK;
                        break;
                }
            }
        }

        /// <summary>
        /// With NullValueHandling.Ignore, Json.NET skips a null JSON value rather than calling the
        /// setter. Replace makes it pass a new collection to the setter instead of adding to the
        /// one the getter returns.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("robots", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, ObjectCreationHandling = Newtonsoft.Json.ObjectCreationHandling.Replace)]
        public IEnumerable<EditorRobot> Robots
        {
            // Projects each stored robot to an EditorRobot that carries only its id, so name stays
            // null.
            get => this._eduProgramFile?.Robots?.Select(r => new EditorRobot { id = r.RobotId });
            
            set
            {
                // Adds to a copy of the wrapped file's robots, which then replaces them.
                var robots = this._eduProgramFile?.Robots?.ToList();
                // When the file has no robot list, the incoming robots are dropped and nothing is
                // stored.
                if (robots != null)
                {
                    value.ToList().ForEach(r =>
                    {
                        robots.Add(new EduProgramRobot() { RobotId = r.id, Name = r.name });
                    });
                    this._eduProgramFile.Robots = robots;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("challengeId",NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ChallengeId
        {
            get => this._eduProgramFile.ChallengeId;
            set => this._eduProgramFile.ChallengeId = value;
        }

        /// <summary>
        /// Reads fall back to SytavanBlocks when there is no wrapped record.
        /// </summary>
        public ProgramLanguage ProgramLanguage { get => this._eduProgramFile?.ProgramLanguage ?? ProgramLanguage.SytavanBlocks; set => this._eduProgramFile.ProgramLanguage = value; }

        public EduCanvasType CanvasType => this._eduProgramFile?.CanvasType ?? EduCanvasType.BLOCK;

        public string ToJson()
        {
            // Serializes the wrapped record itself, so the Json.NET names above do not apply here.
            // Returns null when there is no record.
            return this._eduProgramFile?.ToJson();
        }
    }

    /// <summary>
    /// Robot entry in the editor JSON, whose lower-case property names serve directly as its keys.
    /// </summary>
    public class EditorRobot
    {
        public string name { get; set; }
        public int id { get; set; }
    }
}
