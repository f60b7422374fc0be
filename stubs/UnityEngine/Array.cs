// Stand-in for UnityScript's Array, the list that Unity's scripts made from a built-in array.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public class Array
	{
		ArrayList items;

		public static explicit operator Array(System.Array array) { return new Array { items = new ArrayList(array) }; }

		public int length { get { return items.Count; } }

		public object this[int index] { get { return items[index]; } set { items[index] = value; } }

		public System.Array ToBuiltin(Type type) { return items.ToArray(type); }
	}
}
