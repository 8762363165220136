namespace Zalvotia.Ics.ComponentManagement.Componens;

public class ComponentPedestalComponenCurrent
{
    public Guid PedestalId { get; set; }
    public Guid ComponentId { get; set; }
}
