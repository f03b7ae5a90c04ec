/*
 * Runs a desktop OAuth 2.0 sign-in with Google using PKCE. LoginGoogle creates a random state and
 * code verifier and derives the S256 challenge. It then opens the system browser at the
 * authorization endpoint and waits on a loopback HttpListener for the browser's redirect. Once the
 * returned state checks out, it passes the authorization code, the verifier and the same redirect
 * URI to PerformCodeExchangeAsync. That method posts them to the token endpoint and returns the
 * JSON reply as a string dictionary. The checked failures in those two methods are logged and
 * return null, while GetUserProfile lets its exceptions reach the caller.
 */
using Newtonsoft.Json;
using Sytavan.Edu.Helper;
using SyriDex.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace SyriDex.Helpers
{
    public class GoogleAuthHelper
    {
        /// <summary>
        /// S256 tells the server that code_challenge is the base64url SHA-256 of the verifier,
        /// which is how LoginGoogle builds it.
        /// </summary>
        private const string _codeChallengeMethod = "S256";
        private const string _authorizationEndpoint = "https://accounts.google.com/o/oauth2/v2/auth";
        private const string _tokenEndpoint = "https://www.googleapis.com/oauth2/v4/token";
        private const string _userInfoEndpoint = "https://www.googleapis.com/oauth2/v3/userinfo";

        /// <summary>
        /// Signs the user in with Google and returns the token response.
        /// </summary>
        public async Task<Dictionary<string, string>> LoginGoogle(CancellationTokenSource cancellationTokenSource)
        {
            // Creates a redirect URI using an available port on the loopback address.
            string state = GoogleAuthHelper.randomDataBase64url(32);
            // Only the hash of the verifier travels in the browser URL, and
            // PerformCodeExchangeAsync must later send this exact string. 32 random bytes encode
            // to 43 base64url characters.
            string code_verifier = GoogleAuthHelper.randomDataBase64url(32);
            // The verifier is base64url text and so pure ASCII, which sha256 requires. The 32-byte
            // digest likewise becomes a 43-character challenge.
            string code_challenge = GoogleAuthHelper.base64urlencodeNoPadding(GoogleAuthHelper.sha256(code_verifier));

            // HttpListener prefixes must end in '/'. The same string is sent again in the token
            // request, because the token endpoint compares the two redirect_uri values.
            string redirectURI = string.Format("http://{0}:{1}/", IPAddress.Loopback, GetRandomUnusedPort());

            // Creates an HttpListener to listen for requests on that redirect URI.
            var http = new HttpListener();
            // The listener is started before the browser opens, so the redirect cannot arrive
            // while nothing is listening.
            http.Prefixes.Add(redirectURI);
            http.Start();

            // Creates the OAuth 2.0 authorization request.
            if (!await Windows.System.Launcher.LaunchUriAsync(new Uri(string.Format(
                "{0}?response_type=code&scope=openid%20profile%20email&redirect_uri={1}&client_id={2}&state={3}&code_challenge={4}&code_challenge_method={5}&prompt=select_account"
                , _authorizationEndpoint, Uri.EscapeDataString(redirectURI), Config.Instance.ClientId, state, code_challenge, _codeChallengeMethod))))
            {
                // Null tells the caller that sign-in did not complete.
                Logger.Instance.Error("GoogleAuthHelper - Failed to launch browser.");
                return null;
            }
            // This default page is sent if the bundled page below cannot be read. Its meta refresh
            // moves the browser away after 10 seconds.
            string successPage = string.Format("<html><head><meta http-equiv='refresh' content='10;url=https://google.com'></head><body>Please return to the app.</body></html>");
            // Waits for the OAuth authorization response.
            if (cancellationTokenSource.IsCancellationRequested) return null;
            // This waits without a timeout; cancelling stops the listener, which ends the wait.
            HttpListenerContext context;
            // Cancelling stops the listener, so the pending GetContextAsync throws. The filter
            // swallows only exceptions raised after cancellation; other listener errors still
            // propagate. Disposing the registration detaches the callback once a request has
            // arrived.
            using (cancellationTokenSource.Token.Register(() => http.Stop()))
            {
                try
                {
                    context = await http.GetContextAsync();
                }
                catch (Exception) when (cancellationTokenSource.IsCancellationRequested)
                {
                    return null;
                }
            }
            // A cancel that lands just after the redirect arrived still ends sign-in here, without
            // replying to the browser.
            if (cancellationTokenSource.IsCancellationRequested) return null;
            var response = context.Response;
            try
            {
                // Loads the page from the app package; if anything fails, the error is logged and
                // the default page above is used.
                var postGoogleSignInPageFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx:///Assets/Html/PostGoogleSignInPage.html"));
                using var inputStream = await postGoogleSignInPageFile.OpenReadAsync();
                using var stream = inputStream.AsStreamForRead();
                using var reader = new StreamReader(stream);
                successPage = reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
            }
            // Sends an HTTP response to the browser.
            var buffer = System.Text.Encoding.UTF8.GetBytes(successPage);
            // The length is set before any body bytes are written, because the headers go out with
            // the first write.
            response.ContentLength64 = buffer.Length;
            var responseOutput = response.OutputStream;
            // The write is not awaited. Its continuation closes the stream and stops the listener
            // once the page is sent, while this method goes on to check the query string.
            responseOutput.WriteAsync(buffer, 0, buffer.Length).ContinueWith((task) =>
            {
                responseOutput.Close();
                http.Stop();
            });

            // Checks for errors.
            if (context.Request.QueryString.Get("error") != null)
            {
                // The page has already been sent by now, so the browser shows the same page even
                // when Google returned an error.
                Logger.Instance.Error("GoogleAuthHelper - OAuth authorization error: " + context.Request.QueryString.Get("error"));
                return null;
            }
            // Both values must be present; a missing state could not be compared with the expected
            // one below.
            if (context.Request.QueryString.Get("code") == null || context.Request.QueryString.Get("state") == null)
            {
                Logger.Instance.Error($"GoogleAuthHelper - Malformed authorization response. {context.Request.QueryString}");
                return null;
            }

            // extracts the code
            var code = context.Request.QueryString.Get("code");
            var incoming_state = context.Request.QueryString.Get("state");

            // Compares the receieved state to the expected value, to ensure that
            // this app made the request which resulted in authorization.
            if (incoming_state != state)
            {
                // A mismatch means the redirect did not come from the request this call built, so
                // the code is dropped rather than exchanged.
                Logger.Instance.Error("GoogleAuthHelper - Received request with invalid state: " + incoming_state);
                return null;
            }
            Logger.Instance.Debug("Authorization code received.");

            // Starts the code exchange at the Token Endpoint.
            return await PerformCodeExchangeAsync(code, code_verifier, redirectURI);
        }

        /// <summary>
        /// Sends the access token as a bearer header and deserializes the JSON reply into
        /// UserProfile. Nothing is caught here, so an error status raises WebException in the
        /// caller.
        /// </summary>
        public async Task<UserProfile> GetUserProfile(string accessToken)
        {
            var userInfoWebRequest = (HttpWebRequest)WebRequest.Create(_userInfoEndpoint);

            userInfoWebRequest.Method = "GET";

            // This overload parses a single "Name: value" string into a header name and its value.
            userInfoWebRequest.Headers.Add("Authorization: Bearer " + accessToken);
            userInfoWebRequest.ContentType = "application/x-www-form-urlencoded";
            userInfoWebRequest.Accept = "Accept=text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";

            var userinfoResponse = await userInfoWebRequest.GetResponseAsync();
            using (var userinfoResponseReader = new StreamReader(userinfoResponse.GetResponseStream()))
            {
                // The body is read in full first; text that is not valid JSON makes JsonConvert
                // throw.
                return JsonConvert.DeserializeObject<UserProfile>(await userinfoResponseReader.ReadToEndAsync());
            }
        }

        /// <summary>
        /// Exchanges the code for the {@link TokenResponse} .
        /// </summary>
        private async Task<Dictionary<string, string>> PerformCodeExchangeAsync(string code, string code_verifier, string redirectURI)
        {
            // builds the  request
            string tokenRequestBody = string.Format("code={0}&redirect_uri={1}&client_id={2}&code_verifier={3}&client_secret={4}&scope=&grant_type=authorization_code",
                code,
                Uri.EscapeDataString(redirectURI),
                Config.Instance.ClientId,
                code_verifier,
                Config.Instance.ClientSecret
                );

            // The outer try covers building and sending the request; the inner one covers reading
            // the reply.
            try
            {
                // sends the request
                var tokenRequest = (HttpWebRequest)WebRequest.Create(_tokenEndpoint);
                tokenRequest.Method = "POST";
                tokenRequest.ContentType = "application/x-www-form-urlencoded";
                tokenRequest.Accept = "Accept=text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";

                // gets the post response
                byte[] _byteVersion = System.Text.Encoding.ASCII.GetBytes(tokenRequestBody);
                // HttpWebRequest requires ContentLength to be set before GetRequestStream is
                // called.
                tokenRequest.ContentLength = _byteVersion.Length;
                using (Stream stream = tokenRequest.GetRequestStream())
                {
                    await stream.WriteAsync(_byteVersion, 0, _byteVersion.Length);
                }

                try
                {
                    // An HTTP error status throws WebException with status ProtocolError, which
                    // the catch below reads for logging.
                    var tokenResponse = await tokenRequest.GetResponseAsync();
                    using (var reader = new StreamReader(tokenResponse.GetResponseStream()))
                    {
                        // converts to dictionary
                        string responseText = await reader.ReadToEndAsync();
                        // The whole JSON object becomes the result, keyed by its property names.
                        return JsonConvert.DeserializeObject<Dictionary<string, string>>(responseText);
                    }
                }
                catch (Exception ex)
                {
                    // The branches differ only in what they log; every path falls through to
                    // return null.
                    if (ex is WebException webException)
                    {
                        if (webException.Status == WebExceptionStatus.ProtocolError)
                        {
                            if (webException.Response is HttpWebResponse response)
                            {
                                // Reading the error body puts the server's explanation of the
                                // rejection into the log.
                                Logger.Instance.Debug($"HTTP: {response.StatusCode}");
                                using var reader = new StreamReader(response.GetResponseStream());
                                // Reads response body
                                var responseText = await reader.ReadToEndAsync();
                                Logger.Instance.Error(webException, $"GoogleAuthHelper.PerformCodeExchangeAsync WebExceptionStatus.ProtocolError StatusCode: {response.StatusCode} ResponseText: {responseText}");
                            }
                            else
                            {
                                Logger.Instance.Error(webException, $"GoogleAuthHelper.PerformCodeExchangeAsync WebExceptionStatus.ProtocolError");
                            }
                        }
                        else
                        {
                            Logger.Instance.Error(webException, $"GoogleAuthHelper.PerformCodeExchangeAsync WebException");
                        }
                    }
                    else
                    {
                        Logger.Instance.Error(ex, $"GoogleAuthHelper.PerformCodeExchangeAsync - Error in tokenResponse");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, $"GoogleAuthHelper.PerformCodeExchangeAsync - Error in tokenRequest");
            }

            // Reached only after a logged failure.
            return null;
        }
        /// <summary>
        /// Generates a code_verifier and code_challenge value as described in https://tools.ietf.org/html/rfc7636#section-4.1.
        /// 
        /// Creates a <code>code_verifier</code> of the specified length, with pseudo-random characters drawn from the unreserved URI character set [A-Z,a-z,0-9,"-",".","_","~"].
        /// As described at https://tools.ietf.org/html/rfc7636#section-4.1, the <code>code_verifier</code> is a "high-entropy cryptographic random string".
        /// </summary>
        /// <param name="length">in bytes, recommended to be between 32 and 96.</param>
        /// <returns>A base64url encoded, random string.</returns>
        public static string randomDataBase64url(uint length)
        {
            // The length is in bytes, not characters. For example, 32 bytes give 44 Base64
            // characters, minus one '=' pad, which is 43.
            System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            byte[] bytes = new byte[length];

            rng.GetBytes(bytes);
            return base64urlencodeNoPadding(bytes);
        }

        public static byte[] sha256(string inputStirng)
        {
            // ASCII encoding turns any non-ASCII character into '?' before hashing, so only ASCII
            // input hashes faithfully.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(inputStirng);
            System.Security.Cryptography.SHA256Managed sha256 = new System.Security.Cryptography.SHA256Managed();
            return sha256.ComputeHash(bytes);
        }

        public static string base64urlencodeNoPadding(byte[] buffer)
        {
            // Converts standard Base64 to the URL-safe alphabet without padding. For example,
            // bytes FB FF give "+/8=", which becomes "-_8".
            string base64 = Convert.ToBase64String(buffer);
            string s = base64.Replace("+", "-");
            s = s.Replace("/", "_");
            s = s.Replace("=", "");

            return s;
        }
        /// <summary>
        /// Returns a random, unused port.
        /// </summary>
        public static int GetRandomUnusedPort()
        {
            // Port 0 lets the OS pick a free port. The listener is stopped at once, leaving the
            // port for the HttpListener to bind later.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            return port;
        }
    }
}
