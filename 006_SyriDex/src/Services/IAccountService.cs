/*
 * Declares sign-in by provider (Google, Clever, Sytavan credentials and FastClass), the resending
 * of an activation email, and two forms of logout: one awaitable and one synchronous.
 */
using Sytavan.Edu.Models;
using System.Threading;
using System.Threading.Tasks;

namespace SyriDex.Services
{
    public interface IAccountService
    {
        /// <summary>
        /// There are two LoginGoogle overloads. One takes a cancellation source; the other takes a
        /// Google id token and returns the platform's response.
        /// </summary>
        Task<Models.GoogleSSOLoginResponse> LoginGoogle(CancellationTokenSource cancellationTokenSource);
        Task<ServerResponse<EduGoogleSSOLoginResponse>> LoginGoogle(string googleIdToken);
        Task<bool> LoginClever(string accessToken, string profileType);
        Task<ServerResponse<EduProfile>> LoginSytavan(string username, string password);
        Task<ServerResponse<EduLoginResponse>> LoginFastClass(FastClassInfoResponse fastClassInfoResponse, string firstName, string lastInitial);
        Task<ServerResponse<object>> ResendActivationEmail(string email, string username);
        Task Logout();
        void SafeLogout();
    }
}
