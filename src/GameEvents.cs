using System;

/// <summary>
/// The game's static events. They are fields, not events, because other classes raise them and
/// loading sets them to null.
/// </summary>
public static class GameEvents
{
    public static EventHandler OnGameOver;
    public static EventHandler OnGameStart;
    public static EventHandler OnGameRestart;
    public static EventHandler HomeButtonPressed;
    public static EventHandler OnPlayerRespawn;
    public static EventHandler OnGamePause;
    public static EventHandler OnGameResume;
    public static EventHandler OnCoinCollect;
    public static EventHandler OnLevelLoad;
    public static EventHandler ObjectCreated;
}
