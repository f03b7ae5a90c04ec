using System;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;

namespace SyriDex.Services
{
    /// <summary>
    /// Builds the AI replies shown when a request cannot be made or fails in the app. They are
    /// marked Verbose so the message itself is shown to the user.
    /// </summary>
    public static class AiErrorHandler
    {
        public static SytavanBotResponse CreateErrorResponse(string message, Exception exception = null)
        {
            if (exception != null)
            {
                Logger.Instance.Error(exception, message);
            }

            return new SytavanBotResponse
            {
                Error = message,
                Text = null,
                SessionId = null,
                Verbose = true
            };
        }

        public static SytavanBotResponse CreateErrorResponseWithDetails(string format, params object[] args)
        {
            return CreateErrorResponse(string.Format(format, args));
        }
    }
}
