/*
 * An immutable key/caption pair that also keeps a lower-cased copy of the key for case-insensitive
 * comparison.
 */
using System;

public sealed class LookupEntry
{
    public readonly string Key;
    public readonly string NormalizedKey;
    public readonly string Value;

    public LookupEntry(string fieldName, string fieldCaption)
    {
        Key = fieldName;
        NormalizedKey = fieldName.ToLower();
        Value = fieldCaption;
    }
}
