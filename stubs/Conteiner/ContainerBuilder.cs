// Stand-in for the maker's container library (not to be had); it hands on to
// Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

/// <summary>Gathers registrations and builds the service provider from them.</summary>
public abstract class ContainerBuilder
{
    protected static ContainerRegistration CreateTransient<T>() where T : class =>
        new(typeof(T), ServiceLifetime.Transient);

    public abstract void Register(IServiceCollection services);

    public IServiceProvider Build()
    {
        var services = new ServiceCollection();
        Register(services);
        return services.BuildServiceProvider();
    }
}

/// <summary>A builder over a fixed sequence of nested builders or of registrations.</summary>
public class ImmutableContainerBuilder : ContainerBuilder
{
    private readonly IEnumerable<ContainerBuilder> builders = [];
    private readonly IEnumerable<ContainerRegistration> registrations = [];

    public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders) => this.builders = builders;

    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations) =>
        this.registrations = registrations;

    public override void Register(IServiceCollection services)
    {
        foreach (var builder in builders)
            builder.Register(services);
        foreach (var registration in registrations)
            registration.Register(services);
    }
}

/// <summary>One type registered with a lifetime, under itself and, if asked, its interfaces.</summary>
public class ContainerRegistration(Type type, ServiceLifetime lifetime)
{
    private bool withAbstractions;

    public ContainerRegistration WithAbstractions()
    {
        withAbstractions = true;
        return this;
    }

    public void Register(IServiceCollection services)
    {
        services.Add(new ServiceDescriptor(type, type, lifetime));
        if (withAbstractions)
            foreach (var abstraction in type.GetInterfaces())
                services.Add(new ServiceDescriptor(abstraction, type, lifetime));
    }
}
