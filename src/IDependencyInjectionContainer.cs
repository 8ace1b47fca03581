/*
 * Lets the bootstrapper obtain components by type without depending on a specific container.
 */
namespace Quatemex.DependencyInjection
{
    public interface IDependencyInjectionContainer
    {
        T Resolve<T>();
    }
}
