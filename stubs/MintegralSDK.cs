// Stand-in for the Mintegral ad network's component: a video "closes" at once and fires the
// close event passed to ShowVideo, or the one set before when none is passed.
using System;
using UnityEngine;

public class MintegralSDK : MonoBehaviour
{
    Action closeEvent;

    public void SetVideoCloseEvent(Action onClose)
    {
        closeEvent = onClose;
    }

    public void ShowVideo(Action onClose)
    {
        Debug.Log("MintegralSDK video shown and closed");
        (onClose ?? closeEvent)();
    }
}
