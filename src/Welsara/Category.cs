public enum Category
{
    Default
}
