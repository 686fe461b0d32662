using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Raises buttonDown with the GameObject's name as sender when its button is pressed.
/// </summary>
[RequireComponent(typeof(Button))]
public class ButtonScript : MonoBehaviour
{
    public static event EventHandler buttonDown;

    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(() => buttonDown?.Invoke(gameObject.name, EventArgs.Empty));
    }
}
