/*
 * Lists the three canvas types as display items and picks the localized not-signed-in message for
 * an editor program type.
 */
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models;
using SyriDex.Models;
using System.Collections.Generic;

namespace SyriDex.Helpers
{
    public class ProgramTypeHelper
    {
        /// <summary>
        /// The order Draw, Blocks, Text matches the indices 0, 1 and 2 passed to the items. Each
        /// property builds a fresh instance on every read, so this list never shares objects with
        /// other callers.
        /// </summary>
        public static List<ProgramType> GetProgramCanvasTypeList()
        {
            return new List<ProgramType>()
            {
                DRAW,
                BLOCKS,
                TEXT
            };
        }

        public static ProgramType DRAW { get => new ProgramType(EduCanvasType.DRAW, 0, "/Images/canvas_type_draw_white.png", "/Images/canvas_type_draw_blue.png", "draw".GetLocalized("Resources")); }

        public static ProgramType BLOCKS { get => new ProgramType(EduCanvasType.BLOCK, 1, "/Images/canvas_type_block_white.png", "/Images/canvas_type_block_blue.png", "blocks".GetLocalized("Resources")); }

        public static ProgramType TEXT { get => new ProgramType(EduCanvasType.TEXT, 2, "/Images/canvas_type_text_white.png", "/Images/canvas_type_text_blue.png", "text".GetLocalized("Resources")); }

        /// <summary>
        /// Four program kinds share the programs message and LESSON gets the activities message.
        /// EXPLORE_MEDIA and any other value, including enum members added later, fall to the
        /// content message.
        /// </summary>
        public static string GetNotSignedInMessage(EditorProgramType programType)
        {
            switch (programType)
            {
                case EditorProgramType.USER_PROGRAM:
                case EditorProgramType.SAMPLE_PROGRAM:
                case EditorProgramType.EXPLORE_PROGRAM:
                case EditorProgramType.REMIX:
                    return "you_must_be_logged_in_to_interact_with_programs".GetLocalized("Resources");
                case EditorProgramType.LESSON:
                    return "you_must_be_logged_in_to_interact_with_activities".GetLocalized("Resources");
                case EditorProgramType.EXPLORE_MEDIA:
                    return "you_must_be_logged_in_to_interact_with_content".GetLocalized("Resources");
                default:
                    return "you_must_be_logged_in_to_interact_with_content".GetLocalized("Resources");
            }
        }
    }
}
