using System;

public sealed class RecordInfo
{
    public readonly int Id;
    public readonly DateTime CreatedOn;
    public readonly DateTime ModifiedOn;
    public readonly Author Creator;
    public readonly string Label;

    public RecordInfo(int i, DateTime dateInicio, DateTime dateFinal, Author func, string s)
    {
        this.Id = i;
        this.CreatedOn = dateInicio;
        this.ModifiedOn = dateFinal;
        this.Creator = func;
        this.Label = s;
    }
}
