/*
 * A NamedCategory list with linear lookups that return the first match, or null if none matches.
 */
using System;
using System.Collections.Generic;

public sealed class ItemCollection : List<NamedCategory>
{
    public NamedCategory FindFirstActive() {
        foreach (NamedCategory item in this)
        {
            // Only items with Category.Default match.
            if (item.Category != Category.Default) continue;
            return item;
        }
        return null;
    }
    public NamedCategory FindByName(string s) {
        // Lowercased to compare against LowerName, which makes the lookup case-insensitive; s must
        // not be null.
        s = s.ToLower();
        foreach (NamedCategory item in this)
        {
            if (item.LowerName != s) continue;
            return item;
        }
        return null;
    }
}
