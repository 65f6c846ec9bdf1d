using UnityEngine;

[System.Serializable]
public class FrameRateDisplay : MonoBehaviour
{
    // Use this for initialization
    public FrameRateDisplay ()
    {
    }

    // Update is called once per frame
    public virtual void  Update ()
    {
        // The cast truncates: a deltaTime of 0.017 gives 58, not 58.8.
        int f = (int)(1 / Time.deltaTime);
        // The previous text stays when the rate is not positive.
        if (f > 0)
            ((TextMesh)GetComponent (typeof(TextMesh))).text = "" + f;
    }
}
