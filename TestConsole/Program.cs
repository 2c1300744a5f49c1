/*
 * Looks up a login by email and password, printing its id and username if one is returned,
 * otherwise the error text.
 */
using BusinessLogic.Logins;

namespace TestConsole {
    class Program {

        static void Main(string[] args) {
            string error;
            LoginUnit lu = LoginUnit.GetLogin("test.user@school.example", "<password>", out error);
            if (lu != null)
                System.Console.WriteLine("{0} {1}", lu.UserId, lu.Username);
            else
                System.Console.WriteLine(error);
            // Blocks until Enter so the console stays open.
            System.Console.ReadLine();
        }
    }
}
