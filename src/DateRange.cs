/*
 * Stores a start, an end and a display label. These can only be set through the constructor, and
 * ToString returns the label.
 */
using System;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    public class DateRange
    {
        #region Constructors

        /// <summary>
        /// Leaves Start and End at DateTime.MinValue and Label null. ToString then returns null.
        /// </summary>
        public DateRange()
        {
        }

        public DateRange(DateTime start, DateTime end, string label)
        {
            Start = start;
            End = end;
            Label = label;
        }

        #endregion

        #region Properties

        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
        public string Label { get; private set; }

        #endregion

        public override string ToString()
        {
            return Label;
        }
    }
}
