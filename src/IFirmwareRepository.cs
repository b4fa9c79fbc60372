using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Репозиторий базы данных для <see cref="Models.Firmware"/>.
    /// </summary>
    public interface IFirmwareRepository
    {
        /// <summary>
        /// Загружает прошивку по идентификатору вместе с <see cref="Models.Firmware.Asset"/>.
        /// </summary>
        Models.Firmware GetFull(int id);

        /// <summary>
        /// Возвращает удалённые или не удалённые прошивки, новые первыми.
        /// </summary>
        IEnumerable<Models.Firmware> All(bool isDeleted);

        /// <summary>
        /// Возвращает прошивки указанного типа со статусом 0, новые первыми.
        /// </summary>
        IEnumerable<Models.Firmware> GetByType(Models.FirmwareType type);

        /// <summary>
        /// Ищет прошивки по ID или части версии, новые первыми.
        /// </summary>
        IEnumerable<Models.Firmware> Search(string search, bool isDeleted = false);

        /// <summary>
        /// Возвращает последнюю прошивку указанного типа или <c>null</c>.
        /// </summary>
        Models.Firmware LastFirmwareByType(Models.FirmwareType type);
    }
}
