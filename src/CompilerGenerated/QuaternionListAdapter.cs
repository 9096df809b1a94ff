/*
 * Wraps a QuaternionListReceiver as a ListInvoker; Adapt returns the wrapper's Invoke, passing the
 * byte array through.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class QuaternionListAdapter
	{
		public QuaternionListAdapter(QuaternionListReceiver from)
		{
			Source = from;
		}

		protected QuaternionListReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1)
		{
			// Throws InvalidCastException unless arg0 is a List of Quaternion or null.
			Source((System.Collections.Generic.List<UnityEngine.Quaternion>) arg0, arg1);
		}

		public static ListInvoker Adapt(QuaternionListReceiver from)
		{
			return new ListInvoker((new QuaternionListAdapter(from)).Invoke);
		}
	}
}
