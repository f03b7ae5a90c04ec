/*
 * Builds one JSON batch per tracked event and posts it without waiting, so Track returns before
 * the request is made or answered. The API key is set once for the process through Initialize and
 * shared by every instance, while each instance carries a user id and the user properties sent
 * with each of its events.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Sytavan.Edu.Helper;

namespace LorveRix.EduAnalytics
{
    /// <summary>
    /// Sends analytics events for one user to Amplitude's HTTP API. Nothing is sent until Initialize has been given
    /// an API key.
    /// </summary>
    public class AmplitudeService
    {
        private const string EventsUrl = "https://api2.amplitude.com/2/httpapi";

        private static readonly HttpClient HttpClient = new HttpClient();
        /// <summary>
        /// Static, so Initialize affects instances made before and after it; while it is null or
        /// empty, Track returns without sending.
        /// </summary>
        private static string _apiKey;

        private readonly string _userId;
        private readonly Dictionary<string, object> _deviceProperties;

        private AmplitudeService(string userId, Dictionary<string, object> deviceProperties)
        {
            _userId = userId;
            _deviceProperties = deviceProperties;
        }

        public static void Initialize(string apiKey)
        {
            _apiKey = apiKey;
        }

        public static AmplitudeService InstanceFor(string userId, Dictionary<string, object> deviceProperties)
        {
            return new AmplitudeService(userId, deviceProperties);
        }

        public bool IsForUser(string userId)
        {
            return _userId == userId;
        }

        public void Track(string eventName, Dictionary<string, object> properties)
        {
            if (string.IsNullOrEmpty(_apiKey))
            {
                return;
            }

            var body = JsonConvert.SerializeObject(new
            {
                api_key = _apiKey,
                events = new[]
                {
                    new
                    {
                        // The user id is also sent as the device id, so all events of one user
                        // share one device id.
                        user_id = _userId,
                        device_id = _userId,
                        event_type = eventName,
                        time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                        event_properties = properties,
                        user_properties = _deviceProperties
                    }
                }
            });
            // The task is discarded; Send catches every exception inside its try and logs it, so
            // no failure reaches the caller.
            _ = Send(body, eventName);
        }

        private static async Task Send(string body, string eventName)
        {
            try
            {
                using var content = new StringContent(body, Encoding.UTF8, "application/json");
                // A non-success status is only logged with its numeric code; the event is not
                // retried.
                using var response = await HttpClient.PostAsync(EventsUrl, content);
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Instance.Warning($"AmplitudeService {eventName}: {(int)response.StatusCode}");
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, $"AmplitudeService error sending {eventName}");
            }
        }
    }
}
