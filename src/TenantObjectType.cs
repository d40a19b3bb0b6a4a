namespace Calranex.UnityConnection.TenantManager
{
    /// <summary>
    /// The kinds of tenant object the view window lists. Each name lower-cases to its explorer
    /// bar group key (e.g. ClassOfService to "classofservice").
    /// </summary>
    public enum TenantObjectType
    {
        Unknown,
        Users,
        CallHandlers,
        InterviewHandlers,
        DirectoryHandlers,
        DistributionLists,
        Schedules,
        ClassOfService,
        UserTemplates,
        CallHandlerTemplates,
        PhoneSystem,
        RoutingRules,
        Partitions,
        SearchSpaces
    }
}
