/*
 * Logs, every frame, the ppp value of an obj that the component's constructor builds with 9.
 */
using System;



[Serializable]
public class obj {
	public int ppp;
	public obj (int p) {
		this.ppp = p;
	}
}

[Serializable]
public class todo : UnityEngine.MonoBehaviour {

	public int ppp;
	public obj myobject;

	public todo () {
		this.myobject =  new obj ( 9 );
	}

	public virtual void Update () {
		UnityEngine.MonoBehaviour.print (this.myobject.ppp);
	}

	public virtual void Main () {}
}
