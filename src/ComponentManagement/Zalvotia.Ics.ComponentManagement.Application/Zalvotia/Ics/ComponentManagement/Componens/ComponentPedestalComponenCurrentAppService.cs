/*
 * Exposes create, read, update, delete and list operations for ComponentPedestalComponenCurrent
 * through ABP's key-based CRUD app service, and guards each operation with a permission policy.
 * The base class drives the calls, while this class supplies the repository and overrides key
 * lookup, deletion and default list order, each of which matches records on PedestalId alone.
 */
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Zalvotia.Ics.ComponentManagement.Componens.Semantic;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Repositories;

using Volo.Abp.Application.Services;


namespace Zalvotia.Ics.ComponentManagement.Componens
{
    public class ComponentPedestalComponenCurrentAppService : AbstractKeyCrudAppService< ComponentPedestalComponenCurrent , ComponentPedestalComponenCurrentDto, ComponentPedestalComponenCurrentKey, PagedAndSortedResultRequestDto, CreateComponentPedestalComponenCurrentDto, UpdateComponentPedestalComponenCurrentDto>,
    IComponentPedestalComponenCurrentAppService
    {
        private readonly IComponentPedestalComponenCurrentRepository _repository;

        /// <summary>
        /// Reading one entity and reading the list share this policy, while writes use the suffixed
        /// policies below.
        /// </summary>
        protected override string GetPolicyName { get; set; } = "ComponentManagement.ComponentPedestalComponenCurrent";
        protected override string GetListPolicyName { get; set; } = "ComponentManagement.ComponentPedestalComponenCurrent";
        protected override string CreatePolicyName { get; set; } = "ComponentManagement.ComponentPedestalComponenCurrent.Create";
        protected override string UpdatePolicyName { get; set; } = "ComponentManagement.ComponentPedestalComponenCurrent.Update";
        protected override string DeletePolicyName { get; set; } = "ComponentManagement.ComponentPedestalComponenCurrent.Delete";

        public ComponentPedestalComponenCurrentAppService(IComponentPedestalComponenCurrentRepository repository) : base(repository)
        {
            _repository = repository;
        }

        protected override Task DeleteByIdAsync(ComponentPedestalComponenCurrentKey id)
        {
            // Deletes every row whose PedestalId equals the key's, so any other part of the key is
            // not consulted.
            return _repository.DeleteAsync(e =>  e.PedestalId == id.PedestalId);
        }

        protected override async Task<ComponentPedestalComponenCurrent> GetEntityByIdAsync(ComponentPedestalComponenCurrentKey id)
        {
            // Loads the entities with their details and returns the first one matching PedestalId,
            // or null when none matches.
            return await AsyncExecuter.FirstOrDefaultAsync(
              (await _repository.WithDetailsAsync()).Where(e => e.PedestalId == id.PedestalId ));
        }

        protected override IQueryable<ComponentPedestalComponenCurrent> ApplyDefaultSorting(IQueryable<ComponentPedestalComponenCurrent> query)
        {
            // ABP applies this order to paged lists when the request gives no sorting, which keeps
            // page contents stable.
            return query.OrderBy(e => e.PedestalId);
        }
    }
}
