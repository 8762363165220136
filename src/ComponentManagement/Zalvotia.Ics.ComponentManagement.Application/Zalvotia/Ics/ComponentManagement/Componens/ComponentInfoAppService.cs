/*
 * Serves CRUD for ComponentInfo through the ABP CrudAppService base, which calls the overrides
 * here. List queries get an optional name filter. Each entity mapped to its output DTO gets its
 * pedestal's name, looked up in the prefabrication-yard pedestal repository. Create and update
 * both take CreateUpdateComponentInfoDto, and each operation is guarded by its own permission
 * name.
 */
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.ComponentManagement.Componens
{
    public class ComponentInfoAppService : CrudAppService<ComponentInfo,
        ComponentInfoDto, Guid, ComponentInfoPagedAndSortedResultRequestDto, CreateUpdateComponentInfoDto, CreateUpdateComponentInfoDto>, IComponentInfoAppService
    {
        private readonly IComponentInfoRepository _repository;
        private readonly IPrefabricationYardPedestalRepository _pedestalRepository;
        /// <summary>
        /// Get and GetList share the base permission, while create, update and delete each require
        /// their own child permission.
        /// </summary>
        protected override string GetPolicyName { get; set; } = "ComponentManagement.ComponentInfo";
        protected override string GetListPolicyName { get; set; } = "ComponentManagement.ComponentInfo";
        protected override string CreatePolicyName { get; set; } = "ComponentManagement.ComponentInfo.Create";
        protected override string UpdatePolicyName { get; set; } = "ComponentManagement.ComponentInfo.Update";
        protected override string DeletePolicyName { get; set; } = "ComponentManagement.ComponentInfo.Delete";
        public ComponentInfoAppService(IComponentInfoRepository repository,
            IPrefabricationYardPedestalRepository pedestalRepository) : base(repository)
        {
            _repository = repository;
            _pedestalRepository = pedestalRepository;
        }
        protected override async Task<IQueryable<ComponentInfo>> CreateFilteredQueryAsync(ComponentInfoPagedAndSortedResultRequestDto input)
        {
            // WhereIf adds the predicate only when Filter is non-empty, so a null or empty filter
            // returns the base query unchanged. Otherwise it keeps names containing Filter, so
            // "B1" keeps "B12".
            return (await base.CreateFilteredQueryAsync(input)).WhereIf(!string.IsNullOrEmpty(input.Filter), x => x.Name.Contains(input.Filter));
        }
        protected override async Task<ComponentInfoDto> MapToGetOutputDtoAsync(ComponentInfo entity)
        {
            var dto = await base.MapToGetOutputDtoAsync(entity);
            // The AutoMapper profile ignores PedestalName, so it is filled here. A component with
            // no pedestal keeps it null, and GetAsync throws if the referenced pedestal row does
            // not exist.
            if (dto.PedestalId != null)
            {
                var pedestal = await _pedestalRepository.GetAsync(dto.PedestalId.Value);
                dto.PedestalName = pedestal.Name;
            }
            return dto;
        }
        public override Task<ComponentInfoDto> UpdateAsync(Guid id, CreateUpdateComponentInfoDto input)
        {

            return base.UpdateAsync(id, input);
        }
    }
}
