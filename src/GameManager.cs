/// <summary>
/// Holds the distance of the current run, which the HUD shows.
/// </summary>
public static class GameManager
{
    public static float CurrentDistanceOfTravel;
}
