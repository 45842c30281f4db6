/*
 * Opens a store page for another game when its banner is clicked, using the banner's texture name
 * to pick the game. It finds the game by a fixed short name in GameManager.Instance.MoreGamesList
 * and picks one of that entry's links. The Amazon link wins when the build's store type is Amazon;
 * otherwise the runtime platform decides. An empty list shows a connection popup through the
 * GameOverController two levels up the hierarchy, and each matched game sends an analytics design
 * event.
 */
using UnityEngine;

public class OnBannerSelection : MonoBehaviour {

    /// <summary>
    /// Takes no arguments and returns nothing; its only effects are the opened URL, popups, a debug
    /// log and analytics events.
    /// </summary>
    void OnClick()
    {
        // The texture's name ("1" to "4") is the only key deciding which game this banner stands
        // for, so renaming a texture changes or breaks the mapping.
        string banner = transform.GetComponent<UITexture>().mainTexture.name;

        // An empty list gets a connection message instead of a store page, and the popup lookup
        // expects the GameOverController on the grandparent transform.
        if (GameManager.Instance.MoreGamesList.Count < 1)
        {
            transform.parent.parent.GetComponent<GameOverController>().AddConfirmationPopup("Please check your internet connection");
            Debug.Log("Show no network " + transform.parent);
            return;
        }
        // Set only in the "4" branch, when the link chosen for this store or platform is the "*"
        // placeholder.
        bool comingsoon = false;
        // Each branch scans the list for the first entry with the matching name and returns after
        // handling it; if no entry matches, the loop ends and the method returns with no popup or
        // event.
        if (banner == "3")
        {//gtfs
            for (int i = 0; i < GameManager.Instance.MoreGamesList.Count; i++)
            {
                if (GameManager.Instance.MoreGamesList[i].name == "gtfs")
                {
                    // Store type is checked before platform, so an Amazon build running on Android
                    // opens amz_link rather than and_link.
                    if (GameManager.STORE_TYPE == GameManager.STORE.Amazon)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
                    }
                    else if (Application.platform == RuntimePlatform.Android)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
                    }
                    else if (Application.platform == RuntimePlatform.WP8Player)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
                    }
                    else
                    {
                        // Any platform other than Android and WP8Player lands here, so it gets the
                        // iOS link.
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
                    }
                    GA.API.Design.NewEvent("GTFS selected from More games screen");
                    return;
                }
            }

        }
        else if (banner == "2")
        {//gtbf
            for (int i = 0; i < GameManager.Instance.MoreGamesList.Count; i++)
            {
                if (GameManager.Instance.MoreGamesList[i].name == "gtbf")
                {
                    if (GameManager.STORE_TYPE == GameManager.STORE.Amazon)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
                    }
                    else if (Application.platform == RuntimePlatform.Android)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
                    }
                    else if (Application.platform == RuntimePlatform.WP8Player)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
                    }
                    else
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
                    }
                    GA.API.Design.NewEvent("GTBF selected from More games screen");
                    return;
                }
            }

        }
        else if (banner == "1")
        {//df
            for (int i = 0; i < GameManager.Instance.MoreGamesList.Count; i++)
            {
                if (GameManager.Instance.MoreGamesList[i].name == "df")
                {
                    if (GameManager.STORE_TYPE == GameManager.STORE.Amazon)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
                    }
                    else if (Application.platform == RuntimePlatform.Android)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
                    }
                    else if (Application.platform == RuntimePlatform.WP8Player)
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
                    }
                    else
                    {
                        Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
                    }
                    GA.API.Design.NewEvent("DF selected from More games screen");
                    return;
                }
            }
        }
        else if (banner == "4")
        {//gtib
            for (int i = 0; i < GameManager.Instance.MoreGamesList.Count; i++)
            {
                if (GameManager.Instance.MoreGamesList[i].name == "gtib")
                {
                    // Unlike the other three branches, each link here is compared with "*" before
                    // opening, so this game can be listed before it has a store page.
                    if (GameManager.STORE_TYPE == GameManager.STORE.Amazon) {
                        // A "*" link opens no URL; the flag is raised instead and the popup is
                        // shown once the platform choice is done.
                        if (GameManager.Instance.MoreGamesList[i].amz_link != "*")
                        {
                            Application.OpenURL(GameManager.Instance.MoreGamesList[i].amz_link);
                        }
                        else {
                            comingsoon = true;
                        }
                    }
                    else if (Application.platform == RuntimePlatform.Android)
                    {
                        if (GameManager.Instance.MoreGamesList[i].and_link != "*")
                        {
                            Application.OpenURL(GameManager.Instance.MoreGamesList[i].and_link);
                        }
                        else {
                            comingsoon = true;
                        }
                    }
                    else if (Application.platform == RuntimePlatform.WP8Player)
                    {
                        if (GameManager.Instance.MoreGamesList[i].wp8_link != "*")
                        {
                            Application.OpenURL(GameManager.Instance.MoreGamesList[i].wp8_link);
                        }
                        else {
                            comingsoon = true;
                        }

                    }
                    else
                    {
                        if (GameManager.Instance.MoreGamesList[i].ios_link != "*")
                        {
                            Application.OpenURL(GameManager.Instance.MoreGamesList[i].ios_link);
                        }
                        else {
                            comingsoon = true;
                        }
                    }
                    // Example: on Android with and_link equal to "*", no URL opens, the
                    // coming-soon popup appears, and then both analytics events are sent.
                    if (comingsoon) {
                        GA.API.Design.NewEvent("Coming soon popup on GTIB selection");
                        transform.parent.parent.GetComponent<GameOverController>().AddConfirmationPopup("Stay tuned, Coming soon!");
                        Debug.Log("Coming soon prompt");
                    }
                    // Sent whether a URL was opened or the coming-soon popup was shown, so this
                    // event alone does not tell the two apart.
                    GA.API.Design.NewEvent("GTIB selected from More games screen");
                    return;
                }
            }

           
        }

    }
}
