using UnityEngine;

[System.Serializable]
public class check_trophies : MonoBehaviour
{
    // Use this for initialization
    public check_trophies ()
    {
    }

    public virtual void  Start ()
    {
    }
}
