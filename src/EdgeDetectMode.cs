/// <summary>
/// Two edge detection widths, Thin as 0 and Thick as 1.
/// </summary>
public enum EdgeDetectMode
{
    Thin = 0,
    Thick = 1
}
