using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// Репозиторий базы данных для <see cref="DAL.Models.Firmware"/>, поверх <see cref="BaseRepository&lt;Firmware&gt;"/>.
    /// </summary>
    public class FirmwareRepository : BaseRepository<Models.Firmware>, IFirmwareRepository
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="FirmwareRepository"/>.
        /// </summary>
        /// <param name="context">Контекст базы данных <see cref="HDContext"/>.</param>
        public FirmwareRepository(HDContext context) : base(context)
        {
        }

        /// <summary>
        /// Загружает прошивку по уникальному идентификатору с включением всех связанных объектов (<see cref="Models.Firmware.Asset"/>).
        /// </summary>
        /// <param name="id">Уникальный идентификатор записи.</param>
        /// <returns>Объект <see cref="Models.Firmware"/> или <c>null</c>, если запись не найдена.</returns>
        public override Models.Firmware GetFull(int id)
        {
            return DbSet.Include(c => c.Asset).FirstOrDefault(c => c.ID == id);
        }

        /// <summary>
        /// Возвращает прошивки с фильтрацией по статусу удаления, загружая связанный объект <see cref="Models.Firmware.Asset"/>.
        /// </summary>
        /// <param name="isDeleted">
        /// <c>true</c> — только удалённые записи (статус 1);
        /// <c>false</c> — только не удалённые.
        /// </param>
        /// <returns>Коллекция прошивок, отсортированных по дате создания по убыванию.</returns>
        public IEnumerable<Models.Firmware> All(bool isDeleted)
        {
            // The query is returned without being run, so each enumeration goes to the database
            // again. Callers can still add filters, and those are translated into SQL.
            return DbSet.Include(c => c.Asset)
                .Where(c => isDeleted ? c.Status == 1 : c.Status != 1)
                .OrderByDescending(c => c.Created);
        }

        /// <summary>
        /// Возвращает прошивки указанного типа, загружая связанный объект <see cref="Models.Firmware.Asset"/>.
        /// Учитываются только записи со статусом 0.
        /// </summary>
        /// <param name="type">Тип прошивки (<see cref="Models.FirmwareType"/>).</param>
        /// <returns>Коллекция прошивок выбранного типа, отсортированных по дате создания по убыванию.</returns>
        public IEnumerable<Models.Firmware> GetByType(Models.FirmwareType type)
        {
            // Only status 0 is kept here, while All and Search keep every status other than 1.
            // Records with any other status value therefore show up in those two methods but never
            // in this one.
            return DbSet.Include(c => c.Asset).Where(c => c.Status == 0)
                .Where(c => c.Type == type)
                .OrderByDescending(c => c.Created);
        }

        /// <summary>
        /// Выполняет поиск прошивок по строке запроса.
        ///
        /// Если <paramref name="search"/> является числом — ищет прошивку с ID, равным этому числу.
        /// Во всех случаях — ищет по версии прошивки без учёта регистра (<c>contains</c>).
        /// Загружает связанный объект <see cref="Models.Firmware.Asset"/>.
        /// </summary>
        /// <param name="search">Поисковый запрос: ID прошивки (число) или часть версии (строка).</param>
        /// <param name="isDeleted">
        /// <c>true</c> — только удалённые записи (статус 1);
        /// <c>false</c> — только не удалённые.
        /// </param>
        /// <returns>Коллекция найденных прошивок, отсортированных по дате создания по убыванию.</returns>
        public IEnumerable<Models.Firmware> Search(string search, bool isDeleted = false)
        {
            // The ID is parsed once, before the query is built, so the lambda captures a plain
            // value rather than a ParseID call that would need translating to SQL.
            var id = search.ParseID();

            return DbSet.Include(c => c.Asset)
                .Where(c => isDeleted ? c.Status == 1 : c.Status != 1)
                .Where(c => c.ID == id || c.Version.ToLower().Contains(search.ToLower()))
                .OrderByDescending(c => c.Created);
        }

        /// <summary>
        /// Возвращает последнюю (по дате создания) прошивку указанного типа,
        /// загружая связанный объект <see cref="Models.Firmware.Asset"/>.
        /// </summary>
        /// <param name="type">Тип прошивки (<see cref="Models.FirmwareType"/>).</param>
        /// <returns>
        /// Объект <see cref="Models.Firmware"/> или <c>null</c>, если неудалённых прошивок выбранного типа нет.
        /// </returns>
        public Models.Firmware LastFirmwareByType(Models.FirmwareType type)
        {
            // Deleted firmwares (status 1) are left out, as in All and Search. The ordering comes before
            // FirstOrDefault so that the first match by type is the one with the latest Created.
            return DbSet.Include(c => c.Asset).Where(c => c.Status != 1).OrderByDescending(c => c.Created).FirstOrDefault(c => c.Type == type);
        }
    }
}
