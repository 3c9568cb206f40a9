/*
 * Persistent scene object that starts MirageApp in Start and disposes it when the object is
 * destroyed.
 */
using QFramework;
using UnityEngine;

namespace TalriRel.Scene
{
	public class AppMainScene : MonoBehaviour
	{
		void Awake()
		{
			GameObject.DontDestroyOnLoad(gameObject);
		}

		void Start()
		{
			MirageApp.Instance.InitApp();
			Debug.Log("MirageApp init");
		}

		void OnDestroy()
		{
			MirageApp.Instance.Dispose();
		}

	}

}
