/*
 * Repository contract for ComponentInfo, implemented on the in-memory base whose static store
 * every instance shares.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.ComponentManagement.Componens;

public interface IComponentInfoRepository : IRepository<ComponentInfo>;

public class ComponentInfoRepository(IServiceProvider services) : InMemoryRepository<ComponentInfo>(services), IComponentInfoRepository;
