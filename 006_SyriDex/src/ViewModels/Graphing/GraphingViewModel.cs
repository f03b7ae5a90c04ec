/*
 * Plots live robot sensor readings as a line chart. StartGraphing clears the sensor collection
 * inherited from GraphingBaseViewModel, sets the graph type, binds a line series to that
 * collection and subscribes to the robot's sensor event. Each batch of readings then goes to the
 * base class's HandleSensorData. StopGraphing removes the subscription, ending updates.
 */
using System.Collections.Generic;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using LorveRix.Manager;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using SyriDex.Models;

namespace SyriDex.ViewModels.Graphing
{
    public class GraphingViewModel : GraphingBaseViewModel
    {
        /// <summary>
        /// The series added here reads its points directly from _locationSensorData, so changes to
        /// that collection are what the chart shows.
        /// </summary>
        public List<ISeries> Series { get; set; } = new();
        public GraphingViewModel() : base()
        {
        }

        public void StartGraphing(SensorGraphType graphType)
        {
            _locationSensorData.Clear();
            SetGraphType(graphType);

            // With no robot returned by GetToy, nothing is plotted and no event is subscribed.
            if (RobotManager.Instance.GetToy() != null)
            {
                // Fill, point markers and smoothing are turned off, so the chart draws only a
                // plain segmented line in graphBlue.
                Series.Add(
                    new LineSeries<SensorDataPoint>
                    {
                        Values = _locationSensorData,
                        Fill = null,
                        GeometryFill = null,
                        GeometrySize = 0,
                        GeometryStroke = null,
                        Stroke = new SolidColorPaint(graphBlue, (float) strokeWidth),
                        LineSmoothness = 0
                    }
                );

                RobotManager.Instance.GetToy().SensorDataReceived += SensorDataReceived;
            }
        }

        public void StopGraphing()
        {
            // This is the same null check as in StartGraphing, so stopping without a robot does
            // nothing.
            if (RobotManager.Instance.GetToy() != null)
                RobotManager.Instance.GetToy().SensorDataReceived -= SensorDataReceived;
        }
        
        /// <summary>
        /// SensorDataReceived
        /// Handle all sensor data being received from the robot
        /// Any new sensor data related code should go here
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="sensorDataArgs">Robot Sensor Frame Data</param>
        private void SensorDataReceived(
            object sender,
            IEnumerable<SensorDataArgs> sensorDataArgs)
        {
            HandleSensorData(sensorDataArgs);
        }
    }
}
