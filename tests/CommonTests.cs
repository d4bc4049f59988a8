/*
 * Checks the file-name helpers on "a/b": it is refused, its diagnosis starts with the resource
 * message and names the slash, a plain name has none, and the slash becomes an underscore.
 */
using Xunit;

namespace ZENTALIO.Tests
{
    public class CommonTests
    {
        [Fact]
        public void FileNameWithInvalidCharsIsRefusedWithTheResourceMessage()
        {
            Assert.False(Common.Utils.IsValidFileName("a/b"));
            string diagnose = Common.Utils.GetFileNameDiagnose("a/b");
            Assert.StartsWith("Имя файла содержит недопустимые символы.", diagnose);
            Assert.Contains("/", diagnose);
            Assert.Equal(string.Empty, Common.Utils.GetFileNameDiagnose("tournament"));
            Assert.Equal("a_b", Common.Utils.GetValidFileName("a/b"));
        }
    }
}
