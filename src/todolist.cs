/*
 * Declares a behaviour with only an empty Main, so it does no run-time work.
 */
using System;

[Serializable]
public class todolist : UnityEngine.MonoBehaviour {

	public virtual void Main () {}
}
