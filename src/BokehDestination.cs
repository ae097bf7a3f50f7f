/// <summary>
/// BackgroundAndForeground (3) equals Background (1) combined with Foreground (2) as bits.
/// </summary>
public enum BokehDestination
{
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3
}
