using System.Data.Common;
using System.Data.Entity;

namespace DAL
{
    /// <summary>
    /// Контекст базы данных EF6.
    /// </summary>
    public class HDContext : DbContext
    {
        /// <summary>
        /// Инициализирует контекст над подключением вызывающего; контекст закрывает его сам.
        /// </summary>
        /// <param name="connection">Подключение к базе данных.</param>
        public HDContext(DbConnection connection) : base(connection, true)
        {
        }

        /// <summary>
        /// Прошивки.
        /// </summary>
        public DbSet<Models.Firmware> Firmwares { get; set; }
    }
}
