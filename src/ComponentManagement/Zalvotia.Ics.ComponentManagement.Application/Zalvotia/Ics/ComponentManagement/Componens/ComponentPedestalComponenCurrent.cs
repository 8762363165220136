/*
 * Pairs a pedestal Guid with a component Guid; without Entity<Guid>, insert generates no Id.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.ComponentManagement.Componens;

public class ComponentPedestalComponenCurrent : IEntity
{
    public Guid PedestalId { get; set; }
    public Guid ComponentId { get; set; }
}
