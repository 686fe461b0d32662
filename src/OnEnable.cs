using UnityEngine;

/// <summary>
/// Button handlers. PlayGmae asks ConsoliAds for an interstitial with argument 0.
/// </summary>
public class OnEnable : MonoBehaviour
{
   
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
    public void PlayGmae()
    {
        ConsoliAds.Instance.ShowInterstitial(0);
    }

    public void Retry()
    {
        print("retsrt");
     



    }



}
