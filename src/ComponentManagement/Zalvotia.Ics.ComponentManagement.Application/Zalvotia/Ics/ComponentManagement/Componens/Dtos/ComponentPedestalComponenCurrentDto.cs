/*
 * Records for reading, creating and updating a pedestal-component pairing; the update record
 * carries only ComponentId.
 */
namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos;

public record ComponentPedestalComponenCurrentDto(Guid PedestalId, Guid ComponentId);

public record CreateComponentPedestalComponenCurrentDto(Guid PedestalId, Guid ComponentId);

public record UpdateComponentPedestalComponenCurrentDto(Guid ComponentId);
