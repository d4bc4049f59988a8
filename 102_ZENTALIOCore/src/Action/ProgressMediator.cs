namespace ZENTALIO.Core.Action
{
    using System;

    ///<summary>
    ///Represents the mediator for any action progress
    ///</summary>
    public class ProgressMediator : IProgressMediator
    {
        ///<summary>
        ///The maximum value
        ///</summary>
        private int maxValue = 100;
        ///<summary>
        ///The count of steps
        ///</summary>
        private int stepsCount = 20;
        ///<summary>
        ///Current value
        ///</summary>
        private int value;
        ///<summary>
        ///The internal step count
        ///</summary>
        private int internalStep;

        ///<summary>
        ///Occurs when progress value has changed
        ///</summary>
        public event EventHandler Changed;

        ///<summary>
        ///Default constructor
        ///</summary>
        public ProgressMediator()
        {
            // Fills internalStep from the defaults: 100 / 20 + 1 = 6.
            setInternalStep();
        }

        ///<summary>
        ///Constructor
        ///</summary>
        public ProgressMediator(int maxValue, int stepsCount, EventHandler changedHandler)
        {
            // MaxValue is set before StepsCount, so the first setInternalStep uses the default
            // StepsCount of 20. The second call then fixes the step.
            MaxValue = maxValue;
            StepsCount = stepsCount;
            Changed += changedHandler;
        }

        ///<summary>
        ///Gets or sets the actual value
        ///</summary>
        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        ///<summary>
        ///Gets or sets the maximum value
        ///</summary>
        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                setInternalStep();
            }
        }

        ///<summary>
        ///Gets or sets the count of steps
        ///</summary>
        public int StepsCount
        {
            get { return stepsCount; }
            set 
            {
                // Counts below 3 are rejected, so the division in setInternalStep never uses zero.
                if (value < 3)
                {
                    throw new ArgumentOutOfRangeException("StepsCount", "Must be >= 3");
                }
                stepsCount = value;
                setInternalStep();
            }
        }

        ///<summary>
        ///Sets the internal step
        ///</summary>
        private void setInternalStep()
        {
            // The division truncates, and the +1 keeps the step at least 1 for non-negative
            // MaxValue. Example: MaxValue 105 and StepsCount 20 give 5.25, truncated to 5, plus 1
            // = 6.
            internalStep = (int)((decimal)MaxValue / (decimal)StepsCount) + 1;
        }

        ///<summary>
        ///Gets the percent of progress
        ///</summary>
        public int Percent
        {
            // Truncates toward zero: Value 7 of MaxValue 9 gives 77. MaxValue 0 raises
            // DivideByZeroException.
            get { return (int)((decimal)Value * 100m / (decimal)MaxValue); }
        }

        ///<summary>
        ///Updates the progress values
        ///</summary>
        public void Update(int value, int maxValue)
        {
            this.MaxValue = maxValue;
            Update(value);
        }

        ///<summary>
        ///Updates the progress value
        ///</summary>
        public void Update(int value)
        {
            this.Value = value;
            // Changed fires only when Value is a multiple of internalStep. With a step of 6 it
            // fires at 0, 6, 12 and so on, and values between are stored silently.
            if (Value % internalStep == 0)
            {
                fireChanged();
            }
        }

        ///<summary>
        ///Raises the <see cref="Changed"/> event
        ///</summary>
        private void fireChanged()
        {
            if (Changed != null)
            {
                Changed(this, null);
            }
        }
    }
}
