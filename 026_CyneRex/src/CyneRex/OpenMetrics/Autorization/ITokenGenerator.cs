/*
 * Asynchronous source of an access token string.
 */
using System.Threading.Tasks;

namespace CyneRex.OpenMetrics.Autorization
{
    public interface ITokenGenerator
    {
        Task<string> GetToken();
    }
}
