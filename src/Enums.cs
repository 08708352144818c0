namespace urlblocker
{
    /// <summary>
    /// The apply menus carry Profile1 to Profile5 as tags 1 to 5, and everything above Profile5
    /// (None, Original, Default) needs no saved items. A scheduler digit is cast to this enum, so
    /// digits 0 to 7 reach Original, and 6 (None) changes nothing.
    /// </summary>
    public enum ApplyEnum
    {
        All,
        Profile1,
        Profile2,
        Profile3,
        Profile4,
        Profile5,
        None,
        Original,
        Default
    }

    public enum AboutEnum
    {
        About,
        Activation
    }

    /// <summary>
    /// Last must stay 0: Force delete resets the mode to 0, so no hosts file is written at the
    /// next logon.
    /// </summary>
    public enum autostartModeEnum
    {
        Last = 0,
        WindowsDefault,
        Scheduler1,
        SchedulerStart,
        Original
    }

    /// <summary>
    /// English is 0, the default language. The other names match the language menu items without
    /// their "Menu" suffix, which is how LangClass.langMenuInit tags them.
    /// </summary>
    public enum LanguagesEnum
    {
        English = 0,
        German,
        Greek,
        French,
        Hungarian,
        Italian,
        Korean,
        Dutch,
        Polish,
        BrazilianPortuguese,
        Romanian,
        Russian,
        Slovenian,
        Turkish,
        SimplifiedChinese,
        TraditionalChinese,
        Custom
    }
}
