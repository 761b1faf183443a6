using System;
using System.Collections.Generic;
using CyneRex.ToolSet.Converters;
using Xunit;

namespace CyneRex.ToolSet.Tests
{
    public class EnumConverterTests
    {
        private static readonly Dictionary<string, DayOfWeek> Titles = new Dictionary<string, DayOfWeek>
        {
            { "Понедельник", DayOfWeek.Monday },
            { "Пятница", DayOfWeek.Friday }
        };

        [Fact]
        public void MapsTitlesNamesAndValuesBothWays()
        {
            var converter = new EnumConverter<DayOfWeek>(Titles);

            Assert.Equal(DayOfWeek.Friday, converter.GetValueByTitle("Пятница"));
            Assert.Equal("Friday", converter.GetName("Пятница"));
            Assert.Equal("Понедельник", converter.GetTitle(DayOfWeek.Monday));
            Assert.Equal("Понедельник", converter.GetTitle("monday"));
            Assert.Equal(DayOfWeek.Sunday, converter.GetValueByName("SUNDAY"));
            Assert.Equal(new[] { "Понедельник", "Пятница" }, converter.GetTitles());
            Assert.Equal("Monday,Friday", string.Join(",", converter.GetValues()));
        }

        [Fact]
        public void UnknownTitleNameOrValueThrowsItsOwnExceptionWithMessage()
        {
            var converter = new EnumConverter<DayOfWeek>(Titles);

            var byTitle = Assert.Throws<EnumConverterTransformException>(() => converter.GetValueByTitle("пятница"));
            Assert.Contains("пятница", byTitle.Message);
            var byName = Assert.Throws<EnumConverterTransformException>(() => converter.GetValueByName("Funday"));
            Assert.Contains("Funday", byName.Message);
            var byValue = Assert.Throws<EnumConverterTransformException>(() => converter.GetTitle(DayOfWeek.Sunday));
            Assert.Contains("Sunday", byValue.Message);

            Assert.False(converter.TryGetValueByName("Funday", DayOfWeek.Tuesday, out var value));
            Assert.Equal(DayOfWeek.Tuesday, value);
        }

        [Fact]
        public void ListModeMatchesTitlesIgnoringCase()
        {
            var converter = new EnumConverter<DayOfWeek>(Titles, false);

            Assert.Equal(DayOfWeek.Friday, converter.GetValueByTitle("ПЯТНИЦА"));
            Assert.Throws<EnumConverterTransformException>(() => converter.GetValueByTitle("Среда"));
            Assert.Throws<EnumConverterTransformException>(() => converter.GetTitle(DayOfWeek.Sunday));
        }
    }
}
