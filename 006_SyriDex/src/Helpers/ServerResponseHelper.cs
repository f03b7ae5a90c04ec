/*
 * Converts a failed server response into a user-facing localized error message. Known platform
 * error codes map to fixed resource strings, some of them formatted with extra values. Other codes
 * fall back to the server's own message or to a generic message that shows a numeric code.
 */
using Sytavan.Edu.Models;
using System;
using CommunityToolkit.WinUI;
using static SyriDex.Helpers.XamlControlsHelper;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.Contacts;
using Windows.Globalization;
using System.Globalization;
using System.Security.Policy;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml;
using Windows.Networking.NetworkOperators;

namespace SyriDex.Helpers
{
    internal class ServerResponseHelper
    {
        /// <summary>
        /// Expects serverResponse and its PlatformError to be non-null, because both are read
        /// without checks.
        /// </summary>
        public static string GetErrorMessage<T>(ServerResponse<T> serverResponse)
        {
            string errorMessage;
            switch (serverResponse.PlatformError.Code)
            {
                case 989:
                    errorMessage = "invalid_program_error_body".GetLocalized();
                    break;
                case 31:
                    errorMessage = "error_invalid_credentials".GetLocalized();
                    break;
                case 32:
                    errorMessage = "error_account_disabled".GetLocalized();
                    break;
                case 33:
                    errorMessage = "error_email_already_registered".GetLocalized();
                    break;
                case 34:
                    errorMessage = "error_email_not_registered".GetLocalized();
                    break;
                case 37:
                    errorMessage = "error_class_not_found".GetLocalized();
                    break;
                case 43:
                    // The sign-up message is formatted with the localized app name.
                    errorMessage = String.Format(CultureInfo.CurrentCulture, "you_need_to_sign_up_to_continue".GetLocalized(), "app_name".GetLocalized());
                    break;
                case 44:
                    errorMessage = "error_student_as_instructor".GetLocalized();
                    break;
                case 45:
                    errorMessage = "error_username_already_registered".GetLocalized();
                    break;
                case 58:
                    errorMessage = "error_video_file_too_large".GetLocalized();
                    break;
                case 63:
                    errorMessage = "please_activate_your_account".GetLocalized();
                    break;
                case 159:
                    errorMessage = "please_ask_your_parent_to_check_their_email".GetLocalized();
                    break;
                case 65:
                    errorMessage = String.Format(CultureInfo.CurrentCulture, "error_terms_not_accepted".GetLocalized(), Config.Instance.ServerUrl.Replace("https://", ""));
                    break;
                // Several platform codes share one message; these are grouped by stacking case
                // labels.
                case 96:
                case 97:
                    errorMessage = "error_lesson_deleted".GetLocalized();
                    break;
                case 102:
                case 103:
                case 104:
                    errorMessage = "error_flag_own_content".GetLocalized();
                    break;
                case 105:
                    errorMessage = "you_must_select_a_class_with_at_least_one_student_in_it".GetLocalized();
                    break;
                case 147:
                    errorMessage = "error_account_locked".GetLocalized();
                    break;
                case 111:
                case 999:
                    errorMessage = "error_no_network_try_again".GetLocalized();
                    break;
                case 64:
                    // The password message is formatted with the minimum length, which is itself
                    // read from a localized resource.
                    errorMessage = String.Format(CultureInfo.CurrentCulture, "error_password_minimum".GetLocalized(), "min_password_characters".GetLocalized());
                    break;
                case 162:
                    errorMessage = "error_invalid_parent_email".GetLocalized();
                    break;
                // HTTP 401 and 403 are matched as platform codes, and both are reported as an
                // expired session.
                case (int)System.Net.HttpStatusCode.Unauthorized:
                case (int)System.Net.HttpStatusCode.Forbidden:
                    errorMessage = "error_session_expired".GetLocalized();
                    break;
                case 1110:
                    errorMessage = "error_invalid_url".GetLocalized();
                    break;
                // For unknown codes, the server's own message is used when one is present.
                default:
                    if (!string.IsNullOrEmpty(serverResponse.PlatformError.Message))
                    {
                        errorMessage = serverResponse.PlatformError.Message;
                    }
                    else if (serverResponse.PlatformError.Code == 0)
                    {
                        errorMessage = String.Format(CultureInfo.CurrentCulture, "error_generic_with_code".GetLocalized(), serverResponse.HttpCode);
                    }
                    else
                    {
                        errorMessage = String.Format(CultureInfo.CurrentCulture, "error_generic_with_code".GetLocalized(), serverResponse.PlatformError.Code);
                    }
                    break;
            }
            return errorMessage;
        }
    }
}
