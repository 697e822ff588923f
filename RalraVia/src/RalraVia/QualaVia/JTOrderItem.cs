/*
 * Serializable order entry carrying quantity, direction, type and queue position, plus
 * queue-tracking counts, a fill time, a queue-processing flag and a total quantity. Every
 * constructor first sets queuePos and fillTime to zero and allowQProcessing to false. The other
 * fields keep their default zeros until a setter changes them. All members are protected internal,
 * so only this assembly and derived classes can read or change them.
 */
using System;

namespace RalraVia.QualaVia
{
    [Serializable()]
    public class JTOrderItem
    {
        private int quantity;
        private bool direction;
        private string orderType;
        private int queuePos;
        private int totalOrders;
        private int numberBehind;
        private int startQPosition;
        private long fillTime;
        private bool allowQProcessing;
        private long totalQuantity;
        
        public JTOrderItem()
        {
            queuePos = 0;
            fillTime = 0L;
            allowQProcessing = false;
        }
        
        /// <summary>
        /// queuePos is first reset and then set from the argument, so the argument wins.
        /// </summary>
        public JTOrderItem(int quantity, bool direction, string orderType, int queuePos)
        {
            this.queuePos = 0;
            fillTime = 0L;
            allowQProcessing = false;
            this.quantity = quantity;
            this.direction = direction;
            this.orderType = orderType;
            this.queuePos = queuePos;
        }
        
        /// <summary>
        /// Copies only quantity, direction, orderType and queuePos from source; totalOrders,
        /// numberBehind, startQPosition, totalQuantity and fillTime start at zero. A null source
        /// throws NullReferenceException.
        /// </summary>
        public JTOrderItem(JTOrderItem source)
        {
            queuePos = 0;
            fillTime = 0L;
            allowQProcessing = false;
            quantity = source.Quantity;
            direction = source.Direction;
            orderType = source.OrderType;
            queuePos = source.QueuePos;
        }
        
        protected internal int Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }
        
        /// <summary>
        /// Write-only increment in int arithmetic: quantity 5 with IncQuantity = 2 becomes 7.
        /// </summary>
        protected internal int IncQuantity
        {
            set
            {
                quantity = quantity + value;
            }
        }
        
        /// <summary>
        /// Write-only decrement: quantity 5 with DecQuantity = 2 becomes 3, with no floor at zero.
        /// </summary>
        protected internal int DecQuantity
        {
            set
            {
                quantity = quantity - value;
            }
        }
        
        protected internal bool Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }
        
        protected internal string OrderType
        {
            get
            {
                return orderType;
            }
            set
            {
                orderType = value;
            }
        }
        
        protected internal int QueuePos
        {
            get
            {
                return queuePos;
            }
            set
            {
                queuePos = value;
            }
        }
        
        protected internal int TotalOrders
        {
            get
            {
                return totalOrders;
            }
            set
            {
                totalOrders = value;
            }
        }
        
        protected internal int NumberBehind
        {
            get
            {
                return numberBehind;
            }
            set
            {
                numberBehind = value;
            }
        }
        
        protected internal int StartQPosition
        {
            get
            {
                return startQPosition;
            }
            set
            {
                startQPosition = value;
            }
        }
        
        protected internal long FillTime
        {
            get
            {
                return fillTime;
            }
            set
            {
                fillTime = value;
            }
        }
        
        /// <summary>
        /// False after every constructor, including the copy constructor, which does not take it
        /// from source.
        /// </summary>
        protected internal bool AllowQProcessing
        {
            get
            {
                return allowQProcessing;
            }
            set
            {
                allowQProcessing = value;
            }
        }
        
        /// <summary>
        /// Held as a long, separate from the int Quantity; nothing in this class keeps the two in
        /// step.
        /// </summary>
        protected internal long TotalQuantity
        {
            get
            {
                return totalQuantity;
            }
            set
            {
                totalQuantity = value;
            }
        }
    }
}
