/// <summary>
/// Five alignment choices: None or one of four corners.
/// </summary>
public enum Alignment
{
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot
}
