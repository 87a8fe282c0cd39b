using System;

namespace AppControl
{
    /// <summary>Carries the EQ or high/low-pass point that an event of MyEqualizer is about.</summary>
    public class MyEventArg : EventArgs
    {
        public MyEventArg(IItem item)
        {
            this.Item = item;
        }

        /// <summary>The point (EqItem or HlpItem).</summary>
        public IItem Item { get; private set; }
    }
}
