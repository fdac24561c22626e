/*
 * Reports player actions to Unity Analytics, one public parameterless method per event, so each
 * can be called directly or bound to a UI event in the inspector. Most methods send one parameter
 * keyed by the event's own name with an empty string value, so only the event name carries
 * information. bikesiin, tracks, doublecoins and playday instead attach integers read from
 * PlayerPrefs at the moment of the call. The class keeps no state, so the methods can be called in
 * any order.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class eventtracker : MonoBehaviour
{

    /// <summary>
    /// Start is empty; the component does nothing until one of its methods is called.
    /// </summary>
    void Start()
    {

    }

    public void rankinglistaan()
    {

        string eventName = "rankinglistaan";

        // Key and event name are the same string, so changing eventName here renames both the
        // event and its single parameter key.
        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void rankinglistaan2()
    {

        string eventName = "rankinglistaan2";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void avaapartsmenun()
    {

        string eventName = "avaapartsmenun";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void shadows()
    {

        string eventName = "shadows";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void avaapaintmenun()
    {

        string eventName = "avaapaintmenun";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void avaatriplan()
    {

        string eventName = "avaatriplan";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void ostaapartsin()
    {

        string eventName = "ostaapartsin";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void ostaapaintin()
    {

        string eventName = "ostaapaintin";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void rahaosto1()
    {

        string eventName = "rahaosto1";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void rahaosto2()
    {

        string eventName = "rahaosto2";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void rahaosto3ads()
    {

        string eventName = "rahaosto3ads";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void bikesiin()
    {

        string eventName = "bikesiin";

        // Sends the current coin count and the selected bike index under the keys coinssei and
        // bike; PlayerPrefs.GetInt yields 0 for a missing key, so a fresh install reports 0 coins
        // and bike 0.
        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { "coinssei", PlayerPrefs.GetInt("coins") }, { "bike", PlayerPrefs.GetInt("mopo") } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void tracks()
    {

        string eventName = "tracks";

        // The track value is read from the maa preference at call time, so calling this before
        // that key is saved reports 0.
        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { "track", PlayerPrefs.GetInt("maa") } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void invitee()
    {

        string eventName = "invitee";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void faceleaderiin()
    {

        string eventName = "faceleaderiin";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void experttiin()
    {

        string eventName = "experttiin";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void sharee()
    {

        string eventName = "sharee";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void doublecoins()
    {

        string eventName = "doublecoins";

        // Unlike bikesiin, this puts the coin count under the key coins, though both read the same
        // coins preference.
        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { "coins", PlayerPrefs.GetInt("coins") } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void restart()
    {

        string eventName = "restart";

        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { eventName, string.Empty } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

    public void playday()
    {

        string eventName = "playday";

        // Reports the stored howmanyday counter under the key dayis; this class only reads that
        // counter and never updates it.
        Dictionary<string, object> eventParameters = new Dictionary<string, object> { { "dayis", PlayerPrefs.GetInt("howmanyday") } };
        Analytics.CustomEvent(eventName, eventParameters);

    }

}
