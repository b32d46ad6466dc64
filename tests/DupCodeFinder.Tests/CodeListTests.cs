/*
 * Unit tests for CodeList that write small text files into a temporary folder, load them with
 * AddFile under chosen FileParseOptions, and then check either the parsed lines or the duplicate
 * blocks that GetCodeMatches reports. xUnit builds a new instance for every test, so the
 * constructor creates a fresh folder and Dispose deletes it along with all the files written
 * there. The helpers build on each other. Parse reads back the lines of the one file it adds.
 * Search writes f0.txt, f1.txt and so on in argument order, then runs the match search. In these
 * tests the expected match line numbers are one-based positions in the written files.
 */
using System;
using System.IO;
using Xunit;

namespace DupCodeFinder.Tests
{
    public class CodeListTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp folder, so that separate tests and separate runs do not
        /// write into the same place.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CodeListTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Passing true deletes the folder recursively, including every file the test wrote;
            // without it, Directory.Delete throws on a folder that is not empty.
            Directory.Delete(dir, true);
        }

        private string WriteFile(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            // WriteAllLines overwrites an existing file, so a test can call Parse twice and reuse
            // parse.txt.
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Sets the four whitespace switches explicitly and turns comment stripping off, so each
        /// whitespace test sees only the effect of the switch it toggles.
        /// </summary>
        private static CodeList.FileParseOptions Options(bool trim, bool emptyLines, bool multiSpace, bool tabs)
        {
            CodeList.FileParseOptions fpo = new CodeList.FileParseOptions();
            fpo.TrimLines = trim;
            fpo.IgnoreEmptyLines = emptyLines;
            fpo.IgnoreMultiSpace = multiSpace;
            fpo.ReplaceTabulators = tabs;
            fpo.IgnoreComments = false;
            return fpo;
        }

        private string[] Parse(CodeList.FileParseOptions fpo, params string[] lines)
        {
            CodeList cl = new CodeList();
            Assert.True(cl.AddFile(WriteFile("parse.txt", lines), fpo));
            // Reads the lines of the first and only file as plain strings, so the assertions
            // compare text after the options have been applied rather than the raw file.
            return cl.CodeFiles[0].ParsedLines.ConvertAll(l => l.Line).ToArray();
        }

        /// <summary>
        /// Every option except the comment style keeps its default, so these tests rely on the
        /// defaults removing comments and the lines they leave empty: in the Basic case, two of the
        /// four input lines vanish from the result.
        /// </summary>
        private string[] ParseComments(CodeList.ECommentStyle style, params string[] lines)
        {
            CodeList.FileParseOptions fpo = new CodeList.FileParseOptions();
            fpo.CommentStyle = style;
            return Parse(fpo, lines);
        }

        /// <summary>
        /// The tests expect Filename1 to be the earlier file when a block occurs in two files,
        /// which ties the results to the order of this loop.
        /// </summary>
        private CodeList Search(CodeList.FileParseOptions fpo, int threshold, params string[][] files)
        {
            CodeList cl = new CodeList();
            for (int i = 0; i < files.Length; i++)
                Assert.True(cl.AddFile(WriteFile("f" + i + ".txt", files[i]), fpo));
            Assert.True(cl.GetCodeMatches(threshold));
            return cl;
        }

        /// <summary>
        /// Compares the four bounds as one array so that a failure shows all of them, in the order:
        /// first file start and end, then second file start and end.
        /// </summary>
        private static void AssertBlock(CodeList.CodeMatch m, int start1, int end1, int start2, int end2)
        {
            Assert.Equal(new[] { start1, end1, start2, end2 },
                new[] { m.LineNumberStart1, m.LineNumberEnd1, m.LineNumberStart2, m.LineNumberEnd2 });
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
            AssertBlock(m, 2, 5, 3, 6);
        }

        [Fact]
        public void CaseSensitiveOptionKeepsCaseAndUncheckedIgnoresIt()
        {
            string[] upper = { "A1;", "A2;", "A3;", "A4;", "z" };
            string[] lower = { "a1;", "a2;", "a3;", "a4;", "y" };
            CodeList.FileParseOptions fpo = new CodeList.FileParseOptions();

            fpo.CaseSensitive = true;
            // With case sensitivity on, "A1;" and "a1;" differ and no run reaches three lines;
            // with it off, the run stops at the fifth line because "z" and "y" still differ.
            Assert.Empty(Search(fpo, 3, upper, lower).CodeMatches);

            fpo.CaseSensitive = false;
            CodeList.CodeMatch m = Assert.Single(Search(fpo, 3, upper, lower).CodeMatches);
            Assert.Equal(4, m.LineCount);
        }

        [Fact]
        public void IdenticalFilesGiveOneMatch()
        {
            string[] lines = { "x1;", "x2;", "x3;", "x4;" };
            CodeList.CodeMatch m = Assert.Single(Search(new CodeList.FileParseOptions(), 3, lines, lines).CodeMatches);
            AssertBlock(m, 1, 4, 1, 4);
        }

        [Fact]
        public void BlockAtTheEndOfOneFileIsFound()
        {
            CodeList cl = Search(new CodeList.FileParseOptions(), 3,
                new[] { "x1;", "x2;", "x3;", "x4;" },
                new[] { "q", "x1;", "x2;", "x3;", "x4;" });
            CodeList.CodeMatch m = Assert.Single(cl.CodeMatches);
            Assert.EndsWith("f0.txt", m.Filename1);
            AssertBlock(m, 1, 4, 2, 5);
            Assert.Equal(4, m.LineCount);
        }

        [Fact]
        public void BlockRepeatedInsideOneFileIsFoundOnce()
        {
            CodeList cl = Search(new CodeList.FileParseOptions(), 3,
                new[] { "a1;", "a2;", "a3;", "X", "a1;", "a2;", "a3;", "Y" });
            CodeList.CodeMatch m = Assert.Single(cl.CodeMatches);
            Assert.Equal(m.Filename1, m.Filename2);
            AssertBlock(m, 1, 3, 5, 7);
        }

        [Fact]
        public void RunShorterThanTheMinimumIsNotReported()
        {
            CodeList cl = new CodeList();
            CodeList.FileParseOptions fpo = new CodeList.FileParseOptions();
            Assert.True(cl.AddFile(WriteFile("a.cs", "x", "a1;", "a2;", "a3;", "y"), fpo));
            Assert.True(cl.AddFile(WriteFile("b.cs", "p", "a1;", "a2;", "a3;", "q"), fpo));

            Assert.True(cl.GetCodeMatches(4));
            Assert.Empty(cl.CodeMatches);
            Assert.True(cl.GetCodeMatches(3));
            Assert.Single(cl.CodeMatches);
        }

        [Fact]
        public void SortByLineCountDescendingPutsTheLongestFirst()
        {
            CodeList cl = new CodeList();
            // The matches are built by hand with only LineCount set, so the sort is tested without
            // running a search.
            foreach (int count in new[] { 3, 7, 5 })
            {
                CodeList.CodeMatch m = new CodeList.CodeMatch();
                m.LineCount = count;
                cl.CodeMatches.Add(m);
            }

            // "LINECOUNT" names the sort key and true gives descending order, turning 3, 7, 5 into
            // 7, 5, 3.
            Assert.True(cl.CodeMatchesSort("LINECOUNT", true));

            Assert.Equal(new[] { 7, 5, 3 }, cl.CodeMatches.ConvertAll(m => m.LineCount).ToArray());
        }

        [Fact]
        public void CancelDuringTheSearchMakesGetCodeMatchesReturnFalse()
        {
            CodeList cl = new CodeList();
            CodeList.FileParseOptions fpo = new CodeList.FileParseOptions();
            Assert.True(cl.AddFile(WriteFile("a.cs", "a1;", "a2;", "a3;"), fpo));
            Assert.True(cl.AddFile(WriteFile("b.cs", "a1;", "a2;", "a3;"), fpo));
            // The handler sets CancelOperation as soon as the search raises its start event, so
            // GetCodeMatches is expected to return false even though the files share three lines.
            cl.GetCodeMatchesProcessStartEvent += (f1, f2) => cl.CancelOperation = true;

            Assert.False(cl.GetCodeMatches(3));
        }

        [Fact]
        public void BasicCommentsAreStripped()
        {
            // An apostrophe starts a comment only outside a string, and REM lines go regardless of
            // case or indent; the apostrophe inside "it's" must survive.
            Assert.Equal(new[] { "x = 1", "s = \"it's\"" },
                ParseComments(CodeList.ECommentStyle.Basic, "x = 1 ' note", "REM whole line", "  rem indented", "s = \"it's\""));
        }

        [Fact]
        public void CCommentsAreStripped()
        {
            Assert.Equal(new[] { "int a;", "int b;", "s = \"http://x\";" },
                ParseComments(CodeList.ECommentStyle.Cpp, "int a; // note", "/* start", "still inside", "end */ int b;", "s = \"http://x\";"));
        }

        [Fact]
        public void PascalCommentsAreStripped()
        {
            // Both { } and (* *) blocks are removed, including across lines, as are // line
            // comments, leaving one assignment per source statement.
            Assert.Equal(new[] { "a := 1;", "b := 2;", "c := 3;", "d := 4;" },
                ParseComments(CodeList.ECommentStyle.Pascal, "a := 1; { note }", "{ start", "end } b := 2;", "(* start", "end *) c := 3;", "d := 4; // note"));
        }

        [Fact]
        public void TrimLinesRemovesIndentation()
        {
            Assert.Equal(new[] { "a;" }, Parse(Options(true, false, false, false), "  a;  "));
            Assert.Equal(new[] { "  a;  " }, Parse(Options(false, false, false, false), "  a;  "));
        }

        [Fact]
        public void IgnoreEmptyLinesDropsThem()
        {
            Assert.Equal(new[] { "a;", "b;" }, Parse(Options(true, true, false, false), "a;", "", "   ", "b;"));
            // With trimming on and IgnoreEmptyLines off, the blank-only line becomes empty and is
            // kept next to the truly empty one.
            Assert.Equal(new[] { "a;", "", "", "b;" }, Parse(Options(true, false, false, false), "a;", "", "   ", "b;"));
        }

        [Fact]
        public void IgnoreMultiSpaceCollapsesRunsOfSpaces()
        {
            // Runs of spaces collapse to one space: "a    =  b;" becomes "a = b;".
            Assert.Equal(new[] { "a = b;" }, Parse(Options(false, false, true, false), "a    =  b;"));
            Assert.Equal(new[] { "a    =  b;" }, Parse(Options(false, false, false, false), "a    =  b;"));
        }

        [Fact]
        public void ReplaceTabulatorsExpandsTabs()
        {
            // The tab is expected to become three spaces with only tab replacement on, and to stay
            // a tab when every option is off.
            Assert.Equal(new[] { "a   b;" }, Parse(Options(false, false, false, true), "a\tb;"));
            Assert.Equal(new[] { "a\tb;" }, Parse(Options(false, false, false, false), "a\tb;"));
        }
    }
}
