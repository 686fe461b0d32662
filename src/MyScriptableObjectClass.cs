using UnityEngine;

/// <summary>
/// The game's data asset, held by InGameUIScript.GameData.
/// </summary>
public class MyScriptableObjectClass : ScriptableObject
{
}
