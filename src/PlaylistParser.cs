/*
 * Reads a playlist file from disk and turns it into an array of track paths, picking a line-based
 * or XML reader from the format string given to Parse. Parse loads the file once into shared
 * fields, as raw bytes and as text lines. It then runs one format method, which fills szFiles from
 * index 0 upward; the XML readers work from the bytes and the line readers from the lines. Entries
 * without a slash or backslash then get the playlist's own folder put in front. The result has
 * 4096 fixed slots, and the first null slot marks the end of the list.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace braletor
{
    public class PlaylistParser
    {
        /// <summary>
        /// Caps how many entries a reader stores; each reader stops once its index reaches this
        /// value, and Parse scans no further than this.
        /// </summary>
        const int MAX_PLAYLIST_FILES = 4096;
        /// <summary>
        /// Sizes the first byte and line buffers (4 MiB) and sets the smallest size of the buffer
        /// CleanXML returns.
        /// </summary>
        const int MAX_PLAYLIST_DATA = 1024 * 1024 * 4;

        /// <summary>
        /// Output shared by the format readers; the end of the list is the first null slot.
        /// </summary>
        private string[] szFiles = new string[MAX_PLAYLIST_FILES];
        private byte[] byPlaylistData = new byte[MAX_PLAYLIST_DATA];
        private string[] szPlaylistData = new string[MAX_PLAYLIST_DATA];

        private string g_szAskXmlClean = "ASX files exported by Windows Media Player can sometimes contain invalid characters (such as unescaped ampersands '&').\n\nWould you like me to try and clean up the XML data first?\n\nThis could result in filenames with ampersands '&' in not being imported properly.";
        private string g_szParserNotDone = "This parser has not been completed yet, sorry.";
        /// <summary>
        /// The placeholders take the first sentence of the XML error message, then the line and
        /// position as decimal integers.
        /// </summary>
        private string g_szXmlEx = "XML exception: {0}\n\nLine: {1:d}\nPosition: {2:d}\n\nThis playlist must be repaired before it can be imported.";

        public string[] Parse(string format, string playlist)
        {
            // If the file is missing, nothing is read and the array is returned as it stands.
            if (File.Exists(playlist))
            {
                this.byPlaylistData = File.ReadAllBytes(playlist);
                // Splitting on each newline character on its own means a CRLF file gives an empty
                // string between lines, which the line readers drop with their blank-line checks.
                this.szPlaylistData = File.ReadAllText(playlist).Split(Environment.NewLine.ToCharArray());
                // Keeps the folder part with its trailing separator, so C:\Music\list.m3u gives
                // C:\Music\; with no separator LastIndexOfAny returns -1 and the prefix is empty.
                string szPlaylist = playlist.Substring(0, playlist.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

                // A format name that matches no case runs no reader.
                switch (format.ToUpper().Trim())
                {
                    case "ASX":
                        ParseASX();
                        break;
                    case "FPL":
                        ParseFPL();
                        break;
                    case "M3U":
                        ParseM3U(false);
                        break;
                    case "M3U8":
                        ParseM3U(true);
                        break;
                    case "PLS":
                        ParsePLS();
                        break;
                    case "TXT":
                        ParseTXT();
                        break;
                    // WAX shares the ASX reader.
                    case "WAX":
                        ParseASX();
                        break;
                    case "WPL":
                        ParseWPL();
                        break;
                }

                // Resolves bare names against the playlist folder: song.mp3 becomes
                // C:\Music\song.mp3, while an entry that holds any separator is left as is.
                for (int i = 0; i < MAX_PLAYLIST_FILES; i++)
                {
                    if (this.szFiles[i] == null) break;
                    if (!this.szFiles[i].Contains("\\") && !this.szFiles[i].Contains("/")) this.szFiles[i] = this.szFiles[i].Insert(0, szPlaylist);
                }
            }

            return this.szFiles;
        }

        /// <summary>
        /// Each '&amp;' byte is copied and then followed by "amp;", so A&amp;B becomes A&amp;amp;B;
        /// every other byte is copied unchanged and in order.
        /// </summary>
        private byte[] CleanXML(byte[] byStream)
        {
            // Every '&' becomes "&amp;", so each byte read takes at most five bytes.
            byte[] byCleanStream = new byte[Math.Max(MAX_PLAYLIST_DATA, byStream.Length * 5)];
            int iOut = 0;
            for (int i = 0; i < byStream.Length; i++)
            {
                byCleanStream[iOut++] = byStream[i];
                if (byStream[i] == '&')
                {
                    byCleanStream[iOut++] = (byte)'a';
                    byCleanStream[iOut++] = (byte)'m';
                    byCleanStream[iOut++] = (byte)'p';
                    byCleanStream[iOut++] = (byte)';';
                }
            }
            return byCleanStream;
        }

        /// <summary>
        /// Reads ASX or WAX XML, first offering to escape ampersands, and records the href of each
        /// element named Ref in document order.
        /// </summary>
        private void ParseASX()
        {
            if (MessageBox.Show(this.g_szAskXmlClean, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) this.byPlaylistData = CleanXML(this.byPlaylistData);
            int iPos = 0;
            Stream sMemory = new MemoryStream(this.byPlaylistData);
            XmlTextReader xmlReader = new XmlTextReader(sMemory);
            // With no resolver, the reader does not fetch external references in the document.
            xmlReader.XmlResolver = null;

            while (!xmlReader.EOF)
            {
                if (iPos >= MAX_PLAYLIST_FILES) break;
                try
                {
                    xmlReader.Read();
                }
                catch (XmlException ex)
                {
                    // Keeps the message up to and including its first period; with no period
                    // IndexOf gives -1 and the text is empty.
                    string szExceptionSubString = ex.Message.Substring(0, ex.Message.IndexOf('.') + 1);
                    string szMessage = string.Format(this.g_szXmlEx, szExceptionSubString, ex.LineNumber, ex.LinePosition);
                    MessageBox.Show(szMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // After a parse error the entries found so far are kept.
                    break;
                }

                // The name match is case-sensitive, so ref or REF elements are not collected.
                if (xmlReader.Name == "Ref")
                {
                    this.szFiles[iPos] = xmlReader.GetAttribute("href").Trim();
                    iPos++;
                }
            }
        }

        private void ParseFPL()
        {
            MessageBox.Show(this.g_szParserNotDone, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Takes every non-blank line that does not start with '#', so comment and extended-info
        /// lines are skipped.
        /// </summary>
        private void ParseM3U(bool utf8)
        {
            int iPos = 0;
            // An M3U is Latin-1 and an M3U8 is UTF-8, so an M3U's lines are read again from its bytes
            if (!utf8) this.szPlaylistData = Encoding.GetEncoding(28591).GetString(this.byPlaylistData).Split(Environment.NewLine.ToCharArray());
            foreach (string szLine in this.szPlaylistData)
            {
                if (iPos >= MAX_PLAYLIST_FILES) break;
                // StartsWith checks the untrimmed line, so an indented '#' line counts as an
                // entry.
                if (!szLine.StartsWith("#") && szLine.Trim().Length > 0)
                {
                    this.szFiles[iPos] = szLine.Trim();
                    iPos++;
                }
            }
        }

        private void ParsePLS()
        {
            int iPos = 0;
            foreach (string szLine in this.szPlaylistData)
            {
                if (iPos >= MAX_PLAYLIST_FILES) break;
                // Keeps lines whose trimmed, lower-cased text starts with "file", such as
                // File1=song.mp3, and passes over section headers like [playlist].
                if (!szLine.StartsWith("[") && szLine.Trim().Length > 0 && szLine.ToLower().Trim().StartsWith("file"))
                {
                    // Takes everything after the first '=', so File1=C:\a.mp3 gives C:\a.mp3; a
                    // line with no '=' gets -1 from IndexOf and keeps the whole trimmed line.
                    this.szFiles[iPos] = szLine.Trim().Substring(szLine.Trim().IndexOf('=') + 1);
                    iPos++;
                }
            }
        }

        /// <summary>
        /// Each trimmed non-blank line is one entry, with no comment syntax.
        /// </summary>
        private void ParseTXT()
        {
            int iPos = 0;
            foreach (string szLine in this.szPlaylistData)
            {
                if (iPos >= MAX_PLAYLIST_FILES) break;
                if (szLine.Trim().Length > 0)
                {
                    this.szFiles[iPos] = szLine.Trim();
                    iPos++;
                }
            }
        }

        private void ParseWAX()
        {
            MessageBox.Show(this.g_szParserNotDone, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Reads WPL XML without the ampersand prompt and records the src attribute of each element
        /// named media.
        /// </summary>
        private void ParseWPL()
        {
            int iPos = 0;
            Stream sMemory = new MemoryStream(this.byPlaylistData);
            XmlTextReader xmlReader = new XmlTextReader(sMemory);
            xmlReader.XmlResolver = null;

            while (!xmlReader.EOF)
            {
                if (iPos >= MAX_PLAYLIST_FILES) break;
                try
                {
                    xmlReader.Read();
                }
                catch (XmlException ex)
                {
                    string szExceptionSubString = ex.Message.Substring(0, ex.Message.IndexOf('.') + 1);
                    string szMessage = string.Format(this.g_szXmlEx, szExceptionSubString, ex.LineNumber, ex.LinePosition);
                    MessageBox.Show(szMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;
                }

                if (xmlReader.Name == "media")
                {
                    this.szFiles[iPos] = xmlReader.GetAttribute("src").Trim();
                    iPos++;
                }
            }
        }
    }
}
