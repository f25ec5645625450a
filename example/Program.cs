using System;

namespace Example
{
    // Does the host's part: hands User a store, then sets up, logs in and logs out.
    // Usage: Example.exe ADMINPASSWORD POWERUSERPASSWORD
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            UserLevel.User user = new UserLevel.User();
            user.API = new RuntimeAPI.MemoryRuntimeApi();
            user.Initial();
            Console.WriteLine(UserLevel.CurrentUser.User);

            user.WritePasswordCode(RuntimeAPI.Level.Admin, args[0]);
            user.WritePasswordCode(RuntimeAPI.Level.PowerUser, args[1]);
            user.Initial();
            Console.WriteLine(UserLevel.CurrentUser.User);

            user.Login();
            Console.WriteLine(UserLevel.CurrentUser.User);

            user.Logout();
            Console.WriteLine(UserLevel.CurrentUser.User);
        }
    }
}
