// Stand-in for UnityEngine.Object: the base of everything in a scene, with Instantiate, Destroy,
// DontDestroyOnLoad and FindObjectsOfType; false as a bool once destroyed.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		// Copies a GameObject and its components' fields as "name(Clone)", at the given place and with no parent.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components.Where(c => !(c is Transform)))
				clone.Attach((Component)component.MemberwiseClone());
			return clone;
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		// Components of the given type on active objects, in an array of that type.
		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
			Array result = Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return (Object[])result;
		}
	}
}
