/// <summary>
/// Sun shaft resolution levels valued 0 to 2, plus two blend modes, Screen and Add.
/// </summary>
public enum SunShaftsResolution
{
    Low = 0,
    Normal = 1,
    High = 2,
}

public enum ShaftsScreenBlendMode
{
    Screen = 0,
    Add = 1,
}
