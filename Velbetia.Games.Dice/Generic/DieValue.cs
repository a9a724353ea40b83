namespace Velbetia.Games.Dice.Generic {
    /// <summary>
    /// A value of a die face.
    /// </summary>
    public class DieValue<T> {
        /// <summary>
        /// Assigned only in the constructor, so it is never reassigned after creation.
        /// </summary>
        private T _value;
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public T Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DieValue{T}"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public DieValue(T value) {
            // Null is accepted and stored as given.
            _value = value;
        }
    }
}
