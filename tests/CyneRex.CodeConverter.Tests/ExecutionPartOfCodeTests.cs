using System;
using System.IO;
using CyneRex.CodeConverter;
using Xunit;

public class ExecutionPartOfCodeTests
{
    private static string[] Lines(string text)
    {
        return text.Replace("\r\n", "\n").Split('\n');
    }

    [Fact]
    public void CSharpWrapperPutsTheCodeInAMethodAndMarksItsRow()
    {
        string code = ExecutionPartOfCode.FullCode(ExecutionPartOfCode.HeaderOfCode("1a-2b", CodeType.CSharp), "return 1;", ExecutionPartOfCode.FooterOfCode(CodeType.CSharp), true);
        string[] lines = Lines(code);
        int row = ExecutionPartOfCode.GetHeaderTextLinesCount(code);
        Assert.Equal("return 1;", lines[row]);
        Assert.Equal("//ZP:UserCode=" + row + ":1", lines[row - 1]);
        Assert.Equal(row, ExecutionPartOfCode.GetHeaderTextLinesCount(null, "1a-2b", CodeType.CSharp, true));
        Assert.Contains("using CyneRex.Macros;", lines);
        Assert.Contains("namespace CyneRex.OwnCode", lines);
        Assert.Contains("public class C1a2b", lines);
        Assert.Contains("public object M1a2b(IZennoPosterProjectModel project, Instance instance)", lines);
        Assert.Equal("return \"ok\";,},},},", string.Join(",", lines, row + 2, 5));
    }

    [Fact]
    public void PhpWrapperWithUserUsingsCountsThemIntoTheStartRow()
    {
        string head = ExecutionPartOfCode.HeaderOfUsingsCode(CodeType.PHP);
        string code = ExecutionPartOfCode.FullCode(head, "use A\\B;", ExecutionPartOfCode.CodeAfterUsings("x-1", CodeType.PHP), "return 2;", ExecutionPartOfCode.FooterOfCode(CodeType.PHP), true);
        string[] lines = Lines(code);
        int row = ExecutionPartOfCode.GetHeaderTextLinesCount(code);
        Assert.Equal("return 2;", lines[row]);
        Assert.Equal(row, ExecutionPartOfCode.GetHeaderTextLinesCount("use A\\B;", "x-1", CodeType.PHP, true));
        Assert.Equal("<?php", lines[0]);
        Assert.Contains("use CyneRex\\InterfacesLibrary\\ProjectModel;", lines);
        Assert.Contains("class Cx1", lines);
        Assert.Contains("public function Mx1($project, $instance)", lines);
        Assert.Equal("?>", lines[lines.Length - 2]);
        Assert.Equal(0, ExecutionPartOfCode.GetHeaderTextLinesCount("//ZP:UserCode=12"));
    }

    [Fact]
    public void SettingsAreSavedAndLoadedBackOverTheDefaults()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        try
        {
            GenerationSettings settings = new GenerationSettings(path);
            Assert.Equal("instance", settings[GenerationVariable.Instance]);
            Assert.Equal(26, settings.Variables.Count);
            settings.Variables[GenerationVariable.Tab].Variable = "myTab";
            settings.UseSpliter = true;
            settings.Spliter = "//---";
            settings.UseStdComments = false;
            settings.SaveToFile(path);

            GenerationSettings loaded = new GenerationSettings(path);
            Assert.Equal("myTab", loaded[GenerationVariable.Tab]);
            Assert.Equal("point", loaded[GenerationVariable.Point]);
            Assert.Equal(settings.Variables[GenerationVariable.Url].Comment, loaded.Variables[GenerationVariable.Url].Comment);
            Assert.True(loaded.UseSpliter);
            Assert.Equal("//---", loaded.Spliter);
            Assert.False(loaded.UseStdComments);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
