/*
 * Holds only empty Update and Main methods, so it does no per-frame work.
 */
using System;

[Serializable]
public class test_replace_mesh : UnityEngine.MonoBehaviour {

	public virtual void Update () {}

	public virtual void Main () {}
}
