/*
 * Loads a window of one symbol's daily depth-history CSV into an in-memory text buffer and answers
 * whether a time range is covered by it. StartLoadData finds the file through DsFileHelper, resets
 * the MemoryStream and writes the header line. It then copies data lines from the minute boundary
 * at or before a start time, taken as MaxDataLineInBuffer seconds before the requested point, and
 * records DataStart and DataEnd. Callers check coverage with HasDataInBuffer and read the text
 * back with GetAllFromBuffer. IsLoading is true only while StartLoadData runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalraVia.Charts.DepthHistoryChart
{
    public class DsBufferStream : IDisposable
    {
        #region Variables
        /// <summary>
        /// _times holds the start of every minute of a day as an HHmmss integer, so 00:01:00 is 100
        /// and 09:30:00 is 93000; _lastDataTime is an index into it marking the next boundary still
        /// to match, and is null before the first match of a load.
        /// </summary>
        private readonly List<int> _times = new List<int>();
        private int _timeframe = 1;
        private int? _lastDataTime;
        private TimeSpan _timeframeInSecond;
        private StreamReader _streamReader;
        private TextWriter _textWriter;
        private string _timeFormat;
        private DsFileHelper _fileHelper;

        public DateTime DataEnd { get; private set; }
        public DateTime DataStart { get; private set; }
        public bool IsLoading { get; set; }

        public int MaxDataLineInBuffer { get; private set; }
        public MemoryStream DataStream { get; private set; }
        #endregion
        #region Methods
        public DsBufferStream()
            : this (7200) //by default keep 2hours data
        {

        }

        public DsBufferStream(int maxLine)
        {
            MaxDataLineInBuffer = maxLine;
            DataStream = new MemoryStream();
            _streamReader = new StreamReader(DataStream);
            _fileHelper = new DsFileHelper();
            _timeFormat = "HHmmss";
            _timeframeInSecond = TimeSpan.FromMinutes(_timeframe);

            // With the 1-minute timeframe the loop steps from midnight to the next midnight,
            // adding 1440 values from 0 up to 235900.
            DateTime begin = DateTime.Now.Date;
            DateTime end = DateTime.Now.Date.AddDays(1);
            while (begin < end)
            {
                _times.Add(int.Parse(begin.ToString("HHmmss")));
                begin = begin.AddMinutes(_timeframe);
            }
        }

        public void StartLoadData(DateTime datetimePoint, string symbol)
        {
            IsLoading = true;
            try
            {
                var file = _fileHelper.GetDataFileName(datetimePoint, symbol);
                // A missing file leaves the buffer, DataStart and DataEnd from the previous load
                // untouched, and the finally block still clears IsLoading.
                if (!File.Exists(file))
                {
                    return;
                }

                ResetStream();
                _lastDataTime = null;

                // The start is MaxDataLineInBuffer seconds before the point, clamped to midnight
                // of the same day: with the default 7200, a point at 10:00:00 gives 08:00:00
                // (startTimeValue 80000), while 01:00:00 gives 00:00:00.
                DateTime startDateTime = datetimePoint.AddSeconds(-MaxDataLineInBuffer);
                if (startDateTime < datetimePoint.Date)
                    startDateTime = datetimePoint.Date;

                var time = startDateTime.ToString(_timeFormat);
                this.DataStart = startDateTime;
                var startTimeValue = int.Parse(time); //avoid parse this value alot

                var data = string.Empty;
                //List holds the recent lines read since the last timeframe boundary
                var lastDataInOneframe = new List<string>();

                var currentTime = string.Empty;
                using (FileStream fillStream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(fillStream))
                {
                    //Get the row title
                    var lineTitle = reader.ReadLine();
                    _textWriter.WriteLine(lineTitle);

                    bool needLoadData = false;
                    // Reading stops once twice MaxDataLineInBuffer lines have been counted from
                    // the start time onward, or at end of file; lines before the start time are
                    // read but not counted.
                    var totalNeedLoad = MaxDataLineInBuffer*2;
                    var totalLoadLine = 0;
                    data = string.Empty;
                    while (totalNeedLoad > totalLoadLine)
                    {
                        var readLineContent = reader.ReadLine();
                        if (readLineContent == null)
                        {
                            break;
                        }
                        //else need update the variable data
                        data = readLineContent;
                        // Each data line must begin with six HHmmss digits; a shorter line or a
                        // non-numeric prefix throws, and the exception leaves the method after
                        // IsLoading is cleared.
                        var timeInData = data.Substring(0, 6);
                        int timeInFileValue = int.Parse(timeInData);
                        // When a line falls on a minute boundary the frame restarts there, so
                        // lastDataInOneframe holds the lines from the latest boundary up to the
                        // current one.
                        if (CheckTimeInDataWithFileInterval(timeInFileValue))
                        {
                            lastDataInOneframe.Clear();
                            currentTime = timeInData;
                        }
                        lastDataInOneframe.Add(data);

                        if (needLoadData)
                        {
                            _textWriter.WriteLine(data);
                            totalLoadLine++;
                        }
                        else
                        {
                            if (timeInFileValue >= startTimeValue)
                            {
                                needLoadData = true;
                                totalLoadLine++;
                                if (timeInFileValue == startTimeValue)
                                {
                                    //just add to data, because data time matches with start time
                                    _textWriter.WriteLine(data);
                                }
                                else
                                {
                                    //Add all saved variables to the memory data
                                    if (!string.IsNullOrEmpty(currentTime))
                                    {
                                        //save data to stream
                                        foreach (var item in lastDataInOneframe)
                                        {
                                            _textWriter.WriteLine(item);
                                        }
                                        //Retake all data time and real start time, sometimes the real start time is not the same with startTime in Line
                                        var firstLineNeedSendToMemory = lastDataInOneframe[0];
                                        this.DataStart = _fileHelper.CombineDateAndTime(startDateTime, firstLineNeedSendToMemory.Substring(0, 6));
                                    }

                                    _textWriter.WriteLine(data);
                                }
                            }
                            else
                            {
                                // Until the start time is reached, the header's first six
                                // characters are read as HHmmss; if that value is already past the
                                // start time, loading begins with the following line.
                                var lineTime = int.Parse(lineTitle.Substring(0, 6)); //strTime is at start of file
                                if (lineTime > startTimeValue)
                                {
                                    needLoadData = true; //this cases strtime too early, update today data is empty
                                }
                            }
                        }
                       
                        
                    }

                    //update the last time point
                    this.DataEnd = startDateTime;
                    // DataEnd takes the time of the last line read, on startDateTime's date, or
                    // stays at the start time when no data line was read.
                    if (!string.IsNullOrEmpty(data))
                        this.DataEnd = _fileHelper.CombineDateAndTime(startDateTime, data.Substring(0, 6));

                    // Flush pushes the written text into DataStream and leaves its position at the
                    // end, so readers must rewind first, as GetAllFromBuffer does.
                    _textWriter.Flush();
                }
            }
            finally
            {
                IsLoading = false;
            }
          
        }

        /// <summary>
        /// Closing the old reader and writer also closes the shared MemoryStream; the new stream
        /// gets a new reader and writer, so both always work on the same buffer.
        /// </summary>
        private void ResetStream()
        {
            if (DataStream != null)
            {
                if (_streamReader != null)
                    _streamReader.Close();
                if (_textWriter != null)
                    _textWriter.Close();
                DataStream.Dispose();
                DataStream = new MemoryStream();
                _streamReader = new StreamReader(DataStream);
                _textWriter = new StreamWriter(DataStream);
            }
        }

        /// <summary>
        /// Check whether the data time falls on a timeframe boundary
        /// </summary>
        private bool CheckTimeInDataWithFileInterval(int timeValue)
        {
            var isMatchedTime = false;

            // With a cursor, the scan resumes from it and only moves forward, which relies on the
            // file's times ascending: a cursor at 93100 and value 93045 return false without
            // moving, while value 93100 returns true and moves the cursor to 93200. Without a
            // cursor the whole list is searched, and a match sets the cursor just past it.
            if (_lastDataTime != null)
            {
                while (_lastDataTime.Value < _times.Count && _times[_lastDataTime.Value] < timeValue)
                    _lastDataTime++;

                isMatchedTime = _lastDataTime.Value < _times.Count && _times[_lastDataTime.Value] == timeValue;
                if (isMatchedTime)
                    _lastDataTime++;
            }
            else
            { 
                isMatchedTime = _times.Any(x => x == timeValue);
                if (isMatchedTime)
                    _lastDataTime = _times.IndexOf(timeValue) + 1;
            }

            return isMatchedTime;
        }

        public bool HasDataInBuffer(DateTime datetimePoint, int timespan)
        {
            // True only when the whole span from the point to timespan seconds later lies
            // inclusively within DataStart and DataEnd: with a buffer from 08:00:00 to 10:00:00,
            // 09:59:00 with 60 fits but 61 does not.
            return datetimePoint >= this.DataStart && datetimePoint.AddSeconds(timespan) <= this.DataEnd;
        }

        public void ResetPosition()
        {
            DataStream.Position = 0;
        }

        /// <summary>
        /// Get All data from buffer
        /// </summary>
        public string GetAllFromBuffer()
        {
            if (DataStream == null)
                return string.Empty;

            // Rewinds before reading because writing leaves the position at the end, and rewinds
            // again afterwards so the next reader starts at the beginning.
            DataStream.Position = 0;
            var data = _streamReader.ReadToEnd();
            DataStream.Position = 0;
            return data;
        }

        #region IDisposable Memebers
        /// <summary>
        /// Disposes the stream and drops the reader and writer references without closing them.
        /// </summary>
        public void Dispose()
        {
            if (DataStream != null)
                DataStream.Dispose();
            _streamReader = null;
            _textWriter = null;
        }
        #endregion
        #endregion
    }
}
