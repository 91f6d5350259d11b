// Stand-in for the Google Play Games achievements and leaderboards service, a sign-in service that
// is not rebuilt here. It is the component on the googlescript object that points2 and
// pointsprogressive send their achievements and score reports to: it records each message it gets
// and logs the first of each kind (reportscoreclassic comes every frame once a round is over).
using System.Collections.Generic;
using UnityEngine;

public class googlescript : MonoBehaviour
{
    public readonly List<string> received = new List<string>();

    void Record(string message)
    {
        if (!received.Contains(message)) Debug.Log("googlescript: " + message);
        received.Add(message);
    }

    void twohundredclub() { Record("twohundredclub"); }
    void fourhundredclub() { Record("fourhundredclub"); }
    void sixhundredclub() { Record("sixhundredclub"); }
    void tenmult() { Record("tenmult"); }
    void twentymult() { Record("twentymult"); }
    void reportscoreclassic() { Record("reportscoreclassic"); }
    void reportscoreprogressive() { Record("reportscoreprogressive"); }
}
