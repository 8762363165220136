/*
 * Record keying a pairing by pedestal Guid alone, compared by value.
 */
namespace Zalvotia.Ics.ComponentManagement.Componens.Semantic;

public record ComponentPedestalComponenCurrentKey(Guid PedestalId);
