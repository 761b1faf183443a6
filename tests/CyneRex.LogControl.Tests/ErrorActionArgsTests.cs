using System;
using Xunit;

namespace CyneRex.LogControl.Tests
{
    public class ErrorActionArgsTests
    {
        [Fact]
        public void TextIds_AreParsed_OrLeftEmpty()
        {
            Guid project = Guid.NewGuid(), action = Guid.NewGuid();
            ErrorActionArgs parsed = new ErrorActionArgs(project.ToString(), action.ToString("B"));
            Assert.Equal(project, parsed.ProjectGuid);
            Assert.Equal(action, parsed.ActionGuid);
            ErrorActionArgs unparsed = new ErrorActionArgs("not a guid", null);
            Assert.Equal(Guid.Empty, unparsed.ProjectGuid);
            Assert.Equal(Guid.Empty, unparsed.ActionGuid);
        }
    }
}
