using UnityEngine;

[System.Serializable]
public class dash_panel : MonoBehaviour
{
    // Use this for initialization
    public dash_panel ()
    {
    }

    public virtual void  Start ()
    {
    }

    // Update is called once per frame
    public virtual void  Update ()
    {
    }
}
