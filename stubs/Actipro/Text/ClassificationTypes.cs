// Stand-in for ActiproSoftware.Text.ClassificationTypes: the common kinds of text.
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.Text
{
    public static class ClassificationTypes
    {
        public static IClassificationType Comment { get; } = new ClassificationType("Comment");

        public static IClassificationType Keyword { get; } = new ClassificationType("Keyword");

        public static IClassificationType Number { get; } = new ClassificationType("Number");

        public static IClassificationType PreprocessorKeyword { get; } = new ClassificationType("PreprocessorKeyword");

        public static IClassificationType String { get; } = new ClassificationType("String");
    }
}
