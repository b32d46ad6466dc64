using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace DupCodeFinder
{
    /// <summary>
    /// Holds the loaded files and the matches found among them; Clear empties both lists.
    /// </summary>
    public class CodeList
    {
        public enum ECommentStyle { None, Basic, Cpp, Pascal }

        public delegate void GetCodeMatchesProcessEndHandler(string sFileName1, string sFileName2);
        public delegate void GetCodeMatchesProcessStartHandler(string sFileName1, string sFileName2);

        public event GetCodeMatchesProcessStartHandler GetCodeMatchesProcessStartEvent;
        public event GetCodeMatchesProcessEndHandler GetCodeMatchesProcessEndEvent;

        public List<CodeFile> CodeFiles = new List<CodeFile>();
        public List<CodeMatch> CodeMatches = new List<CodeMatch>();

        public bool CancelOperation
        {
            get { return FCancelOperation; }
            set { FCancelOperation = value; }
        }

        private bool FCancelOperation;

        public void Clear()
        {
            CodeFiles.Clear();
            CodeMatches.Clear();
        }

        #region AddFIle
        public bool AddFile(string sFileName, FileParseOptions FPO)
        {
            if (!File.Exists(sFileName))
                return false;

            CodeFile cf = new CodeFile();
            CodeLine cl1, cl2;
            FileStream fs = null;
            StreamReader sr;

            string s;
            int line = 0, iin = 0;
            // Keeps an open block comment alive from one line to the next across the whole file.
            bool bIsCommentOpen = false;

            // Priprava nahradniho tabu
            string stab = " ";
            // A tab becomes TabulatorSpaceCount plus one spaces; with the default of 2 that is 3
            // spaces.
            if (FPO.ReplaceTabulators)
                for (int i = 0; i < FPO.TabulatorSpaceCount; i++)
                    stab += " ";

            try
            {
                // These sharing flags allow reading files that other programs still hold open for
                // writing or deleting.
                fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
                // Files with a byte-order mark are decoded by it; files without one are read with
                // the system's default ANSI code page.
                sr = new StreamReader(fs, Encoding.Default, true);
                cf.FileName = sFileName;

                // Otevreno ok - cteme radky
                while (!sr.EndOfStream)
                {
                    // Original
                    cl1 = new CodeLine();
                    // iin is the 1-based physical line number and is stored in both lists, so
                    // parsed lines can be mapped back to the source even after empty lines are
                    // dropped.
                    iin++;
                    s = sr.ReadLine();

                    if (FPO.ReplaceTabulators)
                        s = s.Replace("\t", stab);

                    cl1.Line = s;
                    cl1.LineNumber = iin;
                    cf.OriginalLines.Add(cl1);

                    // Zpracovani radku
                    // Zpracovani viceprvkovych mezer
                    if (FPO.IgnoreMultiSpace)
                        while (Fnc.IndexOfString(s, "  ") > -1)
                            s = s.Replace("  ", " ");

                    // Orezani textu
                    if (FPO.TrimLines)
                        s = s.Trim();

                    // Odstraneni komentaru
                    if (FPO.IgnoreComments)
                    {
                        switch (FPO.CommentStyle)
                        {
                            case ECommentStyle.Basic: s = ParseComment_Basic(s, ref bIsCommentOpen); break;
                            case ECommentStyle.Cpp: s = ParseComment_Cpp(s, ref bIsCommentOpen); break;
                            // line carries the Pascal comment kind between lines, so a brace or (*
                            // comment opened on one line is closed only by its own delimiter
                            // later.
                            case ECommentStyle.Pascal: s = ParseComment_Pascal(s, ref bIsCommentOpen, ref line); break;
                        }
                    }

                    // Orezani radku
                    if (FPO.TrimLines)
                        s = s.Trim();

                    // Vlozi tento radek
                    if (!FPO.IgnoreEmptyLines || s.Trim().Length > 0)
                    {
                        if (!FPO.CaseSensitive)
                            s = s.ToLower();

                        cl2 = new CodeLine();
                        cl2.Line = s;
                        cl2.LineNumber = iin;
                        cf.ParsedLines.Add(cl2);

                        // Cancelling returns false before the file is added to CodeFiles.
                        if (FCancelOperation)
                            return false;
                    }
                }
                sr.Close();
                fs.Close();

                // Vlozi tento soubor
                CodeFiles.Add(cf);
                return true;

            }
            catch
            {
                return false;
            }
            finally
            {
                // Releases the file also after a cancel or a read error.
                if (fs != null)
                    fs.Close();
            }
        }

        private string ParseComment_Cpp(string sLine, ref bool bInComment)
        {
            bool bQuoting = false;
            string s = "";

            for (int idx = 0; idx < sLine.Length; idx++)
            {
                // Jednoradkovy komentar
                if (!bQuoting && !bInComment && sLine[idx] == '/' && idx < sLine.Length - 1 && sLine[idx + 1] == '/')
                    // Vratit co bylo pred
                    break;

                // Pokud jsme uz v komentari - cekani na konec komentare
                if (bInComment)
                {
                    // Detekce konce komentare
                    if (sLine[idx] == '*' && idx < sLine.Length - 1 && sLine[idx + 1] == '/')
                    {
                        bInComment = false;
                        idx++;
                    }
                    continue;
                }
                else
                    // Detekce zacatku komentare
                    if (!bQuoting && sLine[idx] == '/' && idx < sLine.Length - 1 && sLine[idx + 1] == '*')
                    {
                        bInComment = true;
                        continue;
                    }

                // Uvozovky
                if (!bInComment && sLine[idx] == '\"')
                {
                    if (bQuoting)
                    {
                        // A quote preceded by a backslash is kept as text and the string stays
                        // open.
                        if (idx > 0 && sLine[idx - 1] == '\\')
                        {
                            s += '\"';
                            continue;
                        }
                        else
                            bQuoting = false;
                    }
                    else
                        bQuoting = true;
                }



                // Pokud nejsme v komentari - vracime znak
                if (!bInComment)
                    s += sLine[idx];
            }

            return s;
        }

        private string ParseComment_Basic(string sLine, ref bool bInComment)
        {
            bool bQuoting = false;
            string s = "";

            // Any line whose trimmed text begins with the word rem, in any case, is dropped
            // entirely; an identifier such as remaining is kept.
            if (Regex.IsMatch(sLine, @"^\s*rem(\s|$)", RegexOptions.IgnoreCase))
                return "";

            for (int idx = 0; idx < sLine.Length; idx++)
            {
                // Jednoradkovy komentar
                if (!bQuoting)
                {
                    // Detekce zacatku komentare
                    if (sLine[idx] == '\'') // Apostrof
                        break;
                }

                // Uvozovky
                if (sLine[idx] == '\"')
                {
                    if (bQuoting)
                        bQuoting = false;
                    else
                        bQuoting = true;
                }

                // Vraceni znaku
                s += sLine[idx];
            }

            return s;
        }

        private string ParseComment_Pascal(string sLine, ref bool bInComment, ref int iCommentType)
        {
            // iCommentType 
            // 0 zadny
            // 1 { }
            // 2 (* *) 
            bool bQuoting = false;
            string s = "";

            // 4 apostrofy jsou escape sekvence pro uvozovky - nahradime je unikatnim znakem 
            sLine = sLine.Replace("''''", "\x01");

            for (int idx = 0; idx < sLine.Length; idx++)
            {
                // Jednoradkovy komentar
                if (!bQuoting)
                {
                    // Detekce zacatku komentare
                    if (!bInComment && sLine[idx] == '/' && idx < sLine.Length - 1 && sLine[idx + 1] == '/')
                        // Vratit co bylo pred
                        break;

                    // Pokud jsme uz v komentari - cekani na konec komentare
                    if (bInComment)
                    {
                        // Detekce konce komentare
                        if (iCommentType == 1)
                        {
                            if (sLine[idx] == '}')
                            {
                                bInComment = false;
                                iCommentType = 0;
                            }
                        }
                        else if (iCommentType == 2)
                        {
                            if (sLine[idx] == '*' && idx < sLine.Length - 1 && sLine[idx + 1] == ')')
                            {
                                bInComment = false;
                                iCommentType = 0;
                                idx++;
                            }
                        }
                        continue;
                    }
                    else
                        // Detekce zacatku komentare
                        if (sLine[idx] == '(' && idx < sLine.Length - 1 && sLine[idx + 1] == '*')
                        {
                            bInComment = true;
                            iCommentType = 2;	// Standardni zavorka
                            continue;
                        }

                    // A brace outside a string opens a comment that only a closing brace ends,
                    // even on a later line.
                    if (sLine[idx] == '{')
                    {
                        bInComment = true;
                        iCommentType = 1;	// Slozena zavorka
                        continue;
                    }
                }

                // Uvozovky
                if (!bInComment && sLine[idx] == '\'')
                {
                    if (bQuoting)
                        bQuoting = false;
                    else
                        bQuoting = true;
                }

                // Pokud nejsme v komentari - vracime znak
                if (!bInComment)
                    s += sLine[idx];
            }

            // Vraceni uvozovek do puvodniho stavu
            s = s.Replace("\x01", "''''");
            return s;
        }
        #endregion

        #region GetCodeMatches

        public bool GetCodeMatches(int iLineThreshold)
        {
            // Every ordered pair of files is compared, including each file with itself; n files
            // give n*n passes.
            foreach (CodeFile cf1 in CodeFiles)
                foreach (CodeFile cf2 in CodeFiles)
                {
                    // Volani delegatu
                    if (GetCodeMatchesProcessStartEvent != null)
                        GetCodeMatchesProcessStartEvent(cf1.FileName, cf2.FileName);

                    // Spusteni pro dve vybrane srovnavane soubory
                    if (!GetCodeMatchesOne(cf1.FileName == cf2.FileName, iLineThreshold, cf1, cf2))
                        return false;

                    // Volani delegatu
                    if (GetCodeMatchesProcessEndEvent != null)
                        GetCodeMatchesProcessEndEvent(cf1.FileName, cf2.FileName);
                }

            return true;
        }

        private bool GetCodeMatchesOne(bool bIsSameFile, int iLineThreshold, CodeFile cfFile1, CodeFile cfFile2)
        {
            int iMC = 0;
            CodeMatch c;
            int i1 = 0, i2 = 0, ie = 0;
            // Pruchod celym prvnim souborem
            int idx1 = 0;
            while (idx1 < cfFile1.ParsedLines.Count)
            {
                iMC = 0;
                // Provedeni pro kazdy radek samostatny prubeh prochazeni druheho souboru
                i1 = idx1;

                // When a file is compared with itself, the second cursor starts one line below the
                // first, so a line never matches itself and each pair of positions is tried in one
                // direction only.
                if (bIsSameFile)
                    i2 = idx1 + 1;
                else i2 = 0;

                // The loop runs one step past the end of either file, where the lines count as a
                // mismatch, so a run that reaches the end of a file is recorded like one that ends
                // at a mismatch. Each step checks FCancelOperation so a long comparison can be
                // abandoned.
                while (i2 <= cfFile2.ParsedLines.Count && i1 <= cfFile1.ParsedLines.Count)
                {
                    // Key line ok
                    if (i2 < cfFile2.ParsedLines.Count && i1 < cfFile1.ParsedLines.Count && cfFile2.ParsedLines[i2].Line == cfFile1.ParsedLines[i1].Line)
                    {
                        iMC++;
                        i1++;
                    }
                    else // Key line mimo
                    {
                        // Zapsani pokud je dost shod a navazujicich radek
                        if (iMC >= iLineThreshold)
                        {
                            c = new CodeMatch();
                            c.Filename1 = cfFile1.FileName;
                            c.Filename2 = cfFile2.FileName;

                            c.LineIndex1 = idx1;
                            // i2 is on the first line that does not match (or one past the end of
                            // file 2), so the block in file 2 began iMC lines earlier. For example,
                            // iMC 4 and i2 20 give LineIndex2 16.
                            c.LineIndex2 = i2 - iMC;

                            c.LineNumberStart1 = cfFile1.ParsedLines[idx1].LineNumber;
                            // This is the last matched parsed line, so with idx1 10 and iMC 4 it
                            // is index 13.
                            c.LineNumberEnd1 = cfFile1.ParsedLines[idx1 + iMC - 1].LineNumber;
                            c.LineNumberStart2 = cfFile2.ParsedLines[c.LineIndex2].LineNumber;
                            c.LineNumberEnd2 = cfFile2.ParsedLines[c.LineIndex2 + iMC - 1].LineNumber;
                            c.LineCount = iMC;
                            // Skips a match already recorded with its two sides swapped, so
                            // comparing the two files the other way round does not list it twice.
                            if (!ExistLN1inLN2(c))
                                CodeMatches.Add(c);

                            // Zapamatovani nejvetsiho konce shody
                            if (idx1 + iMC - 1 > ie)
                                ie = idx1 + iMC - 1;
                        }
                        else
                            // A partial match too short to record is tried again from the line
                            // after its start in file 2.
                            i2 -= iMC;

                        iMC = 0;
                        // On a mismatch file 1 is reset to idx1; i2 moves on, so the search for the
                        // same start line continues further down file 2.
                        i1 = idx1;
                    }

                    i2++; // Dalsi radek v souboru 2 v pokusu o shodu

                    if (FCancelOperation)
                        return false;
                }

                // After a match, the scan jumps to the last line of the longest block found, so
                // lines inside a reported block are not used again as start points. For example, a
                // 5-line match starting at index 10 moves idx1 to 14.
                if (ie > idx1)
                    idx1 = ie;
                else
                    idx1++;
                ie = 0;
            }
            return true;
        }

        /// <summary>
        /// Test if this matched lines exist
        /// </summary>
        private bool ExistLN1inLN2(CodeMatch cmLine1)
        {
            // Cil pokusu o shodu - v jakem miste souboru 1 v pokusu o shodu
            foreach (CodeMatch cm in CodeMatches)
            {
                // Self-overlapping
                if (cmLine1.LineNumberStart1 == cm.LineNumberStart2 &&
                    cmLine1.LineNumberEnd1 == cm.LineNumberEnd2 &&
                    cmLine1.Filename1 == cm.Filename2 &&
                    cmLine1.LineNumberStart2 == cm.LineNumberStart1 &&
                    cmLine1.LineNumberEnd2 == cm.LineNumberEnd1 &&
                    cmLine1.Filename2 == cm.Filename1)
                    return true;
            }
            return false;
        }
        #endregion

        #region OtherProcedures
        public int GetCodeFileIndexByFileName(string sFileName)
        {
            for (int i = 0; i < CodeFiles.Count; i++)
                if (CodeFiles[i].FileName == sFileName)
                    return i;
            return -1;
        }

        public bool CodeMatchesSort(string sFieldName, bool bDescending)
        {
            try
            {
                if (bDescending)
                {
                    CodeMatchesComparerDesc comp = new CodeMatchesComparerDesc(sFieldName);
                    CodeMatches.Sort(comp);
                }
                else
                {
                    CodeMatchesComparerAsc comp = new CodeMatchesComparerAsc(sFieldName);
                    CodeMatches.Sort(comp);
                }
                return true;

            }
            catch { return false; }
        }
        #endregion

        #region Structures

        /// <summary>
        /// The defaults trim lines, drop empty lines, strip comments, expand tabs to 3 spaces and
        /// collapse runs of spaces.
        /// </summary>
        public class FileParseOptions
        {
            public bool TrimLines = true;
            public bool IgnoreEmptyLines = true;
            public bool IgnoreComments = true;
            public bool ReplaceTabulators = true;
            public bool IgnoreMultiSpace = true;
            public int TabulatorSpaceCount = 2;
            public bool CaseSensitive;
            public ECommentStyle CommentStyle;
        }
        /// <summary>
        /// LineIndex fields are positions in ParsedLines, while the LineNumber fields are 1-based
        /// source lines.
        /// </summary>
        public class CodeMatch
        {
            public int LineIndex1;
            public int LineNumberStart1;
            public int LineNumberEnd1;
            public int LineIndex2;
            public int LineNumberStart2;
            public int LineNumberEnd2;
            public int LineCount;
            public string Filename1 = "";
            public string Filename2 = "";
        }


        internal class CodeMatchesComparerAsc : IComparer<CodeMatch>
        {
            // Private fields of this class.
            private string privFieldName = "";
            // Constructor.
            public CodeMatchesComparerAsc(string sFieldName)
            {
                privFieldName = sFieldName;
            }

            // Implementation of the IComparer interface.
            public int Compare(CodeMatch x, CodeMatch y)
            {
                // Only "LINECOUNT" gives an order; ties are broken by ascending first file name,
                // also in the descending comparer, and any other field name makes all matches
                // compare equal.
                if (privFieldName == "LINECOUNT")
                    if (x.LineCount == y.LineCount)
                        return x.Filename1.CompareTo(y.Filename1);
                    else
                        return x.LineCount.CompareTo(y.LineCount);

                return 0;
            }
        }

        internal class CodeMatchesComparerDesc : IComparer<CodeMatch>
        {
            // Private fields of this class.
            private string privFieldName = "";
            // Constructor.
            public CodeMatchesComparerDesc(string sFieldName)
            {
                privFieldName = sFieldName;
            }

            // Implementation of the IComparer interface.
            public int Compare(CodeMatch x, CodeMatch y)
            {
                if (privFieldName == "LINECOUNT")
                    if (x.LineCount == y.LineCount)
                        return x.Filename1.CompareTo(y.Filename1);
                    else
                        return y.LineCount.CompareTo(x.LineCount);

                return 0;
            }
        }

        public class CodeLine
        {
            public int LineNumber;
            public string Line = "";
        }

        /// <summary>
        /// OriginalLines holds every line as read after tab expansion; ParsedLines holds only the
        /// normalised lines that are compared for matches.
        /// </summary>
        public class CodeFile
        {
            public string FileName = "";
            public List<CodeLine> OriginalLines = new List<CodeLine>();
            public List<CodeLine> ParsedLines = new List<CodeLine>();
        }
        #endregion

    }
}
