public enum Author
{
}
