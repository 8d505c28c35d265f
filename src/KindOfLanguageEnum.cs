namespace VDUpgrade
{
    /// <summary>
    /// Default is 0, which is also the value of an unset field.
    /// </summary>
    public enum KindOfLanguageEnum
    {
        Default = 0,
        Korea = 1,
        English = 2,
        Japan = 3,
        China = 4
    }
}
