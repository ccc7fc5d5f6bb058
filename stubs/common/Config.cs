// Stand-in for the maker's framework bririlin.common.cfg.Config: build switches. Release build: no debug, no trial,
// registration on. Building with -p:DefineConstants=GAME_DEBUG turns the debug switches on (debug menu, logs).
namespace bririlin.common.cfg
{
    public static class Config
    {
#if GAME_DEBUG
        public const bool DEBUG = true;
        public const bool DEBUG_CMD = true;
        public const bool PRINT = true;
#else
        public const bool DEBUG = false;
        public const bool DEBUG_CMD = false;
        public const bool PRINT = false;
#endif
        public const bool DEBUG_SLOW = false;
        public const bool PTW = false;
        public const bool TRIAL_VERSION = false;
        public const bool REGIST_ENABLE = true;
    }
}
