/*
 * Carries the canvas type chosen for a program to an event's handlers.
 */
using System;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class ProgramTypeEventArgs : EventArgs
    {
        public EduCanvasType CanvasType { get; set; }
    }
}
