/*
 * Carries an application's exit code and message back from Run or RunAsync.
 */
namespace Quatemex.Console
{
    public class ConsoleResult
    {
        public int ExitCode { get; set; }

        public string Message { get; set; }
    }
}
