/*
 * Copies ten inspector-assigned materials into static fields on Start, so other code can reach
 * them through the class without a reference to this component. The statics read as null until
 * some instance has started.
 */
using System;

[Serializable]
public class trophy_cycle : UnityEngine.MonoBehaviour {

	public UnityEngine.AudioClip sound1;
	public UnityEngine.AudioClip sound2;
	public UnityEngine.GameObject loading;
	public UnityEngine.GameObject sender;
	public UnityEngine.RaycastHit hit;
	public UnityEngine.Material i1;
	public UnityEngine.Material i2;
	public UnityEngine.Material i3;
	public UnityEngine.Material i4;
	public UnityEngine.Material i5;
	public UnityEngine.Material i6;
	public UnityEngine.Material i7;
	public UnityEngine.Material i8;
	public UnityEngine.Material i9;
	public UnityEngine.Material i10;
	[NonSerialized]
	public static UnityEngine.Material s_i1;
	[NonSerialized]
	public static UnityEngine.Material s_i2;
	[NonSerialized]
	public static UnityEngine.Material s_i3;
	[NonSerialized]
	public static UnityEngine.Material s_i4;
	[NonSerialized]
	public static UnityEngine.Material s_i5;
	[NonSerialized]
	public static UnityEngine.Material s_i6;
	[NonSerialized]
	public static UnityEngine.Material s_i7;
	[NonSerialized]
	public static UnityEngine.Material s_i8;
	[NonSerialized]
	public static UnityEngine.Material s_i9;
	[NonSerialized]
	public static UnityEngine.Material s_i10;

	/// <summary>
	/// If several instances exist, the last one to start overwrites all ten statics, including with
	/// null for any slot left empty in its inspector.
	/// </summary>
	public virtual void Start () {
		trophy_cycle.s_i1 = i1;
		trophy_cycle.s_i2 = i2;
		trophy_cycle.s_i3 = i3;
		trophy_cycle.s_i4 = i4;
		trophy_cycle.s_i5 = i5;
		trophy_cycle.s_i6 = i6;
		trophy_cycle.s_i7 = i7;
		trophy_cycle.s_i8 = i8;
		trophy_cycle.s_i9 = i9;
		trophy_cycle.s_i10 = i10;
	}

	public virtual void Main () {}
}
