/*
 * Component output record whose pedestal, yard and storage names are set after construction, a
 * list request adding a Filter string, and a create/update input of name plus optional pedestal.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos;

public record ComponentInfoDto(Guid Id, string Name, Guid? PedestalId)
{
    public string PedestalName { get; set; }
    public string YardName { get; set; }
    public string StorageName { get; set; }
}

public class ComponentInfoPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    public string Filter { get; set; }
}

public record CreateUpdateComponentInfoDto(string Name, Guid? PedestalId);
