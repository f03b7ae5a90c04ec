/*
 * Wraps the education service's account endpoints: three ways to log in, fetching the signed-in
 * student or instructor profile, refreshing the token, registering instructors, parents and
 * students by password or Google token, accepting the privacy policy, checking age of consent and
 * resending activation mail. Each write call builds a JObject, wraps it as UTF-8 application/json
 * StringContent and posts it through the one HttpHelper, handing back the ServerResponse it
 * returns. Profile and token calls first require AccountManager authentication and yield null
 * without it. Registration, age and activation calls first check NetworkHelper for internet and
 * return a locally built error response instead of sending. Password-based registrations also
 * upsert the returned account into the local repository on success.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using CommunityToolkit.WinUI.Connectivity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Sql;

namespace Sytavan.Edu.Repository.Api;

/// <summary>
/// Holds no state besides the HttpHelper, so its methods need no call order among themselves; the
/// authenticated ones read AccountManager.Instance.IsAuthenticated at the moment they are called.
/// </summary>
public class AccountApi
{
    #region Private Properties

    /// <summary>
    /// Built once from the constructor's base URL; every method passes it a path beginning with
    /// /api/v1/.
    /// </summary>
    private readonly HttpHelper _http;

    public AccountApi(string baseUrl)
    {
        _http = new HttpHelper(baseUrl);
    }

    #endregion

    #region Public Methods

    #region Login

    /// <summary>
    /// Logs in using email and password
    /// </summary>
    public async Task<ServerResponse<EduLoginResponse>> LoginSytavan(string username, string password)
    {
        // Login methods skip the internet check that registration uses, and if building the body
        // throws, the error is only logged and the request is still posted with whatever fields
        // were already added.
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("email", username);
            jsonPayload.Add("password", password);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "Error generating login credentials");
        }
        var loginContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        return await _http.PostAsync<EduLoginResponse>("/api/v1/login/", loginContent);
    }

    /// <summary>
    /// Logs in using class code and first name and last initial
    /// </summary>
    public async Task<ServerResponse<EduLoginResponse>> LoginClassCode(string classCode, string firstname, string lastInitial)
    {
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("first_name", firstname);
            // The last initial travels under the last_name key, and only the names go in the body
            // while the class code becomes a path segment, e.g. code AB12 posts to
            // /api/v1/fastclass/AB12/login/.
            jsonPayload.Add("last_name", lastInitial);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "Error generating login credentials");
        }
        var loginContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        return await _http.PostAsync<EduLoginResponse>($"/api/v1/fastclass/{classCode}/login/", loginContent);
    }

    /// <summary>
    /// Logs in using google SSO - Creates the account if none exists first
    /// </summary>
    public async Task<ServerResponse<EduGoogleSSOLoginResponse>> LoginGoogle(string googleIdToken)
    {
        var jsonPayload = new JObject();
        try
        {
            // The fixed channel value pairs with the raw ID token, and the reply is read as
            // EduGoogleSSOLoginResponse rather than the EduLoginResponse of the other two logins.
            jsonPayload.Add("channel", "google");
            jsonPayload.Add("token", googleIdToken);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "Error generating Google login credentials");
        }
        var loginContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        return await _http.PostAsync<EduGoogleSSOLoginResponse>("/api/v1/oauth/login/", loginContent);
    }

    #endregion

    #region Get Local Profile

    /// <summary>
    /// Returns null in three cases that callers cannot tell apart: not authenticated (no request is
    /// sent), a null response, or an unsuccessful one.
    /// </summary>
    public async Task<Student?> GetStudentProfile()
    {
        if (!AccountManager.Instance.IsAuthenticated)
            return null;

        var response = await _http.GetAsync<Student>("/api/v1/students/me/");

        if (response?.IsSuccessful == true)
        {
            return response.Data;
        }

        return null;
    }

    /// <summary>
    /// Same null rules as GetStudentProfile, against the instructors/me endpoint instead.
    /// </summary>
    public async Task<Instructor?> GetInstructorProfile()
    {
        if (!AccountManager.Instance.IsAuthenticated)
            return null;

        var response = await _http.GetAsync<Instructor>("/api/v1/instructors/me/");

        if (response?.IsSuccessful == true)
        {
            return response.Data;
        }

        return null;
    }

    #endregion

    #region Token 

    /// <summary>
    /// Posts with no body; after ConfigureAwait(false) the rest of this method may run off the
    /// captured context, which is harmless because it only reads the response.
    /// </summary>
    public async Task<EduUserToken?> RefreshTokenASync()
    {
        if (!AccountManager.Instance.IsAuthenticated)
            return null;

        var response = await _http.PostAsync<EduUserToken>("/api/v1/token/")
                                  .ConfigureAwait(false);

        if (response?.IsSuccessful == true)
        {
            return response.Data;
        }

        return null;
    }

    #endregion

    #region Registration

    /// <summary>
    /// Instructor and parent registration share /api/v1/registration/ and differ in the guardian
    /// flag, false here and true in RegisterParent; only this method sends a school.
    /// </summary>
    public async Task<ServerResponse<Instructor>?> RegisterInstructor(string firstName, string lastName, string userName, string emailAddress, string password, bool registerForNewsletter, bool termsAccepted, bool privacyPoliciesAccepted, bool softwareConsentGranted, string? schoolOrOrganizationName, string signature)
    {
        //No Internet Available
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            return new ServerResponse<Instructor>(default(HttpStatusCode), new GeneralError(111, null));
        
        // Reached only with internet available; offline callers get status 0, the default
        // HttpStatusCode, and error code 111 with no message, and nothing is sent.
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("screen_name", userName);
            jsonPayload.Add("email", emailAddress);
            jsonPayload.Add("password", password);
            jsonPayload.Add("send_digest_emails", registerForNewsletter);
            jsonPayload.Add("first_name", firstName);
            jsonPayload.Add("last_name", lastName);
            jsonPayload.Add("guardian", false);
            jsonPayload.Add("edu_consent", softwareConsentGranted);
            jsonPayload.Add("privacy_accepted", privacyPoliciesAccepted);
            jsonPayload.Add("school", schoolOrOrganizationName);
            jsonPayload.Add("signature", signature);
            jsonPayload.Add("toc", termsAccepted); 
        }
        catch (Exception e)
        {
            // Unlike the login methods, a failure while building the body stops the call here with
            // status 0 and error code 0 carrying the exception message.
            Logger.Instance.Error(e, "RegisterInstructor Error");
            return new ServerResponse<Instructor>(default(HttpStatusCode), new GeneralError(0, e.Message));
        }

        var registerContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        var response = await _http.PostAsync<Instructor>("/api/v1/registration/", registerContent);

        // ?? false counts a null response as failure; the upsert finishes before the response is
        // returned, so a caller seeing success can already read the account locally, and failures
        // are returned as they came.
        if (response?.IsSuccessful ?? false)
        {
            var instructor = response.Data;
            //Update sqlite
            await SytavanEduRepository.Instance.Accounts.UpsertAsync(instructor);
        }
        return response;
    }
    
    /// <summary>
    /// Sends no school and sets guardian to true; otherwise the same body, endpoint and local
    /// upsert as RegisterInstructor.
    /// </summary>
    public async Task<ServerResponse<Instructor>?> RegisterParent(string firstName, string lastName, string userName, string emailAddress, string password, bool registerForNewsletter, bool termsAccepted, bool privacyPoliciesAccepted, bool softwareConsentGranted, string signature)
    {
        //No Internet Available
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            return new ServerResponse<Instructor>(default(HttpStatusCode), new GeneralError(111, null));
        
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("first_name", firstName);
            jsonPayload.Add("last_name", lastName);
            jsonPayload.Add("screen_name", userName);
            jsonPayload.Add("email", emailAddress);
            jsonPayload.Add("password", password);
            jsonPayload.Add("send_digest_emails", registerForNewsletter);
            jsonPayload.Add("guardian", true);
            jsonPayload.Add("edu_consent", softwareConsentGranted);
            jsonPayload.Add("privacy_accepted", privacyPoliciesAccepted);
            jsonPayload.Add("signature", signature);
            jsonPayload.Add("toc", termsAccepted); 
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "RegisterParent Error");
            return new ServerResponse<Instructor>(default(HttpStatusCode), new GeneralError(0, e.Message));
        }

        var registerContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        var response = await _http.PostAsync<Instructor>("/api/v1/registration/", registerContent);

        if (response?.IsSuccessful ?? false)
        {
            var instructor = response.Data;
            //Update sqlite
            await SytavanEduRepository.Instance.Accounts.UpsertAsync(instructor);
        }
        return response;
    }
    
    public async Task<ServerResponse<Student>?> RegisterStudent(string firstName, string userName, string emailAddress, string password, DateTime birthdate, bool isAgeOfConsent, bool registerForNewsletter, bool termsAccepted, bool privacyPoliciesAccepted) 
    {
        //No Internet Available
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            return new ServerResponse<Student>(default(HttpStatusCode), new GeneralError(111, null));
        
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("first_name", firstName);
            // Time of day is dropped, e.g. 5 March 2010 at 14:00 is sent as "2010-03-05".
            jsonPayload.Add("birthdate", GetFormattedDateString(birthdate));
            jsonPayload.Add("screen_name", userName);
            // Below the age of consent the same address goes out as email_guardian instead of
            // email, so the body then carries no email key at all.
            if (!isAgeOfConsent)
            {
                jsonPayload.Add("email_guardian", emailAddress);
            }
            else
            {
                jsonPayload.Add("email", emailAddress);
            }
            jsonPayload.Add("password", password);
            jsonPayload.Add("send_digest_emails", registerForNewsletter);
            jsonPayload.Add("toc", termsAccepted);
            jsonPayload.Add("privacy_accepted", privacyPoliciesAccepted);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "RegisterStudent Error");
            return new ServerResponse<Student>(default(HttpStatusCode), new GeneralError(0, e.Message));
        }

        var registerContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        // Students register at their own endpoint, separate from the instructor and parent one.
        var response = await _http.PostAsync<Student>("/api/v1/registration/student/vpc/", registerContent);
        if (response?.IsSuccessful ?? false)
        {
            var student = response.Data;
            //Update sqlite
            await SytavanEduRepository.Instance.Accounts.UpsertAsync(student);
        }

        return response;
    }

    #endregion

    #region Google SSO

    /// <summary>
    /// Register Instructor - Creates an account based on the Google Id Token
    /// </summary>
    public async Task<ServerResponse<Instructor>?> RegisterInstructorGoogleSSO(string firstName, string lastName, string userName, string emailAddress, string googleSSOOauthToken, bool registerForNewsletter)
    {
        //No Internet Available
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            return new ServerResponse<Instructor>(default(HttpStatusCode), new GeneralError(111, null));
        
        // The Google variants send oauth_channel and oauth_token in place of a password and return
        // the response without writing anything to the local repository.
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("screen_name", userName);
            jsonPayload.Add("email", emailAddress);
            jsonPayload.Add("send_digest_emails", registerForNewsletter);
            jsonPayload.Add("first_name", firstName);
            jsonPayload.Add("last_name", lastName);
            jsonPayload.Add("guardian", false);
            jsonPayload.Add("oauth_channel", "google");
            jsonPayload.Add("oauth_token", googleSSOOauthToken);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "RegisterInstructorGoogleSSO Error");
            return new ServerResponse<Instructor>(default(HttpStatusCode), new GeneralError(0, e.Message));
        }

        var registerContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        return await _http.PostAsync<Instructor>("/api/v1/registration/", registerContent);
    }

    /// <summary>
    /// Register Parent - Creates an account based on the Google Id Token
    /// </summary>
    public async Task<ServerResponse<Instructor>?> RegisterParentGoogleSSO(string userName, string emailAddress, string googleSSOOauthToken, bool registerForNewsletter)
    {
        //No Internet Available
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            return new ServerResponse<Instructor>(default(HttpStatusCode), new GeneralError(111, null));
        
        // Parent Google registration sends no names, only screen name, email, newsletter choice
        // and guardian true.
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("screen_name", userName);
            jsonPayload.Add("email", emailAddress);
            jsonPayload.Add("send_digest_emails", registerForNewsletter);
            jsonPayload.Add("guardian", true);
            jsonPayload.Add("oauth_channel", "google");
            jsonPayload.Add("oauth_token", googleSSOOauthToken);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "RegisterParentGoogleSSO Error");
            return new ServerResponse<Instructor>(default(HttpStatusCode), new GeneralError(0, e.Message));
        }

        var registerContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        return await _http.PostAsync<Instructor>("/api/v1/registration/", registerContent);
    }
    
    /// <summary>
    /// Register Student - Creates an account based on the Google Id Token
    /// </summary>
    public async Task<ServerResponse<Student>?> RegisterStudentGoogleSSO(string firstName, string userName, string emailAddress, string googleSSOOauthToken, DateTime birthdate, string? guardianAddress, bool registerForNewsletter) 
    {
        //No Internet Available
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            return new ServerResponse<Student>(default(HttpStatusCode), new GeneralError(111, null));
        
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("screen_name", userName);
            jsonPayload.Add("email", emailAddress);
            jsonPayload.Add("send_digest_emails", registerForNewsletter);
            jsonPayload.Add("first_name", firstName);
            jsonPayload.Add("birthdate", GetFormattedDateString(birthdate));
            // Here the guardian address is an extra field next to the student's own email, added
            // only when non-empty.
            if (!string.IsNullOrEmpty(guardianAddress))
                jsonPayload.Add("email_guardian", guardianAddress);
            jsonPayload.Add("oauth_channel", "google");
            jsonPayload.Add("oauth_token", googleSSOOauthToken);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "RegisterStudentGoogleSSO Error");
            return new ServerResponse<Student>(default(HttpStatusCode), new GeneralError(0, e.Message));
        }

        var registerContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        return await _http.PostAsync<Student>("/api/v1/registration/student/vpc/", registerContent);
    }
    #endregion
    #region Privacy Policy Acceptance

    public async Task<ServerResponse<T>?> AcceptPrivacyPolicy<T>(bool registerForNewsletter)
    {
        // No authentication or internet check is made; accept_terms is always true and only the
        // newsletter choice varies.
        var jsonPayload = new JObject();
        try
        {
            jsonPayload.Add("send_digest_emails", registerForNewsletter);
            jsonPayload.Add("accept_terms", true);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "AcceptPrivacyPolicy Error");
            return new ServerResponse<T>(default(HttpStatusCode), new GeneralError(0, e.Message));
        }

        var registerContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        // The endpoint is picked by exact type: T of Student goes to student/me, while any other
        // T, a Student subclass included, goes to instructors/me.
        if (typeof(T) == typeof(Student))
            return await _http.PostAsync<T>("/api/v1/registration/student/me/", registerContent);

        return await _http.PostAsync<T>("/api/v1/registration/instructors/me/", registerContent);
    }

    #endregion

    #region Age 

    public async Task<ServerResponse<EduAgeOfConsentResponse?>?> GetIsAgeOfConsentAsync(DateTimeOffset birthday)
    {
        //No Internet Available
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            return new ServerResponse<EduAgeOfConsentResponse?>(default(HttpStatusCode), new GeneralError(111, null));
        
        // birthday.Date keeps the calendar date of the given offset, e.g. 2010-03-05T01:00+02:00
        // is sent as "2010-03-05" although its UTC date is 4 March.
        var parameters = new System.Collections.Specialized.NameValueCollection
        {
            {"birthdate", GetFormattedDateString(birthday.Date)}
        };
        return await _http.GetAsync<EduAgeOfConsentResponse?>("/api/v1/registration/age/", parameters);
    }

    #endregion

    #region Activation

    public async Task<ServerResponse<object>?> ResendActivationEmail(string email, string username)
    {
        //No Internet Available
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            return new ServerResponse<object>(default(HttpStatusCode), new GeneralError(111, null));
        
        var jsonPayload = new JObject();
        try
        {
            // Email wins when both are given; when both are empty the body is just {} and the
            // request is still posted.
            if (!string.IsNullOrEmpty(email))
            {
                jsonPayload.Add("email", email);
            }
            else if (!string.IsNullOrEmpty(username))
            {
                jsonPayload.Add("username", username);
            }
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "ResendActivationEmail Error");
            return new ServerResponse<object>(default(HttpStatusCode), new GeneralError(0, e.Message));
        }

        var registerContent = new StringContent(jsonPayload.ToString(), Encoding.UTF8, "application/json");
        return await _http.PostAsync<object>("/api/v1/resend_activation/", registerContent);
    }

    #endregion

    #endregion

    #region Private Methods

    /// <summary>
    /// Shared by both student registrations and the age check, so every date the service receives
    /// has the same form.
    /// </summary>
    private string GetFormattedDateString(DateTime date)
    {
        // The format uses the invariant culture's Gregorian calendar, so 2010-03-05 prints as
        // "2010-03-05" under any culture.
        return date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
    }

    #endregion
}
