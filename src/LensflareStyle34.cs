/// <summary>
/// Three lens flare styles, Ghosting, Anamorphic and Combined, valued 0 to 2.
/// </summary>
public enum LensflareStyle34
{
    Ghosting,
    Anamorphic,
    Combined
}
