/*
 * Keeps the table of current component-on-pedestal rows in step with ComponentInfo by handling
 * each local entity-changed event for it. On every change it removes the component's rows and,
 * when the component still has a pedestal, that pedestal's rows too. It then inserts one fresh row
 * pairing the two.
 */
using Zalvotia.Ics.ComponentManagement.Componens;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities.Events;
using Volo.Abp.EventBus;

namespace Zalvotia.Ics.ComponentManagement.LocalEventHandlers
{
    public class ComponentInfoLocalEventHandler : ILocalEventHandler<EntityChangedEventData<ComponentInfo>>, ITransientDependency
    {
        private readonly ILogger<ComponentInfoLocalEventHandler> _logger;
        private readonly IComponentPedestalComponenCurrentRepository _pedestalComponentCurrentRepository;
        private readonly IPrefabricationYardPedestalRepository _pedestalRepository;

        public ComponentInfoLocalEventHandler(
            ILogger<ComponentInfoLocalEventHandler> logger,
           IComponentPedestalComponenCurrentRepository pedestalComponentCurrentRepository,
           IPrefabricationYardPedestalRepository pedestalRepository
            )
        {
            _logger = logger;
            _pedestalComponentCurrentRepository = pedestalComponentCurrentRepository;
            _pedestalRepository = pedestalRepository;
        }
        public async Task HandleEventAsync(EntityChangedEventData<ComponentInfo> eventData)
        {
            var component = eventData.Entity;
            // A deleted component is treated as unassigned, so no pedestal is loaded. GetAsync
            // throws when PedestalId matches no pedestal.
            var pedestal = eventData is EntityDeletedEventData<ComponentInfo> || component.PedestalId == null
                ? null : await _pedestalRepository.GetAsync(component.PedestalId.Value);
            // Suppose component C moves onto pedestal P, which held component D. Rows (C, old
            // pedestal) and (D, P) both match and are removed. With pedestal null, only C's rows
            // go.
            await _pedestalComponentCurrentRepository.DeleteAsync(x => x.ComponentId == component.Id || pedestal != null && x.PedestalId == pedestal.Id);
            // Deleted or unassigned components stop here and keep no current row.
            if (pedestal == null) return;
            await _pedestalComponentCurrentRepository.InsertAsync(new ComponentPedestalComponenCurrent { PedestalId = pedestal.Id, ComponentId = component.Id });
            _logger.LogInformation("Component {Component} is current on pedestal {Pedestal}", component.Name, pedestal.Name);
        }
    }
}
