using System.Data.Entity;

namespace DAL
{
    /// <summary>
    /// Базовый репозиторий базы данных для сущностей <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">Тип сущности.</typeparam>
    public abstract class BaseRepository<T> where T : class
    {
        /// <summary>
        /// Набор сущностей <typeparamref name="T"/> в контексте.
        /// </summary>
        protected DbSet<T> DbSet { get; }

        /// <summary>
        /// Инициализирует репозиторий над контекстом базы данных.
        /// </summary>
        /// <param name="context">Контекст базы данных <see cref="HDContext"/>.</param>
        protected BaseRepository(HDContext context)
        {
            DbSet = context.Set<T>();
        }

        /// <summary>
        /// Загружает запись по уникальному идентификатору со связанными объектами.
        /// </summary>
        /// <param name="id">Уникальный идентификатор записи.</param>
        /// <returns>Запись или <c>null</c>, если она не найдена.</returns>
        public abstract T GetFull(int id);
    }
}
