/*
 * A list of ConfigEntry items with two linear lookups: a case-insensitive match on Path, and the
 * first entry not marked required. Both lookups return null when nothing matches.
 */
using System.Collections.Generic;

public sealed class ItemList : List<ConfigEntry>
{
    public ConfigEntry SearchByField(string fieldName)
    {
        // Lower-casing both sides makes the match case-insensitive; a null fieldName throws here.
        fieldName = fieldName.ToLower();

        foreach (ConfigEntry entry in this)
        {
            if (entry.Path.ToLower() == fieldName)
                return entry;
        }
        return null;
    }
    public ConfigEntry GetFirstNotRequired()
    {
        ConfigEntry firstEntry = null;

        foreach (ConfigEntry entry in this)
        {
            if (entry.IsRequired == false)
            {
                firstEntry = entry;
                break;
            }
        }

        return firstEntry;
    }
}
