/*
 * Declares an interface with no members.
 */
namespace Zalvotia.Ics.ComponentManagement.Componens;

public interface IComponentInfoAppService;
