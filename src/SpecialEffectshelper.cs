/*
 * A singleton that spawns particle-effect prefabs at a world position and schedules each copy to
 * be destroyed after its start lifetime.
 */
using UnityEngine;

public class SpecialEffectshelper : MonoBehaviour
{

	public static SpecialEffectshelper Instance;
	public ParticleSystem smokeEffect;
	public ParticleSystem fireEffect;
	public ParticleSystem starEffect;
	public ParticleSystem electricEffect;

	void OnDestroy() {
	}



	void Awake()  {
		if (Instance != null) {
			Debug.LogError ("Multiple instances of SpecialEffectsHepler");
		}
		Instance = this;

	}

	/// <summary>
	/// An explosion is smoke and fire spawned at the same point.
	/// </summary>
	public void Explosion (Vector3 position) {
		instantiate (smokeEffect, position);
		instantiate (fireEffect, position);
	}

	public void Star (Vector3 position) {
		instantiate (starEffect, position);
	}

	public void Electric_damage (Vector3 position) {
		instantiate (electricEffect, position);
	}

	public void Fire_damage (Vector3 position) {
		instantiate (fireEffect, position);
	}

	ParticleSystem instantiate (ParticleSystem prefab, Vector3 position) {
		ParticleSystem newParticleSystem = Instantiate (prefab, position, Quaternion.identity) as ParticleSystem;

		// The whole copied GameObject is destroyed startLifetime seconds later, so callers never
		// need to clean up the returned system.
		Destroy (newParticleSystem.gameObject, newParticleSystem.startLifetime);
		return newParticleSystem;
	}

}
