/// <summary>
/// Only Default is named; other values arrive by casts, like (Category)1.
/// </summary>
public enum Category
{
    Default
}
