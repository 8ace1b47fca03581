/*
 * Tests the bootstrapper by making the test class its own container and application.
 * RegisterComponents returns this, Resolve builds instances with Activator, and each hook appends
 * a letter to _steps so the call order can be checked.
 */
using Quatemex.DependencyInjection;
using System;
using System.Threading.Tasks;
using Xunit;

namespace Quatemex.Console.Tests
{
    public class ConsoleBootstrapperTests : ConsoleBootstrapper, IDependencyInjectionContainer, IConsoleApplication
    {
        /// <summary>
        /// This initializer runs before the base constructor, so hooks called during construction
        /// append to an empty string.
        /// </summary>
        private string _steps = "";

        public ConsoleBootstrapperTests()
            : base(new[] { "a", "b" })
        {
        }

        protected override void InitializeComponents()
        {
            _steps += "I";
        }

        protected override IDependencyInjectionContainer RegisterComponents()
        {
            _steps += "R";
            return this;
        }

        public T Resolve<T>()
        {
            return Activator.CreateInstance<T>();
        }

        public ConsoleResult Run(string[] args)
        {
            return new ConsoleResult { Message = string.Join(" ", args) };
        }

        public Task<ConsoleResult> RunAsync(string[] args)
        {
            return Task.FromResult(new ConsoleResult { ExitCode = args.Length });
        }

        [Fact]
        public void SetupHookRunsBeforeRegistration()
        {
            // xUnit makes a fresh instance for each test, so "IR" means construction ran each hook
            // once, with the setup hook first.
            Assert.Equal("IR", _steps);
        }

        [Fact]
        public void RunReturnsApplicationResult()
        {
            Assert.Equal("a b", Run<ConsoleBootstrapperTests>().Message);
        }

        [Fact]
        public async Task RunAsyncReturnsApplicationResult()
        {
            Assert.Equal(2, (await RunAsync<ConsoleBootstrapperTests>()).ExitCode);
        }

        [Fact]
        public void ResolutionFailureSurfacesFromRun()
        {
            // Activator cannot instantiate an interface and throws MissingMethodException, which
            // Run lets through.
            Assert.Throws<MissingMethodException>(() => Run<IConsoleApplication>());
        }
    }
}
