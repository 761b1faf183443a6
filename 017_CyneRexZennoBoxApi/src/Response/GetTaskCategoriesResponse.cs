using System.Text.Json.Serialization;
using CyneRex.ZennoBox.Api.Dto;

namespace CyneRex.ZennoBox.Api.Response
{
    /// <summary>
    ///  Task categories.
    /// </summary>
    public sealed class GetTaskCategoriesResponse
    {
        /// <summary>
        /// Task categories.
        /// </summary>
        [JsonPropertyName("taskCategories")]
        public TaskCategoryDto[] TaskCategories { get; set; } = null!;
    }
}
