/*
 * Declares an internal class that has only an empty public constructor.
 */
namespace ZenroLin.Win.Services.Sync
{
    internal class AppConfig
    {
        public AppConfig() { }
    }
}
