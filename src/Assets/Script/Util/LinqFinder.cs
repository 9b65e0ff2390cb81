/*
 * Returns the first match, or default (null for classes) when none matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public static class LinqFinder
{
    public static T Finder<T>(IEnumerable<T> items, Func<T, bool> predicate)
    {
        return items.FirstOrDefault(predicate);
    }
}
