[System.Serializable]
public class PowerUp_Shield : UnityEngine.MonoBehaviour {
		[System.NonSerialized]
		public static bool shield;
		[System.NonSerialized]
		public static bool canShield;

		public virtual void Start () {
			shield = false;
			canShield = false;
		}

		public virtual void Update () {
			if (canShield) {
				// Cleared before starting the coroutine so one pickup starts exactly one
				// twelve-second shield; otherwise every frame would start another.
				canShield = false;
				// A new pickup restarts the twelve seconds, so an earlier timer cannot end it.
				StopAllCoroutines();
				StartCoroutine(Shield());
			}
			if (shield) renderer.enabled = true; else renderer.enabled = false;
		}

		public virtual System.Collections.IEnumerator Shield () {
			shield = true;
			yield return new UnityEngine.WaitForSeconds(12);
			shield = false;
		}

}
