/*
 * On Awake, reads the device language and maps it to a two-letter code. The static SetWords later
 * applies that code through Words.SetLocalization if the supported list contains it, and otherwise
 * applies the list's first entry. SetWords works through the most recently awoken instance, so it
 * depends on Awake having run first.
 */
using UnityEngine;

/// <summary>
/// Words select language.
/// Add this file in start scene.
/// </summary>
public class WordsSelectLanguage : MonoBehaviour {

	private const string MULTI = "MULTI";
	private static WordsSelectLanguage single;
	
	private SystemLanguage deviceLanguage;
	private string deviceLocalization = "undefined";
	
	void Awake()
	{	
		// A later Awake on another instance replaces this reference, and SetWords then uses the
		// newer one.
		single = this;
		deviceLanguage = Application.systemLanguage;
		deviceLocalization = ConvertToLocalizationFronLanguage(deviceLanguage);
	}
	
	static public void SetWords(string[] supportedLanguage) 
	{
		// Before any Awake, this logs an error and returns, leaving Words unchanged.
		if (single == null)
		{
			Debug.LogError("Add a script \"WordsSelectLanguage.cs\" in start scene!");
			return;
		}
		single._SetWords(supportedLanguage);
	}
	
	void _SetWords(string[] supportedLanguage)
	{	
		// For example, a German device gives "DE": with {"EN","DE"} it applies DE, with
		// {"EN","RU"} it falls back to EN, and with an empty array nothing is applied.
		if (BuildSupportLocalization(deviceLocalization, supportedLanguage))
			Words.SetLocalization(deviceLocalization);
		else
		if (supportedLanguage.Length > 0)
			Words.SetLocalization(supportedLanguage[0]);
	}
	
	bool BuildSupportLocalization(string nLocalization, string[] nSupportedLocalization)
	{
		// Uses an exact, case-sensitive string comparison, so "de" would not match "DE".
		foreach (string localization in nSupportedLocalization)
			if (nLocalization == localization)
				return true;
		return false;
	}
	
	string ConvertToLocalizationFronLanguage(SystemLanguage sLanguage)
	{
		switch(sLanguage)
		{
		case SystemLanguage.English: return "EN";
		case SystemLanguage.German: return "DE"; 
		case SystemLanguage.Italian: return "IT"; 
		case SystemLanguage.Spanish: return "ES"; 
		case SystemLanguage.Portuguese: return "PT"; 
		case SystemLanguage.Polish: return "PL"; 
		case SystemLanguage.French: return "FR"; 
		case SystemLanguage.Chinese: return  "ZH"; 
		case SystemLanguage.Japanese: return "JA"; 
		case SystemLanguage.Russian: return "RU";
		case SystemLanguage.Korean: return "KO";
		case SystemLanguage.Turkish: return "TR";
		case SystemLanguage.Danish: return "DA";
		case SystemLanguage.Norwegian: return "NB";
		// Languages not listed, such as Arabic, map to "undefined", which matches only if the
		// supported list contains that exact string.
		default: return "undefined";
		}
	}
}
