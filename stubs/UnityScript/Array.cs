// Stand-in for UnityScript's runtime Array (UnityScript.Lang.Array): a growable list of objects.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		private readonly ArrayList items = new ArrayList();

		public Array()
		{
		}

		public Array(System.Array values)
		{
			items.AddRange(values);
		}

		public static implicit operator Array(System.Array values)
		{
			return values == null ? null : new Array(values);
		}

		public int length => items.Count;
		public int Count => items.Count;

		public object this[int index]
		{
			get => items[index];
			set => items[index] = value;
		}

		public void Add(object value)
		{
			items.Add(value);
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
