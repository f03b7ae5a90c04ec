/*
 * Records which sensor graph is shown and whether each of the four buttons, A to D, is enabled.
 */
namespace SyriDex.Models
{
    public class GraphState
    {
        public SensorGraphType SensorGraphType { get; set; }

        public bool ButtonAEnabled { get; set; }
        public bool ButtonBEnabled { get; set; }
        public bool ButtonCEnabled { get; set; }
        public bool ButtonDEnabled { get; set; }
    }
}
