/*
 * Wraps a FloatListReceiver as a ListInvoker; Adapt returns the wrapper's Invoke.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class FloatListAdapter2
	{
		public FloatListAdapter2(FloatListReceiver from)
		{
			Source = from;
		}

		protected FloatListReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1)
		{
			// Throws InvalidCastException unless arg0 is a List of float or null.
			Source((System.Collections.Generic.List<float>) arg0, arg1);
		}

		public static ListInvoker Adapt(FloatListReceiver from)
		{
			return new ListInvoker((new FloatListAdapter2(from)).Invoke);
		}
	}
}
