// Stand-in for the updater UpDateProgress.exe, an outside program: it updates nothing and exits at once.
namespace UpDateProgress
{
    static class Program
    {
        static int Main()
        {
            return 0;
        }
    }
}
