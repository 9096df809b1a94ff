/*
 * Wraps a ColorListReceiver as a ListInvoker; Adapt returns the wrapper's Invoke.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class ColorListAdapter
	{
		public ColorListAdapter(ColorListReceiver from)
		{
			Source = from;
		}

		protected ColorListReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1)
		{
			// Throws InvalidCastException unless arg0 is a List of Color or null.
			Source((System.Collections.Generic.List<UnityEngine.Color>) arg0, arg1);
		}

		public static ListInvoker Adapt(ColorListReceiver from)
		{
			return new ListInvoker((new ColorListAdapter(from)).Invoke);
		}
	}
}
