/// <summary>
/// Three HDR bloom choices, Auto, On and Off, valued 0 to 2.
/// </summary>
public enum HDRBloomMode
{
    Auto,
    On,
    Off,
}
