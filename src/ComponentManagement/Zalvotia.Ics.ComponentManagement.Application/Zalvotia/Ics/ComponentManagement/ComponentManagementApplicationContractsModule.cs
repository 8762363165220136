/*
 * ABP module class that adds no dependencies or service configuration.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.ComponentManagement;

public class ComponentManagementApplicationContractsModule : AbpModule;
