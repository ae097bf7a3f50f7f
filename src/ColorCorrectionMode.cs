/// <summary>
/// Two color correction modes, Simple and Advanced, valued 0 and 1.
/// </summary>
public enum ColorCorrectionMode
{
    Simple,
    Advanced
}
