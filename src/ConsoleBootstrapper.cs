/*
 * Builds a dependency injection container while the object is being constructed, then uses it to
 * resolve a console application and run it with the stored command-line arguments. The derived
 * class supplies the container through RegisterComponents. Run and RunAsync rely on that container
 * already being set.
 */
using Quatemex.DependencyInjection;
using System.Threading.Tasks;

namespace Quatemex.Console
{
    public abstract class ConsoleBootstrapper
    {
        private readonly string[] _args;
        private IDependencyInjectionContainer _container;

        protected abstract IDependencyInjectionContainer RegisterComponents();

        protected ConsoleBootstrapper(string[] args)
        {
            _args = args;
            // Runs from the base constructor, so overrides execute before the derived class's own
            // constructor body has run.
            Initialize();
        }

        private void Initialize()
        {
            // InitializeComponents runs first, so any setup it performs is in place before
            // RegisterComponents builds the container.
            InitializeComponents();
            _container = RegisterComponents();
        }

        protected virtual void InitializeComponents()
        {
        }

        public ConsoleResult Run<T>()
            where T : IConsoleApplication
        {
            return _container.Resolve<T>().Run(_args);
        }

        public async Task<ConsoleResult> RunAsync<T>()
            where T : IConsoleApplication
        {
            return await _container.Resolve<T>().RunAsync(_args);
        }
    }
}
