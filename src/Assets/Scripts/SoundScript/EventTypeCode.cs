/// <summary>
/// Holds fixed event codes as static readonly strings in two runs, "1" to "10" and "101" to "109".
/// Being readonly fields rather than const, they cannot serve as switch case labels. The enum below
/// is separate and shares no values with these strings.
/// </summary>
public class EventTypeCode
{
    public static readonly string _eventCodeIndex = "1";
    public static readonly string _eventCodeIndex2 = "2";
    public static readonly string _eventCodeIndex3 = "3";
    public static readonly string _eventCodeIndex4 = "4";
    public static readonly string _eventCodeIndex5 = "5";
    public static readonly string _eventCodeIndex6 = "6";
    public static readonly string _eventCodeIndex7 = "7";
    public static readonly string _eventCodeIndex8 = "8";
    public static readonly string _eventCodeIndex9 = "9";
    public static readonly string _eventCodeIndex10 = "10";
    /// <summary>
    /// The second run starts at "101"; no field holds a value from "11" to "100".
    /// </summary>
    public static readonly string _eventCodeIndex101 = "101";
    public static readonly string _eventCodeIndex102 = "102";
    public static readonly string _eventCodeIndex103 = "103";
    public static readonly string _eventCodeIndex104 = "104";
    public static readonly string _eventCodeIndex105 = "105";
    public static readonly string _eventCodeIndex106 = "106";
    public static readonly string _eventCodeIndex107 = "107";
    public static readonly string _eventCodeIndex108 = "108";
    public static readonly string _eventCodeIndex109 = "109";
}

public enum EventTypeCodeRewardADSCode
{
    /// <summary>
    /// NONE takes 0, the default for an unset field of this type, and each later member counts up
    /// from it, so _eventRewardCodeIndex is 1 and _eventRewardCodeIndex11 is 11. Inserting or
    /// reordering members shifts these numbers.
    /// </summary>
    NONE,
    _eventRewardCodeIndex,
    _eventRewardCodeIndex2,
    _eventRewardCodeIndex3,
    _eventRewardCodeIndex4,
    _eventRewardCodeIndex5,
    _eventRewardCodeIndex6,
    _eventRewardCodeIndex7,
    _eventRewardCodeIndex8,
    _eventRewardCodeIndex9,
    _eventRewardCodeIndex10,
    _eventRewardCodeIndex11
}
