/*
 * Holds one record as plain get/set properties with no logic. It stores a side flag, a price,
 * several volume counts, update counts, per-side contract counts, an update flag, and the time
 * both as a string and as a double. The nullable counts let a caller tell "not set" from zero.
 * Setters check nothing, so consistency between fields, such as MinVol not exceeding MaxVol, rests
 * on the code that fills the record.
 */
using System;
using SD = System.Drawing;



namespace RalraVia.QualaVia
{
    public class DepthSalesRecord
    {
        private bool isBid;
        private double price;
        /// <summary>
        /// These stay null until assigned, while the plain int fields start at 0 and the bool
        /// fields at false.
        /// </summary>
        private int? minVol;
        private int? maxVol;
        private int closeVol;
        private int updateCount;
        private int finalUpdateCount;
        private int volume;
        private int? bidNumberOfContract;
        private int? askNumberOfContract;
        private bool isUpdateData;
        private string timeString;
        /// <summary>
        /// Kept as a double rather than a DateTime, and nothing here ties it to TimeString.
        /// </summary>
        private double dataOADateTime;
        private int previousVolume;

        /// <summary>
        /// Boolean is the same type as the bool field behind it.
        /// </summary>
        public Boolean IsBid
        {
            get { return this.isBid; }
            set { this.isBid = value; }
        }

        public double Price
        {
            get { return this.price; }
            set { this.price = value; }
        }

        public int? MinVol
        {
            get { return this.minVol; }
            set { this.minVol = value; }
        }

        public int? MaxVol
        {
            get { return this.maxVol; }
            set { this.maxVol = value; }
        }

        public int CloseVol
        {
            get { return this.closeVol; }
            set { this.closeVol = value; }
        }

        public int UpdateCount
        {
            get { return this.updateCount; }
            set { this.updateCount = value; }
        }

        public int FinalUpdateCount
        {
            get { return this.finalUpdateCount; }
            set { this.finalUpdateCount = value; }
        }

        public int Volume
        {
            get { return this.volume; }
            set { this.volume = value; }
        }

        public int? BidNumberOfContract
        {
            get { return this.bidNumberOfContract; }
            set { this.bidNumberOfContract = value; }
        }

        public int? AskNumberOfContract
        {
            get { return this.askNumberOfContract; }
            set { this.askNumberOfContract = value; }
        }

        public bool IsUpdateData
        {
            get { return this.isUpdateData; }
            set { this.isUpdateData = value; }
        }
        public string TimeString
        {
            get { return this.timeString; }
            set { this.timeString = value; }
        }
        public double DataOADateTime
        {
            get { return this.dataOADateTime; }
            set { this.dataOADateTime = value; }
        }
        public int PreviousVolume
        {
            get { return this.previousVolume; }
            set { this.previousVolume = value; }
        }
    }
}
