using System;
using System.IO;
using Xunit;

namespace DupCodeFinder.Tests
{
    public class CodeListTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CodeListTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string WriteFile(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void SharedBlockInTheMiddleIsFoundOnce()
        {
            CodeList cl = new CodeList();
            CodeList.FileParseOptions fpo = new CodeList.FileParseOptions();
            Assert.True(cl.AddFile(WriteFile("a.cs", "x", "a1;", "a2;", "a3;", "a4;", "y"), fpo));
            Assert.True(cl.AddFile(WriteFile("b.cs", "p", "q", "a1;", "a2;", "a3;", "a4;", "r"), fpo));

            Assert.True(cl.GetCodeMatches(3));

            CodeList.CodeMatch m = Assert.Single(cl.CodeMatches);
            Assert.Equal(4, m.LineCount);
            Assert.Equal(2, m.LineNumberStart1);
            Assert.Equal(5, m.LineNumberEnd1);
            Assert.Equal(3, m.LineNumberStart2);
            Assert.Equal(6, m.LineNumberEnd2);
        }
    }
}
