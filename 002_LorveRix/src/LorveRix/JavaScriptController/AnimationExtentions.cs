/*
 * Turns JSON animation definitions into SDK Animation objects and checks a list of them against
 * frame limits. AnimationsFromJson accepts either an array of animation objects or a single
 * object. For each entry it reads fps, the transition flag, 8x8 frames and a colour palette, then
 * builds one Animation. GetFrameCountExceededErrorMessage takes such a list and returns a
 * localised message when a limit is exceeded, or null otherwise. The nested Palette class exists
 * only to deserialize palette entries.
 */
using CommunityToolkit.WinUI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;
using Sytavan.Edu.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LorveRix.JavaScriptController;

public static class AnimationExtentions
{
    public static List<Animation> AnimationsFromJson(this string json)
    {
        List<Animation> animations = new List<Animation>();

        JArray jArray = new JArray();

        try
        {
            // A top-level array parses directly. Anything else throws here and falls into the
            // catch, which parses a single object and wraps it, so the loop below handles both
            // shapes. Input that is neither still throws, from JObject.Parse inside the catch.
            jArray = JArray.Parse(json);
        }
        catch
        {
            //json is not an array.
            JObject jObject = JObject.Parse(json);
            jArray.Add(jObject);
        }

        foreach (JToken item in jArray)
        {
            // A missing or null fps becomes 0.
            byte fps = (byte?)item["fps"] ?? 0;
            // The flag is read as text, so a missing value or anything that does not parse as a
            // boolean leaves transition false.
            bool.TryParse((string)item["transition"] ?? "false", out bool transition);
            List<Frame> frames = new List<Frame>();
            foreach (var frame in item["frames"].ToArray())
            {
                //pad the array to 8 for the frame length just in case no all the pixels were defined
                //Frame is expecting an 8x8 array
                byte[,] frameArr = new byte[8, 8];

                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // Only the first 8 rows and the first 8 values of each row are read;
                        // anything past that is ignored.
                        frameArr[i, j] = (byte)frame[i][j];
                    }
                }
                frames.Add(new Frame(frameArr));
            }

            //there has to be a string to JToken and then a string back again. Dodgy. see link below
            //https://stackoverflow.com/questions/23953981/how-to-deal-with-jtoken-to-string-conversion-on-net
            var palette = JsonConvert.DeserializeObject<List<Palette>>(item["palette"].ToString());
            // Each palette entry becomes a Color from its r, g and b bytes, in list order.
            animations.Add(new Animation(fps, transition, palette.Select(p => new Color(p.r, p.g, p.b)), frames));
        }

        return animations;
    }

    /// <summary>
    /// Sums frames across all animations and finds the largest single animation, then picks the
    /// message for whichever limits are exceeded.
    /// </summary>
    public static string GetFrameCountExceededErrorMessage(this List<Animation> animations)
    {
        uint maxTotalFrameCount = 1000;
        uint maxFrameCountPerAnimation = 600;

        // A null list gives 0 for both counts, and DefaultIfEmpty keeps Max from throwing on an
        // empty list.
        uint totalFrameCount = (uint)(animations?.Select(a => a.Frames.Count()).Sum() ?? 0);
        uint maxAnimationFrameCount = (uint)(animations?.Select(a => a.Frames.Count()).DefaultIfEmpty(0).Max() ?? 0);

        string message = null;
        // Both limits are strict, so exactly 1000 frames in total or 600 in one animation still
        // passes. Example: animations of 600 and 500 frames total 1100, which is over 1000, but
        // the largest is 600, which is not over 600, so only the total-frames message is returned.
        if (totalFrameCount > maxTotalFrameCount && maxAnimationFrameCount > maxFrameCountPerAnimation)
        {
            // The robot named in every message is always the BOLT display name.
            message = string.Format(CultureInfo.CurrentCulture,
                "you_have_reached_robots_max_both_cases".GetLocalized(),
                RobotType.BOLT.DisplayName,
                maxFrameCountPerAnimation,
                maxTotalFrameCount);
        }
        else if (totalFrameCount > maxTotalFrameCount)
        {
            message = string.Format(CultureInfo.CurrentCulture,
                "you_have_reached_robots_max_total_frames".GetLocalized(),
                RobotType.BOLT.DisplayName,
                maxTotalFrameCount);
        }
        else if (maxAnimationFrameCount > maxFrameCountPerAnimation)
        {
            message = string.Format(CultureInfo.CurrentCulture,
                "you_have_reached_robots_max_frames_per_animation".GetLocalized(),
                RobotType.BOLT.DisplayName,
                maxFrameCountPerAnimation);
        }
        return message;

    }

    //used to deserialize palette in the animation converter
    class Palette
    {
        /// <summary>
        /// Lower-case property names match the r, g and b keys of each palette entry.
        /// </summary>
        public byte r { get; set; }
        public byte g { get; set; }
        public byte b { get; set; }
    }
}
