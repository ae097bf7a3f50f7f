/// <summary>
/// Three depth of field settings; DofBlurriness steps 1, 2, 4 and DofResolution steps 2, 3, 4.
/// </summary>
public enum Dof34QualitySetting
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2
}

public enum DofBlurriness
{
    Low = 1,
    High = 2,
    VeryHigh = 4
}

public enum DofResolution
{
    High = 2,
    Medium = 3,
    Low = 4
}
