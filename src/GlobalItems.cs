using Calranex.UnityConnection.RestFunctions;

namespace Calranex.UnityConnection.TenantManager
{
    /// <summary>
    /// Items shared by all forms; the start sets the connection after the login.
    /// </summary>
    public static class GlobalItems
    {
        public static ConnectionServerRest CurrentConnectionServerRest;
    }
}
