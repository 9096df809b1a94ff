/*
 * Wraps an IntListReceiver as a ListInvoker; Adapt returns the wrapper's Invoke.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class IntListAdapter2
	{
		public IntListAdapter2(IntListReceiver from)
		{
			Source = from;
		}

		protected IntListReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1)
		{
			// Throws InvalidCastException unless arg0 is a List of int or null.
			Source((System.Collections.Generic.List<int>) arg0, arg1);
		}

		public static ListInvoker Adapt(IntListReceiver from)
		{
			return new ListInvoker((new IntListAdapter2(from)).Invoke);
		}
	}
}
