namespace DAL
{
    /// <summary>
    /// Методы расширения для строк.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Разбирает идентификатор из строки.
        /// </summary>
        /// <param name="value">Строка с числом.</param>
        /// <returns>Число из строки или <c>0</c>, если строка не является числом.</returns>
        public static int ParseID(this string value)
        {
            return int.TryParse(value, out var id) ? id : 0;
        }
    }
}
