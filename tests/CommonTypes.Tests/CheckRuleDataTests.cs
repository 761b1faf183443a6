using System;
using System.IO;
using Xunit;

namespace CommonTypes.Tests
{
    public class CheckRuleDataTests
    {
        [Fact]
        public void RuleSurvivesItsXmlText()
        {
            var rule = new CheckRuleData { Label = "echo", Url = "http://127.0.0.1/?ip={-ProxyIp-}", Type = CheckRuleType.Regex, Value = "\\d+<b>", Favicon = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0, 0, 0, 0x0D, 0x49 } };

            var copy = new CheckRuleData();
            copy.FromString(rule.ToString());
            Assert.True(copy == rule);
            Assert.Equal(rule.Id, copy.Id);
            Assert.Equal(CheckRuleType.Regex, copy.Type);
            Assert.Equal("\\d+<b>", copy.Value);
            Assert.Equal(rule.Favicon, copy.Favicon);
            var unlabelled = new CheckRuleData();
            Assert.True(unlabelled.Equals(unlabelled.Clone()));
        }

        [Fact]
        public void FromStringFallsBackOnEmptyValuesAndRefusesMissingOnes()
        {
            var rule = new CheckRuleData { Type = CheckRuleType.NotContains };
            Guid id = rule.Id;
            rule.FromString("<Id>bad</Id><Label /><Url /><Favicon /><Type>Unknown</Type><Value>v</Value>");
            Assert.Equal(id, rule.Id);
            Assert.Equal(CheckRuleType.NotContains, rule.Type);

            rule.FromString("<Id /><Label /><Url /><Favicon /><Type /><Value>v</Value>");
            Assert.NotEqual(id, rule.Id);
            Assert.Equal(CheckRuleType.Contains, rule.Type);
            Assert.Throws<InvalidDataException>(() => rule.FromString("<Id /><Label /><Url />"));
        }

        [Fact]
        public void GridTypeNamesTheRuleType()
        {
            Assert.Equal("Содержит текст", new CheckRuleData { Type = CheckRuleType.Contains }.GridType);
            Assert.Equal("Не содержит текст", new CheckRuleData { Type = CheckRuleType.NotContains }.GridType);
            Assert.Null(new CheckRuleData().GridFavicon);
        }
    }
}
