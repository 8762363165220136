/*
 * Declares the AutoMapper maps between the component entities and their DTOs for this module,
 * which the module registers with validation turned on.
 */
using Zalvotia.Ics.ComponentManagement.Componens;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using AutoMapper;

namespace Zalvotia.Ics.ComponentManagement;

public class ComponentManagementApplicationAutoMapperProfile : Profile
{
    public ComponentManagementApplicationAutoMapperProfile()
    {
        // These three names are not entity members and are ignored so validation passes;
        // PedestalName is filled later by the app service.
        CreateMap<ComponentInfo, ComponentInfoDto>()
            .ForMember(x => x.YardName, option => option.Ignore())
            .ForMember(x => x.PedestalName, option => option.Ignore())
            .ForMember(x => x.StorageName, option => option.Ignore())
            ;
        // MemberList.None skips the unmapped-member check, so input DTOs need not cover every
        // entity property.
        CreateMap<CreateUpdateComponentInfoDto, ComponentInfo>(MemberList.None);

        CreateMap<ComponentPedestalComponenCurrent, ComponentPedestalComponenCurrentDto>();
        CreateMap<CreateComponentPedestalComponenCurrentDto, ComponentPedestalComponenCurrent>(MemberList.None);
        CreateMap<UpdateComponentPedestalComponenCurrentDto, ComponentPedestalComponenCurrent>(MemberList.None);

    }
}
