using System;

namespace TSZ.UI.Blazor8.API_V1
{
    public class OptionalerParameter<T>
    {
        /// <summary>
        /// Becomes true on any assignment to Wert, even null or default, and nothing in this class
        /// resets it.
        /// </summary>
        public Boolean WertWurdeGesetzt { get; private set; }

        private T? mWert;

        public T? Wert
        {
            get => mWert;
            set
            {
                mWert = value;
                WertWurdeGesetzt = true;
            }
        }
    }
}
