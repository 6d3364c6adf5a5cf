// Stand-in for XenoCode's profiler runtime, whose calls the obfuscator left in the code.
// It measures nothing: OnEntry hands back the time of the call and OnExit drops it.
namespace XenoCode.User.Profile
{
    public class Profile
    {
        public static long OnEntry(int method)
        {
            return System.DateTime.Now.Ticks;
        }

        public static void OnExit(long entry)
        {
        }
    }
}

namespace XenoCode.Profiling
{
}
