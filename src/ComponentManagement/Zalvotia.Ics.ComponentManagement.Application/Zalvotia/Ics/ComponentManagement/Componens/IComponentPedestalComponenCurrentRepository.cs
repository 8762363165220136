/*
 * Repository contract for pedestal-component pairings with an in-memory implementation; the store
 * is static per entity type, so all instances share it.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.ComponentManagement.Componens;

public interface IComponentPedestalComponenCurrentRepository : IRepository<ComponentPedestalComponenCurrent>;

public class ComponentPedestalComponenCurrentRepository(IServiceProvider services)
    : InMemoryRepository<ComponentPedestalComponenCurrent>(services), IComponentPedestalComponenCurrentRepository;
