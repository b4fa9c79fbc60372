using System;

namespace DAL
{
    /// <summary>
    /// Текстовое значение члена перечисления.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        /// <summary>
        /// Инициализирует атрибут текстом <paramref name="value"/>.
        /// </summary>
        /// <param name="value">Текстовое значение.</param>
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        /// <summary>
        /// Текстовое значение.
        /// </summary>
        public string Value { get; }
    }
}
