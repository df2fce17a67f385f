/// <summary>
/// Two-valued selector distinguishing orientation from azimuth, stored as int.
/// </summary>
public enum enumOrientationAzimuth : int
{
    Orientation = 0,
    Azimuth = 1,
}
