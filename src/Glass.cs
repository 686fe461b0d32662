using UnityEngine;

/// <summary>
/// A glass pane; set() shatters it, which switches its GameObject off.
/// </summary>
public class Glass : MonoBehaviour
{
    public void set()
    {
        gameObject.SetActive(false);
    }
}
