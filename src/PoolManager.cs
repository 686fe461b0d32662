using UnityEngine;

/// <summary>
/// A pool that InGameUIScript finds by a name containing "CoinUI".
/// </summary>
public class PoolManager : MonoBehaviour
{
}
