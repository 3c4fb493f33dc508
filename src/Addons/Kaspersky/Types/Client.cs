using System;
using ELLEDEX.Monitor.Addons.Kaspersky.Types;
using ELLEDEX.Monitor.Addons.Kaspersky.Types.Profile;

namespace ELLEDEX.Monitor.Addons.Kaspersky.Types
{
    #region ~~[Статусы объектов]~~
    /// <summary>
    /// Статус локального объекта, как его определяет антивирус.
    /// </summary>
    public enum StorageFileStatus
    {
        /// <summary>
        /// Объект заражен и не может быть вылечен.
        /// </summary>
        Infected = 0x0001,
        /// <summary>
        /// Объект заражен.
        /// </summary>
        Warning = 0x0002,
        /// <summary>
        /// Объект подозрителен.
        /// </summary>
        Suspicious = 0x0003,
        /// <summary>
        /// Объект добавлен в список подозрительных физически, а не программно.
        /// </summary>
        InsertedByUser = 0x0004,
        /// <summary>
        /// Ложное предупреждение.
        /// </summary>
        FalseAlarm = 0x0005,
        /// <summary>
        /// Объект вылечен.
        /// </summary>
        Disinfected = 0x0006,
        /// <summary>
        /// Объект не заражен.
        /// </summary>
        Clean = 0x0007,
        /// <summary>
        /// Объект защищен паролем.
        /// </summary>
        PasswordProtected = 0x0008,
        /// <summary>
        /// Объект удален.
        /// </summary>
        Deleted = 0x0009,
        /// <summary>
        /// Объект стоит в очереди на отправку в вирусную лабораторию Касперского на исследование.
        /// </summary>
        PendingSubmissionToKasperskyLabs = 0x000A,

        /// <summary>
        /// Статус объекта не определен.
        /// </summary>
        Unknown = 0x03E7
    }
    #endregion

    #region ~~[Статусы защиты ПК]~~
    /// <summary>
    /// Статус защиты.
    /// </summary>
    public enum ProtectionStatus
    {

        /// <summary>
        /// Постоянная защита включена.
        /// </summary>
        Enabled = 0,
        /// <summary>
        /// Постоянная защита выключена.
        /// </summary>
        Disabled = 1,
        /// <summary>
        /// Постоянная защита частично включена.
        /// </summary>
        Mixed = 2
    }
    #endregion

    #region ~~[Типы обнаруженных угроз]~~
    /// <summary>
    /// Тип обнаруженной угрозы.
    /// </summary>
    public enum ThreatType
    {
        /// <summary>
        /// Вирус.
        /// </summary>
        Virus,
        /// <summary>
        /// Зараженный объект.
        /// </summary>
        InfectedObject,
        /// <summary>
        /// Подозрительный объект.
        /// </summary>
        SuspiciousObject,
        /// <summary>
        /// Удаленный объект.
        /// </summary>
        DeletedObject,
        /// <summary>
        /// Помещенный на карантин объект.
        /// </summary>
        QuarantiedObject,
        /// <summary>
        /// Объект, удаленный из карантина.
        /// </summary>
        ObjectedDeletedFromQuarantine,
        /// <summary>
        /// Объект, восстановленный из карантина.
        /// </summary>
        ObjectRestoredFromQuarantine,
    }
    #endregion
}

namespace ELLEDEX.Monitor.Addons.Kaspersky.Types.Profile
{
    /// <summary>
    /// Flags enum, so values combine with bitwise OR and are tested with HasFlag or a mask.
    /// DoNotMonitorApplicationActivity takes two bits, 0x10 and 0x20, so testing for it with
    /// HasFlag is true only when both bits are set; a raw value holding just one of them matches no
    /// named member.
    /// </summary>
    [Flags]
    public enum TrustedAppTriggers
    {
        /// <summary>
        /// Никакие значения не установлены.
        /// </summary>
        None = 0x00000000,
        /// <summary>
        /// Не сканировать открываемые и сохраняемые файлы.
        /// </summary>
        DoNotScanOpenedFiles = 0x00000001, 
        /// <summary>
        /// Доверять сетевому трафику.
        /// </summary>
        DoNotScanNetworkTraffic = 0x00000002,
        /// <summary>
        /// Не отслеживать действия доверенного приложения в ОС.
        /// </summary>
        DoNotMonitorApplicationActivity = 0x00000010 | 0x00000020,
        /// <summary>
        /// Разрешить дочерним процессам наследовать права доверенного приложения.
        /// </summary>
        DoNotMonitorChildApplicationActivity = 0x00000040,
        /// <summary>
        /// Разрешить взаимодействие с интерфейсом приложения.
        /// </summary>
        AllowInteractionWithApplicationInterface = 0x00000080,
        /// <summary>
        /// Игнорировать ограничения родительского процесса в случае, если это процесс приложения.
        /// </summary>
        DoNotInheritRestrictionsOfTheParentProcess = 0x00000100,
    }

    /// <summary>
    /// Режимы запуска задачи антивируса.
    /// </summary>
    public enum RunMode
    {
        /// <summary>
        /// Задача выполняется непрерывно, запускается в момент запуска приложения.
        /// </summary>
        Automatic,
        /// <summary>
        /// Задача запускается вручную.
        /// </summary>
        Manually,
        /// <summary>
        /// Задача автоматически запускается по расписанию.
        /// </summary>
        BySchedule,
    }

    /// <summary>
    /// Уровень доверия обновлениям.
    /// </summary>
    public enum UpdatesType
    {
        /// <summary>
        /// The numbers 0 and 1 are explicit, so stored or transmitted settings keep their meaning
        /// if members are reordered or inserted; changing a number changes how values already
        /// written are read back.
        /// </summary>
        ApprovedOnly = 0,
        /// <summary>
        /// Any new member needs a value other than 0 and 1, because an enum cast accepts any
        /// integer and a duplicate would make two names read back as the same setting.
        /// </summary>
        CriticalAndApproved = 1,
    }

    #region ~~[Действия при проверке объектов]~~
    /// <summary>
    /// Действия при обнаружении во время проверки зараженного и подозрительного объекта.
    /// </summary>
    public enum ScanAction
    {
        /// <summary>
        /// Автоматически выбираемое действие в зависимости от типа обнаруженного объекта. 
        /// </summary>
        Auto = 0x0001,
        /// <summary>
        /// Варианты действий определяются параметрами.
        /// </summary>
        Custom = 0x0004
    }

    /// <summary>
    /// Действия проверки для объекта, обнаруживаемого при проверке.
    /// </summary>
    public enum BlockAction
    {
        /// <summary>
        /// Действие для подозрительных и зараженных объектов по умолчанию:
        /// для подозрительных - помещать на карантин, для зараженных - пытаться вылечить,
        /// а в случае неудачи - помещать на карантин.
        /// </summary>
        Auto = 0x0001,

        /// <summary>
        /// Помещать на карантин.
        /// </summary>
        Quarantine = 0x0080,
        
        /// <summary>
        /// Завершать процесс.
        /// </summary>
        Terminate = 0x0008,
        
        /// <summary>
        /// Пропускать этот объект.
        /// </summary>
        Skip = 0x0002,
    }
    #endregion

    #region ~~[Уровни эвристического анализа]~~
    /// <summary>
    /// Уровни эвристического анализа. Чем выше уровень, тем больше КБ обращает на себя процесс.
    /// </summary>
    public enum HeuristicScan
    {
        /// <summary>
        /// Неполная проверка.
        /// </summary>
        Light = 0x0003,
        /// <summary>
        /// Средняя проверка.
        /// </summary>
        Medium = 0x000A,
        /// <summary>
        /// Полная проверка.
        /// </summary>
        Deep = 0x0032
    }
    #endregion

    #region ~~[Уровни безопасности]~~
    /// <summary>
    /// Методы проверки объектов.
    /// </summary>
    public enum ScanMode
    {
        /// <summary>
        /// Режим доступа и запуска.
        /// </summary>
        AccessMod = 0x0000,

        /// <summary>
        /// Только при запуске.
        /// </summary>
        Access = 0x0003,

        /// <summary>
        /// При чтении, записи и запуске.
        /// </summary>
        Execution = 0x0002,

        /// <summary>
        /// Умная проверка.
        /// </summary>
        Smart = 0x0004,
    }
    #endregion

    #region ~~[Объекты проверки]~~
    /// <summary>
    /// Тип объектов проверки.
    /// </summary>
    public enum ScanFilter
    {
        /// <summary>
        /// Проверка файлов указанных в списке форматов.
        /// </summary>
        /// <remarks>
        /// Будут проверены также файлы, файловые форматы которых не указаны в настройках,
        /// но внешне напоминающие зараженные. Файлы, вид которых не напоминает зараженный файл\объект, проверены не будут.
        /// </remarks>
        Format = 0x0000,
        /// <summary>
        /// Проверка всех объектов. Будут проверены все файлы вне зависимости от их вида.
        /// </summary>
        All = 0x0001,
        /// <summary>
        /// Проверка файлов, расширения которых указаны в параметрах.
        /// </summary>
        Extension = 0x0002,
    }
    #endregion

    #region ~~[Уровни безопасности]~~
    /// <summary>
    /// Уровни безопасности.
    /// </summary>
    public enum SecurityLevel
    {
        /// <summary>
        /// Уровень безопасности по умолчанию, когда поведение KAV подосно рекомендациям Лаборатории Касперского.
        /// </summary>
        Recommended = 0x0000,
        /// <summary>
        /// Выбираются параметры проверки вручную.
        /// </summary>
        Custom = 0x0001,
        /// <summary>
        /// Все действия по обработке зараженных объектов будут выполняться автоматически, буд-беспокойтесь!
        /// </summary>
        Low = 0x0002,
        /// <summary>
        /// Все действия по обработке зараженных объектов будут выполняться автоматически. 
        /// Менее надежная защита в сравнении с Лучшей защитой. 
        /// Используйте его, только если у вас установлена отличная антивирусная защита.
        /// </summary>
        High = 0x0003,
    }
    #endregion

    #region ~~[WEB-контроль]~~
    /// <summary>
    /// Действие программы при открытии пользователем вебстраницы, содержащей угрозы.
    /// </summary>
    public enum WebScanAction
    {
        /// <summary>
        /// Действие будет определяться автоматически в зависимости от типа обнаруженной
        /// угрозы: для подозрительного объекта - запрет, для других угроз - лечение со
        /// 100% аккуратностью.
        ///  100% аккуратность - вредоносные объекты обнаружены в 100% случаев.
        /// Например, если обнаружен троян, то он удаляется, а если обнаружен BHO, то он будет
        /// вылечен, но не удален.
        /// </summary>
        Auto = 0x0001,
        /// <summary>
        /// Страница будет заблокирована.
        /// </summary>
        Block = 0x0002,
        /// <summary>
        /// Страница останется доступной.
        /// </summary>
        Allow = 0x0003,
    }

    /// <summary>
    /// Уровень эвристического анализа для механизма обнаружения ссылок.
    /// </summary>
    public enum WebHeuristicsDepth
    {
        /// <summary>
        /// Members are listed from High to Low while the numbers run 2, 1, 0, so declaration order
        /// is the reverse of numeric order. Comparisons such as depth &gt; WebHeuristicsDepth.Low
        /// work on the numbers, and default(WebHeuristicsDepth) is Low.
        /// </summary>
        High = 0x0002,
        /// <summary>
        /// The values form a contiguous range from 0 to 2; an integer outside it still casts to
        /// this type without error, so code reading it from outside should check Enum.IsDefined.
        /// </summary>
        Medium = 0x0001,
        /// <summary>
        /// Low is 0, so an unset field or a zero read from storage comes back as Low rather than as
        /// an error or missing value.
        /// </summary>
        Low = 0x0000,
    }
    #endregion
}
