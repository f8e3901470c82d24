// Stand-in for the LocalizationManager library. The game's text tables are not rebuilt and the mod
// ships no translations, so there is nothing to load.
namespace LocalizationManager
{
    public static class Localizer
    {
        public static void Load()
        {
        }
    }
}
