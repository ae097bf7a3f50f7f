/// <summary>
/// Two tweak levels, Basic and Complex, with implicit values 0 and 1.
/// </summary>
public enum TweakMode34
{
    Basic,
    Complex
}
