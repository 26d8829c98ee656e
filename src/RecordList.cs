using System.Collections.Generic;

public sealed class RecordList : List<NameHolder>
{
    public void GetCompEnum()
    {
        Add(new NameHolder(Resources.arh(81404887)));
    }
}
