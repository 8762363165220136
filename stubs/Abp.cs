// Stand-ins for the ABP Framework and the PrefabricationYard module.
using System.Linq.Expressions;
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities.Events;
using Volo.Abp.EventBus;
using Volo.Abp.Modularity;

namespace Volo.Abp.DependencyInjection
{
    public interface ITransientDependency;
}

namespace Volo.Abp.Modularity
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DependsOnAttribute(params Type[] types) : Attribute
    {
        public readonly Type[] Types = types;
    }

    public record ServiceConfigurationContext(IServiceCollection Services);

    public abstract class AbpModule
    {
        public virtual void ConfigureServices(ServiceConfigurationContext context) { }
        /// <summary>
        /// Runs the action once on a new instance and then discards it, whereas ABP registers the
        /// configuration with dependency injection so the options can be resolved later.
        /// </summary>
        protected void Configure<TOptions>(Action<TOptions> configure) where TOptions : new() => configure(new TOptions());
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpServiceCollectionExtensions
    {
        public static void AddApplication<TModule>(this IServiceCollection services)
        {
            var modules = new List<Type>();
            void Visit(Type module)
            {
                foreach (var dependency in module.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.Types))
                    Visit(dependency);
                if (!modules.Contains(module)) modules.Add(module);
            }
            Visit(typeof(TModule));
            foreach (var module in modules)
                ((AbpModule)Activator.CreateInstance(module)).ConfigureServices(new(services));
            // Registers a type under each of its interfaces but not as itself, unlike ABP's
            // conventional registration, which exposes the class and only its name-matched
            // interfaces.
            foreach (var type in modules.Select(m => m.Assembly).Distinct().SelectMany(a => a.GetTypes()))
                if (!type.IsAbstract && typeof(ITransientDependency).IsAssignableFrom(type))
                    foreach (var service in type.GetInterfaces())
                        services.AddTransient(service, type);
        }

        /// <summary>
        /// Empty here; ABP registers an object mapper for the context.
        /// </summary>
        public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) { }
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperModule : AbpModule;

    public class AbpAutoMapperOptions
    {
        internal static IMapper Mapper;
        public void AddMaps<TModule>(bool validate)
        {
            var configuration = new MapperConfiguration(c => c.AddMaps(typeof(TModule).Assembly));
            if (validate) configuration.AssertConfigurationIsValid();
            // Each call replaces the single static mapper, so only the last assembly's maps
            // remain, unlike ABP, which accumulates them.
            Mapper = configuration.CreateMapper();
        }
    }
}

namespace Volo.Abp.Domain.Entities
{
    public interface IEntity;

    public abstract class Entity<TKey>
    {
        public TKey Id { get; set; }
    }
}

namespace Volo.Abp.Domain.Entities.Events
{
    public record EntityChangedEventData<TEntity>(TEntity Entity);

    public record EntityDeletedEventData<TEntity>(TEntity Entity) : EntityChangedEventData<TEntity>(Entity);
}

namespace Volo.Abp.EventBus
{
    public interface ILocalEventHandler<TEvent>
    {
        Task HandleEventAsync(TEvent eventData);
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity>
    {
        Task<IQueryable<TEntity>> WithDetailsAsync();
        Task InsertAsync(TEntity entity);
        Task UpdateAsync(TEntity entity);
        Task DeleteAsync(Func<TEntity, bool> predicate);
    }

    public abstract class InMemoryRepository<TEntity>(IServiceProvider services) : IRepository<TEntity>, ITransientDependency
    {
        private static readonly List<TEntity> Store = new();
        public Task<IQueryable<TEntity>> WithDetailsAsync()
        {
            lock (Store) return Task.FromResult(Store.ToList().AsQueryable());
        }
        public async Task InsertAsync(TEntity entity)
        {
            if (entity is Entities.Entity<Guid> guidEntity && guidEntity.Id == default) guidEntity.Id = Guid.NewGuid();
            await PublishAsync(new EntityChangedEventData<TEntity>(entity));
            lock (Store) Store.Add(entity);
        }
        public Task UpdateAsync(TEntity entity) => PublishAsync(new EntityChangedEventData<TEntity>(entity));
        public async Task DeleteAsync(Func<TEntity, bool> predicate)
        {
            var deleted = (await WithDetailsAsync()).Where(predicate).ToList();
            lock (Store) Store.RemoveAll(deleted.Contains);
            foreach (var entity in deleted) await PublishAsync(new EntityDeletedEventData<TEntity>(entity));
        }
        private async Task PublishAsync(EntityChangedEventData<TEntity> eventData)
        {
            foreach (var handler in services.GetServices<ILocalEventHandler<EntityChangedEventData<TEntity>>>())
                await handler.HandleEventAsync(eventData);
        }
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationModule : AbpModule;
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedAndSortedResultRequestDto;

    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items);
}

namespace System.Linq
{
    public static class QueryableExtensions
    {
        public static IQueryable<T> WhereIf<T>(this IQueryable<T> query, bool condition, Expression<Func<T, bool>> predicate) =>
            condition ? query.Where(predicate) : query;
    }
}

namespace Zalvotia.Ics.PrefabricationYard
{
    public class PrefabricationYardApplicationModule : AbpModule;
}

namespace Zalvotia.Ics.PrefabricationYard.Pedestals
{
    public record PrefabricationYardPedestal(Guid Id, string Name);

    public interface IPrefabricationYardPedestalRepository
    {
        Task<PrefabricationYardPedestal> GetAsync(Guid id);
    }

    public class PrefabricationYardPedestalRepository(IConfiguration configuration) : IPrefabricationYardPedestalRepository, ITransientDependency
    {
        public Task<PrefabricationYardPedestal> GetAsync(Guid id) => Task.FromResult(new PrefabricationYardPedestal(id,
            configuration["PrefabricationYard:Pedestals:" + id] ?? throw new KeyNotFoundException()));
    }
}
