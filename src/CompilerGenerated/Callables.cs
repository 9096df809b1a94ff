/*
 * Declares eleven delegate types, none returning a value, each taking a collection and a byte
 * array. The IList invoker and the Color, Quaternion and Vector3 array receivers also take an int,
 * while ListInvoker and the six generic List receivers, for Color, float, int, Quaternion, Vector2
 * and Vector3, do not.
 */
namespace CompilerGenerated
{
	public delegate void ArrayInvoker(System.Collections.IList arg0, byte[] arg1, int arg2);

	public delegate void ListInvoker(System.Collections.IList arg0, byte[] arg1);

	public delegate void ColorArrayReceiver(UnityEngine.Color[] arg0, byte[] arg1, int arg2);

	public delegate void QuaternionArrayReceiver(UnityEngine.Quaternion[] arg0, byte[] arg1, int arg2);

	public delegate void Vector3ArrayReceiver(UnityEngine.Vector3[] arg0, byte[] arg1, int arg2);

	public delegate void ColorListReceiver(System.Collections.Generic.List<UnityEngine.Color> arg0, byte[] arg1);

	public delegate void FloatListReceiver(System.Collections.Generic.List<float> arg0, byte[] arg1);

	public delegate void IntListReceiver(System.Collections.Generic.List<int> arg0, byte[] arg1);

	public delegate void QuaternionListReceiver(System.Collections.Generic.List<UnityEngine.Quaternion> arg0, byte[] arg1);

	public delegate void Vector2ListReceiver(System.Collections.Generic.List<UnityEngine.Vector2> arg0, byte[] arg1);

	public delegate void Vector3ListReceiver(System.Collections.Generic.List<UnityEngine.Vector3> arg0, byte[] arg1);
}
