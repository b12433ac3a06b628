using UnityEngine;

public class CustomParticleSystem : MonoBehaviour {

	public CustomSoundManager soundManager;
	private ParticleSystem ps;
	private int liveCount;

	// Use this for initialization
	void Start () {
		ps = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		// The sound plays only when the particle count has dropped to an even number, so
		// collecting two particles at once gives one sound.
		if (ps.IsAlive()) {
			int curr = ps.particleCount;
			if (curr < liveCount && curr % 2 == 0) {
				soundManager.PlaySound(CustomSoundEntry.RUBY_COLLECT);
			}
			liveCount = curr;
		}
	}
}
