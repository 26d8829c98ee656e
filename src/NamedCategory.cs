/// <summary>
/// Immutable name, category and priority, with a lowercased copy of the name computed once at
/// construction; a null name throws there.
/// </summary>
public sealed class NamedCategory
{
        public readonly string Name;
        public readonly string LowerName;
        public readonly Category Category;
        public readonly int Priority;
        public NamedCategory(string name, Category category, int priority)
        {
            this.Name = name;
            this.LowerName = name.ToLower();
            this.Category = category;
            this.Priority = priority;
    }
}
