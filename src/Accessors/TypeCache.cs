/*
 * Keeps one shared System.Type reference in a static field, null until assigned.
 */
namespace Accessors { 
    using System;

    internal sealed class TypeCache {
        internal static Type CachedType;
    }
}
