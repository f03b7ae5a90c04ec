/*
 * Picks the image path and localized status text that a program card shows. The canvas icon is
 * chosen from the virtual flag and canvas type. The status dot and label are chosen from the
 * moderation status. A null program is handled through null-conditional checks and gets the
 * fallback values.
 */
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models;
using Windows.ApplicationModel.Chat;

namespace SyriDex.Extensions
{
    public static class ProgramExtensions
    {
        /// <summary>
        /// The checks run in order, so a virtual program shows the virtual icon whatever its canvas
        /// type. Any other canvas type, or a null program, gets the block icon.
        /// </summary>
        public static string CanvasTypeIconForCard(this EduLessonProgram eduLessonProgram)
        {
            string image;
            if (eduLessonProgram?.IsVirtual == true)
            {
                image = "../Images/ic_vw_white_big.svg";
            }
            else if (eduLessonProgram?.CanvasType == EduCanvasType.TEXT)
            {
                image = "../Images/canvas_type_card_icon_text.png";
            }
            else if (eduLessonProgram?.CanvasType == EduCanvasType.DRAW)
            {
                image = "../Images/canvas_type_card_icon_draw.png";
            }
            else
            {
                image = "../Images/canvas_type_card_icon_block.png";
            }
            return image;
        }

        /// <summary>
        /// Maps each status to a coloured dot: yellow for pending, green for moderated, red for
        /// rejected and grey for private.
        /// </summary>
        public static string StatusIndicatorIconForCard(this EduLessonProgram eduLessonProgram)
        {
            string image;
            switch (eduLessonProgram?.Status)
            {
                case EduProgramStatus.PendingModeration:
                    image = "../Images/sytavan_dot_yellow_small.png";
                    break;
                case EduProgramStatus.Moderated:
                    image = "../Images/sytavan_dot_green_small.png";
                    break;
                case EduProgramStatus.Rejected:
                    image = "../Images/sytavan_dot_red_small.png";
                    break;
                case EduProgramStatus.Private:
                    image = "../Images/sytavan_dot_grey_small.png";
                    break;
                // A null program or any other status still shows the green dot.
                // StatusIndicatorTextForCard gives the same cases empty text, so the dot appears
                // with no label.
                default:
                    image = "../Images/sytavan_dot_green_small.png";
                    break;
            }

            return image;
        }

        /// <summary>
        /// Uses the same status cases as StatusIndicatorIconForCard, so each dot colour has a
        /// matching localized label.
        /// </summary>
        public static string StatusIndicatorTextForCard(this EduLessonProgram eduLessonProgram)
        {
            string text;
            switch (eduLessonProgram?.Status)
            {
                case EduProgramStatus.PendingModeration:
                    text = "in_review_status".GetLocalized();
                    break;
                case EduProgramStatus.Moderated:
                    text = "public_status".GetLocalized();
                    break;
                case EduProgramStatus.Rejected:
                    text = "rejected_status".GetLocalized();
                    break;
                case EduProgramStatus.Private:
                    text = "private_status".GetLocalized();
                    break;
                default:
                    text = "";
                    break;
            }

            return text;
        }
    }
}
