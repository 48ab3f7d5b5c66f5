using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TraceEye.Library.UserControls;
using TraceEye.Library.Util;

namespace TraceEye.Library.Dialogs
{
    /// <summary>
    /// Klasse stellt ein neues Kindfenster zur Verfügung.
    /// </summary>
    public class FormChildLog : FormBase
    {
        /// <summary>
        /// Die maximale Anzahl der gelesen Bytes in einem Rutsch.
        /// </summary>
        private const int bufferSize = 4096;
        #region private Felder

        /// <summary>
        /// Extra Feld für die NONE-Elemente
        /// </summary>
        public static readonly string None = "---";

        /// <summary>
        /// Speichert den FileStream zum lesen.
        /// </summary>
        private readonly FileStream fileStreamRead;

        /// <summary>
        /// Speichert den StreamReader zum lesen.
        /// </summary>
        private readonly StreamReader streamReaderRead;

        /// <summary>
        /// Speichert den Watcher.
        /// </summary>
        private FileSystemWatcher watcher;

        /// <summary>
        /// Speichert die letzte Anzahl der Logmeldungen.
        /// </summary>
        private int lastLogMessageCount;

        /// <summary>
        /// Speichert den Offset im Stream.
        /// </summary>
        private long offset;

        /// <summary>
        /// Wenn dieses Flag true ist, dann werden neue Zeilen gelesen.
        /// </summary>
        private bool doRead;

        /// <summary>
        /// Anzahl der Bytes in einem Char.
        /// </summary>
        private int byteCount;

        /// <summary>
        /// Stellt die Suche bereit.
        /// </summary>
        private readonly SearchEngine searchengine;

        /// <summary>
        /// Alle unterstützten Zeitstempelformate für dieses Kindfenster.
        /// Sortiert nach Zeichenlänge in einer Dimension.
        /// </summary>
        private string[] timeStampFormats;

        /// <summary>
        /// Wenn dieses Flag true ist, dann wird die seitlich
        /// Ereignisanzeige abgefragt und diese erneut anzeigt.
        /// </summary>
        private bool callLog = true;

        /// <summary>
        /// Speichert den Pfad zu Datei.
        /// </summary>
        private string path = string.Empty;

        /// <summary>
        /// Speichert den letzten Wert für die letzte Änderung.
        /// </summary>
        private string lastChangeText = string.Empty;

        /// <summary>
        /// Speichert den letzten Wert für die Dateigröße.
        /// </summary>
        private string fileSizeText = string.Empty;

        /// <summary>
        /// Zeile die markiert werden soll.
        /// </summary>
        private long diffLine = -1;

        /// <summary>
        /// Encoding der Datei.
        /// </summary>
        private Encoding fileEncoding;

        /// <summary>
        /// Cache für die Anzahl der Bytes pro Zeichen.
        /// </summary>
        private readonly byte[] charByteCountArray = new byte[65536];

        /// <summary>
        /// Owner von diesem Fenster.
        /// </summary>
        private FormMain owner;

        /// <summary>
        /// Konfigurationsdaten.
        /// </summary>
        private Config config;

        /// <summary>
        /// Updatet die seitliche Ereignisanzeige.
        /// </summary>
        private readonly System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Offsets der Zeilenanfänge in der Datei.
        /// </summary>
        private readonly List<long> rowOffsetList = new List<long>();

        /// <summary>
        /// Dieses Flag dient zum syncronisieren.
        /// </summary>
        private readonly object criticalSection = new object();
        #endregion

        #region UI Felder

        /// <summary>
        /// Designer Komponenten.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// ToolStrip wird für die Menüs benötigt.
        /// </summary>
        private ToolStrip toolStrip1;

        /// <summary>
        /// Menü +Pause.
        /// </summary>
        private ToolStripButton toolStripButtonPause;

        /// <summary>
        /// Menü +Clear.
        /// </summary>
        private ToolStripButton toolStripButtonClear;

        /// <summary>
        /// Menü +Letzte Änderung.
        /// </summary>
        private ToolStripLabel toolStripLabelLastChange;

        /// <summary>
        /// Menü +Search.
        /// </summary>
        private ToolStripButton toolStripButtonSearch;

        /// <summary>
        /// MasterDetail Window
        /// </summary>
        private SplitContainer splitContainer1;

        /// <summary>
        /// ToolStripSeparator2
        /// </summary>
        private ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// ToolStripSeparator3
        /// </summary>
        private ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// ToolStripSeparator1
        /// </summary>
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Das Encoding wird angezeigt.
        /// </summary>
        private ToolStripLabel toolStripLabelEncoding;

        /// <summary>
        /// ToolStripSeparator4
        /// </summary>
        private ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// View zum anzeigen der letzten Meldungen.
        /// </summary>
        private ListView listViewLog;

        /// <summary>
        /// Spalte Line.
        /// </summary>
        private ColumnHeader Line;

        /// <summary>
        /// Spalte Time.
        /// </summary>
        private ColumnHeader TimeStamp;

        /// <summary>
        /// Spalte Bereich.
        /// </summary>
        private ColumnHeader debugLevel;

        /// <summary>
        /// Spalte Log.
        /// </summary>
        private ColumnHeader Log;

        /// <summary>
        /// Menü +Stop.
        /// </summary>
        private ToolStripButton toolStripButtonStop;

        /// <summary>
        /// UI Statusleiste für Fehlermeldungen.
        /// </summary>
        private StatusStrip statusStrip1;
        
        /// <summary>
        /// Statusanzeige für Fehlermeldungen.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabelError;
        
        /// <summary>
        /// FileSize
        /// </summary>
        private ToolStripLabel toolStripLabelFileSize;
        
        /// <summary>
        /// Seperator 5
        /// </summary>
        private ToolStripSeparator toolStripSeparator5;
        
        /// <summary>
        /// Anzeigefeld für den LogDetail.
        /// </summary>
        private RichTextBox richTextBoxLogDetail;
        
        /// <summary>
        /// MenuBar
        /// </summary>
        private MenuStrip menuStrip1;
        
        /// <summary>
        /// ToolBar Item 'Pause' Mennü.
        /// </summary>
        private ToolStripMenuItem pauseToolStripMenuItem;
        
        /// <summary>
        /// ToolBar Item 'Clear' Mennü.
        /// </summary>
        private ToolStripMenuItem clearToolStripMenuItem;
        
        /// <summary>
        /// ToolBar Item 'Stop' Mennü.
        /// </summary>
        private ToolStripMenuItem stopToolStripMenuItem;
        
        /// <summary>
        /// ToolBar Item 'Search' Mennü.
        /// </summary>
        private ToolStripMenuItem searchToolStripMenuItem;
        
        /// <summary>
        /// Texteingabe für das Suchfenster.
        /// </summary>
        private ToolStripComboBox toolStripComboBoxTextSearch;

        /// <summary>
        /// Diese Schaltfläche schaltet die Sucherei Schritt fuer Schritt ein.
        /// </summary>
        private ToolStripButton toolStripButtonSearchStep;

        /// <summary>
        /// Diese Schaltfläche schaltet die Sucherei aus.
        /// </summary>
        private ToolStripButton toolStripButtonSearchDelete;
        #endregion
        #region Konstruktor

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="FormChildLog"/>-Klasse.
        /// </summary>
        /// <param name="path">
        /// Gibt den Pfad zur Datei im Dateisystem an.
        /// </param>
        /// <param name="viewFont">
        /// Schriftart die für das ListView verwendet werden soll.
        /// </param>
        /// <param name="config">
        /// Konfigurationsdaten.
        /// </param>
        /// <param name="owner">
        /// Owner von diesem Fenster.
        /// </param>
        public FormChildLog(string path, Font viewFont, Config config, FormMain owner):base(config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config", "config darf nicht null sein.");
            }

            try
            {
                InitializeComponent();
                this.path = path;
                Text = this.path;
                this.richTextBoxLogDetail.Font = viewFont;
                this.config               = config;
                this.owner                = owner;
                this.richTextBoxLogDetail.ContextMenuStrip = new UserControlContextMenu(this.owner, this.richTextBoxLogDetail);

                initListViewLog(viewFont);

                searchengine = new SearchEngine(this.richTextBoxLogDetail, ColorTranslator.FromHtml(this.config.Other.SearchResultColor));
                setTextFromLanguageRessource();
                // The timer runs on the UI thread, so updateTimer_Tick may touch the ListView
                // directly.
                updateTimer.Interval = 100; // 0,1 Sekunde
                updateTimer.Tick += this.updateTimer_Tick;
                updateTimer.Start();

                // The watcher watches the whole parent folder without a name filter. A change to
                // any file there starts a read of this file, and that read simply finds nothing
                // new when this file did not grow.
                watcher = new FileSystemWatcher(Directory.GetParent(this.path).FullName);
                watcher.Changed += this.watcher_Changed;
                watcher.EnableRaisingEvents = true;

                // alle Zeitstempelformate holen und sortieren.
                this.timeStampFormats = this.config.TimeStampFormats.ToArray();
                Helper.SortStringLength(this.timeStampFormats, false);

                // ermittle Encoding
                this.fileEncoding = TextFileEncodingDetector.DetectTextFileEncoding(this.path, Encoding.Default);

                // startpunkt merken. bom berücksichtigen ;-)
                setStartPosFirstLine();
                setByteCount();
                this.toolStripLabelEncoding.Text = string.Format(
                    CultureInfo.CurrentCulture, "{0}: {1}",
                    Properties.Resources.AA_CHILD_L_ENCODING,
                    this.fileEncoding.EncodingName);

                this.toolStripLabelLastChange.Text = string.Format(
                    CultureInfo.CurrentCulture, "{0}: {1}",
                    Properties.Resources.AA_CHILD_L_LASTCHANGE,
                    File.GetLastWriteTime(path).ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture));

                // FileShare.ReadWrite lets the program writing the log keep the file open for
                // writing while it is read here.
                this.fileStreamRead = new FileStream(this.path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                this.streamReaderRead = new StreamReader(this.fileStreamRead, this.fileEncoding);

                // alle vorhanden Zeilen einlesen
                new Thread(this.readFile).Start();
            }
            catch (Exception ex)
            {
                setErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Helper
        /// <summary>
        /// Setzt die Startposition des Offsets für die erste Zeile im File.
        /// </summary>
        private void setStartPosFirstLine()
        {
            // bom berücksichtigen ;-)
            byte[] preamble = this.fileEncoding.GetPreamble();

            // The first line starts after the byte order mark. For example, UTF-8 with its 3-byte
            // preamble gives a first offset of 3, and an encoding without a preamble gives 0.
            this.offset = preamble.Length; // Startpunkt in der Datei.

            // Index 0 of rowOffsetList is always the start of the first line. Every later entry
            // comes from a line break found in readFile.
            this.rowOffsetList.Add(this.offset);
        }

        /// <summary>
        /// Initialisiert das Ereignisanzeigeobjekt.
        /// </summary>
        /// <param name="viewFont">
        /// Schriftart.
        /// </param>
        private void initListViewLog(Font viewFont)
        {
            // DoubleBufering for ListView aktivieren. Trick :-P
            PropertyInfo propInfo = typeof(ListView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            propInfo.SetValue(this.listViewLog, true, null);

            this.listViewLog.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewLog.View        = View.Details;
            this.listViewLog.Font        = viewFont;
            // In VirtualMode the ListView holds no items of its own. Every visible row is built on
            // demand in listView_retreiveVirtualItem, and VirtualListSize alone decides how many
            // rows exist.
            this.listViewLog.VirtualMode = true;
            this.listViewLog.RetrieveVirtualItem += this.listView_retreiveVirtualItem;
            this.listViewLog.ContextMenuStrip = new UserControlContextMenu(this.owner, this.listViewLog);
        }
        #endregion

        #region Sprachunterstützung
        /// <summary>
        /// Setzt alle UI Beschriftungen neu.
        /// </summary>
        private void setTextFromLanguageRessource()
        {
            // last change
            this.lastChangeText = Properties.Resources.AA_CHILD_L_LASTCHANGE;

            // file size
            this.fileSizeText = Properties.Resources.AA_CHILD_L_SIZE;

            // toolstrip buttons
            this.toolStripButtonPause.Text = Properties.Resources.AA_CHILD_TT_PAUSE;
            this.toolStripButtonClear.Text = Properties.Resources.AA_CHILD_TT_CLEAR;
            this.toolStripButtonStop.Text  = Properties.Resources.AA_CHILD_TT_STOP;
            this.toolStripButtonSearch.Text = Properties.Resources.AA_CHILD_TT_SEARCH;
            this.toolStripButtonSearchStep.Text = Properties.Resources.AA_CHILD_TT_SEARCH2;
            this.toolStripButtonSearchDelete.Text = Properties.Resources.AA_CHILD_TT_SEARCH_DELETE;

            // header listview
            this.listViewLog.Columns[0].Text = Properties.Resources.AA_CHILD_CO_LINE;
            this.listViewLog.Columns[1].Text = Properties.Resources.AA_CHILD_CO_TIMESTAMP;
            this.listViewLog.Columns[2].Text = Properties.Resources.AA_CHILD_CO_LEVEL;
            this.listViewLog.Columns[3].Text = Properties.Resources.AA_CHILD_CO_MESSAGE;

            // search
            this.toolStripComboBoxTextSearch.ToolTipText = Properties.Resources.AA_MESSAGE_REGEX;
        }
        #endregion

        #region ToString()
        /// <inheritdoc/>
        public override string ToString()
        {
            return this.Text;
        }
        #endregion

        #region OnClosed, Dispose()
        #region OnClosed()
         /// <inheritdoc/>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            this.owner.RemoveChildFromLists(this);
        }
        #endregion

        #region myDispose()
        /// <summary>
        /// Gibt die verwendeten Resourcen für die Timer frei.
        /// </summary>
        private void myDispose()
        {
            // doRead is cleared first so a running readFile loop stops at its next block before
            // the streams are disposed.
            this.doRead = false;

            // watcher
            if (this.watcher != null)
            {
                this.watcher.EnableRaisingEvents = false;
            }

            // timer
            if (this.updateTimer != null)
            {
                this.updateTimer.Dispose();
            }

            // filestream
            if (this.fileStreamRead != null)
            {
                this.fileStreamRead.Dispose();
            }

            // streamreader
            if (this.streamReaderRead != null)
            {
                this.streamReaderRead.Dispose();
            }

            // reset anzahlmessage since it is not needed anymore.
            this.lastLogMessageCount = 0;
            
            // setze listviewcount auf 0, da teilweise noch daten drin stehen.
            this.listViewLog.VirtualListSize = 0;

            // clearen für den garbage-collector
            this.rowOffsetList.Clear();
        }
        #endregion
        #endregion

        #region addFileSize()
        /// <summary>
        /// Fügt die Dateigröße in die ToolStripLabel hinzu.
        /// </summary>
        private void addFileSize()
        {
            FileInfo info = new FileInfo(this.path);
            this.toolStripLabelFileSize.Text = string.Format(
                CultureInfo.CurrentCulture,
                "{0}: {1}",
                this.fileSizeText,
                Helper.GetFileSize((int)info.Length));
        }
        #endregion

        #region watcher_Changed()
        /// <summary>
        /// EventHandler zur Überwachung von Änderungen am Dateisystem.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// eventargs sind Pfad der geänderten Datei.
        /// </param>
        private void watcher_Changed(object sender, FileSystemEventArgs e)
        {
            // zuerst last change Nachricht aktualisieren.
            setLastChangeTimeStamp(DateTime.Now);

            // Änderungsbaustelle...
            new Thread(this.readFile).Start();
        }
        #endregion

        #region setLastChangeTimeStamp()
        /// <summary>
        /// Setzt die letzte Änderung in die ToolStripLabelLastChange.
        /// </summary>
        /// <param name="timeStamp">
        /// Zeitstempel der Änderung.
        /// </param>
        private void setLastChangeTimeStamp(DateTime timeStamp)
        {
            // The watcher raises its event on a pool thread, so the label update is marshalled to
            // the UI thread.
            if (this.InvokeRequired)
            {
                Invoke(new SetLastChangeTimeStampCallBack(this.setLastChangeTimeStamp), new object[] { timeStamp });
                return;
            }

            // The shown time is the file's own last write time, not the timeStamp argument.
            this.toolStripLabelLastChange.Text = string.Format(
                CultureInfo.CurrentCulture,
                "{0}: {1}",
                this.lastChangeText,
                File.GetLastWriteTime(this.path).ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture));
        }
        #endregion

        #region readFile()
        /// <summary>
        /// Liest die Datei zeilenweise ein.
        /// </summary>
        private void readFile()
        {
            try
            {
                lock (this.criticalSection)
                {
                    addFileSize();
                    List<long> rowOffsetListCache = new List<long>();
                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    this.doRead = true;

                    // kein Scheissen! Das File kann gelöscht/umbenannt/verschoben sein.
                    // https://msdn.microsoft.com/de-de/library/system.io.filestream.length.aspx
                    // " Gibt die Länge eines Datenstroms in Bytes an."
                    if (this.offset > this.streamReaderRead.BaseStream.Length)
                    {
                        this.streamReaderRead.BaseStream.Position = this.streamReaderRead.BaseStream.Length;
                    }
                    else
                    {
                        this.streamReaderRead.BaseStream.Position = this.offset; // weiter gehts...
                    }

                    // The loop ends at end of stream or when doRead is cleared by Stop or dispose.
                    // Any offsets gathered so far are still published after the loop.
                    while (!this.streamReaderRead.EndOfStream)
                    {
                        if (!this.doRead)
                        {
                            break;
                        }

                        // The offset is counted in bytes, not chars, because readRow later sets
                        // BaseStream.Position directly. Each char adds its encoded size: for
                        // example, 3 ASCII chars "ab\n" read from offset 0 add 1+1+1 = 3.
                        char[] buffer = new char[bufferSize];
                        int readCount = this.streamReaderRead.ReadBlock(buffer, 0, bufferSize);
                        int currBytes = 0;

                        for (int i = 0; i < readCount; i++)
                        {
                            char currChar = buffer[i];

                            // byteCount of -1 means the encoding has no fixed width, so each char
                            // is sized through the lookup cache instead.
                            if (this.byteCount != -1)
                            {
                                currBytes += this.byteCount;
                            }
                            else
                            {
                                currBytes += getCharByteCount(currChar);
                            }

                            // A line ends at '\n', or at a '\r' not followed by '\n' in the same
                            // buffer. This way "\r\n" counts once, at its '\n'. The stored value
                            // is the byte offset where the next line starts. For example, with
                            // "ab\r\ncd\n" in ASCII from offset 0, the entries are 4 and 7.
                            int nextCharPos = i + 1;
                            if (currChar == '\n' || (currChar == '\r' && nextCharPos < buffer.Length
                                && buffer[nextCharPos] != '\n')) // Liste enthält offset wo eine Zeile endet und danach wieder neu beginnt.
                            {
                                rowOffsetListCache.Add(this.offset + currBytes);
                            }
                        }

                        // offset moves forward by the bytes of this whole block, so offsets in the
                        // next block continue from here.
                        this.offset += currBytes;

                        // New offsets go into the shared list at most about every 100 ms. The UI
                        // timer then sees the list grow in steps during a long initial read
                        // instead of only at the end.
                        if (sw.ElapsedMilliseconds > 100)
                        {
                            // rowOffsetList is locked only for the append and for Clear. The UI
                            // thread reads it without this lock, so readers must tolerate it
                            // growing.
                            lock (this.rowOffsetList)
                            {
                                this.rowOffsetList.AddRange(rowOffsetListCache);
                                rowOffsetListCache.Clear();
                                sw.Reset();
                                sw.Start();
                            }
                        }
                    }

                    // Whatever is left from the last partial interval is published here. Without
                    // this step, the final lines of a read would only appear after the next
                    // change.
                    if (rowOffsetListCache.Count > 0)
                    {
                        lock (this.rowOffsetList)
                        {
                            this.rowOffsetList.AddRange(rowOffsetListCache);
                        }
                    }

                    // The next read starts from the stream position reached here.
                    this.offset = this.streamReaderRead.BaseStream.Position;
                }
            }
            catch (Exception ex)
            {
                setErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Ermittelt die Anzahl der Bytes eines Zeichens und speichert diese für den späteren Gebrauch.
        /// Dadurch können die Bytes von Zeile zu Zeile hochgezählt werden.
        /// </summary>
        private void setByteCount()
        {
            // Single-byte encodings are always 1 byte per char, so no per-char lookup is needed.
            if (this.fileEncoding.IsSingleByte)
            {
                // bei ascii ein Byte, hardcoded, um nicht die lookup table zu benutzen.
                this.byteCount = 1;
                return;
            }

            // Encodings are compared by EncodingName, so any encoding that reports the same name
            // as UTF-16 LE is also treated as a fixed 2 bytes per char.
            if (this.fileEncoding.EncodingName == Encoding.Unicode.EncodingName)
            {
                // bei Unicode 2 Bytes, also hardcoded, um nicht die lookup table zu benutzen.
                this.byteCount = 2;
                return;
            }

            // UTF-32 is treated as a fixed 4 bytes per char, compared by name like the case above.
            if (this.fileEncoding.EncodingName == Encoding.UTF32.EncodingName)
            {
                // bei utf32 sind es 4 Bytes, also hardcoded, um nicht die lookup table zu benutzen.
                this.byteCount = 4;
                return;
            }

            // Bytes pro Zeichen.
            this.byteCount = -1; // Flag setzen, damit bei jedem Zeichen die Bytes ermittelt werden vorher aber der Cache genutzt wird.
        }

        /// <summary>
        /// Ermittelt die Anzahl der byte des Strings bzw. der Zeile.
        /// </summary>
        /// <param name="sign">
        /// Das Zeichen welches die Anzahl der Bytes nach Encoding liefern soll.
        /// </param>
        /// <returns>
        /// Anzahl der Bytes.
        /// </returns>
        private int getCharByteCount(char sign)
        {
            // ermittle zuerst, ob der cache bereits die daten hat
            byte cache = this.charByteCountArray[sign];
            if (cache != 0)
            {
                return cache;
            }

            // ok, cache noch nicht befüllt, also daten ermitteln.
            byte ret = (byte)this.fileEncoding.GetByteCount(new char[] { sign });
            this.charByteCountArray[sign] = ret;

            return ret;
        }
        #endregion

        #region createListViewItem()
        /// <summary>
        /// Erstellt ein ListViewItem aus der Message.
        /// </summary>
        /// <param name="message">
        /// Logmessage.
        /// </param>
        /// <param name="lineNumber">
        /// Nummer der Zeile.
        /// </param>
        /// <returns>
        /// ListViewItem zum anzeigen.
        /// </returns>
        private ListViewItem createListViewItem(string message, long lineNumber)
        {
            // Sub-item order is fixed: 0 line number, 1 timestamp, 2 level, 3 message. Both the
            // timestamp path and createEntryWithoutTimeStamp add exactly three sub-items, so index
            // 3 exists for setKeyWordColor and the search colouring.
            ListViewItem item = new ListViewItem();
            item.UseItemStyleForSubItems = false;
            item.SubItems[0].Text = lineNumber.ToString(CultureInfo.CurrentCulture);

            bool timeStampIsFound = false;

            // siehe hier für zeit: http://msdn.microsoft.com/en-us/library/8kb3ddd4%28v=vs.100%29.aspx
            for (int i = 0; i < this.timeStampFormats.Length; i++)
            {
                string timeStampFormat      = this.timeStampFormats[i];
                int currentTimeStampLength  = timeStampFormat.Length;

                // kann das hier rein??
                if (message.Length > currentTimeStampLength)
                {
                    // zeitstempel im log ermitteln und prüfen, ob in unseren format vorhanden ist.
                    string timeStampText = message.Substring(0, currentTimeStampLength).Trim();
                    DateTime timeStamp;
                    // Parsing uses InvariantCulture, so month names and separators in the
                    // configured formats follow invariant rules whatever the user's culture is.
                    if (DateTime.TryParseExact(
                        timeStampText,
                        timeStampFormat,
                        CultureInfo.InvariantCulture,
                        DateTimeStyles.None,
                        out timeStamp))
                    {
                        // alles formatieren, siehe auch http://msdn.microsoft.com/de-de/library/system.windows.forms.listviewitem.aspx

                        // valider zeitstempel gefunden...
                        timeStampIsFound = true;

                        // TimeStamp
                        item.SubItems.Add(new ListViewItem.ListViewSubItem(item, timeStampText));

                        // debuglevel
                        // zuerst level (alle durchgehen, ob vorhanden)
                        DebugLevel individualDebugLevel = this.createDebugLevel(
                            message.Substring(currentTimeStampLength, message.Length - currentTimeStampLength).Trim(),
                            lineNumber);

                        ListViewItem.ListViewSubItem subItemDebugLevel = new ListViewItem.ListViewSubItem(item, individualDebugLevel.Name);

                        subItemDebugLevel.BackColor = ColorTranslator.FromHtml(individualDebugLevel.Color);
                        item.SubItems.Add(subItemDebugLevel);

                        // und jetzt noch die Logmeldung
                        string log = string.Empty;
                        // When a level is found, the level name and the 2 chars around it are cut
                        // from the line. For example, with a 19-char timestamp and level "INFO",
                        // the message starts at char 19+4+2 = 25 before trimming.
                        if (individualDebugLevel.Name != None)
                        {
                            log = message.Substring(
                                currentTimeStampLength + individualDebugLevel.Name.Length + 2,
                                message.Length - currentTimeStampLength - individualDebugLevel.Name.Length - 2).Trim();
                        }
                        else
                        {
                            // With no known level, everything after the timestamp is taken as the
                            // message.
                            log = message.Substring(
                                currentTimeStampLength,
                                message.Length - currentTimeStampLength).Trim();
                        }

                        ListViewItem.ListViewSubItem subItemLog = new ListViewItem.ListViewSubItem(item, log);

                        item.SubItems.Add(subItemLog);

                        // Farbkombination Zeitstempel füllen
                        item.SubItems[1].ForeColor = Color.Maroon;

                        // done
                        break;
                    }
                }
            }

            // Lines without a matching timestamp still get three sub-items, so the column layout
            // stays the same for every row.
            if (!timeStampIsFound)
            {
                // oh, noch unbekannte verfahren...
                createEntryWithoutTimeStamp(item, message, lineNumber);
            }

            // durchgehe alle keyword und setze verschiedene Logmeldungsfarben.
            setKeyWordColor(item.SubItems[3]);

            return item;
        }

        /// <summary>
        /// Markiert die Logmeldung nach allen Farben von keywords.
        /// </summary>
        /// <param name="logSubItem">
        /// Logmeldung.
        /// </param>
        private void setKeyWordColor(ListViewItem.ListViewSubItem logSubItem)
        {
            // Matching is case-insensitive through upper-casing both sides with invariant rules.
            // The first configured keyword that matches sets the colour, so config order decides
            // which wins.
            string log = logSubItem.Text.ToUpperInvariant();
            for (int i = 0; i < this.config.Keywords.Count; i++)
            {
                Keyword keyword = this.config.Keywords[i];

                if (log.Contains(keyword.Name.ToUpperInvariant()))
                {
                    logSubItem.ForeColor = ColorTranslator.FromHtml(keyword.Color);
                    return;
                }
            }
        }
        #endregion

        #region MarkLine()         
        /// <summary>
        /// Markiert die übergebene Zeile und scrollt zu ihr.
        /// </summary>
        /// <param name="line">
        /// Zeile, welche markiert werden soll.
        /// </param>
        public void MarkLine(long line)
        {
            this.diffLine = line;
            // The long line number is cast to int, as ListView indices are int, and it must lie
            // inside VirtualListSize or the indexer throws.
            this.listViewLog.Items[(int)this.diffLine].EnsureVisible();
            this.listViewLog.Invalidate();
        }
        #endregion

        #region nicht erkannt                  
        /// <summary>
        /// Erstellt einen Eintrag, in dem kein Debuglevel und Zeitstempel erkannt wurde.
        /// </summary>
        /// <param name="owner">
        /// Das zugehörige Item.
        /// </param>
        /// <param name="message">
        /// Nachricht.
        /// </param>
        /// <param name="lineNumber">
        /// Position in der Datei.
        /// </param>
        private void createEntryWithoutTimeStamp(ListViewItem owner, string message, long lineNumber)
        {
            // TimeStamp
            owner.SubItems.Add(new ListViewItem.ListViewSubItem(owner, string.Empty));

            // debugLevel
            DebugLevel individualDebugLevel = this.createDebugLevel(message.Trim(), lineNumber);
            ListViewItem.ListViewSubItem subItemDebugLevel = new ListViewItem.ListViewSubItem(owner, individualDebugLevel.Name);
            subItemDebugLevel.BackColor = ColorTranslator.FromHtml(individualDebugLevel.Color);
            owner.SubItems.Add(subItemDebugLevel);

            // Log
            owner.SubItems.Add(new ListViewItem.ListViewSubItem(owner, message.Replace(individualDebugLevel.Name, string.Empty).Trim()));
        }
        #endregion

        #region Events
        #region updateTimer_Tick()
        /// <summary>
        /// Aktualisiert die ListView-Ereignisanzeige.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Eventargs sind nicht vorhanden.
        /// </param>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // While paused, readFile keeps indexing in the background. Only the list size stops
            // growing, and it catches up in one step when resumed.
            if (!this.callLog)
            {
                // prüfung, ob ereignisanzeige weiter dargestellt werden soll.
                return;
            }

            // The list size only follows growth. After Clear, lastLogMessageCount is 0 again, so
            // the next read shows up here.
            if (this.rowOffsetList.Count > this.lastLogMessageCount)
            {
                try
                {
                    this.lastLogMessageCount = this.rowOffsetList.Count;
                    this.listViewLog.VirtualListSize = this.rowOffsetList.Count;

                    if (this.listViewLog.Items.Count > 0)
                    {
                        // Each time the list grows it scrolls to the last row, which keeps the
                        // view following the end of the file.
                        this.listViewLog.EnsureVisible(this.listViewLog.VirtualListSize - 1);
                    }
                }
                catch
                {
                    // ignoriere exceptions.
                }
            }
        }
        #endregion

        #region listView_retreiveVirtualItem()
        /// <summary>
        /// Diese Methode holt die Zeilen der Datei, welche im Textfeld angezeigt werden sollen bzw.
        /// sind auf Anfrage bereits im Speicher ;-)
        /// </summary>
        /// <param name="sender">
        /// Sender.
        /// </param>
        /// <param name="e">
        /// Eventargs.
        /// </param>
        private void listView_retreiveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // The row is read from disk each time the ListView asks for it, through its byte
            // offset. Nothing but the offsets is kept in memory.
            if (e.ItemIndex >= 0 && e.ItemIndex <= this.rowOffsetList.Count)
            {
                // existierendes Item holen.
                string row = this.readRow(this.rowOffsetList[e.ItemIndex]);
                // The item index is used as the line number, so numbering starts at 0 and restarts
                // after Clear.
                e.Item = this.createListViewItem(row, e.ItemIndex);

                // initial preparation
                if (this.searchengine.IsSearching)
                {
                    this.setListViewItemBackColor(e.Item, this.toolStripComboBoxTextSearch.Text);
                }
                else
                {
                    // dann alles wieder zurücksetzen...
                    e.Item.BackColor = Color.AntiqueWhite;
                }

                // ermittle ob das file geändert wurde
                if (this.diffLine != -1)
                {
                    if (this.diffLine == e.ItemIndex)
                    {
                        e.Item.SubItems[0].BackColor = this.searchengine.SearchResultColor;
                        e.Item.SubItems[1].BackColor = this.searchengine.SearchResultColor;
                        e.Item.SubItems[2].BackColor = this.searchengine.SearchResultColor;
                        e.Item.SubItems[3].BackColor = this.searchengine.SearchResultColor;
                    }
                }
            }
        }
        #endregion

        #region readRow()
        /// <summary>
        /// Liest eine Zeile anhand des Offsets ein.
        /// </summary>
        /// <param name="rowOffset">
        /// Zeilenoffset in der Datei.
        /// </param>
        /// <returns>
        /// Logmessage.
        /// </returns>
        private string readRow(long rowOffset)
        {
            // Each call opens its own stream, so rows can be fetched on the UI or search thread
            // without touching the reader that readFile advances.
            using (FileStream fileStream = new FileStream(this.path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                StreamReader streamReader = new StreamReader(fileStream, this.fileEncoding);
                streamReader.BaseStream.Position = rowOffset;

                string row = streamReader.ReadLine();

                // ReadLine returns null at end of stream. The last offset, stored after a trailing
                // newline, points at the file end and so yields an empty row until more text is
                // written.
                if (row == null)
                {
                    row = string.Empty;
                }

                return row;
            }
        }
        #endregion

        #region Menü Events
        #region toolStripButtonPause_Click()
        /// <summary>
        /// Pausiert das nachtragen alle Zeilen der Datei in die Ereignisdatei.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Attribute des Events.
        /// </param>
        private void toolStripButtonPause_Click(object sender, EventArgs e)
        {
            // Pause only toggles the timer-driven list refresh. Reading and indexing go on.
            this.callLog = !this.callLog;

            if (this.callLog)
            {
                this.toolStripButtonPause.Text = Properties.Resources.AA_CHILD_TT_PAUSE;
                this.toolStripButtonPause.Image = Properties.Resources.history_edit_24x24;
            }
            else
            {
                this.toolStripButtonPause.Text = Properties.Resources.AA_CHILD_TT_START;
                this.toolStripButtonPause.Image = Properties.Resources.history_24x24;
            }
        }
        #endregion

        #region toolStripButtonClear_Click()
        /// <summary>
        /// Entfernt alle Zeilen der Datei in die Ereignisdatei.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Attribute des Events.
        /// </param>
        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            this.richTextBoxLogDetail.Clear();

            /************
             * AN DIESER STELLE MÜSSEN ALLE DATEN NEU INITIALISIERT SEIN
             *
             * ANSONSTEN GIBT ES EXCEPTIONS BEIM FETCHEN VON ITEMS ANHAND
             * DES INDEXES.
             *
             * NICHT LÖSCHEN SONDERN NEU INITIALISIEREN.
             ***********/
            // Der letzte Offset ist der Anfang der nächsten Zeile; ohne ihn würde jede neue Zeile
            // unter dem Index der vorigen angezeigt.
            // Locked like the reader thread's append.
            lock (this.rowOffsetList)
            {
                long nextRowOffset = this.rowOffsetList[this.rowOffsetList.Count - 1];
                this.rowOffsetList.Clear();
                this.rowOffsetList.Add(nextRowOffset);
            }
            this.lastLogMessageCount = 0;
            this.listViewLog.VirtualListSize = 0;
        }
        #endregion

        #region toolStripButtonStop_Click()
        /// <summary>
        /// Beendet das lesen einer Datei.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Attribute des Events.
        /// </param>
        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            // Stop only ends the read in progress. The next watcher event starts reading again and
            // sets doRead back to true.
            this.doRead = false;
        }
        #endregion
        #endregion

        #region toolStripButtonSearch_Click()
        /// <summary>
        /// Startet die Suche im Listview.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Eventargs sind nicht vorhanden.
        /// </param>
        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The old highlights and the search flag are reset and the list refreshed before
                // the new text is checked. An empty or invalid pattern thus leaves no search
                // active.
                this.searchengine.ClearHighlightedText();

                // die Such- und Diff-Ausgabe deaktivieren
                this.searchengine.IsSearching = false;

                this.toolStripStatusLabelError.Text = string.Empty;

                // Liste aktualisieren, falls durch die Suche auch die farben gecached wurden
                this.listViewLog.Refresh();

                // The pattern is checked and stored as typed, as matching (with IgnoreCase) uses
                // it; upper-casing it would turn escapes such as \d into \D.
                string searchText = this.toolStripComboBoxTextSearch.Text;
                if (!string.IsNullOrEmpty(searchText))
                {
                    if (Helper.CheckRegExIsValid(searchText))
                    {
                        if (!this.toolStripComboBoxTextSearch.Items.Contains(searchText))
                        {
                            this.toolStripComboBoxTextSearch.Items.Add(searchText);
                            this.toolStripComboBoxTextSearch.AutoCompleteCustomSource.Add(searchText);
                        }

                        this.toolStripStatusLabelError.Text = string.Empty;
                        this.searchengine.IsSearching = true;
                        this.diffLine = -1;
                        this.listViewLog.Refresh();
                    }
                    else
                    {
                        this.toolStripStatusLabelError.Text = string.Format(
                            CultureInfo.CurrentCulture,
                            "{0} {1}",
                            DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture),
                            "RegEx invalid.");
                    }
                }
            }
            catch (Exception ex)
            {
                this.setErrorMessage(ex.Message);
            }
        }
        #endregion

        #region toolStripButtonSearchStep_Click()
        /// <summary>
        /// Ermöglicht zeilenweise durch die Ereignisanzeige zu navigieren basierend auf einer Suche mit regulärem Ausdruck.
        /// Die Navigation startet bei der aktuell ausgewählten Zeile bzw. ab der ersten Zeile wenn keine Zeile ausgewählt ist.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// EventArgs-Objekt das die Eventdaten enthält.
        /// </param>
        private void toolStripButtonSearchStep_Click(object sender, EventArgs e)
        {
            this.listViewLog.SelectedIndices.Clear();

            string searchText = this.toolStripComboBoxTextSearch.Text;
            if (!string.IsNullOrEmpty(searchText))
            {
                if (Helper.CheckRegExIsValid(this.toolStripComboBoxTextSearch.Text))
                {
                    // Clearing DoStepSearch and waiting 100 ms gives a step search still running
                    // on its thread time to see the flag and leave its loop before the flag is set
                    // again.
                    this.searchengine.DoStepSearch = false;
                    Thread.Sleep(100);
                    this.searchengine.DoStepSearch = true;

                    // Only a new pattern restarts at row 0. Pressing again with the same pattern
                    // goes on from the row after the last hit.
                    if (this.searchengine.LastStepSearchValue != searchText)
                    {
                        // neuer Suchwert -> von vorne beginnen
                        this.searchengine.LastStepSearchValue = searchText;
                        this.searchengine.LastSearchStepIndex = 0;

                        if (!this.toolStripComboBoxTextSearch.Items.Contains(searchText))
                        {
                            this.toolStripComboBoxTextSearch.Items.Add(searchText);
                            this.toolStripComboBoxTextSearch.AutoCompleteCustomSource.Add(searchText);
                        }
                    }

                    // The button stays disabled until a hit is marked or the wrap message is
                    // shown, so only one step search runs at a time.
                    this.toolStripButtonSearchStep.Enabled = false;
                    this.toolStripStatusLabelError.Text = string.Format(
                        CultureInfo.CurrentCulture,
                        "Die Suche beginnt bei Zeile: {0}",
                        this.searchengine.LastSearchStepIndex);

                    // Rows are read from disk one by one on a worker thread, so the UI stays
                    // responsive on large files.
                    new Thread(this.searchNextStepValue).Start();
                }
                else
                {
                    this.toolStripStatusLabelError.Text = string.Format(
                        CultureInfo.CurrentCulture,
                        "{0} {1}",
                        DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture),
                        "RegEx invalid.");
                }
            }
            else
            {
                // alle Suchen schließen...
                this.toolStripButtonSearchDelete.PerformClick();
            }
        }

        /// <summary>
        /// Ermöglicht zeilenweise durch die Ereignisanzeige zu navigieren basierend auf einer Suche mit regulärem Ausdruck.
        /// Die Navigation startet bei der aktuell ausgewählten Zeile bzw. ab der ersten Zeile wenn keine Zeile ausgewählt ist.
        /// </summary>
        private void searchNextStepValue()
        {
            // zeilenweise weitermachen... UI bleibt dann relativ frei.
            for (int i = this.searchengine.LastSearchStepIndex; i < this.rowOffsetList.Count; i++)
            {
                if (this.searchengine.DoStepSearch)
                {
                    string row = this.readRow(this.rowOffsetList[i]);

                    if (Regex.IsMatch(row, this.searchengine.LastStepSearchValue, RegexOptions.IgnoreCase))
                    {
                        this.markStepSearchResult(i);

                        MatchCollection matches = Regex.Matches(
                            row,
                            this.searchengine.LastStepSearchValue,
                            RegexOptions.IgnoreCase);
                        for (int j = 0; j < matches.Count; j++)
                        {
                            this.searchengine.SearchInDetails(matches[j].Value);
                        }

                        // The next step starts after this hit. Setting the index after each row
                        // also records progress when DoStepSearch is cleared. A hit, even on the
                        // last row, is no wrap, so the check below is skipped.
                        this.searchengine.LastSearchStepIndex = i + 1;
                        return;
                    }
                    else
                    {
                        this.searchengine.LastSearchStepIndex = i + 1;
                    }
                }
                else
                {
                    // die nächste Suche beginnt wieder bei Null
                    this.searchengine.LastSearchStepIndex = 0;
                    break;
                }
            }

            // Reaching the end with no further hit wraps the search back to row 0 and shows a
            // notice.
            if (this.searchengine.LastSearchStepIndex == this.rowOffsetList.Count)
            {
                // die nächste Suche beginnt wieder bei Null, denn es ist alles durchsucht worden
                this.searchengine.LastSearchStepIndex = 0;
                this.displayWarnMessage();
            }
        }

        /// <summary>
        /// Zeigt eine Warnmeldung bzw. Informationsmeldung an, dass die Suche wieder am Anfang beginnt.
        /// </summary>
        private void displayWarnMessage()
        {
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(this.displayWarnMessage));
                return;
            }

            // Enabling the button here ends the step search started in
            // toolStripButtonSearchStep_Click.
            this.toolStripButtonSearchStep.Enabled = true;
            MessageBox.Show(this, "Die Suche beginnt wieder von vorne.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Markiert die im ListView gefundene Zeile mit dem selektierten Wert.
        /// </summary>
        /// <param name="index">
        /// Index der Zeile, die gefunden wurde.
        /// </param>
        private void markStepSearchResult(int index)
        {
            if (this.listViewLog.InvokeRequired)
            {
                this.listViewLog.Invoke(new SetStepSearchResultCallBack(this.markStepSearchResult), new object[] { index });
                return;
            }

            // The shown number is LastSearchStepIndex, which still holds the hit row here;
            // searchNextStepValue moves it one past the hit once this returns.
            this.toolStripStatusLabelError.Text = string.Format(
                CultureInfo.CurrentCulture,
                "Suchtreffer bei Zeile: {0}",
                this.searchengine.LastSearchStepIndex);
            this.toolStripButtonSearchStep.Enabled = true;
            // Selecting the row raises ItemSelectionChanged, which fills the detail pane before
            // the matches are highlighted there.
            this.listViewLog.Items[index].Selected = true;
            this.listViewLog.EnsureVisible(index);
            this.listViewLog.Focus();
        }
        #endregion

        #region toolStripButtonSearchDelete_Click()
        /// <summary>
        /// Beendet die Suche im Listview.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Eventargs sind nicht vorhanden.
        /// </param>
        private void toolStripButtonSearchDelete_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabelError.Text    = "Die Suche wurde beendet.";
            this.toolStripButtonSearchStep.Enabled = true;
            this.toolStripComboBoxTextSearch.Text  = string.Empty;
            this.listViewLog.SelectedIndices.Clear();
            this.searchengine.LastSearchStepIndex  = 0;
            this.searchengine.DoStepSearch         = false;
            this.searchengine.LastStepSearchValue  = string.Empty;

            this.toolStripStatusLabelError.Text = string.Empty;
            this.searchengine.ClearHighlightedText();

            // die Such- und Diff-Ausgabe deaktivieren
            this.searchengine.IsSearching = false;

            this.toolStripStatusLabelError.Text = string.Empty;

            // Liste aktualisieren, falls durch die Suche auch die farben gecached wurden
            this.listViewLog.Refresh();
        }
        #endregion

        #region textBoxSearchText_KeyDown()
        /// <summary>
        /// Startet die Suche im Listview, wenn die Return-Taste im Textfeld gedrückt wird.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Eventargs sind nicht vorhanden.
        /// </param>
        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.toolStripButtonSearch.PerformClick();
            }
        }
        #endregion

        #region formChildLog_KeyPress()
        /// <summary>
        /// Event schließt des Kindfenster durch Taste 'Escape'.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Eingedrückte Tastencode.
        /// </param>
        private void formChildLog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so this works from any child control.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        #region listViewLog_KeyDown()
        /// <summary>
        /// Event für das 'HotKey' für die Suche['F3'].
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Eingedrückte Taste.
        /// </param>
        private void listViewLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                // wichtig, dann kann direkt von oben 2x gesucht werden ohne maus :-)
                this.toolStripButtonSearchStep.PerformClick();
            }
        }
        #endregion

        #region setListViewItemBackColor()
        /// <summary>
        /// Setzt die Farbe des übergebenen Items, wenn die Suchbedingungen erfüllt ist.
        /// </summary>
        /// <param name="item">
        /// Zeile welche eingefärbt werden soll anhand SearchText.
        /// </param>
        /// <param name="searchText">
        /// Der im ToolBar-Button zum suchenlassen eingegebene Text
        /// </param>
        private void setListViewItemBackColor(ListViewItem item, string searchText)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "Item darf nicht null sein.");
            }

            if (searchText == null)
            {
                throw new ArgumentNullException("searchText", "SearchText darf nicht null sein.");
            }

            // Only the message column is matched. Level cell 2 keeps its level colour, and a miss
            // only resets the whole item's background.
            if (Regex.IsMatch(item.SubItems[3].Text, searchText, RegexOptions.IgnoreCase))
            {
                item.SubItems[0].BackColor = this.searchengine.SearchResultColor;
                item.SubItems[1].BackColor = this.searchengine.SearchResultColor;
                item.SubItems[3].BackColor = this.searchengine.SearchResultColor;
                this.toolStripStatusLabelError.ForeColor = Color.Black;
                this.toolStripStatusLabelError.Text = string.Format(
                    CultureInfo.CurrentCulture,
                    "{0} {1}",
                    DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture),
                    Properties.Resources.AA_CHILD_SEARCH_I);
            }
            else
            {
                // dann alles wieder zurücksetzen...
                item.BackColor = Color.AntiqueWhite;
            }
        }
        #endregion

        #region listViewLog_ItemSelectionChanged()
        /// <summary>
        /// Item wird selected markiert.
        /// </summary>
        /// <param name="sender">
        /// Sender des Events.
        /// </param>
        /// <param name="e">
        /// Eventargs.
        /// </param>
        private void listViewLog_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                this.richTextBoxLogDetail.Clear();

                // The detail text is the message followed by two line breaks.
                // Helper.FormatXmlMessage gets it after the line number header.
                string message = string.Format(
                    CultureInfo.CurrentCulture,
                    "{0} {1}{1}",
                    e.Item.SubItems[3].Text,
                    Environment.NewLine);

                Helper.AppendColoredText(this.richTextBoxLogDetail, Color.Maroon, e.Item.SubItems[0].Text);
                this.richTextBoxLogDetail.AppendText(Environment.NewLine);
                this.richTextBoxLogDetail.AppendText(Environment.NewLine);
                Helper.AppendColoredText(this.richTextBoxLogDetail, Color.Black, Helper.FormatXmlMessage(message));

                // die gefundenen Suchworte im Text finden und markieren
                if (this.searchengine.IsSearching && e.Item.SubItems[3].BackColor == this.searchengine.SearchResultColor)
                {
                    MatchCollection matches = Regex.Matches(e.Item.SubItems[3].Text, this.toolStripComboBoxTextSearch.Text, RegexOptions.IgnoreCase);
                    for (int i = 0; i < matches.Count; i++)
                    {
                        this.searchengine.SearchInDetails(matches[i].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                this.setErrorMessage(ex.Message);
            }
        }
        #endregion
        #endregion

        #region createDebugLevel()
        /// <summary>
        /// Gibt den Debuglevel anhand der Message im Code an.
        /// </summary>
        /// <param name="message">
        /// Gesamte Logmeldung.
        /// </param>
        /// <param name="lineNumber">
        /// Zeile im File.
        /// </param>
        /// <returns>
        /// Debuglevel.
        /// </returns>
        public DebugLevel createDebugLevel(string message, long lineNumber)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message", "Message darf nicht null sein.");
            }

            for (int i = 0; i < this.config.DebugLevel.Count; i++)
            {
                DebugLevel debugLevel = this.config.DebugLevel[i];

                // A level counts only as the first word, followed by a space or tab and compared
                // case-insensitively. "INFO:" therefore does not match "INFO". The first level in
                // config order that matches wins.
                if (message.StartsWith(
                        string.Format(CultureInfo.CurrentCulture, "{0} ", debugLevel.Name),
                        StringComparison.OrdinalIgnoreCase) ||
                    message.StartsWith(
                        string.Format(CultureInfo.CurrentCulture, "{0}\t",debugLevel.Name),
                        StringComparison.OrdinalIgnoreCase))
                {
                    // The notification runs every time a row with this level is built. Rows are
                    // rebuilt on scroll and refresh, so it fires again then.
                    if (debugLevel.Notification)
                    {
                        // nur bei einer meldung benachrichtigung auslösen.
                        this.setNotification(debugLevel.Name , lineNumber.ToString(CultureInfo.InvariantCulture), debugLevel.Color);
                    }

                    return debugLevel;
                }
            }

            // Lines with no configured level get the "---" pseudo level. createListViewItem checks
            // for it by name to skip cutting a level from the message.
            return new DebugLevel(None, "#F2EDD8", false);
        }
        #endregion

        #region setErrorMessage()
        /// <summary>
        /// Setzt eine Fehlermeldung.
        /// </summary>
        /// <param name="message">
        /// Fehlermeldung.
        /// </param>
        private void setErrorMessage(string message)
        {
            // Error messages may come from reader and search threads, so they are marshalled to
            // the UI thread.
            if (this.InvokeRequired)
            {
                Invoke(new SetErrorMessageCallBack(this.setErrorMessage), new object[] { message });
                return;
            }

            message = string.Format(
                CultureInfo.CurrentCulture,
                "{0} {1}",
                DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture),
                    message);

            this.toolStripStatusLabelError.Text = message;
        }
        #endregion

        #region setNotification()
        /// <summary>
        /// Setzt eine Fehlermeldung.
        /// </summary>
        /// <param name="notification">
        /// Fehlermeldung.
        /// </param>
        /// <param name="line">
        /// Zeile welche die Notification ausgelöst hat.
        /// </param>
        /// <param name="color">
        /// Farbe der Meldung.
        /// </param>
        private void setNotification(string notification, string line, string color)
        {
            if (this.InvokeRequired)
            {
                Invoke(new SetErrorMessageCallBack(this.setErrorMessage), new object[] { notification, line });
            }

            // The placeholders are numbered out of order on purpose: the text reads "[name]
            // NOTIFICATION --> [line] [time]".
            string message = string.Format(
                CultureInfo.CurrentCulture,
                "[{2}] NOTIFICATION --> [{0}] [{1}] ",
                line,
                DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture),
                    notification);

            this.toolStripStatusLabelError.Text = message;
            this.toolStripStatusLabelError.ForeColor = ColorTranslator.FromHtml(color);
        }
        #endregion

        #region ChildState
        /// <summary>
        /// Holt den ChildState und Verwaltet die Configuration.
        /// </summary>
        public ChildState ChildState
        {
            get
            {
                ChildState childState = new ChildState
                {
                    WidthColumn1 = this.listViewLog.Columns[0].Width,
                    WidthColumn2 = this.listViewLog.Columns[1].Width,
                    WidthColumn3 = this.listViewLog.Columns[2].Width,
                    WidthColumn4 = this.listViewLog.Columns[3].Width,
                    SplitterDistance = this.splitContainer1.SplitterDistance
                };

                return childState;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", "childState darf nicht null sein.");
                }

                // Widths and splitter distance are restored in the same order that the getter
                // saves them. The value must come from this getter's layout with four columns.
                this.listViewLog.Columns[0].Width = value.WidthColumn1;
                this.listViewLog.Columns[1].Width = value.WidthColumn2;
                this.listViewLog.Columns[2].Width = value.WidthColumn3;
                this.listViewLog.Columns[3].Width = value.WidthColumn4;
                this.splitContainer1.SplitterDistance = value.SplitterDistance;
            }
        }
        #endregion

        private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonPause.PerformClick();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonClear.PerformClick();
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonStop.PerformClick();
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu strip is hidden and its items act only as shortcuts. Ctrl+F just moves
            // focus into the search box.
            toolStripComboBoxTextSearch.Focus();
        }

        #region Delegaten
        /// <summary>
        /// Delegat dient zur Fehleranzeige.
        /// </summary>
        /// <param name="message">
        /// Message welche angzeigt werden soll.
        /// </param>
        private delegate void SetErrorMessageCallBack(string message);

        /// <summary>
        /// Delegat zum setzen der letzten Änderung.
        /// </summary>
        /// <param name="timeStamp">
        /// TimeStamp welcher angezeigt werden soll.
        /// </param>
        private delegate void SetLastChangeTimeStampCallBack(DateTime timeStamp);

        /// <summary>
        /// Delegat zum setzen der letzten Fehlermeldungen.
        /// </summary>
        /// <param name="notification">
        /// Die verursachende Meldung der Notification.
        /// </param>
        /// <param name="line">
        /// Zeilennummer der Zeile welche die Notification ausgelöst hat.
        /// </param>
        private delegate void SetNotificationCallBack(string notification, string line);

        /// <summary>
        /// Setzt den gefundenen Zeilenindex in den Suchnavigator.
        /// </summary>
        /// <param name="index">
        /// Index der Zeile im Listview, die im Suchnavigator angezeigt wird.
        /// </param>
        private delegate void SetStepSearchResultCallBack(int index);
        #endregion

        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // myDispose runs before the components are disposed, so reading stops and the streams
            // close while the ListView still exists to be reset; the finalizer leaves them alone.
            if (disposing)
            {
                this.myDispose();
            }
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChildLog));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelLastChange = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxTextSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchStep = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelEncoding = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelFileSize = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewLog = new System.Windows.Forms.ListView();
            this.Line = new System.Windows.Forms.ColumnHeader();
            this.TimeStamp = new System.Windows.Forms.ColumnHeader();
            this.debugLevel = new System.Windows.Forms.ColumnHeader();
            this.Log = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelError = new System.Windows.Forms.ToolStripStatusLabel();
            this.richTextBoxLogDetail = new System.Windows.Forms.RichTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPause,
            this.toolStripButtonClear,
            this.toolStripButtonStop,
            this.toolStripSeparator2,
            this.toolStripLabelLastChange,
            this.toolStripSeparator3,
            this.toolStripComboBoxTextSearch,
            this.toolStripButtonSearch,
            this.toolStripButtonSearchStep,
            this.toolStripButtonSearchDelete,
            this.toolStripSeparator1,
            this.toolStripLabelEncoding,
            this.toolStripSeparator4,
            this.toolStripLabelFileSize,
            this.toolStripSeparator5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1229, 31);
            this.toolStrip1.TabIndex = 43;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonPause
            // 
            this.toolStripButtonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPause.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPause.Image")));
            this.toolStripButtonPause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPause.Name = "toolStripButtonPause";
            this.toolStripButtonPause.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonPause.Text = "Pause";
            this.toolStripButtonPause.Click += new System.EventHandler(this.toolStripButtonPause_Click);
            // 
            // toolStripButtonClear
            // 
            this.toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClear.Image")));
            this.toolStripButtonClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonClear.Text = "Remove";
            this.toolStripButtonClear.Click += new System.EventHandler(this.toolStripButtonClear_Click);
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStop.Image")));
            this.toolStripButtonStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonStop.Text = "Stop";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabelLastChange
            // 
            this.toolStripLabelLastChange.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabelLastChange.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelLastChange.ForeColor = System.Drawing.Color.DimGray;
            this.toolStripLabelLastChange.Name = "toolStripLabelLastChange";
            this.toolStripLabelLastChange.Size = new System.Drawing.Size(204, 28);
            this.toolStripLabelLastChange.Text = "Last Change: dd.MM.yyyy HH:mm:ss";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripComboBoxTextSearch
            // 
            this.toolStripComboBoxTextSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolStripComboBoxTextSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.toolStripComboBoxTextSearch.BackColor = System.Drawing.Color.NavajoWhite;
            this.toolStripComboBoxTextSearch.MaxDropDownItems = 100;
            this.toolStripComboBoxTextSearch.Name = "toolStripComboBoxTextSearch";
            this.toolStripComboBoxTextSearch.Size = new System.Drawing.Size(200, 31);
            this.toolStripComboBoxTextSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearchText_KeyDown);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Image = global::TraceEye.Library.Properties.Resources.find_text_24x24;
            this.toolStripButtonSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonSearch.Text = "Search";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // toolStripButtonSearchStep
            // 
            this.toolStripButtonSearchStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearchStep.Image = global::TraceEye.Library.Properties.Resources.find_next_24x24;
            this.toolStripButtonSearchStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSearchStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearchStep.Name = "toolStripButtonSearchStep";
            this.toolStripButtonSearchStep.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonSearchStep.Click += new System.EventHandler(this.toolStripButtonSearchStep_Click);
            // 
            // toolStripButtonSearchDelete
            // 
            this.toolStripButtonSearchDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearchDelete.Image = global::TraceEye.Library.Properties.Resources.find_delete_24x24;
            this.toolStripButtonSearchDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSearchDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearchDelete.Name = "toolStripButtonSearchDelete";
            this.toolStripButtonSearchDelete.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonSearchDelete.Text = "toolStripButton1";
            this.toolStripButtonSearchDelete.Click += new System.EventHandler(this.toolStripButtonSearchDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabelEncoding
            // 
            this.toolStripLabelEncoding.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabelEncoding.ForeColor = System.Drawing.Color.DimGray;
            this.toolStripLabelEncoding.Name = "toolStripLabelEncoding";
            this.toolStripLabelEncoding.Size = new System.Drawing.Size(69, 28);
            this.toolStripLabelEncoding.Text = "ENCODING";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabelFileSize
            // 
            this.toolStripLabelFileSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabelFileSize.ForeColor = System.Drawing.Color.DimGray;
            this.toolStripLabelFileSize.Name = "toolStripLabelFileSize";
            this.toolStripLabelFileSize.Size = new System.Drawing.Size(55, 28);
            this.toolStripLabelFileSize.Text = "File Size:";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewLog);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.richTextBoxLogDetail);
            this.splitContainer1.Size = new System.Drawing.Size(1229, 556);
            this.splitContainer1.SplitterDistance = 346;
            this.splitContainer1.TabIndex = 45;
            // 
            // listViewLog
            // 
            this.listViewLog.BackColor = System.Drawing.Color.AntiqueWhite;
            this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Line,
            this.TimeStamp,
            this.debugLevel,
            this.Log});
            this.listViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.GridLines = true;
            this.listViewLog.Location = new System.Drawing.Point(0, 31);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(1229, 315);
            this.listViewLog.TabIndex = 42;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;
            this.listViewLog.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewLog_ItemSelectionChanged);
            this.listViewLog.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_retreiveVirtualItem);
            this.listViewLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewLog_KeyDown);
            // 
            // Line
            // 
            this.Line.Text = "Line";
            this.Line.Width = 65;
            // 
            // TimeStamp
            // 
            this.TimeStamp.Text = "TimeStamp";
            this.TimeStamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TimeStamp.Width = 181;
            // 
            // debugLevel
            // 
            this.debugLevel.Text = "Level";
            this.debugLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debugLevel.Width = 93;
            // 
            // Log
            // 
            this.Log.Text = "Message";
            this.Log.Width = 3038;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelError});
            this.statusStrip1.Location = new System.Drawing.Point(0, 184);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1229, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStripErrors";
            // 
            // toolStripStatusLabelError
            // 
            this.toolStripStatusLabelError.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelError.Name = "toolStripStatusLabelError";
            this.toolStripStatusLabelError.Size = new System.Drawing.Size(0, 17);
            // 
            // richTextBoxLogDetail
            // 
            this.richTextBoxLogDetail.BackColor = System.Drawing.Color.AntiqueWhite;
            this.richTextBoxLogDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxLogDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.richTextBoxLogDetail.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxLogDetail.Name = "richTextBoxLogDetail";
            this.richTextBoxLogDetail.ReadOnly = true;
            this.richTextBoxLogDetail.Size = new System.Drawing.Size(1229, 206);
            this.richTextBoxLogDetail.TabIndex = 44;
            this.richTextBoxLogDetail.Text = "";
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowMerge = false;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pauseToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.searchToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1229, 24);
            this.menuStrip1.TabIndex = 43;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // pauseToolStripMenuItem
            // 
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.pauseToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.pauseToolStripMenuItem.Text = "Pause";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.pauseToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.clearToolStripMenuItem.Text = "Remove";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.searchToolStripMenuItem.Text = "Search";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // FormChildLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1229, 556);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormChildLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormChild";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.formChildLog_KeyPress);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
