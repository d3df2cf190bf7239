// Stand-in for Updater.exe, which StartForm starts: the real one asks an update server.
// This one does nothing and ends.
namespace Updater
{
    static class Program
    {
        static void Main()
        {
        }
    }
}
