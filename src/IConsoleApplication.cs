/*
 * Implemented by applications that the bootstrapper resolves and runs with command-line arguments.
 */
using System.Threading.Tasks;

namespace Quatemex.Console
{
    public interface IConsoleApplication
    {
        ConsoleResult Run(string[] args);

        Task<ConsoleResult> RunAsync(string[] args);
    }
}
