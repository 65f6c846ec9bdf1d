using UnityEngine;

[System.Serializable]
public class confim_message : MonoBehaviour
{
    // Use this for initialization
    public confim_message ()
    {
    }

    // Update is called once per frame
    public virtual void  Update ()
    {
    }
}
