/*
 * Keeps an in-memory list of log entries, capped in size and guarded by one mutex shared by add,
 * clear, getLastItems and the flush overloads. Each add stores the entry and notifies subscribers.
 * When setAutoFlush has set a path, add also appends the entry's line to that file straight away.
 * The flush overloads write the whole list, or a level-filtered subset, to a file in one pass.
 * Items and getAll return the live list without taking the mutex.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;

namespace SyvoMex.Log
{
    public class Logger
    {
        /// <summary>
        /// Cap used by add: once the count exceeds it, the front entry is removed.
        /// </summary>
        private static readonly int MAX_LOGGER_INPUT = 4000;

        /// <summary>
        /// Raised inside add while the mutex is held. A Mutex can be reacquired by the thread that
        /// owns it, so a handler that calls add on the same thread does not block.
        /// </summary>
        public event NewLogItemAddedEventHandler evNewLogItemAdded;

        private String project_name = String.Empty;
        /// <summary>
        /// Target for the flush overloads that take no path; while it is empty those overloads
        /// return false.
        /// </summary>
        private string export_file_name = String.Empty;

        /// <summary>
        /// Oldest entry at index 0, newest at the end.
        /// </summary>
        private List<LogItem> items = new List<LogItem>();

        /// <summary>
        /// Unnamed, so it only serializes threads within this process that use this instance.
        /// </summary>
        System.Threading.Mutex m_mutex = new System.Threading.Mutex();

        /// <summary>
        /// Empty turns off the per-add file write; changed only through setAutoFlush.
        /// </summary>
        string m_logfilepath = String.Empty;

        public Logger()
        {
        }
      
        public string Project_name { get => project_name; set => project_name = value; }
        public string Export_file_name { get => export_file_name; set => export_file_name = value; }
        /// <summary>
        /// The live list itself, not a copy, read without the mutex.
        /// </summary>
        public List<LogItem> Items { get => items; }

        /// <summary>
        /// Once the count goes over the limit, the oldest entry is dropped, so at most 4000 are
        /// kept. Subscribers and the file write run while the mutex is held; an exception there
        /// still releases it.
        /// </summary>
        public void add(LogItem item)
        {
            // With no timeout, WaitOne waits until the mutex is acquired.
            if(m_mutex.WaitOne())
            {
                try
                {
                    items.Add(item);

                    if(items.Count > MAX_LOGGER_INPUT)
                    {
                        // Example: the 4001st add leaves 4001 entries, and removing index 0 brings
                        // the count back to 4000. RemoveAt(0) shifts every remaining entry down.
                        items.RemoveAt(0);
                    }

                    if(evNewLogItemAdded != null)
                    {
                        evNewLogItemAdded(this, item);
                    }

                    // Auto flush
                    if(!string.IsNullOrEmpty(m_logfilepath))
                    {
                        // The line and the newline are appended in two calls, and each call opens
                        // and closes the file. If a write throws, the entry is already stored and
                        // subscribers have been notified; the exception reaches the caller after
                        // the mutex is released.
                        File.AppendAllText(m_logfilepath, item.getLine());
                        File.AppendAllText(m_logfilepath, Environment.NewLine);
                    }
                }
                finally
                {
                    m_mutex.ReleaseMutex();
                }
            }
        }

        public void add(Exception ex)
        {
            add(new LogItem(ex));
        }

        public void clear()
        {
            if(m_mutex.WaitOne())
            {
                items.Clear();
                m_mutex.ReleaseMutex();
            }
        }

        public List<LogItem> getAll()
        {
            return items;
        }

        /// <summary>
        /// Walks from newest to oldest and returns copies of up to the requested count of matching
        /// entries. The level argument is a flag mask: an item matches when its level is included
        /// in the mask.
        /// </summary>
        public List<LogItem> getLastItems(int last_number_desired, EnuLogLevel level)
        {
            List<LogItem> resultList = new List<LogItem>();
            int count = 0;

            if(m_mutex.WaitOne())
            {
                // Walks from the end so the result is newest first. Example: levels [Info, Error,
                // Info, Error] with count 1 and mask Error return a copy of index 3 only.
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    // A count of zero or less returns an empty list.
                    if (count >= last_number_desired)
                        break;

                    LogItem item = items[i];

                    if (level.HasFlag(item.Level))
                    {
                        // The copy has its own fields but shares the inner exception chain with
                        // the stored entry.
                        resultList.Add(new LogItem(item));
                        count++;
                    }
                }

                m_mutex.ReleaseMutex();
            }
            

            return resultList;
        }

        public List<LogItem> getLastItems(int last_number_desired)
        {
            return getLastItems(last_number_desired, EnuLogLevel.All);
        }
        
        public List<LogItem> getLastItems(EnuLogLevel level)
        {
            // items.Count is read before the mutex is taken and is used only as an upper bound on
            // the number returned.
            return getLastItems(items.Count, level);
        }

        public bool flush(bool append = false)
        {
            if (String.IsNullOrEmpty(export_file_name))
                return false;

            return flush(export_file_name, append);
        }

        public bool flush(EnuLogLevel logLevel, bool append = false)
        {
            if (String.IsNullOrEmpty(export_file_name))
                return false;

            return flush(export_file_name, logLevel, append);
        }

        public bool flush(string filepath, bool append = false)
        {
            try
            {
                // An empty list writes nothing and leaves any existing file untouched, yet still
                // returns true.
                if(m_mutex.WaitOne())
                {
                    try
                    {
                        if (items.Count > 0)
                        {
                            string directory = Path.GetDirectoryName(filepath);
                            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                            {
                                Directory.CreateDirectory(directory);
                            }

                            // With append false the file is overwritten; with true the lines go
                            // after its existing content.
                            using (StreamWriter sw = new StreamWriter(filepath, append))
                            {
                                foreach (LogItem item in items)
                                {
                                    sw.WriteLine(item.getLine());
                                }
                            }
                        }
                    }
                    finally
                    {
                        m_mutex.ReleaseMutex();
                    }
                }
                

                // Any exception from directory creation or writing is caught below and gives
                // false; the inner finally has already released the mutex.
                return true;
            }
            catch { }

            return false;
        }

        public bool flush(string filepath, EnuLogLevel logLevel, bool append = false)
        {
            try
            {
                if(m_mutex.WaitOne())
                {
                    try
                    {
                        // Filtered under the lock, using the same flag-mask test as getLastItems.
                        // An empty result writes nothing.
                        List<LogItem> filteredLog = items.FindAll(item => logLevel.HasFlag(item.Level));

                        if (filteredLog.Count > 0)
                        {
                            string directory = Path.GetDirectoryName(filepath);
                            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                            {
                                Directory.CreateDirectory(directory);
                            }

                            using (StreamWriter sw = new StreamWriter(filepath, append))
                            {
                                foreach (LogItem item in filteredLog)
                                {
                                    sw.WriteLine(item.getLine());
                                }
                            }
                        }
                    }
                    finally
                    {
                        m_mutex.ReleaseMutex();
                    }
                }
                

                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// true with a non-empty path turns on the per-add file write. true with an empty path
        /// returns false and keeps the previous path. false clears the path.
        /// </summary>
        public bool setAutoFlush(bool state, string logfilepath = "")
        {
            try
            {
                if (state)
                {
                    if (!string.IsNullOrEmpty(logfilepath))
                    {
                        m_logfilepath = logfilepath;
                    }
                    else
                    {
                        return false;
                    }    
                }
                else
                {
                    m_logfilepath = string.Empty;
                }
                
                return true;
            }
            catch(Exception ex)
            {
                add(ex);
                return false;
            }

            
        }
    }
}
