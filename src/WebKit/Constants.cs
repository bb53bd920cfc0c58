/*
 * Version numbers as compile-time constants: MAJOR.MINOR.MICRO gives 2.0.0, and the user-agent
 * pair gives 537.32.
 */
namespace WebKit
{
    public class Constants {
        public const int MAJOR_VERSION = 2;
        public const int MICRO_VERSION = 0;
        public const int MINOR_VERSION = 0;
        public const int USER_AGENT_MAJOR_VERSION = 537;
        public const int USER_AGENT_MINOR_VERSION = 32;
    }
}
