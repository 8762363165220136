/*
 * Base class for this module's application services, binding localization to
 * ComponentManagementResource and object mapping to the module's AutoMapper context.
 */
using System.Linq;
using Zalvotia.Ics.ComponentManagement.Localization;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.ComponentManagement;

/* Inherit your application services from this class.
 */
public abstract class ComponentManagementAppService : ApplicationService
{
    protected ComponentManagementAppService()
    {
        LocalizationResource = typeof(ComponentManagementResource);
        ObjectMapperContext = typeof(ComponentManagementApplicationModule);
    }
}
