/// <summary>
/// No named members; stored bytes are cast to it, like (Author)3.
/// </summary>
public enum Author
{
}
