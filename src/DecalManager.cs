using System.Collections.Generic;
using UnityEngine;

namespace DecalSystem
{
	/// <summary>
	/// Holds the scene's effect clips by number and their volume, reached through Instance.
	/// </summary>
	public class DecalManager : MonoBehaviour
	{
		public static DecalManager Instance;

		public List<AudioClip> Sounds = new List<AudioClip>();
		public float SoundVolume = 1f;

		void Awake()
		{
			Instance = this;
		}
	}
}
