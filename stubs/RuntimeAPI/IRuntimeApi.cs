// Stands in for the host runtime's API: what the host hands to UserLevel.User.
namespace RuntimeAPI
{
    public interface IRuntimeApi
    {
        int ReadVersion();
        void SetVersion(int version);
        byte[] ReadPasswordCode(Level userLevel);
        void WritePasswordCode(Level userLevel, byte[] code);
    }
}
