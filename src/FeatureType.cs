/// <summary>
/// Three terrain feature kinds: Mountains 0, Hills 1, Plateaus 2.
/// </summary>
public enum FeatureType
{
    Mountains = 0,
    Hills = 1,
    Plateaus = 2
}
