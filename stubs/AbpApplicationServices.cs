// Stand-in for ABP application services.
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AutoMapper;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.Application.Services;

[Controller, Route("api/app/[controller]/[action]")]
public abstract class ApplicationService
{
    protected Type LocalizationResource, ObjectMapperContext;
    protected IMapper ObjectMapper => AbpAutoMapperOptions.Mapper;
}

public abstract class AbstractKeyCrudAppService<TEntity, TGetOutputDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(IRepository<TEntity> repository)
    : ApplicationService
{
    /// <summary>
    /// Stored but never checked here; in ABP, a set policy name is enforced before the matching
    /// operation.
    /// </summary>
    protected virtual string GetPolicyName { get; set; }
    protected virtual string GetListPolicyName { get; set; }
    protected virtual string CreatePolicyName { get; set; }
    protected virtual string UpdatePolicyName { get; set; }
    protected virtual string DeletePolicyName { get; set; }
    protected static class AsyncExecuter
    {
        public static Task<T> FirstOrDefaultAsync<T>(IQueryable<T> queryable) => Task.FromResult(queryable.FirstOrDefault());
    }
    public virtual async Task<TGetOutputDto> GetAsync(TKey id) => await MapToGetOutputDtoAsync(await GetEntityByIdAsync(id));
    public virtual async Task<PagedResultDto<TGetOutputDto>> GetListAsync(TGetListInput input)
    {
        // No paging is applied and TotalCount is the returned item count, whereas ABP counts the
        // filtered query and then applies the requested sorting, skip and take.
        var items = await Task.WhenAll(ApplyDefaultSorting(await CreateFilteredQueryAsync(input)).ToList().Select(MapToGetOutputDtoAsync));
        return new(items.Length, items);
    }
    public virtual async Task<TGetOutputDto> CreateAsync(TCreateInput input)
    {
        var entity = ObjectMapper.Map<TEntity>(input);
        await repository.InsertAsync(entity);
        return await MapToGetOutputDtoAsync(entity);
    }
    public virtual async Task<TGetOutputDto> UpdateAsync(TKey id, TUpdateInput input)
    {
        var entity = ObjectMapper.Map(input, await GetEntityByIdAsync(id));
        await repository.UpdateAsync(entity);
        return await MapToGetOutputDtoAsync(entity);
    }
    public virtual Task DeleteAsync(TKey id) => DeleteByIdAsync(id);
    protected virtual Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input) => repository.WithDetailsAsync();
    protected virtual IQueryable<TEntity> ApplyDefaultSorting(IQueryable<TEntity> query) => query;
    protected virtual Task<TGetOutputDto> MapToGetOutputDtoAsync(TEntity entity) => Task.FromResult(ObjectMapper.Map<TGetOutputDto>(entity));
    protected abstract Task DeleteByIdAsync(TKey id);
    protected abstract Task<TEntity> GetEntityByIdAsync(TKey id);
}

public abstract class CrudAppService<TEntity, TGetOutputDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(IRepository<TEntity> repository)
    : AbstractKeyCrudAppService<TEntity, TGetOutputDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(repository)
    where TEntity : Entity<TKey>
{
    protected override Task DeleteByIdAsync(TKey id) => repository.DeleteAsync(e => e.Id.Equals(id));
    protected override async Task<TEntity> GetEntityByIdAsync(TKey id) => (await repository.WithDetailsAsync()).Single(e => e.Id.Equals(id));
}
