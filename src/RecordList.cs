/*
 * A list of NameHolder items; GetCompEnum appends one entry named from a resource string.
 */
using System.Collections.Generic;

public sealed class RecordList : List<NameHolder>
{
    public void GetCompEnum()
    {
        Add(new NameHolder(Resources.GetString(81404887)));
    }
}
