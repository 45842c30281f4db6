using UnityEngine;

public class Demo : MonoBehaviour
{   
    private void Awake()
    {
        print("Demo========>Awake");
        // Awake runs before Start, so the SDK starts before the session and settings below.
        AdSdk.start();
    }

    private void OnDestroy()
    {
        print("Demo========>OnDestroy");
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        print("Demo========>OnApplicationPause:" + pauseStatus);
        // Only a pause (true) ends the ad session; resuming (false) calls nothing here.
        if(pauseStatus){
            AdSdk.activityStop();
        }
    }

    private void OnApplicationQuit()
    {
        print("Demo========>OnApplicationQuit");
    }

    private void Start()
    {
        print("Demo========>Start");
        Debug.Log("Unity Android");
        AdSdk.setLocationQuantity(7);
        AdSdk.activityStart();
        AdSdk.setTimeChestAnimation(true);
    }

    private void Update()
    {
        
    }
    
    private void OnGUI(){
    }
}
