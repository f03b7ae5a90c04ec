/*
 * Describes a file by name, extension and location URL.
 */
using System;

namespace SyriDex.Models
{
    public class FileDetail
    {
        public string Name { get; set; }
        public string Extension { get; set; }
        public Uri Url { get; set; }
    }
}
