/*
 * Unity component that starts the ad SDK on wake, configures it and begins its session in Start,
 * and stops or restarts that session as the app pauses or resumes; the remaining lifecycle hooks
 * only log.
 */
using UnityEngine;

public class Demo : MonoBehaviour
{   
    private void Awake()
    {
        print("Demo========>Awake");
        // Unity runs Awake before Start, so start() precedes the settings applied there.
        AdSdk.start();
    }

    private void OnDestroy()
    {
        print("Demo========>OnDestroy");
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        print("Demo========>OnApplicationPause:" + pauseStatus);
        // A pause (true) ends the ad session and resuming (false) starts it again.
        if(pauseStatus){
            AdSdk.activityStop();
        }
        else{
            AdSdk.activityStart();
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
        // Opens the first session, which later pause and resume calls close and reopen.
        AdSdk.activityStart();
        AdSdk.setTimeChestAnimation(true);
    }

    private void Update()
    {
        
    }
    
    private void OnGUI(){
    }
}
