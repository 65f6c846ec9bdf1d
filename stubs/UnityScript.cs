// Stand-in for the UnityScript runtime's dynamic array (UnityScript.Lang.Array).
using System.Collections;

namespace UnityScript.Lang
{
    public class Array : CollectionBase
    {
        public void Add(object value) { List.Add(value); }
        public int length { get { return Count; } }
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
    }
}
