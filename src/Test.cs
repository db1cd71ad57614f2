/*
 * On Awake, creates a config-parsing object and starts its two loading coroutines. Start hands
 * MBuildParams.language to WordsSelectLanguage.SetWords only if MBuildParams._loaded is already
 * set by then.
 */
using UnityEngine;
using AMForUnity;


public class Test : MonoBehaviour {

	void Awake() {
		MParseJsonConfig c = new GameObject().AddComponent<MParseJsonConfig>();
		c.printDebug = false;
		StartCoroutine(c.CoroutineOpenProjectInfo());
		StartCoroutine(c.CoroutineOpenBuildParams());
	}

	void Start() {
		if (MBuildParams._loaded)
			WordsSelectLanguage.SetWords(MBuildParams.language);
	}
	
	/// <summary>
	/// Returns false only for the exact, case-sensitive string "Paid". A null payType throws.
	/// </summary>
	public bool hasBanner(string payType){
		if(payType.Equals("Paid"))
	 	return false;
		return true;
	}
}
