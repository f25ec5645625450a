// Stands in for the host runtime's API: the user levels, lowest first.
namespace RuntimeAPI
{
    public enum Level
    {
        Operator,
        PowerUser,
        Admin
    }
}
