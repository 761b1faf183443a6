// Stand-in for ActiproSoftware.Text.Implementation.ClassificationType: a kind of text known by its
// key.
namespace ActiproSoftware.Text.Implementation
{
    public class ClassificationType : IClassificationType
    {
        public ClassificationType(string key) : this(key, key)
        {
        }

        public ClassificationType(string key, string description)
        {
            Key = key;
            Description = description;
        }

        public string Key { get; }

        public string Description { get; }
    }
}
