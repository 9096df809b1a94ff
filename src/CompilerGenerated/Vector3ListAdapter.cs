/*
 * Wraps a Vector3ListReceiver as a ListInvoker; Adapt returns the wrapper's Invoke, passing the
 * byte array through.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class Vector3ListAdapter
	{
		public Vector3ListAdapter(Vector3ListReceiver from)
		{
			Source = from;
		}

		protected Vector3ListReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1)
		{
			// Throws InvalidCastException unless arg0 is a List of Vector3 or null.
			Source((System.Collections.Generic.List<UnityEngine.Vector3>) arg0, arg1);
		}

		public static ListInvoker Adapt(Vector3ListReceiver from)
		{
			return new ListInvoker((new Vector3ListAdapter(from)).Invoke);
		}
	}
}
