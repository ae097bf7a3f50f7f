/// <summary>
/// Fixed values 0, 1 and 2 match the Vector3 index order for x, y and z.
/// </summary>
public enum ConstraintAxis
{
    X = 0,
    Y = 1,
    Z = 2
}
