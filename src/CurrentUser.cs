/*
 * Holds the process-wide access level that User reads and replaces.
 */
namespace UserLevel
{
    public static class CurrentUser
    {
        static public RuntimeAPI.Level User;

    }
}
