/*
 * Guid-keyed entity holding a name and an optional pedestal Guid, null when unset.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.ComponentManagement.Componens;

public class ComponentInfo : Entity<Guid>
{
    public string Name { get; set; }
    public Guid? PedestalId { get; set; }
}
