/*
 * Keeps one shared TujianXmlData reference in a static field, assigned elsewhere.
 */
namespace Accessors { 

    internal sealed class TujianXmlCache {
        internal static TujianXmlData CachedXmlData;
    }
}
