using Opc.Ua;
using Point;
using FendeNor.Models.Nodes;
using System.Numerics;

namespace FendeNor.Configurations
{
    /// <summary>
    /// Интерфейс для конфигурации устройства
    /// </summary>
    public interface IDeviceConfiguration
    {
        /// <summary>
        /// Возвращает списки пар значений "название-id" параметров для каждой из подпапок
        /// устройства
        /// </summary>
        public static abstract List<(string DisplayName, string Id)> GetParametersFoldersDisplayNamesAndIds();

        /// <summary>
        /// Возвращает списки пар значений "название-id" параметров для конкретной подпапки по id
        /// этой подпапки
        /// </summary>
        public static abstract List<(string DisplayName, string Id)> GetParametersDisplayNamesAndIds(string parametersFolderId);

        /// <summary>
        /// Возвращает узел параметра по его id
        /// </summary>
        public static abstract ParameterNode GetParameterFromId(string id);

        /// <summary>
        /// Возвращает узел подпапки по её id
        /// </summary>
        public static abstract ParametersFolderNode GetParametersFolderFromId(string id);

        /// <summary>
        /// Возвращает узел конфигурации
        /// </summary>
        public static abstract ParametersFolderNode GetConfiguration();

        /// <summary>
        /// Создает параметр типа <typeparamref name="T"/> в соответствии со спецификацией Modbus для
        /// PI-001M
        /// </summary>
        /// <typeparam name="T">Тип параметра</typeparam>
        /// <param name="deviceType">Тип устройства</param>
        /// <param name="id">Id параметра в конфигурации OPC UA</param>
        /// <param name="addressStart">Начальный адрес параметра</param>
        /// <param name="addressCount">Количество занимаемых адресов параметром</param>
        /// <param name="displayName">Отображаемое имя</param>
        /// <param name="writeAvailable">
        /// Признак доступности параметра для записи
        /// </param>
        /// <param name="readOneTime">
        /// Признак однократного чтения параметра
        /// </param>
        /// <returns>Параметр для PI-001M</returns>
        public static ParameterNode<T> CreateParameter<T>(
            DeviceType deviceType, string id, ushort addressStart, ushort addressCount,
            string displayName, bool writeAvailable = false, bool readOneTime = true) where T : struct
        {
            // The first constructor argument is given null!, so the node is built unattached and
            // the caller puts it into a folder's Children. By default a parameter is read-only and
            // read a single time.
            var item = new ParameterNode<T>(null!, deviceType, id, addressStart, addressCount, writeAvailable)
            {
                DisplayName = displayName,
                ReadOneTime = readOneTime,
            };
            // Each call returns a new node. Nothing is cached, so two calls with the same id give
            // two distinct objects.
            return item;
        }

        /// <summary>
        /// Создает параметр типа <typeparamref name="T"/> в соответствии со спецификацией Modbus для
        /// PI-001M с проверкой на ввод в нужном диапазоне
        /// </summary>
        /// <typeparam name="T">Тип параметра</typeparam>
        /// <param name="deviceType">Тип устройства</param>
        /// <param name="id">Id параметра в конфигурации OPC UA</param>
        /// <param name="min">Минимальное возможное значение</param>
        /// <param name="max">Максимальное возможное значение</param>
        /// <param name="addressStart">Начальный адрес параметра</param>
        /// <param name="addressCount">Количество занимаемых адресов параметром</param>
        /// <param name="displayName">Отображаемое имя</param>
        /// <param name="writeAvailable">
        /// Признак доступности параметра для записи
        /// </param>
        /// <param name="readOneTime">
        /// Признак однократного чтения параметра
        /// </param>
        /// <returns>Параметр для PI-001M</returns>
        public static ParameterNodeWithRange<T> CreateParameterWithRange<T>(
            DeviceType deviceType, string id, T min, T max, ushort addressStart, ushort addressCount,
            string displayName, bool writeAvailable = false, bool readOneTime = true) where T : struct, INumber<T>
        {
            // Works like CreateParameter, but min and max travel with the node, e.g. (byte)1 and
            // (byte)247 for a device address. Note the argument order: min and max come before the
            // address, so positional calls must follow it.
            var item = new ParameterNodeWithRange<T>(null!, deviceType, id, min, max, addressStart,
                                                     addressCount, writeAvailable)
            {
                DisplayName = displayName,
                ReadOneTime = readOneTime,
            };
            return item;
        }
    }
}
