/*
 * Declares an empty class with no members.
 */
namespace Zalvotia.Ics.ComponentManagement.Localization;

public class ComponentManagementResource;
