/*
 * Registers this module, its dependencies on the domain, contracts, DDD application, AutoMapper
 * and prefabrication-yard application modules, and its AutoMapper object mapper and profiles.
 */
using Zalvotia.Ics.PrefabricationYard;
using Zalvotia.Ics.ComponentManagement;
using Zalvotia.Ics.ComponentManagement.Componens;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Volo.Abp.AutoMapper;
using Volo.Abp.Application;
using Volo.Abp.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.ComponentManagement;
[DependsOn(
    typeof(ComponentManagementDomainModule),
    typeof(ComponentManagementApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule))]
    [DependsOn(typeof(PrefabricationYardApplicationModule))]
public class ComponentManagementApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The mapper is registered under this module type, matching the ObjectMapperContext set in
        // ComponentManagementAppService.
        context.Services.AddAutoMapperObjectMapper<ComponentManagementApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate true, any destination member left unmapped fails configuration unless
            // a map ignores it or uses MemberList.None.
            options.AddMaps<ComponentManagementApplicationModule>(validate: true);
        });
    }
}
