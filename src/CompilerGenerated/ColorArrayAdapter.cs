/*
 * Wraps a ColorArrayReceiver as an ArrayInvoker; Adapt returns the wrapper's Invoke.
 */
namespace CompilerGenerated
{
	[System.Serializable]
	internal sealed class ColorArrayAdapter
	{
		public ColorArrayAdapter(ColorArrayReceiver from)
		{
			Source = from;
		}

		protected ColorArrayReceiver Source;

		public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
		{
			// Throws InvalidCastException unless arg0 is a Color array or null.
			Source((UnityEngine.Color[]) (object) arg0, arg1, arg2);
		}

		public static ArrayInvoker Adapt(ColorArrayReceiver from)
		{
			return new ArrayInvoker((new ColorArrayAdapter(from)).Invoke);
		}
	}
}
