/*
 * Windows Forms utilities for a log and trace viewer. The static helper gathers one-off tasks: an
 * elevation check, coloured appends to a RichTextBox, listing domain computers, size and XML
 * formatting, input validation, line-by-line file comparison and XML (de)serialization.
 * ListViewColumnSorter orders EventLogEntry objects by a numbered column, and SortColumn and Order
 * must be set before sorting. SearchEngine highlights every hit of a term in one RichTextBox and
 * records each hit's original RTF in SearchData objects. That list is shared between
 * SearchInDetails, ClearHighlightedText and a TextChanged handler, so highlights can be undone
 * until the box is emptied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Diagnostics;
using TraceEye.Library.Properties;
using System.Security.Cryptography;
using System.DirectoryServices;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Reflection;
using System.Globalization;

namespace TraceEye.Library.Util
{
    /// <summary>
    /// Stateless utilities; each method stands alone and depends only on its arguments and the
    /// environment.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Checks the token of the current process, so under UAC an administrator running
        /// unelevated gets false.
        /// </summary>
        public static bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null box; the colour applies only to the newly
        /// appended text.
        /// </summary>
        public static void AppendColoredText(RichTextBox box, Color color, String text)
        {
            if (box == null)
            {
                throw new ArgumentNullException("box", "Box darf nicht null sein.");
            }
            // The length before and after the append bounds exactly the new text, so earlier text
            // keeps its colour.
            int start = box.TextLength;
            box.AppendText(text);
            int end = box.TextLength;
            // Text selektieren und Farbe zuweisen
            box.Select(start, end - start);
            box.SelectionColor = color;

            // set the selection
            box.SelectionLength = 0;
            // Collapsing the selection to the end stops later typing or appends from inheriting
            // this colour and leaves the caret at the bottom for scrolling.
            box.SelectionStart = box.Text.Length;

            box.ScrollToCaret();
        }

        /// <summary>
        /// Uses the WinNT directory provider for the current user's domain and returns the computer
        /// names in enumeration order.
        /// </summary>
        public static String[] GetWorkplacesInNetwork()
        {
            List<String> names = new List<String>();
            using (DirectoryEntry domainDirs = new DirectoryEntry("WinNT://" + Environment.UserDomainName))
            {
                // The schema filter restricts the enumerated children to computer objects,
                // skipping users and groups.
                domainDirs.Children.SchemaFilter.Add("computer");
                foreach (DirectoryEntry computer in domainDirs.Children)
                {
                    names.Add(computer.Name);
                    // Each child entry is disposed as soon as its name is read, so no directory
                    // handles pile up during a long enumeration.
                    computer.Dispose();
                }
                return names.ToArray();
            }
        }

        /// <summary>
        /// Picks the largest binary unit the value reaches and prints up to two decimals in the
        /// current culture, e.g. 1536 gives "1.5 KB" and 1048576 gives "1 MB" because "##.##" drops
        /// empty decimals.
        /// </summary>
        public static String GetFileSize(double byteCount)
        {
            String size = "0 Bytes";
            if (byteCount >= 1073741824.0)
                size = String.Format(CultureInfo.CurrentCulture, "{0:##.##} GB", byteCount / 1073741824.0);
            else if (byteCount >= 1048576.0)
                size = String.Format(CultureInfo.CurrentCulture, "{0:##.##} MB", byteCount / 1048576.0);
            else if (byteCount >= 1024.0)
                size = String.Format(CultureInfo.CurrentCulture, "{0:##.##} KB", byteCount / 1024.0);
            else if (byteCount>0 && byteCount < 1024.0)
                size = byteCount.ToString(CultureInfo.CurrentCulture) + " Bytes";
            // Zero, negative and NaN inputs match no branch and keep the "0 Bytes" default.
            return size;
        }

        /// <summary>
        /// Re-indents an XML string for display; any text that fails to parse, null included, is
        /// returned as it came.
        /// </summary>
        public static string FormatXmlMessage(String messageToformat)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps the loader from fetching external DTDs or entities while
                // parsing the message.
                xmlDoc.XmlResolver = null;
                using (StringReader sr = new StringReader(messageToformat))
                {
                    xmlDoc.Load(sr);
                }

                var sb = new System.Text.StringBuilder();

                using (var sw = new StringWriter(sb, CultureInfo.CurrentCulture))
                using (var xtw = new XmlTextWriter(sw))
                {
                    // Indented formatting is what turns single-line XML into one element per line.
                    xtw.Formatting = Formatting.Indented;
                    xmlDoc.Save(xtw);
                }
                // A trailing newline is appended so consecutive messages stay on separate lines
                // when concatenated.
                return String.Format(CultureInfo.CurrentCulture, "{0}{1}", sb.ToString(), Environment.NewLine);
            }
            catch
            {
                // Swallowing every exception makes this a best-effort formatter; callers always
                // receive something printable.
                return messageToformat;
            }
        }


        public static string ReadProgramVersion()
        {
            return String.Format(CultureInfo.CurrentCulture, "{0}, vom {1}",
                Assembly.GetEntryAssembly().GetName().Version.ToString(),
                File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Null or empty patterns count as invalid; otherwise the pattern is valid if the Regex
        /// engine accepts it.
        /// </summary>
        public static bool CheckRegExIsValid(String candidate)
        {
            bool isValid = false;
            if (!String.IsNullOrEmpty(candidate))
            {
                try
                {
                    // Matching against an empty string forces the pattern to be parsed, which
                    // throws ArgumentException for malformed syntax; the match result itself is
                    // ignored.
                    Regex.Match(String.Empty, candidate);
                    isValid = true;
                }
                catch
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Valid means ColorTranslator.FromHtml accepts it, so "#FF0000" and named colours such as
        /// "Red" both pass.
        /// </summary>
        public static bool CheckStringIsValidColor(String candidate)
        {
            try
            {
                ColorTranslator.FromHtml(candidate);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sorts the given array in place and returns that same array. Ascending puts shorter
        /// strings first, ties broken by culture-aware CompareTo, e.g. {"bb","a","ab"} gives
        /// {"a","ab","bb"}; descending reverses both rules.
        /// </summary>
        public static String[] SortStringLength(String[] strs, bool ascending)
        {
                // sort string by length 
                Array.Sort(strs, delegate(String str1, String str2)
                {
                    // Nulls compare equal to each other and sort before every non-null string in
                    // both directions, since the null checks run before the direction is
                    // considered.
                    if (str1 == null && str2 == null)
                    {
                        return (0);
                    }
                    else
                        return (str1 == null ? -1 : (str2 == null ? 1 :
                                     (ascending ? (
                                                (str2.Length < str1.Length) ? 1 :
                                                     (str2.Length > str1.Length ? -1 : str1.CompareTo(str2))) :
                                                        ((str1.Length < str2.Length) ? 1 :
                                                                (str1.Length > str2.Length ? -1 : str2.CompareTo(str1))))));
                });
                return (strs);
        }

        /// <summary>
        /// Returns the zero-based index of the first differing line and shows it in a message box.
        /// It returns -1 when the files are equal or one file is a line-for-line prefix of the
        /// other, each case with its own message.
        /// </summary>
        public static long CompareFiles(String pathFirst, String pathSecond)
        {
            // The size and hash check settles identical files without reading them line by line.
            if (filesAreEqual_Hash(pathFirst, pathSecond))
            {
                MessageBox.Show(Resources.AA_MAIN_COMPARE_MESSAGE_2, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }

            using (StreamReader logFileReader = new StreamReader(pathFirst))
            using (StreamReader highlightFileReader = new StreamReader(pathSecond))
            {
                // Starts at -1 and is incremented before each comparison, so the first line is
                // reported as 0.
                int lineNumber = -1;
                while (!logFileReader.EndOfStream)
                {
                    // The second file ran out while the first still has lines, so the files differ
                    // only by extra lines at the end of the first.
                    if (highlightFileReader.EndOfStream)
                    {
                        MessageBox.Show(Resources.AA_MAIN_COMPARE_MESSAGE_3, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return -1;
                    }
                    lineNumber++;
                    String firstString = logFileReader.ReadLine();
                    String secondString = highlightFileReader.ReadLine();
                    // firstString cannot be null here because the first reader was not at
                    // EndOfStream; secondString was checked the same way just above.
                    if (!firstString.Equals(secondString))
                    {
                        String message = String.Format(CultureInfo.CurrentCulture, "{0} {1}", Resources.AA_MAIN_COMPARE_MESSAGE_4, lineNumber);
                        MessageBox.Show(message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return lineNumber;
                    }
                }
                // All lines of the first file matched but the second file still has lines, so it
                // has extra content at the end.
                if (!highlightFileReader.EndOfStream)
                {
                    MessageBox.Show(Resources.AA_MAIN_COMPARE_MESSAGE_3, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Treats equal length plus equal MD5 digests as equal content.
        /// </summary>
        private static bool filesAreEqual_Hash(String pathFirst, String pathSecond)
        {
            FileInfo first = new FileInfo(pathFirst);
            FileInfo second = new FileInfo(pathSecond);

            // Differing lengths prove the files differ, so neither file is opened or hashed.
            if (first.Length != second.Length)
                return false;

            using (MD5 md5First = MD5.Create())
            using (MD5 md5Second = MD5.Create())
            using (FileStream firstStream = first.OpenRead())
            using (FileStream secondStream = second.OpenRead())
            {
                byte[] hash1 = md5First.ComputeHash(firstStream);
                byte[] hash2 = md5Second.ComputeHash(secondStream);

                // Both digests come from MD5, so they have the same length and a byte-wise loop
                // covers them completely.
                for (int i = 0; i < hash1.Length; i++)
                {
                    if (hash1[i] != hash2[i])
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Writes obj as XML using the serializer for the static type T, not obj's runtime type.
        /// </summary>
        public static void SerializeObjectToXmlFile<T>(T obj, String file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // FileMode.Create overwrites an existing file, so a shorter new document leaves no
            // stale tail.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                serializer.Serialize(fs, obj);
            }
        }

        /// <summary>
        /// Reads a T back from a file written by SerializeObjectToXmlFile; the reader ignores DTDs
        /// and has no resolver, so no external resources are fetched during deserialization.
        /// </summary>
        public static T DeserializeObjectFromXmlFile<T>(String file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            using (XmlReader reader = XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// Comparer for EventLogEntry rows: SortColumn selects the entry property (1 to 7) and Order
    /// flips the sign for descending.
    /// </summary>
    public class ListViewColumnSorter : IComparer<EventLogEntry>
    {
        /// <summary>
        /// Defaults to 0, which matches no column, so every pair compares equal until SortColumn is
        /// set.
        /// </summary>
        private Int32 columnToSort;
        private SortOrder orderOfSort;

        /// <summary>
        /// Rejects null entries; columns outside 1 to 7 leave the result 0, and any Order other
        /// than Descending sorts ascending.
        /// </summary>
        public Int32 Compare(EventLogEntry x, EventLogEntry y)
        {
            if (x == null)
            {
                throw new ArgumentNullException("x", "EventLogEntry X darf nicht null sein.");
            }
            if (y == null)
            {
                throw new ArgumentNullException("y", "EventLogEntry Y darf nicht null sein.");
            }
            int compareResult = 0;
            // Each column number maps to one entry property; EntryType is compared as its enum
            // name, so the order is alphabetical rather than numeric.
            if (columnToSort == 1)
            {
                // Index
                compareResult = compareTwoObjects(x.Index, y.Index);
            }
            else if (columnToSort == 2)
            {
                // Event-ID
                compareResult = compareTwoObjects(x.InstanceId, y.InstanceId);
            }
            else if (columnToSort == 3)
            {
                // Kategorie
                compareResult = compareTwoObjects(x.Category, y.Category);
            }
            else if (columnToSort == 4)
            {
                // Datum
                compareResult = compareTwoObjects(x.TimeWritten, y.TimeWritten);
            }
            else if (columnToSort == 5)
            {
                // Ereignistyp
                compareResult = compareTwoObjects(x.EntryType.ToString(), y.EntryType.ToString());
            }
            else if (columnToSort == 6)
            {
                // Benutzername
                compareResult = compareTwoObjects(x.UserName, y.UserName);
            }
            else if (columnToSort == 7)
            {
                // Quelle
                compareResult = compareTwoObjects(x.Source, y.Source);
            }

            // Negating the ascending result reverses the order, e.g. a result of -1 (x before y)
            // becomes 1.
            if (orderOfSort == SortOrder.Descending)
            {
                // Return '-' to get descending order
                return (-compareResult);
            }
            else
            {
                return (compareResult);
            }
        }


        /// <summary>
        /// Compares two values of the same boxed type; only String, Int32, Int64 and DateTime are
        /// handled, and any other type returns 0.
        /// </summary>
        private static Int32 compareTwoObjects(Object x, Object y)
        {
            Int32 result = 0;
            // If either side is null the pair counts as equal, e.g. entries without a user name do
            // not move relative to the others.
            if (x != null && y != null)
            {
                // String.Compare without options uses the current culture, so the order follows
                // local alphabet rules.
                if (x.GetType() == typeof(String))
                {
                    // Compare the two items as a string.
                    result = String.Compare((String)x, (String)y);
                }
                if (x.GetType() == typeof(Int32))
                {
                    // Compare the two items as a number.
                    int xInt = (int)x;
                    int yInt = (int)y;
                    if (xInt == yInt)
                    {
                        result = 0;
                    }
                    else if (xInt < yInt)
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                // Int64 is needed because InstanceId is a long, while Index is an int and takes
                // the Int32 branch.
                if (x.GetType() == typeof(Int64))
                {
                    // Compare the two items as a number.
                    Int64 xInt = (Int64)x;
                    Int64 yInt = (Int64)y;
                    if (xInt == yInt)
                    {
                        result = 0;
                    }
                    else if (xInt < yInt)
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                if (x.GetType() == typeof(DateTime))
                {
                    // Compare the two items as a datetime.
                    DateTime dtX = (DateTime)x;
                    DateTime dtY = (DateTime)y;
                    if (dtX == dtY)
                    {
                        result = 0;
                    }
                    else if (dtX < dtY)
                    {
                        result = -1;
                    }
                    else if (dtX > dtY)
                    {
                        result = 1;
                    }
                }
            }
            return result;
        }

        #region Properties 

        public Int32 SortColumn
        {
            set
            {
                columnToSort = value;
            }
            get
            {
                return columnToSort;
            }
        }

        public SortOrder Order
        {
            set
            {
                orderOfSort = value;
            }
            get
            {
                return orderOfSort;
            }
        }
        #endregion Properties
    }

    /// <summary>
    /// Highlights every occurrence of a search term in one RichTextBox with a colour and a bold
    /// font, and keeps the original formatting of each hit so ClearHighlightedText can restore it.
    /// </summary>
    public class SearchEngine
    {
        private RichTextBox richTextBox;
        private Color searchResultColor;
        private Boolean isSearching;
        /// <summary>
        /// Last position returned by Find; it is reset to 0 whenever a search pass finds nothing
        /// more.
        /// </summary>
        private Int32 indexOfSearchText;
        /// <summary>
        /// Position where the next Find starts; it advances past each hit and returns to 0 when a
        /// pass ends, so each call to SearchInDetails scans the whole text.
        /// </summary>
        private Int32 start;
        private Int32 lastSearchStepIndex;
        private Boolean doStepSearch;
        /// <summary>
        /// Hits in the order they were found, each with its pre-highlight RTF; this is all the
        /// information ClearHighlightedText has for undoing highlights.
        /// </summary>
        private readonly List<SearchData> searchList = new List<SearchData>();
        private String lastStepSearchValue = String.Empty;

        public SearchEngine(RichTextBox richTextBox, Color searchResultColor)
        {
            this.richTextBox = richTextBox;
            this.searchResultColor = searchResultColor;
            // The highlights of a text that was cleared cannot be restored into the next one.
            this.richTextBox.TextChanged += delegate
            {
                // Only an emptied box clears the list; other text changes keep the stored
                // positions.
                if (this.richTextBox.TextLength == 0)
                {
                    this.searchList.Clear();
                }
            };
        }

        /// <summary>
        /// Writes each saved RTF back over its range, then forgets all hits. The restored RTF holds
        /// the same characters, so text length is unchanged and later saved indices stay valid.
        /// </summary>
        public void ClearHighlightedText()
        {
            foreach (SearchData searchData in searchList)
            {
                this.richTextBox.Select(searchData.StartIndex, searchData.Length);
                this.richTextBox.SelectedRtf = searchData.SelectionRTF;
            }
            searchList.Clear();
        }

        /// <summary>
        /// Must run on the UI thread; calls from other threads are marshalled synchronously through
        /// Invoke to this same method. Earlier highlights are not cleared, so repeated searches add
        /// to the list.
        /// </summary>
        public void SearchInDetails(String searchText)
        {
            if (searchText == null)
            {
                throw new ArgumentNullException("searchText", "SearchText darf nicht null sein.");
            }
            // Einsprungspunkt - auf den Thread mit der UI ist allein dieser zugelassen...!
            if (this.richTextBox.InvokeRequired)
                this.richTextBox.Invoke(new SetStepSearchResultCallBack(this.SearchInDetails), new object[] { searchText });
            else
            {
                // The bold font is derived from the current selection font, or from the box's own
                // font where the selection mixes fonts (SelectionFont is null then). It is not
                // disposed: Mono's RichTextBox keeps this object, not its values, and draws the
                // hits with it.
                Font selectionFont = this.richTextBox.SelectionFont ?? this.richTextBox.Font;
                Font newFont = new Font(selectionFont, selectionFont.Style | FontStyle.Bold);

                // erst mal triimmen
                var searchTextFinal = searchText.Trim();
                // A term that is empty after trimming, such as "   ", highlights nothing; " foo "
                // searches for "foo".
                if (!String.IsNullOrEmpty(searchTextFinal))
                {
                    int hitIndex = -1;
                    do
                    {
                        // Keeps finding until Find returns -1. E.g. "bc" in "abcabc" hits at 1
                        // (start becomes 3), then at 4 (start becomes 6); then start equals the
                        // text length, the range is empty and the pass ends.
                        hitIndex = findSearchText(searchTextFinal, start, this.richTextBox.Text.Length);
                        if (hitIndex >= 0)
                        {
                            int length = searchTextFinal.Length;
                            // The hit is selected first (Mono's Find does not select it), so
                            // SelectedRtf here is the hit's formatting before highlighting.
                            // ClearHighlightedText writes it back.
                            this.richTextBox.Select(hitIndex, length);
                            var sData = new SearchData()
                            {
                                StartIndex = hitIndex,
                                Length = length,
                                SelectionRTF = this.richTextBox.SelectedRtf
                            };
                            searchList.Add(sData);
                            this.richTextBox.SelectionColor = this.searchResultColor;
                            this.richTextBox.SelectionFont = newFont;
                            // Continuing after the hit prevents the same match from being found
                            // again, and overlapping matches are skipped.
                            start = hitIndex + length;
                        }
                    } while (hitIndex >= 0);
                }
            }
        }

        #region -----------------------------------------------  private methods ---------------------------------------------

        /// <summary>
        /// Wraps RichTextBox.Find with the pass state: it returns the hit index or -1, and on -1
        /// resets start and indexOfSearchText so the next pass begins at the top.
        /// </summary>
        private Int32 findSearchText(String txtToSearch, Int32 searchStart, Int32 searchEnd)
        {
            Int32 rtnValue = -1;

            // Warum dieses Konstrukt?
            // Ziel ist, dass alle Resultate von links nach rechts sukzessive durchsucht werden können
            // und sobald eine findSearchText Anfrage 2ten mal mit gleicher startpositon kommt, d.h. das durchsuchen des Textes ist beendet,
            // soll der Suchdurchgang resetet werden
            if (searchStart >= 0 && this.indexOfSearchText >= 0)
            {
                // An empty or inverted range (searchEnd not greater than searchStart) finds
                // nothing, unless searchEnd is -1, which Find treats as the end of the text.
                if (searchEnd > searchStart || searchEnd == -1)
                {
                    this.indexOfSearchText = this.richTextBox.Find(txtToSearch, searchStart, searchEnd, RichTextBoxFinds.None);
                    if (this.indexOfSearchText != -1)
                    {
                        rtnValue = this.indexOfSearchText;
                    }
                }
            }
            // alles resetn
            if (rtnValue == -1)
            {
                // Resetting here, rather than in SearchInDetails, is what ends one pass and sets
                // up the next.
                start = 0;
                this.indexOfSearchText = 0;
            }
            return rtnValue;
        }

        #endregion 

        #region -----------------------------------------------  properties --------------------------------------------------
        public Boolean IsSearching
        {
            set { this.isSearching = value; }
            get { return this.isSearching; }
        }

        public Color SearchResultColor
        {
            get { return this.searchResultColor; }
        }

        public Int32 LastSearchStepIndex
        {
            set { this.lastSearchStepIndex = value; }
            get { return this.lastSearchStepIndex; }
        }

        public String LastStepSearchValue
        {
            set { this.lastStepSearchValue = value; }
            get { return this.lastStepSearchValue; }
        }
        public Boolean DoStepSearch
        {
            set { this.doStepSearch = value; }
            get { return this.doStepSearch; }
        }
        #endregion

        #region -------------------------------------------------  delegate --------------------------------------------------
        /// <summary>
        /// Signature used with Invoke to re-enter SearchInDetails on the UI thread.
        /// </summary>
        private delegate void SetStepSearchResultCallBack(String searchText);

        #endregion
    }

    /// <summary>
    /// One highlighted hit: its character range and the RTF it had before highlighting, used to
    /// restore it.
    /// </summary>
    public class SearchData
    {
        public Int32 StartIndex { get; set; }
        public Int32 Length { get; set; }
        public String SelectionRTF { get; set; }
    }
}
