/*
 * Greets the names given on the command line. A bootstrapper subclass supplies a dictionary-backed
 * container, Run<GreeterApplication> obtains the application through that container, and the
 * result's message is printed and its exit code returned.
 */
#:project ../src/Quatemex.Console.csproj
using Quatemex.Console;
using Quatemex.DependencyInjection;

var result = new GreeterBootstrapper(args).Run<GreeterApplication>();
Console.WriteLine(result.Message);
return result.ExitCode;

class GreeterBootstrapper(string[] args) : ConsoleBootstrapper(args)
{
    protected override IDependencyInjectionContainer RegisterComponents()
    {
        return new Container { [typeof(GreeterApplication)] = () => new GreeterApplication() };
    }
}

class Container : Dictionary<Type, Func<object>>, IDependencyInjectionContainer
{
    public T Resolve<T>()
    {
        // Resolving a type that was never registered throws KeyNotFoundException from the indexer.
        return (T)this[typeof(T)]();
    }
}

class GreeterApplication : IConsoleApplication
{
    public ConsoleResult Run(string[] args)
    {
        // With args Ann and Bo, the message is "Hello, Ann and Bo!".
        return args.Length == 0
            ? new ConsoleResult { ExitCode = 1, Message = "Usage: NAME..." }
            : new ConsoleResult { Message = "Hello, " + string.Join(" and ", args) + "!" };
    }

    public Task<ConsoleResult> RunAsync(string[] args)
    {
        return Task.FromResult(Run(args));
    }
}
