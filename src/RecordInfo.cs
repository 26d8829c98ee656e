/*
 * Immutable record of an id, creation and modification times, a creator and a label, all fixed by
 * the constructor.
 */
using System;

public sealed class RecordInfo
{
    public readonly int Id;
    public readonly DateTime CreatedOn;
    public readonly DateTime ModifiedOn;
    public readonly Author Creator;
    public readonly string Label;

    /// <summary>
    /// Stores each argument as given, without validation.
    /// </summary>
    public RecordInfo(int id, DateTime createdOn, DateTime modifiedOn, Author creator, string label)
    {
        this.Id = id;
        this.CreatedOn = createdOn;
        this.ModifiedOn = modifiedOn;
        this.Creator = creator;
        this.Label = label;
    }
}
