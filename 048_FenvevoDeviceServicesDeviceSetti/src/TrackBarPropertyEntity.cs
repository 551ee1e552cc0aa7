/*
 * Extends PropertyEntity for numeric settings edited with a track bar. It holds a minimum, a
 * maximum, an integer step and a decimal step, plus the IDs of the properties that supply the
 * limits and the step.
 */
using System;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class TrackBarPropertyEntity : PropertyEntity
    {
        // default values in case no limits property exists
        private int step;
        /// <summary>
        /// The minimum and maximum start at the full Int32 range, -2147483648 to 2147483647, while
        /// step and decimalStep start at 0.
        /// </summary>
        private int minValue             = Int32.MinValue;
        private int maxValue             = Int32.MaxValue;
        private decimal decimalStep = 0;

        /// <summary>
        /// A value of -1 marks either ID as not set. The one-argument constructor keeps both at -1,
        /// and the three-argument constructor replaces both.
        /// </summary>
        private int limitsPropertyId = -1;
        private int stepPropertyId = -1;

        public TrackBarPropertyEntity(int propertyID)
            : base(propertyID)
        { }

        public TrackBarPropertyEntity(int propertyID, int limitPropertyId, int stepPropertyId)
            : base(propertyID)
        {
            limitsPropertyId = limitPropertyId;
            this.stepPropertyId = stepPropertyId;
        }

        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        public int Step
        {
            get { return step; }
            set { step = value; }
        }

        public decimal DecimalStep
        {
            get { return decimalStep; }
            set { decimalStep = value; }
        }

        public int LimitPropertyId
        {
            get { return limitsPropertyId; }
            set { limitsPropertyId = value; }
        }

        public int StepPropertyId
        {
            get { return stepPropertyId; }
            set { stepPropertyId = value; }
        }
    }
}
