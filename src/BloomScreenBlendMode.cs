/// <summary>
/// Names two bloom blend modes, Screen and Add, valued 0 and 1.
/// </summary>
public enum BloomScreenBlendMode
{
    Screen,
    Add,
}
