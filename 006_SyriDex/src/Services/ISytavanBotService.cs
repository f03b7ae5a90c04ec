/*
 * Declares the AI assistant calls: reading its configuration and asking it a question, which can
 * be cancelled through the token.
 */
using Sytavan.Edu.Models;
using System.Threading;
using System.Threading.Tasks;

namespace SyriDex.Services;

public interface ISytavanBotService
{
    Task<SytavanBotConfig> GetConfigAsync();
    Task<SytavanBotResponse> AskSytavanAsync(SytavanBotRequest request, CancellationToken cancellationToken);
}
