/*
 * Wraps a Vector3ArrayReceiver as an ArrayInvoker; Adapt returns the wrapper's Invoke, passing the
 * bytes and int through.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class Vector3ArrayAdapter
	{
		public Vector3ArrayAdapter(Vector3ArrayReceiver from)
		{
			Source = from;
		}

		protected Vector3ArrayReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
		{
			// Throws InvalidCastException unless arg0 is a Vector3 array or null.
			Source((UnityEngine.Vector3[]) (object) arg0, arg1, arg2);
		}

		public static ArrayInvoker Adapt(Vector3ArrayReceiver from)
		{
			return new ArrayInvoker((new Vector3ArrayAdapter(from)).Invoke);
		}
	}
}
