/*
 * Wraps a QuaternionArrayReceiver as an ArrayInvoker; Adapt returns the wrapper's Invoke, passing
 * the bytes and int through.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class QuaternionArrayAdapter
	{
		public QuaternionArrayAdapter(QuaternionArrayReceiver from)
		{
			Source = from;
		}

		protected QuaternionArrayReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
		{
			// Throws InvalidCastException unless arg0 is a Quaternion array or null.
			Source((UnityEngine.Quaternion[]) (object) arg0, arg1, arg2);
		}

		public static ArrayInvoker Adapt(QuaternionArrayReceiver from)
		{
			return new ArrayInvoker((new QuaternionArrayAdapter(from)).Invoke);
		}
	}
}
