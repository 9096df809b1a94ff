/*
 * Wraps a Vector2ListReceiver as a ListInvoker; Adapt returns the wrapper's Invoke, passing the
 * byte array through.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class Vector2ListAdapter2
	{
		public Vector2ListAdapter2(Vector2ListReceiver from)
		{
			Source = from;
		}

		protected Vector2ListReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1)
		{
			// Throws InvalidCastException unless arg0 is a List of Vector2 or null.
			Source((System.Collections.Generic.List<UnityEngine.Vector2>) arg0, arg1);
		}

		public static ListInvoker Adapt(Vector2ListReceiver from)
		{
			return new ListInvoker((new Vector2ListAdapter2(from)).Invoke);
		}
	}
}
